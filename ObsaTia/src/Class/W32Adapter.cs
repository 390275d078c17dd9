/*
 * Wraps the user32 FlashWindowEx call to flash a window's caption and taskbar button.
 */
using System;
using System.Runtime.InteropServices;

namespace ObsaTia.Class
{
	/// <summary>
	/// Win32APIアダプタ
	/// </summary>
	public class W32Adapter
	{
		const Int32 FLASHW_STOP = 0;
		const Int32 FLASHW_CAPTION = 1;
		const Int32 FLASHW_TRAY = 2;
		const Int32 FLASHW_ALL = 3;
		const Int32 FLASHW_TIMER = 4;
		const Int32 FLASHW_TIMERNOFG = 12;

		const int FLASH_MAX = 65535;

		[StructLayout(LayoutKind.Sequential)]
		private struct FLASHWINFO
		{
			public UInt32 cbSize;
			public IntPtr hwnd;
			public Int32 dwFlags;
			public Int32 uCount;
			public UInt32 dwTimeout;
		}
		
		[DllImport("user32.dll", CharSet=CharSet.Ansi)]
		private static extern Int32 FlashWindowEx(ref FLASHWINFO f);
		
		/// <summary>
		/// ウインドウワーク点滅
		/// </summary>
		public static void FlashWindowEX(nint handle)
		{
			FLASHWINFO fwInfo = new FLASHWINFO();
			fwInfo.cbSize = (uint)Marshal.SizeOf(fwInfo);
			fwInfo.hwnd = handle;
			// 65535 is the count given for the number of flashes.
			fwInfo.uCount = FLASH_MAX;
			
			// TIMERNOFG keeps the window flashing until it comes to the foreground; dwTimeout
			// stays zero, so Windows uses its default flash rate.
			fwInfo.dwFlags = FLASHW_CAPTION | FLASHW_TIMERNOFG | FLASHW_TRAY;
			
			FlashWindowEx(ref fwInfo);
		}
	}
}
