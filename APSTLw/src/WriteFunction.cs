/*
 * Appends one timestamped line per call to AppLog.txt in the application's startup folder, using
 * Shift_JIS encoding and opening and closing the file each time. Any exception is swallowed, so a
 * logging failure never reaches the caller.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.IO;

namespace APSTLw
{
	/// <summary>
	/// Summary description for WriteFunction.
	/// </summary>
	internal class WriteFunction
	{
		[Conditional("DEBUG")]
		public static void Write(StringBuilder sb_msg, string class_name)
		{
			try
			{
				string path = APSTEnv.APSTApplicationInfo.GetStartUpPath() + "\\AppLog.txt";
				// The append flag set to true adds to the existing file instead of overwriting it.
				using (StreamWriter fsw = new StreamWriter(path, true,System.Text.Encoding.GetEncoding("Shift_JIS")))
				{
					string msg = sb_msg.ToString();
					DateTime dt = DateTime.Now;
					// Milliseconds are not zero-padded, so 7 ms appears as ".7".
					string time = dt.ToString()+"."+dt.Millisecond.ToString();
					// Class names over 24 characters get one tab, 17 to 24 get two, and 16 or
					// fewer get three, so that messages line up.
					if(class_name.Length>24)
						fsw.WriteLine(time + " " +class_name + "\t" + msg);
					else if(class_name.Length>16)
						fsw.WriteLine(time + "\t " +class_name + "\t\t" + msg);
					else
						fsw.WriteLine(time + "\t " +class_name + "\t\t\t" + msg);
					fsw.Flush();
					fsw.Close();
				}
			}
			catch(Exception)
			{}
		}
	}
}
