namespace ObsaTia.Class
{
    using System;

    // Code enums and constant classes the ObsaTia classes compare table values with. Where a name
    // is another name for values declared in Data.cs (SymbolAttribute, LogicalExpNumber,
    // PortTypeNumber, MadeFromNumber, NodeTypeNumber, SizeTypeNumber, OrderTypeNumber), it takes
    // those values.

    /// <summary>
    /// データ型番号（シンボルの Property、デバイスの AppKind）
    /// </summary>
    public enum DataTypeNumber : short
    {
        NONE = 0,               // 未定義
        BIT = 1,                // ビット
        WORD_SIGNED = 2,        // 符号付き16ビット
        WORD_UNSIGNED = 3,      // 符号なし16ビット
        WORD_HEX = 4,           // 16進16ビット
        WORD_BCD = 5,           // BCD16ビット
        DWORD_SIGNED = 6,       // 符号付き32ビット
        DWORD_UNSIGNED = 7,     // 符号なし32ビット
        DWORD_HEX = 8,          // 16進32ビット
        DWORD_BCD = 9,          // BCD32ビット
        FLOAT = 10,             // 浮動小数点 float
        DOUBLE = 11,            // 浮動小数点 double
        STRING = 12,            // 文字列
        BYTE_SIGNED = 13,       // 符号付き8ビット
        BYTE_UNSIGNED = 14,     // 符号なし8ビット
        BYTE_HEX = 15,          // 16進8ビット
        BYTE_BCD = 16,          // BCD8ビット
        TIME = 17,
        TOD = 18,
        DATE = 19,
        DT = 20,
        UNKNOWN = 0,            // 型の決まらない記号（親の記号がないときの ParentProperty も 0）

        // Other names the editor pages (DradeVia) use for the values above.
        Bit = BIT,
        DT_BIT = BIT,
        ExBitDevice = BIT,
        Word = WORD_SIGNED,
        WORD = WORD_SIGNED,
        IntDevice = WORD_SIGNED,
        UIntDevice = WORD_UNSIGNED,
        none = NONE,
        noset = NONE,
        DUMMY = NONE,
        Unkown = UNKNOWN,
        Num16BitSigned = WORD_SIGNED,
        Num16BitUnSigned = WORD_UNSIGNED,
        Num16BitHex = WORD_HEX,
        Num16BitBCD = WORD_BCD,
        Num32BitSigned = DWORD_SIGNED,
        Num32BitUnSigned = DWORD_UNSIGNED,
        Num32BitHex = DWORD_HEX,
        Num32BitBCD = DWORD_BCD,
        _16BIT_SIGNEDDEC = WORD_SIGNED,
        _16BIT_UNSIGNEDDEC = WORD_UNSIGNED,
        _16BIT_HEX = WORD_HEX,
        _16BIT_BCD = WORD_BCD,
        _32BIT_SIGNEDDEC = DWORD_SIGNED,
        _32BIT_UNSIGNEDDEC = DWORD_UNSIGNED,
        _32BIT_HEX = DWORD_HEX,
        _32BIT_BCD = DWORD_BCD,
        _8BIT_SIGNEDDEC = BYTE_SIGNED,
        _8BIT_UNSIGNEDDEC = BYTE_UNSIGNED,
        _8BIT_HEX = BYTE_HEX,
        _8BIT_BCD = BYTE_BCD,
        Float = FLOAT,
        Double = DOUBLE,
        String = STRING,
        TIME_OF_DAY = TOD,
        DATE_AND_TIME = DT,

        // Tag data types of the PLC (ManageDLLCaller.TagInfo) that no symbol sheet row holds; each
        // is a value of its own.
        DT_DWordAccessBit = 0x100,  // 32ビットアクセスのビット
        Date = 0x101,
        Time = 0x102,
        Date_BCD = 0x103,
        Time_BCD = 0x104,
        Date_BCD_1900 = 0x105,
        Time_BCD_EX = 0x106,
        Date_BCD_2000 = 0x107,
        Date_BCD_EX = 0x108,
        LongCounter = 0x109,
        IP_Address = 0x10A,
        ビット帯 = 0x10B,
        ラベル = 0x10C,
        TAG_AGP10 = 0x10D,
        event_ = 0x10E,         // イベント：データとして転送しない
        ANY = 0x10F,            // 直接デバイスが型を決めないとき
    }

    /// <summary>
    /// デバイスの大きさの種類
    /// </summary>
    public enum DeviceTypeNumber
    {
        BIT = 0,            // ビット
        BIT_16 = 1,         // word
        BIT_32 = 2,         // dword
        BIT_64 = 3,         // 64ビット
        SYSTEM = 4,         // システムデバイス
        BIT_8 = 5,          // 8ビット
        OTHER = 6,

        // Other names the editor pages use for the values above.
        Bit = BIT,
        Word = BIT_16,
        WORD = BIT_16,
        D16 = BIT_16,
        DEVICE_16BIT = BIT_16,
        DWord = BIT_32,
        DoubleWord = BIT_32,
        Word32 = BIT_32,
        D32 = BIT_32,
        DEVICE_32BIT = BIT_32,
        ddbDeviceAddressInput = BIT_16, // システムエリアのワードデバイス
        // Bit devices grouped by the width a bit offset wraps at.
        INPUT = BIT_8,
        OUTPUT = BIT_16,
        INTERNAL = BIT_32,
        SPECIAL_RELAY = BIT_64,
    }

    /// <summary>
    /// シンボルの属性（Data.cs SymbolAttribute の別名）
    /// </summary>
    public enum Symbol_Attribute : byte
    {
        Attribute_BLANK = SymbolAttribute.BLANK,
        Attribute_SYMBOL = SymbolAttribute.SYMBOL,
        Attribute_LEVEL1_START = SymbolAttribute.LEVEL_ONE_START,
        Attribute_LEVEL1_END = SymbolAttribute.LEVEL_ONE_END,
        Attribute_LEVEL2_START = SymbolAttribute.LEVEL_TWO_START,
        Attribute_LEVEL2_END = SymbolAttribute.LEVEL_TWO_END,
    }

    /// <summary>
    /// シンボル行の属性（表示用）
    /// </summary>
    public enum NODE_ATTRIBUTE
    {
        NODE_SYMBOL = SymbolAttribute.SYMBOL,
        GROUP_1 = SymbolAttribute.LEVEL_ONE_START,
        GROUP_2 = SymbolAttribute.LEVEL_TWO_START,
    }

    /// <summary>
    /// シンボル行の属性を作るときの値
    /// </summary>
    public enum SymbolPropertyInfo
    {
        Device = SymbolAttribute.SYMBOL,                // シンボル
        Group = SymbolAttribute.LEVEL_ONE_START,        // グループの始まり
        Group7E = SymbolAttribute.LEVEL_ONE_END,        // グループの終わり
        End = SymbolAttribute.SYMBOL_SHEET_END,         // シートの終わり
    }

    /// <summary>
    /// シンボルの定数
    /// </summary>
    public class SymbolConst
    {
        /// <summary>
        /// データ型（Property）
        /// </summary>
        public enum DataTypeProperyEnum
        {
            None = DataTypeNumber.NONE,
            Bitsymbol = DataTypeNumber.BIT,
            WordSymbol = DataTypeNumber.WORD_SIGNED,
        }

        /// <summary>
        /// 直付け（Straight）
        /// </summary>
        public enum StraightModeEnum
        {
            StraoghtNo = StraightType.NONE,
        }

        /// <summary>
        /// シンボル行の属性
        /// </summary>
        public enum SymbolAttributeEnum
        {
            Notation = SymbolAttribute.BLANK,   // 空白コメント行
            Symbol = SymbolAttribute.SYMBOL,
        }
    }

    /// <summary>
    /// データ型の区別（Property）
    /// </summary>
    public enum DATA_TYPE : short
    {
        NONE = DataTypeNumber.NONE,
        RAW_BIT = DataTypeNumber.BIT,
    }

    /// <summary>
    /// 取り込んだシンボルのデータ型
    /// </summary>
    public enum SymbolAppKind : short
    {
        Bit = DataTypeNumber.BIT,
        Word = DataTypeNumber.WORD_SIGNED,
    }

    /// <summary>
    /// シンボルテーブルのカラム
    /// </summary>
    public enum SYMBOL_TABLE_COLUMN
    {
        SYMBOL_COUNT = SymbolColumn.SymbolCount,
    }

    /// <summary>
    /// シンボルシートの作成元（MadeFromNumber の別名）
    /// </summary>
    public enum SYMBOL_SHEET_TYPE
    {
        PROPB_SYMBOL = MadeFromNumber.ProPB,
        GLC_SYMBOL = MadeFromNumber.GLC_SHEET,
    }

    /// <summary>
    /// シンボルシートの作成元：この製品の作成元 (MadeFromNumber) 以外のもの
    /// </summary>
    public enum ResourseMadeFrom
    {
        NPL = 3,
    }

    /// <summary>
    /// 切り貼りバッファにある文字列の種類
    /// </summary>
    public enum ClipDataType
    {
        NONE = 0,
        Other,
        NodeProperty,
        ConnectDriver,
        ConnectPLC,
        Symbol,
        SymbolSheet,
        GlobalDefinition,
        OrderList,
        CommandList,
        ActionList,
        Trigger,
        DeviceCashe,
        DeviceCasheRecord,

        // Other names the editor pages use for the values above.
        ACTION = ActionList,
        TRIGGER = Trigger,
        ORDER_GROUP = OrderList,
        DEVICE_CACHE = DeviceCashe,
        NodeGroup = NodeProperty,
        COPY = NodeProperty,    // ノードのコピー
        TEXT = Other,           // 表の行でない文字列
    }

    /// <summary>
    /// トリガー条件の種類（n1_/n2_ConditionType）
    /// </summary>
    public enum TriggerConditionTypeCode : byte
    {
        Power_ON = 1,           // 電源ON
        SPECIFY_TIME = 2,       // 時刻指定
        CYCLE_TIME = 3,         // 定周期
        DEVICE_THROUGH_ON = 4,  // デバイスがONの間
        DEVICE_THROUGH_OFF = 5, // デバイスがOFFの間
        DEVICE_CHANGE = 6,      // デバイスの変化
        DEVICE_BECOME_ON = 7,   // デバイスがONになった
        DEVICE_BECOME_OFF = 8,  // デバイスがOFFになった
        CONDITION_THROUGH = 9,  // 条件が成立している間
        CONDITION_BECOME = 10,  // 条件が成立した
        NODE_CONNECT = 11,      // ノード接続
        NODE_DISCONNECT = 12,   // ノード切断
    }

    /// <summary>
    /// トリガー条件の種類（変化の見方による呼び名）
    /// </summary>
    public enum TriggerConditionType : byte
    {
        always = TriggerConditionTypeCode.DEVICE_THROUGH_ON,
        change = TriggerConditionTypeCode.DEVICE_CHANGE,
        rise = TriggerConditionTypeCode.DEVICE_BECOME_ON,
        fall = TriggerConditionTypeCode.DEVICE_BECOME_OFF,
        passive = TriggerConditionTypeCode.CONDITION_BECOME,
    }

    /// <summary>
    /// 論理演算（LogicalExpNumber の別名）
    /// </summary>
    public enum LogicalExpressionCode : byte
    {
        None = LogicalExpNumber.ONE,
        AND = LogicalExpNumber.TWO_AND,
        OR = LogicalExpNumber.TWO_OR,
    }

    /// <summary>
    /// 論理演算（LogicalExpNumber の別名）
    /// </summary>
    public enum LogicalExpression : byte
    {
        AND = LogicalExpNumber.TWO_AND,
        OR = LogicalExpNumber.TWO_OR,
    }

    /// <summary>
    /// キャッシュのサイズの決め方（SizeTypeNumber の別名）
    /// </summary>
    public enum SizingKind : byte
    {
        PT = SizeTypeNumber.Symbol,     // シンボルのサイズ
        DG = SizeTypeNumber.Group,      // グループのサイズ
    }

    /// <summary>
    /// ノードの種類（NodeType カラムの値）
    /// </summary>
    public static class NodeType
    {
        public const byte PC = (byte)NodeTypeNumber.PC;    // ProServer
        public const byte PLC = (byte)NodeTypeNumber.GP;   // PLCをつなぐ表示器
        // The node kinds of an earlier product: no node of this product has them.
        public const byte TE = 0x10;
        public const byte TS = 0x11;
        // Other names the editor pages use: the ProServer node, the node with PLCs inside (AGP),
        // the node that reaches its PLC through a driver (GP).
        public const byte PS_NODE = (byte)NodeTypeNumber.PC;
        public const byte PLANT_NODE = (byte)NodeTypeNumber.AGP;
        public const byte HOST_NODE = (byte)NodeTypeNumber.GP;
        public const byte WindowsPC = (byte)NodeTypeNumber.PC;
        public const byte TransitionPoint = (byte)NodeTypeNumber.PC;
        public const byte HMI = (byte)NodeTypeNumber.GP;
    }

    /// <summary>
    /// ノードの種類（NodeType カラムの値）：GP
    /// </summary>
    public static class NodeTypeEnum
    {
        public const byte GP = (byte)NodeTypeNumber.GP;
    }

    /// <summary>
    /// シンボルのノードの種類（NodeType カラムの値）：ProServer、AGP、ドライバでつなぐノード
    /// </summary>
    public static class PlcNodeType
    {
        public const byte PS = (byte)NodeTypeNumber.PC;
        public const byte AGP = (byte)NodeTypeNumber.AGP;
        public const byte CONNECT = (byte)NodeTypeNumber.GP;
    }

    /// <summary>
    /// ノードの種類：PLCを内蔵するノード（AGP）
    /// </summary>
    public enum NodeKindNumber
    {
        PLC = NodeTypeNumber.AGP,
    }

    /// <summary>
    /// ステーションのツリーのグループ（NodeTypeNumberEx の値）：ProServer と、機種の決まらない表示器
    /// </summary>
    public enum NodePropertyNodeTypePlus : byte
    {
        PcAuto = NodeTypeNumberEx.EX_ProServerEX,
        HmiNoKind = NodeTypeNumber.GP,
    }

    /// <summary>
    /// ステーションのツリーのグループ（NodeTypeNumberEx の値）：PLCを持つ表示器の機種
    /// </summary>
    public enum NodePropertyNodeTypePlusEx : byte
    {
        ST6PlcAGPMystationXp = NodeTypeNumberEx.EX_ST6000,
        SP5000PlcAGPMystationXp = NodeTypeNumberEx.EX_SP5000,
        GP4000PlcAGPMystationXp = NodeTypeNumberEx.EX_GP4000,
        UnKnownPlcAGPMystationXp = NodeTypeNumberEx.EX_GP3000,
        LTPlcAGPMystationXp = NodeTypeNumberEx.EX_LT,
        GPPlcAGPMystationXp = NodeTypeNumberEx.EX_GP,
    }

    /// <summary>
    /// シンボルシートの作成元（MadeFromNumber の値）：GP2000 の GLC シート
    /// </summary>
    public static class MadeFrom
    {
        public const byte GP = (byte)MadeFromNumber.GLC_SHEET;
    }

    /// <summary>
    /// デバイスキャッシュのデータ型（DataTypeNumber の値）
    /// </summary>
    public static class DataType
    {
        public const short ALL_TYPE = (short)DataTypeNumber.NONE;           // 型がまだ決まっていない
        public const short WORD_BIT = (short)DataTypeNumber.WORD_SIGNED;    // ALL_TYPE から決まるワード
        public const short DATATYPE_ERR = (short)DataTypeNumber.UNKNOWN;   // 不明な型
    }

    /// <summary>
    /// オーダーの種類（OrderTypeNumber の別名）
    /// </summary>
    public enum OrderType
    {
        LocalSequence = OrderTypeNumber.Action,
        Push = OrderTypeNumber.DistributeDataForward,
        Cnv = OrderTypeNumber.CollectDataForward,
    }

    /// <summary>
    /// コマンドリスト：オーダーの種類（OrderTypeNumber の値）
    /// </summary>
    public class CommandList
    {
        public const int COMMANDTYPE_OFFLINEDISTRIBUTE = (int)OrderTypeNumber.DistributeDataForward;
        public const int COMMANDTYPE_OFFLINECASH = (int)OrderTypeNumber.CollectDataForward;
    }

    /// <summary>
    /// PLC（作業テーブル AllPLCList）の項目：プロジェクトのPLC
    /// </summary>
    public enum AllPLCListColumn
    {
        MachineID = 0,      // int
        MachineName,        // string
        MACHINE_ID = MachineID,
        MACHINE_NAME = MachineName,
    }

    /// <summary>
    /// 設備の表（ID、名前）の項目
    /// </summary>
    public enum MachineColumn
    {
        ID = 0,
        Name,
    }

    /// <summary>
    /// ノードのドライバの種類（NodeType カラムの値）
    /// </summary>
    public enum NODE_TYPE : byte
    {
        GPS_DRIVER = NodeTypeNumber.PC,     // PS
        AG_DRIVER = NodeTypeNumber.AGP,     // AGP
        SIO_DRIVER = NodeTypeNumber.GP,     // PLC
    }

    /// <summary>
    /// ポートのタイプ（PortTypeNumber の別名）
    /// </summary>
    public enum PortType : short
    {
        SIO = PortTypeNumber.SIO,
        TCP = PortTypeNumber.TCP,
        UDP = PortTypeNumber.UDP,
        USB = PortTypeNumber.USB,
        GMU = PortTypeNumber.GMU,
        USB_SIO232C = PortTypeNumber.USB_SIO232C,
        USB_SIO422 = PortTypeNumber.USB_SIO422,
    }

    /// <summary>
    /// 取り込んだドライバのポートの種類から決める PortType の値
    /// </summary>
    public enum PortTypeInfo : short
    {
        COM = PortTypeNumber.SIO,
        ETHERNETOver = PortTypeNumber.TCP,
        ETHERNET = PortTypeNumber.UDP,
        MPI = PortTypeNumber.USB,
        NETWORK = PortTypeNumber.GMU,
        USBSIO232 = PortTypeNumber.USB_SIO232C,
        USBSIO422 = PortTypeNumber.USB_SIO422,
    }

    /// <summary>
    /// PLCリストを引くときのノードの種類：AGPの機種は AGPPLCList、GPは GPPLCList
    /// </summary>
    public enum PLC_TYPE_EX : byte
    {
        PLC_TYPE_EX_A = NodeTypeNumber.AGP,
        PLC_TYPE_EX_GP = NodeTypeNumber.GP,
        PLC_TYPE_EX_Q = 0x11,
        PLC_TYPE_EX_QNU = 0x12,
        PLC_TYPE_EX_A_SOFT = 0x21,
        PLC_TYPE_EX_Q_SOFT = 0x22,
        PLC_TYPE_EX_QNU_SOFT = 0x23,
    }

    /// <summary>
    /// PLCリストの種類
    /// </summary>
    public enum PLC_TYPE_BIT : byte
    {
        PLC_TYPE_BIT_CPU = PLC_TYPE_EX.PLC_TYPE_EX_A,
        PLC_TYPE_BIT_GP = PLC_TYPE_EX.PLC_TYPE_EX_GP,
    }

    /// <summary>
    /// 接続PLCのPLCID
    /// </summary>
    public enum ConnectPLCID
    {
        ACP_PLCID_BLANK = 0,        // 未設定
        ACP_PLCID_ATALKPC = 0xFF,   // PCとの通信
    }

    /// <summary>
    /// ProEasy の拡張ファイルの種類
    /// </summary>
    public enum SoftPLCAPITypeEnum : byte
    {
        PLC_IOM = 0,
    }

    /// <summary>
    /// アドレスの種類（デバイスを調べるときのデータ型）
    /// </summary>
    public enum Address : short
    {
        SYSTEMAREA = DataTypeNumber.WORD_UNSIGNED,
    }

    /// <summary>
    /// オーダーリスト
    /// </summary>
    public class OrderList
    {
        /// <summary>
        /// オーダーの種類（OrderTypeNumber の別名）
        /// </summary>
        public enum OrderTypeEnum
        {
            Conditional = OrderTypeNumber.Action,
            Normal = OrderTypeNumber.DistributeDataForward,
            Collect = OrderTypeNumber.CollectDataForward,
        }
    }

    /// <summary>
    /// 設備名
    /// </summary>
    public class MachineName
    {
        /// <summary>
        /// 設備の種類
        /// </summary>
        public enum MachineTypeEnum
        {
            Undefined = 0,  // 設備が選ばれていない
        }
    }
}

namespace ObsaTia.Class.Symbol
{
    using System;

    /// <summary>
    /// シンボル行の属性（配列の頭・メンバの始まりと終わり）
    /// </summary>
    public static class SymbolAttribute
    {
        public const byte ARRAY_HEAD_END = (byte)ObsaTia.Class.SymbolAttribute.LEVEL_ONE_START;
        public const byte ARRAY_HEAD_TAIL = (byte)ObsaTia.Class.SymbolAttribute.LEVEL_ONE_END;
        public const byte ARRAY_MEMBER_END = (byte)ObsaTia.Class.SymbolAttribute.LEVEL_TWO_START;
        public const byte ARRAY_MEMBER_TAIL = (byte)ObsaTia.Class.SymbolAttribute.LEVEL_TWO_END;
        public const byte LEVEL1_DIMENTION_ARRAY_ATTAR = (byte)ObsaTia.Class.SymbolAttribute.LEVEL_ONE_START;
        public const byte LEVEL1_DIMENTION_ARRAY_END_ATTR = (byte)ObsaTia.Class.SymbolAttribute.LEVEL_ONE_END;
        public const byte LEVEL2_DIMENTION_ARRAY_ATTAR = (byte)ObsaTia.Class.SymbolAttribute.LEVEL_TWO_START;
        public const byte LEVEL2_DIMENTION_ARRAY_END_ATTR = (byte)ObsaTia.Class.SymbolAttribute.LEVEL_TWO_END;
    }

    /// <summary>
    /// シンボルシート上のカーソル位置の状態（グループの深さ）
    /// </summary>
    public enum CursorState
    {
        NONE = 0,
        NORMAL,
        FLAT,
        LEVEL0,
        LEVEL1,
        LEVEL2,
        LEVEL2_1,
        UNGROUP,

        // Other names the symbol sheet uses: inside a level-1 group, inside a level-1 group within
        // level 2, inside a group.
        in_1 = LEVEL1,
        in_1_2 = LEVEL2_1,
        GroupInner = LEVEL2,
    }

    /// <summary>
    /// 切り貼りバッファにあるシンボルの並びの状態
    /// </summary>
    public enum ClipBoardSymbolsState
    {
        NotContinuous = 0,
        ErrorConstruction,
        InsertWordArrayHead,
        InsertWordArrayMember,
        InsertWordArrayHeadAndMember,
        InsertBitArrayHead,
        InsertBitArrayHeadAndMember,
    }

    /// <summary>
    /// データのサイズの決め方（SizeTypeNumber の別名）
    /// </summary>
    public enum SymbolDataSizeType : byte
    {
        Single = ObsaTia.Class.SizeTypeNumber.Symbol,
        Group = ObsaTia.Class.SizeTypeNumber.Group,
    }
}

namespace ObsaTia.Class
{
    /// <summary>
    /// ノードプロパティ
    /// </summary>
    public class NodeProperty
    {
        /// <summary>
        /// ノードの種類（NodeType カラムの値）：ProServer、PLCを内蔵する機器、ドライバでPLCをつなぐ機器
        /// </summary>
        public enum NodeTypeEnum : byte
        {
            AGP = NodeTypeNumber.PC,
            Managed = NodeTypeNumber.AGP,
            NonManaged = NodeTypeNumber.GP,
        }
    }
}
