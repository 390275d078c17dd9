/*
 * Builds a fresh dialog proxy for an OCX function kind, returned as ProxyWithSelectRegionDialog.
 * Each of the six listed kinds maps to its own proxy class, and any other value falls back to a
 * device monitor proxy.
 */
using VeldaLor.OCXDefine;
using VeldaLor.DialogProxy;

namespace VeldaLor.Factory
{
	public class ProxyDialogFactory
	{
		public ProxyDialogFactory()
		{
		}

		public static ProxyWithSelectRegionDialog Create(tagFunctionKindEnum iDialogClass)
		{
			switch(iDialogClass)
			{
				case tagFunctionKindEnum.FUNKTIONKIND_DEVICEMONITOR:
					return new DeviceMonitorDlgProxy();
				case tagFunctionKindEnum.FUNKTIONKIND_DEVICELOGGOMG:
					return new DeviceLoggingDlgProxy();
				case tagFunctionKindEnum.FUNKTIONKIND_RECIPE:
					return new RecipeDlgProxy();
				case tagFunctionKindEnum.FUNKTIONKIND_GPLOGUPLOAD:
					return new GPLogDataDlgProxy();
				case tagFunctionKindEnum.FUNKTIONKIND_SPECIAL:
					return new SPFunctionDlgProxy();
				case tagFunctionKindEnum.FUNKTIONKIND_RUNORDERLIST:
					return new RunOrderListDlgProxy();
				// For example, Item_tagFunctionKindEnum (6) or a cast value of 7 lands here.
				default:
				return new DeviceMonitorDlgProxy();
			}
		}
	}
}
