/*
 * Runs the two command-line tools under mono as separate processes and checks what they do to
 * files each test makes in the temp folder. One tool stamps a property into an NPOI-written
 * workbook; the other maintains a driver catalogue in a protocol root copied from bin/Protocol.
 * Run returns a tool's exit code and its captured standard output, and Catalogued reads the
 * catalogue back so a test can compare it with the drivers it registered. Each test deletes what
 * it created in a finally block, so a failed assertion still removes its files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Xml;
using APSTEnv;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using Xunit;

namespace Tests.ToolsTests
{
	/// <summary>
	/// The two command-line tools, run from bin/ with mono as a user runs them.
	/// </summary>
	public class ToolsTests
	{
		/// <summary>Exit code -1 as Linux reports it.</summary>
		const int MinusOne = 255;

		static int Run(string exe, string arguments, out string output)
		{
			// The tool path is quoted so that a bin directory containing spaces stays one argument
			// to mono.
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(TestBin.Dir, exe) + "\" " + arguments);
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			// Asks Mono to map file paths case-insensitively and to accept Windows separators, so
			// the tools find files named as they would be on Windows.
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process p = Process.Start(start))
			{
				// Standard output is read to the end before WaitForExit, because waiting first can
				// block if the tool fills the pipe and waits for it to drain. Standard error is
				// not redirected, so it never reaches output.
				output = p.StandardOutput.ReadToEnd();
				p.WaitForExit();
				return p.ExitCode;
			}
		}

		[Fact]
		public void FilePropertySetExeStampsTheVersionIntoTheCommentsOfAnOle2File()
		{
			// A Guid name keeps repeated or parallel runs from sharing one file.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls");
			HSSFWorkbook book = new HSSFWorkbook();
			book.CreateSheet("Data");
			using (FileStream f = File.Create(file))
				book.Write(f);
			try
			{
				string output;
				Assert.Equal(0, Run("FilePropertySetExe.exe", "\"" + file + "\"", out output));

				byte[] stamped = File.ReadAllBytes(file);
				// The stamped bytes are parsed from memory, so no handle stays open on the file
				// that finally deletes.
				NPOIFSFileSystem fs = new NPOIFSFileSystem(new MemoryStream(stamped));
				SummaryInformation si = (SummaryInformation)PropertySetFactory.Create(fs.Root, SummaryInformation.DEFAULT_STREAM_NAME);
				Assert.Equal("This file was created by " + APSTDefine.ProStudioVer, si.Comments);
				// Reopening the bytes as a workbook and finding the sheet shows that the stamp
				// left the workbook data readable.
				Assert.Equal("Data", new HSSFWorkbook(new MemoryStream(stamped)).GetSheetName(0));
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void FilePropertySetExeFailsOnAMissingFile()
		{
			string output;
			// A fresh Guid name under temp never exists, so the tool has to report failure with
			// exit code -1.
			Assert.Equal(MinusOne, Run("FilePropertySetExe.exe", "\"" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xls") + "\"", out output));
		}

		/// <summary>The catalogue's drivers by DLL name, sorted.</summary>
		static List<string> Catalogued(string protocol)
		{
			XmlDocument doc = new XmlDocument();
			// The XPath collects the dllName attribute of every Driver under every Maker, across
			// all makers.
			doc.Load(Path.Combine(protocol, "DB", "PlcInfo.xml"));
			List<string> names = new List<string>();
			foreach (XmlNode dll in doc.SelectNodes("/PlcInfo/Maker/Driver/@dllName"))
				names.Add(dll.Value);
			// Ordinal sorting keeps culture out of the order, so the result compares equal to the
			// drivers list sorted the same way.
			names.Sort(StringComparer.Ordinal);
			return names;
		}

		[Fact]
		public void UpdatePlcInfoAddsRemovesAndRebuildsTheDriversBuiltIntoBinProtocol()
		{
			// A new protocol root holding copies of the built drivers: the folders whose GUI assembly
			// has the DriverProperty the driver host creates.
			string protocol = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			// DB starts empty, so the runs below have to create PlcInfo.xml themselves.
			Directory.CreateDirectory(Path.Combine(protocol, "DB"));
			List<string> drivers = new List<string>();
			foreach (string folder in Directory.GetDirectories(Path.Combine(TestBin.Dir, "Protocol")))
			{
				string name = Path.GetFileName(folder);
				string gui = Path.Combine(folder, name + "GUI.dll");
				// A folder is skipped when it has no GUI assembly or when the assembly lacks that
				// type. LoadFrom loads the assembly into the test process, and it stays loaded.
				if (!File.Exists(gui) || Assembly.LoadFrom(gui).GetType("BradeVel.Drivers." + name + ".DriverProperty") == null)
					continue;
				drivers.Add(name);
				Directory.CreateDirectory(Path.Combine(protocol, name));
				foreach (string file in Directory.GetFiles(folder))
					File.Copy(file, Path.Combine(protocol, name, Path.GetFileName(file)));
			}
			drivers.Sort(StringComparer.Ordinal);
			// Guards against a vacuous pass when bin/Protocol holds no qualifying driver.
			Assert.NotEmpty(drivers);
			string output;
			try
			{
				// Each driver is registered by its own run, and every run must exit with 0.
				foreach (string driver in drivers)
					Assert.Equal(0, Run("UpdatePlcInfo.exe", "\"" + protocol + "\" " + driver + " -nl -ns", out output));
				// After all the runs, the catalogue holds exactly these names, each once.
				Assert.Equal(drivers, Catalogued(protocol));

				// -c on a driver that is already catalogued still exits with 0 but reports that it
				// did not update.
				Assert.Equal(0, Run("UpdatePlcInfo.exe", "\"" + protocol + "\" " + drivers[0] + " -c -nl -ns", out output));
				Assert.Contains("not updated", output);

				// The removal list has one driver name per line.
				string list = Path.Combine(protocol, "remove.txt");
				File.WriteAllText(list, drivers[0] + Environment.NewLine);
				Assert.Equal(0, Run("UpdatePlcInfo.exe", "-f \"" + list + "\" \"" + protocol + "\" -nl -ns", out output));
				Assert.DoesNotContain(drivers[0], Catalogued(protocol));

				// -rebuild restores the catalogue from the folders, so the removed driver comes
				// back and the full set matches again.
				Assert.Equal(0, Run("UpdatePlcInfo.exe", "-rebuild \"" + protocol + "\" -nl -ns", out output));
				Assert.Equal(drivers, Catalogued(protocol));
			}
			finally
			{
				Directory.Delete(protocol, true);
			}
		}

		/// <summary>
		/// A maker id under two names, the old one holding KEYKZCPU: removing both drivers takes
		/// KEY_KCPU out of the maker the drivers name and leaves KEYKZCPU, which that maker lacks.
		/// </summary>
		[Fact]
		public void UpdatePlcInfoRemovesADriverOnlyFromTheMakerOfItsName()
		{
			// Only the two named driver folders are copied; the test fails if either is missing
			// from bin/Protocol.
			string protocol = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(Path.Combine(protocol, "DB"));
			string[] drivers = { "KEYKZCPU", "KEY_KCPU" };
			foreach (string name in drivers)
			{
				Directory.CreateDirectory(Path.Combine(protocol, name));
				foreach (string file in Directory.GetFiles(Path.Combine(TestBin.Dir, "Protocol", name)))
					File.Copy(file, Path.Combine(protocol, name, Path.GetFileName(file)));
			}
			string output;
			try
			{
				foreach (string driver in drivers)
					Assert.Equal(0, Run("UpdatePlcInfo.exe", "\"" + protocol + "\" " + driver + " -nl -ns", out output));
				string xml = Path.Combine(protocol, "DB", "PlcInfo.xml");
				XmlDocument doc = new XmlDocument();
				doc.Load(xml);
				// After registration, both drivers sit in one maker; this finds that maker.
				XmlElement maker = (XmlElement)doc.SelectSingleNode("/PlcInfo/Maker[Driver/@dllName='KEYKZCPU']");
				// A shallow clone copies the maker's attributes, id included, but none of its
				// children.
				XmlElement old = (XmlElement)maker.CloneNode(false);
				old.SetAttribute("name", "Old " + maker.GetAttribute("name"));
				// AppendChild moves the KEYKZCPU node out of the original maker and into the
				// renamed copy.
				old.AppendChild(maker.SelectSingleNode("Driver[@dllName='KEYKZCPU']"));
				doc.DocumentElement.InsertBefore(old, maker);
				doc.Save(xml);

				string list = Path.Combine(protocol, "remove.txt");
				File.WriteAllLines(list, drivers);
				Assert.Equal(0, Run("UpdatePlcInfo.exe", "-f \"" + list + "\" \"" + protocol + "\" -nl -ns", out output));
				// Only KEY_KCPU goes; KEYKZCPU survives because it now sits under the maker with
				// the other name.
				Assert.Equal(new List<string> { "KEYKZCPU" }, Catalogued(protocol));
			}
			finally
			{
				Directory.Delete(protocol, true);
			}
		}

		[Fact]
		public void UpdatePlcInfoPrintsTheUsageOnABadOption()
		{
			string output;
			// The bad option is rejected before any file is read, so the arguments need not exist.
			Assert.Equal(MinusOne, Run("UpdatePlcInfo.exe", "Protocol FTK_FBS -x", out output));
			Assert.Contains("Unknown option: -x", output);
			Assert.Contains("Usage:", output);
		}
	}
}
