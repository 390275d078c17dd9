/*
 * Holds input limits for OCX settings, mostly as paired minimum and maximum static fields plus a
 * few single maximums. None is readonly, so an assignment anywhere changes the limit for all code
 * that reads it.
 */
namespace VeldaLor.OCXDefine
{
	/// <summary>
	/// OCX入力値の最大値、最小値を定義したクラス
	/// </summary>
	public class OCXRangeData
	{
		/// <summary>
		/// OCXレコード数の範囲
		/// </summary>
		public static int	MAXIMUMRECORDCOUNT				=	65536;
		public static int	MINIMUMRECORDCOUNT				=	0;

		/// <summary>
		/// OCXデバイス間隔の範囲
		/// </summary>
		public static int	MAXIMUMCOLUMNSPACECOUNT			=	253;
		public static int	MINIMUMCOLUMNSPACECOUNT			=	0;
		public static int	MAXIMUMRAWSPACECOUNT			=	32767;
		public static int	MINIMUMRAWSPACECOUNT			=	0;

		/// <summary>
		/// 矢印線の長さの範囲
		/// </summary>
		public static float ARROWLINEMAX					=	1584F;// max 56cm
		public static float ARROWLINEMIN					=	0;

		public static int	MAXIMUMDEVICEMAX				=	65536;

		public static int	SAMPLING_GROUPENUM_MAX			= 64;
		/// <summary>
		/// Typed as byte, so 255 is also the largest value the type can hold.
		/// </summary>
		public static byte	MAXJPEGSCREEN					= 255;
		public static int	MAXDEVICESTRINGNUMBER			= 255;

		public static int	MAXIMUMOCXWIDTH					= 256;
		public static int	MAXIMUMOCXHEIGHT				= 65536;
	}
}
