using System;

namespace APSTEnv
{
	/// <summary>
	/// OSの情報と機能を管理します。
	/// </summary>
	public class OsManagerInfo
	{
		/// <summary>
		/// このOSがVista以降か判定する。
		/// </summary>
		/// <returns>Trueならば、Vista以降のOSである。</returns>
		public static bool IsLaterVista()
		{
			// Environment.OSVersion reports the version the process is told about, so a manifest
			// or compatibility shim can make a newer system read as an older one.
			OperatingSystem osInfo = Environment.OSVersion;
			//
			//                        Platform     OS                   Major.Minor
			//Microsoft Windows 98    Win32Windows	 Windows98            4.10
			//Microsoft Windows XP    Win32NT        WindowsXP            5.1
			//Microsoft Windows Vista Win32NT        WindowsVista         6.0
			//
			switch (osInfo.Platform)
			{
				// The 9x family never counts as Vista or later, whatever its version number.
				case PlatformID.Win32Windows:
					 return false;
				case PlatformID.Win32NT:
					 // Major 6 is Vista, and every later NT release reports 6 or more, so a single
					 // major check covers them all.
					 if(osInfo.Version.Major >= 6) // Vista以上か？
						return true;
					 break;
			}
			// Any other platform ID, such as Unix or WinCE, also returns false.
			return false;
		}
	}
}
