using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using APSTEnv;
using ObsaTia.Class;
using Tests.DradeViaTests;
using Xunit;

namespace Tests.ThemaTests
{
	/// <summary>
	/// The Thema wizards, started as the Start page starts them: a press on the wizard's button of
	/// the Start page of the program's main window (HostFixture of the DradeVia tests). Each test
	/// opens a new project; the dialog robot works the wizard's pages as a user does.
	/// </summary>
	[Collection("NPJFactory")]
	public class ThemaTests : IDisposable, IClassFixture<HostFixture>
	{
		static readonly StringManagerBase Messages = new StringManagerBase(typeof(MessageManager), "ObsaTia.Resources.Message");

		readonly HostFixture m_host;
		readonly string m_folder = Path.Combine(Path.GetTempPath(), "ThemaTests-" + Guid.NewGuid().ToString("N"));

		public ThemaTests(HostFixture fixture)
		{
			Directory.CreateDirectory(m_folder);
			m_host = fixture;
			m_host.NewProject();
			m_host.ShowPage("rbeStart");
		}

		public void Dispose()
		{
			TableManager.CloseProjectData();
			Directory.Delete(m_folder, true);
		}

		/// <summary>
		/// Presses a wizard's button on the Start page. True when the wizard ended with Finish: the
		/// page then tells the window (WizardExecute).
		/// </summary>
		bool StartWizard(string button)
		{
			CALLEVO.Start.StartMain start = m_host.Form.Controls.OfType<CALLEVO.Start.StartMain>().Single();
			bool done = false;
			EventHandler finished = (sender, e) => done = true;
			start.WizardExecute += finished;
			DialogRobot.Find<Button>(start, button).PerformClick();
			start.WizardExecute -= finished;
			return done;
		}

		/// <summary>
		/// Works every page with what it proposes, the output folder set on the action page, and
		/// Finish; a message box is answered OK (its text kept). A page the user fills first is
		/// worked by <paramref name="fill"/> (true: it did the page).
		/// </summary>
		DialogRobot Walk(Func<Form, bool> fill = null)
		{
			return new DialogRobot(f =>
			{
				if (DialogRobot.MessageText(f) != null)
				{
					DialogRobot.Press(f, "OK");
					return true;
				}
				if (fill != null && fill(f)) return true;
				if (f is DradeVia.Thema.WizardActionSetDialog)
					DialogRobot.Find<TextBox>(f, "txtFolder").Text = m_folder;
				if (f is DradeVia.Thema.WizardFinishDialog)
					DialogRobot.Press(f, "Finish");
				else
					DialogRobot.Press(f, "Next");
				return true;
			});
		}

		static DataRow Row(DataTable table, string filter)
		{
			DataRow[] rows = table.Select(filter);
			Assert.Single(rows);
			return rows[0];
		}

		/// <summary>
		/// The rows a wizard registers on a new project: the operation node (this computer) and the
		/// new source node with its driver and PLC, the symbols on both nodes' sheets,
		/// the trigger on the source node, the action with its order and command; and the scenario's
		/// template copied into the output folder. Returns the command.
		/// </summary>
		DataRow AssertRegistered(string driver, string machine, string triggerName, string attachment, string[] sourceSymbols, string[] execSymbols, string template)
		{
			ProjectData t = TableManager.NPJTables;
			DataRow exec = Row(t.NodeProperty, "NodeType = " + (byte)NodeTypeNumber.PC);
			DataRow source = Row(t.NodeProperty, "My = 'Sample_Node'");
			int sourceID = (int)source["NodeID"];
			Assert.Equal(driver, Row(t.ConnectDriver, "NodeID = " + sourceID)["ProtoclDriverDLLName"]);
			int machineID = (int)Row(t.ConnectPLC, "NodeID = " + sourceID + " AND MachineName = '" + machine + "'")["MachineID"];

			int sourceSheet = (int)Row(t.SymbolSheet, "NodeID = " + sourceID + " AND MachineID = " + machineID)["SymbolSheetID"];
			int execSheet = (int)Row(t.SymbolSheet, "NodeID = " + exec["NodeID"] + " AND MachineID = -1")["SymbolSheetID"];
			foreach (string name in sourceSymbols)
				Row(t.Symbol, "SymbolSheetID = " + sourceSheet + " AND Symbol = '" + name + "'");
			foreach (string name in execSymbols)
				Row(t.Symbol, "SymbolSheetID = " + execSheet + " AND Symbol = '" + name + "'");

			DataRow trigger = Row(t.Trigger, "TriggerName = '" + triggerName + "'");
			Assert.Equal(sourceID, trigger[(int)TriggerColumn.TriggerNodeID]);
			DataRow action = Row(t.ActionList, "AttachmentObject = '" + attachment + "'");
			DataRow order = Row(t.OrderList, "TriggerID = " + trigger["TriggerID"]);
			Assert.Equal(action["ActionName"], order["OrderName"]);
			DataRow command = Row(t.CommandList, "OrderID = " + order["OrderID"]);
			Assert.Equal(action["ActionID"], command["DestActionID"]);
			Assert.Equal(exec["NodeID"], command["DestNodeID"]);
			Assert.Equal(machineID, command[(int)CommandListColumn.SrcDevMachineID]);

			Assert.True(File.Exists(Path.Combine(m_folder, template)));
			return command;
		}

		/// <summary>
		/// The report is made for a new node with a PLC: the node page's PLC dialog sets the first
		/// driver of the catalogue, and a click of the PLC's summary cell opens the driver's machine
		/// page (station 5); the wizard registers that driver and PLC with its machine settings and
		/// writes the PLC's name into the copied workbook template.
		/// </summary>
		[Fact]
		public void TheReportWizardRegistersTheReportForANodeWithAPLCAndWritesItIntoTheWorkbook()
		{
			string driver = (string)TableManager.WorkTables.AGPPLCList.Rows[0][(int)PLCListColumn.DllName];
			using (DialogRobot robot = Walk(f =>
			{
				if (f is DradeVia.Thema.WizardNodeSelectDialog)
				{
					DialogRobot.Find<RadioButton>(f, "rbSrcNodeWithPLCNew").Checked = true;
					DialogRobot.Find<Button>(f, "btnsrcNodeWithPLC").PerformClick();
					DialogRobot.Press(f, "Next");
					return true;
				}
				if (f.Text == driver)
				{
					DialogRobot.Find<NumericUpDown>(f, "udStaNo").Value = 5;
					DialogRobot.Press(f, "OK");
					return true;
				}
				if (!(f is DradeVia.Thema.WizardPLCSelectDialog)) return false;
				DialogRobot.Choose(DialogRobot.Find<ComboBox>(f, "cbMaker"), 0);
				DialogRobot.Choose(DialogRobot.Find<ComboBox>(f, "cbDriverList"), 0);
				DialogRobot.Choose(DialogRobot.Find<ComboBox>(f, "cbPort"), 0);
				// A left click on the PLC's summary cell opens the driver's machine page.
				DataGrid plcs = DialogRobot.Find<DataGrid>(f, "dgdPLC");
				System.Drawing.Rectangle cell = plcs.GetCellBounds(0, 1);
				typeof(Control).GetMethod("OnMouseUp", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(plcs, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0) });
				DialogRobot.Find<Button>(f, "btnRegist").PerformClick();
				return true;
			}))
			{
				Assert.True(StartWizard("btnReport"));
				Assert.Empty(robot.Messages);
			}
			DataRow command = AssertRegistered(driver, "PLC1", "DailyReport", "ProExcelForm.ActionContent",
				new[] { "ProductionCount" }, new[] { "ReportNumber" }, "Report.xlt");
			Assert.Contains("StaNo=005", (string)Row(TableManager.NPJTables.ConnectPLC, "MachineName = 'PLC1'")["MachineInfo"]);
			Assert.Equal((byte)2, Row(TableManager.NPJTables.Trigger, "TriggerName = 'DailyReport'")[(int)TriggerColumn.n1_ConditionType]);
			Assert.Equal("DailyReport", command["ConstData"]);

			DradeVia.Action.ExcelManager workbook = new DradeVia.Action.ExcelManager();
			Assert.True(workbook.Open(Path.Combine(m_folder, "Report.xlt"), true));
			object[,] cells = workbook.GetValue("MachineName", "A1", 1, 2);
			workbook.Close();
			Assert.Equal("PLC1", cells[1, 1]);
		}

		/// <summary>
		/// A wizard with the kind chosen on its first page. The CSV kind sends the node's values to
		/// the action; the Excel kind is an Excel form action, which is sent the name of the trigger
		/// that ran it.
		/// </summary>
		DialogRobot WalkKind<T>(string kind) where T : Form
		{
			return Walk(f =>
			{
				if (!(f is T)) return false;
				DialogRobot.Find<RadioButton>(f, kind).Checked = true;
				DialogRobot.Press(f, "Next");
				return true;
			});
		}

		[Theory]
		[InlineData("rbCsv", "RecipeCSV", "Recipe.csv", "SrcDevice", "RecipeNumber")]
		[InlineData("rbExcel", "ProExcelForm.ActionContent", "Recipe.xlt", "ConstData", "RecipeRequest")]
		public void TheRecipeWizardRegistersTheRecipeOfTheChosenKind(string kind, string attachment, string template, string column, string data)
		{
			using (DialogRobot robot = WalkKind<DradeVia.Thema.RecipeTypeSelectDialog>(kind))
			{
				Assert.True(StartWizard("btnRecipe"));
				Assert.Empty(robot.Messages);
			}
			DataRow command = AssertRegistered("TELRINIA", "#MEMLINK", "RecipeRequest", attachment,
				new[] { "RecipeNumber", "RecipeRequest" }, new string[0], template);
			Assert.Equal(data, command[column]);
		}

		/// <summary>
		/// A second wizard in the same project takes the nodes the first one made: this computer as
		/// the operation node and the source node with its PLC, each from its list of nodes
		/// already in the project. Beside a node made before (AGP1 with PLC1), the source node's
		/// sheet is filed on its own memory link.
		/// </summary>
		[Fact]
		public void ASecondWizardTakesTheNodesAlreadyInTheProject()
		{
			T_NodeProperty agp = new T_NodeProperty();
			agp.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			agp.IPAdr = 0x0A000001;
			T_ConnectDriver driver = new T_ConnectDriver();
			driver.AddNew(agp.NodeID);
			driver.ProtoclDriverDLLName = "FTK_FBS";
			new T_ConnectPLC().AddNew(agp.NodeID, driver.ConnectNumber);
			using (WalkKind<DradeVia.Thema.RecipeTypeSelectDialog>("rbCsv"))
				Assert.True(StartWizard("btnRecipe"));
			int nodes = TableManager.NPJTables.NodeProperty.Rows.Count;
			object pc = Row(TableManager.NPJTables.NodeProperty, "NodeType = " + (byte)NodeTypeNumber.PC)["My"];
			using (DialogRobot robot = Walk(f =>
			{
				if (f is DradeVia.Thema.LoggingTypeSelectDialog)
					DialogRobot.Find<RadioButton>(f, "rbCsv").Checked = true;
				else if (!(f is DradeVia.Thema.WizardNodeSelectDialog)) return false;
				else
				{
					DialogRobot.Find<RadioButton>(f, "rbExecNodeNo").Checked = true;
					DialogRobot.Find<RadioButton>(f, "rbSrcNodeUse").Checked = true;
					DialogRobot.Choose(DialogRobot.Find<ComboBox>(f, "cbSrcNodeUse"), 1);
					// Offered another kind of node as the operation node, the wizard is left.
					if (!pc.Equals(DialogRobot.Find<ComboBox>(f, "cbExecNode").Text))
					{
						f.DialogResult = DialogResult.Cancel;
						return true;
					}
				}
				DialogRobot.Press(f, "Next");
				return true;
			}))
			{
				Assert.True(StartWizard("btnLogging"));
				Assert.Empty(robot.Messages);
			}
			Assert.Equal(nodes, TableManager.NPJTables.NodeProperty.Rows.Count);
			// The source node's driver is the memory link (M-to-M): the template's address is kept.
			DataRow symbol = Row(TableManager.NPJTables.Symbol, "Symbol = 'LoggingData'");
			Assert.Equal("LS400", symbol["Device"]);
			Assert.Equal(Row(TableManager.NPJTables.ConnectPLC, "MachineName = '#MEMLINK'")["MachineID"],
				Row(TableManager.NPJTables.SymbolSheet, "SymbolSheetID = " + symbol["SymbolSheetID"])["MachineID"]);
		}

		[Theory]
		[InlineData("rbCsv", "LoggingCSV", "Logging.csv", "SrcDevice", "LoggingData")]
		[InlineData("rbExcel", "ProExcelForm.ActionContent", "Logging.xlt", "ConstData", "Logging")]
		public void TheLoggingWizardRegistersTheLogOfTheChosenKind(string kind, string attachment, string template, string column, string data)
		{
			using (DialogRobot robot = WalkKind<DradeVia.Thema.LoggingTypeSelectDialog>(kind))
			{
				Assert.True(StartWizard("btnLogging"));
				Assert.Empty(robot.Messages);
			}
			DataRow command = AssertRegistered("TELRINIA", "#MEMLINK", "Logging", attachment, new[] { "LoggingData" }, new string[0], template);
			Assert.Equal(data, command[column]);
			Assert.Equal(60000, Row(TableManager.NPJTables.Trigger, "TriggerName = 'Logging'")[(int)TriggerColumn.n1_CyclicTime]);
		}

		[Fact]
		public void TheMailWizardRegistersTheMailWithItsServerAndAddress()
		{
			using (DialogRobot robot = Walk(f =>
			{
				if (!(f is DradeVia.Thema.WizardActionSetDialog)) return false;
				DialogRobot.Find<TextBox>(f, "txtSMTP").Text = "mail.example.com";
				DialogRobot.Find<TextBox>(f, "txtAddress0").Text = "line@example.com";
				DialogRobot.Find<TextBox>(f, "txtFolder").Text = m_folder;
				DialogRobot.Press(f, "Next");
				return true;
			}))
			{
				Assert.True(StartWizard("btnMail"));
				Assert.Empty(robot.Messages);
			}
			AssertRegistered("TELRINIA", "#MEMLINK", "Alarm", "SendMail", new[] { "AlarmCode", "Alarm" }, new string[0], "Mail.txt");
			string parameter = (string)Row(TableManager.NPJTables.ActionList, "AttachmentObject = 'SendMail'")["Parameter"];
			Assert.StartsWith("mail.example.com,,line@example.com,#,1,0,", parameter);
		}

		[Fact]
		public void CancellingOnTheLastPageLeavesTheProjectUnchanged()
		{
			string before = Snapshot();
			bool finish = false, done;
			using (Walk(f =>
			{
				if (!(f is DradeVia.Thema.WizardFinishDialog)) return false;
				finish = true;
				DialogRobot.Press(f, "Cancel");
				return true;
			}))
				done = StartWizard("btnLogging");
			Assert.True(finish);
			Assert.False(done);
			Assert.Equal(before, Snapshot());
			Assert.Empty(Directory.GetFiles(m_folder));
		}

		[Fact]
		public void TheNodePageRefusesAMissingNodeName()
		{
			bool open = false, done;
			using (DialogRobot robot = Walk(f =>
			{
				if (!(f is DradeVia.Thema.WizardNodeSelectDialog)) return false;
				DialogRobot.Find<TextBox>(f, "txtSrcNode").Text = "";
				DialogRobot.Press(f, "Next");
				open = f.Visible;
				DialogRobot.Press(f, "Cancel");
				return true;
			}))
			{
				done = StartWizard("btnReport");
				Assert.Contains(Messages.GetString(MMK.NOT_INPUT, StringManager.GetString(SMK.NODE_NAME)), robot.Messages);
			}
			Assert.True(open);
			Assert.False(done);
			Assert.Empty(TableManager.NPJTables.NodeProperty.Rows);
		}

		/// <summary>
		/// An operation node of the project (not this computer) picked on the node page: the box
		/// for a new node's name is disabled.
		/// </summary>
		[Fact]
		public void PickingAnExistingOperationNodeDisablesTheNewNodesName()
		{
			T_NodeProperty pc = new T_NodeProperty();
			pc.AddNewEx(NodeTypeNumberEx.EX_ProServerEX);
			pc.IPAdr = 0x0A000002;
			bool enabled = true, done;
			using (Walk(f =>
			{
				if (!(f is DradeVia.Thema.WizardNodeSelectDialog)) return false;
				DialogRobot.Find<RadioButton>(f, "rbExecNodeNo").Checked = true;
				enabled = DialogRobot.Find<TextBox>(f, "txtExecNode").Enabled;
				DialogRobot.Press(f, "Cancel");
				return true;
			}))
				done = StartWizard("btnReport");
			Assert.False(done);
			Assert.False(enabled);
		}

		/// <summary>
		/// The wizards' symbol page, on a shown form, for a new AGP node with the FTK_FBS driver (in
		/// work tables, as the node page makes it) whose symbols go on its PLC or
		/// (<paramref name="inner"/>) its inner device, listing the tags given.
		/// </summary>
		static DradeVia.Thema.Controls.SymbolInfo SymbolPage(Form form, bool inner, params DradeVia.Thema.ThemaSymbol[] tags)
		{
			ObsaTia.Data.DataTableEX drivers = new ObsaTia.Data.DataTableEX("ConnectDriver");
			ObsaTia.Data.DataTableEX plcs = new ObsaTia.Data.DataTableEX("ConnectPLC");
			TableManager.CopyTableDef(TableManager.NPJTables.ConnectDriver, drivers);
			TableManager.CopyTableDef(TableManager.NPJTables.ConnectPLC, plcs);
			T_NodeProperty agp = new T_NodeProperty();
			agp.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_ConnectDriver driver = new T_ConnectDriver();
			driver.AddNew(agp.NodeID, drivers);
			driver.ProtoclDriverDLLName = "FTK_FBS";
			T_ConnectPLC plc = new T_ConnectPLC();
			plc.AddNew(agp.NodeID, driver.ConnectNumber, plcs, TableManager.NPJTables.UsedIDTable);
			if (inner) plc.MachineID = -1;

			DradeVia.Thema.Controls.SymbolInfo page = new DradeVia.Thema.Controls.SymbolInfo();
			form.Controls.Add(page);
			form.Show();
			page.NodePropertyRow = agp.Row;
			page.ConnectDriverRow = driver.Row;
			page.ConnectPLCRow = plc.Row;
			page.IsSrcNodeEntry = true;
			page.WorkConnectDriver = drivers;
			page.WorkConnectPLC = plcs;
			page.IsRegistMtoMSymbol = false;
			page.NodeType = (byte)NodeTypeNumber.AGP;
			foreach (DradeVia.Thema.ThemaSymbol tag in tags) page.Add(tag, false);
			page.SetSymbolList();
			return page;
		}

		static DradeVia.Thema.ThemaSymbol Tag(byte attribute, string name)
		{
			return new DradeVia.Thema.ThemaSymbol { Attribute = attribute, SymbolName = name, AGPAddress = "WX0", GPAddress = "LS0", Property = 2, SymbolCount = 1 };
		}

		/// <summary>
		/// The address button of a row, pressed: the driver's device page (or, for the inner device,
		/// the device selector) is given <paramref name="number"/> (of its first device type when
		/// it shows none chosen) and Enter. Returns the row's address and the address the page then
		/// keeps for the row's tag.
		/// </summary>
		static string[] EditAddress(DradeVia.Thema.Controls.SymbolInfo page, int row, string number)
		{
			using (new DialogRobot(f =>
			{
				if (f.Text != "FTK_FBS" && !(f is DradeVia.Symbol.DeviceSelector)) return false;
				// A page given an address of no device type of its list shows none chosen.
				ComboBox types = DialogRobot.Find<ComboBox>(f, "ComboDeviceType");
				if (types.SelectedIndex < 0) DialogRobot.Choose(types, 0);
				DialogRobot.Find<TextBox>(f, "EditAddress").Text = number;
				DialogRobot.Find<Button>(f, "BtnEnt").PerformClick();
				return true;
			}))
				DialogRobot.Find<Button>(page, "btnAddress" + row).PerformClick();
			ListViewItem item = DialogRobot.Find<ListView>(page, "lvSymbol").Items[row];
			DradeVia.Thema.ThemaSymbol tag = Tag(2, item.Text);
			page.ReplaceSymbolAddress(ref tag);
			return new[] { item.SubItems[2].Text, tag.AGPAddress };
		}

		/// <summary>
		/// A group's end line is not listed: the button of the row after it edits that row's tag.
		/// </summary>
		[Fact]
		public void TheSymbolPagesAddressButtonEditsTheTagOfItsRow()
		{
			using (Form form = new Form())
			{
				DradeVia.Thema.Controls.SymbolInfo page = SymbolPage(form, false,
					Tag((byte)DradeVia.Thema.SymbolAttributeNumber.Level1, "Line"), Tag(2, "Count"),
					Tag((byte)DradeVia.Thema.SymbolAttributeNumber.Level1End, ""), Tag(2, "Total"));
				Assert.Equal(new[] { "WX6", "WX6" }, EditAddress(page, 2, "6"));
			}
		}

		/// <summary>The page listed again with more tags gives each row its address button.</summary>
		[Fact]
		public void TheSymbolPageListedAgainWithMoreTagsHasAButtonForEachRow()
		{
			using (Form form = new Form())
			{
				DradeVia.Thema.Controls.SymbolInfo page = SymbolPage(form, false, Tag(2, "Count"));
				page.Clear();
				page.Add(Tag(2, "Count"), false);
				page.Add(Tag(2, "Total"), false);
				page.SetSymbolList();
				Assert.Equal(new[] { "WX6", "WX6" }, EditAddress(page, 1, "6"));
			}
		}

		/// <summary>An AGP node's tag on its inner device keeps the address chosen for it.</summary>
		[Fact]
		public void TheSymbolPageKeepsTheInnerDeviceAddressChosenForAnAGPNode()
		{
			using (Form form = new Form())
			{
				DradeVia.Thema.Controls.SymbolInfo page = SymbolPage(form, true, Tag(2, "Count"));
				string[] address = EditAddress(page, 0, "200");
				Assert.EndsWith("200", address[0]);
				Assert.Equal(address[0], address[1]);
			}
		}

		/// <summary>
		/// The PLC dialog's tables of one node, written back into the node page's work tables, leave
		/// the rows of another node there.
		/// </summary>
		[Fact]
		public void ThePLCDialogWritesBackItsNodeAndKeepsTheOtherNodesRows()
		{
			ObsaTia.Data.DataTableEX drivers = new ObsaTia.Data.DataTableEX("ConnectDriver");
			ObsaTia.Data.DataTableEX plcs = new ObsaTia.Data.DataTableEX("ConnectPLC");
			TableManager.CopyTableDef(TableManager.NPJTables.ConnectDriver, drivers);
			TableManager.CopyTableDef(TableManager.NPJTables.ConnectPLC, plcs);
			int[] nodes = new int[2];
			for (int i = 0; i < nodes.Length; i++)
			{
				T_NodeProperty agp = new T_NodeProperty();
				agp.AddNewEx(NodeTypeNumberEx.EX_GP3000);
				nodes[i] = agp.NodeID;
				T_ConnectDriver driver = new T_ConnectDriver();
				driver.AddNew(agp.NodeID, drivers);
				new T_ConnectPLC().AddNew(agp.NodeID, driver.ConnectNumber, plcs, TableManager.NPJTables.UsedIDTable);
			}

			DradeVia.Thema.WizardTempTable dialog = new DradeVia.Thema.WizardTempTable();
			dialog.NodeID = nodes[0];
			dialog.InitTempTable();
			dialog.CopyTableNodeSelectorToWizardTempTable(TableManager.NPJTables.NodeProperty, drivers, plcs);
			dialog.CopyTableWizardTempTableToNodeSelector(TableManager.NPJTables.NodeProperty, drivers, plcs);
			foreach (int node in nodes)
			{
				Row(drivers, "NodeID = " + node);
				Row(plcs, "NodeID = " + node);
			}
		}

		/// <summary>The rows of every table the wizards write to, and the used-ID counters.</summary>
		static string Snapshot()
		{
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			foreach (DataTable table in TableManager.NPJTables.Tables)
				foreach (DataRow row in table.Rows)
					text.Append(table.TableName).Append(':').Append(string.Join(",", row.ItemArray)).Append('\n');
			return text.ToString();
		}
	}
}
