/*
 * Defines the numeric codes of OCX settings as enums. Each enum lists its base codes in order,
 * then an Item_ member one past the last code, then aliases that reuse those values under the
 * names dialog code uses. Aliases are the same value, not new codes. Comparing by either name
 * matches, a switch cannot take two labels with one value, and ToString on a shared value may
 * yield any of its names.
 */
namespace VeldaLor.OCXDefine
{
	public enum tagAlarmTypeEnum
	{
		/// <summary>
		/// Codes start at 1, so an unset field of this type holds 0, which names no member.
		/// </summary>
		ALARMTYPE_ACTIVE					= 1,
		ALARMTYPE_HISTORY					= 2,
		ALARMTYPE_LOG						= 3,
		/// <summary>
		/// 4, one past ALARMTYPE_LOG (3); a loop that stops before it covers exactly the three
		/// types.
		/// </summary>
		Item_tagAlarmTypeEnum				= 4,
		// Names the dialogs use.
		ACTIVE								= ALARMTYPE_ACTIVE,
		SAVE_ALARM_TYPE_ACTIVE				= ALARMTYPE_ACTIVE,
		SAVE_ALARM_TYPE_HISTORY				= ALARMTYPE_HISTORY,
		SAVE_ALARM_TYPE_LOG					= ALARMTYPE_LOG,
	}

	public enum tagCellClsBehaviorEnum
	{
		/// <summary>
		/// Two alias sets below map onto these four codes; for example, OVERWRITE and
		/// xlPIEx_CellClearAndOverWrite are both 0.
		/// </summary>
		CELLCLSBEHAVIOR_CLSANDOVERWRITE		= 0,
		CELLCLSBEHAVIOR_SCROLL				= 1,
		CELLCLSBEHAVIOR_RETURNSHEET			= 2,
		CELLCLSBEHAVIOR_LOOP				= 3,
		Item_tagCellClsBehaviorEnum			= 4,
		// Names the dialogs use.
		xlPIEx_CellClearAndOverWrite		= CELLCLSBEHAVIOR_CLSANDOVERWRITE,
		xlPIEx_CellClearAndScroll			= CELLCLSBEHAVIOR_SCROLL,
		xlPIEx_CellClearAndNewSheet			= CELLCLSBEHAVIOR_RETURNSHEET,
		xlPIEx_CellLoop						= CELLCLSBEHAVIOR_LOOP,
		OVERWRITE							= CELLCLSBEHAVIOR_CLSANDOVERWRITE,
		CLOSE_AND_GET_CELL					= CELLCLSBEHAVIOR_SCROLL,
		ASSIGN_NEW_CELL						= CELLCLSBEHAVIOR_RETURNSHEET,
		CLOSE_AND_FORCE_GET_CELL			= CELLCLSBEHAVIOR_LOOP,
	}

	/// <summary>
	/// Numbering starts at 1; 0 (UNDEFINED) is no device type. The SINED and UNSINED spellings
	/// are the real member names.
	/// </summary>
	public enum tagDeviceTypeEnum
	{
		/// <summary>
		/// Codes run from 1 to 20; the value 0 is UNDEFINED, which is declared with the aliases.
		/// </summary>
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
		/// <summary>
		/// 21, one past DEVICETYPE_DT (20).
		/// </summary>
		Item_tagDeviceTypeEnum				= 21,
		// Names the dialogs use. A value indexes the data type names (T_Symbol.DataTypeName, 0 = none),
		// so the designer defaults below are the empty selector, and the text and string names are
		// DEVICETYPE_STRING. The VAR_ names of the type check without tag info must differ; the three
		// that have no data type name lie past the list.
		UNDEFINED							= 0,
		/// <summary>
		/// These four names all equal 0, so a test against UNDEFINED is true for each of them.
		/// </summary>
		TDT_DWORDV							= UNDEFINED,
		DataRegister						= UNDEFINED,
		GP_IN_RCD							= UNDEFINED,
		DTABYTE								= UNDEFINED,
		DEVICE_BIT							= DEVICETYPE_BIT,
		VAR_BIT								= DEVICETYPE_BIT,
		VAR_BOOL_ARRAY						= DEVICETYPE_BIT,
		TYPE_TXT							= DEVICETYPE_STRING,
		DEVICE_WORD_WITHSTRING				= DEVICETYPE_STRING,
		IOBYTE								= DEVICETYPE_STRING,
		txtDCSSLINKDATAINPUT				= DEVICETYPE_STRING,
		VAR_STRING							= DEVICETYPE_STRING,
		VAR_TIME							= DEVICETYPE_TIME,
		VAR_TIME_L							= DEVICETYPE_TOD,
		VAR_DATE							= DEVICETYPE_DATE,
		VAR_DT								= DEVICETYPE_DT,
		/// <summary>
		/// 22 to 24 exceed Item_tagDeviceTypeEnum (21), so a value &lt; Item_tagDeviceTypeEnum
		/// check rejects them.
		/// </summary>
		VAR_DATE_L							= 22,
		VAR_FLOAT_XY						= 23,
		VAR_DWORD_XY						= 24,
	}

	public enum tagEndTimeStampEnum
	{
		/// <summary>
		/// 0 and 1 mirror false and true; IOCXProperties keeps EndTimeStamp and HeaderTimeStamp as
		/// bool.
		/// </summary>
		ENDTIMESTAMP_OFF					= 0,
		ENDTIMESTAMP_ON						= 1,
		Item_tagEndTimeStampEnum			= 2,
	}

	public enum tagFileNumberAppointEnum
	{
		/// <summary>
		/// Two alias sets follow. In the second, Inalterability, Clipboard, UserSetting and
		/// Invariable are 0, 1, 2 and 3 in that order.
		/// </summary>
		FILENUMBERAPPOINT_SRAM				= 0,
		FILENUMBERAPPOINT_NEWDATA			= 1,
		FILENUMBERAPPOINT_INDIRECTADDRESS	= 2,
		FILENUMBERAPPOINT_CONST				= 3,
		Item_tagFileNumberApointEnum		= 4,
		// Names the dialogs use.
		CURRENT_SRAM						= FILENUMBERAPPOINT_SRAM,
		NEWDATA								= FILENUMBERAPPOINT_NEWDATA,
		INDIRECTADDRESS						= FILENUMBERAPPOINT_INDIRECTADDRESS,
		CONST								= FILENUMBERAPPOINT_CONST,
		Inalterability						= FILENUMBERAPPOINT_SRAM,
		Clipboard							= FILENUMBERAPPOINT_NEWDATA,
		UserSetting							= FILENUMBERAPPOINT_INDIRECTADDRESS,
		Invariable							= FILENUMBERAPPOINT_CONST,
	}

	public enum tagFunctionKindEnum
	{
		/// <summary>
		/// Codes 0 to 5 are exactly the kinds ProxyDialogFactory.Create lists. 0 is also the value
		/// of an unset field and the kind that factory falls back to.
		/// </summary>
		FUNKTIONKIND_DEVICEMONITOR			= 0,
		FUNKTIONKIND_DEVICELOGGOMG			= 1,
		FUNKTIONKIND_RECIPE					= 2,
		FUNKTIONKIND_GPLOGUPLOAD			= 3,
		FUNKTIONKIND_SPECIAL				= 4,
		FUNKTIONKIND_RUNORDERLIST			= 5,
		Item_tagFunctionKindEnum			= 6,
		// Names the dialogs use; each pair is one function kind set under one name and tested under the other.
		ONE_SHOT							= FUNKTIONKIND_DEVICEMONITOR,
		/// <summary>
		/// An alias of an alias: DeviceMonitor resolves to ONE_SHOT and so to 0.
		/// </summary>
		DeviceMonitor						= ONE_SHOT,
		LOGGING								= FUNKTIONKIND_DEVICELOGGOMG,
		OUT_FUNC							= LOGGING,
		RECIPE								= FUNKTIONKIND_RECIPE,
		FKTHREAD							= RECIPE,
	}

	public enum tagGPLogDataTypeEnum
	{
		/// <summary>
		/// The eight alarm blocks take 0 to 7, and the remaining types run from 8 to 16.
		/// </summary>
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
		// Names the dialogs use.
		ALARMBLOCK1							= GPLOGDATATYPE_ALARMBLOCK1,
		ALARMBLOCK2							= GPLOGDATATYPE_ALARMBLOCK2,
		ALARMBLOCK3							= GPLOGDATATYPE_ALARMBLOCK3,
		ALARMBLOCK4							= GPLOGDATATYPE_ALARMBLOCK4,
		ALARMBLOCK5							= GPLOGDATATYPE_ALARMBLOCK5,
		ALARMBLOCK6							= GPLOGDATATYPE_ALARMBLOCK6,
		ALARMBLOCK7							= GPLOGDATATYPE_ALARMBLOCK7,
		ALARMBLOCK8							= GPLOGDATATYPE_ALARMBLOCK8,
		CSVDATA								= GPLOGDATATYPE_CSVDATA,
		JPEGDATA							= GPLOGDATATYPE_JPEGDATA,
		SAMPLING							= GPLOGDATATYPE_SAMPLING,
		/// <summary>
		/// This LOGGING is 11, unlike tagFunctionKindEnum.LOGGING, which is 1: same name, different
		/// value.
		/// </summary>
		LOGGING								= GPLOGDATATYPE_LOGGING,
		TREND								= GPLOGDATATYPE_TREND,
		ALARMACTIVE							= GPLOGDATATYPE_ALARMACTIVE,
		ALARMHISTORY						= GPLOGDATATYPE_ALARMHISTORY,
		ALARMLOG							= GPLOGDATATYPE_ALARMLOG,
		COMPATIBLESAMPLING					= GPLOGDATATYPE_COMPATIBLESAMLING,
		/// <summary>
		/// COMPATIBLELOGGING is 11 and COMPATIBLETREND is 12, the same values as LOGGING and TREND,
		/// so a stored value cannot tell the compatible and plain forms apart.
		/// </summary>
		COMPATIBLELOGGING					= GPLOGDATATYPE_LOGGING,
		COMPATIBLETREND						= GPLOGDATATYPE_TREND,
	}

	public enum tagGroupSymbolLayoutEnum
	{
		GROUPSYMBOLLAYOUT_INLINE			= 0,
		GROUPSYMBOLLAYOUT_BUILDUP			= 1,
		Item_tagGroupSymbolLayoutEnum		= 2,
		// Names the dialogs use.
		Inline								= GROUPSYMBOLLAYOUT_INLINE,
		GROUP_SYMBOL_INLINE					= GROUPSYMBOLLAYOUT_INLINE,
		Buildup								= GROUPSYMBOLLAYOUT_BUILDUP,
		GROUP_SYMBOL_OVERLAP				= GROUPSYMBOLLAYOUT_BUILDUP,
		/// <summary>
		/// TWO is 2, the Item_ value, not one of the two layout codes.
		/// </summary>
		TWO									= Item_tagGroupSymbolLayoutEnum,
	}

	public enum tagHeaderTimeStampEnum
	{
		HEADERTIMESTAMP_OFF					= 0,
		HEADERTIMESTAMP_ON					= 1,
		Item_tagHeaderTimeStampEnum			= 2,
	}

	public enum tagPaveDirectionEnum
	{
		/// <summary>
		/// VERTICAL and PAGE_COLMN below are 0; HORIZONTAL, HORIZON and PAGE_RAW are 1.
		/// </summary>
		PAVEDIRECTION_VERTICAL				= 0,
		PAVEDIRECTION_HORIZONTAL			= 1,
		Item_tagPaveDirectionEnum			= 2,
		// Names the dialogs use.
		VERTICAL							= PAVEDIRECTION_VERTICAL,
		PAGE_COLMN							= PAVEDIRECTION_VERTICAL,
		HORIZONTAL							= PAVEDIRECTION_HORIZONTAL,
		HORIZON								= PAVEDIRECTION_HORIZONTAL,
		PAGE_RAW							= PAVEDIRECTION_HORIZONTAL,
	}

	public enum tagRecordIndicationEnum
	{
		/// <summary>
		/// BY_DEVICE and IOINPUT below both resolve to 0, and BY_CELL to 1.
		/// </summary>
		RECORDINDICATION_BYDEVICE			= 0,
		RECORDINDICATION_BYCELL				= 1,
		Item_tagRecordIndicationEnum		= 2,
		// Names the dialogs use.
		BY_DEVICE							= RECORDINDICATION_BYDEVICE,
		IOINPUT								= BY_DEVICE,
		BY_CELL								= RECORDINDICATION_BYCELL,
	}

	public enum tagSPFuncArrowLineKind
	{
		/// <summary>
		/// Eight line kinds, 0 to 7; both aliases below resolve to SOLID (0).
		/// </summary>
		SPFUNCARROWLINEKIND_SOLID			= 0,
		SPFUNCARROWLINEKIND_ROUNDDOT		= 1,
		SPFUNCARROWLINEKIND_SQUAREDOT		= 2,
		SPFUNCARROWLINEKIND_DASH			= 3,
		SPFUNCARROWLINEKIND_DASHDOT			= 4,
		SPFUNCARROWLINEKIND_LONGDASH		= 5,
		SPFUNCARROWLINEKIND_LONGDASHDOT		= 6,
		SPFUNCARROWLINEKIND_LONGDASHDOTDOT	= 7,
		Item_tagSPFuncArrowLineKindEnum		= 8,
		// Names the dialogs use.
		SP_FUNC_ARROW_LINE_KIND_SOLID		= SPFUNCARROWLINEKIND_SOLID,
		SPFUNC_ARROW_LINE_KIND_AT_END		= SP_FUNC_ARROW_LINE_KIND_SOLID,
	}

	public enum tagSPFuncArrowLineStyle
	{
		/// <summary>
		/// Both aliases below resolve to FRONT (0).
		/// </summary>
		SPFUNCARROWLINESTYLE_FRONT			= 0,
		SPFUNCARROWLINESTYLE_REAR			= 1,
		SPFUNCARROWLINESTYLE_DUAL			= 2,
		Item_tagSPFuncArrowLineStyleEnum	= 3,
		// Names the dialogs use.
		SP_FUNC_ARROW_LINE_STYLE_THINNEST	= SPFUNCARROWLINESTYLE_FRONT,
		SPFUNC_ARROW_LINE_STYLE_CONTINUAL	= SP_FUNC_ARROW_LINE_STYLE_THINNEST,
	}

	public enum tagSPFuncKindEnum
	{
		/// <summary>
		/// Among the aliases, SP_FUNC_KIND_NUMBER equals SPFUNCKIND_DATE (1).
		/// </summary>
		SPFUNCKIND_TIME						= 0,
		SPFUNCKIND_DATE						= 1,
		SPFUNCKIND_ARROW					= 2,
		SPFUNCKIND_TRIGGERNODE				= 3,
		Item_tagSPFuncKindEnum				= 4,
		// Names the dialogs use.
		SP_FUNC_KIND_TIME_LABEL				= SPFUNCKIND_TIME,
		SP_FUNC_KIND_NUMBER					= SPFUNCKIND_DATE,
		SP_FUNC_KIND_ARROW					= SPFUNCKIND_ARROW,
		SP_FUNC_KIND_NODE_NAME				= SPFUNCKIND_TRIGGERNODE,
	}

	public enum tagSPFuncPaveDirection
	{
		SPFUNCPAVEDIRECTIONHORIZONTAL		= 0,
		SPFUNCPAVEDIRECTIONVERTICAL			= 1,
		Item_tagSPFuncPaveDirection			= 2,
		// Names the dialogs use.
		SPFUNC_PAVE_UPPER_LEFT				= SPFUNCPAVEDIRECTIONHORIZONTAL,
		SPFUNC_PAVE_UPPER_RIGHT				= SPFUNCPAVEDIRECTIONVERTICAL,
		/// <summary>
		/// NONE is 2, the Item_ value, so it matches neither pave direction.
		/// </summary>
		SP_FUNC_PAVE_DIRECTION_NONE			= Item_tagSPFuncPaveDirection,
	}

	public enum tagTimeLocationEnum
	{
		TIMELOCATION_GP						= 0,
		TIMELOCATION_PC						= 1,
		TIMELOCATION_DEVICE					= 2,
		Item_tagTimeLocationEnum			= 3,
		// Names the dialogs use. Neither GP nor PC is the third location, so it comes back to the OCX as one.
		TimeLocationGP						= TIMELOCATION_GP,
		TimeLocationPC						= TIMELOCATION_PC,
		TimeLocationNone					= TIMELOCATION_DEVICE,
		TIME_LOCATION_CELL					= TimeLocationNone,
		/// <summary>
		/// This HORIZONTAL is 0, whereas tagPaveDirectionEnum.HORIZONTAL is 1.
		/// </summary>
		HORIZONTAL							= TIMELOCATION_GP,
	}
}
