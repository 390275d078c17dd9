using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;

namespace Tests.PrivatoTests
{
	/// <summary>
	/// The tests answer whatever dialog is open, so nothing else may run beside them.
	/// </summary>
	[CollectionDefinition("PrivatoDialogs", DisableParallelization = true)]
	public class PrivatoDialogsCollection { }

	/// <summary>
	/// Driver PRIVATO (soft PLC) through the host as the program loads it: DriverManager on
	/// bin/Protocol with the driver stand-in's store. The variable file is made on the machine page
	/// and edited in its dialogs, which the tests fill in from a timer while they are open.
	/// </summary>
	[Collection("PrivatoDialogs")]
	public class PrivatoTests
	{
		static uint s_id = 2600;

		static DriverManager NewManager(out uint id)
		{
			id = s_id++;
			var dm = new DriverManager();
			Assert.Equal(0u, dm.Initialize(Path.Combine(TestBin.Dir, "Protocol")));
			Assert.Equal(0u, dm.CreateDriver(id, "PRIVATO"));
			return dm;
		}

		/// <summary>
		/// A type of the driver assembly the host loaded.
		/// </summary>
		static Type DriverType(string name)
		{
			return AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "PRIVATOGUI").GetType("BradeVel.Drivers.PRIVATO." + name);
		}

		static T C<T>(Control root, string name) where T : Control
		{
			return (T)root.Controls.Find(name, true)[0];
		}

		static void Click(Control root, string button)
		{
			C<Button>(root, button).PerformClick();
		}

		/// <summary>
		/// Answers the dialogs as they come up, in order: each step waits until the topmost open
		/// window is the one it expects (form type name or message box title), then acts on it
		/// (clicks are posted, so a dialog they open runs its own loop). Any other message box is
		/// cancelled, and a dialog no step takes within 10 s is cancelled too, so nothing can hang;
		/// Messages keeps what the boxes said.
		/// </summary>
		class Dialogs : IDisposable
		{
			readonly Timer m_timer = new Timer { Interval = 50 };
			readonly Queue<Tuple<string, Action<Form>>> m_steps = new Queue<Tuple<string, Action<Form>>>();
			readonly HashSet<Form> m_answered = new HashSet<Form>();
			DateTime m_lastStep = DateTime.Now;
			// The form last acted on. A dialog closed leaves the open forms before its ShowDialog
			// returns (while its handle lives), and the form below is not acted on until its caller
			// has taken the dialog's result.
			Form m_acted;
			public readonly List<string> Messages = new List<string>();

			public Dialogs()
			{
				m_timer.Tick += Tick;
				m_timer.Start();
			}

			public Dialogs On(string what, Action<Form> act)
			{
				m_steps.Enqueue(Tuple.Create(what, act));
				return this;
			}

			public Dialogs Answer(string title, DialogResult result)
			{
				return On(title, f => f.DialogResult = result);
			}

			public bool Done { get { return m_steps.Count == 0; } }

			static bool IsMessageBox(Form f)
			{
				return f.GetType().FullName.Contains("MessageBox");
			}

			static string MessageText(Form f)
			{
				return string.Join(" ", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
					.Where(fi => fi.FieldType == typeof(string)).Select(fi => (string)fi.GetValue(f)).Where(s => !string.IsNullOrEmpty(s)));
			}

			void Tick(object sender, EventArgs e)
			{
				if (m_acted != null && m_acted.IsHandleCreated && !Application.OpenForms.Cast<Form>().Contains(m_acted)) return;
				Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !f.IsDisposed && f.Modal);
				if (top == null) return;
				if (DateTime.Now - m_lastStep > TimeSpan.FromSeconds(10))
				{
					Messages.Add("stuck at " + top.Text);
					m_lastStep = DateTime.Now;
					top.DialogResult = DialogResult.Cancel;
					return;
				}
				if (m_answered.Contains(top)) return;
				bool box = IsMessageBox(top);
				if (m_steps.Count > 0 && (box ? top.Text : top.GetType().Name) == m_steps.Peek().Item1)
				{
					if (box)
					{
						m_answered.Add(top);
						Messages.Add(top.Text + ": " + MessageText(top));
					}
					Form f = top;
					m_acted = f;
					m_lastStep = DateTime.Now;
					Action<Form> act = m_steps.Dequeue().Item2;
					f.BeginInvoke((MethodInvoker)(() => act(f)));
				}
				else if (box)
				{
					m_answered.Add(top);
					Messages.Add("unexpected " + top.Text + ": " + MessageText(top));
					top.DialogResult = DialogResult.Cancel;
				}
			}

			public void Dispose()
			{
				m_timer.Stop();
				m_timer.Dispose();
			}
		}

		/// <summary>
		/// The node's machine page on a shown form with variable data switched on.
		/// </summary>
		static Form ShowMachinePage(DriverManager dm, uint id, out IDriverControl page)
		{
			page = dm.NewGUI(id, "guimachinesio");
			var form = new Form();
			form.Controls.Add(page.Control);
			form.Show();
			// As a click does (Mono raises CheckStateChanged only for CheckState).
			C<CheckBox>(form, "cbVariableData").CheckState = CheckState.Checked;
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// "New" on the machine page: the file is created, edited in the variable list by edit (then
		/// OK and Yes to saving), and the page's OK stores it.
		/// </summary>
		static Dialogs NewVarFile(DriverManager dm, uint id, Action<Dialogs> edit)
		{
			IDriverControl page;
			Form host = ShowMachinePage(dm, id, out page);
			var dialogs = new Dialogs();
			dialogs.Answer("New Variable File", DialogResult.Yes);
			edit(dialogs);
			dialogs.On("VAREntryList", f => Click(f, "btOK"))
				.Answer("Save Variable File", DialogResult.Yes);
			using (dialogs)
			{
				Click(host, "btVARFileNew");
				Assert.True(dialogs.Done, string.Join("\n", dialogs.Messages));
			}
			Assert.Equal(0u, page.UpdateData(true));
			host.Close();
			return dialogs;
		}

		static Action<Form> ListType(int type, string button)
		{
			return f =>
			{
				C<ComboBox>(f, "cbListType").SelectedIndex = type;
				Click(f, button);
			};
		}

		static void AddWorksheet(Dialogs d, string resource, string sheet)
		{
			d.On("VAREntryList", ListType(3, "btAdd")).On("WorkSheet", f =>
			{
				C<TextBox>(f, "tbResource").Text = resource;
				C<TextBox>(f, "tbWorksheet").Text = sheet;
				Click(f, "btOK");
			});
		}

		static void AddVariable(Dialogs d, string name, string type, string address)
		{
			d.On("VAREntryList", ListType(0, "btAdd")).On("VarEdit", f =>
			{
				C<TextBox>(f, "tbVarName").Text = name;
				C<ComboBox>(f, "cbDataType").SelectedItem = type;
				C<TextBox>(f, "tbAddress").Text = address;
				Click(f, "btOK");
			});
		}

		/// <summary>
		/// The names the variable list shows for a list type (variables of the selected worksheet,
		/// structures, arrays, worksheets), with the members under each.
		/// </summary>
		static string Tree(Form list, int type)
		{
			C<ComboBox>(list, "cbListType").SelectedIndex = type;
			return Nodes(C<TreeView>(list, "tvEntryList").Nodes, ",");
		}

		static string Nodes(TreeNodeCollection nodes, string sep)
		{
			return string.Join(sep, nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "(" + Nodes(n.Nodes, " ") + ")" : "")));
		}

		/// <summary>
		/// Opens the node's file in the variable list, reads what it shows, and closes it.
		/// </summary>
		static string[] ReopenAndRead(DriverManager dm, uint id)
		{
			IDriverControl page;
			Form host = ShowMachinePage(dm, id, out page);
			string[] shown = null;
			using (var d = new Dialogs().On("VAREntryList", f =>
			{
				shown = new[] { C<TextBox>(f, "tbVarFileName").Text, Tree(f, 0), Tree(f, 1), Tree(f, 2), Tree(f, 3) };
				Click(f, "btCancel");
			}))
			{
				Click(host, "btVARFileEdit");
				Assert.True(d.Done);
			}
			host.Close();
			return shown;
		}

		[Fact]
		public void MachinePageCreatesAVariableFileThatReopensWithItsContent()
		{
			uint id;
			DriverManager dm = NewManager(out id);
			try
			{
				NewVarFile(dm, id, d =>
				{
					AddWorksheet(d, "RES1", "Main");
					AddVariable(d, "Speed", "INT", "%MW1.100");
					d.On("VAREntryList", ListType(1, "btAdd")).On("DataType", f =>
					{
						C<TextBox>(f, "tbDataType").Text = "Point";
						var rows = (DataTable)C<DataGrid>(f, "dgDataTypeMembers").DataSource;
						rows.Rows.Add("X", "INT");
						rows.Rows.Add("Ready", "BOOL");
						Click(f, "btOK");
					});
					d.On("VAREntryList", ListType(2, "btAdd")).On("Array", f =>
					{
						C<TextBox>(f, "tbArray").Text = "Points";
						C<ComboBox>(f, "cbDataType").SelectedItem = "Point";
						C<NumericUpDown>(f, "udEnd").Value = 2;
						Click(f, "btOK");
					});
					AddVariable(d, "Line", "Points", "%MW1.200");
				});

				// The node now uses file 1; the driver keeps its use count and name.
				Assert.Equal((short)1, dm[id, "[node],model"]);
				Assert.Equal("1,VARDATA1", dm[id, "extfile@model1"]);
				Assert.Contains("Variable file=VARDATA1", (string)dm[id, "[node,summary]"]);

				Assert.Equal(new[] { "VARDATA1", "Line([0](X Ready) [1](X Ready) [2](X Ready)),Speed", "Point", "Points", "RES1.Main" }, ReopenAndRead(dm, id));
			}
			finally
			{
				dm.Terminate();
			}
		}

		/// <summary>
		/// An import as the Import button runs it once the file is picked (the file picker itself is
		/// left out): the import, then the list redrawn.
		/// </summary>
		static void Import(Form list, string file)
		{
			Type t = list.GetType();
			BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
			((OpenFileDialog)t.GetField("ImportFileDialog", flags).GetValue(list)).FileName = file;
			Assert.Equal("SUCCESS", t.GetMethod("ImportFile", flags).Invoke(list, null).ToString());
			t.GetMethod("DrawTree", flags, null, new[] { typeof(int) }, null).Invoke(list, new object[] { C<ComboBox>(list, "cbListType").SelectedIndex });
		}

		[Fact]
		public void CsvAndIecImportsAddVariablesAndTypesAndRefuseABadLine()
		{
			string csv = Path.Combine(Path.GetTempPath(), "privato-" + Guid.NewGuid() + ".csv");
			string iec = Path.ChangeExtension(csv, ".iec");
			File.WriteAllText(csv, "Variable,POU/Worksheet,Datatype,I/O Address,Comment,Blocktype\n"
				+ "Speed,POE\\RES1\\Main.VB,INT,%MW1.100,motor speed,VAR_GLOBAL\n"
				+ "Run,POE\\RES1\\Main.VB,BOOL,%IX1.5,,VAR_GLOBAL\n"
				+ "Temp,POE\\RES1\\Main.VB,FLOAT99,%MW1.102,,VAR_GLOBAL\n"
				+ "Other,POE\\RES1\\Main.VB,INT,%MW1.104,,VAR_EXTERNAL\n");
			File.WriteAllText(iec, "TYPE\n  Point : STRUCT\n    X : INT;\n    Y : INT;\n  END_STRUCT;\n"
				+ "  Line3 : ARRAY[0..2] OF Point;\n  Bad : STRUCT\n    Z : NOSUCHTYPE;\n  END_STRUCT;\nEND_TYPE\n");
			uint id;
			DriverManager dm = NewManager(out id);
			try
			{
				string[] shown = null;
				Dialogs d = NewVarFile(dm, id, dlg => dlg
					.On("VAREntryList", f => Import(f, csv))
					.Answer("CSV Import", DialogResult.Yes)	// with comments
					.Answer("CSV Import", DialogResult.No)	// no log of the refused line
					.On("VAREntryList", f => Import(f, iec))
					.Answer("IEC Import", DialogResult.No)
					.On("VAREntryList", f => shown = new[] { Tree(f, 0), Tree(f, 1), Tree(f, 2), Tree(f, 3) }));

				Assert.Contains(d.Messages, m => m.Contains("2 variable(s) imported.") && m.Contains("1 line(s) could not be imported."));
				Assert.Contains(d.Messages, m => m.Contains("2 data type(s) imported.") && m.Contains("1 data type(s) could not be imported."));
				Assert.Equal(new[] { "Run,Speed", "Point", "Line3", "RES1.Main" }, shown);
				Assert.Equal("Run,Speed", ReopenAndRead(dm, id)[1]);
			}
			finally
			{
				dm.Terminate();
				File.Delete(csv);
				File.Delete(iec);
			}
		}

		static Dialogs NewVarFileWithTwoVariables(DriverManager dm, uint id)
		{
			return NewVarFile(dm, id, d =>
			{
				AddWorksheet(d, "RES1", "Main");
				AddVariable(d, "Speed", "INT", "%MW1.100");
				AddVariable(d, "Run", "BOOL", "%IX1.5");
			});
		}

		[Fact]
		public void DevicePageListsTheVariablesAndWritesTheAddress()
		{
			uint id;
			DriverManager dm = NewManager(out id);
			try
			{
				NewVarFileWithTwoVariables(dm, id);
				// As the host opens the page: a driver given the node's model and, under the key the
				// driver names, the archive of its files.
				uint node = s_id++;
				Assert.Equal(0u, dm.CreateDriver(node, "PRIVATO"));
				dm[node, "dev,model"] = "1";
				dm[node, (string)dm[node, "extfileentry"]] = dm[id, (string)dm[id, "extfileentry"]];
				IDriverControl page = dm.NewGUI(node, "guiworddevice");
				Control c = page.Control;
				Assert.Equal(new object[] { "RES1.Main" }, C<ComboBox>(c, "cbWorksheet").Items.Cast<object>());
				Assert.Equal("Run,Speed", Nodes(C<TreeView>(c, "tvEntryList").Nodes, ","));
				// Bits are no word device: BOOL is greyed.
				Assert.Equal(System.Drawing.Color.LightGray, C<TreeView>(c, "tvEntryList").Nodes[0].ForeColor);

				bool closed = false;
				page.Closed += (s, e) => closed = true;
				C<ComboBox>(c, "ComboDeviceType").SelectedItem = "%MW1.";
				C<TextBox>(c, "EditAddress").Text = "120";
				Click(c, "BtnEnt");
				Assert.True(closed);
				Assert.Equal("%MW1.120", dm[node, "dev,address"]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		/// <summary>
		/// An input or output address stored without a station (station 0) opens in the device page
		/// and in the variable's address picker, and Enter keeps it; a station box cleared is
		/// refused on Enter.
		/// </summary>
		[Fact]
		public void AnIoAddressWithoutStationOpensInTheAddressPages()
		{
			uint id;
			DriverManager dm = NewManager(out id);
			try
			{
				string picked = null;
				NewVarFile(dm, id, d =>
				{
					AddWorksheet(d, "RES1", "Main");
					d.On("VAREntryList", ListType(0, "btAdd")).On("VarEdit", f =>
					{
						C<TextBox>(f, "tbVarName").Text = "Level";
						C<ComboBox>(f, "cbDataType").SelectedItem = "INT";
						C<TextBox>(f, "tbAddress").Text = "%IW12";
						Click(f, "btAddress");
					}).On("DirectAddress", f =>
					{
						picked = C<ComboBox>(f, "ComboDeviceType").Text + "|" + C<TextBox>(f, "EditAddress").Text;
						Click(f, "BtnEnt");
					}).On("VarEdit", f => Click(f, "btOK"));
				});
				Assert.Equal("%IW|12", picked);

				uint node = s_id++;
				Assert.Equal(0u, dm.CreateDriver(node, "PRIVATO"));
				dm[node, "dev,model"] = "1";
				dm[node, "dev,address"] = "%IW12";
				IDriverControl page = dm.NewGUI(node, "guiworddevice");
				Control c = page.Control;
				Assert.Equal("12", C<TextBox>(c, "EditAddress").Text);
				bool closed = false;
				page.Closed += (s, e) => closed = true;
				DriverPages.Type(C<NumericUpDown>(c, "udCPUNo"), "");
				Click(c, "BtnEnt");
				Assert.False(closed);
				C<NumericUpDown>(c, "udCPUNo").Text = "0";
				Click(c, "BtnEnt");
				Assert.True(closed);
				Assert.Equal("%IW12", dm[node, "dev,address"]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		/// <summary>
		/// The program's host gives back the variable file made on a node's machine page with the
		/// machine (the text and number the node keeps), and the device picker given it lists the
		/// file's variables.
		/// </summary>
		[Fact]
		public void TheMachinePageGivesBackItsVariableFileForTheDevicePicker()
		{
			int model = 0, extID = 0;
			string info = "", summary = "", ext = "";
			var d = new Dialogs().On("Form", f =>
			{
				C<CheckBox>(f, "cbVariableData").CheckState = CheckState.Checked;
				Click(f, "btVARFileNew");
			}).Answer("New Variable File", DialogResult.Yes);
			AddWorksheet(d, "RES1", "Main");
			AddVariable(d, "Speed", "INT", "%MW1.100");
			d.On("VAREntryList", f => Click(f, "btOK")).Answer("Save Variable File", DialogResult.Yes).Answer("Form", DialogResult.OK);
			using (d)
				Assert.True(ObsaTia.Class.APSTManager.MDC.ShowMachineGUIControl(null, "PRIVATO", 0, "", ref model, ref info, ref summary, ref ext, ref extID, 0, 0));
			// A new driver, as after a restart, with the node's file only.
			ObsaTia.Class.APSTManager.MDC.DriverAllRelease();
			int no;
			IDriverControl page = ObsaTia.Class.APSTManager.MDC.GetDeviceControl("PRIVATO", ObsaTia.Class.DeviceTypeNumber.OTHER, "", out no, new ObsaTia.Class.PDrvConPoint(extID, (ushort)model, 0), 0);
			ObsaTia.Class.APSTManager.MDC.DriverAllRelease();
			Assert.Equal("Speed", Nodes(C<TreeView>(page.Control, "tvEntryList").Nodes, ","));
		}

		/// <summary>
		/// With renames supported by the host, a variable added to the node's file reports the file
		/// changed (-1), not renamed only (-2).
		/// </summary>
		[Fact]
		public void AVariableAddedWhereRenamesAreSupportedReportsTheFileChanged()
		{
			uint id;
			DriverManager dm = NewManager(out id);
			try
			{
				NewVarFile(dm, id, d => AddWorksheet(d, "RES1", "Main"));
				dm[id, "supportexpansion"] = "1";
				IDriverControl page;
				Form host = ShowMachinePage(dm, id, out page);
				var dialogs = new Dialogs();
				AddVariable(dialogs, "Speed", "INT", "%MW1.100");
				dialogs.On("VAREntryList", f => Click(f, "btOK")).Answer("Save Variable File", DialogResult.Yes);
				using (dialogs)
				{
					Click(host, "btVARFileEdit");
					Assert.True(dialogs.Done, string.Join("\n", dialogs.Messages));
				}
				Assert.Equal(0u, page.UpdateData(true));
				host.Close();
				Assert.Equal((short)-1, dm[id, "[node],model"]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		[Fact]
		public void NodesOnTheModelCountUpAndTheLastOneGoneDeletesTheFile()
		{
			uint id;
			DriverManager dm = NewManager(out id);
			try
			{
				NewVarFile(dm, id, d => AddWorksheet(d, "RES1", "Main"));
				Assert.Equal("1,VARDATA1", dm[id, "extfile@model1"]);
				// The host has no NodeAdded; the driver's own DriverProperty shares the driver table.
				var drv = (DriverProperty)Activator.CreateInstance(DriverType("DriverProperty"));
				Assert.Equal(0u, drv.NodeAdded(id, 1));
				Assert.Equal("2,VARDATA1", dm[id, "extfile@model1"]);
				// "New" cancelled in the variable list leaves the node on its file, counted.
				IDriverControl page;
				Form host = ShowMachinePage(dm, id, out page);
				using (var d = new Dialogs().Answer("New Variable File", DialogResult.Yes).On("VAREntryList", f => Click(f, "btCancel")))
				{
					Click(host, "btVARFileNew");
					Assert.True(d.Done, string.Join("\n", d.Messages));
					Assert.Equal(0u, page.UpdateData(true));
				}
				host.Close();
				Assert.Equal((short)1, dm[id, "[node],model"]);
				Assert.Equal("2,VARDATA1", dm[id, "extfile@model1"]);

				Assert.Equal(0u, dm.NodeDeleted(id, 1));
				Assert.Equal("1,VARDATA1", dm[id, "extfile@model1"]);
				using (var d = new Dialogs().Answer("Delete Variable File", DialogResult.OK))
				{
					Assert.Equal(0u, dm.NodeDeleted(id, 1));
					Assert.True(d.Done);
				}
				Assert.Equal("0,", dm[id, "extfile@model1"]);
				ulong size;
				byte[] data;
				dm.GetExtFileData(id, 1, out size, out data);
				Assert.Equal(72, data.Length);
				Assert.Equal(0u, BitConverter.ToUInt32(data, 68));
			}
			finally
			{
				dm.Terminate();
			}
		}

		[Fact]
		public void PrivatoXmlBesideTheDriverLimitsTheVariableCount()
		{
			string xml = Path.Combine(TestBin.Dir, "Protocol", "PRIVATO", "PRIVATO.xml");
			uint id;
			DriverManager dm = NewManager(out id);
			try
			{
				// The settings file as the driver's own settings class writes it.
				Type settings = DriverType("XMLFile").GetNestedTypes()[0];
				object limits = Activator.CreateInstance(settings);
				settings.GetField("MaxVARCount").SetValue(limits, 1);
				settings.GetField("MaxEXTFileSize").SetValue(limits, 512u);
				using (var stream = File.Create(xml))
					new System.Xml.Serialization.XmlSerializer(settings).Serialize(stream, limits);

				string shown = null;
				Dialogs d = NewVarFile(dm, id, dlg =>
				{
					AddWorksheet(dlg, "RES1", "Main");
					AddVariable(dlg, "Speed", "INT", "%MW1.100");
					AddVariable(dlg, "Run", "BOOL", "%IX1.5");
					dlg.Answer("Add Variable", DialogResult.OK).On("VAREntryList", f => shown = Tree(f, 0));
				});
				Assert.Contains(d.Messages, m => m.Contains("No more variables can be added."));
				Assert.Equal("Speed", shown);
			}
			finally
			{
				dm.Terminate();
				File.Delete(xml);
			}
		}
	}
}
