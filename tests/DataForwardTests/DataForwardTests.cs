/*
 * Tests the Action page's data-forward orders, device caches, cache import and Excel deliveries by
 * driving the page that the shared host shows. xUnit builds a new instance for each test, so the
 * constructor gives every test a new project and a reset Action page. Helpers put nodes, triggers
 * and PLC machines straight into the project tables. Each test then wraps the call that opens
 * modal dialogs in a DialogRobot. The robot's handler fills in each form it recognises and returns
 * true, and returns false for any other form. Results are checked by reading rows back from
 * TableManager.NPJTables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using APSTEnv;
using ObsaTia.Class;
using Tests.DradeViaTests;
using Xunit;

namespace Tests.DataForwardTests
{
	/// <summary>
	/// The data-forward orders, device caches and Excel deliveries of the Action page, worked from
	/// the page as the program's main window hosts it (HostFixture of the DradeVia tests).
	/// </summary>
	[Collection("NPJFactory")]
	public class DataForwardTests : IDisposable, IClassFixture<HostFixture>
	{
		/// <summary>
		/// Resource strings for the message texts; the limit test uses them to build the exact
		/// refusal it expects. Being static, this is made once for the class.
		/// </summary>
		static readonly StringManagerBase Messages = new StringManagerBase(typeof(MessageManager), "ObsaTia.Resources.Message");

		/// <summary>
		/// Comes from the class fixture, so one host serves every test of the class; only its
		/// project and page are renewed for each test.
		/// </summary>
		readonly HostFixture m_host;

		public DataForwardTests(HostFixture fixture)
		{
			m_host = fixture;
			// A new project is made first, then the page is reset and shown, so each test starts
			// with empty forward, cache and command tables.
			m_host.NewProject();
			m_host.Action.Reset();
			m_host.ShowPage("rbeAction");
		}

		public void Dispose()
		{
			// Runs after each test and closes the project data that the constructor's NewProject
			// opened.
			TableManager.CloseProjectData();
		}

		DradeVia.Action.AddFunction AddPanel
		{
			// Looked up by control name on every access. Tests call its AddForward and
			// AddDeviceCash handlers directly, with a null sender and EventArgs.Empty, in place of
			// a button click.
			get { return DialogRobot.Find<DradeVia.Action.AddFunction>(m_host.Action, "ucAddFunc"); }
		}

		static int AddNode()
		{
			T_NodeProperty node = new T_NodeProperty();
			// The node is added as the EX_ProServerEX type through AddNewEx; its new ID is read
			// back once the row exists.
			node.AddNewEx(NodeTypeNumberEx.EX_ProServerEX);
			return node.NodeID;
		}

		/// <summary>A GP node with the FTK_FBS driver and its machine PLC1; the machine's ID is returned.</summary>
		static int AddPLCNode(out int node)
		{
			// Uses the DradeVia tests' helper for a node with one machine on the driver. The node
			// comes back through the out parameter and the machine ID as the result.
			T_ConnectPLC plc = DradeViaTests.DradeViaTests.AddMachine("FTK_FBS", "PLC1");
			node = plc.NodeID;
			return plc.MachineID;
		}

		static int AddTrigger(string name, int node)
		{
			T_Trigger trigger = new T_Trigger();
			// AddNew makes the row first; the name and node are then set on it, and the generated
			// ID is returned.
			trigger.AddNew();
			trigger.TriggerName = name;
			trigger.TriggerNodeID = node;
			return trigger.TriggerID;
		}

		/// <summary>Types a device into a symbol box as a user does.</summary>
		static void Type(Control selector, string device)
		{
			// Setting Text on the selector's txtSymbol box stands for typing the device name.
			DialogRobot.Find<TextBox>(selector, "txtSymbol").Text = device;
		}

		static void ChooseTrigger(Form f, int trigger)
		{
			// Selects by value, the trigger's ID, not by the text shown in the list.
			DialogRobot.Find<ComboBox>(f, "cbTrigger").SelectedValue = trigger;
		}

		/// <summary>The name page: the type of forward, then Next.</summary>
		static bool ChooseType(Form f, bool collect)
		{
			// Returns false for any other form so the handler can go on to its next check. It
			// returns true once Next has been pressed.
			if (!(f is DradeVia.Action.DataForwardTypeSelectDialog)) return false;
			DialogRobot.Find<RadioButton>(f, collect ? "rbCollect" : "rbDistribute").Checked = true;
			DialogRobot.Find<Button>(f, "btnNext").PerformClick();
			return true;
		}

		/// <summary>Message boxes are answered Yes (or OK).</summary>
		static DialogRobot AnswerMessages()
		{
			// The caller disposes the robot with using, which ends the answering.
			return new DialogRobot(AnswerOK);
		}

		static bool AnswerOK(Form f)
		{
			// A null message text means the form is not a message box. Yes is pressed when the box
			// has it, otherwise OK.
			if (DialogRobot.MessageText(f) == null) return false;
			DialogRobot.Press(f, DialogRobot.Has(f, "Yes") ? "Yes" : "OK");
			return true;
		}

		/// <summary>Selects an item of the Action page's tree (id 0: its top node), as a click on it does.</summary>
		DradeVia.Action.Controls.ActionTreeView Select(DradeVia.Action.ActionTopNode top, int id)
		{
			// The page is reset before every selection. Top nodes of the tree are indexed by the
			// ActionTopNode value cast to int: an id of 0 selects that top node, and any other id
			// goes through SetSelectedID.
			m_host.Action.Reset();
			DradeVia.Action.Controls.ActionTreeView tree = DialogRobot.Find<DradeVia.Action.Controls.ActionTreeView>(m_host.Action, "ucActionTreeView");
			if (id == 0)
				tree.SelectedNode = tree.Nodes[(int)top];
			else
				tree.SetSelectedID(top, id);
			// Lets the messages raised by the selection run before the tree is returned, so the
			// page's menu and list follow the new selection.
			Application.DoEvents();
			return tree;
		}

		/// <summary>Presses a button of the Action page's menu on the item selected in its tree.</summary>
		void PressInMenu(DradeVia.Action.ActionTopNode top, int id, string button)
		{
			Select(top, id);
			Button b = DialogRobot.Find<Button>(DialogRobot.Find<Control>(m_host.Action, "ucMenuBox"), button);
			// PerformClick does nothing on a disabled button, so this check makes a disabled menu
			// button fail the test instead of passing silently.
			Assert.True(b.Enabled);
			b.PerformClick();
			Application.DoEvents();
		}

		/// <summary>
		/// Selects the order and presses a button of the forward list beside the tree. In the trial
		/// the list keeps its buttons disabled (see the trial test): the press is the click a product
		/// user makes, given to the button as the mouse would.
		/// </summary>
		void PressInForwardList(int order, string button)
		{
			Select(DradeVia.Action.ActionTopNode.DataForward, order);
			DradeVia.Action.OrderListView list = DialogRobot.Find<DradeVia.Action.OrderListView>(m_host.Action, "ucOrderView");
			Assert.True(list.Visible);
			// DialogRobot.Click is used instead of PerformClick; as the summary says, it delivers
			// the press as the mouse would.
			DialogRobot.Click(DialogRobot.Find<Button>(list, button));
			Application.DoEvents();
		}

		[Fact]
		public void ACollectOrderTakesTwoSourcesIntoTheTriggerNodeAndIsEditedAndDeletedFromTheForwardList()
		{
			// The receiver is the trigger's node; the two sources are separate nodes.
			int receiver = AddNode(), source1 = AddNode(), source2 = AddNode();
			int trigger = AddTrigger("Collect1", receiver);

			T_OrderList order;
			using (new DialogRobot(f =>
			{
				// The type page comes first (collect), then the collect dialog. The handler tells
				// them apart by form type.
				if (ChooseType(f, true)) return true;
				if (!(f is DradeVia.Action.CollectAddDialog)) return false;
				ChooseTrigger(f, trigger);
				Control source = DialogRobot.Find<Control>(f, "ucCollectDataSelector");
				Control dest = DialogRobot.Find<Control>(f, "ucCollectRecieveSelector");
				int[] nodes = { source1, source2 };
				// Each pass presses Add and then fills the current source and receive selectors:
				// pass 0 gives USER100 to USER200, pass 1 gives USER101 to USER201.
				for (int i = 0; i < 2; i++)
				{
					DialogRobot.Find<Button>(f, "btnAdd").PerformClick();
					DialogRobot.Find<ComboBox>(source, "cbNode").SelectedValue = nodes[i];
					Type(source, "USER" + (100 + i));
					Type(dest, "USER" + (200 + i));
				}
				DialogRobot.Find<Button>(f, "btnOK").PerformClick();
				return true;
			}))
				order = AddPanel.AddForward(null, EventArgs.Empty);

			Assert.NotNull(order);
			// Collect orders are stored with OrderType 2; the distribute test below expects 1.
			Assert.Equal((byte)2, order.OrderType);
			Assert.Equal(trigger, order.TriggerID);
			// Sorting on CommnadTblID keeps the command rows in the order their sources were
			// added.
			DataRow[] commands = TableManager.NPJTables.CommandList.Select("OrderID = " + order.OrderID, "CommnadTblID");
			Assert.Equal(2, commands.Length);
			T_CommandList first = new T_CommandList(); first.Row = commands[0];
			T_CommandList second = new T_CommandList(); second.Row = commands[1];
			// Both commands name the trigger's node as the receiver, each with its own source node
			// and devices.
			Assert.Equal(new object[] { source1, "USER100", receiver, "USER200" }, new object[] { first.SendNodeID, first.SrcDeviceName, first.RecieveNodeID, first.DestDeviceName });
			Assert.Equal(new object[] { source2, "USER101", receiver, "USER201" }, new object[] { second.SendNodeID, second.SrcDeviceName, second.RecieveNodeID, second.DestDeviceName });

			// Edit: the first source is deleted and the order renamed.
			using (new DialogRobot(f =>
			{
				if (!(f is DradeVia.Action.CollectAddDialog)) return false;
				// btnDelete is pressed without first choosing a row, so it acts on the row that is
				// current when the dialog opens.
				DialogRobot.Find<Button>(f, "btnDelete").PerformClick();
				DialogRobot.Find<TextBox>(f, "txtName").Text = "Collected";
				DialogRobot.Find<Button>(f, "btnOK").PerformClick();
				return true;
			}))
				PressInForwardList(order.OrderID, "btnEdit");
			// SetRow reloads the order from the table, so the rename made through the dialog can
			// be seen.
			order.SetRow(order.OrderID);
			Assert.Equal("Collected", order.OrderName);
			commands = TableManager.NPJTables.CommandList.Select("OrderID = " + order.OrderID);
			// Only the second source's command is left.
			Assert.Equal("USER101", Assert.Single(commands)[(int)CommandListColumn.SrcDevice]);

			// The delete asks for confirmation; AnswerMessages answers Yes.
			using (AnswerMessages())
				PressInForwardList(order.OrderID, "btnDelete");
			// Both the order row and all of its command rows are removed.
			Assert.Empty(TableManager.NPJTables.OrderList.Select("OrderID = " + order.OrderID));
			Assert.Empty(TableManager.NPJTables.CommandList.Select("OrderID = " + order.OrderID));
		}

		[Fact]
		public void ADistributeOrderHandsOneSourceToTwoConsumersAndIsEditedAndDeletedFromTheForwardList()
		{
			int sender = AddNode(), consumer1 = AddNode(), consumer2 = AddNode();
			// For a distribute order the trigger sits on the sender node.
			int trigger = AddTrigger("Distribute1", sender);

			T_OrderList order;
			using (new DialogRobot(f =>
			{
				if (ChooseType(f, false)) return true;
				// btnAdd on the add dialog opens the edit dialog, which the branch below answers;
				// only then is the add dialog's OK pressed.
				if (f is DradeVia.Action.DistributeAddDialog)
				{
					ChooseTrigger(f, trigger);
					DialogRobot.Find<Button>(f, "btnAdd").PerformClick();
					DialogRobot.Find<Button>(f, "btnOK").PerformClick();
					return true;
				}
				if (!(f is DradeVia.Action.DistributeEditDialog)) return false;
				Type(DialogRobot.Find<Control>(f, "ucDataSelector"), "USER10");
				Control consumers = DialogRobot.Find<Control>(f, "ucDistributeRecieveList");
				int[] nodes = { consumer1, consumer2 };
				for (int i = 0; i < 2; i++)
				{
					// The receive list is expected to hold selectors at index 0 and 1 already,
					// since nothing here adds one.
					Control selector = consumers.Controls[i];
					DialogRobot.Find<ComboBox>(selector, "cbNode").SelectedValue = nodes[i];
					Type(selector, "USER" + (20 + i));
				}
				DialogRobot.Find<Button>(f, "btnOK").PerformClick();
				return true;
			}))
				order = AddPanel.AddForward(null, EventArgs.Empty);

			Assert.NotNull(order);
			Assert.Equal((byte)1, order.OrderType);
			Assert.Equal(trigger, order.TriggerID);
			// Sorted on DestNodeID: consumer1 was added before consumer2, so its row is expected
			// first.
			DataRow[] commands = TableManager.NPJTables.CommandList.Select("OrderID = " + order.OrderID, "DestNodeID");
			Assert.Equal(2, commands.Length);
			for (int i = 0; i < 2; i++)
			{
				T_CommandList command = new T_CommandList(); command.Row = commands[i];
				Assert.Equal(new object[] { sender, "USER10", new[] { consumer1, consumer2 }[i], "USER" + (20 + i) },
					new object[] { command.SendNodeID, command.SrcDeviceName, command.RecieveNodeID, command.DestDeviceName });
			}

			// Edit: the source gets another device.
			using (new DialogRobot(f =>
			{
				if (f is DradeVia.Action.DistributeAddDialog)
				{
					// btnEdit on the add dialog opens the edit dialog again, where the source
					// device is changed.
					DialogRobot.Find<Button>(f, "btnEdit").PerformClick();
					DialogRobot.Find<Button>(f, "btnOK").PerformClick();
					return true;
				}
				if (!(f is DradeVia.Action.DistributeEditDialog)) return false;
				Type(DialogRobot.Find<Control>(f, "ucDataSelector"), "USER11");
				DialogRobot.Find<Button>(f, "btnOK").PerformClick();
				return true;
			}))
				PressInForwardList(order.OrderID, "btnEdit");
			commands = TableManager.NPJTables.CommandList.Select("OrderID = " + order.OrderID);
			Assert.Equal(2, commands.Length);
			// A single change to the source reaches every consumer's command row.
			Assert.All(commands, c => Assert.Equal("USER11", c[(int)CommandListColumn.SrcDevice]));

			using (AnswerMessages())
				PressInForwardList(order.OrderID, "btnDelete");
			Assert.Empty(TableManager.NPJTables.OrderList.Select("OrderID = " + order.OrderID));
			Assert.Empty(TableManager.NPJTables.CommandList.Select("OrderID = " + order.OrderID));
		}

		/// <summary>A receiver on a PLC node: its machine is offered and the rows are saved on it.</summary>
		[Fact]
		public void ADistributeOrderHandsItsSourceToTheMachineOfAPLCNode()
		{
			// The trigger is on a plain node, and the receiver is the PLC node added after it.
			int trigger = AddTrigger("Dist1", AddNode());
			int plcNode, machine = AddPLCNode(out plcNode);
			T_OrderList order;
			using (new DialogRobot(f =>
			{
				if (ChooseType(f, false)) return true;
				if (f is DradeVia.Action.DistributeAddDialog)
				{
					ChooseTrigger(f, trigger);
					DialogRobot.Find<Button>(f, "btnAdd").PerformClick();
					DialogRobot.Find<Button>(f, "btnOK").PerformClick();
					return true;
				}
				if (!(f is DradeVia.Action.DistributeEditDialog)) return false;
				Type(DialogRobot.Find<Control>(f, "ucDataSelector"), "USER10");
				Control selector = DialogRobot.Find<Control>(f, "ucDistributeRecieveList").Controls[0];
				DialogRobot.Find<ComboBox>(selector, "cbNode").SelectedValue = plcNode;
				// Picks the machine combo's item at index 1 once the PLC node has been chosen.
				DialogRobot.Choose(DialogRobot.Find<ComboBox>(selector, "cbMachine"), 1);
				Type(selector, "R20");
				DialogRobot.Find<Button>(f, "btnOK").PerformClick();
				return true;
			}))
				order = AddPanel.AddForward(null, EventArgs.Empty);
			T_CommandList command = new T_CommandList();
			command.Row = Assert.Single(TableManager.NPJTables.CommandList.Select("OrderID = " + order.OrderID));
			// The receive machine ID is the one AddPLCNode returned, and the device name is kept
			// as typed.
			Assert.Equal(new object[] { plcNode, machine, "R20" }, new object[] { command.RecieveNodeID, command.DestMachineID, command.DestDeviceName });
		}

		[Fact]
		public void TheAddPanelRefusesAForwardOrderOverTheLimitOf3000()
		{
			DataTable orders = TableManager.NPJTables.OrderList;
			// Adds 2,999 orders straight to the table by column position, with IDs 1 to 2999.
			for (int i = 1; i <= 2999; i++)
				orders.Rows.Add(i, i, "Forward" + i, 0, (byte)1, 0);
			// With 2,999 orders one more is still allowed, so the type dialog opens; Cancel then
			// makes AddForward return null.
			bool opened = false;
			using (new DialogRobot(f =>
			{
				if (!(f is DradeVia.Action.DataForwardTypeSelectDialog)) return false;
				opened = true;
				DialogRobot.Find<Button>(f, "btnCancel").PerformClick();
				return true;
			}))
				Assert.Null(AddPanel.AddForward(null, EventArgs.Empty));
			Assert.True(opened);

			T_OrderList last = new T_OrderList();
			// This 3,000th order reaches the limit. The next AddForward shows the refusal and
			// opens no type dialog.
			last.AddNew();
			last.IsCollect = true;
			string refusal = Messages.GetString(MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE, StringManager.GetString(SMK.DataForward), 3000);
			using (DialogRobot robot = AnswerMessages())
			{
				Assert.Null(AddPanel.AddForward(null, EventArgs.Empty));
				// robot.Messages lists the texts of the message boxes it answered; exactly one
				// box, the refusal naming 3000, was shown.
				Assert.Equal(new[] { refusal }, robot.Messages);
			}
		}

		[Fact]
		public void TheTrialKeepsTheForwardListAndTreeFromEditingAndDeletingAnOrder()
		{
			// Only holds when the build is not the product, which is the trial case this test
			// needs.
			Assert.False(APSTManager.IsProduct);
			T_OrderList order = new T_OrderList();
			order.AddNew();
			order.OrderName = "Trial1";
			order.IsCollect = true;
			DradeVia.Action.Controls.ActionTreeView tree = Select(DradeVia.Action.ActionTopNode.DataForward, order.OrderID);
			Assert.False(tree.CanEdit());
			Assert.False(tree.CanDelete());

			DradeVia.Action.OrderListView list = DialogRobot.Find<DradeVia.Action.OrderListView>(m_host.Action, "ucOrderView");
			Assert.True(list.Visible);
			Assert.False(DialogRobot.Find<Button>(list, "btnEdit").Enabled);
			Assert.False(DialogRobot.Find<Button>(list, "btnDelete").Enabled);
			bool opened = false;
			// The handler cancels any form and records that one opened. It stays false only if the
			// double-click opened no dialog.
			using (new DialogRobot(f => { opened = true; f.DialogResult = DialogResult.Cancel; return true; }))
			{
				// OnDoubleClick is protected, so reflection raises the list view's DoubleClick as
				// a user's double-click would.
				typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
					.Invoke(DialogRobot.Find<ListView>(list, "lvOrder"), new object[] { EventArgs.Empty });
				Application.DoEvents();
			}
			Assert.False(opened);
		}

		/// <summary>A highlighted collect row made unselectable loses its highlight with its Current flag.</summary>
		[Fact]
		public void ACollectRowMadeUnselectableIsNoLongerHighlighted()
		{
			T_CommandList command = new T_CommandList();
			command.AddNew();
			// The item is built over a new, empty command row and disposed after the checks.
			using (DradeVia.Action.CollectItem item = new DradeVia.Action.CollectItem(command.Row, new[] { 50, 50, 50, 50, 20, 50, 50, 50 }))
			{
				Control device = DialogRobot.Find<Control>(item, "lblSrcDevice");
				item.Current = true;
				Assert.NotEqual(System.Drawing.SystemColors.Window, device.BackColor);
				// Clearing CanItemSelect clears Current as well, and the device label goes back to
				// the Window colour.
				item.CanItemSelect = false;
				Assert.False(item.Current);
				Assert.Equal(System.Drawing.SystemColors.Window, device.BackColor);
			}
		}

		/// <summary>The member dialog of a device cache: node and device, then OK.</summary>
		static bool FillCacheMember(Form f, int node, string device)
		{
			if (!(f is DradeVia.Action.CashDeviceEditDialogEX)) return false;
			// A node of 0 leaves the dialog's node choice as it is, as the edit and PLC paths
			// need.
			if (node != 0) DialogRobot.Find<ComboBox>(f, "cbNode").SelectedValue = node;
			Type(f, device);
			DialogRobot.Find<Button>(f, "btnOK").PerformClick();
			return true;
		}

		[Fact]
		public void ADeviceCacheWithTwoMembersIsAddedEditedAndDeleted()
		{
			int node1 = AddNode(), node2 = AddNode();
			int[] nodes = { node1, node2 };
			// Counts the member dialogs answered so far. The first gets node1 and USER300, the
			// second node2 and USER301; it goes up only when a member dialog is handled.
			int member = 0;
			T_DeviceCashe cache;
			using (new DialogRobot(f =>
			{
				if (FillCacheMember(f, nodes[member], "USER" + (300 + member))) { member++; return true; }
				if (!(f is DradeVia.Action.CashEditDialog)) return false;
				DialogRobot.Find<TextBox>(f, "txtCacheName").Text = "Cache1";
				// Each Add press opens a member dialog, which is answered before the next press.
				DialogRobot.Find<Button>(f, "btnAdd").PerformClick();
				DialogRobot.Find<Button>(f, "btnAdd").PerformClick();
				DialogRobot.Find<Button>(f, "btnOK").PerformClick();
				return true;
			}))
				cache = AddPanel.AddDeviceCash(null, EventArgs.Empty);
			Assert.NotNull(cache);
			Assert.Equal("Cache1", cache.CasheName);
			// Sorted on the device name, so USER300 comes first.
			DataRow[] members = TableManager.NPJTables.DeviceCasheRecord.Select("CasheID = " + cache.CasheID, "CasheDevName");
			Assert.Equal(new object[] { node1, "USER300", node2, "USER301" },
				new object[] { members[0][(int)DeviceCasheRecordColumn.NodeID], members[0][(int)DeviceCasheRecordColumn.CasheDevName],
					members[1][(int)DeviceCasheRecordColumn.NodeID], members[1][(int)DeviceCasheRecordColumn.CasheDevName] });

			// Edit: the second member gets another device.
			using (new DialogRobot(f =>
			{
				if (FillCacheMember(f, 0, "USER310")) return true;
				if (!(f is DradeVia.Action.CashEditDialog)) return false;
				// Makes the second member current before Edit, so that member gets USER310.
				DialogRobot.Find<DataGrid>(f, "dgCash").CurrentRowIndex = 1;
				DialogRobot.Find<Button>(f, "btnEdit").PerformClick();
				DialogRobot.Find<Button>(f, "btnOK").PerformClick();
				return true;
			}))
				PressInMenu(DradeVia.Action.ActionTopNode.DeviceCache, cache.CasheID, "btnEdit");
			members = TableManager.NPJTables.DeviceCasheRecord.Select("CasheID = " + cache.CasheID, "CasheDevName");
			Assert.Equal(new object[] { "USER300", "USER310" },
				new object[] { members[0][(int)DeviceCasheRecordColumn.CasheDevName], members[1][(int)DeviceCasheRecordColumn.CasheDevName] });

			using (AnswerMessages())
				PressInMenu(DradeVia.Action.ActionTopNode.DeviceCache, cache.CasheID, "btnDelete");
			// This test's cache was the only one, so deleting it leaves both cache tables empty.
			Assert.Empty(TableManager.NPJTables.DeviceCashe.Rows);
			Assert.Empty(TableManager.NPJTables.DeviceCasheRecord.Rows);
		}

		/// <summary>A cache member on a PLC node: its machine is offered and the member is saved on it.</summary>
		[Fact]
		public void ADeviceCacheMemberIsSavedOnTheMachineOfAPLCNode()
		{
			AddNode();
			int plcNode, machine = AddPLCNode(out plcNode);
			T_DeviceCashe cache;
			using (new DialogRobot(f =>
			{
				if (f is DradeVia.Action.CashDeviceEditDialogEX)
				{
					DialogRobot.Find<ComboBox>(f, "cbNode").SelectedValue = plcNode;
					DialogRobot.Choose(DialogRobot.Find<ComboBox>(f, "cbMachine"), 1);
					// Node and machine are set first, then FillCacheMember is called with node 0
					// so the chosen node stays.
					return FillCacheMember(f, 0, "D100");
				}
				if (!(f is DradeVia.Action.CashEditDialog)) return false;
				DialogRobot.Find<TextBox>(f, "txtCacheName").Text = "Cache1";
				DialogRobot.Find<Button>(f, "btnAdd").PerformClick();
				DialogRobot.Find<Button>(f, "btnOK").PerformClick();
				return true;
			}))
				cache = AddPanel.AddDeviceCash(null, EventArgs.Empty);
			DataRow member = Assert.Single(TableManager.NPJTables.DeviceCasheRecord.Select("CasheID = " + cache.CasheID));
			Assert.Equal(new object[] { plcNode, machine, "D100" },
				new object[] { member[(int)DeviceCasheRecordColumn.NodeID], member[(int)DeviceCasheRecordColumn.MachineID], member[(int)DeviceCasheRecordColumn.CasheDevName] });
		}

		[Fact]
		public void TheCacheImportMakesACachePerNodeFromAnAccessLogAndRefusesABadLine()
		{
			int node1 = AddNode(), node2 = AddNode();
			string name1 = T_NodeProperty.GetNodeName(node1), name2 = T_NodeProperty.GetNodeName(node2);
			string log = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DataForwardTests-access.csv");
			Func<Form, bool> import = f =>
			{
				if (!(f is DradeVia.Action.CashImportDialog)) return false;
				DialogRobot.Find<TextBox>(f, "txtFileName").Text = log;
				DialogRobot.Find<Button>(f, "btnCreate").PerformClick();
				return true;
			};
			try
			{
				// Each log line is node name, device, then four numbers. The third line has only
				// one number, so the import refuses the file.
				System.IO.File.WriteAllLines(log, new[] { name1 + ",USER100,3,1,0,0", name2 + ",USER200,3,2,0,0", name1 + ",USER101,3" });
				// The handler tries the import dialog first and otherwise answers message boxes.
				using (DialogRobot robot = new DialogRobot(f => import(f) || AnswerOK(f)))
				{
					PressInMenu(DradeVia.Action.ActionTopNode.DeviceCache, 0, "btnImport");
					// Expected message: the log-file error for line "3", a new line, then the
					// discontinuance text. No cache is made from the refused file.
					Assert.Equal(new[] { StringManager.GetString(SMK.DradeVia_Action_CacheImportDialog_LogfileError, "3", "") + Environment.NewLine
						+ StringManager.GetString(SMK.DradeVia_Action_CacheImportDialog_Discontinuance) }, robot.Messages);
				}
				Assert.Empty(TableManager.NPJTables.DeviceCashe.Rows);

				// With every line complete the import makes one cache per node, named after the
				// node plus "_Cache".
				System.IO.File.WriteAllLines(log, new[] { name1 + ",USER100,3,1,0,0", name2 + ",USER200,3,2,0,0", name1 + ",USER101,3,4,0,0" });
				using (new DialogRobot(import))
					PressInMenu(DradeVia.Action.ActionTopNode.DeviceCache, 0, "btnImport");
			}
			finally
			{
				// Deletes the log even when an assertion inside the try has failed.
				System.IO.File.Delete(log);
			}
			T_DeviceCashe cache1 = new T_DeviceCashe(), cache2 = new T_DeviceCashe();
			cache1.Row = TableManager.NPJTables.DeviceCashe.Select("CasheDevName = '" + name1 + "_Cache'")[0];
			cache2.Row = TableManager.NPJTables.DeviceCashe.Select("CasheDevName = '" + name2 + "_Cache'")[0];
			Assert.Equal(2, TableManager.NPJTables.DeviceCashe.Rows.Count);
			DataRow[] members = TableManager.NPJTables.DeviceCasheRecord.Select("CasheID = " + cache1.CasheID, "CasheDevName");
			// The fourth field of each line becomes CasheCount: 1 for USER100 and 4 for USER101,
			// both under node1's cache.
			Assert.Equal(new object[] { "USER100", (short)1, "USER101", (short)4 },
				new object[] { members[0][(int)DeviceCasheRecordColumn.CasheDevName], members[0][(int)DeviceCasheRecordColumn.CasheCount],
					members[1][(int)DeviceCasheRecordColumn.CasheDevName], members[1][(int)DeviceCasheRecordColumn.CasheCount] });
			Assert.Equal("USER200", Assert.Single(TableManager.NPJTables.DeviceCasheRecord.Select("CasheID = " + cache2.CasheID))[(int)DeviceCasheRecordColumn.CasheDevName]);
		}

		[Fact]
		public void TheExcelDeliveryReadsTheRunOrderWorkbookAndBuildsOneDeliveryPerTrigger()
		{
			int node = AddNode();
			int start = AddTrigger("Start", node), stop = AddTrigger("Stop", node);
			string book = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DataForwardTests-runorder.xls");
			NPOI.HSSF.UserModel.HSSFWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
			NPOI.SS.UserModel.ISheet process = workbook.CreateSheet("#PROCESS");
			// Cell B2 (row 1, column 1) holds how many trigger names follow, here 2. The names are
			// read from A7 (row 6) downward.
			process.CreateRow(1).CreateCell(1).SetCellValue(2);
			process.CreateRow(6).CreateCell(0).SetCellValue("Start");
			process.CreateRow(7).CreateCell(0).SetCellValue("Stop");
			using (System.IO.FileStream file = System.IO.File.Create(book))
				workbook.Write(file);
			T_ActionList action = new T_ActionList();
			action.AddNew();
			action.ActionName = "Report1";
			// The workbook's path is the parameter's first comma field.
			action.Parameter = book + ",Out,Report1.xls,False,";
			try
			{
				// A second update replaces the deliveries of the first.
				for (int run = 0; run < 2; run++)
					Assert.True(new DradeVia.Action.FormDeliveryDataUpdater(action).UpdateDeliverydata(T_NodeProperty.GetNodeName(node)));
			}
			finally
			{
				System.IO.File.Delete(book);
			}
			// Sorting on ConstData puts "Start" before "Stop"; each delivery's ConstData is its
			// trigger's name.
			DataRow[] deliveries = TableManager.NPJTables.CommandList.Select("DestActionID = " + action.ActionID, "ConstData");
			Assert.Equal(2, deliveries.Length);
			int[] triggers = { start, stop };
			for (int i = 0; i < 2; i++)
			{
				T_CommandList delivery = new T_CommandList(); delivery.Row = deliveries[i];
				T_OrderList order = new T_OrderList(); order.SetRow(delivery.OrderID);
				// Each delivery gets its own Push order, with the matching trigger and the
				// action's name.
				Assert.Equal(new object[] { new[] { "Start", "Stop" }[i], node, (byte)OrderType.Push, triggers[i], "Report1" },
					new object[] { delivery.ConstData, delivery.DestNodeID, order.OrderType, order.TriggerID, order.OrderName });
			}
			// Only two orders remain after two runs.
			Assert.Equal(2, TableManager.NPJTables.OrderList.Rows.Count);
		}

		/// <summary>
		/// A trigger named by a number is read from its numeric cell, and a name the project does not
		/// hold is passed over: the triggers listed after it still get their deliveries.
		/// </summary>
		[Fact]
		public void TheExcelDeliveryTakesANumberAsATriggerNameAndPassesOverANameNotInTheProject()
		{
			int node = AddNode();
			AddTrigger("100", node);
			AddTrigger("Stop", node);
			string book = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "DataForwardTests-runorder.xls");
			NPOI.HSSF.UserModel.HSSFWorkbook workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();
			NPOI.SS.UserModel.ISheet process = workbook.CreateSheet("#PROCESS");
			// Three names are listed from A7: "Gone" is not a trigger, 100 is stored as a number,
			// and "Stop" follows.
			process.CreateRow(1).CreateCell(1).SetCellValue(3);
			process.CreateRow(6).CreateCell(0).SetCellValue("Gone");
			process.CreateRow(7).CreateCell(0).SetCellValue(100);
			process.CreateRow(8).CreateCell(0).SetCellValue("Stop");
			using (System.IO.FileStream file = System.IO.File.Create(book))
				workbook.Write(file);
			T_ActionList action = new T_ActionList();
			action.AddNew();
			action.ActionName = "Report1";
			action.Parameter = book + ",Out,Report1.xls,False,";
			try
			{
				Assert.True(new DradeVia.Action.FormDeliveryDataUpdater(action).UpdateDeliverydata(T_NodeProperty.GetNodeName(node)));
			}
			finally
			{
				System.IO.File.Delete(book);
			}
			DataRow[] deliveries = TableManager.NPJTables.CommandList.Select("DestActionID = " + action.ActionID, "ConstData");
			// Sorted on ConstData, "100" comes before "Stop". No delivery exists for "Gone".
			Assert.Equal(new object[] { "100", "Stop" }, Array.ConvertAll(deliveries, row => row[(int)CommandListColumn.ConstData]));
		}
	}
}
