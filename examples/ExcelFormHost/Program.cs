// Example host: plays Excel with the Excel-form OCX, which is not here. It does what the OCX did
// when the user asked for a cell area's settings: ask ProxyDialogFactory for the proxy of the
// area's function kind, hand it the OCX (the managed stand-in of FormRangeInfoClass), show the
// dialog, and then read back what the dialog left in the OCX.
//   mono bin/ExcelFormHost.exe [kind]    kind = tagFunctionKindEnum number, 0 = device monitor
using System;
using ProExcelFormOcxLib;
using VeldaLor;
using VeldaLor.Factory;
using VeldaLor.OCXDefine;

namespace ExcelFormHost
{
	class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			tagFunctionKindEnum kind = tagFunctionKindEnum.FUNKTIONKIND_DEVICEMONITOR;
			if(args.Length > 0)
			{
				kind = (tagFunctionKindEnum)int.Parse(args[0]);
			}

			// A cell area as the OCX holds it in the workbook.
			FormRangeInfoClass ocx = new FormRangeInfoClass();
			ocx.FuncKind = (int)kind;
			ocx.UniqueID = 1;
			ocx.AreaCellRange = "Sheet1!$A$1:$B$2";

			ProxyWithSelectRegionDialog proxy = ProxyDialogFactory.Create(kind);
			proxy.SetParameter(ocx);
			int rtn = proxy.PShowDialog();
			proxy.Dispose();

			Console.WriteLine("PShowDialog: {0} (1 OK, 2 cancel, 3 range, 4 error)", rtn);
			Console.WriteLine("NodeName={0} IODeviceName={1} DeviceName={2} DeviceType={3} DeviceNumber={4}",
				ocx.NodeName, ocx.IODeviceName, ocx.DeviceName, ocx.DeviceType, ocx.DeviceNumber);
			Console.WriteLine("AreaCellRange={0} PaveDirection={1} GRSymLayout={2} RawSpace={3} ColumnSpace={4}",
				ocx.AreaCellRange, ocx.PaveDirection, ocx.GRSymLayout, ocx.RawSpace, ocx.ColumnSpace);
			Console.WriteLine("ReadTriggerCond={0} WriteTriggerCond={1} CellClear={2}",
				ocx.ReadTriggerCond, ocx.WriteTriggerCond, ocx.CellClear);
			return rtn;
		}
	}
}
