/*
 * Keeps every OCX setting as one entry in a single Hashtable, so the whole set can be handed on or
 * serialized as that table alone. Each typed property is a thin wrapper: its setter stores the
 * value under its key through AddParameter, and its getter reads it back through GetString,
 * GetValue or GetEnum. The getters convert with Convert, so a value that arrives as a string or as
 * another numeric type still reads. DevieProperty and RecDevices bundle two such keys into one
 * array. Clone gives a table whose later sets do not reach the original.
 */
using System;
using System.Collections;
using ObsaTia.Class;

using VeldaLor.Interface;
using VeldaLor.OCXDefine;

namespace VeldaLor.Util
{
	/// <summary>
	/// The settings of one Excel-form OCX as they travel between the proxy (in Excel) and the
	/// dialogs (in the program): a Hashtable keyed by setting name. Each typed property reads and
	/// writes the key of its own name, so a dialog control that only knows a key (DataKey, e.g.
	/// IOCXBasic.AreaCellRanage) reaches the same value. A key that is not in the table reads as
	/// the type's default value, and as "" for text.
	/// </summary>
	public class ParameterTable : IOCXProperties, ICloneable
	{
		/// <summary>
		/// This table is the only state: every property, AddParameter and Clone go through it. Keys
		/// are compared case-sensitively, so a setter and its getter must use exactly the same
		/// spelling.
		/// </summary>
		private Hashtable m_data_table = new Hashtable();

		/// <summary>
		/// Starts with an empty table, so every property reads its default until it is set.
		/// </summary>
		public ParameterTable()
		{
		}

		/// <summary>
		/// The table itself; this is what is serialized and sent.
		/// </summary>
		public Hashtable data_table
		{
			get{return m_data_table;}
			// Replaces the whole store without copying it. It must not be null, because every read
			// and write indexes it.
			set{m_data_table = value;}
		}

		/// <summary>
		/// Sets a value, replacing any value under the same key.
		/// </summary>
		public void AddParameter(string key, object value)
		{
			// The indexer adds or overwrites, so a duplicate key never raises an error. A null
			// value is stored but reads back as missing; for example, after NodeName = null,
			// NodeName gives "".
			m_data_table[key] = value;
		}

		public string GetString(string key)
		{
			// A missing key reads as the empty string, which is what the text properties return.
			return GetString(key, "");
		}

		public string GetString(string key, string default_value)
		{
			// The Hashtable indexer returns null for an absent key rather than throwing, so absent
			// entries and null-valued entries are treated alike.
			object value = m_data_table[key];
			if(value == null)
			{
				return default_value;
			}
			// Non-string values are turned into text: a stored int 12 reads as "12", and an enum
			// reads as its member name.
			return value.ToString();
		}

		public Int32 GetSystemInt32(string key)
		{
			// A missing key gives 0. A string such as "12" is parsed, while a non-numeric string
			// throws FormatException and a value outside the Int32 range throws OverflowException.
			return Convert.ToInt32(GetValue(key, 0));
		}

		/// <summary>
		/// A copy with its own Hashtable holding the same values.
		/// </summary>
		public object Clone()
		{
			ParameterTable table = new ParameterTable();
			// Hashtable.Clone is shallow, but the setters replace entries rather than change the
			// stored objects, so setting a property on the copy leaves the original as it was.
			table.data_table = (Hashtable)m_data_table.Clone();
			return table;
		}

		/// <summary>
		/// The device type and device number as one value for DevieProperty.
		/// </summary>
		public static object[] CreateDeviceProperty(tagDeviceTypeEnum device_type, int device_number)
		{
			// Element 0 is the type and element 1 is the number; DevieProperty's setter reads them
			// back in that order.
			return new object[]{device_type, device_number};
		}

		private object GetValue(string key, object default_value)
		{
			object value = m_data_table[key];
			// Absent and null-valued keys both fall back to default_value, which callers pass as 0
			// or false and then convert.
			if(value == null)
			{
				return default_value;
			}
			return value;
		}

		private object GetEnum(string key, Type enum_type)
		{
			object value = GetValue(key, 0);
			if(value is string)
			{
				// A text value is parsed by member name, case-sensitively; Enum.Parse also accepts
				// a number written as text. An unknown name throws ArgumentException.
				return Enum.Parse(enum_type, (string)value);
			}
			// Anything else goes through Int64, including the boxed enum a setter stored and the 0
			// used for a missing key. So a missing key gives the enum's zero value, whether or not
			// zero is a named member.
			return Enum.ToObject(enum_type, Convert.ToInt64(value));
		}

		/// <summary>
		/// Sets DeviceType and DeviceNumber from CreateDeviceProperty's pair.
		/// </summary>
		public object[] DevieProperty
		{
			// Built fresh on each read from the DeviceType and DeviceNumber keys, so changing the
			// returned array does not change the table.
			get{return CreateDeviceProperty(DeviceType, DeviceNumber);}
			set
			{
				// The array needs at least two elements. Each is written back through its own
				// property, so the table keeps two separate keys rather than the array.
				DeviceType = (tagDeviceTypeEnum)value[0];
				DeviceNumber = Convert.ToInt32(value[1]);
			}
		}

		/// <summary>
		/// The write and the read record-number devices, in that order.
		/// </summary>
		public string[] RecDevices
		{
			// Returns a new array on each read, so writing into it leaves the table unchanged. The
			// setter needs at least two elements.
			get{return new string[]{WriteRecDevice, ReadRecDevice};}
			set
			{
				WriteRecDevice = value[0];
				ReadRecDevice = value[1];
			}
		}

		public tagFunctionKindEnum FuncKind
		{
			// The setter stores the enum as given and the getter goes through GetEnum, so an entry
			// that arrives as a name or as a plain number reads as the same member. For example, a
			// stored 2 gives (tagFunctionKindEnum)2.
			get{return (tagFunctionKindEnum)GetEnum("FuncKind", typeof(tagFunctionKindEnum));}
			set{AddParameter("FuncKind", value);}
		}

		public long UniqueID
		{
			// A missing key reads as 0. Convert.ToInt64 also accepts a stored int or a numeric
			// string.
			get{return Convert.ToInt64(GetValue("UniqueID", 0));}
			set{AddParameter("UniqueID", value);}
		}

		public string NodeName
		{
			// Text properties such as this one read "" for a missing or null entry, never null.
			get{return GetString("NodeName");}
			set{AddParameter("NodeName", value);}
		}

		public string MachineName
		{
			get{return GetString("MachineName");}
			set{AddParameter("MachineName", value);}
		}

		public string DeviceName
		{
			get{return GetString("DeviceName");}
			set{AddParameter("DeviceName", value);}
		}

		public tagDeviceTypeEnum DeviceType
		{
			// DevieProperty also reads and writes through this property, so the two views always
			// agree.
			get{return (tagDeviceTypeEnum)GetEnum("DeviceType", typeof(tagDeviceTypeEnum));}
			set{AddParameter("DeviceType", value);}
		}

		public int DeviceNumber
		{
			get{return Convert.ToInt32(GetValue("DeviceNumber", 0));}
			set{AddParameter("DeviceNumber", value);}
		}

		public int StringNumber
		{
			get{return Convert.ToInt32(GetValue("StringNumber", 0));}
			set{AddParameter("StringNumber", value);}
		}

		public tagPaveDirectionEnum PaveDirection
		{
			get{return (tagPaveDirectionEnum)GetEnum("PaveDirection", typeof(tagPaveDirectionEnum));}
			set{AddParameter("PaveDirection", value);}
		}

		public tagGroupSymbolLayoutEnum GRSymLayout
		{
			get{return (tagGroupSymbolLayoutEnum)GetEnum("GRSymLayout", typeof(tagGroupSymbolLayoutEnum));}
			set{AddParameter("GRSymLayout", value);}
		}

		public bool AddDeviceAddress
		{
			// Convert.ToBoolean reads a stored bool, treats a nonzero number as true, and accepts
			// the text "True" or "False" in any case. Any other text throws FormatException.
			get{return Convert.ToBoolean(GetValue("AddDeviceAddress", false));}
			set{AddParameter("AddDeviceAddress", value);}
		}

		public int RawSpace
		{
			get{return Convert.ToInt32(GetValue("RawSpace", 0));}
			set{AddParameter("RawSpace", value);}
		}

		public int ColumnSpace
		{
			get{return Convert.ToInt32(GetValue("ColumnSpace", 0));}
			set{AddParameter("ColumnSpace", value);}
		}

		public int PaveLength
		{
			get{return Convert.ToInt32(GetValue("PaveLength", 0));}
			set{AddParameter("PaveLength", value);}
		}

		public bool HeaderTimeStamp
		{
			get{return Convert.ToBoolean(GetValue("HeaderTimeStamp", false));}
			set{AddParameter("HeaderTimeStamp", value);}
		}

		public bool EndTimeStamp
		{
			get{return Convert.ToBoolean(GetValue("EndTimeStamp", false));}
			set{AddParameter("EndTimeStamp", value);}
		}

		public bool AddNodeName
		{
			get{return Convert.ToBoolean(GetValue("AddNodeName", false));}
			set{AddParameter("AddNodeName", value);}
		}

		public tagTimeLocationEnum TimeLocation
		{
			get{return (tagTimeLocationEnum)GetEnum("TimeLocation", typeof(tagTimeLocationEnum));}
			set{AddParameter("TimeLocation", value);}
		}

		public string AreaCellRange
		{
			get{return GetString("AreaCellRange");}
			set{AddParameter("AreaCellRange", value);}
		}

		public bool AliasUse
		{
			get{return Convert.ToBoolean(GetValue("AliasUse", false));}
			set{AddParameter("AliasUse", value);}
		}

		public string ReplaceRefBook
		{
			get{return GetString("ReplaceRefBook");}
			set{AddParameter("ReplaceRefBook", value);}
		}

		public string ReplaceRefCell
		{
			get{return GetString("ReplaceRefCell");}
			set{AddParameter("ReplaceRefCell", value);}
		}

		public tagCellClsBehaviorEnum CellClsBehavior
		{
			get{return (tagCellClsBehaviorEnum)GetEnum("CellClsBehavior", typeof(tagCellClsBehaviorEnum));}
			set{AddParameter("CellClsBehavior", value);}
		}

		public string ReadTriggerCond
		{
			get{return GetString("ReadTriggerCond");}
			set{AddParameter("ReadTriggerCond", value);}
		}

		public bool ReadTriggerIsActive
		{
			get{return Convert.ToBoolean(GetValue("ReadTriggerIsActive", false));}
			set{AddParameter("ReadTriggerIsActive", value);}
		}

		public string WriteTriggerCond
		{
			get{return GetString("WriteTriggerCond");}
			set{AddParameter("WriteTriggerCond", value);}
		}

		public bool WriteTriggerIsActive
		{
			get{return Convert.ToBoolean(GetValue("WriteTriggerIsActive", false));}
			set{AddParameter("WriteTriggerIsActive", value);}
		}

		public string CellClsTriggerCond
		{
			get{return GetString("CellClsTriggerCond");}
			set{AddParameter("CellClsTriggerCond", value);}
		}

		public bool CellClsTriggerIsActive
		{
			get{return Convert.ToBoolean(GetValue("CellClsTriggerIsActive", false));}
			set{AddParameter("CellClsTriggerIsActive", value);}
		}

		public bool CellClsUse
		{
			get{return Convert.ToBoolean(GetValue("CellClsUse", false));}
			set{AddParameter("CellClsUse", value);}
		}

		/// <summary>
		/// Enum properties such as this one throw ArgumentException if the entry holds text that is
		/// not a member name.
		/// </summary>
		public tagRecordIndicationEnum WriteRecIndication
		{
			get{return (tagRecordIndicationEnum)GetEnum("WriteRecIndication", typeof(tagRecordIndicationEnum));}
			set{AddParameter("WriteRecIndication", value);}
		}

		public string WriteRecNode
		{
			get{return GetString("WriteRecNode");}
			set{AddParameter("WriteRecNode", value);}
		}

		public string WriteRecIODevice
		{
			get{return GetString("WriteRecIODevice");}
			set{AddParameter("WriteRecIODevice", value);}
		}

		/// <summary>
		/// Element 0 of RecDevices maps to this key.
		/// </summary>
		public string WriteRecDevice
		{
			get{return GetString("WriteRecDevice");}
			set{AddParameter("WriteRecDevice", value);}
		}

		public tagDeviceTypeEnum WriteRecDataType
		{
			get{return (tagDeviceTypeEnum)GetEnum("WriteRecDataType", typeof(tagDeviceTypeEnum));}
			set{AddParameter("WriteRecDataType", value);}
		}

		public string WriteRecCellRange
		{
			get{return GetString("WriteRecCellRange");}
			set{AddParameter("WriteRecCellRange", value);}
		}

		public int WriteRecStringNumber
		{
			get{return Convert.ToInt32(GetValue("WriteRecStringNumber", 0));}
			set{AddParameter("WriteRecStringNumber", value);}
		}

		public bool ReadRecIndicationUse
		{
			get{return Convert.ToBoolean(GetValue("ReadRecIndicationUse", false));}
			set{AddParameter("ReadRecIndicationUse", value);}
		}

		public bool ReadRecAsSameWrite
		{
			get{return Convert.ToBoolean(GetValue("ReadRecAsSameWrite", false));}
			set{AddParameter("ReadRecAsSameWrite", value);}
		}

		public tagRecordIndicationEnum ReadRecIndication
		{
			get{return (tagRecordIndicationEnum)GetEnum("ReadRecIndication", typeof(tagRecordIndicationEnum));}
			set{AddParameter("ReadRecIndication", value);}
		}

		public string ReadRecNode
		{
			get{return GetString("ReadRecNode");}
			set{AddParameter("ReadRecNode", value);}
		}

		public string ReadRecIODevice
		{
			get{return GetString("ReadRecIODevice");}
			set{AddParameter("ReadRecIODevice", value);}
		}

		/// <summary>
		/// Element 1 of RecDevices maps to this key.
		/// </summary>
		public string ReadRecDevice
		{
			get{return GetString("ReadRecDevice");}
			set{AddParameter("ReadRecDevice", value);}
		}

		public tagDeviceTypeEnum ReadRecDataType
		{
			get{return (tagDeviceTypeEnum)GetEnum("ReadRecDataType", typeof(tagDeviceTypeEnum));}
			set{AddParameter("ReadRecDataType", value);}
		}

		public string ReadRecCellRange
		{
			get{return GetString("ReadRecCellRange");}
			set{AddParameter("ReadRecCellRange", value);}
		}

		public int ReadRecStringNumber
		{
			get{return Convert.ToInt32(GetValue("ReadRecStringNumber", 0));}
			set{AddParameter("ReadRecStringNumber", value);}
		}

		public tagGPLogDataTypeEnum GPLogDataType
		{
			get{return (tagGPLogDataTypeEnum)GetEnum("GPLogDataType", typeof(tagGPLogDataTypeEnum));}
			set{AddParameter("GPLogDataType", value);}
		}

		public byte JpegNumber
		{
			// Convert.ToByte throws OverflowException when the stored number is below 0 or above
			// 255, for example a stored 300.
			get{return Convert.ToByte(GetValue("JpegNumber", 0));}
			set{AddParameter("JpegNumber", value);}
		}

		public bool ItemNameUse
		{
			get{return Convert.ToBoolean(GetValue("ItemNameUse", false));}
			set{AddParameter("ItemNameUse", value);}
		}

		public tagAlarmTypeEnum AlarmType
		{
			get{return (tagAlarmTypeEnum)GetEnum("AlarmType", typeof(tagAlarmTypeEnum));}
			set{AddParameter("AlarmType", value);}
		}

		public NodeTypeNumber NodeType
		{
			// Follows the same pattern with the NodeTypeNumber enum; a missing key gives member
			// value 0.
			get{return (NodeTypeNumber)GetEnum("NodeType", typeof(NodeTypeNumber));}
			set{AddParameter("NodeType", value);}
		}

		public tagFileNumberAppointEnum FileNumberAppoint
		{
			get{return (tagFileNumberAppointEnum)GetEnum("FileNumberAppoint", typeof(tagFileNumberAppointEnum));}
			set{AddParameter("FileNumberAppoint", value);}
		}

		public int FileNumber
		{
			get{return Convert.ToInt32(GetValue("FileNumber", 0));}
			set{AddParameter("FileNumber", value);}
		}

		public string FileNumberNode
		{
			get{return GetString("FileNumberNode");}
			set{AddParameter("FileNumberNode", value);}
		}

		public string FileNumberIODevice
		{
			get{return GetString("FileNumberIODevice");}
			set{AddParameter("FileNumberIODevice", value);}
		}

		public string FileNumberDevice
		{
			get{return GetString("FileNumberDevice");}
			set{AddParameter("FileNumberDevice", value);}
		}

		public tagFileNumberAppointEnum SamplingNumberAppoint
		{
			get{return (tagFileNumberAppointEnum)GetEnum("SamplingNumberAppoint", typeof(tagFileNumberAppointEnum));}
			set{AddParameter("SamplingNumberAppoint", value);}
		}

		public byte SamplingNumber
		{
			// As with JpegNumber, the value must fit a byte (0 to 255), or the read throws
			// OverflowException.
			get{return Convert.ToByte(GetValue("SamplingNumber", 0));}
			set{AddParameter("SamplingNumber", value);}
		}

		public string SamplingNumberNode
		{
			get{return GetString("SamplingNumberNode");}
			set{AddParameter("SamplingNumberNode", value);}
		}

		public string SamplingNumberIODevice
		{
			get{return GetString("SamplingNumberIODevice");}
			set{AddParameter("SamplingNumberIODevice", value);}
		}

		public string SamplingNumberDevice
		{
			get{return GetString("SamplingNumberDevice");}
			set{AddParameter("SamplingNumberDevice", value);}
		}

		public bool MergeWhenUpLoad
		{
			get{return Convert.ToBoolean(GetValue("MergeWhenUpLoad", false));}
			set{AddParameter("MergeWhenUpLoad", value);}
		}

		public tagSPFuncKindEnum SPFuncKind
		{
			// Each key literal here matches its property name, so a key spelled differently by
			// whoever fills the table would read as missing.
			get{return (tagSPFuncKindEnum)GetEnum("SPFuncKind", typeof(tagSPFuncKindEnum));}
			set{AddParameter("SPFuncKind", value);}
		}

		public string SPFuncNode
		{
			get{return GetString("SPFuncNode");}
			set{AddParameter("SPFuncNode", value);}
		}

		public string SPFuncIODevice
		{
			get{return GetString("SPFuncIODevice");}
			set{AddParameter("SPFuncIODevice", value);}
		}

		public string SPFuncHouYeaDevice
		{
			get{return GetString("SPFuncHouYeaDevice");}
			set{AddParameter("SPFuncHouYeaDevice", value);}
		}

		public tagDeviceTypeEnum SPFuncHouYeaDataType
		{
			get{return (tagDeviceTypeEnum)GetEnum("SPFuncHouYeaDataType", typeof(tagDeviceTypeEnum));}
			set{AddParameter("SPFuncHouYeaDataType", value);}
		}

		public string SPFuncMinMonDevice
		{
			get{return GetString("SPFuncMinMonDevice");}
			set{AddParameter("SPFuncMinMonDevice", value);}
		}

		public tagDeviceTypeEnum SPFuncMinMonDataType
		{
			get{return (tagDeviceTypeEnum)GetEnum("SPFuncMinMonDataType", typeof(tagDeviceTypeEnum));}
			set{AddParameter("SPFuncMinMonDataType", value);}
		}

		public string SPFuncSecDayDevice
		{
			get{return GetString("SPFuncSecDayDevice");}
			set{AddParameter("SPFuncSecDayDevice", value);}
		}

		public tagDeviceTypeEnum SPFuncSecDayDataType
		{
			get{return (tagDeviceTypeEnum)GetEnum("SPFuncSecDayDataType", typeof(tagDeviceTypeEnum));}
			set{AddParameter("SPFuncSecDayDataType", value);}
		}

		public string SPFuncDataAxisRange
		{
			get{return GetString("SPFuncDataAxisRange");}
			set{AddParameter("SPFuncDataAxisRange", value);}
		}

		public string SPFuncArrowCellRange
		{
			get{return GetString("SPFuncArrowCellRange");}
			set{AddParameter("SPFuncArrowCellRange", value);}
		}

		public string SPFuncFirstDataCell
		{
			get{return GetString("SPFuncFirstDataCell");}
			set{AddParameter("SPFuncFirstDataCell", value);}
		}

		public string SPFuncEndDataCell
		{
			get{return GetString("SPFuncEndDataCell");}
			set{AddParameter("SPFuncEndDataCell", value);}
		}

		public float SPFuncArrowWidth
		{
			// The default is the int 0, which Convert.ToSingle turns into 0f. A stored double is
			// narrowed to float.
			get{return Convert.ToSingle(GetValue("SPFuncArrowWidth", 0));}
			set{AddParameter("SPFuncArrowWidth", value);}
		}

		public tagSPFuncArrowLineKind SPFuncArrowLineKind
		{
			get{return (tagSPFuncArrowLineKind)GetEnum("SPFuncArrowLineKind", typeof(tagSPFuncArrowLineKind));}
			set{AddParameter("SPFuncArrowLineKind", value);}
		}

		public long SPFuncArrowLineColor
		{
			// Read as Int64, so a color stored as an int or as a long reads the same.
			get{return Convert.ToInt64(GetValue("SPFuncArrowLineColor", 0));}
			set{AddParameter("SPFuncArrowLineColor", value);}
		}

		public tagSPFuncArrowLineStyle SPFuncArrowLineStyle
		{
			get{return (tagSPFuncArrowLineStyle)GetEnum("SPFuncArrowLineStyle", typeof(tagSPFuncArrowLineStyle));}
			set{AddParameter("SPFuncArrowLineStyle", value);}
		}

		public tagSPFuncPaveDirection SPFuncPaveDirection
		{
			get{return (tagSPFuncPaveDirection)GetEnum("SPFuncPaveDirection", typeof(tagSPFuncPaveDirection));}
			set{AddParameter("SPFuncPaveDirection", value);}
		}

		public bool SPFuncArrowErace
		{
			get{return Convert.ToBoolean(GetValue("SPFuncArrowErace", false));}
			set{AddParameter("SPFuncArrowErace", value);}
		}

		public bool CellClear
		{
			get{return Convert.ToBoolean(GetValue("CellClear", false));}
			set{AddParameter("CellClear", value);}
		}

		public string GroupName
		{
			get{return GetString("GroupName");}
			// Setting null stores null, which reads back as "", just like a missing key.
			set{AddParameter("GroupName", value);}
		}
	}
}
