// Example host: plays Excel with the Excel-form OCX, which is not here. The area dialogs work in the
// program's process (they read the open project and call the main window's pages), so it first
// starts the program's own part: CALLEVO's MainForm with the project file, which opens the project
// and becomes theApp.MainForm, as when the user has the program open. Then it does what the OCX did
// when the user asked for a cell area's settings: ask ProxyDialogFactory for the proxy of the area's
// function kind, hand it the OCX (the managed stand-in of FormRangeInfoClass) with the cell ranges
// its kind needs, show the dialog, and then read back what the dialog left in the OCX. For the
// run-order list (kind 5) it gives the list the workbook's areas and button, reads the list from
// the workbook's #PROCESS sheet, shows the editor and, on OK, saves the list back to the sheet.
//   mono bin/ExcelFormHost.exe PROJECT.npx [kind [BOOK.xlsx]]
//   kind = tagFunctionKindEnum number, 0 = device monitor; BOOK = the workbook of the area, made
//   with one sheet Sheet1 when there is none (default Book1.xlsx in the current folder)
using System;
using System.IO;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using ObsaTia.Class;
using ProExcelFormOcxLib;
using VeldaLor;
using VeldaLor.DialogProxy;
using VeldaLor.Factory;
using VeldaLor.OCXDefine;

namespace ExcelFormHost
{
	class Program
	{
		[STAThread]
		static int Main(string[] args)
		{
			if(args.Length < 1)
			{
				Console.WriteLine("usage: ExcelFormHost PROJECT.npx [kind [BOOK.xlsx]]");
				return -1;
			}
			tagFunctionKindEnum kind = tagFunctionKindEnum.FUNKTIONKIND_DEVICEMONITOR;
			if(args.Length > 1)
			{
				kind = (tagFunctionKindEnum)int.Parse(args[1]);
			}
			string book = Path.GetFullPath(args.Length > 2 ? args[2] : "Book1.xlsx");
			if(!File.Exists(book))
			{
				XSSFWorkbook workbook = new XSSFWorkbook();
				workbook.CreateSheet("Sheet1");
				using(FileStream stream = File.Create(book))
				{
					workbook.Write(stream);
				}
			}

			// The program, with the project open.
			CALLEVO.MainForm program = new CALLEVO.MainForm(Path.GetFullPath(args[0]));
			program.Show();

			// A cell area as the OCX holds it in the workbook, with the cells its kind needs.
			FormRangeInfoClass ocx = new FormRangeInfoClass();
			ocx.FuncKind = (int)kind;
			ocx.UniqueID = 1;
			ocx.AreaCellRange = "Sheet1!$A$1:$D$1";
			ocx.NodeType = (byte)NodeTypeNumber.GP;
			switch(kind)
			{
				case tagFunctionKindEnum.FUNKTIONKIND_RECIPE:
					// The cells of the record numbers written and read.
					ocx.WriteRecCellRange = "Sheet1!$F$1";
					ocx.ReadRecCellRange = "Sheet1!$G$1";
					break;
				case tagFunctionKindEnum.FUNKTIONKIND_GPLOGUPLOAD:
					// The lowest numbers an upload allows.
					ocx.GPLogDataType = (byte)tagGPLogDataTypeEnum.CSVDATA;
					ocx.JpegNumber = 1;
					ocx.FileNumber = 1;
					ocx.SamplingNumber = 1;
					break;
				case tagFunctionKindEnum.FUNKTIONKIND_SPECIAL:
					// The graph's axis cells and its first and last data cells.
					ocx.SPFuncDataAxisRange = "Sheet1!$A$2:$A$5";
					ocx.SPFuncFirstDataCell = "Sheet1!$B$2";
					ocx.SPFuncEndDataCell = "Sheet1!$B$5";
					break;
			}

			ProxyWithSelectRegionDialog proxy = ProxyDialogFactory.Create(kind);
			proxy.SetParameter(ocx);
			int rtn;
			if(kind == tagFunctionKindEnum.FUNKTIONKIND_RUNORDERLIST)
			{
				RunOrderListDlgProxy list = (RunOrderListDlgProxy)proxy;
				list.AddOCXToRunOrderList(ocx.UniqueID + "," + ocx.AreaCellRange + ",base");
				list.AddOCXToRunOrderList("2,Sheet1!$A$3:$D$3,base");
				list.AddButtonToRunOrderList("Button1");
				list.CommitOCXToRunOrderList();
				list.LoadRunOrderList(book);
				rtn = proxy.PShowDialog();
				if(rtn == 1)
				{
					list.SaveRunOrderList(book);
				}
				list.DisposeOCXForRunOrderList();
			}
			else
			{
				rtn = proxy.PShowDialog();
				proxy.Dispose();
			}
			program.Close();

			Console.WriteLine("PShowDialog: {0} (1 OK, 2 cancel, 3 range, 4 error)", rtn);
			if(kind == tagFunctionKindEnum.FUNKTIONKIND_RUNORDERLIST)
			{
				PrintProcessSheet(book);
				return rtn;
			}
			Console.WriteLine("NodeName={0} IODeviceName={1} DeviceName={2} DeviceType={3} DeviceNumber={4}",
				ocx.NodeName, ocx.IODeviceName, ocx.DeviceName, ocx.DeviceType, ocx.DeviceNumber);
			Console.WriteLine("AreaCellRange={0} PaveDirection={1} GRSymLayout={2} RawSpace={3} ColumnSpace={4} PaveLength={5}",
				ocx.AreaCellRange, ocx.PaveDirection, ocx.GRSymLayout, ocx.RawSpace, ocx.ColumnSpace, ocx.PaveLength);
			Console.WriteLine("ReadTriggerCond={0} WriteTriggerCond={1} CellClear={2}",
				ocx.ReadTriggerCond, ocx.WriteTriggerCond, ocx.CellClear);
			Console.WriteLine("AliasUse={0} ReplaceRefBook={1} ReplaceRefCell={2}",
				ocx.AliasUse, ocx.ReplaceRefBook, ocx.ReplaceRefCell);
			Console.WriteLine("WriteRecCellRange={0} ReadRecCellRange={1} GPLogDataType={2} JpegNumber={3} FileNumber={4} SamplingNumber={5}",
				ocx.WriteRecCellRange, ocx.ReadRecCellRange, ocx.GPLogDataType, ocx.JpegNumber, ocx.FileNumber, ocx.SamplingNumber);
			Console.WriteLine("SPFuncKind={0} SPFuncDataAxisRange={1} SPFuncFirstDataCell={2} SPFuncEndDataCell={3} SPFuncArrowWidth={4}",
				ocx.SPFuncKind, ocx.SPFuncDataAxisRange, ocx.SPFuncFirstDataCell, ocx.SPFuncEndDataCell, ocx.SPFuncArrowWidth);
			return rtn;
		}

		/// <summary>
		/// Prints the rows of the workbook's #PROCESS sheet, the run-order list as the list saves it.
		/// </summary>
		static void PrintProcessSheet(string book)
		{
			ISheet sheet;
			using(FileStream stream = File.OpenRead(book))
			{
				sheet = WorkbookFactory.Create(stream).GetSheet("#PROCESS");
			}
			if(sheet == null)
			{
				Console.WriteLine("#PROCESS: none");
				return;
			}
			for(int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
			{
				IRow row = sheet.GetRow(r);
				if(row == null)
				{
					continue;
				}
				string line = "";
				foreach(ICell cell in row)
				{
					line += (line == "" ? "" : " | ") + cell.ToString();
				}
				Console.WriteLine("#PROCESS {0}: {1}", r + 1, line);
			}
		}
	}
}
