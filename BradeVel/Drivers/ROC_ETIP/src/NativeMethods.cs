using System.Runtime.InteropServices;
using System.Text;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// Windows calls of the driver.
	/// </summary>
	internal class NativeMethods
	{
		/// <summary>
		/// The 8.3 form of an existing file's path; 0 on failure.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Ansi)]
		internal static extern uint GetShortPathName(string lpszLongPath, StringBuilder lpszShortPath, uint cchBuffer);
	}
}
