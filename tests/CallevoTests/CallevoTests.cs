/*
 * Drives the whole program through its main window, answering each modal dialog from a timer, as a
 * user would. Each test starts a window with Start, works the navigator steps, menus and buttons,
 * and queues the windows it expects on a Dialogs object before the click that opens them. Project
 * data is one store per process, held by TableManager: the constructor and Dispose close it, and
 * Close discards a changed project by answering No. Some tests also load a project into the
 * runtime and clear it again in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using CALLEVO;
using CALLEVO.Save;
using CALLEVO.Start;
using CALLEVO.Status;
using CALLEVO.Transfer;
using ObsaTia.Class;
using Xunit;

namespace Tests.CallevoTests
{
	/// <summary>
	/// The program as a user drives it: the main window with a project (new, or the file named on
	/// the command line), its step navigator and pages, and the dialogs they open. One project per
	/// process, so these run in the NPJFactory collection; every dialog is answered by the test.
	/// </summary>
	[Collection("NPJFactory")]
	public class CallevoTests : IDisposable
	{
		/// <summary>
		/// A fresh folder for each test instance, so saved files and their backups never meet those
		/// of another test.
		/// </summary>
		readonly string m_dir = Path.Combine(Path.GetTempPath(), "CallevoTests-" + Guid.NewGuid().ToString("N"));
		MainForm m_form;

		public CallevoTests()
		{
			Directory.CreateDirectory(m_dir);
			// Drops any project left open in the process, so the first window of this test starts
			// from an empty store.
			TableManager.CloseProjectData();
		}

		public void Dispose()
		{
			// The window is closed before its data and folder go, since closing it may still touch
			// the project.
			Close();
			TableManager.CloseProjectData();
			Directory.Delete(m_dir, true);
		}

		/// <summary>
		/// Starts the program as Main does, with the command-line argument file_path.
		/// </summary>
		MainForm Start(string file_path)
		{
			// Only one main window at a time: a window from an earlier Start is closed, its
			// changes discarded, before the next one is made.
			Close();
			m_form = new MainForm(file_path);
			m_form.Show();
			// Lets the new window's pending messages run, so its pages and menus exist before the
			// test looks at them.
			Application.DoEvents();
			return m_form;
		}

		/// <summary>
		/// Ends the program's window, a changed project unsaved (No to the save question). The help
		/// pane's browser is one per process (made once for the one main window), so it is taken
		/// out first and the next window of this test process finds it alive.
		/// </summary>
		void Close()
		{
			// Nothing is left to close when no window was started, or when the test already closed
			// it.
			if (m_form == null || m_form.IsDisposed)
				return;
			// ToArray takes a copy first, because detaching a browser changes the control tree
			// that All is walking.
			foreach (Control browser in All(m_form).Where(c => c.GetType().Name == "StaticWebBrowser").ToArray())
				browser.Parent = null;
			using (new Dialogs().On("MessageBox", d => Dialogs.Press(d, "No")))
				m_form.Close();
		}

		/// <summary>
		/// Depth first, each control before its own children, over every level below root but not
		/// root itself.
		/// </summary>
		static IEnumerable<Control> All(Control root)
		{
			foreach (Control child in root.Controls)
			{
				yield return child;
				foreach (Control grandchild in All(child))
					yield return grandchild;
			}
		}

		static T C<T>(Control root, string name) where T : Control
		{
			// Searches every level; Single throws when the name matches no control, or more than
			// one, so a renamed control fails the test at once.
			return (T)root.Controls.Find(name, true).Single();
		}

		static T Page<T>(Form form) where T : Control
		{
			return form.Controls.OfType<T>().Single();
		}

		/// <summary>
		/// A step of the navigator clicked; the page then shown.
		/// </summary>
		static Control Step(Form form, string button)
		{
			// RadioButton has no PerformClick, so the protected OnClick is raised to make the
			// navigator switch pages.
			Raise(C<RadioButton>(form, button), "OnClick");
			Application.DoEvents();
			// The shown page is taken to be the one visible child docked to fill; any other count
			// of such children makes Single throw.
			return form.Controls.Cast<Control>().Single(c => c.Visible && c.Dock == DockStyle.Fill);
		}

		/// <summary>
		/// A menu of the main window opened (so its items are enabled as they would be shown) and
		/// the item named by its text key.
		/// </summary>
		static MenuItem Menu(Form form, APSTEnv.KeyString menu, APSTEnv.KeyString item)
		{
			MenuItem top = form.Menu.MenuItems.Cast<MenuItem>().Single(m => m.Text == StringManager.GetString(menu));
			// Raising the top menu's popup runs the code that enables or disables its items, so
			// Enabled on the returned item matches what a user would see.
			typeof(MenuItem).GetMethod("OnPopup", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(top, new object[] { EventArgs.Empty });
			return top.MenuItems.Cast<MenuItem>().Single(m => m.Text == StringManager.GetString(item));
		}

		/// <summary>
		/// The Node page, a node added through its Add dialog.
		/// </summary>
		static Control AddNode(Form form)
		{
			Control page = Step(form, "rbeStation");
			using (new Dialogs().On("AddDialog", d => C<Button>(d, "btnRegister").PerformClick()))
				C<Button>(page, "btnStationAdd").PerformClick();
			return page;
		}

		static void Raise(Control control, string on)
		{
			// Calls a protected On… method taking only EventArgs, for controls that give no public
			// way to raise the event.
			typeof(Control).GetMethod(on, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(EventArgs) }, null)
				.Invoke(control, new object[] { EventArgs.Empty });
		}

		/// <summary>
		/// Answers the windows the program opens, in order: each step waits for the topmost window
		/// of the type it names ("MessageBox" for any message box) and acts on it. Every message box
		/// is recorded; one no step names is answered with its first button. If nothing happens for
		/// long, every open window is closed, so no test waits for a user.
		/// </summary>
		class Dialogs : IDisposable
		{
			/// <summary>
			/// A WinForms timer, so Tick runs on the UI thread and keeps firing while a modal
			/// dialog runs its own message loop.
			/// </summary>
			readonly Timer m_timer = new Timer { Interval = 50 };
			readonly Queue<Tuple<string, Action<Form>>> m_steps = new Queue<Tuple<string, Action<Form>>>();
			/// <summary>
			/// Tick sees the same message box on many ticks; this set makes sure each one goes into
			/// Messages once.
			/// </summary>
			readonly HashSet<Form> m_seen = new HashSet<Form>();
			public readonly List<string> Messages = new List<string>();
			/// <summary>
			/// Names of windows closed because nothing acted on them; an empty list means every
			/// window the test expected was answered.
			/// </summary>
			public readonly List<string> Stalled = new List<string>();
			/// <summary>
			/// m_wait counts the ticks still to skip after acting, m_idle the ticks in a row with a
			/// window open but nothing to do.
			/// </summary>
			int m_wait, m_idle;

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

			static bool IsMessageBox(Form f)
			{
				return f.GetType().Name.Contains("MessageBox");
			}

			void Tick(object sender, EventArgs e)
			{
				// After an action, six ticks (about 300 ms at 50 ms each) give the window time to
				// react before the next look.
				if (m_wait > 0) { m_wait--; return; }
				// The last visible form in OpenForms order other than the main window counts as
				// the top one; with none open, the idle count starts again.
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !f.IsDisposed && !(f is MainForm));
				if (top == null) { m_idle = 0; return; }
				if (IsMessageBox(top) && m_seen.Add(top))
				{
					// The box's own text field is read when it has one; otherwise the window title
					// is recorded.
					FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
					Messages.Add(text == null ? top.Text : (string)text.GetValue(top));
				}
				string name = IsMessageBox(top) ? "MessageBox" : top.GetType().Name;
				// Steps must come in the order queued: a window matches only the step at the head
				// of the queue, so a step named out of turn is never run.
				if (m_steps.Count > 0 && m_steps.Peek().Item1 == name)
				{
					Action<Form> act = m_steps.Dequeue().Item2;
					m_wait = 6;
					m_idle = 0;
					// Posted to the window's message loop instead of run inside this Tick, so a
					// dialog opened by the action does not nest inside the timer handler.
					top.BeginInvoke((MethodInvoker)(() => act(top)));
					return;
				}
				if (IsMessageBox(top))
				{
					m_wait = 6;
					// A message box no step names is answered with its leftmost button.
					Button first = top.Controls.OfType<Button>().OrderBy(b => b.Left).First();
					top.BeginInvoke((MethodInvoker)(() => first.PerformClick()));
					return;
				}
				// About 200 ticks, some ten seconds at 50 ms each, with an unanswered non-message
				// window up: every window but the main one is closed and its type name kept in
				// Stalled.
				if (++m_idle > 200)
				{
					m_idle = 0;
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm)).ToArray())
					{
						Stalled.Add(f.GetType().Name);
						f.Close();
					}
				}
			}

			public static void Press(Form form, string text)
			{
				// The mnemonic marker is stripped first, so "OK" matches a button labelled "&OK".
				form.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
			}

			/// <summary>
			/// A key typed into a window: the keyboard's message (WM_KEYDOWN, WM_CHAR) posted to its
			/// focused control, for the window's message loop.
			/// </summary>
			public static void Type(Form form, int msg, int key)
			{
				// The message is posted through Mono's internal XplatUI by reflection, because its
				// PostMessage takes that runtime's own Msg enum, built here from the number.
				Type msg_type = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
				typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic,
					null, new[] { typeof(IntPtr), msg_type, typeof(IntPtr), typeof(IntPtr) }, null)
					.Invoke(null, new object[] { (form.ActiveControl ?? form).Handle, Enum.ToObject(msg_type, msg), (IntPtr)key, IntPtr.Zero });
			}

			/// <summary>
			/// Answers a file dialog (a DialogForm under Mono) with path and its button (Save, Open).
			/// </summary>
			public static void ChooseFile(Form dialog, string path, string button)
			{
				List<Control> all = new List<Control>();
				Action<Control> walk = null;
				walk = c => { foreach (Control child in c.Controls) { all.Add(child); walk(child); } };
				walk(dialog);
				// The first combo box that accepts typed text is taken as the file-name field.
				all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				all.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
			}

			public void Dispose()
			{
				// Stops answering: windows that open after Dispose are left alone.
				m_timer.Stop();
				m_timer.Dispose();
			}
		}

		[Fact]
		public void StartsWithANewProjectAndTheNavigatorShowsEveryPage()
		{
			// An empty argument starts a new project with no file behind it.
			MainForm form = Start("");

			Assert.True(TableManager.IsInitialized);
			Assert.Equal("", APSTManager.NpjFile);
			Assert.Equal(0, TableManager.NPJTables.NodeProperty.Rows.Count);
			Assert.IsType<StartMain>(form.Controls.Cast<Control>().Single(c => c.Visible && c.Dock == DockStyle.Fill));
			Assert.Equal("DradeVia.Station.StationMain", Step(form, "rbeStation").GetType().FullName);
			Assert.Equal("DradeVia.Symbol.SymbolMain", Step(form, "rbeSymbol").GetType().FullName);
			Assert.Equal("DradeVia.Action.ActionMain2", Step(form, "rbeAction").GetType().FullName);
			Assert.IsType<SaveMain>(Step(form, "rbeSave"));
			Assert.IsType<TransferMain>(Step(form, "rbeForword"));
			Assert.IsType<StatusMain>(Step(form, "rbeStatus"));
			Assert.IsType<StartMain>(Step(form, "rbeStart"));
		}

		[Fact]
		public void SavesANewProjectWithItsHistoryAndBackupAndReopensItFromTheCommandLine()
		{
			string path = Path.Combine(m_dir, "line.npx");
			MainForm form = Start("");
			Step(form, "rbeSave");
			using (Dialogs dialogs = new Dialogs()
				.On("DialogForm", d => Dialogs.ChooseFile(d, path, "Save"))
				.On("HistoryInputDialog", d => { C<TextBox>(d, "txtComment").Text = "first cut"; C<Button>(d, "btnRegister").PerformClick(); }))
			{
				// When the save fails, the assertion message lists every message box and stalled
				// window, which shows where it stopped.
				Assert.True(form.Save(true, true), string.Join(" | ", dialogs.Messages.Concat(dialogs.Stalled)));
			}
			Assert.True(File.Exists(path));
			// No backup on the first save, as no file was there yet.
			Assert.False(File.Exists(path + ".bak"));
			Assert.Contains("line.npx", form.Text);
			// The second tab holds the save history; the comment just entered makes its one row.
			C<TabControl>(form, "tcSave").SelectedIndex = 1;
			Application.DoEvents();
			Assert.Equal(1, C<DataGrid>(form, "dgHistory").VisibleRowCount);

			// Saved again in place: the file before it is kept as the backup.
			C<Button>(form, "btnSave").PerformClick();
			Assert.True(File.Exists(path + ".bak"));
			// The project saved last is first in the recent-file list.
			using (RegistryKey recent = Registry.CurrentUser.OpenSubKey(@"software\Peltetro\Pro-Studio EX\Recent File List"))
				Assert.Equal(path, recent.GetValue("File1"));

			form = Start(path);
			Assert.Equal(path, APSTManager.NpjFile);
			// The history comment from the first save is read back from the last row of the log
			// table.
			Assert.Equal("first cut", TableManager.NPJTables.NpjLog.Rows[TableManager.NPJTables.NpjLog.Rows.Count - 1][(int)NpjLogColumn.Commnet]);
			Assert.Equal(path, C<TextBox>(Step(form, "rbeSave"), "txtFullPath").Text);
		}

		[Fact]
		public void TheMenuOpensAProjectUndoesAndRedoesANodeAndSetsTheOptions()
		{
			string path = Path.Combine(m_dir, "menu.npx");
			MainForm form = Start("");
			SaveMain save = (SaveMain)Step(form, "rbeSave");
			// Setting file and folder on the page lets btnSave save without a file dialog.
			save.NPJFile = "menu.npx";
			save.NPJFolder = m_dir;
			C<Button>(form, "btnSave").PerformClick();

			form = Start("");
			using (new Dialogs().On("DialogForm", d => Dialogs.ChooseFile(d, path, "Open")))
				Menu(form, APSTEnv.SMK.APST_MainMenu_FILE, APSTEnv.SMK.APST_MainMenu_FILE_OPEN).PerformClick();
			Assert.Equal(path, APSTManager.NpjFile);
			Control page = form.Controls.Cast<Control>().Single(c => c.Visible && c.Dock == DockStyle.Fill);
			Assert.Equal("DradeVia.Station.StationMain", page.GetType().FullName);

			TreeView tree = C<TreeView>(page, "ucStationTree");
			// Counts the nodes under the tree's top-level entries, the nodes added to the project.
			Func<int> shown = () => tree.Nodes.Cast<TreeNode>().Sum(n => n.Nodes.Count);
			using (new Dialogs().On("AddDialog", d => C<Button>(d, "btnRegister").PerformClick()))
				C<Button>(page, "btnStationAdd").PerformClick();
			Assert.Equal(1, TableManager.NPJTables.NodeProperty.Rows.Count);
			Assert.Equal(1, shown());

			MenuItem undo = Menu(form, APSTEnv.SMK.APST_MainMenu_EDIT, APSTEnv.SMK.APST_MainMenu_EDIT_UNDO);
			Assert.True(undo.Enabled);
			undo.PerformClick();
			Assert.Equal(0, TableManager.NPJTables.NodeProperty.Rows.Count);
			Assert.Equal(0, shown());
			MenuItem redo = Menu(form, APSTEnv.SMK.APST_MainMenu_EDIT, APSTEnv.SMK.APST_MainMenu_EDIT_REDO);
			Assert.True(redo.Enabled);
			redo.PerformClick();
			Assert.Equal(1, TableManager.NPJTables.NodeProperty.Rows.Count);
			Assert.Equal(1, shown());

			// The option form is named twice, with the message box in between: first to pick the
			// transfer mode, then to press OK once the box is answered.
			using (Dialogs dialogs = new Dialogs()
				.On("OptionForm", d => C<RadioButton>(d, "rdNPXDiffTransferMode").Checked = true)
				.On("MessageBox", d => Dialogs.Press(d, "OK"))
				.On("OptionForm", d => C<Button>(d, "btnOK").PerformClick()))
			{
				Menu(form, APSTEnv.SMK.APST_MainMenu_CONFIGURE, APSTEnv.SMK.APST_MainMenu_CONFIGURE_OPTION).PerformClick();
				Assert.Empty(dialogs.Stalled);
			}
			T_ProjectCommon common = new T_ProjectCommon();
			common.SetRow();
			Assert.True(common.NPXDiffTransferMode);
			// The main window is enabled again once the options dialog has closed.
			Assert.True(form.Enabled);
		}

		[Fact]
		public void NewAsksToSaveAChangedProjectAndCancelKeepsIt()
		{
			MainForm form = Start("");
			AddNode(form);
			MenuItem file_new = Menu(form, APSTEnv.SMK.APST_MainMenu_FILE, APSTEnv.SMK.APST_MainMenu_FILE_NEW);
			using (Dialogs dialogs = new Dialogs().On("MessageBox", d => Dialogs.Press(d, "Cancel")))
			{
				file_new.PerformClick();
				// Cancel on the save question stops New, so the added node is kept.
				Assert.Equal(new[] { "Save the changes to the project file?" }, dialogs.Messages);
			}
			Assert.Equal(1, TableManager.NPJTables.NodeProperty.Rows.Count);

			// No discards the change and New empties the project.
			using (new Dialogs().On("MessageBox", d => Dialogs.Press(d, "No")))
				file_new.PerformClick();
			Assert.Equal(0, TableManager.NPJTables.NodeProperty.Rows.Count);
			using (Dialogs dialogs = new Dialogs())
			{
				// An unchanged project is replaced without any question.
				file_new.PerformClick();
				Assert.Empty(dialogs.Messages);
			}
		}

		[Fact]
		public void AnITypedIntoTheNodeDeleteQuestionDoesNothingAndEscapeAnswersNo()
		{
			MainForm form = Start("");
			Control page = AddNode(form);
			// Both steps name the same box: a character 'i' is posted first, then Escape as a key
			// press.
			using (Dialogs dialogs = new Dialogs()
				.On("MessageBox", d => Dialogs.Type(d, 0x102, 'i'))
				.On("MessageBox", d => Dialogs.Type(d, 0x100, (int)Keys.Escape)))
			{
				C<Button>(page, "btnStationDelete").PerformClick();
				// One message only: the 'i' did not close the box, and the box Escape answers is
				// still that first one.
				Assert.Single(dialogs.Messages);
			}
			Assert.False(form.IsDisposed);
			Assert.Equal(1, TableManager.NPJTables.NodeProperty.Rows.Count);
		}

		[Fact]
		public void TheNodeStepClickedDuringANodeEditKeepsTheEdit()
		{
			MainForm form = Start("");
			Control page = AddNode(form);
			Button add = C<Button>(page, "btnStationAdd");
			C<TextBox>(page, "ptxtStationName").Text = "Press1";
			// While a node is being edited, Add is disabled.
			Assert.False(add.Enabled);

			// Clicking the step already shown leaves the page and its unsaved edit as they were.
			Step(form, "rbeStation");
			Assert.Equal("Press1", C<TextBox>(page, "ptxtStationName").Text);
			// Yes to the question on Cancel ends the edit, and Add is enabled again.
			using (new Dialogs().On("MessageBox", d => Dialogs.Press(d, "Yes")))
				C<Button>(page, "btnCancel").PerformClick();
			Assert.True(add.Enabled);
		}

		[Fact]
		public void TheLicenceCheckKeepsTheProductInTrialAndMarksTheSavedFileProvisional()
		{
			string path = Path.Combine(m_dir, "trial.npx");
			MainForm form = Start("");
			SaveMain save = (SaveMain)Step(form, "rbeSave");
			save.NPJFile = "trial.npx";
			save.NPJFolder = m_dir;
			C<Button>(form, "btnSave").PerformClick();

			Assert.False(APSTManager.IsProduct);
			Start(path);
			T_VersionInfo version = new T_VersionInfo();
			version.Row = TableManager.NPJTables.VersionInfo.Rows[0];
			// Only the 0x80 bit of Provisional is checked: set while the product is not licensed.
			Assert.Equal(0x80, version.Provisional & 0x80);
		}

		[Fact]
		public void ASavePasswordIsDemandedAndAWrongOneRefused()
		{
			MainForm form = Start("");
			SaveMain save = (SaveMain)Step(form, "rbeSave");
			save.NPJFile = "locked.npx";
			save.NPJFolder = m_dir;
			using (Dialogs dialogs = new Dialogs()
				.On("SavePassWordEditDialog", d =>
				{
					C<TextBox>(d, "txtNewPassWord").Text = "s3cret";
					C<TextBox>(d, "txtSurePassWord").Text = "s3cret";
					C<Button>(d, "btnChange").PerformClick();
				}))
			{
				// Ticking the password box opens the dialog that sets a new save password, entered
				// twice.
				Raise(C<CheckBox>(form, "chkPassWord"), "OnClick");
				Assert.Empty(dialogs.Stalled);
			}
			T_ProjectCommon common = new T_ProjectCommon();
			common.SetRow();
			Assert.Equal("s3cret", common.NpjSavePassword);

			using (Dialogs dialogs = new Dialogs()
				.On("SavePassWordInputDialog", d => { C<TextBox>(d, "txtPassWord").Text = "guess"; C<Button>(d, "btnOK").PerformClick(); })
				.On("MessageBox", d => Dialogs.Press(d, "OK"))
				.On("SavePassWordInputDialog", d => C<Button>(d, "btnCancel").PerformClick()))
			{
				// Wrong password, its error box, then Cancel on the second prompt: Save gives
				// false and writes nothing.
				Assert.False(form.Save(false, false));
				Assert.Single(dialogs.Messages);
				Assert.Empty(dialogs.Stalled);
			}
			Assert.False(File.Exists(Path.Combine(m_dir, "locked.npx")));

			using (Dialogs dialogs = new Dialogs()
				.On("SavePassWordInputDialog", d => { C<TextBox>(d, "txtPassWord").Text = "s3cret"; C<Button>(d, "btnOK").PerformClick(); }))
				Assert.True(form.Save(false, false), string.Join(" | ", dialogs.Messages.Concat(dialogs.Stalled)));
			Assert.True(File.Exists(Path.Combine(m_dir, "locked.npx")));
		}

		[Fact]
		public void NoToTheVersionRaiseThatTagDataNeedsLeavesTheProjectUnsaved()
		{
			MainForm form = Start("");
			SaveMain save = (SaveMain)Step(form, "rbeSave");
			save.NPJFile = "tagged.npx";
			save.NPJFolder = m_dir;
			C<Button>(form, "btnSave").PerformClick();

			// A node with tag data needs a newer project version than the saved one: the save asks.
			AddNode(form);
			T_NodeProperty node = new T_NodeProperty();
			// The node just added is the only row, so its NodeID is read from row 0.
			node.SetRow((int)TableManager.NPJTables.NodeProperty.Rows[0]["NodeID"]);
			node.TagDataID = 1;
			using (Dialogs dialogs = new Dialogs().On("MessageBox", d => Dialogs.Press(d, "No")))
			{
				Assert.False(form.Save(false, false));
				Assert.Single(dialogs.Messages);
			}
		}

		[Fact]
		public void TheTransferPageListsTheNodesAndReportsThatNoneIsReachable()
		{
			MainForm form = Start("");
			// The three nodes are added between SelfOpStart and SelfOpEnd.
			TableManager.NPJTables.SelfOpStart();
			for (int i = 0; i < 3; i++)
				new T_NodeProperty().AddNewEx(NodeTypeNumberEx.EX_GP3000);
			TableManager.NPJTables.SelfOpEnd();
			SaveMain save = (SaveMain)Step(form, "rbeSave");
			save.NPJFile = "sent.npx";
			save.NPJFolder = m_dir;
			C<Button>(form, "btnSave").PerformClick();

			Control page = Step(form, "rbeForword");
			ListView nodes = C<ListView>(page, "lvNode");
			Assert.Equal(3, nodes.Items.Count);
			// The third row's status before any button acts, to compare against later.
			string unconfirmed = nodes.Items[2].SubItems[2].Text;
			string interrupted = StringManager.GetString(APSTEnv.SMK.NodeStatus_Interrupted);
			Assert.NotEqual(interrupted, unconfirmed);
			// Each button acts on the one ticked row alone: with no device on the network, that row
			// is marked interrupted and the next one, not ticked, keeps its status.
			string[] buttons = { "btnOnLineCheck", "btnTransfer", "btnErase" };
			try
			{
				for (int i = 0; i < buttons.Length; i++)
				{
					// Round i ticks row i alone.
					for (int j = 0; j < nodes.Items.Count; j++)
						nodes.Items[j].Checked = i == j;
					using (Dialogs dialogs = new Dialogs())
					{
						C<Button>(page, buttons[i]).PerformClick();
						if (i == 0)
							Assert.Contains("No device answers", dialogs.Messages[1]);
					}
					Assert.Equal(interrupted, nodes.Items[i].SubItems[2].Text);
					if (i + 1 < nodes.Items.Count)
						Assert.Equal(unconfirmed, nodes.Items[i + 1].SubItems[2].Text);
				}
			}
			finally
			{
				// An empty path loads no project, so the runtime is left with nothing loaded for
				// the next test.
				LibWrap.EasyLoadNetworkProjectWithErrorMessageW("");
			}
		}

		[Fact]
		public void AScreenFileChangedSinceItsImportIsOfferedWhenTheProgramStartsWithTheProject()
		{
			string path = Path.Combine(m_dir, "linked.npx"), prw = Path.Combine(m_dir, "line1.prw");
			// Its node line names no start-up machine or device.
			File.WriteAllLines(prw, new[] { "node\t0\t0\t0\t0\t\t\t0", "driver\tFTK_FBS\t\t\t0\t1\t0\t64\t1", "plc\tPLC1\t\t0\t1\t0\t0", "symbol\tStart\tM100\t1\t0\t1" });
			MainForm form = Start("");
			TableManager.NPJTables.SelfOpStart();
			T_NodeProperty agp = new T_NodeProperty();
			agp.AddNewEx(NodeTypeNumberEx.EX_GP3000);
			agp.ScreenDataLink = agp.ScreenDataUpdate = true;
			agp.ScreenData = prw;
			// The recorded import is long before the file just written, so the screen file counts
			// as changed since import.
			agp.ImportDate = "2000-01-01 00:00:00 2000-01-01 00:00:00 OK        ";
			TableManager.NPJTables.SelfOpEnd();
			SaveMain save = (SaveMain)Step(form, "rbeSave");
			save.NPJFile = "linked.npx";
			save.NPJFolder = m_dir;
			C<Button>(form, "btnSave").PerformClick();

			// Yes to the update; the node is registered with the start-up machine the Node page gives.
			using (Dialogs dialogs = new Dialogs())
			{
				// The new window starts with the saved project; with no steps queued, each message
				// box gets its leftmost button.
				Start(path);
				Assert.Equal(StringManager.GetString(APSTEnv.SMK.ObsaTia_PrwImportManager_AutoImportMessage, agp.My), dialogs.Messages[0]);
			}
			agp.SetRow(agp.NodeID);
			// After the update, the node's start-up machine is PLC1, the machine named in the
			// screen file.
			Assert.Equal("PLC1", T_ConnectPLC.GetMachineName(agp.SystemAreaMachineID));
		}

		[Fact]
		public void TheStatusPageLoadsTheProjectIntoTheRuntimeAndReportsThatMonitorsCannotStart()
		{
			string path = Path.Combine(m_dir, "watched.npx");
			MainForm form = Start("");
			SaveMain save = (SaveMain)Step(form, "rbeSave");
			save.NPJFile = "watched.npx";
			save.NPJFolder = m_dir;
			C<Button>(form, "btnSave").PerformClick();

			Control page = Step(form, "rbeStatus");
			try
			{
				using (Dialogs dialogs = new Dialogs())
				{
					C<Button>(page, "btnStatusMonitor").PerformClick();
					// Two message boxes come up before the test goes on, each answered with its
					// leftmost button.
					Assert.Equal(2, dialogs.Messages.Count);
				}
				string loaded;
				int build;
				// The runtime now reports this project as the one it has loaded.
				Assert.True(UnManageDLLCaller.IsProServerRunning(out loaded, out build));
				Assert.Equal(path, loaded);
				Assert.Equal(path, C<Label>(page, "lblServerFile").Text);
			}
			finally
			{
				LibWrap.EasyLoadNetworkProjectWithErrorMessageW("");
			}
		}

		[Fact]
		public void TheOptionsDialogReadsAndWritesItsSettings()
		{
			const string environment = @"SOFTWARE\Peltetro\Pro-Server EX\Environment";
			Start("");
			object before = null;
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(environment))
				if (key != null)
					before = key.GetValue("UpdateStartupCheck");
			try
			{
				using (Dialogs dialogs = new Dialogs()
					.On("OptionForm", d =>
					{
						C<CheckBox>(d, "cbxUpdate").Checked = false;
						C<RadioButton>(d, "rdNPXDiffTransferMode").Checked = true;
					})
					.On("MessageBox", d => Dialogs.Press(d, "OK"))
					.On("OptionForm", d => C<Button>(d, "btnOK").PerformClick()))
				{
					new OptionForm().ShowDialog();
					Assert.Single(dialogs.Messages);
				}
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(environment))
					Assert.Equal(0, key.GetValue("UpdateStartupCheck"));
				T_ProjectCommon common = new T_ProjectCommon();
				common.SetRow();
				Assert.True(common.NPXDiffTransferMode);

				bool update = true, diff = false;
				// A second dialog, cancelled, only reads back the values the first one stored.
				using (new Dialogs().On("OptionForm", d =>
				{
					update = C<CheckBox>(d, "cbxUpdate").Checked;
					diff = C<RadioButton>(d, "rdNPXDiffTransferMode").Checked;
					C<Button>(d, "btnCancel").PerformClick();
				}))
					new OptionForm().ShowDialog();
				Assert.False(update);
				Assert.True(diff);
			}
			finally
			{
				using (RegistryKey key = Registry.LocalMachine.CreateSubKey(environment))
					key.SetValue("UpdateStartupCheck", before ?? 1);
			}
		}

		[Fact]
		public void TheStartPageShowsAnInformationText()
		{
			MainForm form = Start("");
			string shown = null;
			using (Dialogs dialogs = new Dialogs().On("InfoDialog", d =>
			{
				shown = C<RichTextBox>(d, "rtbInfo").Text;
				// The information dialog takes its title from the label clicked.
				Assert.Equal(C<Label>(form, "lblCommunication").Text, d.Text);
				C<Button>(d, "btnOK").PerformClick();
			}))
			{
				Raise(C<Label>(form, "lblCommunication"), "OnClick");
				// No message box opens, only the information dialog.
				Assert.Empty(dialogs.Messages);
			}
			Assert.StartsWith("Communication", shown);
			Assert.Contains("Nodes exchange data", shown);
		}
	}
}
