/*
 * Describes the settings an OCX carries as one flat set of properties, grouped by use. The groups
 * are function kind and unique ID, device and layout, time stamps, the output cell range, triggers
 * and cell clearing, write and read records, GP log data, file and sampling numbers, and the
 * special-function arrow and cells. Most members are get and set, and two array members are set
 * only. Members marked Obsolete are still part of the contract, so an implementer must still
 * provide them.
 */
using System;
using System.Windows.Forms;
using ObsaTia.Class;

using VeldaLor;
using VeldaLor.OCXDefine;


namespace VeldaLor.Interface
{
	public interface IOCXProperties
	{
		/// <summary>
		/// This is the same enum that ProxyDialogFactory.Create switches on to pick a dialog proxy.
		/// </summary>
		tagFunctionKindEnum	FuncKind{get; set;}

		long UniqueID{get; set;}

		string NodeName{get; set;}
		string MachineName{get; set;}
		string DeviceName{get; set;}
		tagDeviceTypeEnum DeviceType{get; set;}
		int DeviceNumber{get; set;}
		/// <summary>
		/// Set only, so the interface offers no way to read the device property array back.
		/// </summary>
		object[] DevieProperty{set;}

		int StringNumber{get; set;}
		tagPaveDirectionEnum PaveDirection{get; set;}
		tagGroupSymbolLayoutEnum GRSymLayout{get; set;}

		bool	AddDeviceAddress{get; set;}
		int		RawSpace{get; set;}
		int		ColumnSpace{get; set;}
		int		PaveLength{get; set;}

		bool	HeaderTimeStamp{get; set;}
		bool	EndTimeStamp{get; set;}
		bool	AddNodeName{get; set;}
		tagTimeLocationEnum		TimeLocation{get; set;}

		/// <summary>
		/// GetCellSelectedMode("AreaCellRange") gives RangeCellSelect, while the WriteRec, ReadRec
		/// and SPFunc cell keys below give SingleCellSelect.
		/// </summary>
		string	AreaCellRange{get; set;}

		bool	AliasUse{get; set;}

		tagCellClsBehaviorEnum CellClsBehavior{get; set;}
		string	ReadTriggerCond{get; set;}
		bool	ReadTriggerIsActive{get; set;}
		string	WriteTriggerCond{get; set;}
		bool	WriteTriggerIsActive{get; set;}
		string	CellClsTriggerCond{get; set;}
		bool	CellClsTriggerIsActive{get; set;}
		bool	CellClsUse{get; set;}

		tagRecordIndicationEnum WriteRecIndication{get; set;}
		string	WriteRecNode{get; set;}
		string	WriteRecIODevice{get; set;}
		string	WriteRecDevice{get; set;}
		tagDeviceTypeEnum WriteRecDataType{get; set;}
		string	WriteRecCellRange{get; set;}
		int		WriteRecStringNumber{get; set;}
		[Obsolete("このメンバは使用されなくなりました。")]
		bool		ReadRecIndicationUse{get; set;}
		[Obsolete("このメンバは使用されなくなりました。")]
		bool		ReadRecAsSameWrite{get; set;}
		tagRecordIndicationEnum ReadRecIndication{get; set;}
		string	ReadRecNode{get; set;}
		string	ReadRecIODevice{get; set;}
		string	ReadRecDevice{get; set;}
		tagDeviceTypeEnum ReadRecDataType{get; set;}
		string	ReadRecCellRange{get; set;}
		int		ReadRecStringNumber{get; set;}
		string[] RecDevices{set;}

		tagGPLogDataTypeEnum GPLogDataType{get; set;}

		/// <summary>
		/// A byte, so 0 to 255; OCXRangeData.MAXJPEGSCREEN is also 255.
		/// </summary>
		byte	JpegNumber{get; set;}

		bool	ItemNameUse{get; set;}

		tagAlarmTypeEnum AlarmType{get; set;}

		NodeTypeNumber NodeType{get; set;}

		tagFileNumberAppointEnum FileNumberAppoint{get; set;}
		int			FileNumber{get; set;}
		string		FileNumberNode{get; set;}
		string		FileNumberIODevice{get; set;}
		string		FileNumberDevice{get; set;}

		tagFileNumberAppointEnum SamplingNumberAppoint{get; set;}
		/// <summary>
		/// Also a byte, holding 0 to 255.
		/// </summary>
		byte		SamplingNumber{get; set;}
		string		SamplingNumberNode{get; set;}
		string		SamplingNumberIODevice{get; set;}
		string		SamplingNumberDevice{get; set;}

		bool		MergeWhenUpLoad{get; set;}

		tagSPFuncKindEnum SPFuncKind{get; set;}
		string		SPFuncNode{get; set;}
		[Obsolete("このメンバは使用されなくなりました。")]
		string		SPFuncIODevice{get; set;}
		[Obsolete("このメンバは使用されなくなりました。")]
		string		SPFuncHouYeaDevice{get; set;}
		[Obsolete("このメンバは使用されなくなりました。")]
		tagDeviceTypeEnum SPFuncHouYeaDataType{get; set;}
		[Obsolete("このメンバは使用されなくなりました。")]
		string		SPFuncMinMonDevice{get; set;}
		[Obsolete("このメンバは使用されなくなりました。")]
		tagDeviceTypeEnum SPFuncMinMonDataType{get; set;}
		[Obsolete("このメンバは使用されなくなりました。")]
		string		SPFuncSecDayDevice{get; set;}
		[Obsolete("このメンバは使用されなくなりました。")]
		tagDeviceTypeEnum SPFuncSecDayDataType{get; set;}
		string		SPFuncDataAxisRange{get; set;}
		[Obsolete("このメンバは使用されなくなりました。")]
		string		SPFuncArrowCellRange{get; set;}
		string		SPFuncFirstDataCell{get; set;}
		string		SPFuncEndDataCell{get; set;}
		float		SPFuncArrowWidth{get; set;}
		tagSPFuncArrowLineKind SPFuncArrowLineKind{get; set;}
		/// <summary>
		/// The color is held as a long, not as a Color.
		/// </summary>
		long		SPFuncArrowLineColor{get; set;}
		tagSPFuncArrowLineStyle SPFuncArrowLineStyle{get; set;}
		tagSPFuncPaveDirection SPFuncPaveDirection{get; set;}	// 矢印配置方向
		bool		SPFuncArrowErace{get; set;}

		bool		CellClear{get; set;}

		[Obsolete("このメンバは使用されなくなりました。")]
		string GroupName{get; set;}
	}
}
