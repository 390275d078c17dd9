/*
 * Measures the pixel width of a string in a given Font through GDI. Each measurement creates a GDI
 * font from the stored LOGFONT_Ptr and takes a device context from a Graphics on a small bitmap.
 * GetTextExtentPoint32 then gives the text extent.
 */
using System;
using System.Runtime.InteropServices;

using APSTEnv;

using System.Drawing;

namespace ObsaTia.FontManager
{
	public class FontInfo : IDisposable
	{

		private LOGFONT_Ptr m_log_font_ptr;


		[DllImport( "gdi32.dll", EntryPoint="CreateFontIndirect", CharSet = CharSet.Unicode)]
		static extern IntPtr CreateFontIndirect( LOGFONT_Ptr lplf );

		[DllImport( "gdi32.dll", EntryPoint="GetTextMetrics", CharSet = CharSet.Unicode)]
		static extern bool GetTextMetrics(IntPtr hdc, ref TEXTMETRIC lptm );

		[DllImport( "gdi32.dll", EntryPoint="GetTextExtentPoint32", CharSet = CharSet.Unicode)]
		public static extern bool GetTextExtentPoint32( IntPtr hDC, string str ,int cnt, ref Size size );


		public FontInfo( Font font )
		{
			m_log_font_ptr = new LOGFONT_Ptr( font );
		}

		~FontInfo()
		{
			if( m_log_font_ptr != null )
				m_log_font_ptr.Dispose();
		}

		public void Dispose()
		{
			m_log_font_ptr.Dispose();
			m_log_font_ptr = null;
		}



		public float GetWidth( string text )
		{

			// An empty string returns 0 without creating any GDI objects.
			if( text == "" )
				return 0;

			return( CalcWidth( text ) );

		}



		private float CalcWidth( string text )
		{

			// The using blocks dispose in reverse order. The font wrapper goes first, and the
			// device context is released to the Graphics before the Graphics and the bitmap are
			// disposed.
			using( Bitmap bmp = new Bitmap( 32, 32 ) )
			using( Graphics grap = Graphics.FromImage( bmp ) )
			using( HDC hdc = new HDC( grap ) )
			using( new HGDIOBJ( CreateFontIndirect( m_log_font_ptr ), hdc ) )
			{

				TEXTMETRIC lptm = new TEXTMETRIC();

				GetTextMetrics( hdc, ref lptm );

				Size size = new Size();

				GetTextExtentPoint32( hdc, text, text.Length, ref size );


				return (float)size.Width;

			}
		}
	}


	internal class HDC : IDisposable
	{

		private Graphics g;		// Graphicオブジェクト
		private IntPtr hdc;		// デバイスコンテキスト



		[DllImport( "gdi32.dll", EntryPoint="DeleteDC" , CharSet=CharSet.Unicode)]
		static extern bool DeleteDC(IntPtr hDC);


		// 格納するだけ
		public HDC( IntPtr handle )
		{
			hdc = handle;
			g = null;
		}

		// Graphicオブジェクトから格納する
		public HDC( Graphics g ) : this( g.GetHdc() )
		{
			this.g = g;
		}


		/// <summary>
		/// Lets an HDC be passed directly to the IntPtr P/Invoke parameters, as CalcWidth does.
		/// </summary>
		public static implicit operator IntPtr( HDC handle )
		{
			return handle.hdc;
		}


		~HDC()
		{
			Dispose( false );
		}


		public void Dispose()
		{
			Dispose( true );
		}
	

		/// <summary>
		/// Only the disposing path frees the handle: ReleaseHdc when it came from a Graphics,
		/// DeleteDC otherwise.
		/// </summary>
		private void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if ( g != null )
				{
					g.ReleaseHdc( hdc );
					g = null;
					hdc = IntPtr.Zero;
				}
				else if ( hdc != IntPtr.Zero )
				{
					DeleteDC( hdc );
					hdc = IntPtr.Zero;
				}

				GC.SuppressFinalize( this );
			}
		}




	}

}
