/*
 * A user32 FlashWindowEx binding, with its flag constants and FLASHWINFO structure.
 */
using System;
using System.Runtime.InteropServices; 

namespace VeldaLor.Util
{
	public class W32Adapter
	{
		public const int FLASHW_STOP	= 0x00000000;
		public const int FLASHW_CAPTION     = 0x00000001;
		public const int FLASHW_TRAY    = 0x00000002;
		public const int FLASHW_ALL     = FLASHW_CAPTION | FLASHW_TRAY;
		public const int FLASHW_TIMER   = 0x00000004;
		/// <summary>
		/// This value contains the timer bit 0x4 plus 0x8. It keeps flashing until the window comes
		/// to the foreground.
		/// </summary>
		public const int FLASHW_TIMERNOFG = 0x0000000C;

		/// <summary>
		/// Sequential layout keeps the fields in the order the Win32 structure requires.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct FLASHWINFO { 
			public UInt32 cbSize; 
			public IntPtr hwnd; 
			public Int32 dwFlags; 
			public Int32 uCount; 
			/// <summary>
			/// Zero selects the default flash rate.
			/// </summary>
			public UInt32 dwTimeout;
		}

		[DllImport("user32.dll")] 
		public static extern int FlashWindowEx(ref FLASHWINFO f);
	}
}
