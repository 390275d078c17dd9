using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Xunit;
using static Tests.DriverPages;

namespace Tests.DriversATests
{
	/// <summary>
	/// Driver plug-ins DIG_GENS, TELRINIA, PROFIBUS, GEF_SNPX, FUJ_FSIO, TALSARIX_HETH, CYDENOR_UTLW,
	/// GALBETO and GEF_SNP through the host as the program loads them: DriverManager.Initialize on
	/// bin/Protocol, CreateDriver, NewGUI, UpdateData, indexer.
	/// </summary>
	public class DriversATests
	{
		/// <summary>
		/// Runs act on the next modal dialog the page opens (from a timer, while ShowDialog runs). A
		/// failure in act closes the dialog and is thrown again when the using block ends.
		/// </summary>
		sealed class OnDialog : IDisposable
		{
			readonly Timer m_timer = new Timer { Interval = 100 };
			Exception m_failure;

			public OnDialog(Form host, Action<Form> act)
			{
				m_timer.Tick += (s, e) =>
				{
					foreach (Form dlg in new ArrayList(Application.OpenForms))
					{
						if (dlg == host || !dlg.Visible || !dlg.Modal) continue;
						m_timer.Stop();
						try
						{
							act(dlg);
						}
						catch (Exception ex)
						{
							m_failure = ex;
							dlg.Close();
						}
						return;
					}
				};
				m_timer.Start();
			}

			public void Dispose()
			{
				m_timer.Dispose();
				if (m_failure != null)
					System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(m_failure).Throw();
			}
		}

		/// <summary>
		/// Every settings page the drivers' NewGUI offers opens; one value edited on it is stored
		/// under its key by UpdateData(true) and the driver's summary reads it back. Rows without a
		/// control are the common placeholder pages, which only open and save.
		/// </summary>
		[Theory]
		[InlineData("DIG_GENS", "guiportsio", null, "udCtrlAreaAddr", "100", "[sio],CtrlArea", "0100", "[sio,summary]", "Control Area=0100")]
		[InlineData("DIG_GENS", "guimachinesio", null, null, null, null, null, null, null)]
		[InlineData("TELRINIA", "guiportsio", null, "cbSpeed", "19200", "[sio],speed", "0192", "[sio,summary]", "Speed (bps)=19200")]
		[InlineData("TELRINIA", "guiportlan", null, "nupPollingCycle", "50", "[lan],polcycle", "050", "[lan,summary]", "Polling Cycle=050ms")]
		[InlineData("TELRINIA", "guimachinesio", null, null, null, null, null, null, null)]
		[InlineData("TELRINIA", "guimachinelan", null, "udPortNo", "5000", "[node],portno", "05000", null, null)]
		[InlineData("PROFIBUS", "guiportgmu", null, "udSlaveID", "12", "[gmu],slaveid", "012", "[gmu,summary]", "Slave ID=012")]
		// The page decodes the stored model into its packet/language switches, so it needs one.
		[InlineData("PROFIBUS", "guimachinegmu", "[node],model=0", "udInput", "20", "[node],inputsize", "020", "[node,summary]", "Input size=020")]
		[InlineData("GEF_SNPX", "guiportsio", null, "rdParityEven", "1", "[sio],parity", "2", "[sio,summary]", "Parity=Even")]
		[InlineData("GEF_SNPX", "guimachinesio", null, "tbSNPID", "PLC_1", "[node],SNPID", "PLC_1  ", "[node,summary]", "SNP ID=PLC_1")]
		[InlineData("FUJ_FSIO", "guiportsio", null, "rdPlcDefault", "1", "[sio],startend", "1", "[sio,summary]", "Start/End Code=PLC default")]
		[InlineData("FUJ_FSIO", "guimachinesio", null, "numModule", "7", "[node],station", "07", "[node,summary]", "Module=07")]
		[InlineData("TALSARIX_HETH", "guiportlan", null, "udMyPort", "5000", "[lan],myport", "05000", "[lan,summary]", "Own Port No.=05000")]
		[InlineData("CYDENOR_UTLW", "guiportsio", null, "numClient", "7", "[sio],client", "07", "[sio,summary]", "Client Address=07")]
		[InlineData("CYDENOR_UTLW", "guimachinesio", null, "numStation", "3", "[node],station", "003", "[node,summary]", "Station=003")]
		[InlineData("GALBETO", "guiportsio", null, "cbSpeed", "19200", "[sio],speed", "0192", "[sio,summary]", "Speed (bps)=19200")]
		[InlineData("GALBETO", "guimachinesio", null, "udStationAddress", "9", "[node],StaNo", "09", "[node,summary]", "Station Address=09")]
		[InlineData("GEF_SNP", "guiportsio", null, "rdStop2", "1", "[sio],stop", "2", "[sio,summary]", "Stop Bits=2 bits")]
		[InlineData("GEF_SNP", "guimachinesio", null, "udIdleTime", "5", "[node],IdleTime", "005", "[node,summary]", "Idle Time=005")]
		public void SettingsPageStoresAnEditAndTheSummaryReadsItBack(string driver, string group, string preset,
			string control, string value, string key, string stored, string summaryKey, string summaryPart)
		{
			uint id;
			DriverManager dm = NewManager(driver, null, out id);
			try
			{
				if (preset != null)
					dm[id, preset.Substring(0, preset.IndexOf('='))] = preset.Substring(preset.IndexOf('=') + 1);
				IDriverControl page = dm.NewGUI(id, group);
				Form form = Show(page);
				if (control != null)
					Edit(Get<Control>(page, control), value);
				Assert.Equal(0u, page.UpdateData(true));
				form.Close();

				if (key != null)
					Assert.Equal(stored, dm[id, key]);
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
		[InlineData("DIG_GENS", "udTxWait", "", "[sio],txwait")]
		[InlineData("GEF_SNPX", "udTimeout", "", "[sio],timeout")]
		[InlineData("GEF_SNPX", "udRetry", "-1", "[sio],retry")]
		[InlineData("GEF_SNPX", "udTxWait", "", "[sio],txwait")]
		public void SioPageRevertsAClearedOrNegativeSpinBoxOnSave(string driver, string control, string text, string key)
		{
			SioSpinBoxRevertsOnSave(driver, control, text, key);
		}

		/// <summary>
		/// The device page lists the driver's device types, takes the type and number typed and
		/// writes dev,address on Enter (in the form the driver gives it back), then closes.
		/// </summary>
		[Theory]
		// One type, "...", for any address: the whole address is typed.
		[InlineData("DIG_GENS", "guiworddevice", null, "...120", "...120")]
		[InlineData("TELRINIA", "guiworddevice", null, "...120", "...120")]
		[InlineData("GEF_SNPX", "guiworddevice", "%AI", "120", "%AI120")]
		[InlineData("FUJ_FSIO", "guiworddevice", "DI", "120", "DI120")]
		[InlineData("TALSARIX_HETH", "guiworddevice", "WM", "120", "WM120")]
		[InlineData("CYDENOR_UTLW", "guiworddevice", "%MD", "120", "%MD120")]
		[InlineData("GALBETO", "guiworddevice", "E", "12", "E12")]
		public void DevicePageWritesTheAddressOnEnter(string driver, string group, string type, string number, string expected)
		{
			uint id;
			DriverManager dm = NewManager(driver, null, out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, group);
				Form form = Show(page);
				bool closed = false;
				page.Closed += (s, e) => closed = true;

				if (type != null)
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
		/// TALSARIX_HETH device page: a loop or unit number pasted that is no number is refused on
		/// Enter and the page stays open; a number then is taken.
		/// </summary>
		[Theory]
		[InlineData("textBox1", "1x")]
		[InlineData("textBox2", "99999999999")]
		public void TalsarixDevicePageRefusesALinkNumberThatIsNoNumber(string box, string text)
		{
			uint id;
			DriverManager dm = NewManager("TALSARIX_HETH", null, out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guiworddevice");
				Form form = Show(page);
				bool closed = false;
				page.Closed += (s, e) => closed = true;
				Get<ComboBox>(page, "ComboDeviceType").SelectedItem = "WM";
				Get<TextBox>(page, "EditAddress").Text = "120";
				string number = Get<TextBox>(page, box).Text;
				Get<TextBox>(page, box).Text = text;
				Get<Button>(page, "BtnEnt").PerformClick();
				Assert.False(closed);

				Get<TextBox>(page, box).Text = number;
				Get<Button>(page, "BtnEnt").PerformClick();
				form.Close();
				Assert.True(closed);
				Assert.Equal("WM120", dm[id, "dev,address"]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		/// <summary>
		/// TELRINIA LAN page: the option dialog's TCP connection table (count, own port, partner
		/// IP and port) and string language come back to the page, are stored as [lan] keys and
		/// summarised.
		/// </summary>
		[Fact]
		public void TelriniaLanOptionDialogStoresTheConnectionTable()
		{
			uint id;
			DriverManager dm = NewManager("TELRINIA", null, out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guiportlan");
				Form form = Show(page);
				Get<NumericUpDown>(page, "udMyPort").Value = 5000;
				using (new OnDialog(form, dlg =>
				{
					Find<ComboBox>(dlg, "cbStrLang").SelectedIndex = 1;
					Find<CheckBox>(dlg, "ckDefineDeviceTCP").Checked = true;
					Find<NumericUpDown>(dlg, "numConnectTCP").Value = 2;
					DataGrid grid = Find<DataGrid>(dlg, "dataGridTCP");
					grid[0, 1] = "192.168.0.10";
					grid[0, 2] = "8000";
					Find<Button>(dlg, "btEnter").PerformClick();
				}))
				{
					Get<Button>(page, "btnOption").PerformClick();
				}
				Assert.Equal(0u, page.UpdateData(true));
				form.Close();

				Assert.Equal("1", dm[id, "[lan],strlang"]);
				Assert.Equal("1", dm[id, "[lan],tcplimit"]);
				Assert.Equal(" 2", dm[id, "[lan],tcpcnt"]);
				Assert.Equal("05000,192.168.000.010,08000", dm[id, "[lan],tcp01"]);
				Assert.Equal("05001,---.---.---.---,-----", dm[id, "[lan],tcp02"]);
				Assert.Equal("-----,---.---.---.---,-----", dm[id, "[lan],tcp03"]);
				Assert.Contains("TCP Device 1=Own Port:5000/IP Address:192.168.  0. 10/Port No.:8000", (string)dm[id, "[lan,summary]"]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		/// <summary>
		/// TELRINIA LAN page: the option dialog builds the TCP table from the stored keys; a row with
		/// no partner set leaves the port of the row above as stored.
		/// </summary>
		[Fact]
		public void TelriniaLanOptionDialogKeepsTheStoredConnections()
		{
			uint id;
			DriverManager dm = NewManager("TELRINIA", "[lan],tcplimit=1;[lan],tcpcnt= 2;[lan],tcp01=05000,192.168.000.010,08000;[lan],tcp02=05001,---.---.---.---,-----", out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guiportlan");
				Form form = Show(page);
				string port = null;
				using (new OnDialog(form, dlg =>
				{
					((TabControl)Find<CheckBox>(dlg, "ckDefineDeviceTCP").Parent.Parent).SelectedIndex = 1;
					port = Find<DataGrid>(dlg, "dataGridTCP")[0, 2].ToString();
					Find<Button>(dlg, "btEnter").PerformClick();
				}))
				{
					Get<Button>(page, "btnOption").PerformClick();
				}
				Assert.Equal(0u, page.UpdateData(true));
				form.Close();

				Assert.Equal("8000", port);
				Assert.Equal("05000,192.168.000.010,08000", dm[id, "[lan],tcp01"]);
				Assert.Equal("05001,---.---.---.---,-----", dm[id, "[lan],tcp02"]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		/// <summary>
		/// TELRINIA SIO page: the string-language option, the indirect machine address dialog, and
		/// the user option that TELRINIA.opt beside the driver turns on ([SIO_COMMUNICATION]
		/// NoDoubleControl=1, read through kernel32 GetPrivateProfileInt).
		/// </summary>
		[Fact]
		public void TelriniaSioOptionDialogsReturnTheirValues()
		{
			string opt = Path.Combine(TestBin.Dir, "Protocol", "TELRINIA", "TELRINIA.opt");
			File.WriteAllText(opt, "[SIO_COMMUNICATION]\r\nNoDoubleControl=1\r\n");
			uint id;
			DriverManager dm = NewManager("TELRINIA", null, out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guiportsio");
				Form form = Show(page);
				Get<RadioButton>(page, "rdExtension").Checked = true;
				Get<ComboBox>(page, "cbCommunication").SelectedIndex = 3;
				Get<CheckBox>(page, "ckMachineIndirect").Checked = true;
				Assert.True(Get<Button>(page, "btnUserOption").Visible);

				using (new OnDialog(form, dlg =>
				{
					Find<ComboBox>(dlg, "cbStrLang").SelectedIndex = 2;
					Find<Button>(dlg, "btEnter").PerformClick();
				}))
				{
					Get<Button>(page, "btnOption").PerformClick();
				}
				using (new OnDialog(form, dlg =>
				{
					Find<TextBox>(dlg, "textAddress").Text = "...0042";
					Find<Button>(dlg, "btEnter").PerformClick();
				}))
				{
					Get<Button>(page, "btnMachineAddr").PerformClick();
				}
				Assert.Equal("...42", Get<TextBox>(page, "textMachineAddr").Text);
				using (new OnDialog(form, dlg =>
				{
					Assert.True(Find<CheckBox>(dlg, "ckNoDoubleControl").Checked);
					Find<CheckBox>(dlg, "ckNoDoubleControl").Checked = false;
					Find<Button>(dlg, "btEnter").PerformClick();
				}))
				{
					Get<Button>(page, "btnUserOption").PerformClick();
				}
				Assert.Equal(0u, page.UpdateData(true));
				form.Close();

				Assert.Equal("2", dm[id, "[sio],strlang"]);
				Assert.Equal("...42", dm[id, "[sio],machineaddr"]);
				Assert.Equal("1", dm[id, "[sio],mode"]);
				Assert.Equal("3", dm[id, "[sio],communicationtype"]);
				Assert.Equal("00001", dm[id, "[sio],specialcontrol"]);
				Assert.Contains("No Double Control=No", (string)dm[id, "[sio,summary]"]);
			}
			finally
			{
				dm.Terminate();
				File.Delete(opt);
			}
		}

		/// <summary>
		/// GALBETO device page: Details opens the signal list of the model's .sdf file for the
		/// chosen type (its Cancel inside the dialog as Mono scales it); the signal picked fills the
		/// address, which Enter then stores.
		/// </summary>
		[Fact]
		public void GalbetoSignalPickerFillsTheAddress()
		{
			uint id;
			DriverManager dm = NewManager("GALBETO", null, out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guiworddevice");
				Form form = Show(page);
				Get<ComboBox>(page, "ComboDeviceType").SelectedItem = "F";
				int count = 0;
				bool cancelShown = false;
				using (new OnDialog(form, dlg =>
				{
					ListBox list = Find<ListBox>(dlg, "lbSignalName");
					count = list.Items.Count;
					cancelShown = Find<Button>(dlg, "btCancle").Right <= dlg.ClientSize.Width;
					list.SelectedIndex = 3;
					Find<Button>(dlg, "btSelect").PerformClick();
				}))
				{
					Get<Button>(page, "bnDetails").PerformClick();
				}
				Assert.Equal(8, count);
				Assert.True(cancelShown);
				Assert.Equal("03", Get<TextBox>(page, "EditAddress").Text);
				Get<Button>(page, "BtnEnt").PerformClick();
				form.Close();

				Assert.Equal("F3", dm[id, "dev,address"]);
			}
			finally
			{
				dm.Terminate();
			}
		}

		/// <summary>
		/// TALSARIX_HETH machine page: series, the partner's IP address in the IP control and the
		/// port are stored as [node] keys and summarised.
		/// </summary>
		[Fact]
		public void TalsarixMachinePageStoresTheIpAddressAndPort()
		{
			uint id;
			DriverManager dm = NewManager("TALSARIX_HETH", null, out id);
			try
			{
				IDriverControl page = dm.NewGUI(id, "guimachinelan");
				Form form = Show(page);
				Get<ComboBox>(page, "cbSeries").SelectedIndex = 2;
				Get<TextBox>(page, "textIpA").Text = "192";
				Get<TextBox>(page, "textIpB").Text = "168";
				Get<TextBox>(page, "textIpC").Text = "0";
				Get<TextBox>(page, "textIpD").Text = "10";
				Assert.Equal(0u, page.UpdateData(true));
				// A part cleared gets its last value back, and the port is still exchanged.
				Get<TextBox>(page, "textIpB").Text = "";
				Get<NumericUpDown>(page, "udDestPortNo").Value = 8000;
				Assert.Equal(0u, page.UpdateData(true));
				form.Close();

				// The host reads the node model as a number.
				Assert.Equal((short)2, dm[id, "[node],model"]);
				Assert.Equal("192.168.0.10", dm[id, "[node],ipaddress"]);
				Assert.Equal("08000", dm[id, "[node],portno"]);
				string summary = (string)dm[id, "[node,summary]"];
				Assert.Contains("IP Address=192.168.0.10", summary);
				Assert.Contains("Series=HX Series", summary);
			}
			finally
			{
				dm.Terminate();
			}
		}
	}
}
