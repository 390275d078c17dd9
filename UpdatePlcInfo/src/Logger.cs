using System;
using System.IO;

namespace UpdatePlcInfo
{
	/// <summary>
	/// The run's log: each message goes, with the time, to the log file (none with -nl) and, in
	/// console mode (-c) unless quiet, to the console.
	/// </summary>
	public class Logger
	{
		private string _fileName;
		private bool _toConsole;

		/// <param name="fileName">log file, appended to; null for none</param>
		/// <param name="toConsole">also write each message to the console</param>
		public Logger(string fileName, bool toConsole)
		{
			_fileName = fileName;
			_toConsole = toConsole;
		}

		public void Put(string message)
		{
			if (_toConsole)
			{
				Console.WriteLine(message);
			}

			if (_fileName != null)
			{
				File.AppendAllText(_fileName, string.Format("{0:yyyy/MM/dd HH:mm:ss} {1}{2}", DateTime.Now, message,
					Environment.NewLine));
			}
		}
	}
}
