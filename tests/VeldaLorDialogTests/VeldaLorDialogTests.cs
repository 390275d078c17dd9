/*
 * Drives the settings dialogs of the form areas through the same proxy and factory calls the
 * program uses. A timer-driven script (Dialogs) edits and clicks each modal form as it appears on
 * the test thread. The constructor opens an empty project with one GP node and trigger T1 and
 * resets the run-order list singleton; Dispose undoes both, so each test starts from the same
 * shared state. Area builds the record a dialog reads and writes, and Show passes it through the
 * proxy and returns the dialog's result: 1 for OK, 2 for Cancel. Rows flattens the run-order list
 * into strings so the run-order tests compare whole lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using APSTEnv;
using DradeVia.Action;
using DradeVia.Interfaces;
using DradeVia.Station;
using NPOI.XSSF.UserModel;
using ObsaTia.Class;
using ProExcelFormOcxLib;
using VeldaLor;
using VeldaLor.DialogProxy;
using VeldaLor.Factory;
using VeldaLor.Interface;
using VeldaLor.OCXDefine;
using VeldaLor.RunOrderList;
using Xunit;

namespace Tests.VeldaLorDialogTests
{
	/// <summary>
	/// The dialogs of the Excel-form areas (VeldaLorDialog), reached as the program reaches them: the
	/// proxy (VeldaLor) the OCX calls hands the request to StubDialogControl through the remote-dialog
	/// stand-in. The dialogs read the open project, so these tests share the NPJFactory collection.
	/// </summary>
	[Collection("NPJFactory")]
	public class VeldaLorDialogTests : IDisposable
	{
		/// <summary>
		/// The program's main window as the dialogs see it (it offers the station and action pages,
		/// which these tests do not open).
		/// </summary>
		class Host : Form, IVeldaLorFrom
		{
			public StationMain GetStationMain() { return null; }
			public ActionMain2 GetActionMain() { return null; }
			public void OnUpdateStation() { }
		}

		/// <summary>
		/// A unique folder for each test instance, holding the workbooks; Dispose deletes it.
		/// </summary>
		readonly string m_dir = Path.Combine(Path.GetTempPath(), "VeldaLorDialogTests-" + Guid.NewGuid().ToString("N"));

		public VeldaLorDialogTests()
		{
			Directory.CreateDirectory(m_dir);
			VisualStudioProperty.SetRuntimeMode();
			// The main window is installed before the project opens, so the dialogs find it.
			theApp.MainForm = new Host();
			// Closing first drops any project that an earlier test left open.
			TableManager.CloseProjectData();
			TableManager.OpenProjectData("", null);
			// One GP3000 node and one trigger row named T1 bound to that node's id; the tests pick
			// the trigger by the name T1.
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			TableManager.NPJTables.Trigger.Rows.Add(new object[] { null, 1, "T1", node.NodeID });
			RunOrderListManager.Instance.InitRunOrderList();
		}

		public void Dispose()
		{
			// The run-order list is reset while the project is still open, then the project is
			// closed.
			RunOrderListManager.Instance.InitRunOrderList();
			TableManager.CloseProjectData();
			theApp.MainForm.Dispose();
			// Cleared so the next constructor installs a fresh Host.
			theApp.MainForm = null;
			Directory.Delete(m_dir, true);
		}

		/// <summary>
		/// Acts on the dialogs as they come up, in order: each step waits until the topmost open
		/// window is the form it names, then acts on it (posted, so a dialog it opens runs its own
		/// loop). A message box no step names is recorded and cancelled, and if the steps stall
		/// every window is closed, so nothing waits for a user.
		/// </summary>
		class Dialogs : IDisposable
		{
			/// <summary>
			/// A Windows Forms timer, so each tick runs on the test thread, fired from whatever
			/// modal loop is running. It fires every 50 ms.
			/// </summary>
			readonly Timer m_timer = new Timer { Interval = 50 };
			/// <summary>
			/// Pairs a form's short type name with the action to run on it, consumed strictly in
			/// order.
			/// </summary>
			readonly Queue<Tuple<string, Action<Form>>> m_steps = new Queue<Tuple<string, Action<Form>>>();
			/// <summary>
			/// Message boxes already cancelled, kept so a box that is still closing is not reported
			/// twice.
			/// </summary>
			readonly HashSet<Form> m_done = new HashSet<Form>();
			public readonly List<string> Unexpected = new List<string>();
			/// <summary>
			/// Ticks without progress; 400 ticks at 50 ms is about 20 seconds before every form is
			/// forced shut.
			/// </summary>
			int m_idle;

			public Dialogs()
			{
				m_timer.Tick += Tick;
				m_timer.Start();
			}

			public Dialogs On(string form, Action<Form> act)
			{
				m_steps.Enqueue(Tuple.Create(form, act));
				return this;
			}

			void Tick(object sender, EventArgs e)
			{
				// OpenForms lists forms in the order they opened, so the last visible form that is
				// not yet handled is the topmost dialog.
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !f.IsDisposed && !m_done.Contains(f) && !(f is Host));
				// A top form that does not match the head step is left alone, so a step waits for
				// its own form.
				if (top != null && m_steps.Count > 0 && top.GetType().Name == m_steps.Peek().Item1)
				{
					m_idle = 0;
					Action<Form> act = m_steps.Dequeue().Item2;
					// Posting the action lets Tick return first; a modal dialog that the action
					// opens then runs its own loop, and that loop keeps firing this timer.
					top.BeginInvoke((MethodInvoker)(() => act(top)));
					return;
				}
				if (top != null && (top.GetType().FullName.Contains("MessageBox") || top is ThreadExceptionDialog))
				{
					m_done.Add(top);
					// The private string fields of the box hold its caption and message, so the
					// failure shows what the box said.
					Unexpected.Add(top.Text + ": " + string.Join(" ", top.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
						.Where(fi => fi.FieldType == typeof(string)).Select(fi => (string)fi.GetValue(top)).Where(t => !string.IsNullOrEmpty(t))));
					// Setting DialogResult on a modal form closes it.
					top.DialogResult = DialogResult.Cancel;
					return;
				}
				if (++m_idle > 400)
				{
					m_idle = 0;
					// The forms are snapshotted because Close changes OpenForms, and reversed so
					// the innermost closes first. Each is re-enabled, since the owner of a modal
					// child can be left disabled.
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is Host)).Reverse().ToArray())
					{
						Unexpected.Add("stalled at " + f.GetType().Name);
						f.Enabled = true;
						f.DialogResult = DialogResult.Cancel;
						f.Close();
					}
				}
			}

			public void Dispose()
			{
				// Stopping the timer keeps a tick from acting on the next test's dialogs.
				m_timer.Stop();
				m_timer.Dispose();
			}
		}

		static Control C(Control root, string name)
		{
			// Find searches every descendant. Single throws when the name is missing or occurs
			// twice, which fails the step.
			return root.Controls.Find(name, true).Single();
		}

		/// <summary>
		/// A click as the user gives it (a check box toggles, then raises Click).
		/// </summary>
		static void Click(Control control)
		{
			if (control is IButtonControl)
			{
				((IButtonControl)control).PerformClick();
			}
			else
			{
				// OnClick is protected, so it is reached by reflection; Invoke dispatches
				// virtually, so an override such as the check box's runs.
				typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
			}
		}

		/// <summary>
		/// An area as the OCX keeps it in the workbook: its cells, the record-number and graph cells
		/// of a recipe and a graph, and the lowest numbers a GP log upload allows.
		/// </summary>
		static FormRangeInfoClass Area(tagFunctionKindEnum kind)
		{
			FormRangeInfoClass ocx = new FormRangeInfoClass();
			// FuncKind selects which proxy and dialog the factory creates.
			ocx.FuncKind = (int)kind;
			ocx.UniqueID = 1;
			// One row of four cells, A1 to D1; the device-count test relies on this.
			ocx.AreaCellRange = "Sheet1!$A$1:$D$1";
			ocx.WriteRecCellRange = "Sheet1!$F$1";
			ocx.ReadRecCellRange = "Sheet1!$G$1";
			ocx.SPFuncDataAxisRange = "Sheet1!$A$2:$A$5";
			ocx.SPFuncFirstDataCell = "Sheet1!$B$2";
			ocx.SPFuncEndDataCell = "Sheet1!$B$5";
			ocx.NodeType = (byte)NodeTypeNumber.GP;
			ocx.GPLogDataType = (byte)tagGPLogDataTypeEnum.CSVDATA;
			ocx.JpegNumber = 1;
			ocx.FileNumber = 1;
			ocx.SamplingNumber = 1;
			return ocx;
		}

		static int Show(FormRangeInfoClass ocx)
		{
			// The proxy must get its parameters before PShowDialog and is disposed even when the
			// dialog throws.
			ProxyWithSelectRegionDialog proxy = ProxyDialogFactory.Create((tagFunctionKindEnum)ocx.FuncKind);
			try
			{
				proxy.SetParameter(ocx);
				return proxy.PShowDialog();
			}
			finally
			{
				proxy.Dispose();
			}
		}

		string Workbook()
		{
			// Each call writes the same path, so a second call in one test overwrites the book.
			string path = Path.Combine(m_dir, "Book1.xlsx");
			XSSFWorkbook book = new XSSFWorkbook();
			book.CreateSheet("Sheet1");
			using (FileStream stream = File.Create(path))
			{
				book.Write(stream);
			}
			return path;
		}

		[Theory]
		[InlineData(tagFunctionKindEnum.FUNKTIONKIND_DEVICELOGGOMG, "PDeviceLogging", "CellClearChkBox")]
		[InlineData(tagFunctionKindEnum.FUNKTIONKIND_GPLOGUPLOAD, "PGPLogData", "JpegNumberUpDown")]
		[InlineData(tagFunctionKindEnum.FUNKTIONKIND_RECIPE, "PRecipe", "RecordNumUpDown")]
		[InlineData(tagFunctionKindEnum.FUNKTIONKIND_SPECIAL, "PSPFunc", "WidthUpDown")]
		public void ASettingsDialogReturnsTheEditedValueOnOkAndNothingOnCancel(tagFunctionKindEnum kind, string dialog, string control)
		{
			// Maps the edited control to the property of the area that the dialog writes it to.
			Func<FormRangeInfoClass, object> setting = ocx =>
				control == "CellClearChkBox" ? ocx.CellClear
				: control == "JpegNumberUpDown" ? ocx.JpegNumber
				: control == "RecordNumUpDown" ? ocx.PaveLength
				: (object)ocx.SPFuncArrowWidth;
			Action<Control> edit = c =>
			{
				if (c is CheckBox) ((CheckBox)c).Checked = true;
				else ((NumericUpDown)c).Value = 3;
			};

			FormRangeInfoClass area = Area(kind);
			object before = setting(area);
			using (Dialogs dialogs = new Dialogs()
				.On(dialog, f => { edit(C(f, control)); Click(C(f, "button_Cancel")); }))
			{
				// Cancel returns 2, and the area keeps its value, as checked just below.
				Assert.Equal(2, Show(area));
				Assert.Empty(dialogs.Unexpected);
			}
			Assert.Equal(before, setting(area));

			using (Dialogs dialogs = new Dialogs()
				.On(dialog, f => { edit(C(f, control)); Click(C(f, "button_OK")); }))
			{
				Assert.Equal(1, Show(area));
				Assert.Empty(dialogs.Unexpected);
			}
			// The expected values are boxed with the property's own type (bool, byte, int, float),
			// since boxed 3 as int does not equal boxed 3 as byte.
			Assert.Equal(control == "CellClearChkBox" ? (object)true
				: control == "JpegNumberUpDown" ? (object)(byte)3
				: control == "RecordNumUpDown" ? (object)3 : (object)3F, setting(area));
		}

		[Fact]
		public void TheDeviceCountFollowsTheCellsAcrossTheAreaAndTheSpacingOnlyWhileItApplies()
		{
			// A1:D1 laid out vertically: four cells across, four devices.
			FormRangeInfoClass recipe = Area(tagFunctionKindEnum.FUNKTIONKIND_RECIPE);
			using (Dialogs dialogs = new Dialogs().On("PRecipe", f => Click(C(f, "button_OK"))))
			{
				Assert.Equal(1, Show(recipe));
				Assert.Empty(dialogs.Unexpected);
			}
			// Four cells across A1:D1 give four devices.
			Assert.Equal(4, recipe.DeviceNumber);

			// A column spacing of 1 leaves every other cell to a device while full cells scroll;
			// overwrite takes the spacing away, and the count follows it.
			FormRangeInfoClass logging = Area(tagFunctionKindEnum.FUNKTIONKIND_DEVICELOGGOMG);
			logging.ColumnSpace = 1;
			logging.CellClsBehavior = (byte)tagCellClsBehaviorEnum.CLOSE_AND_GET_CELL;
			decimal scrolling = 0;
			using (Dialogs dialogs = new Dialogs().On("PDeviceLogging", f =>
			{
				scrolling = ((NumericUpDown)C(f, "DeviceNumberUpDown")).Value;
				Click(C(f, "ClsAndOverWriteBtn"));
				Click(C(f, "button_OK"));
			}))
			{
				Assert.Equal(1, Show(logging));
				Assert.Empty(dialogs.Unexpected);
			}
			// With spacing 1, four cells leave every other one to a device: 4 / 2 = 2. The
			// overwrite button sets the spacing to 0, and the count goes back to 4.
			Assert.Equal(2, scrolling);
			Assert.Equal(4, logging.DeviceNumber);
			Assert.Equal(0, logging.ColumnSpace);
		}

		[Fact]
		public void TheArrowheadPickedForACellArrowShowsItsLineAndComesBackOnOk()
		{
			FormRangeInfoClass area = Area(tagFunctionKindEnum.FUNKTIONKIND_SPECIAL);
			area.SPFuncKind = (byte)tagSPFuncKindEnum.SPFUNCKIND_ARROW;
			area.SPFuncArrowLineColor = 0xFF0000;
			System.Drawing.Image shown = null;
			// PSPFunc is named three times because each sub-dialog returns to it, and the queue
			// runs the steps in that order. DialogForm is the colour picker, cancelled directly.
			using (Dialogs dialogs = new Dialogs()
				.On("PSPFunc", f => Click(C(f, "LineStyle")))
				.On("LineStyle", f => Click(C(f, "Dual")))
				.On("PSPFunc", f => Click(C(f, "LineColor")))
				.On("DialogForm", f => f.DialogResult = DialogResult.Cancel)
				.On("PSPFunc", f => { shown = ((Label)C(f, "LineStyle")).Image; Click(C(f, "button_OK")); }))
			{
				Assert.Equal(1, Show(area));
				Assert.Empty(dialogs.Unexpected);
			}
			Assert.NotNull(shown);
			Assert.Equal((byte)tagSPFuncArrowLineStyle.SPFUNCARROWLINESTYLE_DUAL, area.SPFuncArrowLineStyle);
			// The colour picker was cancelled: the line keeps its colour.
			Assert.Equal(0xFF0000, area.SPFuncArrowLineColor);
		}
		static string[] Rows(IRunOrder list)
		{
			List<string> rows = new List<string>();
			// The lists are read in a fixed order (triggers, buttons, commands), and empty cells
			// are dropped, so rows of different widths compare as joined strings such as
			// "T1|1,base".
			foreach (RunOrderList.StartMethodType type in new[] { RunOrderList.StartMethodType.Trigger, RunOrderList.StartMethodType.Button, RunOrderList.StartMethodType.Command })
			{
				foreach (DataRow row in list.GetRunOrderTable(type).Rows)
				{
					rows.Add(type + ":" + string.Join("|", row.ItemArray.Select(o => o.ToString()).Where(t => t != "")));
				}
			}
			return rows.ToArray();
		}

		static RunOrderListDlgProxy RunOrderChannel()
		{
			FormRangeInfoClass ocx = Area(tagFunctionKindEnum.FUNKTIONKIND_RUNORDERLIST);
			// FuncKind is overridden after Area to the remote run-order kind, and the proxy is
			// built directly rather than through the factory. The caller disposes it.
			ocx.FuncKind = (int)PROEXCELFUNKIND.RemoteRunOrderListDlg;
			RunOrderListDlgProxy proxy = new RunOrderListDlgProxy();
			proxy.SetParameter(ocx);
			return proxy;
		}

		[Fact]
		public void TheRunOrderEditorStoresATriggerAButtonAndACommandRow()
		{
			RunOrderListDlgProxy proxy = RunOrderChannel();
			// Area 1 and button B1 are registered through the parameter channel and committed
			// before the dialog opens, so the rows below can name them.
			proxy.AddParameterString("AddOCXToRunOrderList", "1,Sheet1!$A$1:$D$1,base");
			proxy.AddParameterString("AddButtonToRunOrderList", "B1");
			proxy.AddParameterString("CommitOCXToRunOrderList", "");
			// The rows are typed straight into each grid's DataTable, in the columns the grid
			// shows.
			using (Dialogs dialogs = new Dialogs().On("RunOrderListDlg", f =>
			{
				((DataTable)((DataGrid)C(f, "grid_Trigger")).DataSource).Rows.Add("T1", "1,base");
				((DataTable)((DataGrid)C(f, "grid_Button")).DataSource).Rows.Add("B1", "#QuitExcel", "1,base");
				((DataTable)((DataGrid)C(f, "grid_Command")).DataSource).Rows.Add("Start", "1,base");
				Click(C(f, "button_OK"));
			}))
			{
				Assert.Equal(1, proxy.PShowDialog());
				Assert.Empty(dialogs.Unexpected);
			}
			proxy.Dispose();

			Assert.Equal(new[] { "Trigger:T1|1,base", "Button:B1|#QuitExcel|1,base", "Command:Start|1,base" },
				Rows(RunOrderListManager.Instance.CurrentRunOrderList));
		}

		[Fact]
		public void DeletingAnAreaTakesItOutOfTheRowsAndARenamedButtonKeepsItsRow()
		{
			RunOrderListDlgProxy proxy = RunOrderChannel();
			proxy.AddParameterString("AddOCXToRunOrderList", "1,Sheet1!$A$1:$D$1,base");
			proxy.AddParameterString("AddOCXToRunOrderList", "2,Sheet1!$A$3:$D$3,base");
			proxy.AddParameterString("AddButtonToRunOrderList", "B1");
			proxy.AddParameterString("CommitOCXToRunOrderList", "");
			RunOrderListManager manager = RunOrderListManager.Instance;
			manager.LoadTriggerList();
			IRunOrder list = manager.CurrentRunOrderList;
			// T1 runs area 1, then area 2; B1 runs area 1.
			list.GetRunOrderTable(RunOrderList.StartMethodType.Trigger).Rows.Add("T1", "1,base", "2,base");
			list.GetRunOrderTable(RunOrderList.StartMethodType.Button).Rows.Add("B1", "1,base");
			manager.CurrentRunOrderList = list;

			// Checking a grid's rows drops those of no trigger or button and leaves both lists as they were.
			DataTable grid = new DataTable();
			grid.Columns.Add("ActionAreaColumn");
			grid.Rows.Add("B1");
			grid.Rows.Add("X");
			// B1 is a button and X is neither a trigger nor a button, so only X is dropped.
			manager.RunOrderListConsistencyCheckForOCX(grid);
			Assert.Equal(new object[] { "B1" }, grid.Rows.Cast<DataRow>().Select(r => r[0]));
			Assert.False(manager.IsIncludeTrigger("B1"));

			proxy.AddParameterString("DeleteOCXOfRunOrderList", "1");
			proxy.AddParameterString("UpdateButtonName", "B1,B2");
			// The reply lists display names for areas 1 and 2; area 1, just deleted, gives an
			// empty entry.
			proxy.AddParameterString("GetOCXDisplayNames", "1,2");
			Assert.Equal(",AREA2(Sheet1!$A$3:$D$3) Basic,", proxy.GetParameterString(""));
			proxy.Dispose();

			// Area 1 is gone from both rows, the actions left close up, and the button row follows the new name.
			Assert.Equal(new[] { "Trigger:T1|2,base", "Button:B2" }, Rows(manager.CurrentRunOrderList));
		}

		[Fact]
		public void ATriggerPickedAgainForAnAreaItAlreadyRunsKeepsTheAreaOnce()
		{
			RunOrderListManager manager = RunOrderListManager.Instance;
			manager.LoadTriggerList();
			// The area id 1 matches the UniqueID that Area sets, so the monitor dialog below edits
			// this same area.
			manager.AddOCX("1", "Sheet1!$A$1:$D$1", "base");
			IRunOrder list = manager.CurrentRunOrderList;
			list.GetRunOrderTable(RunOrderList.StartMethodType.Trigger).Rows.Add("T1", "1,OS,Read");
			manager.CurrentRunOrderList = list;

			FormRangeInfoClass area = Area(tagFunctionKindEnum.FUNKTIONKIND_DEVICEMONITOR);
			using (Dialogs dialogs = new Dialogs().On("PDeviceMonitor", f =>
			{
				((DataTable)((DataGrid)C(C(f, "triggerSetupGridCtrlPrimary"), "grid_Trigger")).DataSource).Rows.Add("T1");
				Click(C(f, "button_OK"));
			}))
			{
				Assert.Equal(1, Show(area));
				Assert.Empty(dialogs.Unexpected);
			}
			Assert.Equal(new[] { "Trigger:T1|1,OS,Read" }, Rows(manager.CurrentRunOrderList));
		}

		[Fact]
		public void TheRunOrderListIsWrittenToTheProcessSheetAndReadBackEqual()
		{
			string path = Workbook();
			RunOrderListManager manager = RunOrderListManager.Instance;
			// Rebuilds the trigger, the button and the areas, which InitRunOrderList clears; the
			// rows read back refer to them.
			Action lists = () =>
			{
				manager.LoadTriggerList();
				manager.AddButton("B1");
				manager.AddOCX("1", "Sheet1!$A$1:$D$1", "base");
				manager.AddOCX("2", "Sheet1!$A$3:$D$3", "base");
			};
			lists();
			IRunOrder list = manager.CurrentRunOrderList;
			// T1 mixes area entries with a #-prefixed action entry between them.
			list.GetRunOrderTable(RunOrderList.StartMethodType.Trigger).Rows.Add("T1", "1,base", "#Export,CSV,C:\\out,day", "2,base");
			list.GetRunOrderTable(RunOrderList.StartMethodType.Button).Rows.Add("B1", "2,base");
			list.GetRunOrderTable(RunOrderList.StartMethodType.Command).Rows.Add("Start", "1,base");
			list.GetRunOrderTable(RunOrderList.StartMethodType.Command).Rows.Add("Stop", "#QuitExcel");
			manager.CurrentRunOrderList = list;
			string[] written = Rows(manager.CurrentRunOrderList);

			// No steps are queued; the script only records any box that writing or reading raises.
			using (Dialogs dialogs = new Dialogs())
			{
				manager.ExcelWrite(path);
				manager.InitRunOrderList();
				lists();
				manager.ExcelRead(path);
				Assert.Empty(dialogs.Unexpected);
			}

			// One trigger row, one button row and two command rows.
			Assert.Equal(4, written.Length);
			Assert.Equal(written, Rows(manager.CurrentRunOrderList));
			// The sheet the Excel side reads: the three counts beside their titles from A2, the rows from A7.
			using (FileStream stream = File.OpenRead(path))
			{
				NPOI.SS.UserModel.ISheet sheet = new XSSFWorkbook(stream).GetSheet("#PROCESS");
				// Zero-based rows 1 to 3, column B, hold the counts of triggers, buttons and
				// commands: 1, 1, 2.
				Assert.Equal(new double[] { 1, 1, 2 }, new[] { 1, 2, 3 }.Select(r => sheet.GetRow(r).GetCell(1).NumericCellValue));
				Assert.Equal("T1", sheet.GetRow(6).GetCell(0).StringCellValue);
				// Zero-based row 6 holds the first list row, T1, and row 9 the fourth and last,
				// the Stop command.
				Assert.Equal("Stop", sheet.GetRow(9).GetCell(0).StringCellValue);
			}
		}

		[Fact]
		public void TheCellPickerOfTheAliasReturnsTheSheetAndCellPickedInTheWorkbook()
		{
			string path = Workbook();
			FormRangeInfoClass area = Area(tagFunctionKindEnum.FUNKTIONKIND_DEVICEMONITOR);
			using (Dialogs dialogs = new Dialogs()
				.On("PDeviceMonitor", f => Click(C(f, "AliaschkBox")))
				.On("Selectxlscell", f => { C(f, "xlsFileNameTextBox").Text = path; Click(C(f, "SheetRefBtn")); })
				.On("InputBoxForm", f => { C(f, "reference").Text = "Sheet1!B9x"; Click(C(f, "ok")); })
				.On("InputBoxForm", f => { Assert.NotEqual("", C(f, "note").Text); C(f, "reference").Text = "Sheet1!$B$2"; Click(C(f, "ok")); })
				.On("Selectxlscell", f => Click(C(f, "button_OK")))
				.On("PDeviceMonitor", f => Click(C(f, "button_OK"))))
			{
				Assert.Equal(1, Show(area));
				Assert.Empty(dialogs.Unexpected);
			}
			Assert.True(area.AliasUse);
			Assert.Equal(path, area.ReplaceRefBook);
			Assert.Equal("Sheet1!$B$2", area.ReplaceRefCell);
		}

		[Fact]
		public void AddingTheDeviceAddressWidensTheAreaByALineAndTakingItAwayShrinksIt()
		{
			FormRangeInfoClass area = Area(tagFunctionKindEnum.FUNKTIONKIND_DEVICEMONITOR);
			string widened = null, shrunk = null;
			using (Dialogs dialogs = new Dialogs().On("PDeviceMonitor", f =>
			{
				Control add = C(f, "SymbolNameAddchkBox");
				// Checking adds a line, so D1 becomes D2; unchecking takes it away. The third
				// click leaves the box checked, so OK stores the widened range.
				Click(add);
				widened = C(f, "CellRangetextBox").Text;
				Click(add);
				shrunk = C(f, "CellRangetextBox").Text;
				Click(add);
				Click(C(f, "button_OK"));
			}))
			{
				Assert.Equal(1, Show(area));
				Assert.Empty(dialogs.Unexpected);
			}
			Assert.Equal("Sheet1!$A$1:$D$2", widened);
			Assert.Equal("Sheet1!$A$1:$D$1", shrunk);
			Assert.Equal("Sheet1!$A$1:$D$2", area.AreaCellRange);
			Assert.True(area.AddDeviceAddress);
		}

		[Fact]
		public void AnAreaWithABadCellReferenceIsRefusedAndLeftAsItWas()
		{
			FormRangeInfoClass area = Area(tagFunctionKindEnum.FUNKTIONKIND_DEVICEMONITOR);
			// The end cell lacks its row number.
			area.AreaCellRange = "Sheet1!$A$1:$D$";
			Form[] before = Application.OpenForms.Cast<Form>().ToArray();
			using (Dialogs dialogs = new Dialogs())
			{
				// The dialog's refusal reaches the caller as a RemotingException through the
				// proxy. The message box it raises is cancelled and recorded.
				Assert.Throws<System.Runtime.Remoting.RemotingException>(() => Show(area));
				Assert.Contains(dialogs.Unexpected, m => m.Contains("The settings of the area are not valid."));
			}
			Assert.Equal("Sheet1!$A$1:$D$", area.AreaCellRange);
			// No visible dialog that opened during the test is left behind.
			Assert.Equal(0, Application.OpenForms.Cast<Form>().Count(f => f.Visible && !(f is Host) && !before.Contains(f)));
		}
	}
}
