using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using APSTEnv;
using CalcControl;
using Microsoft.Win32;
using NPJDb;
using ObsaTia.Class;
using Xunit;

namespace Tests.CalcTests
{
	/// <summary>
	/// The device-address calculator as an outside program calls it: the COM object "PeltetroCalc"
	/// (CalcControl) over the project the runtime has loaded, with the user's clicks played on the
	/// dialog it shows. The project is made through NPJFactory and the runtime's loaded project is one
	/// for the machine, so these run in the NPJFactory collection.
	/// </summary>
	[Collection("NPJFactory")]
	public class CalcTests : IDisposable
	{
		class ProgressForm : FormWithFooterProgressBar
		{
			public void ShowStatusBar(string comment) { }
			public void UnShowStatusBar() { }
			public void RunProgress(int percent) { }
		}

		const uint ServerNotRunning = 0xC0F50006;
		const string Driver = "FTK_FBS";

		const string EnvironmentKey = @"SOFTWARE\Peltetro\Pro-Server EX\Environment";

		readonly string m_project = Path.Combine(Path.GetTempPath(), "CalcTests-" + Guid.NewGuid().ToString("N") + ".npx");
		// The folder the registry held before, given back when the test ends (null: none).
		readonly object m_dir;

		public CalcTests()
		{
			// What the server product's installer leaves: its folder in the registry (Protocol/ is
			// under it; its driver catalogue is the tests' own, TestBin).
			RegistryKey env = Registry.LocalMachine.CreateSubKey(EnvironmentKey);
			m_dir = env.GetValue("Dir");
			env.SetValue("Dir", TestBin.Dir);
			env.Close();
		}

		public void Dispose()
		{
			Unload();
			File.Delete(m_project);
			using (RegistryKey env = Registry.LocalMachine.CreateSubKey(EnvironmentKey))
				if (m_dir == null)
					env.DeleteValue("Dir", false);
				else
					env.SetValue("Dir", m_dir);
		}

		/// <summary>A GP node and an AGP node, each with machine PLC1 on the driver.</summary>
		void LoadProject()
		{
			ProgressReporter.SetUp(new ProgressForm());
			NPJFactory.Close();
			INPJ npj = NPJFactory.GetNPJ("", null);
			npj.PackStart();
			object[][] nodes = { new object[] { 1, "GP1", (byte)0x02 }, new object[] { 2, "AGP1", (byte)0x01 } };
			foreach (object[] node in nodes)
			{
				npj.Tables["NodeProperty"].Rows.Add(Row(npj, "NodeProperty", "NodeID", node[0], "My", node[1], "NodeTypeEx", node[2]));
				npj.Tables["ConnectDriver"].Rows.Add(Row(npj, "ConnectDriver", "NodeID", node[0], "ConnectNumber", (byte)0, "ProtoclDriverDLLName", Driver));
				npj.Tables["ConnectPLC"].Rows.Add(Row(npj, "ConnectPLC", "MachineID", (int)node[0] * 10, "NodeID", node[0], "ConnectNumber", (byte)0, "MachineName", "PLC1", "MODEL", 0));
			}
			npj.PackEnd();
			Assert.Equal(NPJFactory.SAVE_RTN.SAVE_OK, NPJFactory.SaveAs(m_project, npj));
			NPJFactory.Close();
			ProgressReporter.Release();

			int err = 0;
			Assert.True(UnManageDLLCaller.ProServerLoadNetworkProject(m_project, false, ref err), "load error " + err);
		}

		static void Unload()
		{
			int err = 0;
			UnManageDLLCaller.ProServerLoadNetworkProject("", false, ref err);
		}

		static System.Data.DataRow Row(INPJ npj, string table, params object[] columnsAndValues)
		{
			System.Data.DataRow row = npj.Tables[table].NewRow();
			for (int i = 0; i < columnsAndValues.Length; i += 2)
				row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
			return row;
		}

		/// <summary>
		/// CreateObject("PeltetroCalc"), its parameters set, ShowCalcDialog() on a UI thread of its own;
		/// user plays the clicks once the dialog is up. Returns the call's result, DevName in devName.
		/// </summary>
		static uint Show(string node, string machine, ushort appKind, string initDev, Action<Form> user, out string devName)
		{
			Type type = typeof(ICalcControl).Assembly.GetTypes().Single(t =>
				Attribute.GetCustomAttribute(t, typeof(System.Runtime.InteropServices.ProgIdAttribute)) is System.Runtime.InteropServices.ProgIdAttribute p && p.Value == "PeltetroCalc");
			ICalcControl calc = (ICalcControl)Activator.CreateInstance(type);
			calc.Node = node;
			calc.MachineName = machine;
			calc.AppKind = appKind;
			calc.InitDevName = initDev;

			uint ret = 0;
			Exception failure = null;
			Thread ui = new Thread(() =>
			{
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
				timer.Tick += (s, e) =>
				{
					Form dlg = Application.OpenForms.OfType<EasyCalcDialog.EasyMultiCalcDialog>().FirstOrDefault(f => f.Visible);
					if (dlg == null)
						return;
					timer.Stop();
					try { user(dlg); }
					catch (Exception ex) { failure = ex; dlg.Close(); }
				};
				timer.Start();
				try { ret = calc.ShowCalcDialog(); }
				catch (Exception ex) { failure = ex; }
				timer.Dispose();
			});
			ui.IsBackground = true;
			ui.SetApartmentState(ApartmentState.STA);
			ui.Start();
			Assert.True(ui.Join(30000), "the dialog did not close");
			if (failure != null)
				ExceptionDispatchInfo.Capture(failure).Throw();
			devName = calc.DevName;
			return ret;
		}

		static Control Find(Form dlg, string name)
		{
			return dlg.Controls.Find(name, true).Single(c => c.Visible);
		}

		static void Click(Form dlg, params string[] buttons)
		{
			foreach (string name in buttons)
				((Button)Find(dlg, name)).PerformClick();
		}

		static void Pick(Form dlg, string deviceType)
		{
			((ComboBox)Find(dlg, "ComboDeviceType")).SelectedItem = deviceType;
		}

		/// <summary>The Esc key on the dialog.</summary>
		static void Escape(Form dlg)
		{
			typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(dlg, new object[] { new KeyEventArgs(Keys.Escape) });
		}

		[Fact]
		public void WithNoProjectLoadedTheServerIsNotRunningAndNoDialogShows()
		{
			Unload();
			string devName;
			Assert.Equal(ServerNotRunning, Show("GP1", "PLC1", 2, "D100", dlg => Assert.Fail("a dialog showed"), out devName));
			Assert.Equal("", devName);
		}

		[Fact]
		public void TheKeypadOfAGpNodeGivesTheTypedAddressNormalised()
		{
			LoadProject();
			string devName;
			Assert.Equal(0u, Show("GP1", "PLC1", 2, "R5", dlg =>
			{
				Assert.Equal("R", ((ComboBox)Find(dlg, "ComboDeviceType")).SelectedItem);
				Assert.Equal("5", Find(dlg, "EditAddress").Text);
				Pick(dlg, "D");
				Click(dlg, "BtnClr", "Btn0", "Btn1", "Btn0", "Btn0", "BtnA", "BtnBack", "BtnEnt");
			}, out devName));
			Assert.Equal("D100", devName);
		}

		[Fact]
		public void AWrongAddressIsRefusedAndTheDialogStaysOpen()
		{
			LoadProject();
			string devName;
			Assert.Equal(0u, Show("GP1", "PLC1", 2, "", dlg =>
			{
				Pick(dlg, "D");
				Click(dlg, "Btn1", "BtnF", "BtnEnt");
				Assert.Equal(DialogResult.None, dlg.DialogResult);
				Assert.Equal("1F", ((TextBox)Find(dlg, "EditAddress")).SelectedText);
				Click(dlg, "BtnBack", "Btn7", "BtnEnt");
			}, out devName));
			Assert.Equal("D7", devName);
		}

		[Fact]
		public void CancelGivesBackTheInitialDevice()
		{
			LoadProject();
			string devName;
			Assert.Equal(0u, Show("GP1", "PLC1", 2, "R5", dlg =>
			{
				Pick(dlg, "D");
				Click(dlg, "Btn7");
				Escape(dlg);
			}, out devName));
			Assert.Equal("R5", devName);
		}

		[Fact]
		public void AnAgpNodeShowsTheDriversDevicePageAndGivesItsAddress()
		{
			LoadProject();
			string devName;
			Assert.Equal(0u, Show("AGP1", "PLC1", 2, "D100", dlg =>
			{
				Control page = Find(dlg, "DeviceControl");
				Assert.Equal("BradeVel.Drivers." + Driver + ".DeviceControl", page.GetType().FullName);
				Assert.Equal("100", Find(dlg, "EditAddress").Text);
				Pick(dlg, "HR");
				Click(dlg, "BtnClr", "Btn2", "Btn5", "BtnEnt");
			}, out devName));
			Assert.Equal("HR25", devName);
		}
	}
}
