/*
 * Runs the project model end to end: each test opens a project with TableManager.OpenProjectData,
 * builds nodes, drivers, PLCs, symbol sheets and symbols through the T_ row wrappers, then checks
 * what the model derives, saves, imports, copies or reports. The constructor and Dispose bracket
 * every test. They close any project data, install an empty progress form and a fresh main form,
 * and create and then delete a private temp folder. Dialogs the code raises are answered by
 * DialogRobot instances from AnswerMessages and AnswerSaveDialog, which act only inside their
 * using block. Tests that load drivers through APSTManager.MDC call DriverAllRelease before
 * asserting.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using APSTEnv;
using ObsaTia.Class;
using ObsaTia.Interface;
using ObsaTia.Services;
using Tests.DradeViaTests;
using Xunit;

namespace Tests.ObsaTiaTests
{
	/// <summary>
	/// The project model of the program (TableManager over NPJDb): one open project per process, so
	/// these tests share the NPJFactory collection and each closes what it opened.
	/// </summary>
	[Collection("NPJFactory")]
	public class ObsaTiaTests : IDisposable
	{
		/// <summary>
		/// Implements FormWithFooterProgressBar with empty members so ProgressReporter has a
		/// target; status text and percentages are discarded.
		/// </summary>
		class ProgressForm : FormWithFooterProgressBar
		{
			public void ShowStatusBar(string comment) { }
			public void UnShowStatusBar() { }
			public void RunProgress(int percent) { }
		}

		/// <summary>
		/// A new folder per test instance, because xUnit builds one instance per test. Its name
		/// ends in a GUID in "N" format (32 hex digits, no dashes), so runs never share files.
		/// Dispose deletes it with everything written into it.
		/// </summary>
		readonly string m_dir = Path.Combine(Path.GetTempPath(), "ObsaTiaTests-" + Guid.NewGuid().ToString("N"));

		public ObsaTiaTests()
		{
			Directory.CreateDirectory(m_dir);
			// Installed before any test code runs, so operations that report progress find a
			// reporter.
			ProgressReporter.SetUp(new ProgressForm());
			// A plain form for code that needs theApp.MainForm, such as the screen-file calls that
			// take it as their owner window.
			theApp.MainForm = new System.Windows.Forms.Form();
			// Closes whatever an earlier test left open, since the process holds only one open
			// project.
			TableManager.CloseProjectData();
		}

		public void Dispose()
		{
			// Closes the project first, while the reporter and main form it may use still exist.
			TableManager.CloseProjectData();
			ProgressReporter.Release();
			theApp.MainForm.Dispose();
			// Nulled after disposal so nothing reaches a dead form between tests; the next
			// constructor sets a new one.
			theApp.MainForm = null;
			// Recursive delete also removes the saved .npx, report and screen files the tests
			// write here.
			Directory.Delete(m_dir, true);
		}

		[Fact]
		public void ANewProjectWithAGPNodeItsDriverAndPLCIsSavedAndOpenedAgain()
		{
			// An empty path opens a new project with no file; SaveAs below gives it one.
			TableManager.OpenProjectData("", null);
			T_NodeProperty node = new T_NodeProperty();
			// A GP3000 node comes out as type AGP named "AGP1", as asserted below.
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_ConnectDriver driver = new T_ConnectDriver();
			// The driver belongs to the node by NodeID; AddNew gives it the ConnectNumber the PLC
			// row refers to.
			driver.AddNew(node.NodeID);
			// The driver is one of the catalogue's (read from ProEasy into the work tables).
			string dll = "FTK_FBS";
			// The name must be listed in T_PLCList for this node type, which the lookup below
			// checks.
			driver.ProtoclDriverDLLName = dll;
			T_ConnectPLC plc = new T_ConnectPLC();
			// Read before the PLC row exists, so the first PLC of the project gets "PLC1".
			string name = T_ConnectPLC.GetDefaultName(TableManager.NPJTables.ConnectPLC);
			plc.AddNew(node.NodeID, driver.ConnectNumber);
			plc.MachineName = name;

			Assert.Equal("AGP1", node.My);
			Assert.Equal((byte)NodeTypeNumber.AGP, node.NodeType);
			Assert.Equal("PLC1", plc.MachineName);
			Assert.Equal(1, plc.MachineID);
			Assert.Equal(dll, T_PLCList.GetRow(dll, node.NodeType)[(int)PLCListColumn.DllName]);

			string path = Path.Combine(m_dir, "a.npx");
			// SaveAs answers 0 when the file was written.
			Assert.Equal(0, TableManager.NPJTables.SaveAs(path));
			TableManager.CloseProjectData();
			// The checks below use new wrappers and static lookups by NodeID and ConnectNumber, so
			// they see only what came back from the file.
			TableManager.OpenProjectData(path, null);

			T_NodeProperty reopened = new T_NodeProperty();
			reopened.SetRow(node.NodeID);
			Assert.Equal("AGP1", reopened.My);
			Assert.Equal(dll, T_ConnectDriver.GetDLLName(node.NodeID, driver.ConnectNumber));
			Assert.Equal(1, T_ConnectPLC.GetMachineID(node.NodeID, "PLC1"));
		}

		/// <summary>
		/// Records each lifecycle call as "name.Method" into a list shared by all items, so one
		/// list shows the order across items. Refuse makes PrePareOpen and PrePareSave answer
		/// false; PrePareClose always agrees.
		/// </summary>
		class Item : OpenServiceItemInterface, SaveServiceItemInterface, CloseServiceItemInterface
		{
			readonly string m_name;
			readonly System.Collections.Generic.List<string> m_calls;
			public bool Refuse;
			public Item(string name, System.Collections.Generic.List<string> calls) { m_name = name; m_calls = calls; }
			public bool PrePareOpen() { m_calls.Add(m_name + ".PrePareOpen"); return !Refuse; }
			public void Opened() { m_calls.Add(m_name + ".Opened"); }
			public bool PrePareSave() { m_calls.Add(m_name + ".PrePareSave"); return !Refuse; }
			public void Saved() { m_calls.Add(m_name + ".Saved"); }
			public bool PrePareClose() { m_calls.Add(m_name + ".PrePareClose"); return true; }
			public void Closed() { m_calls.Add(m_name + ".Closed"); }
		}

		[Fact]
		public void TheLifecycleServicesAskTheirItemsInOrderAndStopAtARefusal()
		{
			var calls = new System.Collections.Generic.List<string>();
			Item a = new Item("a", calls), b = new Item("b", calls);
			// a is registered twice, but the expected trace shows a once per round, so a repeated
			// registration adds no second call.
			OpenService.RegistServiceItem(a); OpenService.RegistServiceItem(b); OpenService.RegistServiceItem(a);
			SaveService.RegistServiceItem(a); SaveService.RegistServiceItem(b);
			// Only a is registered for closing, so only a appears in the close part of the trace.
			CloseService.RegistServiceItem(a);
			try
			{
				Assert.True(OpenService.PrePareOpenServices());
				// Opening the project here adds nothing to the trace: the open services are driven
				// only by the explicit calls around it.
				TableManager.OpenProjectData("", null);
				OpenService.OpenedServices();
				a.Refuse = true;
				// With a refusing, the trace gets a.PrePareSave and nothing from b: the service
				// stops at the first refusal and answers false.
				Assert.False(SaveService.PrePareSaveServices());
				a.Refuse = false;
				Assert.True(SaveService.PrePareSaveServices());
				SaveService.SavedServices();
				// Closing the project drives CloseService, giving a.PrePareClose then a.Closed at
				// the end of the trace.
				TableManager.CloseProjectData();
			}
			finally
			{
				// The services keep registrations across tests, so leaving an item registered
				// would make later tests write into this test's list.
				OpenService.UnRegist(a); OpenService.UnRegist(b);
				SaveService.UnRegist(a); SaveService.UnRegist(b);
				CloseService.UnRegist(a);
			}
			Assert.Equal(new[] { "a.PrePareOpen", "b.PrePareOpen", "a.Opened", "b.Opened",
				"a.PrePareSave", "a.PrePareSave", "b.PrePareSave", "a.Saved", "b.Saved",
				"a.PrePareClose", "a.Closed" }, calls);
		}

		[Fact]
		public void TheLicenceCheckAnswersNotRegistered()
		{
			// The test machine holds no registered licence, so both product checks answer false.
			Assert.False(APSTManager.IsProduct);
			Assert.False(APSTManager.IsProductRT);
		}

		[Fact]
		public void AMessageIsShownWithItsTextAndAnswersTheButtonPressed()
		{
			// A Windows Forms timer ticks on the UI thread. The modal box shown by YesNoMessage
			// keeps pumping messages, so the tick can find and answer the box while that call is
			// still blocked.
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
				{
					// The box is found by its caption, the PROSTUDIO string, which is passed as
					// the caption argument below.
					if (form.Text != StringManager.GetString(MMK.PROSTUDIO))
						continue;
					// Stopped before clicking so a later tick can't press a button on another
					// window.
					timer.Stop();
					foreach (System.Windows.Forms.Control control in form.Controls)
					{
						// Replace strips the mnemonic marker, so "&Yes" matches "Yes".
						if (control is System.Windows.Forms.Button && control.Text.Replace("&", "") == "Yes")
						{
							((System.Windows.Forms.Button)control).PerformClick();
							return;
						}
					}
				}
			};
			timer.Start();
			// Answers true because the tick pressed Yes.
			bool yes = MessageManager.YesNoMessage(MMK.PROSTUDIO, MMK.FILE_NOT_EXIST, "a.npx");
			timer.Dispose();
			Assert.True(yes);
		}

		/// <summary>
		/// Appends a plain symbol row (Attribute_SYMBOL) at the end of the sheet; the data type
		/// goes into Property. Device and count are text: the count column can also hold an end
		/// address. Callers pass straight 1 with an empty device when CalcDevice should derive the
		/// address from the rows above. Callers may overwrite Attribute afterwards to turn the row
		/// into a group edge.
		/// </summary>
		static T_Symbol AddSymbol(int sheet, string name, DataTypeNumber type, string device, string count, short straight)
		{
			T_Symbol symbol = new T_Symbol();
			symbol.AddNew(sheet);
			symbol.Attribute = (byte)Symbol_Attribute.Attribute_SYMBOL;
			symbol.SymbolName = name;
			symbol.Property = (short)type;
			symbol.Straight = straight;
			symbol.Device = device;
			symbol.DeviceCountEnd = count;
			return symbol;
		}

		/// <summary>
		/// Wraps each display row of the sheet, in the order GetDisplaySymbolDatas gives them, in a
		/// DisplaySymbol that also knows the list. The grouping and paste managers work on this
		/// list.
		/// </summary>
		static System.Collections.ArrayList DisplayList(int sheet)
		{
			System.Collections.ArrayList list = new System.Collections.ArrayList();
			foreach (DataRow row in ObsaTia.Class.Symbol.SymbolSheetDataManager.GetDisplaySymbolDatas(sheet))
			{
				DisplaySymbol symbol = new DisplaySymbol(list);
				symbol.Row = row;
				list.Add(symbol);
			}
			return list;
		}

		[Fact]
		public void TheSymbolSheetCalculatesFollowingAddressesAndGroupsASelection()
		{
			TableManager.OpenProjectData("", null);
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			int id = sheet.SymbolSheetID;
			// First takes two words, LS100 and LS101.
			T_Symbol first = AddSymbol(id, "First", DataTypeNumber.WORD_UNSIGNED, "LS100", "2", 0);
			T_Symbol next = AddSymbol(id, "Next", DataTypeNumber.WORD_UNSIGNED, "", "1", 1);
			T_Symbol bits = AddSymbol(id, "Bits", DataTypeNumber.DWORD_UNSIGNED, "", "1", 1);

			// CalcDevice answers true and places Next after First: LS100 + 2 = LS102.
			Assert.True(next.CalcDevice());
			Assert.True(bits.CalcDevice());
			Assert.Equal("LS102", next.Device);
			// Next takes one word at LS102, so Bits begins at LS103.
			Assert.Equal("LS103", bits.Device);

			System.Collections.ArrayList list = DisplayList(id);
			foreach (DisplaySymbol symbol in list)
				symbol.IsSelected = symbol.SymbolName == "First" || symbol.SymbolName == "Next";
			ObsaTia.Class.Symbol.SymbolGroupingManager grouping = new ObsaTia.Class.Symbol.SymbolGroupingManager(sheet, list);
			Assert.True(grouping.CanGroup(false));
			// The selection sits in no group yet, so a new group would be level 1.
			Assert.Equal(1, grouping.GetNewGroupLevel());

			// The group's start and end rows go around the selection, as the symbol sheet puts them.
			ObsaTia.Class.Symbol.SectionInfo section = grouping.GetSectionInfo();
			T_Symbol start = new T_Symbol();
			// Insert moves later rows down, so the end position below is worked out after this
			// start row is in place.
			start.Row = T_Symbol.Insert(id, section.start_info.Index + 2);
			start.Attribute = (byte)Symbol_Attribute.Attribute_LEVEL1_START;
			start.SymbolName = "Group1";
			T_Symbol end = new T_Symbol();
			end.Row = T_Symbol.Insert(id, section.end_info.Index + 2 + 1 + 1);
			end.Attribute = (byte)Symbol_Attribute.Attribute_LEVEL1_END;

			// Rebuilt because the old list lacks the two inserted rows.
			list = DisplayList(id);
			foreach (DisplaySymbol symbol in list)
				symbol.IsSelected = symbol.SymbolName == "Next";
			grouping = new ObsaTia.Class.Symbol.SymbolGroupingManager(sheet, list);
			// A selection already inside Group1 gets level 2 rather than 1.
			Assert.Equal(2, grouping.GetNewGroupLevel());
			// The list is now Group1 start, First, Next, end, Bits, so index 2 is Next, and its
			// parent group is Group1.
			Assert.Equal("Group1", ((T_Symbol)list[2]).GetParentGroupSymbol().SymbolName);
			// Inserting the group's rows leaves the sheet numbered without a gap, its end row last.
			int[] numbers = TableManager.NPJTables.Symbol.Select("SymbolSheetID = " + id, "NumberInSheet")
				.Select(row => TableManager.GetIntValue(row[(int)SymbolColumn.NumberInSheet])).ToArray();
			// The numbers must run 1, 2, 3 and so on in order, with nothing missing or repeated.
			Assert.Equal(Enumerable.Range(1, numbers.Length), numbers);
			// Recalculating Bits after grouping still gives LS103, so the group's start and end
			// rows take no address.
			bits.Device = "";
			Assert.True(bits.CalcDevice());
			Assert.Equal("LS103", bits.Device);
		}

		[Fact]
		public void ARowWhoseCountColumnHoldsAnEndAddressMovesItsEndWithItsDevice()
		{
			TableManager.OpenProjectData("", null);
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			// Five words from LS100, so the end address is LS104.
			T_Symbol range = AddSymbol(sheet.SymbolSheetID, "Range", DataTypeNumber.WORD_UNSIGNED, "LS100", "5", 0);
			// A project may hold the end address in the count column, as "~ " and the device.
			range.Row[(int)SymbolColumn.DeviceCountEnd] = "~ LS104";

			// Moving the start by 100 must move the end by the same 100: LS104 becomes LS204.
			range.Device = "LS200";

			Assert.Equal("~ LS204", range.DeviceCountEnd);
		}

		[Fact]
		public void AnArrayElementGivesItsOwnStartAndEndAddressesAndThoseOfItsMembers()
		{
			TableManager.OpenProjectData("", null);
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			int id = sheet.SymbolSheetID;
			T_Symbol a = AddSymbol(id, "A", DataTypeNumber.WORD_UNSIGNED, "LS100", "1", 0);
			T_Symbol b = AddSymbol(id, "B", DataTypeNumber.WORD_UNSIGNED, "LS101", "1", 0);
			// Arr[3] { A; B; }: each element takes two words from LS100 on.
			T_Symbol start = new T_Symbol();
			// Inserted at A's number, so the start row comes before A and A moves down.
			start.Row = T_Symbol.Insert(id, a.NumberInSheet);
			start.Attribute = (byte)Symbol_Attribute.Attribute_LEVEL1_START;
			start.SymbolName = "Arr";
			start.DeviceCountEnd = "3";
			T_Symbol end = new T_Symbol();
			// b.NumberInSheet is read after the first insert, so the end row lands right after B's
			// new position.
			end.Row = T_Symbol.Insert(id, b.NumberInSheet + 1);
			end.Attribute = (byte)Symbol_Attribute.Attribute_LEVEL1_END;

			// Elements count from 0, so Arr[1] is the second: it starts at LS100 + 1 × 2 = LS102
			// and ends at LS103.
			Assert.Equal("LS102", start.GetStartAddress("Arr[1]"));
			Assert.Equal("LS103", start.GetEndAddress("Arr[1]"));
			// Arr[2].A is LS100 + 2 × 2 + 0 = LS104, a single word.
			Assert.Equal("LS104", a.GetStartAddress("Arr[2].A"));
			Assert.Equal("LS104", a.GetEndAddress("Arr[2].A"));
			// Arr[1].B is LS100 + 1 × 2 + 1 = LS103.
			Assert.Equal("LS103", b.GetStartAddress("Arr[1].B"));
			Assert.Equal("LS103", b.GetEndAddress("Arr[1].B"));
		}

		[Fact]
		public void NestedGroupsAreNamedOuterFirstAndEachEndTakesItsOwnLastAddressedMember()
		{
			TableManager.OpenProjectData("", null);
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			int id = sheet.SymbolSheetID;
			// A; Outer { Inner { B; } Empty { a comment row; } }
			AddSymbol(id, "A", DataTypeNumber.WORD_UNSIGNED, "LS100", "1", 0);
			// Appends a row with only an edge attribute and a name, so the sheet's rows follow the
			// call order of the sketch above.
			T_Symbol Edge(Symbol_Attribute attribute, string name)
			{
				T_Symbol edge = new T_Symbol();
				edge.AddNew(id);
				edge.Attribute = (byte)attribute;
				edge.SymbolName = name;
				return edge;
			}
			// Outer is the level-2 edge because it holds level-1 groups; levels count from the
			// innermost group.
			Edge(Symbol_Attribute.Attribute_LEVEL2_START, "Outer");
			Edge(Symbol_Attribute.Attribute_LEVEL1_START, "Inner");
			AddSymbol(id, "B", DataTypeNumber.WORD_UNSIGNED, "LS101", "1", 0);
			Edge(Symbol_Attribute.Attribute_LEVEL1_END, "");
			Edge(Symbol_Attribute.Attribute_LEVEL1_START, "Empty");
			// A bare row with no attribute set plays the comment row, so Empty holds nothing
			// addressed.
			new T_Symbol().AddNew(id);
			T_Symbol emptyEnd = Edge(Symbol_Attribute.Attribute_LEVEL1_END, "");
			T_Symbol outerEnd = Edge(Symbol_Attribute.Attribute_LEVEL2_END, "");

			// The dotted path names the groups outer first; -1 is the same machine ID that the
			// action rows in the next test give along with a symbol name.
			Assert.Equal(-1, T_Symbol.GetMachineIDWithSymbol(node.NodeID, "Outer.Inner.B"));
			// Empty contains only the comment row, so its end has no device.
			Assert.Equal("", emptyEnd.EndDevice());
			// Outer's end takes LS101 from B inside Inner; the empty group after Inner gives it
			// nothing.
			Assert.Equal("LS101", outerEnd.EndDevice());
		}

		[Fact]
		public void TheSymbolExportHeaderGivesTheSheetItsUserFieldOrNone()
		{
			TableManager.OpenProjectData("", null);
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			T_Symbol symbol = new T_Symbol();

			// The header built by GetExportTitle is joined with commas and read back by
			// SetSheetHeader, which sets the sheet's user-field count, name and type from it.
			symbol.SetSheetHeader(string.Join(",", symbol.GetExportTitle(1, "Memo", "text", false)), sheet, false);
			Assert.Equal(1, sheet.UserFieldCount);
			Assert.Equal("Memo", sheet.UserFieldName);
			Assert.Equal("text", sheet.UserFieldType);

			// Reading a header built for no user field clears the name and count that the first
			// call set.
			symbol.SetSheetHeader(string.Join(",", symbol.GetExportTitle(0, "", "", true)), sheet, true);
			Assert.Equal(0, sheet.UserFieldCount);
			Assert.Equal("", sheet.UserFieldName);
		}

		[Fact]
		public void TheActionModelRepairsTypesAndCountsFromTheSymbolsItNames()
		{
			TableManager.OpenProjectData("", null);
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			// Four double words from LS100: the type and count the repair must copy into the rows
			// below.
			AddSymbol(sheet.SymbolSheetID, "Counter", DataTypeNumber.DWORD_UNSIGNED, "LS100", "4", 0);

			// A trigger and a cache record that name the symbol but keep a stale bit type.
			T_Trigger trigger = new T_Trigger();
			// Rows are added raw with values by position, so each array must follow its table's
			// column order.
			trigger.Row = TableManager.NPJTables.Trigger.Rows.Add(new object[] { null, 1, "T1", node.NodeID });
			trigger.n1_ConditionType = (byte)TriggerConditionTypeCode.DEVICE_CHANGE;
			trigger.n1_Dev1MachineID = -1;
			trigger.n1_Dev1 = "Counter";
			trigger.n1_Dev1Type = (short)DataTypeNumber.BIT;
			TableManager.NPJTables.DeviceCashe.Rows.Add(new object[] { null, 1, "Cache1" });
			T_DeviceCasheRecord record = new T_DeviceCasheRecord();
			record.Row = TableManager.NPJTables.DeviceCasheRecord.Rows.Add(new object[] {
				null, 1, node.NodeID, -1, "Counter", (byte)0, (short)1, (short)DataTypeNumber.BIT });

			// RepairData answers true after correcting the rows that name the symbol.
			Assert.True(new ObsaTia.Class.Consistency.ActionDataConsistency().RepairData());

			Assert.Equal((short)DataTypeNumber.DWORD_UNSIGNED, trigger.n1_Dev1Type);
			Assert.Equal((short)DataTypeNumber.DWORD_UNSIGNED, record.CasheAppKind);
			Assert.Equal((byte)SizingKind.PT, record.CasheSizeType);
			// The cache record takes the DWORD type, size kind PT and the symbol's count of 4.
			Assert.Equal(4, record.CasheCount);
		}

		[Fact]
		public void AScreenFileLinkedToAGPIsWatchedAndItsSymbolsAndDriverAreImported()
		{
			TableManager.OpenProjectData("", null);
			T_NodeProperty gp = new T_NodeProperty();
			// Two GP nodes: only gp has a driver row, which the import fills in; the other is used
			// for the missing-file case.
			gp.AddNewEx(NodeTypeNumberEx.EX_GP);
			new T_ConnectDriver().AddNew(gp.NodeID);
			T_NodeProperty other = new T_NodeProperty();
			other.AddNewEx(NodeTypeNumberEx.EX_GP);
			// The screen-file reader's own plain form: a record a line, fields split by tabs. One
			// symbol is of a machine the file doesn't list (skipped), one has no number (an error).
			string prw = Path.Combine(m_dir, "screen.prw");
			// Tab-separated records of the types node, driver, plc and symbol, one per line.
			File.WriteAllLines(prw, new[] {
				"node\t0\t0\t0\t0\t\t\t0",
				"driver\tFTK_FBS\t\t\t0\t1\t0\t64\t0",
				"plc\tPLC1\t\t0\t1\t0\t0",
				"symbol\tStart\tM100\t1\t0\t1",
				"symbol\tCount\tD200\t1\t0\t3",
				"symbol\tElsewhere\tD300\t2\t0\t3",
				"symbol\tBroken\tD400\tone\t0\t3" });
			ProjectData tables = TableManager.NPJTables;
			// Answers every message box the link and import raise and keeps their texts for the
			// assertions.
			using (DialogRobot watcher = AnswerMessages())
			{
				try
				{
					// Linking the file to the node makes it the only entry in the watched list.
					APSTManager.PRW.Add(gp.NodeID, prw, theApp.MainForm);
					Assert.Equal(1, APSTManager.PRW.Count);
					Assert.Equal(prw, APSTManager.PRW.GetFileName(0));

					// The import answers NOERROR even though one symbol is skipped and one is
					// broken; those are reported only by messages.
					Assert.Equal(PRWIMPORTSTATE.PRWIMPORTSTATE_NOERROR, APSTManager.PRW.ImportGPSymbol(theApp.MainForm,
						gp.NodeID, prw, tables.NodeProperty, tables.ConnectDriver, tables.SymbolSheet, tables.Symbol, tables.UsedIDTable));
					// The import date ends with the result word padded to ten characters.
					Assert.EndsWith("OK        ", gp.ImportDate);
					T_ConnectDriver driver = new T_ConnectDriver();
					// Connect number 0, the driver row created above, now carries the imported
					// driver name and limit.
					driver.SetRow(gp.NodeID, 0);
					Assert.Equal("FTK_FBS", driver.ProtoclDriverDLLName);
					Assert.Equal(64, driver.SeparateLimit);
					string[] names = tables.Symbol.Rows.Cast<DataRow>().Select(r => new T_Symbol { Row = r }.SymbolName).ToArray();
					Assert.Contains("Start", names);
					Assert.Contains("Count", names);
					// Elsewhere refers to a machine the file doesn't list, so it is not imported.
					Assert.DoesNotContain("Elsewhere", names);
					// Exactly two messages, in this order: one for the skipped symbol, then the
					// summary.
					Assert.Equal(new[] {
						StringManager.GetString(SMK.ObsaTia_PrwImportManager_SkipSymbolMessage, 1),
						StringManager.GetString(SMK.ObsaTia_PrwImportManager_InfomationMessage, 1, 2) }, watcher.Messages);

					// Another program's later write to the file (a second on, so its time differs
					// from the one imported) is noticed as a change to import.
					using (ManualResetEventSlim changed = new ManualResetEventSlim())
					{
						// Sets the event whenever the watcher reports a change, whatever thread
						// that happens on.
						EventHandler noticed = delegate { changed.Set(); };
						APSTManager.PRW.PrwFileChangedStart += noticed;
						// Waits just over a second so the append gives the file a different time
						// from the imported one.
						Thread.Sleep(1100);
						File.AppendAllText(prw, "symbol\tStop\tM101\t1\t0\t1\n");
						// Allows the watcher up to ten seconds to notice the append.
						Assert.True(changed.Wait(10000));
						APSTManager.PRW.PrwFileChangedStart -= noticed;
					}

					// A link to a file that isn't there is refused with a warning.
					APSTManager.PRW.Add(other.NodeID, Path.Combine(m_dir, "none.prw"), theApp.MainForm);
					Assert.Equal(1, APSTManager.PRW.Count);
					Assert.EndsWith("ERROR     ", other.ImportDate);
					Assert.Equal(3, watcher.Messages.Count);
				}
				finally
				{
					// Unlinks every file even when an assertion fails, so the process-wide list
					// holds no entries from this test.
					APSTManager.PRW.AllRemove();
				}
			}
		}

		[Fact]
		public void TheCheckWritesTheReportOfOverlappingAddresses()
		{
			TableManager.OpenProjectData("", null);
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			// Wide covers LS100 and LS101; Inside starts at LS101, inside Wide; Apart stands alone
			// at LS200.
			AddSymbol(sheet.SymbolSheetID, "Wide", DataTypeNumber.WORD_UNSIGNED, "LS100", "2", 0);
			AddSymbol(sheet.SymbolSheetID, "Inside", DataTypeNumber.WORD_UNSIGNED, "LS101", "1", 0);
			AddSymbol(sheet.SymbolSheetID, "Apart", DataTypeNumber.WORD_UNSIGNED, "LS200", "1", 0);

			ObsaTia.Class.Symbol.DuplicationRenamingAmountCheckWriter writer = new ObsaTia.Class.Symbol.DuplicationRenamingAmountCheckWriter(sheet.SymbolSheetID);
			Assert.True(writer.Check());
			string report = Path.Combine(m_dir, "report.csv");
			// Two robots run together: one fills in and saves the file dialog with the report
			// path, the other clears any message boxes.
			using (AnswerSaveDialog(report))
			using (AnswerMessages())
				writer.OutPut();

			string[] lines = File.ReadAllLines(report);
			// Each CSV line starts with a mark column, then the quoted device, and ends with the
			// symbol name. Only Inside, the row whose start falls inside an earlier range, carries
			// ERR.
			Assert.Contains(lines, line => line.StartsWith(",\"LS100\"") && line.EndsWith(",Wide"));
			Assert.Contains(lines, line => line.StartsWith("ERR,\"LS101\"") && line.EndsWith(",Inside"));
			Assert.Contains(lines, line => line.StartsWith(",\"LS200\"") && line.EndsWith(",Apart"));

			// The check takes a sheet whose last rows are a closed group, and refuses an unpaired end.
			T_SymbolSheet grouped = new T_SymbolSheet();
			grouped.AddNew(node.NodeID, -1);
			// The wrapper AddSymbol returns is used to turn the row into a group edge after it is
			// added.
			AddSymbol(grouped.SymbolSheetID, "Group1", DataTypeNumber.NONE, "", "0", 0).Attribute = (byte)Symbol_Attribute.Attribute_LEVEL1_START;
			AddSymbol(grouped.SymbolSheetID, "Inner", DataTypeNumber.WORD_UNSIGNED, "LS300", "1", 0);
			AddSymbol(grouped.SymbolSheetID, "", DataTypeNumber.NONE, "", "0", 0).Attribute = (byte)Symbol_Attribute.Attribute_LEVEL1_END;
			// Start, member and end close the group, so the construction check passes.
			Assert.True(ObsaTia.Class.Symbol.SymbolDataCheck.CheckSymbolConstruct(grouped.SymbolSheetID));
			AddSymbol(grouped.SymbolSheetID, "", DataTypeNumber.NONE, "", "0", 0).Attribute = (byte)Symbol_Attribute.Attribute_LEVEL1_END;
			// A second end with no start left to close makes the sheet fail the same check.
			Assert.False(ObsaTia.Class.Symbol.SymbolDataCheck.CheckSymbolConstruct(grouped.SymbolSheetID));
		}

		/// <summary>
		/// A choice whose default the driver's files don't give starts on its first entry: a node
		/// registered without opening the page stores it, and a new node's page shows it chosen.
		/// </summary>
		[Theory]
		[InlineData("TELRINIA", "guiportsio", "rdCompatibility", "mode=0")]
		[InlineData("CYDENOR_UTLW", "guimachinesio", "rdMinimum", "framelen=0")]
		[InlineData("RALDETRO_MODS", "guimachinesio", "cbSeries", "Series=000")]
		public void ANewNodesChoiceStartsOnItsFirstEntry(string driver, string group, string control, string stored)
		{
			string info = "", summary = "";
			int model = 0;
			// Port pages read the default port information, while machine pages read the default
			// machine information.
			if (group == "guiportsio")
				APSTManager.MDC.GetDefaultPortInfo(driver, (short)PortTypeNumber.SIO, ref info);
			else
				APSTManager.MDC.GetDefaultMachineInfo(driver, (short)PortTypeNumber.SIO, "", ref model, ref info, ref summary, 0, 0, 0);
			// Releases the drivers the defaults loaded before a page manager is created below.
			APSTManager.MDC.DriverAllRelease();
			// The text uses the four characters backslash, r, backslash, n between entries rather
			// than real line breaks; the setting must appear as one whole entry.
			Assert.Contains("\\r\\n" + stored + "\\r\\n", info);

			uint id;
			// NewManager gives back the ID that the page is created for.
			var dm = DriverPages.NewManager(driver, null, out id);
			try
			{
				var page = dm.NewGUI(id, group);
				var form = DriverPages.Show(page);
				var chosen = DriverPages.Get<System.Windows.Forms.Control>(page, control);
				// A radio button must be checked; a combo box must be on its first entry.
				Assert.True(chosen is System.Windows.Forms.RadioButton ? ((System.Windows.Forms.RadioButton)chosen).Checked
					: ((System.Windows.Forms.ComboBox)chosen).SelectedIndex == 0);
				form.Close();
			}
			finally
			{
				// Terminate runs even when an assertion fails, so the manager's driver is always
				// released.
				dm.Terminate();
			}
		}

		/// <summary>
		/// A node registered without opening its page stores and shows what the page OK'd unchanged
		/// does: FTK_FBS's station, TELRINIA's extension format and terminator, FUJ_FSIO's start code,
		/// PRIVATO's empty variable file, MOD_TELVABEX's host, slave address and function-code rows,
		/// ELTENIA's one-row host list.
		/// </summary>
		[Theory]
		[InlineData("FTK_FBS", "guimachinesio")]
		[InlineData("TELRINIA", "guiportsio")]
		[InlineData("FUJ_FSIO", "guiportsio")]
		[InlineData("PRIVATO", "guimachinesio")]
		[InlineData("MOD_TELVABEX", "guimachinelan")]
		[InlineData("ELTENIA", "guimachinelan")]
		public void ANodeRegisteredUntouchedStoresWhatItsPageOKdUnchangedStores(string driver, string group)
		{
			string info = "", summary = "";
			int model = 0;
			// Groups ending in "lan" are LAN pages and use the TCP port type; the others use SIO.
			short port = (short)(group.EndsWith("lan") ? PortTypeNumber.TCP : PortTypeNumber.SIO);
			if (group == "guiportsio")
				APSTManager.MDC.GetDefaultPortInfo(driver, port, ref info);
			else
				APSTManager.MDC.GetDefaultMachineInfo(driver, port, "", ref model, ref info, ref summary, 0, 0, 0);
			// The dialog edits copies, so info and summary keep the unopened defaults for
			// comparison.
			string ok = info, okSummary = summary, ext = "";
			int extID = 0;
			// Presses OK on every dialog shown, leaving each page unchanged.
			using (new DialogRobot(f => { DialogRobot.Press(f, "OK"); return true; }))
				Assert.True(group == "guiportsio" ? APSTManager.MDC.ShowPortGUIControl(null, driver, port, ref ok)
					: APSTManager.MDC.ShowMachineGUIControl(null, driver, port, "", ref model, ref ok, ref okSummary, ref ext, ref extID, 0, 0));
			APSTManager.MDC.DriverAllRelease();
			// Equal text means registering untouched stores exactly what an unchanged OK stores.
			Assert.Equal(ok, info);
			Assert.Equal(okSummary, summary);
		}

		[Fact]
		public void TheDriverHostGivesADriversDefaultPortSettingsAndAddress()
		{
			string info = "";
			APSTManager.MDC.GetDefaultPortInfo("FTK_FBS", (short)PortTypeNumber.SIO, ref info);
			string address = "";
			// Answers 0 along with the address WX0.
			uint result = APSTManager.MDC.GetDefaultAddress("FTK_FBS", new PDrvConPoint(0, 0, 0), 2, ref address);
			bool tag = APSTManager.MDC.IsTagDriver("FTK_FBS");
			// The start-up device of a driver whose files name no device type (a bare number), and
			// of one whose device page fills its type list as it is shown (ROC_ETIP).
			string bare = "", shown = "";
			APSTManager.MDC.GetDefaultAddress("ELTENIA", new PDrvConPoint(0, 0, 0), 0, ref bare);
			APSTManager.MDC.GetDefaultAddress("ROC_ETIP", new PDrvConPoint(0, 0, 0), 0, ref shown);
			// Releases the three drivers loaded above before the assertions run.
			APSTManager.MDC.DriverAllRelease();

			// The port information starts with its "[sio]" section line.
			Assert.StartsWith("[sio]\\r\\n", info);
			Assert.Contains("\\r\\nspeed=0096\\r\\n", info);
			Assert.Equal(0u, result);
			Assert.Equal("WX0", address);
			Assert.False(tag);
			Assert.Equal("0", bare);
			Assert.Equal("N0", shown);
		}

		/// <summary>
		/// Implements OpenNPJFrame by recording the file name it is asked to open and reporting
		/// success.
		/// </summary>
		class Frame : System.Windows.Forms.Form, OpenNPJFrame
		{
			public string Opened;
			public bool OpenNpj(string filename, bool bChangeStationAfterLoad) { Opened = filename; return true; }
		}

		[Fact]
		public void AProjectLinkInTheHelpPageIsOpenedByTheMainWindow()
		{
			// As the program runs (the designer's mode makes no browser).
			VisualStudioProperty.SetRuntimeMode();
			Frame frame = new Frame();
			// The constructor's form is disposed here because Dispose will dispose whatever
			// theApp.MainForm holds, which is now the frame.
			theApp.MainForm.Dispose();
			theApp.MainForm = frame;
			ObsaTia.Controls.DsplayHtml page = new ObsaTia.Controls.DsplayHtml();
			frame.Controls.Add(page);
			frame.Show();
			// The file is never written; the page passes its name to the main window's OpenNpj,
			// checked at the end.
			page.DisplayHtmlFile(Path.Combine(m_dir, "sample.npx"));
			frame.Close();

			// The browser is one per process (the main window's help panes share it): closing a
			// window that shows it leaves it whole for the next pane.
			Frame next = new Frame();
			ObsaTia.Controls.DsplayHtml again = new ObsaTia.Controls.DsplayHtml();
			next.Controls.Add(again);
			next.Show();
			// The new pane must hold exactly one child that is neither disposed nor hidden after
			// the first window closed.
			Assert.Single(again.Controls.Cast<System.Windows.Forms.Control>(), c => !c.IsDisposed && c.Visible);
			next.Close();

			Assert.Equal(Path.Combine(m_dir, "sample.npx"), frame.Opened);
		}

		[Fact]
		public void TheFontInfoMeasuresTextWidthWithItsFont()
		{
			using (System.Drawing.Font small = new System.Drawing.Font("Sans", 8f))
			using (System.Drawing.Font large = new System.Drawing.Font("Sans", 16f))
			using (ObsaTia.FontManager.FontInfo smallInfo = new ObsaTia.FontManager.FontInfo(small))
			using (ObsaTia.FontManager.FontInfo largeInfo = new ObsaTia.FontManager.FontInfo(large))
			{
				// An empty string measures zero.
				Assert.Equal(0f, smallInfo.GetWidth(""));
				Assert.True(smallInfo.GetWidth("Symbol") > 0f);
				// Width adds up exactly, so each measurement carries no padding of its own.
				Assert.Equal(2 * smallInfo.GetWidth("Sym"), smallInfo.GetWidth("SymSym"));
				Assert.True(largeInfo.GetWidth("Symbol") > smallInfo.GetWidth("Symbol"));
			}
		}

		/// <summary>
		/// A node with its driver and PLC, their settings as the driver's pages give them, goes on the
		/// clipboard as the Node page copies it and is pasted with a new name and address.
		/// </summary>
		[Fact]
		public void ANodeWithItsDriverAndPLCAndSymbolsAreCopiedAndPasted()
		{
			TableManager.OpenProjectData("", null);
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_ConnectDriver driver = new T_ConnectDriver();
			driver.AddNew(node.NodeID);
			driver.ProtoclDriverDLLName = "FTK_FBS";
			string info = "", machine = "", summary = "";
			int model = 0;
			// The machine defaults are read with the port information, as the node's driver would
			// give it.
			APSTManager.MDC.GetDefaultPortInfo("FTK_FBS", (short)PortTypeNumber.SIO, ref info);
			APSTManager.MDC.GetDefaultMachineInfo("FTK_FBS", (short)PortTypeNumber.SIO, info, ref model, ref machine, ref summary, 0, 0, 0);
			driver.ConnectInfo = info;
			T_ConnectPLC plc = new T_ConnectPLC();
			plc.AddNew(node.NodeID, driver.ConnectNumber);
			plc.MachineName = "PLC1";
			plc.MachineInfo = machine;
			// The system area points at this PLC; the paste must point the copy at its own new
			// PLC.
			node.SystemAreaMachineID = plc.MachineID;
			node.SystemAreaDevice = "D100";
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			T_Symbol first = AddSymbol(sheet.SymbolSheetID, "First", DataTypeNumber.WORD_UNSIGNED, "LS100", "2", 0);
			T_Symbol next = AddSymbol(sheet.SymbolSheetID, "Next", DataTypeNumber.WORD_UNSIGNED, "LS102", "1", 1);

			// Keeps every message shown so a failed count assertion can print them.
			using (DialogRobot watcher = AnswerMessages()) {
			CopyManager cm = new CopyManager();
			// Copies the node row with its driver and PLC rows, and CheckClipboard identifies the
			// clipboard as node data.
			DradeVia.Station.StationManager.NodePropertyCopy(new[] { node.Row }, TableManager.NPJTables.ConnectDriver, TableManager.NPJTables.ConnectPLC);
			Assert.Equal(ClipDataType.NodeProperty, CopyManager.CheckClipboard());
			cm.NodeGroupPaste();

			// The joined messages are the failure text, showing why the paste added no node.
			Assert.True(2 == TableManager.NPJTables.NodeProperty.Rows.Count, string.Join("|", watcher.Messages));
			T_NodeProperty pasted = new T_NodeProperty(TableManager.NPJTables.NodeProperty.Rows[1]);
			// The pasted node gets the next free name and a different IP address.
			Assert.Equal("AGP2", pasted.My);
			Assert.NotEqual(node.IPAdr, pasted.IPAdr);
			Assert.Equal(driver.ProtoclDriverDLLName, T_ConnectDriver.GetDLLName(pasted.NodeID, 0));
			Assert.Equal(info, new T_ConnectDriver(TableManager.NPJTables.ConnectDriver.Rows[1]).ConnectInfo);
			Assert.Equal(T_ConnectPLC.GetMachineID(pasted.NodeID, "PLC1"), pasted.SystemAreaMachineID);
			// The pasted system area refers to the pasted PLC's ID, not the original's.
			Assert.NotEqual(plc.MachineID, pasted.SystemAreaMachineID);

			// The two symbols go on the clipboard as the symbol sheet copies them, and are pasted
			// at the top of the sheet of the new node.
			T_SymbolSheet target = new T_SymbolSheet();
			// The first sheet owned by the pasted node receives the symbols.
			target.Row = TableManager.NPJTables.SymbolSheet.Select("NodeID = " + pasted.NodeID)[0];
			// One blank row is already on the sheet, so after the paste it sits third, below the
			// two pasted symbols.
			new T_Symbol().AddNew(target.SymbolSheetID);
			string[] userdef = new string[0];
			// The same framing SymbolClipboard builds: "<npj>", the tab-led column header, one
			// tab-led string per row, then "</npj>".
			cm.SetClipboard("<npj>\r\n\t" + cm.MakeSymbolColumnHeader(TableManager.NPJTables.Symbol)
				+ "\t" + cm.MakeSymbolCopyString(first.Row, cm.GetEditStrings(TableManager.NPJTables.Symbol), userdef)
				+ "\t" + cm.MakeSymbolCopyString(next.Row, cm.GetEditStrings(TableManager.NPJTables.Symbol), userdef) + "</npj>\r\n");
			Assert.Equal(ClipDataType.Symbol, CopyManager.CheckClipboard());
			System.Collections.ArrayList list = DisplayList(target.SymbolSheetID);
			// Position 0 puts the pasted rows at the top of the sheet.
			Assert.True(new ObsaTia.Class.Symbol.SymbolCopyManager(list).SymbolPaste(target.SymbolSheetID, 0));

			list = DisplayList(target.SymbolSheetID);
			Assert.Equal("First", ((T_Symbol)list[0]).SymbolName);
			Assert.Equal("LS100", ((T_Symbol)list[0]).Device);
			Assert.Equal("Next", ((T_Symbol)list[1]).SymbolName);
			Assert.Equal("LS102", ((T_Symbol)list[1]).Device);
			Assert.True(((T_Symbol)list[2]).IsBlank);
			// The whole copy and paste raised no message box.
			Assert.Empty(watcher.Messages);
			}
		}

		/// <summary>A soft PLC's node (PRIVATO) is pasted with its variable file.</summary>
		[Fact]
		public void ASoftPLCNodeIsPastedWithItsVariableFile()
		{
			TableManager.OpenProjectData("", null);
			// The helper adds the node, the PRIVATO driver and the PLC, which are the first rows
			// of their tables.
			T_ConnectPLC plc = DradeViaTests.DradeViaTests.AddMachine("PRIVATO", "PLC1");
			T_ConnectDriver driver = new T_ConnectDriver(TableManager.NPJTables.ConnectDriver.Rows[0]);
			driver.ExtFile = Convert.ToBase64String(new byte[80]);
			// The variable file is kept as Base64 text; its ID comes from registering that text
			// with the unmanaged side.
			driver.ExtFileID = UnManageDLLCaller.RegistConnectDriverExtFileW(driver.ExtFile);
			T_NodeProperty node = new T_NodeProperty(TableManager.NPJTables.NodeProperty.Rows[0]);
			node.SystemAreaMachineID = plc.MachineID;
			node.SystemAreaDevice = "%MW1.100";
			using (DialogRobot watcher = AnswerMessages())
			{
				DradeVia.Station.StationManager.NodePropertyCopy(new[] { node.Row }, TableManager.NPJTables.ConnectDriver, TableManager.NPJTables.ConnectPLC);
				new CopyManager().NodeGroupPaste();
				Assert.Empty(watcher.Messages);
			}
			T_ConnectDriver pasted = new T_ConnectDriver(TableManager.NPJTables.ConnectDriver.Rows[1]);
			Assert.Equal(driver.ExtFile, pasted.ExtFile);
			// The pasted driver carries the same text and has its own registered ID, so the ID is
			// not left at 0.
			Assert.NotEqual(0, pasted.ExtFileID);
		}

		/// <summary>The clipboard text the symbol sheet copies for these rows.</summary>
		static string SymbolClipboard(CopyManager cm, params T_Symbol[] symbols)
		{
			// Builds the header once, then adds each row after a tab in the order given, with no
			// user-definition columns.
			string text = "<npj>\r\n\t" + cm.MakeSymbolColumnHeader(TableManager.NPJTables.Symbol);
			foreach (T_Symbol symbol in symbols)
				text += "\t" + cm.MakeSymbolCopyString(symbol.Row, cm.GetEditStrings(TableManager.NPJTables.Symbol), new string[0]);
			return text + "</npj>\r\n";
		}

		/// <summary>
		/// A symbol copied as the symbol sheet copies it (without its SymbolCount column) is pasted by
		/// the copy manager with each column in its place and its count.
		/// </summary>
		[Fact]
		public void TheCopyManagerPastesASymbolAsTheSheetCopiesIt()
		{
			TableManager.OpenProjectData("", null);
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			T_Symbol first = AddSymbol(sheet.SymbolSheetID, "First", DataTypeNumber.WORD_UNSIGNED, "LS100", "2", 0);
			// Colour and user definition are set so the paste can be seen carrying them over.
			first.DisplayColor = System.Drawing.Color.Red;
			first.UserDefinition = "Note";
			// Pasting at Last's number puts the copy there and moves Last down one row.
			int at = AddSymbol(sheet.SymbolSheetID, "Last", DataTypeNumber.WORD_UNSIGNED, "LS200", "1", 0).NumberInSheet;

			using (DialogRobot watcher = AnswerMessages())
			{
				CopyManager cm = new CopyManager();
				cm.SetClipboard(SymbolClipboard(cm, first));
				cm.SymbolPaste(sheet.SymbolSheetID, at);
				Assert.Empty(watcher.Messages);
			}
			// Reads back the row now at that number, which is the pasted one.
			T_Symbol pasted = new T_Symbol { Row = T_Symbol.GetRow(sheet.SymbolSheetID, at) };
			Assert.Equal("First", pasted.SymbolName);
			Assert.Equal("LS100", pasted.Device);
			Assert.Equal("2", pasted.DeviceCountEnd);
			// The count column "2" gives SymbolCount 2.
			Assert.Equal(2, pasted.SymbolCount);
			Assert.Equal(System.Drawing.Color.Red.ToArgb(), pasted.DisplayColor.ToArgb());
			Assert.Equal("Note", pasted.UserDefinition);
		}

		/// <summary>
		/// A low edge pasted inside an open low edge turns the one around it into a rising edge: its
		/// start before the pasted rows and its close right after them.
		/// </summary>
		[Fact]
		public void ALowEdgePastedInsideALowEdgeTurnsTheOuterOneIntoARisingEdge()
		{
			TableManager.OpenProjectData("", null);
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			T_Symbol open = AddSymbol(sheet.SymbolSheetID, "Outer", DataTypeNumber.NONE, "", "0", 0);
			open.Attribute = (byte)Symbol_Attribute.Attribute_LEVEL1_START;
			AddSymbol(sheet.SymbolSheetID, "Inside", DataTypeNumber.WORD_UNSIGNED, "LS100", "1", 0);
			T_Symbol close = AddSymbol(sheet.SymbolSheetID, "", DataTypeNumber.NONE, "", "0", 0);
			close.Attribute = (byte)Symbol_Attribute.Attribute_LEVEL1_END;
			T_SymbolSheet copied = new T_SymbolSheet();
			copied.AddNew(node.NodeID, -1);
			T_Symbol start = AddSymbol(copied.SymbolSheetID, "Inner", DataTypeNumber.NONE, "", "0", 0);
			start.Attribute = (byte)Symbol_Attribute.Attribute_LEVEL1_START;
			T_Symbol member = AddSymbol(copied.SymbolSheetID, "Value", DataTypeNumber.WORD_UNSIGNED, "LS200", "1", 0);
			T_Symbol end = AddSymbol(copied.SymbolSheetID, "", DataTypeNumber.NONE, "", "0", 0);
			end.Attribute = (byte)Symbol_Attribute.Attribute_LEVEL1_END;

			using (DialogRobot watcher = AnswerMessages())
			{
				CopyManager cm = new CopyManager();
				cm.SetClipboard(SymbolClipboard(cm, start, member, end));
				// Pasting at the close row's number puts the three rows just before it, inside
				// Outer.
				cm.SymbolPaste(sheet.SymbolSheetID, close.NumberInSheet);
				Assert.Empty(watcher.Messages);
			}
			// Outer now contains a level-1 group, so both of its edges rise to level 2.
			Assert.Equal((byte)Symbol_Attribute.Attribute_LEVEL2_START, open.Attribute);
			Assert.Equal((byte)Symbol_Attribute.Attribute_LEVEL2_END, close.Attribute);
		}

		/// <summary>
		/// Bits on the clipboard, a head and then a one-level bit array whose members go on from it,
		/// are judged a bit series whose head and members can be pasted.
		/// </summary>
		[Fact]
		public void ABitArrayAfterTheHeadOnTheClipboardGoesOnTheBitSeries()
		{
			TableManager.OpenProjectData("", null);
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			AddSymbol(sheet.SymbolSheetID, "Head", DataTypeNumber.BIT, "", "1", 0);
			AddSymbol(sheet.SymbolSheetID, "Bits", DataTypeNumber.BIT, "", "2", 0).Attribute = (byte)Symbol_Attribute.Attribute_LEVEL1_START;
			AddSymbol(sheet.SymbolSheetID, "Bit0", DataTypeNumber.BIT, "", "1", 1);
			AddSymbol(sheet.SymbolSheetID, "Bit1", DataTypeNumber.BIT, "", "1", 1);
			AddSymbol(sheet.SymbolSheetID, "", DataTypeNumber.BIT, "", "0", 0).Attribute = (byte)Symbol_Attribute.Attribute_LEVEL1_END;
			// Clone copies only the schema; ImportRow then copies the sheet's rows in
			// NumberInSheet order.
			DataTable clipboard = TableManager.NPJTables.Symbol.Clone();
			foreach (DataRow row in TableManager.NPJTables.Symbol.Select("SymbolSheetID = " + sheet.SymbolSheetID, "NumberInSheet"))
				clipboard.ImportRow(row);

			// The head followed by a one-level bit array is judged a bit series of head and
			// members.
			Assert.Equal(ObsaTia.Class.Symbol.ClipBoardSymbolsState.InsertBitArrayHeadAndMember,
				new ObsaTia.Class.Symbol.SymbolClipboardAna(clipboard).Analyze());
		}

		/// <summary>
		/// Answers the message boxes shown while it lives (the first button) and keeps their texts, so
		/// a test can see what the code showed instead of waiting on a dialog.
		/// </summary>
		static DialogRobot AnswerMessages()
		{
			return new DialogRobot(f =>
			{
				// A window with no message text is left unanswered here, so other dialogs such as
				// the save dialog are not clicked.
				if (DialogRobot.MessageText(f) == null) return false;
				DialogRobot.All(f).OfType<System.Windows.Forms.Button>().First().PerformClick();
				return true;
			});
		}

		/// <summary>Answers the save-file dialog shown while it lives with the given file.</summary>
		static DialogRobot AnswerSaveDialog(string path)
		{
			return new DialogRobot(f =>
			{
				// The editable drop-down combo box is the file-name field; the Save button
				// confirms this is the save dialog.
				System.Windows.Forms.ComboBox name = DialogRobot.All(f).OfType<System.Windows.Forms.ComboBox>()
					.FirstOrDefault(c => c.DropDownStyle == System.Windows.Forms.ComboBoxStyle.DropDown);
				if (name == null || !DialogRobot.Has(f, "Save")) return false;
				name.Text = path;
				DialogRobot.Press(f, "Save");
				return true;
			});
		}
	}
}
