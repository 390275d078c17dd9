namespace VeldaLor
{
	/// <summary>
	/// The base of the dialog proxies that ProxyDialogFactory hands to the OCX.
	/// </summary>
	public class ProxyWithSelectRegionDialog : ProxyDialogControl
	{
	}
}
