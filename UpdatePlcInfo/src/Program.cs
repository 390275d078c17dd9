using System;
using System.Collections.Generic;
using System.IO;

namespace UpdatePlcInfo
{
	/// <summary>
	/// The tool's start: adds or updates a driver's entry in the catalogue (direct mode), removes the
	/// drivers a file lists (-f), or adds or updates every driver under the protocol root (-rebuild).
	/// The log (UpdatePlcInfo.log, none with -nl) and the status file (UpdatePlcInfo.sts, one line
	/// "driver TAB REGIST|REMOVE TAB OK|SKIP|NG" per driver, none with -ns) are kept beside the exe.
	/// </summary>
	public class Program
	{
		private const string DEFAULT_LANG = "en";

		static int Main(string[] args)
		{
			WakeupParam wp = new WakeupParam(args);
			if (wp.IsValid == false)
			{
				Console.WriteLine(wp.ErrorArg);
				if (args.Length > 0)
				{
					Console.WriteLine(Resources.ConstValue.UsageMessage, typeof(Program).Namespace, typeof(Program).Namespace);
				}
				return (int)ExitStatusCode.OPTION_ERROR;
			}

			string dir = AppDomain.CurrentDomain.BaseDirectory;
			Logger logger = new Logger(wp.IsGovernLogFileMode ? null : Path.Combine(dir, "UpdatePlcInfo.log"),
				wp.IsConsoleMode && !wp.IsQuietMode);
			string lang = (wp.LanguageName != null) ? wp.LanguageName : DEFAULT_LANG;
			List<string> status = new List<string>();
			ExitStatusCode exitCode = ExitStatusCode.NORMAL_END;
			try
			{
				Processor processor = new Processor(logger, wp);
				foreach (string dllName in Drivers(wp))
				{
					ProcessStatusCode code;
					StatusCode result;
					if (wp.IsFileMode)
					{
						code = Remove(processor, logger, wp, lang, dllName);
						result = (code == ProcessStatusCode.NORMAL_END) ? StatusCode.OK : StatusCode.NG;
					}
					else
					{
						code = processor.DoUpdate(lang, dllName);
						result = (code == ProcessStatusCode.UPDATE_END) ? StatusCode.OK
							: (code == ProcessStatusCode.NORMAL_END) ? StatusCode.SKIP : StatusCode.NG;
					}

					status.Add(string.Format("{0}\t{1}\t{2}", dllName, wp.IsFileMode ? RegistResult.REMOVE : RegistResult.REGIST, result));
					if (result == StatusCode.NG)
					{
						exitCode = ExitStatusCode.SYSTEM_ERROR;
					}
				}
			}
			catch (CertifiedException exception)
			{
				Console.WriteLine(exception.Message);
				logger.Put(exception.Message);
				exitCode = ExitStatusCode.CERTIFIED_ERROR;
			}
			catch (Exception exception)
			{
				Console.WriteLine(exception.Message);
				logger.Put(exception.ToString());
				exitCode = ExitStatusCode.SYSTEM_ERROR;
			}

			if (wp.IsGovernStatusFileMode == false)
			{
				File.WriteAllLines(Path.Combine(dir, "UpdatePlcInfo.sts"), status.ToArray());
			}
			return (int)exitCode;
		}

		/// <summary>
		/// The drivers to work on: the one named; with -f, those the file lists, one DLL name a line;
		/// with -rebuild and no name, every driver folder &lt;dll&gt;/&lt;dll&gt;GUI.dll under the protocol root.
		/// </summary>
		private static IEnumerable<string> Drivers(WakeupParam wp)
		{
			if (wp.IsFileMode)
			{
				List<string> names = new List<string>();
				foreach (string line in File.ReadAllLines(wp.FileName))
				{
					if (line.Trim().Length > 0)
					{
						names.Add(line.Trim());
					}
				}
				return names;
			}

			if (wp.DriverName != null)
			{
				return new string[] { wp.DriverName };
			}

			List<string> found = new List<string>();
			foreach (string folder in Directory.GetDirectories(wp.ProtocolDir))
			{
				string name = Path.GetFileName(folder);
				if (File.Exists(Path.Combine(folder, name + "GUI.dll")))
				{
					found.Add(name);
				}
			}
			found.Sort(StringComparer.Ordinal);
			return found;
		}

		/// <summary>
		/// Removes a driver's entry: its maker and IDs are read from the driver itself.
		/// </summary>
		private static ProcessStatusCode Remove(Processor processor, Logger logger, WakeupParam wp, string lang, string dllName)
		{
			DriverAccessor driverAcc = new DriverAccessor(lang, logger, wp.ProtocolDir);
			if (driverAcc.Enabled == false)
			{
				Console.WriteLine(Resources.ConstValue.ErrorTextProtocolDriver);
				logger.Put(Resources.ConstValue.ErrorTextProtocolDriver);
				return ProcessStatusCode.PLC_DRIVER_ERROR;
			}

			try
			{
				uint error = driverAcc.Create(dllName);
				if (error != 0)
				{
					Console.WriteLine(string.Format(Resources.ConstValue.ErrorTextCreateDriver, dllName, error));
					logger.Put(string.Format(Resources.ConstValue.ErrorTextCreateDriver, dllName, error));
					return ProcessStatusCode.PLC_DRIVER_ERROR;
				}

				Property prop = driverAcc.GetProperty(lang);
				driverAcc.Release();
				return processor.DoRemove(lang, prop);
			}
			finally
			{
				driverAcc.Terminate();
			}
		}
	}
}
