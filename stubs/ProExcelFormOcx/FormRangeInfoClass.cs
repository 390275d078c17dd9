// Stand-in for the Excel-form OCX (ProExcelForm FormRangeInfo control), which is a native
// ActiveX control that cannot be had here. It keeps the settings the control holds and that the
// VeldaLor proxies read and write (ProxyDialogControl.SetParameter / GetReturnOCXParameter), in
// memory, as properties of FormRangeInfoClass. Types are the control's: long as int, BYTE as byte.
// Text settings start empty, as the control's do.
namespace ProExcelFormOcxLib
{
    public partial class FormRangeInfoClass
    {
        public virtual int UniqueID { get; set; }
        public virtual int FuncKind { get; set; }
        public virtual string NodeName { get; set; } = "";
        public virtual string IODeviceName { get; set; } = "";
        public virtual string DeviceName { get; set; } = "";
        public virtual byte DeviceType { get; set; }
        public virtual int DeviceNumber { get; set; }
        public virtual int PaveDirection { get; set; }
        public virtual byte GRSymLayout { get; set; }
        public virtual bool AddDeviceAddress { get; set; }
        public virtual int RawSpace { get; set; }
        public virtual int ColumnSpace { get; set; }
        public virtual int PaveLength { get; set; }
        public virtual bool HeaderTimeStamp { get; set; }
        public virtual bool EndTimeStamp { get; set; }
        public virtual bool AddNodeName { get; set; }
        public virtual byte TimeLocation { get; set; }
        public virtual string AreaCellRange { get; set; } = "";
        public virtual bool AliasUse { get; set; }
        public virtual string ReplaceRefBook { get; set; } = "";
        public virtual string ReplaceRefCell { get; set; } = "";
        public virtual byte CellClsBehavior { get; set; }
        public virtual string ReadTriggerCond { get; set; } = "";
        public virtual bool ReadTriggerIsActive { get; set; }
        public virtual string WriteTriggerCond { get; set; } = "";
        public virtual bool WriteTriggerIsActive { get; set; }
        public virtual string CellClsTriggerCond { get; set; } = "";
        public virtual bool CellClsTriggerIsActive { get; set; }
        public virtual bool CellClsUse { get; set; }
        public virtual byte WriteRecIndication { get; set; }
        public virtual string WriteRecNode { get; set; } = "";
        public virtual string WriteRecIODevice { get; set; } = "";
        public virtual string WriteRecDevice { get; set; } = "";
        public virtual byte WriteRecDataType { get; set; }
        public virtual string WriteRecCellRange { get; set; } = "";
        public virtual int WriteRecStringNumber { get; set; }
        public virtual byte ReadRecIndication { get; set; }
        public virtual string ReadRecNode { get; set; } = "";
        public virtual string ReadRecIODevice { get; set; } = "";
        public virtual string ReadRecDevice { get; set; } = "";
        public virtual byte ReadRecDataType { get; set; }
        public virtual string ReadRecCellRange { get; set; } = "";
        public virtual int ReadRecStringNumber { get; set; }
        public virtual byte GPLogDataType { get; set; }
        public virtual byte JpegNumber { get; set; }
        public virtual bool ItemNameUse { get; set; }
        public virtual byte AlarmType { get; set; }
        public virtual byte NodeType { get; set; }
        public virtual byte FileNumberAppoint { get; set; }
        public virtual int FileNumber { get; set; }
        public virtual string FileNumberNode { get; set; } = "";
        public virtual string FileNumberIODevice { get; set; } = "";
        public virtual string FileNumberDevice { get; set; } = "";
        public virtual byte SamplingNumberAppoint { get; set; }
        public virtual byte SamplingNumber { get; set; }
        public virtual string SamplingNumberNode { get; set; } = "";
        public virtual string SamplingNumberIODevice { get; set; } = "";
        public virtual string SamplingNumberDevice { get; set; } = "";
        public virtual bool MergeWhenUpLoad { get; set; }
        public virtual byte SPFuncKind { get; set; }
        public virtual string SPFuncNode { get; set; } = "";
        public virtual string SPFuncDataAxisRange { get; set; } = "";
        public virtual string SPFuncFirstDataCell { get; set; } = "";
        public virtual string SPFuncEndDataCell { get; set; } = "";
        public virtual float SPFuncArrowWidth { get; set; }
        public virtual byte SPFuncArrowLineKind { get; set; }
        public virtual int SPFuncArrowLineColor { get; set; }
        public virtual byte SPFuncArrowLineStyle { get; set; }
        public virtual byte SPFuncPaveDirection { get; set; }
        public virtual bool SPFuncArrowErace { get; set; }
        public virtual bool CellClear { get; set; }
    }
}
