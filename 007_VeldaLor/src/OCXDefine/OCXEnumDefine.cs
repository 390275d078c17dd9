namespace VeldaLor.OCXDefine
{
	/// <summary>
	/// In every enum here, the trailing Item_ member equals the number of real members plus the
	/// starting value and acts as a count or end marker, not as a valid choice.
	/// </summary>
	public enum tagAlarmTypeEnum
	{
		ALARMTYPE_ACTIVE					= 1,
		ALARMTYPE_HISTORY					= 2,
		ALARMTYPE_LOG						= 3,
		Item_tagAlarmTypeEnum				= 4,
	}

	public enum tagCellClsBehaviorEnum
	{
		CELLCLSBEHAVIOR_CLSANDOVERWRITE		= 0,
		CELLCLSBEHAVIOR_SCROLL				= 1,
		CELLCLSBEHAVIOR_RETURNSHEET			= 2,
		CELLCLSBEHAVIOR_LOOP				= 3,
		Item_tagCellClsBehaviorEnum			= 4,
	}

	/// <summary>
	/// Numbering starts at 1, so 0 is not a defined device type. The SINED and UNSINED spellings
	/// are the real member names.
	/// </summary>
	public enum tagDeviceTypeEnum
	{
		DEVICETYPE_BIT						= 1,
		DEVICETYPE_16BIT_SIGNED				= 2,
		DEVICETYPE_16BIT_UNSIGNED			= 3,
		DEVICETYPE_16BIT_HEX				= 4,
		DEVICETYPE_16BIT_BCD				= 5,
		DEVICETYPE_32BIT_SINED				= 6,
		DEVICETYPE_32BIT_UNSINED			= 7,
		DEVICETYPE_32BIT_HEX				= 8,
		DEVICETYPE_32BIT_BCD				= 9,
		DEVICETYPE_FLOAT					= 10,
		DEVICETYPE_DOUBLE					= 11,
		DEVICETYPE_STRING					= 12,
		DEVICETYPE_8BIT_SIGNED				= 13,
		DEVICETYPE_8BIT_UNSIGNED			= 14,
		DEVICETYPE_8BIT_HEX					= 15,
		DEVICETYPE_8BIT_BCD					= 16,
		DEVICETYPE_TIME						= 17,
		DEVICETYPE_TOD						= 18,
		DEVICETYPE_DATE						= 19,
		DEVICETYPE_DT						= 20,
		Item_tagDeviceTypeEnum				= 21,
	}

	public enum tagEndTimeStampEnum
	{
		ENDTIMESTAMP_OFF					= 0,
		ENDTIMESTAMP_ON						= 1,
		Item_tagEndTimeStampEnum			= 2,
	}

	public enum tagFileNumberAppointEnum
	{
		FILENUMBERAPPOINT_SRAM				= 0,
		FILENUMBERAPPOINT_NEWDATA			= 1,
		FILENUMBERAPPOINT_INDIRECTADDRESS	= 2,
		FILENUMBERAPPOINT_CONST				= 3,
		Item_tagFileNumberApointEnum		= 4,
	}

	/// <summary>
	/// ProxyDialogFactory.Create has a case for each value from 0 to 5.
	/// </summary>
	public enum tagFunctionKindEnum
	{
		FUNKTIONKIND_DEVICEMONITOR			= 0,
		FUNKTIONKIND_DEVICELOGGOMG			= 1,
		FUNKTIONKIND_RECIPE					= 2,
		FUNKTIONKIND_GPLOGUPLOAD			= 3,
		FUNKTIONKIND_SPECIAL				= 4,
		FUNKTIONKIND_RUNORDERLIST			= 5,
		Item_tagFunctionKindEnum			= 6,
	}

	public enum tagGPLogDataTypeEnum
	{
		GPLOGDATATYPE_ALARMBLOCK1			= 0,
		GPLOGDATATYPE_ALARMBLOCK2			= 1,
		GPLOGDATATYPE_ALARMBLOCK3			= 2,
		GPLOGDATATYPE_ALARMBLOCK4			= 3,
		GPLOGDATATYPE_ALARMBLOCK5			= 4,
		GPLOGDATATYPE_ALARMBLOCK6			= 5,
		GPLOGDATATYPE_ALARMBLOCK7			= 6,
		GPLOGDATATYPE_ALARMBLOCK8			= 7,
		GPLOGDATATYPE_CSVDATA				= 8,
		GPLOGDATATYPE_JPEGDATA				= 9,
		GPLOGDATATYPE_SAMPLING				= 10,
		GPLOGDATATYPE_LOGGING				= 11,
		GPLOGDATATYPE_TREND					= 12,
		GPLOGDATATYPE_ALARMACTIVE			= 13,
		GPLOGDATATYPE_ALARMHISTORY			= 14,
		GPLOGDATATYPE_ALARMLOG				= 15,
		GPLOGDATATYPE_COMPATIBLESAMLING		= 16,
		Item_tagGPLogDataTypeEnum			= 17,
	}

	public enum tagGroupSymbolLayoutEnum
	{
		GROUPSYMBOLLAYOUT_INLINE			= 0,
		GROUPSYMBOLLAYOUT_BUILDUP			= 1,
		Item_tagGroupSymbolLayoutEnum		= 2,
	}

	public enum tagHeaderTimeStampEnum
	{
		HEADERTIMESTAMP_OFF					= 0,
		HEADERTIMESTAMP_ON					= 1,
		Item_tagHeaderTimeStampEnum			= 2,
	}

	public enum tagPaveDirectionEnum
	{
		PAVEDIRECTION_VERTICAL				= 0,
		PAVEDIRECTION_HORIZONTAL			= 1,
		Item_tagPaveDirectionEnum			= 2,
	}

	public enum tagRecordIndicationEnum
	{
		RECORDINDICATION_BYDEVICE			= 0,
		RECORDINDICATION_BYCELL				= 1,
		Item_tagRecordIndicationEnum		= 2,
	}

	public enum tagSPFuncArrowLineKind
	{
		SPFUNCARROWLINEKIND_SOLID			= 0,
		SPFUNCARROWLINEKIND_ROUNDDOT		= 1,
		SPFUNCARROWLINEKIND_SQUAREDOT		= 2,
		SPFUNCARROWLINEKIND_DASH			= 3,
		SPFUNCARROWLINEKIND_DASHDOT			= 4,
		SPFUNCARROWLINEKIND_LONGDASH		= 5,
		SPFUNCARROWLINEKIND_LONGDASHDOT		= 6,
		SPFUNCARROWLINEKIND_LONGDASHDOTDOT	= 7,
		Item_tagSPFuncArrowLineKindEnum		= 8,
	}

	public enum tagSPFuncArrowLineStyle
	{
		SPFUNCARROWLINESTYLE_FRONT			= 0,
		SPFUNCARROWLINESTYLE_REAR			= 1,
		SPFUNCARROWLINESTYLE_DUAL			= 2,
		Item_tagSPFuncArrowLineStyleEnum	= 3,
	}

	public enum tagSPFuncKindEnum
	{
		SPFUNCKIND_TIME						= 0,
		SPFUNCKIND_DATE						= 1,
		SPFUNCKIND_ARROW					= 2,
		SPFUNCKIND_TRIGGERNODE				= 3,
		Item_tagSPFuncKindEnum				= 4,
	}

	/// <summary>
	/// The numbering is the reverse of tagPaveDirectionEnum, where 0 means vertical; do not cast
	/// between the two.
	/// </summary>
	public enum tagSPFuncPaveDirection
	{
		SPFUNCPAVEDIRECTIONHORIZONTAL		= 0,
		SPFUNCPAVEDIRECTIONVERTICAL			= 1,
		Item_tagSPFuncPaveDirection			= 2,
	}

	public enum tagTimeLocationEnum
	{
		TIMELOCATION_GP						= 0,
		TIMELOCATION_PC						= 1,
		TIMELOCATION_DEVICE					= 2,
		Item_tagTimeLocationEnum			= 3,
	}
}
