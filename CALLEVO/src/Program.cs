using System;
using System.IO;
using System.Windows.Forms;

namespace CALLEVO
{
	/// <summary>
	/// The program start: the main window, with the project file named on the command line (or
	/// a new project).
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			Application.Run(new MainForm(args.Length > 0 ? Path.GetFullPath(args[0]) : ""));
		}
	}
}
