using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using APSTEnv;
using CALLEVO;
using ObsaTia.Class;
using Xunit;

namespace Tests.DradeViaTests
{
	/// <summary>
	/// The program has one main window for its whole run: its pages register with the project
	/// services once, and the help pane's browser is one per process. The tests share one such
	/// window, CALLEVO.MainForm, never closed (closing it would dispose the browser), and open a
	/// new project in it for each test.
	/// </summary>
	public class HostFixture : IDisposable
	{
		/// <summary>The window, made by the first test class that needs it and kept open to the end.</summary>
		static MainForm s_form;

		internal MainForm Form { get { return s_form; } }
		internal DradeVia.Station.StationMain Station { get { return s_form.GetStationMain(); } }
		internal DradeVia.Action.ActionMain2 Action { get { return s_form.GetActionMain(); } }
		/// <summary>The Symbol page, one of the pages docked on the window.</summary>
		internal DradeVia.Symbol.SymbolMain Symbol { get { return s_form.Controls.OfType<DradeVia.Symbol.SymbolMain>().Single(); } }

		public HostFixture()
		{
			// The program makes one main window, and its editors reach the last Station and Action
			// pages made (StationMain.theStation). A main window made since by another test class
			// (the CALLEVO tests make their own) took that over: the tests then get a new one.
			if (s_form == null || DradeVia.Station.StationMain.theStation != s_form.GetStationMain())
			{
				TableManager.CloseProjectData();
				s_form = new MainForm("");
				s_form.Show();
			}
			// The window is the application's main window again: other test classes set their own
			// (or none) in between.
			theApp.MainForm = s_form;
			ProgressReporter.SetUp(s_form);
		}

		/// <summary>A new project, opened as the program opens one.</summary>
		internal void NewProject()
		{
			s_form.OpenNpj("", false);
		}

		/// <summary>Shows a page as a click on its step in the window's navigator does (rbeStation...).</summary>
		internal void ShowPage(string step)
		{
			DialogRobot.Click(DialogRobot.Find<RadioButton>(s_form, step));
			Application.DoEvents();
		}

		public void Dispose()
		{
			theApp.MainForm = null;
			TableManager.CloseProjectData();
			ProgressReporter.Release();
		}
	}

	[Collection("NPJFactory")]
	public class DradeViaTests : IDisposable, IClassFixture<HostFixture>
	{
		static readonly StringManagerBase Messages = new StringManagerBase(typeof(MessageManager), "ObsaTia.Resources.Message");

		readonly HostFixture m_host;

		public DradeViaTests(HostFixture fixture)
		{
			m_host = fixture;
			m_host.NewProject();
			m_host.Station.Reset();
			m_host.Symbol.Reset();
			m_host.Action.Reset();
			Application.DoEvents();
		}

		public void Dispose()
		{
			TableManager.CloseProjectData();
		}

		/// <summary>Message boxes are answered Yes (or OK); their texts are kept.</summary>
		static DialogRobot AnswerMessages()
		{
			return new DialogRobot(f =>
			{
				if (DialogRobot.MessageText(f) == null) return false;
				DialogRobot.Press(f, DialogRobot.Has(f, "Yes") ? "Yes" : "OK");
				return true;
			});
		}

		[Fact]
		public void TheTrialModeKeepsDataForwardEditingDisabled()
		{
			Assert.False(APSTManager.IsProduct);
			m_host.ShowPage("rbeAction");
			TreeView tree = DialogRobot.Find<TreeView>(m_host.Action, "ucActionTreeView");
			Button add = DialogRobot.Find<Button>(m_host.Action, "btnAdd");
			tree.SelectedNode = tree.Nodes[(int)DradeVia.Action.ActionTopNode.Trigger];
			Application.DoEvents();
			Assert.True(add.Enabled);
			tree.SelectedNode = tree.Nodes[(int)DradeVia.Action.ActionTopNode.DataForward];
			Application.DoEvents();
			Assert.False(add.Enabled);
		}

		[Fact]
		public void TheActionEditorAddsATriggerWithTwoConditionsAndShowsItOnTheActionAndItsSequence()
		{
			T_NodeProperty pc = new T_NodeProperty();
			pc.AddNewEx(NodeTypeNumberEx.EX_ProServerEX);
			m_host.ShowPage("rbeAction");
			DradeVia.Action.Controls.ActionTreeView tree = DialogRobot.Find<DradeVia.Action.Controls.ActionTreeView>(m_host.Action, "ucActionTreeView");
			tree.SelectedNode = tree.Nodes[(int)DradeVia.Action.ActionTopNode.Trigger];
			using (new DialogRobot(f =>
			{
				if (!(f is DradeVia.Action.TriggerEditDialog)) return false;
				DradeVia.Action.Controls.TriggerEditor one = DialogRobot.Find<DradeVia.Action.Controls.TriggerEditor>(f, "ucTriggerEditor1");
				DialogRobot.Find<RadioButton>(one, "rbeSpecifyTime").PerformClick();
				one.SpecifyTimeHour.Value = 8;
				DialogRobot.Choose(DialogRobot.Find<ComboBox>(f, "cbLogicalExpression"), 1);
				DradeVia.Action.Controls.TriggerEditor two = DialogRobot.Find<DradeVia.Action.Controls.TriggerEditor>(f, "ucTriggerEditor2");
				DialogRobot.Find<RadioButton>(two, "rbeDeviceBecomeOn").PerformClick();
				two.DeviceSymbol.Text = "USER100";
				DialogRobot.Press(f, "OK");
				return true;
			}))
				DialogRobot.Find<Button>(m_host.Action, "btnAdd").PerformClick();
			T_Trigger trigger = new T_Trigger { Row = TableManager.NPJTables.Trigger.Rows[0] };
			Assert.Equal((byte)LogicalExpNumber.TWO_AND, trigger.LogicalExpression);
			Assert.Equal(T_Trigger.CONDITION_TIME_SPECIFIED, trigger.n1_ConditionType);
			Assert.Equal(8, trigger.n1_StartTime_Hour);
			Assert.Equal(T_Trigger.CONDITION_DEVICE_UP_EDGE, trigger.n2_ConditionType);
			Assert.Equal("USER100", trigger.n2_Dev1);

			// An action the project already holds; the action page gives it the trigger and its
			// execution node.
			T_ActionList action = new T_ActionList();
			action.AddNew();
			action.ActionName = "Report";
			action.AttachmentObject = "SendMail";
			m_host.Action.Reset();
			tree.SetSelectedID(DradeVia.Action.ActionTopNode.Action, action.ActionID);
			using (new DialogRobot(f =>
			{
				if (f is DradeVia.Action.ActionTriggerDialog)
					DialogRobot.Choose(DialogRobot.Find<ComboBox>(f, "cbTrigger"), 0);
				else if (f is DradeVia.Action.ActionDataDialog)
				{
					DialogRobot.Find<RadioButton>(f, "rbFix").PerformClick();
					DialogRobot.Find<TextBox>(f, "txtFixValue").Text = "5";
				}
				else if (f is DradeVia.Action.ActionExecNodeDialog)
				{
					DialogRobot.Choose(DialogRobot.Find<ComboBox>(f, "cbNode"), 0);
					DialogRobot.Press(f, "Finish");
					return true;
				}
				else
					return false;
				DialogRobot.Press(f, "Next");
				return true;
			}))
				DialogRobot.Find<Button>(m_host.Action, "btnAddTrigger").PerformClick();
			T_OrderList order = new T_OrderList { Row = TableManager.NPJTables.OrderList.Rows[0] };
			Assert.Equal(trigger.TriggerID, order.TriggerID);
			Assert.Equal(pc.NodeID, new T_CommandList { Row = TableManager.NPJTables.CommandList.Rows[0] }.DestNodeID);

			tree.SetSelectedID(DradeVia.Action.ActionTopNode.Trigger, trigger.TriggerID);
			Application.DoEvents();
			ListView sequence = DialogRobot.Find<ListView>(m_host.Action, "lvSequence");
			Assert.Equal("Report", sequence.Items[0].Text);
			Assert.Equal(pc.My + ".Report", sequence.Items[0].SubItems[3].Text);

			// Chosen in the tree, each action shows its own execution nodes and trigger rows.
			T_ActionList other = new T_ActionList();
			other.AddNew();
			other.ActionName = "Other";
			m_host.Action.Reset();
			ListBox nodes = DialogRobot.Find<ListBox>(m_host.Action, "lbExecNode");
			tree.SetSelectedID(DradeVia.Action.ActionTopNode.Action, other.ActionID);
			Assert.Empty(nodes.Items);
			tree.SetSelectedID(DradeVia.Action.ActionTopNode.Action, action.ActionID);
			Assert.Equal(new object[] { pc.My }, nodes.Items.Cast<object>());
			Assert.Equal(1, DialogRobot.Find<DradeVia.Action.ActionTriggerList>(m_host.Action, "ucActionTriggerList").Count);
		}

		/// <summary>
		/// A trigger's sequence shows a row per command: Up and Down move the chosen order past its
		/// neighbour (X with two commands, Z with none) and keep it chosen.
		/// </summary>
		[Fact]
		public void TheSequenceMovesTheChosenOrderPastOrdersOfAnyLengthAndKeepsItChosen()
		{
			T_Trigger trigger = new T_Trigger();
			trigger.AddNew();
			trigger.TriggerName = "Alarm";
			int[] orders = new int[3];
			for (int i = 0; i < 3; i++)
			{
				T_OrderList order = new T_OrderList();
				order.AddNew();
				order.TriggerID = trigger.TriggerID;
				order.OrderName = "XYZ".Substring(i, 1);
				order.Sequence = i;
				orders[i] = order.OrderID;
				for (int j = i; j < 2; j++)
				{
					T_CommandList command = new T_CommandList();
					command.AddNew();
					command.OrderID = order.OrderID;
				}
			}
			m_host.ShowPage("rbeAction");
			m_host.Action.Reset();
			DialogRobot.Find<DradeVia.Action.Controls.ActionTreeView>(m_host.Action, "ucActionTreeView").SetSelectedID(DradeVia.Action.ActionTopNode.Trigger, trigger.TriggerID);
			Application.DoEvents();
			Control view = DialogRobot.Find<Control>(m_host.Action, "ucSequenceView");
			ListView sequence = DialogRobot.Find<ListView>(view, "lvSequence");
			sequence.Items[2].Selected = true;
			foreach (string button in new[] { "btnUp", "btnDown", "btnDown" })
			{
				DialogRobot.Click(DialogRobot.Find<Button>(view, button));
				Assert.Equal(orders[1], sequence.SelectedItems[0].Tag);
			}
			Assert.Equal(new[] { "X", "", "Y" }, sequence.Items.Cast<ListViewItem>().Select(item => item.Text));
		}

		/// <summary>Add cancelled on the header of an empty branch leaves the header chosen, ready for Add again.</summary>
		[Fact]
		public void AnAddCancelledOnAnEmptyBranchKeepsItsHeaderChosen()
		{
			m_host.ShowPage("rbeAction");
			TreeView tree = DialogRobot.Find<TreeView>(m_host.Action, "ucActionTreeView");
			tree.SelectedNode = tree.Nodes[(int)DradeVia.Action.ActionTopNode.Trigger];
			using (new DialogRobot(f =>
			{
				if (!(f is DradeVia.Action.TriggerEditDialog)) return false;
				DialogRobot.Press(f, "Cancel");
				return true;
			}))
				DialogRobot.Find<Button>(m_host.Action, "btnAdd").PerformClick();
			Assert.Same(tree.Nodes[(int)DradeVia.Action.ActionTopNode.Trigger], tree.SelectedNode);
		}

		/// <summary>
		/// Add on the Action branch of the action page: the kind is picked in the list of the
		/// runtime's action kinds, its parameter sheet confirmed, and the action gets its name,
		/// trigger, data and execution node.
		/// </summary>
		[Fact]
		public void AnActionOfAKindIsAddedWithItsNameTriggerAndExecutionNode()
		{
			T_NodeProperty pc = new T_NodeProperty();
			pc.AddNewEx(NodeTypeNumberEx.EX_ProServerEX);
			T_Trigger trigger = new T_Trigger();
			trigger.AddNew();
			trigger.TriggerName = "Alarm";
			m_host.ShowPage("rbeAction");
			TreeView tree = DialogRobot.Find<TreeView>(m_host.Action, "ucActionTreeView");
			tree.SelectedNode = tree.Nodes[(int)DradeVia.Action.ActionTopNode.Action];
			ListView kinds = DialogRobot.Find<ListView>(m_host.Action, "lvAction");
			kinds.FindItemWithText("Send mail").Selected = true;
			using (new DialogRobot(f =>
			{
				if (DialogRobot.MessageText(f) != null)
				{
					DialogRobot.Press(f, "OK");
					return true;
				}
				if (f is DradeVia.Action.ActionParamDialog)
				{
					DialogRobot.Find<TextBox>(f, "txtActionName").Text = "Mail1";
					DialogRobot.Press(f, "Settings...");
				}
				else if (f is DradeVia.Action.ActionTriggerDialog)
					DialogRobot.Choose(DialogRobot.Find<ComboBox>(f, "cbTrigger"), 0);
				else if (f is DradeVia.Action.ActionDataDialog)
				{
					DialogRobot.Find<RadioButton>(f, "rbFix").PerformClick();
					DialogRobot.Find<TextBox>(f, "txtFixValue").Text = "5";
				}
				else if (f is DradeVia.Action.ActionExecNodeDialog)
				{
					DialogRobot.Choose(DialogRobot.Find<ComboBox>(f, "cbNode"), 0);
					DialogRobot.Press(f, "Finish");
					return true;
				}
				else
					return false;
				DialogRobot.Press(f, "Next");
				return true;
			}))
				DialogRobot.Find<Button>(m_host.Action, "btnAdd").PerformClick();
			T_ActionList action = new T_ActionList { Row = Assert.Single(TableManager.NPJTables.ActionList.Select()) };
			Assert.Equal(new[] { "Mail1", "SendMail" }, new[] { action.ActionName, action.AttachmentObject });
			T_OrderList order = new T_OrderList { Row = Assert.Single(TableManager.NPJTables.OrderList.Select()) };
			Assert.Equal(new object[] { "Mail1", trigger.TriggerID }, new object[] { order.OrderName, order.TriggerID });
			T_CommandList command = new T_CommandList { Row = Assert.Single(TableManager.NPJTables.CommandList.Select()) };
			Assert.Equal(new object[] { order.OrderID, action.ActionID, pc.NodeID }, new object[] { command.OrderID, command.DestActionID, command.DestNodeID });
		}

		/// <summary>A command row given to the shown execution-node page enables the notice device by its own flag.</summary>
		[Fact]
		public void TheExecutionNodePageEnablesTheNoticeDeviceByTheFlagOfTheRowItIsGiven()
		{
			T_NodeProperty pc = new T_NodeProperty();
			pc.AddNewEx(NodeTypeNumberEx.EX_ProServerEX);
			T_CommandList[] commands = { new T_CommandList(), new T_CommandList() };
			for (int i = 0; i < 2; i++)
			{
				commands[i].AddNew();
				commands[i].DestNodeID = pc.NodeID;
				commands[i].IsConsumerFin = i == 0;
			}
			using (DradeVia.Action.ActionExecNodeDialog dialog = new DradeVia.Action.ActionExecNodeDialog())
			{
				dialog.Show();
				Control device = DialogRobot.Find<Control>(dialog, "ucSymbolEditPanel");
				foreach (T_CommandList command in commands.Concat(commands))
				{
					dialog.CommandRow = command.Row;
					Assert.Equal(command.IsConsumerFin, device.Enabled);
				}
			}
		}

		[Fact]
		public void TheSecondConditionIsStoredAndShownOnItsNode()
		{
			T_NodeProperty pc1 = new T_NodeProperty(), pc2 = new T_NodeProperty();
			pc1.AddNewEx(NodeTypeNumberEx.EX_ProServerEX);
			pc2.AddNewEx(NodeTypeNumberEx.EX_ProServerEX);
			m_host.ShowPage("rbeAction");
			DradeVia.Action.Controls.ActionTreeView tree = DialogRobot.Find<DradeVia.Action.Controls.ActionTreeView>(m_host.Action, "ucActionTreeView");
			tree.SelectedNode = tree.Nodes[(int)DradeVia.Action.ActionTopNode.Trigger];
			using (new DialogRobot(f =>
			{
				if (!(f is DradeVia.Action.TriggerEditDialog)) return false;
				DialogRobot.Find<RadioButton>(DialogRobot.Find<DradeVia.Action.Controls.TriggerEditor>(f, "ucTriggerEditor1"), "rbePowerOn").PerformClick();
				DialogRobot.Choose(DialogRobot.Find<ComboBox>(f, "cbLogicalExpression"), 1);
				DradeVia.Action.Controls.TriggerEditor two = DialogRobot.Find<DradeVia.Action.Controls.TriggerEditor>(f, "ucTriggerEditor2");
				DialogRobot.Find<RadioButton>(two, "rbeNodeDisconnect").PerformClick();
				DialogRobot.Choose(two.ConnectNode, two.ConnectNode.FindStringExact(pc2.My));
				DialogRobot.Press(f, "OK");
				return true;
			}))
				DialogRobot.Find<Button>(m_host.Action, "btnAdd").PerformClick();
			T_Trigger trigger = new T_Trigger { Row = TableManager.NPJTables.Trigger.Rows[0] };
			Assert.Equal(pc2.NodeID, trigger.n2_ConnectNodeID);
			Assert.Contains(pc2.My, trigger.ConditionString2);

			string shown = null;
			tree.SetSelectedID(DradeVia.Action.ActionTopNode.Trigger, trigger.TriggerID);
			using (new DialogRobot(f =>
			{
				if (!(f is DradeVia.Action.TriggerEditDialog)) return false;
				shown = DialogRobot.Find<DradeVia.Action.Controls.TriggerEditor>(f, "ucTriggerEditor2").ConnectNode.Text;
				DialogRobot.Press(f, "Cancel");
				return true;
			}))
				DialogRobot.Find<Button>(DialogRobot.Find<Control>(m_host.Action, "ucMenuBox"), "btnEdit").PerformClick();
			Assert.Equal(pc2.My, shown);
		}

		/// <summary>
		/// The Symbol button of a device condition, clicked, and a symbol double-clicked in its
		/// list: the symbol is the condition's device.
		/// </summary>
		[Fact]
		public void TheSymbolPickedForADeviceConditionIsItsDevice()
		{
			T_NodeProperty pc = new T_NodeProperty();
			pc.AddNewEx(NodeTypeNumberEx.EX_ProServerEX);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(pc.NodeID, -1);
			AddRow(sheet.SymbolSheetID, (byte)SymbolAttribute.SYMBOL, "Lamp", DataTypeNumber.BIT, "USER100", "1");
			m_host.ShowPage("rbeAction");
			TreeView tree = DialogRobot.Find<TreeView>(m_host.Action, "ucActionTreeView");
			tree.SelectedNode = tree.Nodes[(int)DradeVia.Action.ActionTopNode.Trigger];
			string device = null;
			using (new DialogRobot(f =>
			{
				if (f is DradeVia.Symbol.Controls.SymbolSelectorEx)
				{
					DradeVia.Symbol.Controls.SymbolTreeViewEx list = DialogRobot.Find<DradeVia.Symbol.Controls.SymbolTreeViewEx>(f, "ucSymbolTreeView");
					list.SelectedSymbol = "Lamp";
					typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
					return true;
				}
				if (!(f is DradeVia.Action.TriggerEditDialog)) return false;
				DradeVia.Action.Controls.TriggerEditor one = DialogRobot.Find<DradeVia.Action.Controls.TriggerEditor>(f, "ucTriggerEditor1");
				DialogRobot.Find<RadioButton>(one, "rbeDeviceBecomeOn").PerformClick();
				Button symbol = DialogRobot.Find<Button>(one.DeviceSymbol, "btnSymbol");
				symbol.Select();
				symbol.PerformClick();
				device = one.DeviceSymbol.Text;
				DialogRobot.Press(f, "Cancel");
				return true;
			}))
				DialogRobot.Find<Button>(m_host.Action, "btnAdd").PerformClick();
			Assert.Equal("Lamp", device);
		}

		[Fact]
		public void TheNodeSearchReportsThatNoNodeAnswers()
		{
			string none = Messages.GetString(MMK.FIND_NODE_MESSAGE, "0", "0");
			using (DialogRobot robot = AnswerMessages())
			using (DradeVia.Station.StationFindDialog find = new DradeVia.Station.StationFindDialog())
			{
				Timer close = new Timer(); close.Interval = 200;
				close.Tick += delegate { if (robot.Messages.Contains(none)) { close.Stop(); find.DialogResult = DialogResult.Cancel; } };
				close.Start();
				find.ShowDialog(m_host.Form);
				close.Dispose();
				Assert.Contains(none, robot.Messages);
			}
			Assert.Equal(0, TableManager.NPJTables.NodeProperty.Rows.Count);
		}

		[Fact]
		public void TheDataTypeAndDevicePickersReturnTheirValue()
		{
			T_NodeProperty pc = new T_NodeProperty();
			pc.AddNewEx(NodeTypeNumberEx.EX_ProServerEX);
			DradeVia.Symbol.Controls.DataTypeTextBox type = new DradeVia.Symbol.Controls.DataTypeTextBox();
			DradeVia.Symbol.Controls.SymbolEditTextBox device = new DradeVia.Symbol.Controls.SymbolEditTextBox();
			using (Form form = new Form())
			{
				form.Controls.Add(type);
				device.Top = 40;
				form.Controls.Add(device);
				form.Show();
				short chosen = -1;
				type.ShowDataTypeSelectorType = DradeVia.Symbol.Controls.DataTypeSelectorType.BitDataTypeSelector;
				type.ShortChangeRequest += (sender, e) => chosen = e.ChangeShort;
				using (new DialogRobot(f =>
				{
					if (!(f is DradeVia.Symbol.Controls.BitDataTypeSelector)) return false;
					DialogRobot.Click(DialogRobot.Find<Label>(f, "lblBit"));
					return true;
				}))
				{
					typeof(TextBox).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(type, new object[] { new KeyPressEventArgs('b') });
				}
				Assert.Equal((short)DataTypeNumber.BIT, chosen);

				device.NodeID = pc.NodeID;
				device.MachineID = -1;
				device.DataType = (short)DataTypeNumber.WORD_UNSIGNED;
				using (new DialogRobot(f =>
				{
					if (!(f is DradeVia.Symbol.DeviceSelector)) return false;
					ComboBox types = DialogRobot.Find<ComboBox>(f, "ComboDeviceType");
					types.SelectedItem = "USER";
					DialogRobot.Find<TextBox>(f, "EditAddress").Text = "100";
					DialogRobot.Find<Button>(f, "BtnEnt").PerformClick();
					return true;
				}))
				{
					DialogRobot.Find<Button>(device, "btnAddress").PerformClick();
				}
				Assert.Equal("USER100", device.Text);
			}
		}

		static T_Symbol AddRow(int sheet, byte attribute, string name, DataTypeNumber type, string device, string count)
		{
			T_Symbol symbol = new T_Symbol();
			symbol.AddNew(sheet);
			symbol.Attribute = attribute;
			symbol.SymbolName = name;
			symbol.Property = (short)type;
			symbol.Device = device;
			symbol.DeviceCountEnd = count;
			return symbol;
		}

		/// <summary>Selects a sheet in the Symbol page's tree, as a click on it does.</summary>
		DradeVia.Symbol.SymbolSheet OpenSheet(int sheet)
		{
			m_host.ShowPage("rbeSymbol");
			m_host.Symbol.Reset();
			m_host.Symbol.ChildMenuBox.SymbolSheetTree.SelectedSheet = sheet;
			Application.DoEvents();
			return m_host.Symbol.ChildSymbolEditor.Sheet;
		}

		/// <summary>A key pressed in a text box (its KeyDown handlers run, as with a real key).</summary>
		static void Key(Control box, Keys key)
		{
			typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
				.Invoke(box, new object[] { new KeyEventArgs(key) });
		}

		/// <summary>Types a text into a row's box and presses Enter, which checks and stores it.</summary>
		static void Enter(DradeVia.Symbol.SymbolItem item, string box, string text)
		{
			TextBox b = DialogRobot.Find<TextBox>(item, box);
			b.Text = text;
			Key(b, Keys.Return);
			Application.DoEvents();
		}

		/// <summary>The sheet's row controls, top to bottom.</summary>
		static System.Collections.Generic.List<DradeVia.Symbol.SymbolItem> Items(DradeVia.Symbol.SymbolSheet sheet)
		{
			System.Collections.Generic.List<DradeVia.Symbol.SymbolItem> items = new System.Collections.Generic.List<DradeVia.Symbol.SymbolItem>();
			foreach (Control c in DialogRobot.All(sheet))
				if (c is DradeVia.Symbol.SymbolItem) items.Add((DradeVia.Symbol.SymbolItem)c);
			items.Sort((a, b) => a.Top.CompareTo(b.Top));
			return items;
		}

		/// <summary>Selects the named rows of a sheet (as a shift-click over them does).</summary>
		static void Select(DradeVia.Symbol.SymbolSheet sheet, params string[] names)
		{
			System.Collections.ArrayList rows = new System.Collections.ArrayList();
			sheet.GetSymbols(rows);
			foreach (DisplaySymbol row in rows)
				row.IsSelected = Array.IndexOf(names, row.SymbolName) >= 0;
		}

		static T_Symbol SymbolRow(string name)
		{
			T_Symbol symbol = new T_Symbol();
			symbol.Row = TableManager.NPJTables.Symbol.Select("Symbol = '" + name + "'")[0];
			return symbol;
		}

		[Fact]
		public void TheSymbolEditorBuildsASheetGroupsCopiesAndFindsDuplicates()
		{
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			m_host.ShowPage("rbeSymbol");
			m_host.Symbol.Reset();
			string group = "Arr", csv = Path.Combine(Path.GetTempPath(), "DradeViaTests-" + Guid.NewGuid().ToString("N") + ".csv");
			using (DialogRobot robot = new DialogRobot(f =>
			{
				if (f is DradeVia.Symbol.SymbolSheetAddDialog)
					DialogRobot.Find<TextBox>(f, "ptxtSheetName").Text = "Press";
				else if (f is DradeVia.Symbol.GroupingDialog)
				{
					DialogRobot.Find<TextBox>(f, "txtName").Text = group;
					DialogRobot.Find<CheckBox>(f, "checkDimension").Checked = group == "Arr";
					DialogRobot.Find<TextBox>(f, "usGobalDefText").Text = "2";
				}
				else if (f is DradeVia.Symbol.Controls.DataTypeSelector)
				{
					DialogRobot.Click(DialogRobot.Find<Label>(f, "lbl16BitUnSigned"));
					return true;
				}
				else if (DialogRobot.Has(f, "Save"))
				{
					foreach (Control c in DialogRobot.All(f))
						if (c is ComboBox && c.Text == "") c.Text = csv;
					DialogRobot.Press(f, "Save");
					return true;
				}
				DialogRobot.Press(f, DialogRobot.Has(f, "Yes") ? "Yes" : "OK");
				return true;
			}))
			{
				DialogRobot.Find<Button>(m_host.Symbol, "btnSheetAdd").PerformClick();
				DradeVia.Symbol.SymbolSheet sheet = m_host.Symbol.ChildSymbolEditor.Sheet;
				Assert.Equal("Press", sheet.Row[(int)SymbolSheetColumn.SymbolSheetName]);

				// The runtime refuses a name that starts with a digit and an address the node has not.
				// Each row: a name, the type from the type picker, an address.
				string[] names = { "1A", "A", "B", "C", "D" };
				for (int i = 0; i < names.Length; i++)
				{
					DradeVia.Symbol.SymbolItem row = Items(sheet)[Math.Max(i - 1, 0)];
					Enter(row, "ptxtName", names[i]);
					typeof(TextBox).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(DialogRobot.Find<TextBox>(row, "txtDataType"), new object[] { new KeyPressEventArgs('w') });
					Enter(row, "txtAddress", i == 0 ? "USER100" : "ls10" + i);
				}
				// The runtime refused the name that starts with a digit and the address the node has not.
				Assert.Equal(2, robot.Messages.Count);
				Assert.Equal("LS103", SymbolRow("C").Device);

				Select(sheet, "A", "B");
				DialogRobot.Find<Button>(m_host.Symbol, "btnGouping").PerformClick();
				group = "Str";
				Select(sheet, "C", "D");
				DialogRobot.Find<Button>(m_host.Symbol, "btnGouping").PerformClick();
				Assert.True(SymbolRow("Arr").IsLevel1DimentionArrayStart);
				Assert.Equal("2", SymbolRow("Arr").DeviceCountEnd);
				Assert.Equal((byte)SymbolAttribute.LEVEL_ONE_START, SymbolRow("Str").Attribute);
				Assert.Equal(SymbolRow("Str").NumberInSheet + 1, SymbolRow("C").NumberInSheet);

				Select(sheet, "Str");
				DialogRobot.Find<Button>(m_host.Symbol, "btnSymbolCopy").PerformClick();
				Items(sheet).Find(i => i.Symbol.NumberInSheet == SymbolRow("D").NumberInSheet + 2).Symbol.IsSelected = true;
				Select(sheet);
				DialogRobot.Find<Button>(m_host.Symbol, "btnSymbolPaste").PerformClick();
				Assert.Equal(2, TableManager.NPJTables.Symbol.Select("Symbol = 'C'").Length);

				DialogRobot.Find<Button>(m_host.Symbol, "btnCheck").PerformClick();
			}
			string report = File.ReadAllText(csv);
			File.Delete(csv);
			Assert.Contains("Str.C,Press", report);
		}

		/// <summary>
		/// Two nodes' machine pages opened in turn from a click on the summary cell, as a user does
		/// (on the cell's edit box where it is up, else on the grid), each registered: the second
		/// node's machine row neither shows nor keeps the first node's summary.
		/// </summary>
		[Fact]
		public void EachNodesMachineRowKeepsItsOwnSummary()
		{
			m_host.ShowPage("rbeStation");
			DataGrid grid = DialogRobot.Find<DataGrid>(m_host.Station, "dgdPLC");
			TextBox box = ((DataGridTextBoxColumn)grid.TableStyles[0].GridColumnStyles[1]).TextBox;
			System.Reflection.MethodInfo wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			string[] summaries = new string[2];
			for (int i = 0; i < 2; i++)
			{
				T_NodeProperty node = new T_NodeProperty();
				node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
				T_ConnectDriver driver = new T_ConnectDriver();
				driver.AddNew(node.NodeID);
				driver.ProtoclDriverDLLName = "FTK_FBS";
				driver.PortType = 0;
				T_ConnectPLC plc = new T_ConnectPLC();
				plc.AddNew(node.NodeID, driver.ConnectNumber);
				plc.MachineName = "PLC1";
				m_host.Station.SetCurrentStationID(node.NodeID, false);
				Application.DoEvents();
				Assert.False(box.Visible && i > 0 && box.Text == summaries[0]);
				Control target = box.Visible ? box : (Control)grid;
				System.Drawing.Point at = box.Visible ? new System.Drawing.Point(2, 2) : grid.GetCellBounds(0, 1).Location + new System.Drawing.Size(2, 2);
				using (new DialogRobot(f =>
				{
					foreach (Control c in DialogRobot.All(f))
						if (c is NumericUpDown) ((NumericUpDown)c).Value = 5 + i;
					DialogRobot.Press(f, "OK");
					return true;
				}))
					foreach (int message in new[] { 0x201, 0x202 })	// WM_LBUTTONDOWN, WM_LBUTTONUP
						wndProc.Invoke(target, new object[] { Message.Create(target.Handle, message, (IntPtr)(message & 1), (IntPtr)(at.Y << 16 | at.X)) });
				DialogRobot.Find<Button>(m_host.Station, "btnRegister").PerformClick();
				plc.SetRow("PLC1", node.NodeID);
				summaries[i] = plc.MachineSummary;
			}
			Assert.Contains("5", summaries[0]);
			Assert.Contains("6", summaries[1]);
		}

		/// <summary>
		/// A node with two drivers of one dll, registered on the Station page: the second driver
		/// takes the first one's driver ID.
		/// </summary>
		[Fact]
		public void TwoDriversOfOneDllShareTheirDriverID()
		{
			m_host.ShowPage("rbeStation");
			T_ConnectPLC plc = AddMachine("FTK_FBS", "PLC1");
			T_ConnectDriver second = new T_ConnectDriver();
			second.AddNew(plc.NodeID);
			second.ProtoclDriverDLLName = "FTK_FBS";
			T_ConnectPLC plc2 = new T_ConnectPLC();
			plc2.AddNew(plc.NodeID, second.ConnectNumber);
			plc2.MachineName = "PLC2";
			m_host.Station.SetCurrentStationID(plc.NodeID, false);
			Application.DoEvents();
			DialogRobot.Find<TextBox>(m_host.Station, "ptxtStationName").Text = "Press1";
			using (DialogRobot robot = AnswerMessages())
			{
				DialogRobot.Find<Button>(m_host.Station, "btnRegister").PerformClick();
				Assert.Empty(robot.Messages);
			}
			DataRow[] drivers = TableManager.NPJTables.ConnectDriver.Select("NodeID = " + plc.NodeID);
			Assert.Equal(2, drivers.Length);
			Assert.Equal(drivers[0]["ConnectDriverID"], drivers[1]["ConnectDriverID"]);
		}

		/// <summary>A GP node with the driver dll and its machine of that name.</summary>
		internal static T_ConnectPLC AddMachine(string dll, string name)
		{
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_ConnectDriver driver = new T_ConnectDriver();
			driver.AddNew(node.NodeID);
			driver.ProtoclDriverDLLName = dll;
			T_ConnectPLC plc = new T_ConnectPLC();
			plc.AddNew(node.NodeID, driver.ConnectNumber);
			plc.MachineName = name;
			return plc;
		}

		/// <summary>
		/// A node and a memory-link node (TELRINIA, its #MEMLINK row) shown in turn, the grid
		/// entered (a click on it) on each: the node's machine row is in the grid and edited.
		/// </summary>
		[Fact]
		public void ANodeShownAfterAMemoryLinkNodeKeepsItsMachineRowInTheGrid()
		{
			m_host.ShowPage("rbeStation");
			DataGrid grid = DialogRobot.Find<DataGrid>(m_host.Station, "dgdPLC");
			int[] nodes = { AddMachine("FTK_FBS", "PLC1").NodeID, AddMachine("TELRINIA", APSTDef.AGP_MTOM_MACHINE_NAME).NodeID };
			foreach (int i in new[] { 0, 1, 0 })
			{
				m_host.Station.SetCurrentStationID(nodes[i], false);
				Application.DoEvents();
				grid.Focus();
			}
			Assert.Equal("PLC1", grid[grid.CurrentCell]);
		}

		/// <summary>
		/// The check of a PLC sheet on FTK_FBS: D is a word device, so 16-bit symbols on D400 and
		/// D401 don't overlap; X is a bit device, so those on X0 and X1 do.
		/// </summary>
		[Fact]
		public void TheSymbolCheckCountsAWordDeviceAWordAnAddress()
		{
			T_ConnectPLC plc = AddMachine("FTK_FBS", "PLC1");
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(plc.NodeID, plc.MachineID);
			string[] devices = { "D400", "D401", "X0", "X1" };
			for (int i = 0; i < devices.Length; i++)
				AddRow(sheet.SymbolSheetID, (byte)SymbolAttribute.SYMBOL, "S" + i, DataTypeNumber.WORD_SIGNED, devices[i], "1");
			OpenSheet(sheet.SymbolSheetID);
			string csv = Path.Combine(Path.GetTempPath(), "DradeViaTests-" + Guid.NewGuid().ToString("N") + ".csv");
			using (new DialogRobot(f =>
			{
				if (DialogRobot.Has(f, "Save"))
				{
					foreach (Control c in DialogRobot.All(f))
						if (c is ComboBox && c.Text == "") c.Text = csv;
					DialogRobot.Press(f, "Save");
				}
				else
					DialogRobot.Press(f, "OK");
				return true;
			}))
				DialogRobot.Find<Button>(m_host.Symbol, "btnCheck").PerformClick();
			string report = File.ReadAllText(csv);
			File.Delete(csv);
			Assert.Contains("\n,\"D401\"", report);
			Assert.Contains("ERR,\"X1\"", report);
		}

		/// <summary>
		/// The memory link's sheet takes an LS address, as the wizards write its symbols, and the
		/// runtime writes the symbol there once the saved project is loaded into it.
		/// </summary>
		[Fact]
		public void AMemoryLinkSymbolOnLSIsTakenAndWritten()
		{
			T_ConnectPLC plc = AddMachine("TELRINIA", APSTDef.AGP_MTOM_MACHINE_NAME);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(plc.NodeID, plc.MachineID);
			DradeVia.Symbol.SymbolItem row = Items(OpenSheet(sheet.SymbolSheetID))[0];
			using (DialogRobot robot = new DialogRobot(f =>
			{
				if (f is DradeVia.Symbol.Controls.DataTypeSelector)
					DialogRobot.Click(DialogRobot.Find<Label>(f, "lbl16BitUnSigned"));
				else
					DialogRobot.Press(f, "OK");
				return true;
			}))
			{
				Enter(row, "ptxtName", "Data");
				typeof(TextBox).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(DialogRobot.Find<TextBox>(row, "txtDataType"), new object[] { new KeyPressEventArgs('w') });
				Enter(row, "txtAddress", "LS500");
				Assert.Empty(robot.Messages);
			}
			Assert.Equal("LS500", SymbolRow("Data").Device);
			string file = Path.Combine(Path.GetTempPath(), "DradeViaTests-" + Guid.NewGuid().ToString("N") + ".npx");
			Assert.Equal(0, TableManager.NPJTables.SaveAs(file));
			int err = 0;
			Assert.True(UnManageDLLCaller.ProServerLoadNetworkProject(file, false, ref err));
			Assert.Equal(0, ProEasyDotNet.ProEasy.WriteSymbolVariant(T_NodeProperty.GetNodeName(plc.NodeID), "Data", new ProEasyDotNet.ProEasy.EasyObject((short)5)));
			UnManageDLLCaller.ProServerLoadNetworkProject("", false, ref err);
			File.Delete(file);
		}

		[Fact]
		public void TheFirstSymbolRowOpensInTheSymbolDialogAndKeepsTheAddressPicked()
		{
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_ProServerEX);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			AddRow(sheet.SymbolSheetID, (byte)SymbolAttribute.SYMBOL, "A", DataTypeNumber.WORD_UNSIGNED, "USER100", "1");
			AddRow(sheet.SymbolSheetID, (byte)SymbolAttribute.SYMBOL, "B", DataTypeNumber.WORD_UNSIGNED, "USER101", "1");
			DradeVia.Symbol.SymbolSheet view = OpenSheet(sheet.SymbolSheetID);
			string shown = null;
			using (DialogRobot robot = new DialogRobot(f =>
			{
				if (f is DradeVia.Symbol.DeviceSelector)
				{
					DialogRobot.Find<ComboBox>(f, "ComboDeviceType").SelectedItem = "USER";
					DialogRobot.Find<TextBox>(f, "EditAddress").Text = "200";
					DialogRobot.Find<Button>(f, "BtnEnt").PerformClick();
					return true;
				}
				if (!(f is DradeVia.Symbol.SymbolEditDialog)) return false;
				// The address box shows its picker button while it has the focus.
				ObsaTia.Controls.TextBoxWithButton address = DialogRobot.Find<ObsaTia.Controls.TextBoxWithButton>(f, "ucAddressTextWithButton");
				address.Focus();
				DialogRobot.Click(DialogRobot.Find<Button>(address, "m_btn"));
				shown = address.Text;
				// OK takes the focus from the address box, which checks and stores the address.
				Button ok = DialogRobot.Find<Button>(f, "btnOK");
				ok.Select();
				ok.PerformClick();
				return true;
			}))
			{
				typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(DialogRobot.Find<TextBox>(Items(view)[0], "txtAddress"), new object[] { EventArgs.Empty });
				Application.DoEvents();
				Assert.Null(robot.Failure);
			}
			Assert.Equal("USER200", shown);
			Assert.Equal("USER200", SymbolRow("A").Device);
		}

		/// <summary>An end count emptied in the symbol dialog is reported once, as not entered.</summary>
		[Fact]
		public void AnEmptiedEndCountIsReportedOnce()
		{
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_ProServerEX);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			AddRow(sheet.SymbolSheetID, (byte)SymbolAttribute.SYMBOL, "A", DataTypeNumber.WORD_UNSIGNED, "USER100", "1");
			DradeVia.Symbol.SymbolSheet view = OpenSheet(sheet.SymbolSheetID);
			using (DialogRobot robot = new DialogRobot(f =>
			{
				if (DialogRobot.MessageText(f) != null)
					DialogRobot.Press(f, "OK");
				else if (!(f is DradeVia.Symbol.SymbolEditDialog))
					return false;
				else
				{
					Control count = DialogRobot.Find<Control>(f, "txtEndAddress2");
					count.Focus();
					count.Text = "";
					DialogRobot.Find<Button>(f, "btnOK").Select();
					count.Text = "1";
					DialogRobot.Find<Button>(f, "btnCancel").PerformClick();
				}
				return true;
			}))
			{
				typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(DialogRobot.Find<TextBox>(Items(view)[0], "txtAddress"), new object[] { EventArgs.Empty });
				Application.DoEvents();
				Assert.Null(robot.Failure);
				Assert.Equal(Messages.GetString(MMK.NOT_INPUT, StringManager.GetString(SMK.DEVICE_ENDADDRESS)), Assert.Single(robot.Messages));
			}
		}

		[Fact]
		public void AGlobalConstantIsAddedAndUsedAsASymbolCount()
		{
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			DradeVia.Symbol.SymbolSheet view = OpenSheet(sheet.SymbolSheetID);
			using (DialogRobot robot = new DialogRobot(f =>
			{
				if (!(f is DradeVia.Symbol.GlobalDefDialog)) return false;
				DialogRobot.Press(f, "Insert");
				DataGrid grid = DialogRobot.Find<DataGrid>(f, "dgDefinition");
				grid[0, 0] = "LEN";
				grid[0, 1] = 4;
				DialogRobot.Press(f, "OK");
				return true;
			}))
				DialogRobot.Find<Button>(m_host.Symbol, "btnGlobalConst").PerformClick();
			Assert.Equal(4, new T_GlobalDefinition { Row = T_GlobalDefinition.GetRowFromDefinition("LEN") }.ConstValue);

			DradeVia.Symbol.SymbolItem row = Items(view)[0];
			Enter(row, "ptxtName", "Buf");
			Enter(row, "txtNumber", "LEN");
			Assert.Equal("LEN", SymbolRow("Buf").DeviceCountEnd);
			Assert.Equal(4, SymbolRow("Buf").DeviceCount);
		}

		/// <summary>
		/// Types the texts into the constants list's cells in turn (name, value, name ...) as keys into
		/// the cells' edit boxes, the list entered first (a Tab as its key and its character); after
		/// each, the cell next gives is made current.
		/// </summary>
		static DataGrid TypeConstants(Form f, string[] typed, Func<int, DataGridCell> next)
		{
			DataGrid grid = DialogRobot.Find<DataGrid>(f, "dgDefinition");
			System.Reflection.MethodInfo wndProc = typeof(Control).GetMethod("WndProc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			typeof(Control).GetMethod("OnEnter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
			for (int cell = 0; cell < typed.Length; cell++)
			{
				TextBox box = ((DataGridTextBoxColumn)grid.TableStyles[0].GridColumnStyles[cell % 2]).TextBox;
				foreach (char c in typed[cell])
					foreach (int msg in c == '\t' ? new[] { 0x100, 0x102 } : new[] { 0x102 })	// WM_KEYDOWN, WM_CHAR
						wndProc.Invoke(box, new object[] { Message.Create(box.Handle, msg, (IntPtr)c, IntPtr.Zero) });
				grid.CurrentCell = next(cell);
			}
			return grid;
		}

		/// <summary>
		/// Two constants typed into the empty list's new rows under one name: both rows are kept
		/// and the first OK reports the name used twice.
		/// </summary>
		[Fact]
		public void AConstantTypedTwiceIsReportedOnTheFirstOK()
		{
			int kept = 0;
			m_host.ShowPage("rbeSymbol");
			using (DialogRobot robot = AnswerMessages())
			using (new DialogRobot(f =>
			{
				if (!(f is DradeVia.Symbol.GlobalDefDialog)) return false;
				TypeConstants(f, new[] { "MAXLEN", "8", "MAXLEN", "8" }, cell => new DataGridCell((cell + 1) / 2, (cell + 1) % 2));
				DialogRobot.Press(f, "OK");
				kept = TableManager.WorkTables.GlobalDefinition_Tmp.Rows.Count;
				DialogRobot.Press(f, "Cancel");
				return true;
			}))
			{
				DialogRobot.Find<Button>(m_host.Symbol, "btnGlobalConst").PerformClick();
				Assert.Contains("MAXLEN is already used", Assert.Single(robot.Messages));
			}
			Assert.Equal(2, kept);
		}

		/// <summary>
		/// A name left with Tab stays out of the name cell entered next on another row: the Tab's
		/// character follows it to the name's edit box, hidden by then.
		/// </summary>
		[Fact]
		public void ANameLeftWithTabIsNotWrittenIntoTheNextNameEntered()
		{
			string names = null;
			m_host.ShowPage("rbeSymbol");
			using (new DialogRobot(f =>
			{
				if (!(f is DradeVia.Symbol.GlobalDefDialog)) return false;
				DataGrid grid = TypeConstants(f, new[] { "MAXLEN", "8", "LOOPS\t", "5" }, cell => new DataGridCell((cell + 1) / 2 % 2, (cell + 1) % 2));
				names = grid[0, 0] + "," + grid[1, 0];
				DialogRobot.Press(f, "Cancel");
				return true;
			}))
				DialogRobot.Find<Button>(m_host.Symbol, "btnGlobalConst").PerformClick();
			Assert.Equal("MAXLEN,LOOPS", names);
		}

		/// <summary>
		/// Two constants selected and deleted, one of them a symbol's count: the list warns that a
		/// constant is used by symbols, as it does for the one alone.
		/// </summary>
		[Fact]
		public void ConstantsDeletedTogetherWarnThatASymbolUsesOne()
		{
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			TableManager.NPJTables.GlobalDefinition.Rows.Add(0, "LEN", 4, "");
			TableManager.NPJTables.GlobalDefinition.Rows.Add(1, "MAX", 8, "");
			AddRow(sheet.SymbolSheetID, (byte)SymbolAttribute.SYMBOL, "Buf", DataTypeNumber.WORD_UNSIGNED, "LS100", "LEN");
			m_host.ShowPage("rbeSymbol");
			using (DialogRobot robot = new DialogRobot(f =>
			{
				if (DialogRobot.MessageText(f) != null)
					DialogRobot.Press(f, DialogRobot.Has(f, "No") ? "No" : "OK");
				else if (!(f is DradeVia.Symbol.GlobalDefDialog))
					return false;
				else
				{
					DataGrid grid = DialogRobot.Find<DataGrid>(f, "dgDefinition");
					grid.Select(0);
					grid.Select(1);
					DialogRobot.Press(f, "Delete");
					DialogRobot.Press(f, "Cancel");
				}
				return true;
			}))
			{
				DialogRobot.Find<Button>(m_host.Symbol, "btnGlobalConst").PerformClick();
				Assert.Null(robot.Failure);
				Assert.Contains(StringManager.GetString(SMK.GLOVAL_DELETE_MESSAGE), robot.Messages);
			}
		}

		/// <summary>
		/// A name typed into the row after a sheet's last symbol, undone and redone, is saved: the
		/// save drops a sheet's empty rows at its end, and a named row without a data type is not
		/// empty.
		/// </summary>
		[Fact]
		public void ANameRedoneAtTheEndOfASheetIsSaved()
		{
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			AddRow(sheet.SymbolSheetID, (byte)SymbolAttribute.SYMBOL, "U5", DataTypeNumber.WORD_SIGNED, "LS105", "1");
			DradeVia.Symbol.SymbolSheet view = OpenSheet(sheet.SymbolSheetID);
			Enter(Items(view)[1], "ptxtName", "U6");
			view.Undo();
			view.Redo();
			CALLEVO.Save.SaveMain save = m_host.Form.Controls.OfType<CALLEVO.Save.SaveMain>().Single();
			DialogRobot.Find<TextBox>(save, "txtFolder").Text = Path.GetTempPath();
			DialogRobot.Find<TextBox>(save, "txtFile").Text = "DradeViaTests-" + Guid.NewGuid().ToString("N") + ".npx";
			Assert.True(m_host.Form.Save(false, false));
			File.Delete(APSTManager.NpjFile);
			Assert.Single(TableManager.NPJTables.Symbol.Select("Symbol = 'U6'"));
		}

		[Fact]
		public void TheSymbolExportPutsTheVCStructureAndTheVBCallsOnTheClipboard()
		{
			T_NodeProperty node = new T_NodeProperty();
			node.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.AddNew(node.NodeID, -1);
			AddRow(sheet.SymbolSheetID, (byte)SymbolAttribute.LEVEL_ONE_START, "Grp", DataTypeNumber.NONE, "", "1");
			AddRow(sheet.SymbolSheetID, (byte)SymbolAttribute.SYMBOL, "A", DataTypeNumber.WORD_UNSIGNED, "LS100", "1");
			AddRow(sheet.SymbolSheetID, (byte)SymbolAttribute.SYMBOL, "B", DataTypeNumber.DWORD_SIGNED, "LS101", "2");
			AddRow(sheet.SymbolSheetID, (byte)SymbolAttribute.LEVEL_ONE_END, "", DataTypeNumber.NONE, "", "");

			DradeVia.Symbol.SymbolSheet view = OpenSheet(sheet.SymbolSheetID);
			System.Collections.ArrayList rows = new System.Collections.ArrayList();
			view.GetSymbols(rows);
			foreach (DisplaySymbol row in rows) row.IsSelected = true;
			view.Focus();
			Application.DoEvents();

			m_host.Symbol.SetClipboardHeader((int)DradeVia.Symbol.T_ProgramNO.VC);
			string vc = Clipboard.GetText();
			Assert.Contains("struct ST_Grp{", vc);
			Assert.Contains(m_host.Symbol.GetBufferDeviceType((int)DataTypeNumber.DWORD_SIGNED, (int)DradeVia.Symbol.T_ProgramNO.VC) + "B[2];", vc);

			m_host.Symbol.SetClipboardWriteMethod((int)DradeVia.Symbol.T_ProgramNO.VB);
			string vb = Clipboard.GetText();
			Assert.Contains(StringManager.GetString(SMK.APST_MainMenu_VB_WRITESYMBOL_METHOD, "AGP1." + StringManager.GetString(SMK.InnerDevice), "Grp.B"), vb);
			foreach (Form f in new System.Collections.Generic.List<Form>(System.Linq.Enumerable.OfType<Form>(Application.OpenForms)))
				if (f is DradeVia.Symbol.ClipboardDispForm) f.Close();
		}

		/// <summary>
		/// Fills the add dialog's node page as a user does: name, IP address, and for a display with
		/// PLCs the first driver of the catalogue in its first PLC tab, whose port and machine pages
		/// it opens (the station number set to 5 on the machine page); then Register (or Cancel).
		/// </summary>
		static Func<Form, bool> FillAddDialog(string name, byte[] ip, bool register)
		{
			return f =>
			{
				if (DialogRobot.MessageText(f) != null)
				{
					DialogRobot.Press(f, DialogRobot.Has(f, "Yes") ? "Yes" : "OK");
					return true;
				}
				if (f.Text == "FTK_FBS")
				{
					foreach (Control c in DialogRobot.All(f))
						if (c is NumericUpDown) ((NumericUpDown)c).Value = 5;
					DialogRobot.Press(f, "OK");
					return true;
				}
				if (!(f is DradeVia.Station.AddDialog)) return false;
				DradeVia.Station.StationProperty page = ((DradeVia.Station.AddDialog)f).SProperty;
				DialogRobot.Find<TextBox>(page, "ptxtStationName").Text = name;
				DialogRobot.Find<ObsaTia.Controls.AddressTextBox>(page, "atxtIPAddress").SetAddress(ip[0], ip[1], ip[2], ip[3]);
				if (name == "Panel1")
					DialogRobot.Choose(DialogRobot.Find<ComboBox>(page, "cbPLCType"), 0);
				if (f.Visible && name == "Line1")
				{
					DialogRobot.Choose(DialogRobot.Find<ComboBox>(page, "cbMaker"), 0);
					DialogRobot.Choose(DialogRobot.Find<ComboBox>(page, "cbDriverList"), 0);
					DialogRobot.Choose(DialogRobot.Find<ComboBox>(page, "cbPort"), 0);
					DialogRobot.Find<Button>(page, "btnPort").PerformClick();
					DataGrid plcs = DialogRobot.Find<DataGrid>(page, "dgdPLC");
					plcs.CurrentCell = new DataGridCell(0, 1);
					foreach (Control c in DialogRobot.All(plcs))
						if (c is DataGridTextBox) DialogRobot.Click(c);
				}
				Button press = DialogRobot.Find<Button>(page, register ? "btnRegister" : "btnCancel");
				press.Select();
				press.PerformClick();
				return true;
			};
		}

		[Fact]
		public void TheStationEditorAddsANodeWithItsDriverRenamesItRefusesABadAddressAndDeletesIt()
		{
			m_host.ShowPage("rbeStation");
			string name;
			using (new DialogRobot(FillAddDialog("Panel1", new byte[] { 192, 168, 0, 11 }, true)))
				Assert.Equal(DialogResult.OK, m_host.Station.AddNode(m_host.Form, NodeTypeNumberEx.EX_GP, out name));
			T_NodeProperty panel = new T_NodeProperty(TableManager.NPJTables.NodeProperty.Select("My = 'Panel1'")[0]);
			Assert.Equal((byte)NodeTypeNumber.GP, panel.NodeType);

			using (new DialogRobot(FillAddDialog("Line1", new byte[] { 192, 168, 0, 10 }, true)))
				Assert.Equal(DialogResult.OK, m_host.Station.AddNode(m_host.Form, NodeTypeNumberEx.EX_GP3000, out name));
			Assert.Equal("Line1", name);
			T_NodeProperty node = new T_NodeProperty(TableManager.NPJTables.NodeProperty.Select("My = 'Line1'")[0]);
			string dll = (string)TableManager.WorkTables.AGPPLCList.Rows[0][(int)PLCListColumn.DllName];
			Assert.Equal(dll, T_ConnectDriver.GetDLLName(node.NodeID, 0));
			T_ConnectPLC plc = new T_ConnectPLC(TableManager.NPJTables.ConnectPLC.Select("NodeID = " + node.NodeID)[0]);
			Assert.Contains("StaNo=005", plc.MachineInfo);

			m_host.Station.SetCurrentStationID(node.NodeID, false);
			Application.DoEvents();
			DialogRobot.Find<TextBox>(m_host.Station, "ptxtStationName").Text = "Press1";
			DialogRobot.Find<Button>(m_host.Station, "btnRegister").PerformClick();
			node.SetRow(node.NodeID);
			Assert.Equal("Press1", node.My);
			// The edit ended with the registration: undo is offered again.
			Assert.True(m_host.Station.CanUndo());

			using (DialogRobot robot = new DialogRobot(FillAddDialog("Line2", new byte[] { 0, 0, 0, 0 }, true)))
			{
				DialogResult result = DialogResult.None;
				Timer cancel = new Timer(); cancel.Interval = 300;
				cancel.Tick += delegate
				{
					if (robot.Messages.Count == 0) return;
					cancel.Stop();
					foreach (Form f in Application.OpenForms)
						if (f is DradeVia.Station.AddDialog) { f.DialogResult = DialogResult.Cancel; break; }
				};
				cancel.Start();
				result = m_host.Station.AddNode(m_host.Form, NodeTypeNumberEx.EX_GP3000, out name);
				cancel.Dispose();
				Assert.NotEqual(DialogResult.OK, result);
				Assert.Contains(Messages.GetString(MMK.NOTHING_IPADDRESS), robot.Messages);
			}
			Assert.Equal(2, TableManager.NPJTables.NodeProperty.Rows.Count);

			using (AnswerMessages())
				m_host.Station.DelNodes(new int[] { node.NodeID }, true);
			Assert.Single(TableManager.NPJTables.NodeProperty.Rows);
			Assert.Empty(TableManager.NPJTables.ConnectDriver.Select("NodeID = " + node.NodeID));
		}
	}
}
