using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace Tests
{
	/// <summary>
	/// The tests run inside the test host, whose folder is not the program's: point the program's
	/// start-up folder at the built bin/ before any test runs, as if the program had started there.
	/// </summary>
	internal static class TestBin
	{
		public static readonly string Dir = Path.GetFullPath(Path.Combine(
			Path.GetDirectoryName(typeof(TestBin).Assembly.Location), "..", "..", "bin"));

		/// <summary>
		/// The tests' own folder (tests/bin), whose copies of the libraries bind the native stand-ins
		/// copied beside them: the runtime stand-in of the test run reads the driver catalogue here
		/// (Protocol/DB/PlcInfo.xml, which the tests write), not the one the build made in bin/.
		/// </summary>
		public static readonly string Own = Path.GetDirectoryName(typeof(TestBin).Assembly.Location);

		[ModuleInitializer]
		internal static void PointStartUpPathAtBin()
		{
			typeof(APSTEnv.APSTApplicationInfo)
				.GetField("app_start_up_path", BindingFlags.NonPublic | BindingFlags.Static)
				.SetValue(null, Dir);
			// The runtime stand-in keeps the project loaded into it under TMPDIR: the test run loads
			// and unloads its own under tests/bin, and a project the user loaded stays loaded.
			Environment.SetEnvironmentVariable("TMPDIR", Directory.CreateDirectory(Path.Combine(Own, "tmp")).FullName);
			// The file dialogs open on the user's desktop folder, which a fresh Linux account lacks.
			Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
			// The driver catalogue the installer leaves (Protocol/DB/PlcInfo.xml, written by
			// UpdatePlcInfo) lists the drivers the tests' machines use: FTK_FBS, the wizards'
			// memory link and a soft PLC. It is whole before any test runs, as the work tables and
			// the runtime read it once.
			string protocol = Path.Combine(Own, "Protocol");
			string catalogue = Path.Combine(protocol, "DB", "PlcInfo.xml");
			foreach (string driver in new[] { "FTK_FBS", "TELRINIA", "PRIVATO" })
				if (!File.Exists(catalogue) || !File.ReadAllText(catalogue).Contains("\"" + driver + "\""))
				{
					Directory.CreateDirectory(Path.GetDirectoryName(catalogue));
					System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "\"" + Path.Combine(Dir, "UpdatePlcInfo.exe") + "\" \"" + protocol + "\" " + driver + " -nl -ns") { UseShellExecute = false }).WaitForExit();
				}
		}
	}
}
