/*
 * Declares static extern methods that call into the native ProEasy.dll. Each one takes a PLC table
 * handle as a uint and a model code, and most also take an application kind. Strings go to the
 * native side as UTF-16. StringBuilder arguments are buffers that the native code writes its text
 * into, so callers must size them beforehand. No EntryPoint is given, so each method name is the
 * export looked up. The DLL is bound on first call, where a missing library or export surfaces as
 * an exception.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace ObsaTia.Class.UnManaged
{
	/// <summary>
	/// OldLibWrapper の概要の説明です。
	/// </summary>
	public class OldLibWrapper
	{
		/// <summary>
		/// owInternalModel is passed by reference, so the native side sees the caller's value and
		/// may overwrite it.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetATHeaderW(uint hPLCTblforXXX,ushort wModel,string wsSystemDev,ref ushort owInternalModel);

		/// <summary>
		/// The native code writes the address into owsDeviceAddressw; no buffer length is passed,
		/// so the caller must set its Capacity.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetAGP_DefaultDeviceAddress(uint hPLCTblforAGP,ushort wModel,byte ucType,StringBuilder owsDeviceAddressw);

		/// <summary>
		/// A bool return is marshalled as a four-byte Win32 BOOL, the platform invoke default, so
		/// any nonzero native result reads as true.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool IsDeviceStringExW(uint hPLCTblforXXX,ushort wModel,ushort  wAppKind,string wsDevStr);

		/// <summary>
		/// The result text goes into owsFairDevStr while the bool return reports the outcome; its
		/// size is not passed either, so set the capacity in advance.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool FairDeviceStringExW(uint hPLCTblforXXX, ushort wModel, ushort wAppKind, string wsDevStr, StringBuilder owsFairDevStr);

		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetDeviceTypesW(uint hPLCTblforXXX,ushort wModel, ushort wAppKind, StringBuilder owsDeviceTypes);

		/// <summary>
		/// PLC情報ライブラリを使用して、機番モードか判定を行います。
		/// </summary>
		/// <param name="hPLCTblforXXX">PLC情報が記載されているハンドル</param>
		/// <param name="wModel">シーケンサ型名</param>
		/// <param name="oiMinNo">機番の最小値</param>
		/// <param name="oiMaxNo">機番の最大値</param>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool PS4_IsMachineMode( uint hPLCTblforXXX, ushort wModel, out int oiMinNo, out int oiMaxNo );

		/// <summary>
		/// Both gap counts come back through out parameters, so the caller supplies no initial
		/// values for them.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetDeviceGapExW(uint hPLCTblforXXX, ushort wModel, ushort wAppKind, string wsStartDevice, string wsEndDevice, out ushort owGapCountOfRoundDown, out ushort owGapCountOfRoundUp);

		/// <summary>
		/// dwCount is a plain input value; the end device text is written into owsEndDevice, whose
		/// capacity the caller must set.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetEndDeviceStringExW(uint hPLCTblforXXX, ushort wModel, ushort wAppKind, string wsStartDevice, StringBuilder owsEndDevice, uint dwCount);

		/// <summary>
		/// ラダーからデバイス名(文字列)を取得します。
		/// </summary>
		/// <param name="hPLCTblforXXX">PLC情報が記載されているハンドル</param>
		/// <param name="wModel">シーケンサ型名</param>
		/// <param name="wAppKind">アプリケーション種類</param>
		/// <param name="owsDevice">デバイス名が記載されるバッファ</param>
		/// <param name="wsDevname">[In]ビット列の名称(例：X)</param>
		/// <param name="wsDevAddr">[In]アドレス</param>
		/// <param name="wsMchno">[In]機番(強制変数機能を使用しない場合は""(何も入っていない)、使用する場合は機番を記載)</param>
		/// <param name="wsMember">[In]部品番号</param>
		/// <returns>0=正常終了、0以外=異常終了</returns>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint PS4_MergeDevAddrW( uint hPLCTblforXXX, ushort wModel, ushort wAppKind, StringBuilder owsDevice, string wsDevname, string wsDevAddr, string wsMchno, string wsMember );

		/// <summary>
		/// ターゲット領域内にデバイスがあるかチェックします。
		/// </summary>
		/// <param name="hPLCTblforXXX">PLC情報が記載されているハンドル</param>
		/// <param name="wModel">シーケンサ型名</param>
		/// <param name="wAppKind">アプリケーション種類</param>
		/// <param name="wsStartDevice">監視対象ターゲット領域の始点</param>
		/// <param name="wsEndDevice">監視対象ターゲット領域の終点</param>
		/// <param name="wsCheckDevice">チェック対象デバイス(文字列)</param>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool IsDeviceBetween( uint hPLCTblforXXX, ushort wModel, ushort wAppKind, string wsStartDevice, string wsEndDevice, string wsCheckDevice );
	}
}
