namespace ObsaTia.Class
{
    using System;

    // Column enums of the project tables the T_* classes read by index. The order is the order of
    // the columns in the project database (the schema NPJDb ships); each member's comment gives the
    // column type the T_* getter casts to. Names after the columns are other names the callers use
    // for the same column.

    /// <summary>
    /// ActionListの項目
    /// </summary>
    public enum ActionListColumn
    {
        ID = 0,             // int
        ActionID,           // int
        ActionName,         // string
        AttachmentObject,   // string
        ActionNo,           // short
        Parameter,          // string
    }

    /// <summary>
    /// アクション内容（作業テーブル ActionContents）の項目
    /// </summary>
    public enum ActionContentsColumn
    {
        ID = 0,             // int
        Name,               // string: the attachment object
        ContentsName,       // string: its title
        Flags,              // uint
        AttachmentObject = Name,
        ActionName = ContentsName,
    }

    /// <summary>
    /// CommandListの項目
    /// </summary>
    public enum CommandListColumn
    {
        ID = 0,                 // int
        CommnadTblID,           // int
        OrderID,                // int
        Sequence,               // int
        SrcDevMachineID,        // int (column SrcDeviceMachineID)
        SrcDeviceType,          // short
        SrcDevice,              // string
        SrcSizeType,            // byte
        SrcSize,                // short
        ConstFlag,              // bool
        ConstData,              // string
        DestNodeID,             // int
        DestMachineID,          // int
        DestDevice,             // string
        DestActionID,           // int
        DestDeviceType,         // short
        ConsumerFinFlag,        // bool
        ConsumerFinMachineID,   // int
        ConsumerFinDevType,     // short
        ConsumerFinDev,         // string
    }

    /// <summary>
    /// ConnectDriverの項目
    /// </summary>
    public enum ConnectDriverColumn
    {
        ID = 0,                 // int
        NodeID,                 // int
        ConnectNumber,          // byte
        ConnectDriverID,        // byte
        ProtoclDriverDLLName,   // string
        PortType,               // short
        ComNo,                  // short
        EXTENDED_CHG_ASCI,      // byte
        SeparateLimit,          // int
        ConnectInfo,            // string
        ExtFile,                // string
        ExtFileID,              // int
    }

    /// <summary>
    /// ConnectPLCの項目
    /// </summary>
    public enum ConnectPLCColumn
    {
        ID = 0,             // int
        MachineID,          // int
        NodeID,             // int
        ConnectNumber,      // byte
        PLCID,              // byte
        MachineName,        // string
        MODEL,              // int
        MachineInfo,        // string
        MachineSummary,     // string
    }

    /// <summary>
    /// DeviceCasheの項目
    /// </summary>
    public enum DeviceCasheColumn
    {
        ID = 0,             // int
        CasheID,            // int
        CasheDevName,       // string
        StartTimming,       // byte
        EndControl,         // bool
        EndTime,            // int
        QuickestCheck,      // bool
        PollingSpeed,       // int
    }

    /// <summary>
    /// DeviceCasheRecordの項目
    /// </summary>
    public enum DeviceCasheRecordColumn
    {
        ID = 0,             // int
        CasheID,            // int
        NodeID,             // int
        MachineID,          // int
        CasheDevName,       // string
        CasheSizeType,      // byte
        CasheCount,         // short
        CasheAppKind,       // short
    }

    /// <summary>
    /// Triggerの項目
    /// </summary>
    public enum TriggerColumn
    {
        ID = 0,                 // int
        TriggerID,              // int
        TriggerName,            // string
        TriggerNodeID,          // int (column NodeID)
        FinishDevMachineID,     // int
        FinishDevType,          // short
        FinishDev,              // string
        FinishDevData,          // byte
        FinishDevAutoOnOff,     // bool
        ResultDevMachineID,     // int
        ResultDev,              // string
        ErrCodeDevMachineID,    // int
        ErrCodeDev,             // string
        ErrIPAdrDevMachineID,   // int
        ErrIPAdrDev,            // string
        HowToNodify,            // byte
        RetryCount,             // short
        RetryWaitTime,          // int
        LogicalExpression,      // byte
        n1_ConditionType,       // byte
        n1_StartTime_Hour,      // byte
        n1_StartTime_Minute,    // byte
        n1_EndTime_Hour,        // byte
        n1_EndTime_Minute,      // byte
        n1_LimitedTimeOffer,    // bool
        n1_QuickestCheck,       // bool
        n1_CyclicTime,          // int
        n1_Dev1MachineID,       // int
        n1_Dev1Type,            // short
        n1_Dev1,                // string
        n1_Dev1AutoOnOff,       // bool
        n1_Comparison,          // byte
        n1_Dev2MachineID,       // int
        n1_Dev2,                // string
        n1_ConstFlag,           // bool
        n1_ConstData,           // string
        n1_ConnectNodeID,       // int
        n2_ConditionType,       // byte
        n2_StartTime_Hour,      // byte
        n2_StartTime_Minute,    // byte
        n2_EndTime_Hour,        // byte
        n2_EndTime_Minute,      // byte
        n2_LimitedTimeOffer,    // bool
        n2_QuickestCheck,       // bool
        n2_CyclicTime,          // int
        n2_Dev1MachineID,       // int
        n2_Dev1Type,            // short
        n2_Dev1,                // string
        n2_Dev1AutoOnOff,       // bool
        n2_Comparison,          // byte
        n2_Dev2MachineID,       // int
        n2_Dev2,                // string
        n2_ConstFlag,           // bool
        n2_ConstData,           // string
        n2_ConnectNodeID,       // int
        TransferTimeout,        // int
    }
}
