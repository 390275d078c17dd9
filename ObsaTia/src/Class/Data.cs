namespace ObsaTia.Class
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// PLCチェック結果
    /// </summary>
    public enum EPLCCheckResult
    {
        /// <summary>
        /// 未チェック
        /// </summary>
        EN_NonCheck,

        /// <summary>
        /// 送信先一致によるデータ送信
        /// </summary>
        EN_DoTransfer_ACCORD,

        /// <summary>
        /// 送信先不一致によるデータ二重送信回避
        /// </summary>
        EN_UnDoTransfer_DISCORD,

        /// <summary>
        /// 送信先不一致かつ整理番号一致によるデータ送信
        /// </summary>
        EN_DoTransfer_DISCORD,

        /// <summary>
        /// 自身の整理番号がACORD & 送信先PLC整理番号設定されてない場合
        /// </summary>
        EN_ONLINE_SelfACORD_TargetNone = 0x1001,

        /// <summary>
        /// 自身の整理番号がACORD & 送信先PLC整理番号がACORD場合
        /// </summary>
        EN_ONLINE_SelfACORD_TargetACORD,

        /// <summary>
        /// 自身の整理番号がACORD & 送信先PLC整理番号がDISCORDの場合
        /// </summary>
        EN_ONLINE_SelfACORD_TargetDISCORD,

        /// <summary>
        /// 自身の整理番号がDISCORD & 送信先PLC整理番号設定されてない場合
        /// </summary>
        EN_ONLINE_SelfDISCORD_TargetNone,

        /// <summary>
        /// 自身の整理番号がDISCORD & 送信先PLC整理番号がACORD場合
        /// </summary>
        EN_ONLINE_SelfDISCORD_TargetACORD,

        /// <summary>
        /// 自身の整理番号がDISCORD & 送信先PLC整理番号がDISCORDの場合
        /// </summary>
        EN_ONLINE_SelfDISCORD_TargetDISCORD,

        // The names the Transfer page (CALLEVO's TransferMain, NodeStateInfo) reads the results by.
        // TotalMatch | SendMatch (3) is the transfer done despite a difference.
        Universal = EN_NonCheck,
        TotalMatch = EN_DoTransfer_ACCORD,
        SendMatch = 2,
        NodeDiff = EN_UnDoTransfer_DISCORD,
        Non = EN_ONLINE_SelfACORD_TargetNone,
        SimulatorMatch = EN_ONLINE_SelfACORD_TargetACORD,
        SimulatorSendMatch = EN_ONLINE_SelfACORD_TargetDISCORD,
        PlcDiff = EN_ONLINE_SelfDISCORD_TargetNone,
        SimulatorTypeDiff = EN_ONLINE_SelfDISCORD_TargetACORD,
        SimulatorDiff = EN_ONLINE_SelfDISCORD_TargetDISCORD,
    }

    /// <summary>
    /// 拡張ファイルイメージ
    /// (ポインタ+長さ）
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ExtFileImage
    {
        /// <summary>
        /// The header is embedded by value, not through a pointer. It marshals as 32 bytes: four
        /// uint fields plus the four-element reserve array. aul_Reserve must hold exactly four
        /// elements when the struct is marshalled to native memory, or the marshaler rejects it.
        /// </summary>
        public GAOS_CfgHeader m_CfgHeader;

        /// <summary>
        /// This starts at offset 32, right after the embedded header. IntPtr is 4 bytes in a 32-bit
        /// process and 8 in a 64-bit one, so the whole struct is 36 or 40 bytes depending on the
        /// process. Code that hard-codes the size breaks when bitness changes.
        /// </summary>
        public IntPtr m_pData;
    }

    /// <summary>
    /// 終了デバイスの設定情報
    /// </summary>
    public enum FinishDevDataNumber
    {
        /// <summary>
        /// メインセットのデータ
        /// </summary>
        SET_0 = 0,

        /// <summary>
        /// サブセットのデータ
        /// </summary>
        SET_1
    }

    /// <summary>
    /// NPXのCFGファイルヘッダー
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct GAOS_CfgHeader
    {
        /// <summary>
        /// システムID(PLC型番とコメント用ユニークID(1～65535)
        /// </summary>
        public uint ul_SystemID;

        /// <summary>
        /// ヘッダ部のCRC32コード
        /// </summary>
        public uint ul_HeadCRCcode;

        /// <summary>
        /// データ部のCRC32コード
        /// </summary>
        public uint ul_DataCRCcode;

        /// <summary>
        /// ファイル全体のサイズ(byte単位)
        /// </summary>
        public uint ul_FileSize;

        /// <summary>
        /// 予備領域
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public uint[] aul_Reserve;
    }

    /// <summary>
    /// グローバル定義情報のカラム
    /// </summary>
    public enum GlobalDefinitionColumn
    {
        /// <summary>
        /// １行目
        /// </summary>
        ID = 0,

        /// <summary>
        /// ２行目
        /// </summary>
        Definition,

        /// <summary>
        /// ３行目
        /// </summary>
        ConstValue,

        /// <summary>
        /// ４行目
        /// </summary>
        Comment
    }

    /// <summary>
    /// どういう通知形態でいかを通知する通知形態番号
    /// </summary>
    public enum HowToNotifyNumber
    {
        /// <summary>
        /// なにもなし
        /// </summary>
        NOTIFY = 1,

        /// <summary>
        /// なにもなし
        /// </summary>
        RESPONSE = 2,

        /// <summary>
        /// DEV用エラーレスポンス
        /// </summary>
        ErrorResponseDEV32 = 16,
    }

    /// <summary>
    /// リンクグループ構造体
    /// </summary>
    public struct ImportLinkGroup
    {
        /// <summary>
        /// A default instance has SymbolID 0 and LinkGroup null, since a struct's fields start
        /// zeroed.
        /// </summary>
        public int SymbolID;
        /// <summary>
        /// A reference field, so copying the struct copies the reference rather than the string's
        /// characters.
        /// </summary>
        public string LinkGroup;
    }

    /// <summary>
    /// システムマシン情報構造体
    /// </summary>
    public struct ImportSystemMachine
    {
        /// <summary>
        /// A default instance has NodeID 0 and PLCName null.
        /// </summary>
        public int NodeID;
        /// <summary>
        /// Unlike the marshalled structs in this file, no length limit is applied to this string.
        /// </summary>
        public string PLCName;
    }

    /// <summary>
    /// 論理演算番号
    /// </summary>
    public enum LogicalExpNumber
    {
        /// <summary>
        /// 一項状態
        /// </summary>
        ONE = 0,

        /// <summary>
        /// 論理積の二項状態
        /// </summary>
        TWO_AND,

        /// <summary>
        /// 論理和の二項状態
        /// </summary>
        TWO_OR,

        /// <summary>
        /// ONE, TWO_AND, TWO_OR の別名（トリガー編集）
        /// </summary>
        NOT_USE = ONE,
        AND = TWO_AND,
        OR = TWO_OR
    }

    /// <summary>
    /// 作成元番号
    /// </summary>
    public enum MadeFromNumber
    {
        /// <summary>
        /// proStudio
        /// </summary>
        ProStudio = 0,

        /// <summary>
        /// proPB
        /// </summary>
        ProPB,

        /// <summary>
        /// GLC SHE
        /// </summary>
        GLC_SHEET,

        /// <summary>
        /// エラー
        /// </summary>
        ERROR = 0xFF
    }

    /// <summary>
    /// 製造元テーブルのカラム番号
    /// </summary>
    public enum MakerColumn
    {
        /// <summary>
        /// 製造元名
        /// </summary>
        Name = 0
    }

    /// <summary>
    /// NPPのプロパティ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct NPXProperty
    {
        /// <summary>
        ///  返答チェック
        /// </summary>
        public int EResponse;

        /// <summary>
        /// コンパイルされた時間
        /// </summary>
        public int m_t_CompileTime;

        /// <summary>
        /// 現在開いてるファイル
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 256)]
        public String m_NPXFileName;

        /// <summary>
        /// NPJのバージョン
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String m_staVerNPJ;

        /// <summary>
        /// NPJのビルドナンバー
        /// </summary>
        public int m_dwNPJBuildNumber;
    }

    /// <summary>
    /// ノードのインポート情報
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct NodeInfoToImport
    {
        /// <summary>
        /// ファイルの最終更新日
        /// </summary>
        public int m_dwDateOfFile;

        /// <summary>
        /// 名称が1～999のファイルの最終更新日
        /// </summary>
        public int m_dwDateOfS1File;

        /// <summary>
        /// 名称が100のファイルの最終更新日
        /// </summary>
        public int m_dwDateOfS100File;

        /// <summary>
        /// 名称が10002のファイルの最終更新日
        /// </summary>
        public int m_dwDateOfS10002File;

        /// <summary>
        /// システムエリア先頭デバイス名
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 257)]
        public String m_swSystemAreaStartDevice;    // システムエリア先頭デバイス名

        /// <summary>
        /// システムエリアデバイス名
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 257)]
        public String m_swSystemAreaDevice;

        /// <summary>
        /// システムエリアマシンID
        /// </summary>
        public int m_iSysDevMachineID;
    }

    /// <summary>
    /// ノードプロパティのカラム
    /// </summary>
    public enum NodePropertyColumn
    {
        /// <summary>
        /// 内部ID
        /// </summary>
        ID = 0,

        /// <summary>
        /// ノードID
        /// </summary>
        NodeID,

        /// <summary>
        /// IPアドレス
        /// </summary>
        IPAdr,

        /// <summary>
        /// サブネットマスク
        /// </summary>
        SubnetMask,

        /// <summary>
        /// デフォルトルート
        /// </summary>
        DefaultRoute,

        /// <summary>
        /// ローカルナンバー
        /// </summary>
        LocalNumber,

        /// <summary>
        /// プロジェクトへの参加フラグ
        /// </summary>
        Participation,

        /// <summary>
        /// ノードタイプ
        /// </summary>
        NodeType,

        /// <summary>
        /// machine文字列
        /// </summary>
        My,

        /// <summary>
        /// 画面記述データ
        /// </summary>
        ScreenData,

        /// <summary>
        /// S100ファイル日付
        /// </summary>
        S100Date,

        /// <summary>
        /// 画面記述データビルドナンバー
        /// </summary>
        ScreenDataBuildNo,

        /// <summary>
        /// S1ファイル日付
        /// </summary>
        S1Date,

        /// <summary>
        /// 113ファイル日付
        /// </summary>
        S10002Date,

        /// <summary>
        /// 画記述データの更新
        /// </summary>
        ScreenDataUpdate,

        /// <summary>
        /// オンライン更新
        /// </summary>
        OnlineUpdate,

        /// <summary>
        /// 画面記述データの結合
        /// </summary>
        ScreenDataLink,

        /// <summary>
        /// システムエリアマシンＩＤ
        /// </summary>
        SystemAreaMachineID,

        /// <summary>
        /// システムエリアデバイス
        /// </summary>
        SystemAreaDevice,

        /// <summary>
        /// Column index 19. The members are positional column numbers, so inserting or removing a
        /// member before this one shifts ImportDate and every column after it.
        /// </summary>
        ImportDate,

        /// <summary>
        /// 内部機種
        /// </summary>
        InternalModel,

        /// <summary>
        /// 拡張ノードタイプ
        /// </summary>
        NodeTypeEx,

        /// <summary>
        /// タグデータファイルパス
        /// </summary>
        TagData,

        /// <summary>
        /// タグデータの時計ID
        /// </summary>
        TagDataID,
    }

    /// <summary>
    /// ノードタイプ番号
    /// </summary>
    public enum NodeTypeNumber : byte
    {
        /// <summary>
        /// Proserver
        /// </summary>
        PC = 0,

        /// <summary>
        /// Apri
        /// </summary>
        AGP,

        /// <summary>
        /// GP
        /// </summary>
        GP,

        /// <summary>
        /// ノードの種類数
        /// </summary>
        COUNT,

        /// <summary>
        /// ノードがまだ選ばれていない
        /// </summary>
        SELECTION = 0xFE,

        /// <summary>
        /// エラー値
        /// </summary>
        ERROR = 0xFF
    }

    /// <summary>
    /// 拡張ノードタイプ番号
    /// </summary>
    public enum NodeTypeNumberEx : byte
    {
        /// <summary>
        /// ProServerEX
        /// </summary>
        EX_ProServerEX = 0,

        /// <summary>
        /// GP3000
        /// </summary>
        EX_GP3000 = 1,

        /// <summary>
        /// GP
        /// </summary>
        EX_GP = 2,

        /// <summary>
        /// PC-HMI
        /// </summary>
        EX_PC_HMI = 3,

        /// <summary>
        /// ProLite
        /// </summary>
        EX_LT = 0x41,

        /// <summary>
        /// GP4000
        /// </summary>
        EX_GP4000 = 0x21,

        /// <summary>
        /// SP5000(派生)
        /// </summary>
        EX_SP5000 = 0x81,

        /// <summary>
        /// ST6000(派生)
        /// </summary>
        EX_ST6000 = 0x31,

        /// <summary>
        /// This is a mask, not a node type. Each derived model's low nibble equals EX_GP3000: 0x21,
        /// 0x31, 0x41 and 0x81 all give 0x01 when ANDed with 0x0F. EX_ERROR &amp; 0x0F gives 0x0F,
        /// which matches no named value. Because it is an enum member, Enum.GetValues returns it
        /// and (NodeTypeNumberEx)0x0F prints as TYPE_MASK.
        /// </summary>
        TYPE_MASK = 0x0F,

        /// <summary>
        /// エラー値
        /// </summary>
        EX_ERROR = 0xFF,

        /// <summary>
        /// 機種の別名（ノード検索）
        /// </summary>
        PC = EX_ProServerEX,
        AGP = EX_GP3000,
        GP = EX_GP,
        WGP = EX_PC_HMI,
        LT = EX_LT,
        GP4000 = EX_GP4000,
        SP5B10 = EX_SP5000,
        ST6000 = EX_ST6000,

        // The names the Transfer page's online check (CALLEVO's TransferMain) chooses the query by.
        // The three kinds this product has; the others are kinds it has not got, with values
        // RegularNodeTypeNumberEx never gives.
        AGP3000 = EX_GP3000,
        LT4000_GP = EX_LT,
        Go1000S_STANDALONE = EX_PC_HMI,
        AGP3000_STANDALONE = 0x12,
        GP3000 = 0x13,
        GP3000_WLAN = 0x14,
        GP3000_RFID = 0x15
    }

    /// <summary>
    /// ノードタイプ番号
    /// </summary>
    public enum NodeTypeShowIndex
    {
        /// <summary>
        /// Proserver
        /// </summary>
        EX_ProServerEX = 0,

        /// <summary>
        /// EX_ST6000
        /// </summary>
        EX_ST6000 = 1,

        /// <summary>
        /// PC-Hmi
        /// </summary>
        EX_PC_HMI = 2,

        /// <summary>
        /// EX_SP5000 
        /// </summary>
        EX_SP5000 = 3,

        /// <summary>
        /// GP4000
        /// </summary>
        EX_GP4000 = 4,

        /// <summary>
        /// GP3000
        /// </summary>
        EX_GP3000 = 5,

        /// <summary>
        /// ProLite
        /// </summary>
        EX_LT = 6,

        /// <summary>
        /// GP
        /// </summary>
        EX_GP = 7,

        /// <summary>
        /// 機種の別名（ノードのプロパティ）
        /// </summary>
        PC = EX_ProServerEX,
        ST6000 = EX_ST6000,
        HMI = EX_PC_HMI,
        SP5000 = EX_SP5000,
        GP4000 = EX_GP4000,
        AGP = EX_GP3000,
        LT = EX_LT,
        GP = EX_GP
    }

    /// <summary>
    /// NpjLogの項目
    /// </summary>
    public enum NpjLogColumn
    {
        /// <summary>
        /// 固有のID
        /// </summary>
        ID = 0,

        /// <summary>
        /// 独自認識IDのカラム
        /// </summary>
        ReconizeID,

        /// <summary>
        /// NPJのバージョン
        /// </summary>
        VerNPJ,

        /// <summary>
        /// NPJのビルドナンバー
        /// </summary>
        NPJBuildNumber,

        /// <summary>
        /// コメント
        /// </summary>
        Commnet,

        /// <summary>
        /// 会社名
        /// </summary>
        Company,

        /// <summary>
        /// 担当者
        /// </summary>
        Charged,

        /// <summary>
        /// 作成日
        /// </summary>
        LogDate,

        /// <summary>
        /// ファイル名
        /// </summary>
        FileName,

        /// <summary>
        ///  ファイルのパス
        /// </summary>
        FileFolder
    }

    /// <summary>
    /// OrderListの項目
    /// </summary>
    public enum OrderListColumn
    {
        /// <summary>
        /// 固定ID
        /// </summary>
        ID = 0,

        /// <summary>
        /// OrderID
        /// </summary>
        OrderID,

        /// <summary>
        /// Order名
        /// </summary>
        OrderName,

        /// <summary>
        /// トリガーID
        /// "TRIGGER_"から始まる
        /// </summary>
        TriggerID,

        /// <summary>
        /// オーダータイプ
        /// 指令リストか実行リスト
        /// </summary>
        OrderType,

        /// <summary>
        /// シーケンス
        /// </summary>
        Sequence
    }

    /// <summary>
    /// オーダーのタイプ番号
    /// </summary>
    public enum OrderTypeNumber : int
    {
        /// <summary>
        /// アクションリストに登録する内容
        /// </summary>
        Action = 0,

        /// <summary>
        /// 送信転送をコマンドリストから呼び出す種類
        /// </summary>
        DistributeDataForward = 1,

        /// <summary>
        /// データ収集転送をコマンドリストから呼び出す種類
        /// </summary>
        CollectDataForward = 2,

        /// <summary>
        /// ユーザー設定
        /// </summary>
        NONE = 0xFF
    }

    /// <summary>
    /// PLCIDの番号
    /// </summary>
    public enum PLCIDNumber
    {
        /// <summary>
        /// エラー値
        /// </summary>
        ERROR = -2,

        /// <summary>
        /// 内部デバイス
        /// </summary>
        InnerDevice = -1,

        /// <summary>
        /// PLCがまだ選ばれていない（InnerDevice の別名）
        /// </summary>
        PLC_NOTHING_YET = InnerDevice,
        NON_SELECTED = InnerDevice,

        /// <summary>
        /// PLCが見つからない（ERROR の別名）
        /// </summary>
        PLC_NO_ITEM = ERROR,
        NOT_FIND_PROPERTY = ERROR
    }

    /// <summary>
    /// PLCのプロパティ
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct PLCInfoW
    {
        /// <summary>
        /// entry of plc table
        /// </summary>
        public uint m_hPLCTblforAGP;

        /// <summary>
        ///  製造元名
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public String m_wsMakerName;

        /// <summary>
        /// ドライバ名
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public String m_wsDriverName;

        /// <summary>
        /// ドライバファイル名
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.LPWStr)]
        public String m_wsDllName;

        /// <summary>
        /// 16進入力か10進灰かのフラグ
        /// </summary>
        public ushort m_wStringMode;

        /// <summary>
        /// シリアルポート番号
        /// </summary>
        public ushort m_wPortSIO;

        /// <summary>
        ///  TCPポート番号
        /// </summary>
        public ushort m_wPortTCP;

        /// <summary>
        ///  UDPポート番号
        /// </summary>
        public ushort m_wPortUDP;

        /// <summary>
        ///  GMUのポート番号
        /// </summary>
        public ushort m_wPortGMU;

        /// <summary>
        /// USBポート番号
        /// </summary>
        public ushort m_wPortUSB;

        /// <summary>
        /// ソフトPLCかのフラグ
        /// </summary>
        public byte m_bIsSoftPLC;

        /// <summary>
        /// USB SIO-422で使用するか
        /// </summary>
        public byte m_bUseUSBSIO422;

        /// <summary>
        /// 内部デバイス割り当て数拡張可 
        /// </summary>
        public byte m_bCanExpand;

        /// <summary>
        /// Fourth byte after the three flag bytes. It keeps m_wPortSIO_EX at an even offset: 32 in
        /// a 32-bit process, where the three LPWStr pointers are 4 bytes each, and 48 in a 64-bit
        /// one, where they are 8-byte aligned. The struct is 44 bytes in a 32-bit process and 64 in
        /// a 64-bit one.
        /// </summary>
        public byte m_bReserve;

        /// <summary>
        /// 各回線の連結ポート
        /// </summary>
        public ushort m_wPortSIO_EX;
        /// <summary>
        /// Extension TCP port. The _EX fields follow the same order as the base ports above and as
        /// the _EX members of PLCListColumn, so moving one breaks both the native layout and the
        /// column mapping.
        /// </summary>
        public ushort m_wPortTCP_EX;
        /// <summary>
        /// Extension UDP port, in the same slot order as the base UDP port.
        /// </summary>
        public ushort m_wPortUDP_EX;
        /// <summary>
        /// Extension GMU port. In the struct and in PLCListColumn, GMU comes before USB, but in
        /// PortTypeNumber, USB is 3 and GMU is 4, so a PortTypeNumber value cannot be used as a
        /// field or column position.
        /// </summary>
        public ushort m_wPortGMU_EX;
        /// <summary>
        /// Extension USB port; it is the last field, so appending after it changes the struct size.
        /// </summary>
        public ushort m_wPortUSB_EX;
    };

    /// <summary>
    /// PLCテーブルの項目
    /// </summary>
    public enum PLCListColumn
    {
        /// <summary>
        /// PLCのハンドル
        /// </summary>
        Handle = 0,

        /// <summary>
        /// 製造元名
        /// </summary>
        MakerName,

        /// <summary>
        /// ドライバ名
        /// </summary>
        DriverName,

        /// <summary>
        /// ドライバDLL名
        /// </summary>
        DllName,

        /// <summary>
        /// 16,10進ビットフラグ
        /// </summary>
        StringMode,

        /// <summary>
        /// SIOのポート番号
        /// </summary>
        SIO,

        /// <summary>
        /// TCPのポート番号
        /// </summary>
        TCP,

        /// <summary>
        /// UDPのポート番号
        /// </summary>
        UDP,

        /// <summary>
        /// GMUのサービス番号
        /// </summary>
        GMU,

        /// <summary>
        /// USBのポート番号
        /// </summary>
        USB,

        /// <summary>
        /// ソフトPLCフラグ
        /// </summary>
        IsSoftPLC,

        /// <summary>
        /// USB SIO-232or422ビットフラグ
        /// </summary>
        USB_SIO422,

        /// <summary>
        /// 内部デバイス割り当て数拡張可フラグ
        /// </summary>
        CanDeviceCountExpand,

        /// <summary>
        /// 拡張SIOのポート番号
        /// </summary>
        SIO_EX,

        /// <summary>
        /// 拡張TCPのポート番号
        /// </summary>
        TCP_EX,

        /// <summary>
        /// 拡張UDPのポート番号
        /// </summary>
        UDP_EX,

        /// <summary>
        /// 拡張GMUのサービス番号
        /// </summary>
        GMU_EX,

        /// <summary>
        /// 拡張USBのポート番号
        /// </summary>
        USB_EX,

        /// <summary>
        /// 項目の別名（PLCリストの表示と検索）
        /// </summary>
        name = DriverName,
        maker = MakerName,
        FileName = DllName,
        MDLName = DriverName,
        ProtocolDriverDLLName = DllName,
    }

    /// <summary>
    /// PRW通信設定のインポート状態
    /// </summary>
    public enum PRWIMPORTSTATE
    {
        /// <summary>
        /// エラー無し
        /// </summary>
        PRWIMPORTSTATE_NOERROR = 0,

        /// <summary>
        /// エラーあり
        /// </summary>
        PRWIMPORTSTATE_ERROR = 1,

        /// <summary>
        /// 操作を打ち切り
        /// </summary>
        PRWIMPORTSTATE_CANCEL = 2,

        /// <summary>
        /// 別名
        /// </summary>
        OK = PRWIMPORTSTATE_NOERROR,
        NG = PRWIMPORTSTATE_ERROR,
        CANCEL = PRWIMPORTSTATE_CANCEL
    }
    /// <summary>
    /// ポートテーブルカラム
    /// </summary>
    public enum PortListColumn
    {
        /// <summary>
        /// ポート番号
        /// </summary>
        ID = 0,

        /// <summary>
        /// ポート名
        /// </summary>
        Name,

        /// <summary>
        /// 項目の別名
        /// </summary>
        PortName = Name,
        MappingID = ID
    }

    /// <summary>
    /// ポートのタイプ
    /// </summary>
    public enum PortTypeNumber
    {
        /// <summary>
        /// ポートの指定なし
        /// </summary>
        NONE = -1,

        /// <summary>
        /// SIO
        /// </summary>
        SIO = 0,

        /// <summary>
        /// TCP
        /// </summary>
        TCP = 1,

        /// <summary>
        /// UDP
        /// </summary>
        UDP = 2,

        /// <summary>
        /// USB
        /// </summary>
        USB = 3,

        /// <summary>
        /// GMU
        /// </summary>
        GMU = 4,

        /// <summary>
        /// USB SIO-232C
        /// </summary>
        USB_SIO232C = 5,

        /// <summary>
        /// USB SIO-422
        /// </summary>
        USB_SIO422 = 6,
    }

    /// <summary>
    /// ProjectCommonの項目
    /// </summary>
    public enum ProjectCommonColumn
    {
        /// <summary>
        /// プロジェクトID
        /// </summary>
        ProjectID = 0,

        /// <summary>
        /// CharTime
        /// </summary>
        CharTime,

        /// <summary>
        /// KeepAliveTime
        /// </summary>
        KeepAliveTime,

        /// <summary>
        /// プロトコルタイム
        /// </summary>
        ProtoclTime,

        /// <summary>
        /// フレームタイム
        /// </summary>
        FrameTime,

        /// <summary>
        /// TCPIPタイム
        /// </summary>
        TCPIPTime,

        /// <summary>
        /// ポート番号
        /// </summary>
        PortNo,

        /// <summary>
        /// NpjRemotePassword
        /// </summary>
        NpjRemotePassword,

        /// <summary>
        /// プロジェクトフラッグ
        /// </summary>
        ProjectFlags,

        /// <summary>
        /// プロトコルタイム2
        /// </summary>
        ProtoclTime2,

        /// <summary>
        /// NpjSavePassword
        /// </summary>
        NpjSavePassword,

        /// <summary>
        /// NPJのリビジョン番号
        /// </summary>
        NpjRevisionNumber,

        /// <summary>
        /// BackUP
        /// </summary>
        BackUP,

        /// <summary>
        /// 履歴DBへ保存
        /// </summary>
        History,

        /// <summary>
        /// エラー発生時にビープ音を鳴らす
        /// </summary>
        ErrorBeep,

        /// <summary>
        /// エラーコードを表示
        /// </summary>
        ErrorDisp,

        /// <summary>
        ///  ProServerEX受信用ポート番号
        /// </summary>
        ProNetPort_PSEX,

        /// <summary>
        /// PC-HMI_MAIN受信用ポート番号
        /// </summary>
        ProNetPort_PC_HMI_MAIN
    }
    /// <summary>
    /// ProjectComunicationの項目
    /// </summary>
    public enum ProjectCommonComunicationColumn
    {
        /// <summary>
        /// 固定ID
        /// </summary>
        ID = 0,

        /// <summary>
        /// 送信側
        /// </summary>
        Node1,

        /// <summary>
        /// 受信側
        /// </summary>
        Node2,

        /// <summary>
        /// 1回目のTimeOut
        /// </summary>
        FirstTimeout,

        /// <summary>
        /// 2回話のTimeOut
        /// </summary>
        SecondTimeout,

        /// <summary>
        /// 再送回数
        /// </summary>
        RetryCount,

        /// <summary>
        /// ネゴシエートレティンポンスタイム
        /// </summary>
        NegotiateResponceTime,

        /// <summary>
        /// 作。デレタイム
        /// </summary>
        ACKDelayTime,

        /// <summary>
        /// パケットの再送時間
        /// </summary>
        PacketResendTime,

        /// <summary>
        /// ハー時間
        /// </summary>
        HeartBeatTime,

        /// <summary>
        /// 確認返答時間
        /// </summary>
        AckRequireTime,

        /// <summary>
        /// キープラン
        /// </summary>
        KeepAlive,

        /// <summary>
        /// ネゴシエートリトライカウント
        /// </summary>
        NegociateRetryCount,

        /// <summary>
        /// 送りなおし回数
        /// </summary>
        PacketSendRetryCount,

        /// <summary>
        /// 切断時間
        /// </summary>
        NotCommunicationDisconnectTime,
    }

    /// <summary>
    /// プロジェクトデータインターフェース
    /// </summary>
    public interface ProjectData : NPJDb.INPJ
    {
        /// <summary>
        /// NPXのリモート転送モードの初期化のチェック
        /// </summary>
        bool NPXDiffTranserModeInitFlag { get; set; }

        /// <summary>
        /// ノードのプロパティテーブル
        /// </summary>
        System.Data.DataTable NodeProperty { get; }

        /// <summary>
        /// 接続ドライバテーブル
        /// </summary>
        System.Data.DataTable ConnectDriver { get; }

        /// <summary>
        /// PLC接続情報テーブル
        /// </summary>
        System.Data.DataTable ConnectPLC { get; }

        /// <summary>
        /// 接点配置要素テーブル
        /// </summary>
        System.Data.DataTable Symbol { get; }

        /// <summary>
        /// 接点配置ボードテーブル
        /// </summary>
        System.Data.DataTable SymbolSheet { get; }

        /// <summary>
        /// グローバル定義情報テーブル
        /// </summary>
        System.Data.DataTable GlobalDefinition { get; }

        /// <summary>
        /// トリガー情報テーブル
        /// </summary>
        System.Data.DataTable Trigger { get; }

        /// <summary>
        /// アクションリストテーブル
        /// </summary>
        System.Data.DataTable OrderList { get; }

        /// <summary>
        /// コマンドリストテーブル
        /// </summary>
        System.Data.DataTable CommandList { get; }

        /// <summary>
        /// アクションリストテーブル
        /// </summary>
        System.Data.DataTable ActionList { get; }

        /// <summary>
        /// デバイスキャシュテーブル
        /// </summary>
        System.Data.DataTable DeviceCashe { get; }

        /// <summary>
        /// デバイスキャシュレコードテーブル
        /// </summary>
        System.Data.DataTable DeviceCasheRecord { get; }

        /// <summary>
        /// プロジェクトコンフィグテーブル
        /// </summary>
        System.Data.DataTable ProjectCommon { get; }

        /// <summary>
        /// プロジェクト通信系テーブル
        /// </summary>
        System.Data.DataTable ProjectCommonComunication { get; }

        /// <summary>
        /// バージョン情報テーブル
        /// </summary>
        System.Data.DataTable VersionInfo { get; }

        /// <summary>
        /// リレーションドキュメントテーブル
        /// </summary>
        System.Data.DataTable RelationDocument { get; }

        /// <summary>
        /// ログテーブル
        /// </summary>
        System.Data.DataTable NpjLog { get; }

        /// <summary>
        /// IDテーブル
        /// </summary>
        System.Data.DataTable UsedIDTable { get; }

        /// <summary>
        /// アクションリストテーブル
        /// </summary>
        System.Data.DataTable ActionListTable { get; }

        /// <summary>
        /// PLC製造元テーブル
        /// </summary>
        System.Data.DataTable Maker { get; }

        /// <summary>
        /// PLC情報テーブル
        /// </summary>
        System.Data.DataTable PLCType { get; }

        /// <summary>
        /// データベースを閉じる
        /// </summary>
        void Close();

        /// <summary>
        /// 保存
        /// </summary>
        /// <returns></returns>
        int Save();

        /// <summary>
        /// 名前を付けて保存
        /// </summary>
        /// <param name="file_path"></param>
        /// <returns></returns>
        int SaveAs(string file_path);

        /// <summary>
        /// 開かれているデータベースのファイル名を得る
        /// </summary>
        /// <returns></returns>
        string OpenFileName();

        /// <summary>
        /// 開かれているデータベースのファイル名までのパスを得る
        /// </summary>
        /// <returns></returns>
        string OpenFilePath();
    }

    /// <summary>
    /// RelationDocumentの項目
    /// </summary>
    public enum RelationDocumentColumn
    {
        /// <summary>
        /// ID
        /// </summary>
        ID,

        /// <summary>
        /// リレーションタイプ
        /// </summary>
        Relation,

        /// <summary>
        /// ファイルパス文字列
        /// </summary>
        FileFolder,

        /// <summary>
        /// ファイル名
        /// </summary>
        FileName
    }

    /// <summary>
    /// ノードタイプテーブルレコード構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct SGetNodePropertyEXW
    {
        /// <summary>
        /// サブネットマスク
        /// </summary>
        public uint m_dwSubnetMask;

        /// <summary>
        /// デプォルトルート
        /// </summary>
        public uint m_dwDefaultRoute;

        /// <summary>
        /// ローカルナンバー
        /// </summary>
        public ushort m_wLocalNumber;

        /// <summary>
        /// ノードタイプ
        /// </summary>
        public byte m_bNodeType;

        /// <summary>
        /// 拡張文字サイズの変更文字エンコーディング番号
        /// </summary>
        public byte m_bEXTENDED_CHG_ASCI;

        /// <summary>
        /// マシン文字列
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String m_wsMy;

        /// <summary>
        /// プロトコルドライバのDLL名
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String m_wsProtoclDriverDLLName;

        /// <summary>
        /// タグの容量制限
        /// </summary>
        public int m_iSepareateLimit;

        /// <summary>
        /// sESP_SETTING_NODEPROPEX構造体のm_dwProjectIDの値。23.08リリース以前はサイズを確保だけしていた未使用の箇所。
        /// </summary>
        public uint m_dwProjectID;

        /// <summary>
        /// 拡張ノードタイプ
        /// </summary>
        public byte m_bNodeTypeEx;

        /// <summary>
        /// m_bNodeTypeEx sits at offset 152, and these three bytes fill 153 to 155. That puts
        /// m_sSystemVersion at offset 156. Without them the string would start at 154, and every
        /// later field would shift by two bytes against the native record.
        /// </summary>
        public byte m_bDummy1;
        /// <summary>
        /// Layout filler; it must stay between m_bDummy1 and m_bDummy3.
        /// </summary>
        public byte m_bDummy2;
        /// <summary>
        /// Last filler byte. The following ByValTStr fields hold at most 32 characters plus the
        /// terminator, and longer strings are cut off when marshalled.
        /// </summary>
        public byte m_bDummy3;

        /// <summary>
        /// システムバージョン
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String m_sSystemVersion;

        /// <summary>
        /// コンパイルバージョン
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String m_sComVersion;

        /// <summary>
        /// ECOMバージョン
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String m_sECOMVersion;
    };

    /// <summary>
    /// PLC情報格納構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct ShortPLCInfo
    {
        /// <summary>
        /// プロトコルドライバのDLLからの情報
        /// システムエリアを調整する必要のある製造メーカーのパラメータ
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String m_wsPlcName;

        /// <summary>
        /// A 33-character buffer like m_wsPlcName. It occupies offsets 66 to 131, and anything past
        /// 32 characters is dropped when marshalled.
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String m_wsDllName;

        /// <summary>
        /// A 2-byte field at offset 132. Two implicit padding bytes follow it because the next uint
        /// is 4-byte aligned.
        /// </summary>
        public short m_wModel;
        /// <summary>
        /// Starts at offset 136, after the padding that follows m_wModel. Changing m_wModel to int
        /// would keep this offset, while removing m_wModel would move it.
        /// </summary>
        public uint m_dwCRC32Code;
        /// <summary>
        /// Offset 140.
        /// </summary>
        public uint m_dwExtFileLength;
        /// <summary>
        /// Offset 144. Sequential layout pads the struct to 148 bytes, so the native side must
        /// expect those three trailing bytes.
        /// </summary>
        public byte m_bIsSoftPLC;

    }

    /// <summary>
    /// サイズを指定するときのデータ番号
    /// </summary>
    public enum SizeTypeNumber : byte
    {
        /// <summary>
        /// デバイスのサイズ
        /// </summary>
        Device = 0,

        /// <summary>
        /// 読み込まれたシンボルのサイズ
        /// </summary>
        Symbol,

        /// <summary>
        /// グループのサイズ
        /// </summary>
        Group
    }

    /// <summary>
    /// シンボルの直結情報
    /// </summary>
    public enum StraightType : short
    {
        /// <summary>
        /// StraightType is short-backed. A value read back from storage must be cast from short,
        /// and the defined values are not contiguous.
        /// </summary>
        NONE = 0,//配置要素
        STRAIGHT = 1,
        /// <summary>
        /// The gap from 2 to 99 has no names, so Enum.IsDefined returns false for those values, and
        /// a range check cannot treat the values as 0 to 2.
        /// </summary>
        BITPOSITION = 100
    }

    /// <summary>
    /// シンボル属性
    /// </summary>
    public enum SymbolAttribute
    {
        /// <summary>
        /// 空白属性
        /// </summary>
        BLANK = 0,

        /// <summary>
        /// 削除された属性
        /// </summary>
        DELETED,

        /// <summary>
        /// ２値配置要素属性
        /// </summary>
        SYMBOL,

        /// <summary>
        /// 接点配置ボードが始まる属性
        /// </summary>
        SYMBOL_SHEET_START,

        /// <summary>
        /// 接点配置ボードが終わる属性
        /// </summary>
        SYMBOL_SHEET_END,

        /// <summary>
        /// 階層１のブロック始まる属性
        /// </summary>
        LEVEL_ONE_START,

        /// <summary>
        /// 階層１のブロック終わる属性
        /// </summary>
        LEVEL_ONE_END,

        /// <summary>
        /// 階層2のブロック始まる属性
        /// </summary>
        LEVEL_TWO_START,

        /// <summary>
        /// 階層2のブロック終わる属性
        /// </summary>
        LEVEL_TWO_END,

        /// <summary>
        /// An older attribute vocabulary (operand, structure, array and structure array rows) that
        /// only the symbol tree view (DradeVia SymbolTreeView) compares with; no row holds these.
        /// </summary>
        Operand = 0x20,
        Structure = 0x21,
        Array = 0x22,
        StructureArray = 0x23,

        /// <summary>
        /// エラー値
        /// </summary>
        ERROR = 0xFF
    }

    /// <summary>
    /// 接点配置要素テーブルのカラム
    /// （テーブルにはヘッダも一緒に登録される）
    /// </summary>
    public enum SymbolColumn
    {
        /// <summary>
        /// The values are ordinal column positions from 0 to 14. As the summary notes, header rows
        /// share this table with ordinary entries.
        /// </summary>
        ID = 0,
        SymbolID,//SymbolGroupへの親属性　階層構造(1回帰属)
        SymbolSheetID,
        NumberInSheet,
        Attribute,
        CopyType,
        Straight,
        LinkID,
        Property,
        Symbol,
        Device,
        DeviceCountEnd,
        SymbolCount,
        DisplayColor,
        /// <summary>
        /// Highest index, 14, so a row needs 15 columns for every member to address a valid cell.
        /// </summary>
        UserDefinition,
    }

    /// <summary>
    /// シンボルの階層
    /// </summary>
    public enum SymbolGroupDepth
    {
        /// <summary>
        /// 回路記述要素のコメントのビット位置を除くシンボル要素
        /// </summary>
        Symbol = 0,

        /// <summary>
        /// シンボルを囲むブロック
        /// </summary>
        Block,

        /// <summary>
        /// ブロックを囲むエリア
        /// </summary>
        Area,

        /// <summary>
        /// 階層の数
        /// </summary>
        COUNT
    }

    /// <summary>
    /// シンボルシート属性
    /// </summary>
    public enum SymbolSheetAttribute
    {
        /// <summary>
        /// ローカル
        /// </summary>
        Local = 0,

        /// <summary>
        /// グローバル
        /// </summary>
        Global,

        /// <summary>
        /// ローカルとグローバル両方
        /// </summary>
        Both,

        /// <summary>
        /// 254, just below ERROR (255) and well above Both (2). A check such as value &lt;= Both
        /// excludes both NONE and ERROR.
        /// </summary>
        NONE = 0xfe,

        /// <summary>
        /// エラー値
        /// </summary>
        ERROR = 0xFF
    }

    /// <summary>
    /// 接点配置ボードのカラム
    /// </summary>
    public enum SymbolSheetColumn
    {
        /// <summary>
        /// 固定ID
        /// </summary>
        ID = 0,

        /// <summary>
        /// シンボルシートID
        /// </summary>
        SymbolSheetID,

        /// <summary>
        /// シンボルシート名
        /// SymbolSheetIDで指定された接点配置ボードのInfoseek¥SymbolSheet フォルダに存在するツールバーに
        /// 表示される名前
        /// </summary>
        SymbolSheetName,

        /// <summary>
        /// ノードID
        /// </summary>
        NodeID,

        /// <summary>
        /// マシンID
        /// </summary>
        MachineID,

        /// <summary>
        /// ビルド情報
        /// </summary>
        BuildInfo,

        /// <summary>
        /// シンボルの種類シンボルシート属性列挙を格納
        /// </summary>
        SheetKind,

        /// <summary>
        /// 作成元
        /// </summary>
        MadeFrom,

        /// <summary>
        /// ユーザーフィールドの個数
        /// </summary>
        UserFieldCount,

        /// <summary>
        /// ユーザーフィールド名
        /// </summary>
        UserFieldName,

        /// <summary>
        /// ユーザーフィールドの型
        /// </summary>
        UserFieldType
    }

    /// <summary>
    /// Only this single member is defined, so it works as a named constant:
    /// (int)SymbolSheetLimit.MAX is 140.
    /// </summary>
    public enum SymbolSheetLimit
    {
        /// <summary>
        /// シンボルシートの最大数
        /// </summary>
        MAX = 0x8C,
    }
    /// <summary>
    /// システム変数情報構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct SystemVariableInformation
    {
        /// <summary>
        /// システム変数の名前
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String m_swSysVarName;

        /// <summary>
        /// 使用ゲデバイスに渡す情報
        /// </summary>
        public ushort m_wAppKind;

        /// <summary>
        /// 取得・書込用のデータの長さ
        /// </summary>
        public ushort m_wDataCount;
    }

    /// <summary>
    /// 通信時および、デバイスライブラリからの読み込みデータサイズ
    /// </summary>
    public enum TdaAT_ReadSize : ushort
    {
        /// <summary>
        /// Every size code sits in the high byte, and the low byte is always zero in these values.
        /// (value &gt;&gt; 8) gives 0 to 5, or 7 for strings.
        /// </summary>
        TdaAT_ReadSize_Non = 0x0000,//!< 未指定
        TdaAT_ReadSize_1 = 0x0100,//!< Word読込で1点単位(32bitデバイスは2点単位)
        TdaAT_ReadSize_8 = 0x0200,//!< Word読込で、8bit単位(8point単位)
        TdaAT_ReadSize_16 = 0x0300,//!< Word読込で、1word単位(16point単位)
        TdaAT_ReadSize_32 = 0x0400,//!< Word読込で、32bit(現APSTのDWord値単位(32point単位))
        TdaAT_ReadSize_64 = 0x0500,//!< Word読込で、64word単位
        /// <summary>
        /// No member is defined for 0x0600, so Enum.IsDefined returns false for that value.
        /// </summary>
        TdaAT_ReadSize_Str = 0x0700,//!< 文字列読込。MAX64word
    }

    /// <summary>
    /// 製造元テーブルレコード構造体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct TransferNodeList
    {
        /// <summary>
        /// ノード名
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String m_wsNodeNme;

        /// <summary>
        /// ノードIPアドレス
        /// </summary>
        public uint m_dwNodeIPAdr;

        /// <summary>
        /// プロジェクト実行時に、回線確立時の処理が通ったか
        /// 0 を通った　1 未
        /// </summary>
        public int m_fActionPlan;

        /// <summary>
        /// プロジェクトナンバー
        /// </summary>
        public uint m_dwProjectNo;

        /// <summary>
        /// プロジェクトのパッシブフラグ
        /// </summary>
        public uint m_fPassiveMode;

        /// <summary>
        /// Offset 84 in this struct. The 33-character node name takes 66 bytes, then 2 padding
        /// bytes put m_dwNodeIPAdr at 68.
        /// </summary>
        public uint m_fPLCCheck;

        //MX3000 データ一括DL
        public byte m_bNodeTypeEx;
        /// <summary>
        /// ダミー
        /// </summary>
        [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3)]
        public byte[] m_bDummy;

        /// <summary>
        /// mtomポートナンバー
        /// </summary>
        public short m_wMtomPortNo;

        /// <summary>
        /// 基本ポートナンバー
        /// </summary>
        public short m_wBasePortNo;

        /// <summary>
        /// 転送ステータス
        /// </summary>
        public int m_eTransferStatus;

        /// <summary>
        /// 結果
        /// </summary>
        public uint m_dwResult;

        /// <summary>
        /// Stored as a plain int, the same width as an int-backed enum such as EPLCCheckResult.
        /// That enum's values fall in two separate groups: 0 to 3, and 0x1001 to 0x1006 (4097 to
        /// 4102). A range check on a value of that type must cover both groups.
        /// </summary>
        public int m_eoPLCCheckResult;

        /// <summary>
        /// Offset 108.
        /// </summary>
        public uint m_ulTagDataCRCcode;

        /// <summary>
        /// Offset 112, the last field, so the struct is 116 bytes. m_bDummy must have exactly three
        /// elements when marshalled, or the marshaler rejects it.
        /// </summary>
        public uint m_ulTagFileLength;
    };
}
