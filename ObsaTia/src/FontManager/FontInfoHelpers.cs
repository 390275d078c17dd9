using System;
using System.Runtime.InteropServices;
using System.Drawing;

namespace ObsaTia.FontManager
{
	/// <summary>
	/// LOGFONT（gdi32 のフォント記述）
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
	internal class LOGFONT
	{
		public int lfHeight;
		public int lfWidth;
		public int lfEscapement;
		public int lfOrientation;
		public int lfWeight;
		public byte lfItalic;
		public byte lfUnderline;
		public byte lfStrikeOut;
		public byte lfCharSet;
		public byte lfOutPrecision;
		public byte lfClipPrecision;
		public byte lfQuality;
		public byte lfPitchAndFamily;
		[MarshalAs( UnmanagedType.ByValTStr, SizeConst = 32 )]
		public string lfFaceName;
	}

	/// <summary>
	/// A font's LOGFONT in unmanaged memory; it is passed to gdi32 as the pointer it holds.
	/// </summary>
	internal class LOGFONT_Ptr : SafeHandle
	{
		public LOGFONT_Ptr( Font font ) : base( IntPtr.Zero, true )
		{
			LOGFONT lf = new LOGFONT();
			font.ToLogFont( lf );
			IntPtr p = Marshal.AllocHGlobal( Marshal.SizeOf( typeof( LOGFONT ) ) );
			Marshal.StructureToPtr( lf, p, false );
			SetHandle( p );
		}

		public override bool IsInvalid
		{
			get { return handle == IntPtr.Zero; }
		}

		protected override bool ReleaseHandle()
		{
			Marshal.FreeHGlobal( handle );
			return true;
		}
	}

	/// <summary>
	/// TEXTMETRIC（gdi32 のフォントの寸法）
	/// </summary>
	[StructLayout( LayoutKind.Sequential, CharSet = CharSet.Unicode )]
	internal struct TEXTMETRIC
	{
		public int tmHeight;
		public int tmAscent;
		public int tmDescent;
		public int tmInternalLeading;
		public int tmExternalLeading;
		public int tmAveCharWidth;
		public int tmMaxCharWidth;
		public int tmWeight;
		public int tmOverhang;
		public int tmDigitizedAspectX;
		public int tmDigitizedAspectY;
		public char tmFirstChar;
		public char tmLastChar;
		public char tmDefaultChar;
		public char tmBreakChar;
		public byte tmItalic;
		public byte tmUnderlined;
		public byte tmStruckOut;
		public byte tmPitchAndFamily;
		public byte tmCharSet;
	}

	/// <summary>
	/// A GDI object selected into a DC for the time of a using block: on Dispose the DC gets its
	/// former object back and this one is deleted.
	/// </summary>
	internal class HGDIOBJ : IDisposable
	{
		private IntPtr hobj;		// 選択したオブジェクト
		private IntPtr hold;		// 元のオブジェクト
		private IntPtr hdc;			// デバイスコンテキスト

		[DllImport( "gdi32.dll", EntryPoint="SelectObject" )]
		static extern IntPtr SelectObject( IntPtr hdc, IntPtr hgdiobj );

		[DllImport( "gdi32.dll", EntryPoint="DeleteObject" )]
		static extern bool DeleteObject( IntPtr hObject );

		public HGDIOBJ( IntPtr handle, HDC hdc )
		{
			this.hobj = handle;
			this.hdc = hdc;
			this.hold = SelectObject( this.hdc, handle );
		}

		public void Dispose()
		{
			if ( hobj != IntPtr.Zero )
			{
				SelectObject( hdc, hold );
				DeleteObject( hobj );
				hobj = IntPtr.Zero;
			}
		}
	}
}
