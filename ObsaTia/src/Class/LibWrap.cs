/*
 * Declares the managed entry points into the native ProEasy.dll, SymbolImport.dll,
 * CfgInfoImport.dll and NPJTransfer.dll libraries, so C# code can start and end the library, load
 * and transfer network projects, query nodes and PLC drivers, parse device strings and import
 * symbols. Each call goes straight to the native side, and the marshaler converts strings,
 * StringBuilder buffers, ref structs and struct arrays on the way in and out. Several calls come
 * in pairs: native memory returned through an out IntPtr is handed back to a matching free or
 * clear call. A nested ImportMode enum holds bit flags; its modeDefault combines all six named
 * flags and evaluates to 0x3F.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ObsaTia.Class
{
	/// <summary>
	/// Holds only static extern declarations and an enum, so it keeps no state of its own. Each DLL
	/// is loaded on the first call into it, and a missing DLL or entry point surfaces as
	/// DllNotFoundException or EntryPointNotFoundException at that call, not at startup.
	/// </summary>
	public class LibWrap
	{
		#region --- インポート ---

        #region ProEasy.dll
		/// <summary>
		/// These declarations set no CharSet, so the default ANSI setting applies, which matters
		/// only for string parameters; none of these calls has any.
		/// </summary>
		[DllImport("ProEasy.dll")]
		public static extern uint InitProEasy();
		[DllImport("ProEasy.dll")]
		public static extern int EndProEasy();
		/// <summary>
		/// The ref ushort is passed as a pointer, so the native side can both read the caller's
		/// value and overwrite it.
		/// </summary>
		[DllImport("ProEasy.dll")]
		public static extern uint PSTDLLRunAttach(ref ushort owPSTNo);
		/// <summary>
		/// CharSet.Unicode passes the path as a UTF-16 pointer; dwSetOrAdd is passed through
		/// unchanged as a 32-bit int.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern int EasyLoadNetworkProjectW(string owsNPJPath,int dwSetOrAdd);
        [DllImport("ProEasy.dll", CharSet = CharSet.Unicode)]
        public static extern int EasyLoadNetworkProjectWithErrorMessageW(string owsNPJPath);
		/// <summary>
		/// Each of these fork calls takes one UTF-16 parameter string and returns an int status
		/// straight from the native call.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern int EasyForkServer(string sParam);
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern int EasyForkDevMonW(string sParam);
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern int EasyForkSymMonW(string sParam);
		[DllImport("ProEasy.dll")]
		public static extern int EasyForkStsMon();
		[DllImport("ProEasy.dll")]
		public static extern int EasyForkLogViewer();
		[DllImport("ProEasy.dll")]
		public static extern int EasyForkDevAcsLog();
		[DllImport("ProEasy.dll")]
		public static extern int EasyTermServer();
		[DllImport("ProEasy.dll")]
		public static extern int EasyTermServer2();
		/// <summary>
		/// fSetForeground is a plain uint, so callers pass 0 or a nonzero value rather than a bool.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint EasyFindStudioForOpenedNPX(string wsNPX,uint fSetForeground);
		/// <summary>
		/// hMainWnd is a raw window handle passed through as IntPtr; the managed side does no
		/// checking of it.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint EasyRanStudio(IntPtr hMainWnd, string wsNPX, uint dwAPPStudioNo);
		/// <summary>
		/// The address comes back packed in a uint, with no separate count or error output.
		/// </summary>
		[DllImport("ProEasy.dll")]
		public static extern uint EasyGetMyIPAddress();
		[DllImport("ProEasy.dll")]
		public static extern uint EasyGetSystemDownCode();

		/// <summary>
		/// プロサーバーとの通信に使うハンドルを作成する
		/// </summary>
		/// <returns>成功　■ハンドル　　失敗 0</returns>
		[System.Runtime.InteropServices.DllImport("ProEasy.dll")]
		public static extern IntPtr CreateProServerHandle();

		/// <summary>
		/// プロサーバーとの通信に使うハンドルを破棄する
		/// </summary>
		/// <param name="hProServer">[in] 破棄するハンドル</param>
		/// <returns>0 成功　1 失敗</returns>
		[DllImport("ProEasy.dll")]
		public static extern uint DeleteProServerHandle(IntPtr hProServer);

		/// <summary>
		/// Lines below that take StringBuilder expect the caller to set its capacity before the
		/// call, because the native side writes into that buffer without being told its length.
		/// </summary>
		[DllImport("ProEasy.dll")]
		public static extern uint EasyIsWinGPMode();
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetATHeaderW(uint hPLCTblforXXX, ref PDrvConPoint pDrvConPoint,string wsSystemDev,ref ushort owInternalModel,bool bCheckPair);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern void GetAGPEditorDriverDirW(StringBuilder wsEdDrvDir);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll")]
		public static extern uint GetAGP_PLCCountW();
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll")]
		public static extern uint GetAGP_PLCInfoW(uint dwIndex, ref PLCInfoW oAGP_PLC);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll")]
		public static extern uint GetPS4_PLCCountW();
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll")]
		public static extern uint GetPS4_PLCInfoW(uint dwIndex, ref PLCInfoW oPS4_PLC);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint DllNameToPLCHandleExW(string wsDllName);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool IsAGPMtoM(uint hPLCTblforXXX);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool EasyIsMtoM(uint hPLCTblforXXX);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool IsDeviceStringExW(uint hPLCTblforXXX, ref PDrvConPoint pDrvConPoint, ushort wAppKind, string wsDevStr);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool FairDeviceStringExW(uint hPLCTblforXXX, ref PDrvConPoint driver_connect_point,ushort wAppKind,string wsDevStr,StringBuilder owsFairDevStr);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool IsDeviceBetween(uint hPLCTblforXXX,ref PDrvConPoint driver_connect_point, ushort wAppKind, string wsStartDevice, string wsEndDevice, string wsCheckDevice);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetDeviceTypesW(uint hPLCTblforXXX,ref PDrvConPoint driver_connect_point,ushort wAppKind,StringBuilder owsDeviceTypes);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetStructMemberNamesW(uint hPLCTblforXXX,string sDeviceType, StringBuilder owsMemberNames, ushort DataType);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetDeviceGapExW(uint hPLCTblforXXX,ref PDrvConPoint driver_connect_point, ushort wAppKind, string wsStartDevice, string wsEndDevice
			, out ushort owGapCountOfRoundDown,out ushort owGapCountOfRoundUp);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool PS4_IsMachineMode(uint hPLCTblforXXX,ref PDrvConPoint driver_connect_driver, out int oiMinNo, out int oiMaxNo);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint PS4_SplitDevAddrW(uint hPLCTblforXXX,ref PDrvConPoint driver_connect_point
												  , ushort wAppKind, string wsDevice
												  , StringBuilder owsDevname, StringBuilder owsDevAddr
												  , StringBuilder owsMchno, StringBuilder owsMember);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint PS4_MergeDevAddrW(uint hPLCTblforXXX,ref PDrvConPoint driver_connect_point
												  , ushort wAppKind, StringBuilder owsDevice
												  , string wsDevname, string wsDevAddr
												  , string wsMchno, string wsMember);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetEndDeviceStringExW(uint hPLCTblforXXX, ref PDrvConPoint driver_connect_point, ushort wAppKind, string wsStartDevice, StringBuilder owsEndDevice, uint dwCount);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetNextDeviceStringExW(uint hPLCTblforXXX, ref PDrvConPoint driver_connect_point, ushort wAppKind, string wsStartDevice, StringBuilder owsNextDevice, uint dwCount);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetNextDeviceListExW(uint hPLCTblforXXX,ref PDrvConPoint driver_connect_point,ushort wAppKind,string wsDevice,string wsEndOrCount,StringBuilder owsNextDevice,StringBuilder owsBitDevices);
		// This library[ProEasy.dll] uses Unicode alone.
		[DllImport("ProEasy.dll")]
		public static extern uint GetAttachmentCountW();
		/// <summary>
		/// AttachmentInfoW is passed by reference, so its managed layout must match the native
		/// struct field for field; GetAttachmentCountW gives the range of indexes to pass as
		/// dwIndex.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetAttachmentInfoW(uint dwIndex,ref AttachmentInfoW oAttInfo);
		/// <summary>
		/// owsOutParameter receives a pointer to memory the native side allocated. The text can be
		/// read from it as UTF-16 (for example with Marshal.PtrToStringUni), and the pointer is
		/// then passed to FreeActionParameterWorkW. owAppKind is passed by reference and may be
		/// changed by the call.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public unsafe static extern uint ActionParameterSheetW(string wsAttachmentObject,
															   string wsInActionName,
															   StringBuilder owsOutActionName,
															   string wsInParameter,
															   out IntPtr owsOutParameter,
															   ref ushort owAppKind);
		/// <summary>
		/// Takes the same IntPtr that ActionParameterSheetW returned; after this call that pointer
		/// must not be read again.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public unsafe static extern void FreeActionParameterWorkW(IntPtr wsOutParameter);
		/// <summary>
		/// owsWriteTitle is a caller-sized output buffer, filled from the attachment object and
		/// parameter strings.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public unsafe static extern uint GetWriteTitleW(string wsAttachmentObject,
															   string wsInParameter,
															   StringBuilder owsWriteTitle);

		/// <summary>
		/// The bool return uses the default marshaling of a 4-byte Win32 BOOL, where any nonzero
		/// value becomes true.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool IsName(string wsName);

		/// <summary>
		/// With CharSet.Unicode the char goes across as a 2-byte UTF-16 unit; under the default
		/// ANSI setting it would be narrowed to one byte.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool IsCommentChar(char wsName);

		/// <summary>
		/// Two outputs in one call: the path text goes into the StringBuilder and the build number
		/// into the out uint.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetProServerLoadedNPJPathW(StringBuilder owsNPJPath, out uint odwNPJBuildNumber);
		/// <summary>
		/// 接続可能なPDM(FL-WEB-PG含む)を検索した後にIPアドレスとPDMの空き状況を取得する
		/// </summary>
		/// <param name="odwNodeCount">[OUT] ネットワーク上に存在するPDMノードの個数</param>
		/// <param name="odwIPAdrs">[out] 発見したPDMのIPアドレス</param>
		/// <param name="owFoundPorts">[out] 各PDMの空きポート番号　-1は接続不可</param>
		/// <returns> 0 成功　1 失敗</returns>
		[DllImport("ProEasy.dll")]
		public static extern uint EasyFindNode3(out uint odwNodeCount, [In, Out] uint [] odwIPAdrs, [In, Out] ushort [] owFoundPorts);

		/// <summary>
		/// プロサーバーとの通信ハンドルを使ってPDMを探す
		/// </summary>
		/// <param name="hProServer">[in] プロサーバーとの通信用ハンドル</param>
		/// <param name="odwNodeCount">[OUT] ネットワーク上に存在するPDMノードの個数</param>
		/// <param name="odwIPAdrs">[out] 発見したPDMのIPアドレス</param>
		/// <param name="owFoundPorts">[out] 各PDMの空きポート番号　-1は接続不可</param>
		/// <returns></returns>
		[DllImport("ProEasy.dll")]
		public static extern uint EasyFindNode3M(IntPtr hProServer, out uint odwNodeCount, [In, Out] uint [] odwIPAdrs, [In, Out] ushort [] owFoundPorts);
		/// <summary>
		/// プロサーバーが通信情報を画面表示する際に使用するのでアプリは使わないこと
		/// </summary>
		/// <param name="dwIPAdr">Edit中のネットワークノードのIPアドレス</param>
		/// <param name="wLocalNumber">同上のポート</param>
		/// <param name="oSGetNodePropertyEXW">ネットワーク情報</param>
		/// <returns></returns>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint EasyGetNodePropertyEXW(uint dwIPAdr, ushort wLocalNumber, ref SGetNodePropertyEXW oSGetNodePropertyEXW);
		/// <summary>
		/// Same query as EasyGetNodePropertyEXW, but it goes through a handle from
		/// CreateProServerHandle, so the handle must be created first and passed to
		/// DeleteProServerHandle only after the last call that uses it.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint EasyGetNodePropertyEXWM(IntPtr hProServer, uint dwIPAdr, ushort wLocalNumber, ref SGetNodePropertyEXW oSGetNodePropertyEXW);

		/// <summary>
		/// time_t(int)で記録されている時刻情報を書式情報に従った文字列に変換します
		/// </summary>
		/// <param name="tm">[in] 書式変換したい時刻　単位は 1970/1/1 00:00:00 UTCからの秒数</param>
		/// <param name="fmt">[in] 最終的な文字列の書式　null または 空文字で 'yyyy/MM/dd hh:mm' となる　標準関数 _tcsftime 用</param>
		/// <param name="owsWriteTitle">[out] 書式に従って変換された文字列</param>
		/// <returns>0 成功　1 失敗</returns>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint Time_tToStingW(int tm, string fmt, StringBuilder owsWriteTitle);
		/// <summary>
		/// Reports a count through an out int. GetSystemVariableInformation below takes a maximum
		/// count and reports the count it actually got, so this call can size that request.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetCountOfSystemVariable(string wsSheetName, out int oiSysVarCount);
		/// <summary>
		/// pStr points at a native work area that holds oiGotSysVarCount entries, which may be
		/// fewer than iMaxSysVarCount; the area is released by passing pStr to
		/// ClearSystemVariableInformation.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetSystemVariableInformation(string wsSheetName, int iMaxSysVarCount,
			out IntPtr pStr, out int oiGotSysVarCount);
		/// <summary>
		/// PDMから取得したワーク領域の解放
		/// </summary>
		/// <param name="pStr">[in] GetSystemVariableInformationで受け取ったワーク領域のアドレスを指定する</param>
		/// <returns>0:成功 0以外:失敗</returns>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint ClearSystemVariableInformation(IntPtr pStr);
		/// <summary>
		/// The two out shorts carry results only; they should be read only when the bool return is
		/// true.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool IsSystemSymbolName(string swSheetName ,string  swSymbolName,out short owAppKind, out short owDeviceCount);
		/// <summary>
		/// ucType is a single byte passed by value; the address text comes back in the caller-sized
		/// StringBuilder.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint GetAGP_DefaultDeviceAddress(uint hPLCTblforAGP,ref PDrvConPoint pDrvConPoint, byte ucType, StringBuilder owsDeviceAddressw);
		/// <summary>
		/// ユニファイドネットワーク空間設定ファイル(.UNP)をこしらえ、PDM1の"C:\App\MonSys"に置く
		/// </summary>
		/// <param name="btCalledByXXX"></param>
		/// <param name="pExtFile"></param>
		/// <param name="dwFileLen"></param>
		/// <returns>1以上:成功　0:失敗(???)</returns>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern int RegistConnectDriverExtFile(byte btCalledByXXX, ref byte pExtFile, uint dwFileLen);

		/// <summary>
		/// ユニファイドネットワーク空間設定ファイル(.UNP)をこしらえ、PDM1の"C:\App\MonSys"に置く
		/// </summary>
		/// <param name="btCalledByXXX">[in] .UNPを呼出したモジュールを示す。アプリは0x10を指定する</param>
		/// <param name="swStringData">[in] .UNPに書き込むデータをプログラム上で作った文字列データ。</param>
		/// <returns>1以上:成功　0:失敗(???)</returns>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern int RegistConnectDriverExtFileW(byte btCalledByXXX,string swStringData);
		/// <summary>
		/// These ext-file calls share one shape: a caller byte (the doc above gives 0x10 for
		/// applications) plus an int file ID pick the entry to remove, test or read.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern int RemoveConnectDriverExtFile(byte btCalledByXXX,int lExtFileID);
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern int RemoveAllConnectDriverExtFile(byte btCalledByXXX);
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern int IsExistConnectDriverExtFile(byte btCalledByXXX,int lExtFileID);
		/// <summary>
		/// opExtFileImage receives a native pointer only; reading the image needs Marshal.Copy or
		/// similar, since no length comes back through this call.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern int GetConnectDriverExtFileImage(byte btCalledByXXX,int lExtFileID,out IntPtr opExtFileImage);

		/// <summary>
		/// Takes the same uint PLC table handle that the device-string calls above use.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool IsSoftPLCDriver(uint hPLCTblforXXX);
		
		/// <summary>
		/// The TAG_ calls mirror the connect-driver ext-file set (caller byte, int ID, image
		/// pointer), but for tag files.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]	
		public static extern int TAG_IsExistTagFile(byte bCalledByXXX, int iExtFileID);
		/// <summary>
		/// The byte array is pinned and passed as a pointer to its first element, and dwFileLen
		/// tells the native side how many bytes to read; for a 100-byte array, dwFileLen is 100.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]	
		public static extern int TAG_RegistTagFile(byte bCalledByXXX, byte [] pExtFile , uint dwFileLen);
		/// <summary>
		/// Removes one tag file, picked by the same caller byte and int ID used by
		/// TAG_IsExistTagFile.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]	
		public static extern int TAG_RemoveTagFile(byte bCalledByXXX , int iExtFileID);
		/// <summary>
		/// Takes only the caller byte, so it acts on every tag file registered under that byte.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]	
		public static extern int TAG_RemoveAllTagFile(byte bCalledByXXX);
		/// <summary>
		/// Like GetConnectDriverExtFileImage, this returns only a pointer, with no length.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]	
		public static extern int TAG_GetTagFileImage(byte bCalledByXXX,int iExtFileID, out IntPtr opExtFileImage);
		/// <summary>
		/// 指定したエラーコードのメッセージを取得する
		/// </summary>
		/// <param name="iErrorCode">[in] エラーコード</param>
		/// <param name="osErrorMessage">[out] エラー文字列(1024文字必要)</param>
		/// <returns>成功したらtrue</returns>
		[DllImport("ProEasy.dll")]
		public static extern bool EasyLoadErrorMessageEx(int iErrorCode, [MarshalAs(UnmanagedType.LPStr)]StringBuilder osErrorMessage);
		/// <summary>
		/// 指定したエラーコードのメッセージを取得する
		/// </summary>
		/// <param name="iErrorCode">[in] エラーコード</param>
		/// <param name="osErrorMessage">[out] エラー文字列(1024文字必要)</param>
		/// <returns>成功したらtrue</returns>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern bool EasyLoadErrorMessageExW(int iErrorCode, StringBuilder osErrorMessage);
		/// <summary>
		/// now_data_count goes in by value and data_count comes out; sDataType selects the binary
		/// type the constant string is checked against.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint EasyCheckStrToBinDataW(string strConst, short sDataType, short now_data_count, out short data_count);
		#endregion

		#region SymbolImport.dll
		/// <summary>
		/// The native side fills several pointer outputs, and all but ppNI come with a short count;
		/// a short caps each count at 32767. The pointers refer to memory owned by the DLL.
		/// </summary>
		[DllImport("SymbolImport.dll",CharSet=CharSet.Unicode)]
		public static extern uint ImportSymbolFromPRW(string pFilePath,
													  out IntPtr ppNI,out IntPtr ppDI,out short piDICount,
													  out IntPtr ppPI,out short piPICount,
													  out IntPtr ppNS,out short piNSCount,
													  out IntPtr ppGS,out short piGSCount,
													  out short piErrorCount,out short piNoUsedSymbol,
													  out short piSkipCount,out int piProPBBooting);
		/// <summary>
		/// Takes no arguments, so whatever it clears is held inside SymbolImport.dll and not passed
		/// from managed code.
		/// </summary>
		[DllImport("SymbolImport.dll")]
		public static extern uint ClearSymbolFromPRW();
		/// <summary>
		/// bSymbolImport goes across as a 4-byte BOOL. iImportMode is an int, and the int-backed
		/// ImportMode flags below fit it; their doc pairs modeImportSymbolData with passing true
		/// for bSymbolImport.
		/// </summary>
		[DllImport("SymbolImport.dll",CharSet=CharSet.Unicode)]
		public static extern uint ImportSymbolFromPRX(string lpszFileName,
													  int iMaxMachineID,
													  out IntPtr ppNI,
													  out IntPtr ppDI,out short piDICount,
													  out IntPtr ppPI,out short piPICount,
													  out IntPtr ppNS,out short piNSCount,
													  out IntPtr ppGS,out short piGSCount,
													  out short piErrorCount,
													  out short piSkipCount,
													  out IntPtr ppTagFileInfo,
													  bool bSymbolImport,
													  int iImportMode);
		/// <summary>
		/// The PRX counterpart of ClearSymbolFromPRW; it also takes no arguments.
		/// </summary>
		[DllImport("SymbolImport.dll")]
		public static extern uint ClearSymbolFromPRX();
		#endregion
		#region CfgInfoImport.dll
		/// <summary>
		/// Both buffers are released in one call, and each comes with its own element count.
		/// </summary>
		[DllImport("CfgInfoImport.dll")]
		public static extern void DeleteCfgInfoBuffer(IntPtr pstcDriverInfo,IntPtr pstcPlcInfo,int iDriverInfoCount,int PlcInfoCount);
		#endregion

		#region NPJTransfer.dll
		/// <summary>
		/// iNodeCount tells the native side how many elements of oNodeList to use. [In, Out] copies
		/// the array in and copies any native changes back into the same managed elements.
		/// </summary>
		[DllImport("NPJTransfer.dll",CharSet=CharSet.Unicode)]
		public static extern uint TransferNPJW(string wsNPJ_Ex_FileName, int iNodeCount, [In, Out] TransferNodeList [] oNodeList, IntPtr hParentWnd);
		/// <summary>
		/// This call sets no CharSet and passes no string parameters. The array is copied both
		/// ways, as in TransferNPJW.
		/// </summary>
		[DllImport("NPJTransfer.dll")]
		public static extern uint EraseNPJBinW(int iCountOfEraseNode, [In, Out] TransferNodeList [] oNodeList, IntPtr hParentWnd);
		/// <summary>
		/// iGetSymbols is an int flag rather than a bool. dwNodeIPAdr and bNodeTypeEx are passed by
		/// value next to the node name.
		/// </summary>
		[DllImport("NPJTransfer.dll",CharSet=CharSet.Unicode)]
		public static extern uint RetrievePrxW(string wsPrxFilePath, string wsNodeName, uint dwNodeIPAdr, int iGetSymbols, IntPtr hParentWnd, byte bNodeTypeEx);
		/// <summary>
		/// 外部シンボルファイル,外部タグファイルを作る
		/// </summary>
		/// <param name="wsNPXPath">[in] ネットワークパラメータファイル名(.NPX)</param>
		/// <param name="iMode">[in] 不明 MessageBoxのmode相当？ 0</param>
		/// <param name="hParentWnd">[in] APP IF Studioのメインウィンドウのハンドル</param>
		/// <returns>(何が返っているのか確かめてはいない)</returns>
		[DllImport("NPJTransfer.dll",CharSet=CharSet.Unicode)]
		public static extern uint CheckConsistencyW(string wsNPXPath, int iMode, IntPtr hParentWnd);
		/// <summary>
		/// ネットワークパラメ－タ情報をプロサーバーからIPアドレスとポート番号を指定して取得する。
		/// </summary>
		/// <param name="dwIPadr">プロサーバーに接続したノードＩＰアドレス</param>
		/// <param name="oAttNPX">ネットワークパラメ－タ情報</param>
		/// <returns>0 : 接続成功 	1 : 接続失敗</returns>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint EasyGetNPXProperty(int dwIPadr,ref AttributeOfNPX oAttNPX);
		/// <summary>
		/// ネットワークパラメ－タ情報をプロサーバーからIPアドレスとポート番号を指定して取得する。
		/// </summary>
		/// <param name="dwIPadr">in プロサーバーに接続したノードＩＰアドレス</param>
		/// <param name="shIPaddr">in プロサーバーに接続したノードＩＰアドレスの最終セグメント</param>
		/// <param name="oAttNPX">out ネットワークパラメ－タ情報</param>
		/// <returns>0 : 接続成功 	1 : 接続失敗</returns>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern uint EasyGetNPXPropertyEx(int dwIPadr, short shIPaddr, ref AttributeOfNPX oAttNPX);
		/// <summary>
		/// All three arrays are [In, Out], so any entries the native check corrects show up in the
		/// managed arrays after the call; iPLCCount gives the length of pShortPLCInfos.
		/// </summary>
		[DllImport("NPJTransfer.dll",CharSet=CharSet.Unicode)]
		public static extern uint CheckPLCStructureW([In, Out] ShortPLCInfo [] pShortPLCInfos,	// Discriptor	[in,out]
													 int iPLCCount,						// Discriptor	[in]
													 [In, Out] TransferNodeList [] oNodeList,		// In	/ DeservedDeviceAssignArray + SystemDevise + left_device
													 [In, Out] NPXProperty [] npx_property,		// In	/
													 IntPtr hParentWnd);				// In	/ AFX_MAIN_WND_HWND()
		#endregion
		#region EasyDevAccessLib.dll
		/// <summary>
		/// These registration checks are resolved from ProEasy.dll and take UTF-16 strings. Each
		/// returns an int status.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern int CheckSerialW(string stSerial);
		/// <summary>
		/// stMode and stKeyCode are both input-only strings; only the int return carries the
		/// result.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
		public static extern int CheckKeyCodeW(string stMode, string stKeyCode);
		/// <summary>
		/// The three StringBuilder outputs must each have room for their text before the call;
		/// stMode is the only input.
		/// </summary>
		[DllImport("ProEasy.dll",CharSet=CharSet.Unicode)]
        public static extern int GetRegInfoW(string stMode, StringBuilder stGUID, StringBuilder stSerial, StringBuilder stKeyCode);

		#endregion
        #endregion

        /// <summary>
        /// シンボル情報、ドライバー情報（デバイスアドレス）を
        /// 取得する際のオプションを設定する。
        /// TransferNPJWをコールする際のiMode引数。
        /// </summary>
        public enum ImportMode
        {
            /// <summary>
            /// 何もしない。
            /// EasyMonSysのユニファイド空間の設定を入れる場合(modeRegistExtFileCache)はnoOptionで良い。
            /// </summary>
            modeNoOption = 0x00,

            /// <summary>
            /// シンボル情報取得（modeEncodeExtFileのオプションを含む。）
            /// 引数はbSymbolImportにtrueを渡す。
            /// </summary>
            modeImportSymbolData = 0x01,

            /// <summary>
            /// 外部DevAcsファイルを呼び出し用キャッシュに登録する。
            /// プログラムの終了時は削除処理を行う事
            /// </summary>
            modeRegistExtFileCache = 0x02,

            /// <summary>
            /// 外部DevAcsファイルを暗号キー化する
            /// プロパティPUDFデータ取得する時意外はオフにすると良い
            /// </summary>
            modeEncodeExtFile = 0x04,

            /// <summary>
            /// システム設定に定義されていないデバイスを使用していないかチェックする
            /// callの都度チェックするとやっぱ重いかもしれないが、ユーザのミスを防ぐ
            /// という意味だとこのオプションを付けておくのが望ましい
            /// </summary>
            modeCheckSysDevice = 0x0C,

            /// <summary>
            /// 外部TAGファイルを呼び出し用キャッシュに登録する
            /// プログラムの終了時は削除処理を行う事
            /// </summary>
            modeRegistTagFileCache = 0x10,

            /// <summary>
            /// ドライバ情報とタグ設定情報をExtFileから取得するか
            /// コンパイル結果から取得するか
            /// </summary>
            modeGetTagFileBinary = 0x20,

            /// <summary>
            /// modeImportSymbolData | modeRegistExtFileCache | modeEncodeExtFile |
            /// modeCheckSysDevice | modeRegistTagFileCache | modeGetTagFileBinary
            /// 通常はこれを指定します。
            /// </summary>
            modeDefault = modeImportSymbolData | modeRegistExtFileCache | modeEncodeExtFile |
                modeCheckSysDevice | modeRegistTagFileCache | modeGetTagFileBinary
        }
    }
}
