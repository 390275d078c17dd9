namespace ObsaTia.Class
{
    using System;
    using System.Runtime.InteropServices;

    // Structures passed to and from the native libraries (ProEasy, SymbolImport). Their layout is
    // the one those libraries (and their stand-ins in stubs/native) use.

    /// <summary>
    /// ドライバ接続ポイント：デバイス文字列を調べるときに、どの拡張ファイル・機種・タグファイルで調べるかを渡す
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PDrvConPoint
    {
        /// <summary>
        /// 拡張ファイルID（0:なし）
        /// </summary>
        public int m_iExtFileID;

        /// <summary>
        /// 機種
        /// </summary>
        public ushort m_wModel;

        /// <summary>
        /// 呼び出し元
        /// </summary>
        public byte m_bCalledByXXX;

        /// <summary>
        /// パディング
        /// </summary>
        public byte m_bDummy;

        /// <summary>
        /// タグファイルID（0:なし）
        /// </summary>
        public int m_iTagFileID;

        public PDrvConPoint(int ext_file_id, ushort model, int tag_file_id)
        {
            m_iExtFileID = ext_file_id;
            m_wModel = model;
            m_bCalledByXXX = 0;
            m_bDummy = 0;
            m_iTagFileID = tag_file_id;
        }
    }

    /// <summary>
    /// シンボルの属性
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct CSymProperty
    {
        /// <summary>
        /// データ型
        /// </summary>
        public ushort m_wAppKind;
    }

    /// <summary>
    /// 取り込んだシンボル１つ分
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public class CSymData
    {
        /// <summary>
        /// シンボル名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public string m_uniSymbolName;

        /// <summary>
        /// デバイス名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public string m_uniDevName;

        /// <summary>
        /// 設備ID（-1:内部デバイス）
        /// </summary>
        public int m_iMachineID;

        /// <summary>
        /// 配列の要素数（0:配列でない）
        /// </summary>
        public int m_iArrayCount;

        /// <summary>
        /// シンボルの属性
        /// </summary>
        public CSymProperty m_Property;
    }

    /// <summary>
    /// 取り込んだドライバの情報
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DriverInfo
    {
        /// <summary>
        /// ドライバDLL名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public string m_swDllName;

        /// <summary>
        /// ドライバの接続情報
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string m_pswDriverInfo;

        /// <summary>
        /// 拡張ファイル
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string m_pswExtFile;

        /// <summary>
        /// ポート種別（0:COM 1:LAN 2:MPI 3:ネットワーク）
        /// </summary>
        public int m_iPortType;

        /// <summary>
        /// COM番号
        /// </summary>
        public int m_iComNo;

        /// <summary>
        /// 接続番号
        /// </summary>
        public int m_iConnectNumber;

        /// <summary>
        /// 分割上限
        /// </summary>
        public int m_iSeparateLimit;

        /// <summary>
        /// 文字列の扱い
        /// </summary>
        public byte m_byEXTENDED_CHG_ASCI;
    }

    /// <summary>
    /// 取り込んだPLCの情報
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PLCInfo
    {
        /// <summary>
        /// 設備名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public string m_swMachineName;

        /// <summary>
        /// 設備の情報
        /// </summary>
        [MarshalAs(UnmanagedType.LPWStr)]
        public string m_pswMachineInfo;

        /// <summary>
        /// PLCID
        /// </summary>
        public int m_iPLCID;

        /// <summary>
        /// 設備ID
        /// </summary>
        public int m_iMachineID;

        /// <summary>
        /// 機種
        /// </summary>
        public int m_iModel;

        /// <summary>
        /// 接続番号
        /// </summary>
        public int m_iConnectNumber;
    }

    /// <summary>
    /// アタッチメント（アクションの種類）の情報
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct AttachmentInfoW
    {
        /// <summary>
        /// アタッチメントの名前
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public string m_wsAttachmentObject;

        /// <summary>
        /// 表示名
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 257)]
        public string m_wsAttachmentTitle;

        /// <summary>
        /// 旧版の番号
        /// </summary>
        public int m_iLegacy;

        /// <summary>
        /// フラグ
        /// </summary>
        public uint m_dwFlags;
    }

    /// <summary>
    /// 取り込んだタグファイル
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TagFileInfo
    {
        /// <summary>
        /// タグファイルID
        /// </summary>
        public int m_iTagFileID;

        /// <summary>
        /// ファイルの長さ（バイト）
        /// </summary>
        public int m_dwFileLength;

        /// <summary>
        /// ファイルのイメージ
        /// </summary>
        public IntPtr m_pbFileImage;
    }

    /// <summary>
    /// NPXの属性
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct AttributeOfNPX
    {
        /// <summary>The layout version of this structure (1).</summary>
        public int m_eAttributeOfNPX_Ver;
        /// <summary>Where the project is read from on the node.</summary>
        public int m_eMedia;
        /// <summary>The project number on the node.</summary>
        public int m_eProjectNo;
        /// <summary>The format asked for.</summary>
        public int m_eFormat;
        /// <summary>0 when the node holds a valid project, else the error code.</summary>
        public uint m_dwValidity;
        /// <summary>The project file name.</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 266)]
        public string m_NPXFileName;
        /// <summary>The project's version text.</summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string m_staVerNPJ;
    }
}
