/*
 * Declares P/Invoke entry points in ProEasy.dll and static managed wrappers over them. The
 * wrappers cover node and machine lookup, splitting, merging and formatting device strings,
 * device-type and member-name lists, and reading a connected driver's extension file. The device
 * wrappers take a NodeMachineInfo and pass its DllHandle and DataType, plus DriverConnectPoint in
 * most calls. They hand the native call a StringBuilder of fixed capacity and copy the result to
 * the out string only on success, leaving an empty string otherwise. Lookups turn native int
 * results into uint codes through ConvertErrCode and return fixed codes when a name is not found.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using EasyCalcDialog.BraleRix;
using EasyCalcDialog.Data;

namespace EasyCalcDialog.UnManaged
{
	/// <summary>
	/// PRO-EasyのDLLを読み込むためのクラス
	/// </summary>
	public class ProEasyLib
    {
		/// <summary>
		/// ネットワークの情報を返します
		/// </summary>
		/// <param name="oNPX_NPXInfo"></param>
		/// <returns>戻り値：ErrorCode</returns>
		[DllImport("ProEasy.dll",CharSet = CharSet.Unicode)]
		public static extern int NPX_GetNPXInfo(
            ref NPX_NPXInformation oNPX_NPXInfo);

		/// <summary>
		/// ノードの情報を返します
		/// </summary>
		/// <param name="dwIndex">情報を取得するノードのインデックス</param>
		/// <param name="iMaxCountOfNodeInfo">oNodeInfoの配列数</param>
		/// <param name="oNodeInfo">Out：取得結果</param>
		/// <param name="oiGotCountOfNodeInfo">Out：取得できたノード数</param>
		/// <returns>戻り値：ErrData</returns>
		[DllImport("ProEasy.dll",CharSet = CharSet.Unicode)]
		public static extern int NPX_GetNodeInfoFromIndex(
            uint dwIndex,
            int iMaxCountOfNodeInfo,
            [In, Out] NPX_NodeInformation[] oNodeInfo,
            ref int oiGotCountOfNodeInfo);

		/// <summary>
		/// 指定したノード上のマシンの情報を返します
		/// </summary>
		/// <param name="sNodeName">マシンを検索するノードの文字列（\0で終端）</param>
		/// <param name="dwIndex">情報を取得するマシンのインデックス</param>
		/// <param name="iMaxCountOfMachineInfo">oMachineInfoの配列数</param>
		/// <param name="oMachineInfo">Out：取得結果</param>
		/// <param name="oiGotCountOfMachineInfo">Out：取得できたマシン数</param>
		/// <returns>戻り値：ErrorCode</returns>
		[DllImport("ProEasy.dll",CharSet = CharSet.Unicode)]
		public static extern int NPX_GetMachineInfoFromIndex(
            [MarshalAs(UnmanagedType.LPStr)]string sNodeName,
            uint dwIndex,
            int iMaxCountOfMachineInfo,
            [In, Out]NPX_MachineInformation[] oMachineInfo,
            ref int oiGotCountOfMachineInfo);

		/// <summary>
		/// プロトコルドライバDLLのハンドルを取得する
		/// </summary>
		/// <param name="wsDllName">DLL名</param>
		/// <returns>ハンドル</returns>
		[DllImport("ProEasy.dll",CharSet = CharSet.Unicode)]
		public static extern uint DllNameToPLCHandleExW(
            string wsDllName);

		/// <summary>
		/// デバイス文字列をデバイス名,デバイスアドレス,局番,メンバ名の要素に分割する
		/// </summary>
		/// <param name="hPLCTblforXXX">プロトコルドライバ取得ハンドル</param>
		/// <param name="driver_connect_point">機種ID, 拡張ファイル使用情報等、ここで有効なのは機種IDのみ</param>
		/// <param name="wAppKind">デバイスモニタの種類</param>
		/// <param name="wsDevice">デバイス文字列</param>
		/// <param name="owsDevname">デバイス名</param>
		/// <param name="owsDevAddr">デバイスアドレス</param>
		/// <param name="owsMchno">マシーン番号</param>
		/// <param name="owsMember">メンバー名</param>
		/// <returns></returns>
		[DllImport("ProEasy.dll",CharSet = CharSet.Unicode)]
		public static extern uint PS4_SplitDevAddrW(
            uint hPLCTblforXXX,
            ref PDrvConPoint driver_connect_point,
            ushort wAppKind,
            string wsDevice,
            StringBuilder owsDevname,
            StringBuilder owsDevAddr,
            StringBuilder owsMchno,
            StringBuilder owsMember);

		/// <summary>
		/// デバイススタイルを取得する
		/// </summary>
		/// <param name="hPLCTblforXXX">プロトコルドライバ取得ハンドル</param>
		/// <param name="driver_connect_driver">機種ID、拡張ファイル使用情報等、ここで有効なのは機種IDのみ</param>
		/// <param name="oiMinNo">special relayの開始デバイス</param>
		/// <param name="oiMaxNo">special registerの終了デバイス</param>
		/// <returns>マシン番号が使えるかどうか</returns>
		[DllImport("ProEasy.dll",CharSet = CharSet.Unicode)]
		public static extern bool PS4_IsMachineMode(
            uint hPLCTblforXXX,
            ref PDrvConPoint driver_connect_driver,
            out int oiMinNo,
            out int oiMaxNo);

		/// <summary>
		/// サポートされたデバイスリストを取得する
		/// </summary>
		/// <param name="hPLCTblforXXX">プロトコルドライバ取得ハンドル</param>
		/// <param name="driver_connect_point">機種ID、拡張ファイル使用情報等、ここで有効なのは機種IDのみ</param>
		/// <param name="wAppKind">デバイスモニタの種類</param>
		/// <param name="owsDeviceTypes">サポートされているデバイスリスト</param>
		/// <returns>エラーコード</returns>
		[DllImport("ProEasy.dll",CharSet = CharSet.Unicode)]
		public static extern uint GetDeviceTypesW(
            uint hPLCTblforXXX,
            ref PDrvConPoint driver_connect_point,
            ushort wAppKind,
            StringBuilder owsDeviceTypes);

		/// <summary>
		/// デバイス文字列を整形する
		/// </summary>
		/// <param name="hPLCTblforXXX">プロトコルドライバ取得ハンドル</param>
		/// <param name="driver_connect_point">機種ID、拡張ファイル使用情報等、ここで有効なのは機種IDのみ</param>
		/// <param name="wAppKind">デバイスモニタの種類</param>
		/// <param name="wsDevStr">デバイス文字列</param>
		/// <param name="owsFairDevStr">整形後のデバイス文字列</param>
		/// <returns></returns>
		[DllImport("ProEasy.dll",CharSet = CharSet.Unicode)]
		public static extern bool FairDeviceStringExW(
            uint hPLCTblforXXX,
            ref PDrvConPoint driver_connect_point,
            ushort wAppKind,
            string wsDevStr,
            StringBuilder owsFairDevStr);

		/// <summary>
		/// 各要素からデバイス文字列を結合する
		/// </summary>
		/// <param name="hPLCTblforXXX">プロトコルドライバ取得ハンドル</param>
		/// <param name="driver_connect_point">機種ID、拡張ファイル使用情報等、ここで有効なのは機種IDのみ</param>
		/// <param name="wAppKind">デバイスモニタの種類</param>
		/// <param name="owsDevice">出力された結果</param>
		/// <param name="wsDevname">デバイス名</param>
		/// <param name="wsDevAddr">デバイスアドレス</param>
		/// <param name="wsMchno">マシーン番号</param>
		/// <param name="wsMember">メンバー名</param>
		/// <returns></returns>
		[DllImport("ProEasy.dll",CharSet = CharSet.Unicode)]
		public static extern uint PS4_MergeDevAddrW(
            uint hPLCTblforXXX,
            ref PDrvConPoint driver_connect_point,
            ushort wAppKind,
            StringBuilder owsDevice,
            string wsDevname,
            string wsDevAddr,
            string wsMchno,
            string wsMember);

		/// <summary>
		/// メンバー名を取得する
		/// </summary>
		/// <param name="hPLCTblforXXX">プロトコルドライバ取得ハンドル</param>
		/// <param name="sDeviceType">デバイスのタイプ</param>
		/// <param name="owsMemberNames">OUT:結果</param>
		/// <param name="DataType">データタイプ</param>
		/// <returns></returns>
		[DllImport("ProEasy.dll",CharSet = CharSet.Unicode)]
		public static extern uint GetStructMemberNamesW(
            uint hPLCTblforXXX,
            string sDeviceType,
            StringBuilder owsMemberNames,
            ushort DataType);
		
		/// <summary>
		/// 拡張ファイルイメージを取得する
		/// </summary>
		/// <param name="btCalledByXXX">拡張ファイルIDとファイルポインタのどちらを返すか</param>
		/// <param name="lExtFileID">拡張ファイルID</param>
		/// <param name="opExtFileImage">拡張ファイルイメージへのポインタ</param>
		/// <returns></returns>
		[DllImport("ProEasy.dll",CharSet = CharSet.Unicode)]
		public static extern int GetConnectDriverExtFileImage(
			byte btCalledByXXX,
			int lExtFileID,
			out IntPtr opExtFileImage
			);

		/// <summary>
		/// 拡張ファイルイメージ構造体
		/// </summary>
		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Unicode)]			
		public struct ExtFileImage
		{
			/// <summary>
			/// Marshaled as the 32-byte header followed by a pointer. GetConnectDriverExtFileImage
			/// reads only the header from it and copies data from 32 bytes past its start.
			/// </summary>
			public GAOS_CfgHeader m_CfgHeader;
			//このポインタを参照する時には必ず
			//m_CfgHeader.ul_FileSize - GAOS_CFGHEADER_DATALEN
			//の byte数で配列された byte配列にマーシャルしてください。
			public IntPtr m_pData;
		}

		/// <summary>
		/// 拡張ファイルフォーマットのヘッダ構造体
		/// </summary>		
		[StructLayout(LayoutKind.Sequential,CharSet=CharSet.Unicode)]
		public struct GAOS_CfgHeader
		{
			/// <summary>
			/// Total size including the header, so the data length is this value minus 32.
			/// </summary>
			public uint ul_SystemID;       //システムＩＤ(固定)
			public uint ul_HeadCRCcode;    //ヘッダー部CRCコード
			public uint ul_DataCRCcode;    //データ部CRCコード
			public uint ul_FileSize;	   //コンフィグファイルサイズ

			/// <summary>
			/// Four reserved uints make the header 4 x 4 + 4 x 4 = 32 bytes.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray,SizeConst = 4)]
			public uint[] aul_Reserve;      //リザーブ領域
		}
		
		/// <summary>
		/// IPアドレスからハンドルを取得する
		/// </summary>
		/// <param name="sNodeAndMachineName">OUT：</param>
		/// <param name="ohDLL"></param>
		/// <param name="oDCP"></param>
		/// <returns></returns>
		[DllImport("ProEasy.dll")]
		public static extern uint EasyGetPLCHandle(string sNodeAndMachineName,
													   ref uint ohDLL,
													   ref PDrvConPoint oDCP);

		private static Lw lw = new Lw("ProEasyLib");

        /// <summary>
        /// Every wrapper here is static, so an instance carries no state.
        /// </summary>
        public ProEasyLib()
        {
        }

        #region マネージ側で定義して値をセットしなおしたメソッド

        /// <summary>
        /// ノード情報の取得
        /// </summary>
        /// <param name="NodeName">ノード名</param>
        /// <param name="node_info">ノードの情報</param>
        /// <returns>エラーコード</returns>
        public static uint GetNodeInfo(string NodeName , out NPX_NodeInformation node_info)
        {
            // The NPX information gives the node count used to size the array.
            NPX_NPXInformation NpxNpxInfo = new NPX_NPXInformation();
            int iRet = NPX_GetNPXInfo(ref NpxNpxInfo);
            if(iRet != 0)
            {
                node_info = new NPX_NodeInformation();
                // Native errors are converted to the unsigned code form before being returned.
                return ConvertErrCode(iRet);
            }
            // Having no nodes at all is reported with the same code as a name that is not found.
            if(NpxNpxInfo.m_dwNodeCount == 0)
            {
                node_info = new NPX_NodeInformation();
                return 0xC0B00067u;
            }

            NPX_NodeInformation[] NpxNodeInfoAry = new NPX_NodeInformation[NpxNpxInfo.m_dwNodeCount];
            int iGotCountOfNodeInfo = 0;
            // All nodes are requested from index 0 in one call into the preallocated array.
            iRet = NPX_GetNodeInfoFromIndex(0,(int)NpxNpxInfo.m_dwNodeCount,NpxNodeInfoAry,ref iGotCountOfNodeInfo);
            if(iRet != 0)
            {
                node_info = new NPX_NodeInformation();
                return ConvertErrCode(iRet);
            }
            // The first exact name match is copied to node_info and 0 is returned.
            for(int i=0;i<NpxNodeInfoAry.Length;i++)
            {
                if(NpxNodeInfoAry[i].m_staNodeName == NodeName)
                {
                    node_info = NpxNodeInfoAry[i];
                    return 0;
                }
            }
            // node_info is assigned a default value on every failure path, so callers always get
            // an initialized struct.
            node_info = new NPX_NodeInformation();
            return 0xC0B00067u;
        }

        /// <summary>
        /// ノードの情報とドライバ名の取得
        /// </summary>
        /// <param name="NodeName">ノード名</param>
        /// <param name="MachineName">マシン名</param>
        /// <param name="target_node_info">取得するノードの情報</param>
        /// <param name="DllName">ドライバ名</param>
        /// <returns></returns>
        public static uint GetNodeInfoAndDllName(string NodeName , string MachineName , ref NPX_NodeInformation target_node_info , ref string DllName)
        {
            // The node is found first, and its machine count sizes the machine array.
            uint ret = GetNodeInfo(NodeName , out target_node_info);
            if(ret != 0)
            {
                return ret;
            }
            NPX_MachineInformation[] MachineInfoAry = new NPX_MachineInformation[target_node_info.m_iMachineCount];
            int iGotCountOfMachineInfo = 0;
            // Machines are fetched by node name. The MarshalAs attribute sends this name as an
            // ANSI string, unlike the Unicode strings of the other calls.
            int iRet = ProEasyLib.NPX_GetMachineInfoFromIndex(NodeName , 0 ,
                target_node_info.m_iMachineCount , MachineInfoAry , ref iGotCountOfMachineInfo);
            if(iRet != 0)
            {
                return ProEasyLib.ConvertErrCode(iRet);
            }
            // Only the entries the native call reported are searched. A machine name match returns
            // that machine's protocol driver DLL name.
            for(int i=0;i<iGotCountOfMachineInfo;i++)
            {
                if(MachineInfoAry[i].m_staMachineName == MachineName)
                {
                    DllName = MachineInfoAry[i].m_staProtoclDriverDLLName;
                    return 0;
                }
            }
            // A missing machine gives its own fixed code, and DllName is left unchanged.
            return 0xC0B00253u;
        }


        /// <summary>
        /// ドライバ名からハンドルを取得する
        /// </summary>
        /// <param name="DLLName">ドライバ名</param>
        /// <returns></returns>
        public static uint GetHandle(string DLLName)
        {
            // Passes the DLL name straight through and returns the native handle unchanged.
            return DllNameToPLCHandleExW(DLLName);
        }

        /// <summary>
        /// デバイスの分割を行う
        /// </summary>
        /// <param name="node_machine_info">ノード・マシン情報</param>
        /// <param name="Device">デバイス文字列</param>
        /// <param name="Devname">デバイス名文字列</param>
        /// <param name="DevAddr">デバイスアドレス文字列</param>
        /// <param name="Mchno">マシン番号文字列</param>
        /// <param name="Member">メンバ名文字列</param>
        /// <returns></returns>
        public static uint SplitDevice(NodeMachineInfo node_machine_info , string Device , out string Devname
            , out string DevAddr , out string Mchno , out string Member)
        {
            // Outputs start empty and stay empty unless the native call returns 0.
            Devname = "";
            DevAddr = "";
            Mchno = "";
            Member = "";


            // Each output buffer is created with a capacity of 257 and handed to the native call
            // to write into.
            StringBuilder szDevname = new StringBuilder(257);
            StringBuilder szDevAddr = new StringBuilder(257);
            StringBuilder szMchno = new StringBuilder(257);
            StringBuilder szMember = new StringBuilder(257);
            // DataType is passed in the native wAppKind slot, as in the other device wrappers.
            uint iRet = PS4_SplitDevAddrW(node_machine_info.DllHandle , ref node_machine_info.DriverConnectPoint
                , node_machine_info.DataType , Device , szDevname , szDevAddr , szMchno , szMember);
            if(iRet == 0)
            {
                Devname = szDevname.ToString();
                DevAddr = szDevAddr.ToString();
                Mchno = szMchno.ToString();
                Member = szMember.ToString();
            }
            return iRet;
        }

        /// <summary>
        /// マシーン番号モードかどうかを返す
        /// </summary>
        /// <param name="node_machine_info">ノード・マシン情報</param>
        /// <param name="MinNo">GE-04</param>
        /// <param name="MaxNo">GE-04</param>
        /// <returns></returns>
        public static bool IsMachineMode(NodeMachineInfo node_machine_info , out int MinNo , out int MaxNo)
        {
            // The out values are zeroed first and then taken from the native call, whose bool
            // result is returned as is.
            MinNo = 0;
            MaxNo = 0;
            return PS4_IsMachineMode(node_machine_info.DllHandle , 
                ref node_machine_info.DriverConnectPoint , 
                out MinNo , out MaxNo);
        }

        /// <summary>
        /// 選択できるデバイスを取得する
        /// </summary>
        /// <param name="node_machine_info">ノード・マシン情報</param>
        /// <param name="Device">結果出力用文字列</param>
        /// <returns></returns>
        public static uint GetDeviceType(NodeMachineInfo node_machine_info , out string Device)
        {
            Device = "";
            // The device-type list gets a larger buffer, with a capacity of 769.
            StringBuilder szDevice = new StringBuilder(769);
            uint iRet = GetDeviceTypesW(node_machine_info.DllHandle, ref node_machine_info.DriverConnectPoint
                , node_machine_info.DataType , szDevice);
            if(iRet == 0)
            {
                Device = szDevice.ToString();
            
                //末尾の"\t"を除去する [PGLib4.0版でも使えるようにする]
                while (Device.EndsWith("\t"))
                {
                    // Trailing tabs are stripped one at a time, so a result of D\tM\t\t becomes
                    // D\tM and inner tabs stay.
                    Device = Device.Substring(0 , Device.Length -1);	
                }
            }
            return iRet;
        }
		
        /// <summary>
        /// デバイス文字列に変換する
        /// </summary>
        /// <param name="node_machine_info">ノード・マシン情報</param>
        /// <param name="DeviceString">デバイス文字列</param>
        /// <param name="FairDevice">変換結果</param>
        /// <returns></returns>
        public static bool FairDeviceStringExW(NodeMachineInfo node_machine_info , string DeviceString , out string FairDevice)
        {
            // FairDevice stays empty when the native call returns false.
            FairDevice = "";
            StringBuilder szFairDevice = new StringBuilder(257);
            // Calls the extern of the same name, selected by the argument types. Success here is
            // true rather than 0.
            bool iRet = FairDeviceStringExW(node_machine_info.DllHandle, ref node_machine_info.DriverConnectPoint
                , node_machine_info.DataType , DeviceString , szFairDevice);
            if(iRet == true)
            {
                FairDevice = szFairDevice.ToString();
            }
            return iRet;
        }
		
        /// <summary>
        /// デバイス文字列を作成する
        /// </summary>
        /// <param name="node_machine_info">ノード・マシン情報</param>
        /// <param name="Device">作成後の文字列</param>
        /// <param name="Devname">デバイス名</param>
        /// <param name="DevAddr">デバイス番地</param>
        /// <param name="Mchno">デバイスのマシン番号</param>
        /// <param name="Member">メンバ情報</param>
        /// <returns></returns>
        public static uint MargeDevice(NodeMachineInfo node_machine_info , out string Device , string Devname , string DevAddr , string Mchno , string Member)
        {
            Device = "";
            StringBuilder szDevice = new StringBuilder(257);
            // The native side joins Devname, DevAddr, Mchno and Member into one device string.
            // Device stays empty on a non-zero result.
            uint iRet = PS4_MergeDevAddrW(node_machine_info.DllHandle, ref node_machine_info.DriverConnectPoint
                , node_machine_info.DataType , szDevice , Devname , DevAddr , Mchno , Member);
            if(iRet == 0)
            {
                Device = szDevice.ToString();
            }
            return iRet;
        }

        /// <summary>
        /// メンバ情報を取得する
        /// </summary>
        /// <param name="node_machine_info">ノード・マシン情報</param>
        /// <param name="sDeviceType">デバイスタイプ</param>
        /// <param name="sMember">変換後のメンバ情報</param>
        /// <returns></returns>
        public static uint GetStructMemberName(NodeMachineInfo node_machine_info , string sDeviceType , out string sMember)
        {
            sMember = "";
            
            StringBuilder szMember = new StringBuilder(769);
            // This call takes only the handle, device type and data type, not the connection
            // point.
            uint iRet = GetStructMemberNamesW(node_machine_info.DllHandle, sDeviceType, szMember, 
                node_machine_info.DataType);
            if(iRet == 0)
            {
                sMember = szMember.ToString();
            
                // 文字列の末尾に"\t"があった場合、除去する
                while (sMember.EndsWith("\t"))
                {
                    // Same tail trimming as the device-type list, applied only on success.
                    sMember = sMember.Substring(0, sMember.Length - 1);	
                } 
            }
            return iRet;
        }

        /// <summary>
        /// 内部エラーを外部エラーに変更する
        /// </summary>
        /// <param name="iErrCode"></param>
        /// <returns></returns>
        public static uint ConvertErrCode(Int32 iErrCode)
        {
            try
            {
                // If converting the byte array throws, the catch falls back to an unchecked cast
                // that keeps the same 32 bits, so -1 becomes 0xFFFFFFFF.
                byte[] btAdr = BitConverter.GetBytes(iErrCode);
                return(Convert.ToUInt32(btAdr));
            }
            catch
            {
                try
                {
                    return(unchecked((uint)iErrCode));
                }
                catch
                {
                    // Returned only if the unchecked cast also throws.
                    return 0xC0B00001u;
                }
            }
        }

        #endregion
		
        /// <summary>
        /// 接続する機種のに拡張ファイルのイメージを取得
        /// </summary>
        /// <param name="btCalledByXXX">拡張ファイルIDとファイルポインタのどちらを返すか</param>
        /// <param name="lExtFileID">拡張ファイルID</param>
        /// <param name="btExtFileImage">拡張ファイルイメージ配列</param>
        /// <returns></returns>
		public static int GetConnectDriverExtFileImage(byte btCalledByXXX , int lExtFileID , out byte[] btExtFileImage)
		{
			IntPtr ext_file_entry;
			// A non-zero native result is returned as is, with a null array.
			int iRet = GetConnectDriverExtFileImage(btCalledByXXX , lExtFileID , out ext_file_entry);
			if(iRet != 0)
			{
				btExtFileImage = null;
				return iRet;
			}
			// Only the header is used from the structure, to learn the total size.
			ExtFileImage ext_file = (ExtFileImage)Marshal.PtrToStructure(ext_file_entry,typeof(ExtFileImage));
			//全体の容量
			uint uiAllFileSize = ext_file.m_CfgHeader.ul_FileSize;
			//ヘッダーを除いた容量
			uint uiFileSize = uiAllFileSize - 32;
			// Example: a total size of 1056 gives a 1024-byte array, filled from the address 32
			// bytes past the returned pointer, just after the header.
			btExtFileImage = new byte[uiFileSize];
			Marshal.Copy(IntPtr.Add(ext_file_entry, 32) , btExtFileImage , 0 , (int)uiFileSize);
			return 0;
		}
    }
}
