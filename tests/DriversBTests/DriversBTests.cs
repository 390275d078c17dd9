using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;
using static Tests.DriverPages;

namespace Tests.DriversBTests
{
	/// <summary>
	/// Driver plug-ins TALSARIX_HSIO, TELDANIA, HIT_SSIO, KEY_KCPU, ELTENIA, KEYKZCPU, TELTADOR_CSIO,
	/// PELTETIX_MODT, MIT_ACPU, MIT_QMC, MITFXCPU, MOD_TELVABEX, TSMTC200 and RALDETRO_MODS through
	/// the host as the program loads them:
	/// DriverManager.Initialize on bin/Protocol, CreateDriver, NewGUI, UpdateData, indexer.
	/// </summary>
	public class DriversBTests : IDisposable
	{
		// The dialog robot: while a test of this class runs, a thread watches for modal dialogs and
		// answers each on its own thread with the next act queued by OnDialogs. A dialog with no
		// act, or still open 10 s after its act, is closed and fails the test with its text.
		static readonly object s_lock = new object();
		static readonly Queue s_acts = new Queue();
		static readonly Hashtable s_answered = new Hashtable();
		static readonly ArrayList s_faults = new ArrayList();
		static bool s_active;
		static Thread s_watch;

		public DriversBTests()
		{
			lock (s_lock)
			{
				s_active = true;
				if (s_watch == null)
				{
					s_watch = new Thread(WatchDialogs) { IsBackground = true };
					s_watch.Start();
				}
			}
		}

		public void Dispose()
		{
			string faults;
			lock (s_lock)
			{
				s_active = false;
				s_acts.Clear();
				faults = string.Join("\n", (string[])s_faults.ToArray(typeof(string)));
				s_faults.Clear();
			}
			Assert.True(faults.Length == 0, faults);
		}

		static void WatchDialogs()
		{
			for (;;)
			{
				Thread.Sleep(100);
				var open = new ArrayList();
				try
				{
					foreach (Form f in Application.OpenForms)
						if (f != null && f.Modal && f.Visible) open.Add(f);
				}
				catch (InvalidOperationException)
				{
					continue;
				}
				lock (s_lock)
				{
					foreach (Form dlg in new ArrayList(s_answered.Keys))
						if (!open.Contains(dlg)) s_answered.Remove(dlg);
					if (!s_active) continue;
					foreach (Form dlg in open)
					{
						object answered = s_answered[dlg];
						if (answered == null)
						{
							s_answered[dlg] = DateTime.Now;
							object[] act = (s_acts.Count > 0) ? (object[])s_acts.Dequeue() : null;
							dlg.BeginInvoke((MethodInvoker)(() => Answer(dlg, act)));
						}
						else if (answered is DateTime && DateTime.Now - (DateTime)answered > TimeSpan.FromSeconds(10))
						{
							s_answered[dlg] = "closed";
							dlg.BeginInvoke((MethodInvoker)(() => Fail(dlg, "left open")));
						}
					}
				}
			}
		}

		/// <summary>
		/// On the dialog's thread: act = { titles, act } keeps the title and runs the act.
		/// </summary>
		static void Answer(Form dlg, object[] act)
		{
			if (act == null)
			{
				Fail(dlg, "unexpected");
				return;
			}
			((ArrayList)act[0]).Add(dlg.Text);
			try
			{
				((Action<Form>)act[1])(dlg);
			}
			catch (Exception ex)
			{
				Fail(dlg, ex.Message);
			}
		}

		static void Fail(Form dlg, string why)
		{
			FieldInfo fi = dlg.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			lock (s_lock)
				s_faults.Add(string.Format("Dialog \"{0}\" {1}: {2}", dlg.Text, why, fi == null ? "" : fi.GetValue(dlg)));
			dlg.Close();
		}

		/// <summary>
		/// Queues the actions, one per modal dialog, for the dialogs the page opens in turn until
		/// the result is disposed; each dialog's title is kept. An action not taken by then fails
		/// the test.
		/// </summary>
		static IDisposable OnDialogs(ArrayList titles, params Action<Form>[] acts)
		{
			lock (s_lock)
			{
				// A dialog shown again (a page keeps its file dialogs) is a new one to answer.
				s_answered.Clear();
				s_acts.Clear();
				foreach (Action<Form> act in acts)
					s_acts.Enqueue(new object[] { titles, act });
			}
			return new Scope();
		}

		class Scope : IDisposable
		{
			public void Dispose()
			{
				lock (s_lock)
				{
					if (s_acts.Count > 0)
						s_faults.Add(s_acts.Count + " expected dialog(s) did not open");
					s_acts.Clear();
				}
			}
		}

		/// <summary>
		/// The act that picks the file in the page's (Mono) file dialog and confirms it. The dialog
		/// opens in the file's folder, not in the one Mono remembers for every process: Mono's
		/// file view makes thumbnails of the pictures it lists on a thread, which kills the
		/// process when the dialog has closed before it ends.
		/// </summary>
		static Action<Form> Pick(object dialog, string file)
		{
			((FileDialog)dialog).FileName = file;
			BindingFlags f = BindingFlags.Instance | BindingFlags.NonPublic;
			return dlg =>
			{
				((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", f).GetValue(dialog)).Text = file;
				((Button)typeof(FileDialog).GetField("openSaveButton", f).GetValue(dialog)).PerformClick();
			};
		}

		/// <summary>
		/// A new empty folder for a test's files.
		/// </summary>
		static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "driversb-" + Guid.NewGuid())).FullName;
		}

		static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
		}

		/// <summary>
		/// Every settings page the drivers' NewGUI offers opens; one value edited on it is stored
		/// under its key by UpdateData(true) and the driver's summary reads it back. Rows without a
		/// control are the common placeholder node page, which only opens and saves.
		/// </summary>
		[Theory]
		[InlineData("TALSARIX_HSIO", "guiportsio", null, "cbProtocol", "Protocol 2", "[sio],Protocol", "1", "[sio,summary]", "Protocol=Protocol 2")]
		[InlineData("TALSARIX_HSIO", "guimachinesio", null, null, null, null, null, null, null)]
		[InlineData("TELDANIA", "guiportsio", null, "rdParityEven", "1", "[sio],parity", "2", "[sio,summary]", "Parity=Even")]
		[InlineData("TELDANIA", "guimachinesio", null, "udStaNo", "12", "[node],StaNo", "012", "[node,summary]", "Station No.=012")]
		[InlineData("HIT_SSIO", "guiportsio", null, "cbSpeed", "19200", "[sio],speed", "0192", "[sio,summary]", "Speed (bps)=19200")]
		[InlineData("HIT_SSIO", "guimachinesio", null, "rdS10mini", "1", "[node],model", "1", "[node,summary]", "PLC Model=S10mini")]
		[InlineData("KEY_KCPU", "guiportsio", null, "cbSpeed", "19200", "[sio],speed", "0192", "[sio,summary]", "Speed (bps)=19200")]
		[InlineData("KEY_KCPU", "guimachinesio", null, "cbSeries", "Series 2", "[node],model", "1", "[node,summary]", "Series=Series 2")]
		[InlineData("ELTENIA", "guiportlan", null, "udMyPort", "5000", "[lan],myport", "05000", "[lan,summary]", "Own Port No.=05000")]
		[InlineData("ELTENIA", "guimachinelan", null, "cbSeries", "Series 2", "[node],model", "1", "[node,summary]", "Series=Series 2")]
		[InlineData("KEYKZCPU", "guiportsio", null, "rdStop1", "1", "[sio],stop", "1", "[sio,summary]", "Stop Bits=1 bit")]
		[InlineData("KEYKZCPU", "guimachinesio", null, null, null, null, null, "[node,summary]", "No node settings")]
		[InlineData("TELTADOR_CSIO", "guiportsio", null, "rdParityOdd", "1", "[sio],parity", "4", "[sio,summary]", "Parity=Odd")]
		[InlineData("TELTADOR_CSIO", "guimachinesio", null, "udStationNo", "12", "[node],stationno", "12", "[node,summary]", "Station No.=12")]
		[InlineData("PELTETIX_MODT", "guiportlan", null, "udTimeout", "20", "[lan],timeout", "020", "[lan,summary]", "Timeout=020")]
		[InlineData("PELTETIX_MODT", "guimachinelan", "[node],IPAddress_Pri=192.168.0.1;[node],IPAddress_Sec=192.168.0.2", "comboBox_DataOrder", "High word first", "[node],DWOdr", "1", "[node,summary]", "Double Word Order=High word first")]
		[InlineData("MIT_ACPU", "guiportsio", null, "rdStop2", "1", "[sio],stop", "2", "[sio,summary]", "Stop Bits=2 bits")]
		[InlineData("MIT_ACPU", "guimachinesio", null, "rdAnN", "1", "[node],model", "1", "[node,summary]", "PLC Model=AnN CPU")]
		[InlineData("MIT_QMC", "guiportsio", null, "cbFormat", "Format 2", "[sio],format", "1", "[sio,summary]", "Format=Format 2")]
		[InlineData("MIT_QMC", "guimachinesio", null, null, null, null, null, null, null)]
		[InlineData("MITFXCPU", "guiportsio", null, "radioButtonAdapterDirect", "1", "[sio],Adapter", "0", "[sio,summary]", "Adapter=Direct")]
		[InlineData("MITFXCPU", "guimachinesio", null, null, null, null, null, null, null)]
		[InlineData("MOD_TELVABEX", "guiportlan", null, "udTxWait", "100", "[lan],txwait", "0100", "[lan,summary]", "Send Wait=0100")]
		[InlineData("MOD_TELVABEX", "guimachinelan", null, "udSlaveAddr", "7", "[node],SlvAddr", "007", "[node,summary]", "Function Codes=Adjust automatically (258 bytes)")]
		[InlineData("TSMTC200", "guiportsio", null, "cbSpeed", "19200", "[sio],speed", "0192", "[sio,summary]", "Speed (bps)=19200")]
		[InlineData("TSMTC200", "guimachinesio", null, "udPCNo", "12", "[node],PCNo", "12", "[node,summary]", "PC No.=12")]
		[InlineData("RALDETRO_MODS", "guiportsio", null, "cbSpeed", "19200", "[sio],speed", "0192", "[sio,summary]", "Speed (bps)=19200")]
		[InlineData("RALDETRO_MODS", "guimachinesio", null, "udSlaveAddr", "9", "[node],SlvAddr", "009", "[node,summary]", "Slave Address=009")]
		public void SettingsPageStoresAnEditAndTheSummaryReadsItBack(string driver, string group, string preset,
			string control, string value, string key, string stored, string summaryKey, string summaryPart)
		{
			uint id;
			DriverManager dm = NewManager(driver, preset, out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, group);
				Form form = Show(page);
				if (control != null)
					Edit(Get<Control>(page, control), value);
				Assert.Equal(0u, page.UpdateData(true));
				form.Close();

				if (key != null)
					Assert.Equal(stored, Convert.ToString(dm[id, key]));
				if (summaryKey != null)
					Assert.Contains(summaryPart, (string)dm[id, summaryKey]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		/// <summary>
		/// A spin box of an SIO page cleared or given a negative number, and saved before it is left,
		/// goes back to the value last accepted, and the page still saves.
		/// </summary>
		[Theory]
		[InlineData("TALSARIX_HSIO", "udTimeout", "", "[sio],timeout")]
		[InlineData("TALSARIX_HSIO", "udRetry", "-1", "[sio],retry")]
		[InlineData("TALSARIX_HSIO", "udTxWait", "", "[sio],txwait")]
		[InlineData("TELDANIA", "udTimeout", "", "[sio],timeout")]
		[InlineData("TELDANIA", "udRetry", "-1", "[sio],retry")]
		public void SioPageRevertsAClearedOrNegativeSpinBoxOnSave(string driver, string control, string text, string key)
		{
			SioSpinBoxRevertsOnSave(driver, control, text, key);
		}

		/// <summary>
		/// The bit device page opens on the group's default address; the word device
		/// page lists the driver's device types, takes the type and number typed and writes
		/// dev,address on Enter (in the form the driver gives it back), then closes.
		/// </summary>
		[Theory]
		[InlineData("TELDANIA", "4", "12", "412")]
		[InlineData("HIT_SSIO", "FW", "12", "FW12")]
		[InlineData("KEY_KCPU", "DM", "12", "DM12")]
		[InlineData("KEYKZCPU", "DM", "12", "DM12")]
		[InlineData("TELTADOR_CSIO", "R", "12", "R12")]
		[InlineData("MIT_ACPU", "D", "12", "D12")]
		[InlineData("MIT_QMC", "D", "12", "D12")]
		[InlineData("MITFXCPU", "D", "12", "D12")]
		[InlineData("MOD_TELVABEX", "4", "12", "400012")]
		[InlineData("TSMTC200", "D", "12", "D12")]
		public void DevicePageWritesTheAddressOnEnter(string driver, string type, string number, string expected)
		{
			uint id;
			DriverManager dm = NewManager(driver, null, out id);
			try
			{
				IDriverControl bits = dm.NewGUI(id, "guibitdevice");
				Form shown = Show(bits);
				Assert.NotEqual("", Get<TextBox>(bits, "EditAddress").Text);
				shown.Close();
				IDriverControl page = dm.NewGUI(id, "guiworddevice");
				Form form = Show(page);
				bool closed = false;
				page.Closed += (s, e) => closed = true;

				Get<ComboBox>(page, "ComboDeviceType").SelectedItem = type;
				Get<TextBox>(page, "EditAddress").Text = number;
				Get<Button>(page, "BtnEnt").PerformClick();
				form.Close();

				Assert.True(closed);
				Assert.Equal(expected, dm[id, "dev,address"]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		/// <summary>
		/// TELDANIA port page: with "Set automatically" the send wait is worked out from the line
		/// settings, ceil(3500 x bits per character / speed) ms, and follows every change; a wait
		/// typed by hand turns the automatic mode off. Both are stored ([sio],txwait, DefTxVal).
		/// </summary>
		[Fact]
		public void TeldaniaSendWaitFollowsTheLineSettingsWhileAutomatic()
		{
			uint id;
			DriverManager dm = NewManager("TELDANIA", null, out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guiportsio");
				Form form = Show(page);
				NumericUpDown wait = Get<NumericUpDown>(page, "udTxWait_L");

				Get<CheckBox>(page, "chTxWaitDef").Checked = true;
				// 9600 bps, start + 8 data + 1 stop bit: 35000 / 9600 gives 4.
				Assert.Equal(4m, wait.Value);
				Get<RadioButton>(page, "rdParityEven").PerformClick();
				Get<ComboBox>(page, "cbSpeed").SelectedItem = "19200";
				// 11 bits at 19200 bps: 38500 / 19200 gives 3.
				Assert.Equal(3m, wait.Value);
				Assert.Equal(0u, page.UpdateData(true));
				Assert.Equal("003", dm[id, "[sio],txwait"]);
				Assert.Equal("1", dm[id, "[sio],DefTxVal"]);

				wait.Value = 50;
				Assert.False(Get<CheckBox>(page, "chTxWaitDef").Checked);
				Assert.Equal(0u, page.UpdateData(true));
				form.Close();
				Assert.Equal("050", dm[id, "[sio],txwait"]);
				Assert.Equal("0", dm[id, "[sio],DefTxVal"]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		/// <summary>
		/// PELTETIX node page: the secondary system is off (its settings disabled) until "Use dual
		/// system" is checked; then both systems are stored and summarised. An address outside
		/// 192.168.x.x is warned about and still stored.
		/// </summary>
		[Fact]
		public void PeltetixNodeStoresTheSecondSystemWhenDualIsOn()
		{
			uint id;
			DriverManager dm = NewManager("PELTETIX_MODT", "[node],IPAddress_Pri=192.168.0.1", out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guimachinelan");
				Form form = Show(page);
				Assert.False(Get<GroupBox>(page, "gr_Sec_Panel").Enabled);

				Get<CheckBox>(page, "checkBox_UseDualSystem").Checked = true;
				Assert.True(Get<GroupBox>(page, "gr_Sec_Panel").Enabled);
				Get<Control>(page, "ipctrl_Sec_IP_Address").Text = "10.0.0.2";
				Get<NumericUpDown>(page, "ud_Sec_PortNo").Value = 5000;
				Get<RadioButton>(page, "radioButton_Sec_CD1").Checked = true;
				Get<NumericUpDown>(page, "ud_Sec_CtrlAddress").Value = 12;
				var titles = new ArrayList();
				using (OnDialogs(titles, dlg => dlg.Close()))
				{
					Assert.Equal(0u, page.UpdateData(true));
				}
				form.Close();

				Assert.Equal(new object[] { "Input Range Error" }, titles.ToArray());
				Assert.Equal("2", dm[id, "[node],UseDual"]);
				Assert.Equal("1", dm[id, "[node],DualSystemC"]);
				Assert.Equal("10.0.0.2", dm[id, "[node],IPAddress_Sec"]);
				Assert.Equal("05000", dm[id, "[node],Port_Sec"]);
				Assert.Equal("1", dm[id, "[node],CkDev_Sec"]);
				Assert.Equal("00012", dm[id, "[node],CkAddr_Sec"]);
				string summary = (string)dm[id, "[node,summary]"];
				Assert.Contains("Use dual system=ON", summary);
				Assert.Contains("Secondary IP Address=10.0.0.2", summary);
			}
			finally
			{
				dm.Terminate();
			}
		}

		/// <summary>
		/// MITFXCPU port page: the driver's VCC panel is shown below the port settings, its own
		/// comment in place of the base one, and the page grows to hold it.
		/// </summary>
		[Fact]
		public void MitfxcpuPortPageShowsItsVccPanelBelowTheSettings()
		{
			uint id;
			DriverManager dm = NewManager("MITFXCPU", null, out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guiportsio");
				Form form = Show(page);
				VccControl vcc = null;
				foreach (Control c in page.Control.Controls)
					if (c is VccControl) vcc = (VccControl)c;
				Assert.Equal("MITFXCPU_VccControl", vcc.GetType().Name);

				Assert.Equal(Get<Button>(page, "bnDefault").Bottom, vcc.Top);
				Assert.Equal(vcc.Bottom, page.Control.Height);
				Assert.True(vcc.ControlGet("lbComment").Visible);
				Assert.False(vcc.ControlGet("lbVccComment").Visible);
				Assert.Equal(vcc.ControlGet("lbComment").Height + 28, vcc.ControlGet("gpVccSet").Height);
				form.Close();
			}
			finally
			{
				dm.Terminate();
			}
		}

		/// <summary>
		/// Clicks a link label on the page as the user does.
		/// </summary>
		static void ClickLink(Control page, string name)
		{
			var link = (LinkLabel)page.Controls.Find(name, true)[0];
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
		}

		/// <summary>
		/// ELTENIA host list: a Shift-JIS CSV (title row ID, IP Address, Port No.) is imported into
		/// the grid, which turns list registration on; the list is stored as the [node] host tables
		/// and exported again as Shift-JIS CSV. A file with a bad address is refused whole and the
		/// list stays as it was.
		/// </summary>
		[Fact]
		public void ElteniaHostListImportsAndExportsShiftJisCsvAndRefusesABadRow()
		{
			Encoding sjis = Encoding.GetEncoding(932);
			string dir = NewFolder();
			string good = Path.Combine(dir, "good.csv"), bad = Path.Combine(dir, "bad.csv"), export = Path.Combine(dir, "out.csv");
			File.WriteAllText(good, "ホスト一覧\r\nID,IP Address,Port No.\r\n1,192.168.0.10,8501\r\n2,192.168.0.11,8502\r\n", sjis);
			File.WriteAllText(bad, "ID,IP Address,Port No.\r\n5,192.168.0.20,8501\r\n6,300.168.0.21,8502\r\n", sjis);
			uint id;
			DriverManager dm = NewManager("ELTENIA", null, out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guimachinelan");
				Form form = Show(page);
				object dialog = Field(page.Control, "ImportFileDialog");
				var titles = new ArrayList();
				using (OnDialogs(titles, Pick(dialog, good)))
					ClickLink(page.Control, "linkImport");
				Assert.True(Get<CheckBox>(page, "cbListReg").Checked);

				using (OnDialogs(titles, Pick(dialog, bad), dlg => dlg.Close()))
					ClickLink(page.Control, "linkImport");
				Assert.Equal("Import", titles[titles.Count - 1]);

				Assert.Equal(0u, page.UpdateData(true));
				Assert.Equal("1", dm[id, "[node],ListReg"]);
				Assert.Equal("02", dm[id, "[node],CustomCnt"]);
				Assert.StartsWith("01,C0A8000A,2135,02,C0A8000B,2136,--,--------,----", (string)dm[id, "[node],C0"]);

				object saveDialog = Field(page.Control, "ExportFileDialog");
				using (OnDialogs(titles, Pick(saveDialog, export)))
					ClickLink(page.Control, "linkExport");
				form.Close();
				Assert.Equal(new[] { "id,IP Address,Port No.", "1,192.168.000.010,8501", "2,192.168.000.011,8502" },
					File.ReadAllLines(export, sjis));
			}
			finally
			{
				dm.Terminate();
				Directory.Delete(dir, true);
			}
		}

		/// <summary>
		/// MOD_TELVABEX custom function codes: a row is added and then edited through the row
		/// dialog (its address checked through the driver), the rows are stored as the [node]
		/// Custom keys, written to an XML file and read back from it into another node.
		/// </summary>
		[Fact]
		public void TelvabexFunctionCodeRowsAreAddedEditedAndKeptThroughXml()
		{
			string dir = NewFolder();
			string xml = Path.Combine(dir, "codes.xml");
			// A node set to custom codes, which start from the default rows: coils, inputs, input
			// and holding registers, each over its whole area.
			string custom = "[node],Adjust=1";
			uint id, id2;
			DriverManager dm = NewManager("MOD_TELVABEX", custom, out id);
			DriverManager dm2 = NewManager("MOD_TELVABEX", null, out id2);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guimachinelan");
				Form form = Show(page);
				// The function codes are on the second tab.
				Get<TabControl>(page, "tabSetting").SelectedIndex = 1;
				var rows = (Control)Field(page.Control, "ctlCustom");
				var list = (ListView)rows.Controls.Find("listView", true)[0];
				var titles = new ArrayList();
				using (OnDialogs(titles, dlg =>
				{
					Find<TextBox>(dlg, "textAddress").Text = "400101";
					Find<NumericUpDown>(dlg, "spingRange").Value = 10;
					Find<Button>(dlg, "btnOK").PerformClick();
				}))
				{
					ClickLink(rows, "linkAdd");
				}
				// The row is cut out of the holding-register area.
				int added = Row(list, "400101");
				Assert.Equal(new[] { "400101", "10", "03", "125", "10", "100" }, Cells(list, added));

				list.Items[added].Selected = true;
				using (OnDialogs(titles, dlg =>
				{
					Find<NumericUpDown>(dlg, "spingRange").Value = 20;
					Find<Button>(dlg, "btnOK").PerformClick();
				}))
				{
					ClickLink(rows, "linkConfig");
				}
				Assert.Equal(new object[] { "Add Function Code", "Edit Function Code" }, titles.ToArray());
				Assert.Equal("20", list.Items[Row(list, "400101")].SubItems[1].Text);

				Assert.Equal(0u, page.UpdateData(true));
				int count = list.Items.Count;
				Assert.Equal("0" + count, dm[id, "[node],CustomCnt"]);
				var stored = new ArrayList();
				for (int i = 1; i <= count; i++)
					stored.Add(dm[id, "[node],Custom0" + i]);
				Assert.Equal(6, count);
				Assert.Contains("0080,00000,000001  ,65536,01,2000,0F,0800", stored.ToArray());
				Assert.Contains("0000,00100,400101  ,00020,03,0125,10,0100", stored.ToArray());

				object saveDialog = Field(page.Control, "ExportFileDialog");
				using (OnDialogs(titles, Pick(saveDialog, xml)))
					ClickLink(page.Control, "linkExport");
				form.Close();
				Assert.Contains("<Setting><Address>400101</Address><Range>20</Range><Read><FunctionCode>03</FunctionCode>",
					System.Text.RegularExpressions.Regex.Replace(File.ReadAllText(xml), @">\s+<", "><"));

				IDriverControl page2 = dm2.NewGUI(id2, "guimachinelan");
				Form form2 = Show(page2);
				object openDialog = Field(page2.Control, "ImportFileDialog");
				using (OnDialogs(titles, Pick(openDialog, xml)))
					ClickLink(page2.Control, "linkImport");
				Assert.Equal(0u, page2.UpdateData(true));
				form2.Close();
				Assert.Equal("0" + count, dm2[id2, "[node],CustomCnt"]);
				for (int i = 1; i <= count; i++)
					Assert.Equal(stored[i - 1], dm2[id2, "[node],Custom0" + i]);
			}
			finally
			{
				dm.Terminate();
				dm2.Terminate();
				Directory.Delete(dir, true);
			}
		}

		/// <summary>
		/// A row added after a wrong address (refused in a message box over the row dialog): the
		/// dialog is disposed as it closes. Left to the finalizer, Mono's would lay the dialog out
		/// again for the message box it still owns, over fonts already finalized, and end the
		/// program (the test host's policy hides that, so the disposal is what is checked).
		/// </summary>
		[Fact]
		public void TelvabexRowDialogIsDisposedWhenItCloses()
		{
			uint id;
			DriverManager dm = NewManager("MOD_TELVABEX", "[node],Adjust=1", out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guimachinelan");
				Form form = Show(page);
				Get<TabControl>(page, "tabSetting").SelectedIndex = 1;
				var rows = (Control)Field(page.Control, "ctlCustom");
				Form row = null;
				using (OnDialogs(new ArrayList(), dlg =>
				{
					row = dlg;
					Find<TextBox>(dlg, "textAddress").Text = "zzz";
					Find<Button>(dlg, "btnOK").PerformClick();
					Find<TextBox>(dlg, "textAddress").Text = "400101";
					Find<Button>(dlg, "btnOK").PerformClick();
				}, box => box.Close()))
				{
					ClickLink(rows, "linkAdd");
				}
				Assert.True(Row((ListView)rows.Controls.Find("listView", true)[0], "400101") >= 0);
				Assert.True(row.IsDisposed);
				row = null;
				GC.Collect();
				GC.WaitForPendingFinalizers();
				Assert.Equal(0u, page.UpdateData(true));
				form.Close();
			}
			finally
			{
				dm.Terminate();
			}
		}

		static int Row(ListView list, string address)
		{
			foreach (ListViewItem item in list.Items)
				if (item.Text == address) return item.Index;
			return -1;
		}

		static string[] Cells(ListView list, int row)
		{
			var cells = new string[list.Items[row].SubItems.Count];
			for (int i = 0; i < cells.Length; i++)
				cells[i] = list.Items[row].SubItems[i].Text;
			return cells;
		}

		/// <summary>
		/// The signal-name picker (GALBETO's, shared by TELDANIA and RALDETRO_MODS) lists the
		/// model's .sdf section of the page's device type and puts the chosen signal's address in
		/// the page's address box.
		/// </summary>
		[Theory]
		[InlineData("TELDANIA", "0", "03")]
		// Model 0x108: controller series 1 (SER_001.sdf), RS232C.
		[InlineData("RALDETRO_MODS", "264", "03")]
		public void SignalNamePickerPutsTheChosenSignalsAddressInTheAddressBox(string driver, string model, string expected)
		{
			uint id;
			DriverManager dm = NewManager(driver, "dev,model=" + model, out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guiworddevice");
				Form form = Show(page);
				var titles = new ArrayList();
				int listed = 0;
				using (OnDialogs(titles, dlg =>
				{
					ListBox list = Find<ListBox>(dlg, "lbSignalName");
					listed = list.Items.Count;
					list.SelectedIndex = 2;
					Find<Button>(dlg, "btSelect").PerformClick();
				}))
				{
					Get<Button>(page, "bnDetails").PerformClick();
				}
				Application.DoEvents();
				Assert.Equal(5, listed);
				Assert.Equal(expected, Get<TextBox>(page, "EditAddress").Text);
				form.Close();
			}
			finally
			{
				dm.Terminate();
			}
		}
	}
}
