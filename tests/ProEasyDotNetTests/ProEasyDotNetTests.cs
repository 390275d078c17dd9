using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using APSTEnv;
using NPJDb;
using ObsaTia.Class;
using ProEasyDotNet;
using Xunit;

namespace Tests.ProEasyDotNetTests
{
	/// <summary>
	/// The .NET interface over the runtime (ProEasyDotNet) against a project the runtime has loaded:
	/// node GP1 with machine PLC1 on the driver, a string symbol on the machine's HR20 and a word
	/// symbol on the node's inner device (LS200). The project is
	/// made through NPJFactory and the loaded project is one for the machine, so these run in the
	/// NPJFactory collection.
	/// </summary>
	[Collection("NPJFactory")]
	public class ProEasyDotNetTests : IDisposable
	{
		class ProgressForm : FormWithFooterProgressBar
		{
			public void ShowStatusBar(string comment) { }
			public void UnShowStatusBar() { }
			public void RunProgress(int percent) { }
		}

		const string Driver = "FTK_FBS";
		const int NotRunning = unchecked((int)0xC0F50006), NoNode = unchecked((int)0xC0B00067),
			NoMachine = unchecked((int)0xC0B00253), NoDevice = unchecked((int)0xC0FE0001);

		readonly string m_project = Path.Combine(Path.GetTempPath(), "ProEasyDotNetTests-" + Guid.NewGuid().ToString("N") + ".npx");

		public ProEasyDotNetTests()
		{
			ProgressReporter.SetUp(new ProgressForm());
			NPJFactory.Close();
			INPJ npj = NPJFactory.GetNPJ("", null);
			npj.PackStart();
			npj.Tables["NodeProperty"].Rows.Add(Row(npj, "NodeProperty", "NodeID", 1, "My", "GP1", "NodeType", (byte)NodeTypeNumber.AGP, "NodeTypeEx", (byte)0x02));
			npj.Tables["ConnectDriver"].Rows.Add(Row(npj, "ConnectDriver", "NodeID", 1, "ConnectNumber", (byte)0, "ProtoclDriverDLLName", Driver));
			npj.Tables["ConnectPLC"].Rows.Add(Row(npj, "ConnectPLC", "MachineID", 10, "NodeID", 1, "ConnectNumber", (byte)0, "MachineName", "PLC1", "MODEL", 0));
			npj.Tables["SymbolSheet"].Rows.Add(Row(npj, "SymbolSheet", "SymbolSheetID", 100, "SymbolSheetName", "Sheet1", "NodeID", 1, "MachineID", 10));
			npj.Tables["Symbol"].Rows.Add(Row(npj, "Symbol", "SymbolID", 1, "SymbolSheetID", 100, "Symbol", "Name", "Device", "HR20",
				"Property", (short)ProEasy.eEASY_AppKind.Str, "SymbolCount", (short)4));
			npj.Tables["SymbolSheet"].Rows.Add(Row(npj, "SymbolSheet", "SymbolSheetID", 101, "SymbolSheetName", "Inner", "NodeID", 1, "MachineID", -1));
			npj.Tables["Symbol"].Rows.Add(Row(npj, "Symbol", "SymbolID", 2, "SymbolSheetID", 101, "Symbol", "Count", "Device", "LS200",
				"Property", (short)ProEasy.eEASY_AppKind.SignedWord, "SymbolCount", (short)1));
			npj.PackEnd();
			Assert.Equal(NPJFactory.SAVE_RTN.SAVE_OK, NPJFactory.SaveAs(m_project, npj));
			NPJFactory.Close();
			ProgressReporter.Release();
		}

		public void Dispose()
		{
			int err = 0;
			UnManageDLLCaller.ProServerLoadNetworkProject("", false, ref err);
			File.Delete(m_project);
		}

		void Load()
		{
			int err = 0;
			Assert.True(UnManageDLLCaller.ProServerLoadNetworkProject(m_project, false, ref err), "load error " + err);
		}

		static System.Data.DataRow Row(INPJ npj, string table, params object[] columnsAndValues)
		{
			System.Data.DataRow row = npj.Tables[table].NewRow();
			for (int i = 0; i < columnsAndValues.Length; i += 2)
				row[(string)columnsAndValues[i]] = columnsAndValues[i + 1];
			return row;
		}

		unsafe delegate int ReadDevice16(sbyte* node, sbyte* dev, ushort* buf, ushort count);

		/// <summary>count words from the device through the runtime call ProEasyDotNet declares (Module.ReadDevice16).</summary>
		static unsafe ushort[] Read(string node, string dev, int count)
		{
			ReadDevice16 read = (ReadDevice16)Delegate.CreateDelegate(typeof(ReadDevice16),
				typeof(ProEasy).Assembly.GetType("Module").GetMethod("ReadDevice16"));
			IntPtr n = Marshal.StringToHGlobalAnsi(node), d = Marshal.StringToHGlobalAnsi(dev);
			ushort[] buf = new ushort[count];
			try
			{
				fixed (ushort* b = buf)
					Assert.Equal(0, read((sbyte*)n, (sbyte*)d, b, (ushort)count));
			}
			finally
			{
				Marshal.FreeHGlobal(n);
				Marshal.FreeHGlobal(d);
			}
			return buf;
		}

		[Fact]
		public void AValueWrittenToADeviceIsReadBackFromIt()
		{
			Load();
			Assert.Equal(0, ProEasy.WriteDeviceVariant("GP1", "[PLC1]HR100", new ProEasy.EasyObject(-2), 1, (short)ProEasy.eEASY_AppKind.SignedDWord));
			Assert.Equal(new ushort[] { 0xFFFE, 0xFFFF }, Read("GP1", "[PLC1]HR100", 2));
			// On a bit device each address is one bit.
			Assert.Equal(0, ProEasy.WriteDeviceVariant("GP1", "[PLC1]M3", new ProEasy.EasyObject(true), 1, (short)ProEasy.eEASY_AppKind.Bit));
			Assert.Equal(new ushort[] { 0x0008 }, Read("GP1", "[PLC1]M0", 1));
		}

		[Fact]
		public void AWriteToWhatTheLoadedProjectDoesNotHoldIsRefused()
		{
			ProEasy.EasyObject one = new ProEasy.EasyObject((short)1);
			Assert.Equal(NotRunning, ProEasy.WriteDeviceVariant("GP1", "[PLC1]HR100", one, 1, (short)ProEasy.eEASY_AppKind.SignedWord));
			Load();
			Assert.Equal(NoNode, ProEasy.WriteDeviceVariant("GP2", "[PLC1]HR100", one, 1, (short)ProEasy.eEASY_AppKind.SignedWord));
			Assert.Equal(NoMachine, ProEasy.WriteDeviceVariant("GP1", "[PLC2]HR100", one, 1, (short)ProEasy.eEASY_AppKind.SignedWord));
		}

		[Fact]
		public void ASymbolIsWrittenToItsDeviceAsItsDataType()
		{
			Load();
			Assert.Equal(0, ProEasy.WriteDeviceVariant("GP1", "[PLC1]HR21", new ProEasy.EasyObject(-1), 1, (short)ProEasy.eEASY_AppKind.SignedWord));
			Assert.Equal(0, ProEasy.WriteSymbolVariant("GP1", "Name", new ProEasy.EasyObject("AB")));
			// Four bytes as the symbol's count says: the text, then zeros.
			Assert.Equal(new ushort[] { 0x4241, 0 }, Read("GP1", "[PLC1]HR20", 2));
		}

		[Fact]
		public void ASymbolOfTheInnerDeviceSheetIsWrittenToTheNodesInnerDevice()
		{
			Load();
			Assert.Equal(0, ProEasy.WriteSymbolVariant("GP1", "Count", new ProEasy.EasyObject((short)7)));
			Assert.Equal(new ushort[] { 7 }, Read("GP1", "[" + APSTDef.RESERVE_MACHINE_NAME_INTERNAL + "]LS200", 1));
		}

		[Fact]
		public void BackupDataIsAskedOfTheNode()
		{
			string file = Path.Combine(Path.GetTempPath(), "ProEasyDotNetTests-" + Guid.NewGuid().ToString("N") + ".csv");
			Load();
			Assert.Equal(NoDevice, ProEasy.EasyBackupDataReadEx(file, "GP1", (short)ProEasy.eEASY_BackupDataType.FILING, (short)ProEasy.eEASY_BackupData_SaveMode.SaveMode_Rewrite));
			Assert.Equal(NoNode, ProEasy.EasyBackupDataReadEx(file, "GP2", (short)ProEasy.eEASY_BackupDataType.FILING, (short)ProEasy.eEASY_BackupData_SaveMode.SaveMode_Rewrite));
		}

		/// <summary>The queuing table is private and nothing in the first commit starts a queue: reached by reflection.</summary>
		[Fact]
		public void ACancelledQueueLeavesTheHandleIdle()
		{
			Func<string, Type[], MethodInfo> method = (name, args) => typeof(ProEasy).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static, null, args, null);
			object[] server = { new IntPtr(1) };
			Type[] handle = { typeof(IntPtr) };
			method("QueuingStart", handle).Invoke(null, server);
			Assert.Equal((byte)1, method("QueuingCheck", handle).Invoke(null, server));
			method("QueingDelete", handle).Invoke(null, server);
			Assert.Equal((byte)0, method("QueuingCheck", handle).Invoke(null, server));
		}
	}
}
