/*
 * Wraps one row of the symbol DataTable in typed properties and adds static helpers that look up,
 * insert, renumber and remove rows. A sheet's rows are ordered by NumberInSheet, and Attribute
 * marks each row as a symbol, a blank row, or a level-one or level-two group start or end.
 * Parents, group addresses and dotted names are found by querying the table again and scanning
 * rows above or below. Address checks and arithmetic go through UnManageDLLCaller, with settings
 * read from the owning T_SymbolSheet on each call. Setters write straight into the row and can
 * start follow-up work, so the order of assignments matters, as Import shows.
 */
using System;
using System.Data;
using System.Drawing;
using static ObsaTia.Class.ManageDLLCaller;
using ObsaTia.Controls.Base;
using ObsaTia.Data;
using APSTEnv;
using APSTLw;
using NPJDb;
using ObsaTia.Interface;
using ObsaTia.Class.Symbol;
using System.Collections;


namespace ObsaTia.Class
{
	/// <summary>
	/// T_Symbol class.
	/// </summary>
	public class T_Symbol : T_SymbolBase, ObsaTia.Interface.IRowAccess
	{
		/// <summary>
		/// Row attributes: sheet start and end (the marker rows), group ends.
		/// </summary>
		public enum ATTRIBUTE : byte
		{
			/// <summary>
			/// LEVEL1_END and LEVEL2_END hold the sheet-start and sheet-end marker values, while
			/// the level-one and level-two group-end values are in LEVEL1END3 and LEVEL2END3.
			/// Compare by value rather than by member name.
			/// </summary>
			LEVEL1_END = SymbolAttribute.SYMBOL_SHEET_START,
			LEVEL2_END = SymbolAttribute.SYMBOL_SHEET_END,
			LEVEL1END3 = SymbolAttribute.LEVEL_ONE_END,
			LEVEL2END3 = SymbolAttribute.LEVEL_TWO_END,
		}

		/// <summary>
		/// Row attributes: symbol, blank row, edges (group starts and ends).
		/// </summary>
		public enum ATTRIBUTE_ENUM : byte
		{
			/// <summary>
			/// Each member renames one SymbolAttribute value. LOWEDGE and LOWEDGE_CLOSE are the
			/// level-one start and end, and RISINGEDGE and RISINGEDGE_CLOSE are the level-two start
			/// and end.
			/// </summary>
			PAGEJUMP = SymbolAttribute.BLANK,
			PLCCOMMAND = SymbolAttribute.SYMBOL,
			LOWEDGE = SymbolAttribute.LEVEL_ONE_START,
			LOWEDGE_CLOSE = SymbolAttribute.LEVEL_ONE_END,
			RISINGEDGE = SymbolAttribute.LEVEL_TWO_START,
			RISINGEDGE_CLOSE = SymbolAttribute.LEVEL_TWO_END,
		}

		/// <summary>
		/// Data types.
		/// </summary>
		public enum DataTypeEnum : short
		{
			Unkown = DataTypeNumber.UNKNOWN,
		}

		/// <summary>
		/// Data types (Property): a bit symbol.
		/// </summary>
		public enum PropertyEnum : short
		{
			IsBit = DataTypeNumber.BIT,
		}

		/// <summary>
		/// Row attributes as the symbol sheet names them: a level-1 group is an area, a level-2
		/// group a block; a local (level 1) or calc (level 2) variable group, a symbol, a work
		/// (blank) row.
		/// </summary>
		public const byte AREA_START = (byte)SymbolAttribute.LEVEL_ONE_START;
		public const byte AREA_END = (byte)SymbolAttribute.LEVEL_ONE_END;
		public const byte BLOCK_START = (byte)SymbolAttribute.LEVEL_TWO_START;
		public const byte BLOCK_END = (byte)SymbolAttribute.LEVEL_TWO_END;
		public const byte SYMBOLSHEET_SYMBOL_ATTR = (byte)SymbolAttribute.SYMBOL;
		/// <summary>
		/// SYMBOLSHEET_LOCALVARIABLE_ATTR and SYMBOLSHEET_CALCVARIABLE_ATTR have the same values as
		/// AREA_START and BLOCK_START, so a test against either name of a pair matches the same
		/// rows.
		/// </summary>
		public const byte SYMBOLSHEET_LOCALVARIABLE_ATTR = (byte)SymbolAttribute.LEVEL_ONE_START;
		public const byte SYMBOLSHEET_CALCVARIABLE_ATTR = (byte)SymbolAttribute.LEVEL_TWO_START;
		public const byte SYMBOLSHEET_WORK_ATTR = (byte)SymbolAttribute.BLANK;

		/// <summary>
		/// The data type of a device whose type is not known.
		/// </summary>
		public const short SYMBOLTYPE_WRONG = (short)DataTypeNumber.UNKNOWN;

        /// <summary>
        /// A new instance has no row. Row, SetRow, AddNew or AddNewRecord must attach one before
        /// the column properties return data.
        /// </summary>
        public T_Symbol()
        {
        }
		#region IRowAccess member
		/// <summary>
		/// Assigning a row also drops the cached tag lookup. GetTagInfo keeps one result per
		/// instance and would otherwise answer for the previous row's device. Many helpers below
		/// reuse one T_Symbol and reassign Row inside a loop, and they depend on this reset to read
		/// each row's own tag data.
		/// </summary>
		public virtual DataRow Row
		{
			get
			{
				return m_dr;
			}
			set
			{
				m_dr = value;
                m_tagCached = false;
                m_tagInfoCache = null;
			}
		}
		#endregion
		#region Column member
		#region id
		/// <summary>
		/// From here on, the column properties except RowDevice read m_dr only when
		/// IsRowBelongsToTable() holds. Otherwise they return 0, an empty string or White. Their
		/// setters do nothing in that case, so writes to a detached wrapper are silently lost.
		/// </summary>
		public int ID
		{
			get
			{
				if (IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[(int)SymbolColumn.ID]);
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (IsRowBelongsToTable())
				{
					m_dr[(int)SymbolColumn.ID] = value;
				}
			}
		}
		#endregion
		#region Symbol ID
		public int SymbolID
		{
			get
			{
				if (IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[(int)SymbolColumn.SymbolID]);
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (IsRowBelongsToTable())
				{
					m_dr[(int)SymbolColumn.SymbolID] = value;
				}
			}
		}
		#endregion
		#region GetSymbolSheetName
		/// <summary>
		/// Builds a fresh T_SymbolSheet from SymbolSheetID on every call, so a renamed sheet is
		/// seen at once. Nothing is cached here.
		/// </summary>
		public string GetSymbolSheetName()
		{
			T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
			TSymbolSheet.SetRow(SymbolSheetID);
			return TSymbolSheet.SymbolSheetName;
		}
		#endregion
		#region Symbol sheet ID
		public int SymbolSheetID
		{
			get
			{
				if (IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[(int)SymbolColumn.SymbolSheetID]);
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (IsRowBelongsToTable())
				{
					m_dr[(int)SymbolColumn.SymbolSheetID] = value;
				}
			}
		}
		#endregion
		#region Number in sheet
		public int NumberInSheet
		{
			get
			{
				
				if (IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[(int)SymbolColumn.NumberInSheet]);
				}
				else
				{
					return 0;
				}
			}
			set
			{
				// The write is skipped when the number is unchanged, so a Move or Insert that
				// leaves a row in place does not modify it.
				if (IsRowBelongsToTable() && (int)m_dr[(int)SymbolColumn.NumberInSheet] != value)
				{
					m_dr[(int)SymbolColumn.NumberInSheet] = value;
				}
			}
		}
		#endregion
		#region Attribute
		public byte Attribute
		{
			get
			{
				if (IsRowBelongsToTable())
				{
					return TableManager.GetByteValue(m_dr[(int)SymbolColumn.Attribute], 0);
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (IsRowBelongsToTable())
				{
					m_dr[(int)SymbolColumn.Attribute] = value;
				}
			}
		}
		#endregion
		#region Copy type
		public byte CopyType
		{
			get
			{
				if (IsRowBelongsToTable())
				{
					return TableManager.GetByteValue(m_dr[(int)SymbolColumn.CopyType]);
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (IsRowBelongsToTable())
				{
					m_dr[(int)SymbolColumn.CopyType] = value;
				}
			}
		}
        /// <summary>
        /// Bit 0 of CopyType (value 1) is the name-duplication error flag and bit 1 (value 2) is
        /// the warning flag, matching CopyTypeDNumber. Without a row CopyType reads 0, so both
        /// flags read false.
        /// </summary>
        public bool IsNameDuplicationError 
        {
			get
			{
                if ((CopyType & byte.Parse("1", System.Globalization.NumberFormatInfo.CurrentInfo)) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
			}
			set
			{
				if (IsRowBelongsToTable())
				{
					if (value == false)
					{
                        // Clearing masks with 254, which keeps every bit except the lowest. With
                        // CopyType 3 (error and warning both set) the result is 3 & 254 = 2, so
                        // the warning stays set.
                        CopyType &= byte.Parse("254", System.Globalization.NumberFormatInfo.CurrentInfo);
					}
					else
					{
                        CopyType |= byte.Parse("1", System.Globalization.NumberFormatInfo.CurrentInfo);
					}
				}
			}
		}
        public bool IsNameDuplicationWarning 
        {
			get
			{
                if ((CopyType & byte.Parse("2", System.Globalization.NumberFormatInfo.CurrentInfo)) > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
			}
			set
			{
				if (value == false)
				{
                    // Same pattern for the warning bit: 253 keeps every bit except bit 1, so
                    // CopyType 3 becomes 1 and the error flag survives.
                    CopyType &= byte.Parse("253", System.Globalization.NumberFormatInfo.CurrentInfo);
				}
				else
				{
                    CopyType |= byte.Parse("2", System.Globalization.NumberFormatInfo.CurrentInfo);
				}
			}
		}
		/// <summary>
		/// Removes a '+' or offset link by writing Straight 0. A row already at 0 is left alone,
		/// and a detached wrapper is not touched.
		/// </summary>
		public void ChangeStraightNone()
		{
			if (IsRowBelongsToTable())
			{
				if (IsStraight)
				{
					Straight = 0;
				}
			}
		}
		#endregion
		#region Straight
		/// <summary>
		/// Straight encodes how a row takes its address from its parent row: 0 for none, 1 for
		/// continuing after it ('+' on export), and 100 or more for bit offset Straight − 100
		/// within it. Example: 103 exports as "3" and selects the fourth entry (index 3) of the
		/// offset list in CalcDevice.
		/// </summary>
		public short Straight
		{
			get
			{
				if (IsRowBelongsToTable())
				{
					return TableManager.GetShortValue(m_dr[(int)SymbolColumn.Straight]);
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (IsRowBelongsToTable())
				{
					// Like Property and SymbolName, the column is written only when the value
					// differs.
					if (Straight != value)
					{
						m_dr[(int)SymbolColumn.Straight] = value;
					}
				}
			}
		}
        #endregion
        #region Data type
        /// <summary>
        /// DataType and Property are two views of the same column. DataType only casts, so setting
        /// it also runs Property's follow-up checks.
        /// </summary>
        public DataTypeNumber DataType
        {
            get
            {
                return (DataTypeNumber)Property;
            }
            set
            {
                Property = (short)value;
            }
        }
		/// <summary>
		/// Type-code column. DataTypeName gives its display name, and 0 means the row is untyped.
		/// </summary>
		public short Property
		{
			get
			{
				if (IsRowBelongsToTable())
				{
					return TableManager.GetShortValue(m_dr[(int)SymbolColumn.Property], 0);
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (IsRowBelongsToTable())
				{
					// Only a real change is written. The two helpers run after the column holds
					// the new type, so they judge the row as it now is.
					if (Property != value)
					{
						m_dr[(int)SymbolColumn.Property] = value;
                        ObsaTia.Class.Symbol.SymbolMaxCountCoordinate.CoordinateT_Symbol(this);
                        ObsaTia.Class.Symbol.SymbolOperatoinHelper.CheckBlankAttribute(this);
					}
				}
			}
		}
        /// <summary>
        /// A non-blank row is a bit label when its type code is 1 and its count resolves to 0,
        /// which is the case, for example, for an empty count column.
        /// </summary>
        public virtual bool IsBitLabel
        {
            get
            {
                if (IsBlank)
                {
                    return false;
                }
                else if (Property == 1 && DeviceCount == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// A blank row on a sheet whose MadeFrom is 1 is a label at once. Any other row, including
        /// a blank row on another sheet, is a label when its type code is above 22, or when its
        /// code is 1 and DeviceCount is 0.
        /// </summary>
        public virtual bool IsLabel
        {
            get
            {
                if (IsBlank)
                {
                    T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
                    TSymbolSheet.SetRow(SymbolSheetID);
                    if (TSymbolSheet.MadeFrom == 1)
                    {
                        return true;
                    }
                }
                if (Property > 22)
                {
                    return true;
                }
                else if (Property == 1 && DeviceCount == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
		#endregion
		#region Symbol Name
		public string SymbolName
		{
			get
			{
				if (IsRowBelongsToTable())
				{
					return TableManager.GetStringValue(m_dr[(int)SymbolColumn.Symbol]);
				}
				else
				{
					return "";
				}
			}
			set
			{
				if (IsRowBelongsToTable())
				{
					if (SymbolName != value)
					{
						// Clearing stores DBNull rather than an empty string. CheckBlankAttribute
						// then derives the attribute again for the now unnamed row.
						if (value == "")
						{
							m_dr[(int)SymbolColumn.Symbol] = System.DBNull.Value;
							ObsaTia.Class.Symbol.SymbolOperatoinHelper.CheckBlankAttribute(this);
						}
						else
						{
							m_dr[(int)SymbolColumn.Symbol] = value;
							// A new name on a row whose Attribute is still 0 sets it to 2. Any
							// other attribute is kept, which is why Import assigns Attribute
							// before SymbolName.
							if( Attribute == 0)
							{
								Attribute = byte.Parse("2", System.Globalization.NumberFormatInfo.CurrentInfo);
							}
						}
					}
				}
			}
		}
		#endregion
        #region GLC
        /// <summary>
        /// True when the Device text starts with "~GLC". The Device setter keeps such text as
        /// entered instead of passing it through GetFairDeviceString.
        /// </summary>
        public bool IsGLC
        {
            get
            {
                if (Device.StartsWith("~GLC"))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// A "~GLC" row whose name begins with "#" is reported as the system variant. No other row
        /// is.
        /// </summary>
        public bool IsSystemGLC
        {
            get
            {
                if (IsGLC)
                {
                    if (SymbolName.StartsWith("#"))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion
		#region Device
		/// <summary>
		/// Reads the Device column without the IsRowBelongsToTable test, so m_dr must already be
		/// set. The tag lookups below read the address through it.
		/// </summary>
		public string RowDevice
		{
			get
			{
				return TableManager.GetStringValue(m_dr[(int)SymbolColumn.Device]);
			}
		}
		public string Device
		{
			get
			{
				if (IsRowBelongsToTable())
				{
					return TableManager.GetStringValue(m_dr[(int)SymbolColumn.Device]);
				}
				else
				{
					return "";
				}
			}
			set
			{
				if (IsRowBelongsToTable())
				{
					if (Device != value)
					{
						// Clearing stores DBNull. A blank or symbol row also gets its count column
						// reset to "1" before CheckBlankAttribute derives the attribute again.
						if (value == "")
						{
							m_dr[(int)SymbolColumn.Device] = System.DBNull.Value;
							if (Attribute == (byte)Symbol_Attribute.Attribute_BLANK ||
                                Attribute == (byte)Symbol_Attribute.Attribute_SYMBOL)
							{
                                this.DeviceCountEnd = "1";
							}
							ObsaTia.Class.Symbol.SymbolOperatoinHelper.CheckBlankAttribute(this);
						}
						else
						{
							// The raw text is written first because GetFairDeviceString receives
							// this object, whose row then already holds the new address; the
							// returned text replaces it. Text starting with "~GLC" skips this
							// step.
							m_dr[(int)SymbolColumn.Device] = value;
                            if (!value.StartsWith("~GLC"))
                            {
                                string Fair = UnManageDLLCaller.GetFairDeviceString(this);
                                m_dr[(int)SymbolColumn.Device] = Fair;
                            }
							// When the count column holds an end address that IsEndDevice accepts,
							// CalcEndDevice recomputes it from the new start, keeping start and
							// end in step. A plain count needs no update.
							if (IsBlank || IsSymbol)
							{
								if (IsEndDevice(DeviceCountEnd))
								{
									CalcEndDevice();
								}
							}
						}
                        // Either branch drops the cached tag lookup, because it was made for the
                        // old address.
                        m_tagCached = false;
                        m_tagInfoCache = null;
					}
				}
			}
		}
		/// <summary>
		/// A blank or symbol row returns its own Device. A group edge has no address of its own and
		/// borrows one from its members, so the result follows whatever rows lie inside the group.
		/// A row with any other attribute, or no row, gives an empty string.
		/// </summary>
		public string StartDevice
		{
			get
			{
				if (m_dr != null)
				{
					if (Attribute == (byte)Symbol_Attribute.Attribute_BLANK ||
                        Attribute == (byte)Symbol_Attribute.Attribute_SYMBOL)
					{
						return Device;
					}
					else if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_START ||
                             Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_START)
					{
						// A group start reads the rows below it in order and returns the first
						// symbol, or blank row with a type and a device. It stops at the first end
						// of its own level. Edges of the other level are passed over, so members
						// of nested groups count.
						DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
							+ " AND " + SymbolColumn.NumberInSheet.ToString() + " > " + NumberInSheet.ToString(), SymbolColumn.NumberInSheet.ToString());
						if (DR != null)
						{
							T_Symbol TSymbol = new T_Symbol();
							for (int i = 0; i < DR.Length; i++)
							{
								TSymbol.Row = DR[i];
								if (TSymbol.Attribute == (byte)Symbol_Attribute.Attribute_SYMBOL)
								{
									return TSymbol.Device;
								}
								else if (TSymbol.Attribute == (byte)Symbol_Attribute.Attribute_BLANK)
								{
									if (TSymbol.Property != 0 && TSymbol.Device != "")
									{
										return TSymbol.Device;
									}
								}
								else if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_START && TSymbol.Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_END ||
                                         Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_START && TSymbol.Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_END)
								{
									break;
								}
							}
						}
					}
					else if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_END ||
                             Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_END)
					{
						// A group end reads the rows above it nearest first and overwrites TSymbol
						// at each addressed row. When its own start stops the scan, the row kept
						// is the group's first addressed member. Example: with members at 11 and
						// 13 between a start at 10 and the end at 15, row 11's device is returned.
						DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
							+ " AND " + SymbolColumn.NumberInSheet.ToString() + " < " + NumberInSheet.ToString(), SymbolColumn.NumberInSheet.ToString() + " DESC");
						if (DR != null)
						{
							T_Symbol TSymbol = new T_Symbol();
							for (int i = 0; i < DR.Length; i++)
							{
								if (TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_SYMBOL)
								{
									TSymbol.Row = DR[i];
								}
								else if (TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_BLANK)
								{
									// Blank rows count as members only when they have a type and a
									// device. Untyped or address-less blank rows are passed over.
									if (TableManager.GetShortValue(DR[i][(int)SymbolColumn.Property]) != 0 && DR[i][(int)SymbolColumn.Device].ToString() != "")
									{
										TSymbol.Row = DR[i];
									}
								}
								else if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_END && TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_LEVEL1_START ||
                                    Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_END && TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_LEVEL2_START)
								{
									break;
								}
							}
							return TSymbol.Device;
						}
					}
				}
				return "";
			}
		}
		#endregion
		#region Device count
		/// <summary>
		/// The column holds a count, the name of a global definition, or "~ " followed by an end
		/// address. DeviceCount, EndDevice and GetDeviceGap each tell these forms apart.
		/// </summary>
		public string DeviceCountEnd
		{
			get
			{
				if (IsRowBelongsToTable())
				{
					return TableManager.GetStringValue(m_dr[(int)SymbolColumn.DeviceCountEnd]);
				}
				else
				{
					return "";
				}
			}
			set
			{
				if (IsRowBelongsToTable())
				{
					// Setting the same text returns early, so SymbolCount is not recomputed.
					if (DeviceCountEnd == value)
					{
						return;
					}
					// Only text that IsSymbolNumCount accepts is taken here. Anything else leaves
					// both this column and SymbolCount unchanged.
					if (IsSymbolNumCount(value))
					{
						// Text whose global definition value is above zero is stored as written,
						// and SymbolCount takes that value.
						if (GetGlobalDefValue(value) > 0)
						{
							m_dr[(int)SymbolColumn.DeviceCountEnd] = value;
							SymbolCount = (short)GetGlobalDefValue(value);
						}
						else if (TableManager.GetStringValue(m_dr[(int)SymbolColumn.DeviceCountEnd]) == "")
						{
							m_dr[(int)SymbolColumn.DeviceCountEnd] = value;
                            SymbolCount = 0;
						}
						else
						{
							// Otherwise the text is parsed as a short, and a non-negative result
							// is stored in normalized form: "05" becomes "5" with SymbolCount 5. A
							// negative number, or text that fails to parse, leaves both columns
							// unchanged; the parse exception is swallowed.
							try
							{
								short tmp = Int16.Parse(value, System.Globalization.NumberFormatInfo.CurrentInfo);
								if (tmp >= 0)
								{
									SymbolCount = tmp;
									m_dr[(int)SymbolColumn.DeviceCountEnd] = tmp.ToString(System.Globalization.NumberFormatInfo.CurrentInfo);
								}
							}
							catch
							{
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Resolves the count column to a number. Text that StringOperator.IsNumeric accepts is
		/// parsed, and 1 is returned if the parse still fails. Other text is looked up as a global
		/// definition and its ConstValue is returned. An empty column, no row or an unknown name
		/// gives 0.
		/// </summary>
		public int DeviceCount
		{
			get
			{
				if (IsRowBelongsToTable() && DeviceCountEnd != "")
				{
                    if (StringOperator.IsNumeric(DeviceCountEnd))
					{
						try
                        {
							return Int32.Parse(DeviceCountEnd, System.Globalization.CultureInfo.CurrentCulture);
						}
						catch (Exception)
						{
							return 1;
						}
					}
					else
					{
						T_GlobalDefinition TGlobalDefinition = new T_GlobalDefinition();
						TGlobalDefinition.Row = T_GlobalDefinition.GetRowFromDefinition(DeviceCountEnd);
						if (TGlobalDefinition.Row != null)
						{
							return TGlobalDefinition.ConstValue;
						}
					}
				}
				return 0;
			}
		}
		/// <summary>
		/// For a blank or symbol row, the end comes from the count column: GetEndDevice turns a
		/// count into an address, and an end address is returned without its "~ " prefix. Group
		/// edges borrow the end of a member row. No row, or any case not handled, gives an empty
		/// string.
		/// </summary>
		public string EndDevice()
		{
			if (m_dr == null)
			{
				return "";
			}
			else if (IsBlank || IsSymbol)
			{
                if (IsSymbolNumCount(DeviceCountEnd))
				{
					string EndDevice = "";
                    GetEndDevice(out EndDevice);
					return EndDevice;
				}
                else if (IsEndDevice(DeviceCountEnd))
				{
                    // Example: a column holding "~ X" yields "X".
                    return DeviceCountEnd.Substring("~ ".Length);
				}
			}
			else if (IsLevel1Start || IsLevel2Start)
			{
				// A group start reads its rows in order and overwrites TSymbol at each symbol or
				// addressed blank row. At its own end, the last addressed member remains, and that
				// member's EndDevice becomes the group's end. With no member, TSymbol has no row
				// and its EndDevice gives an empty string.
				DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
					+ " AND " + SymbolColumn.NumberInSheet.ToString() + " > " + NumberInSheet.ToString(), SymbolColumn.NumberInSheet.ToString());
				if (DR != null)
				{
					T_Symbol TSymbol = new T_Symbol();
					for (int i = 0; i < DR.Length; i++)
					{
						if (TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_SYMBOL)
						{
							TSymbol.Row = DR[i];
						}
						else if (TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_BLANK)
						{
							if (TableManager.GetShortValue(DR[i][(int)SymbolColumn.Property]) != 0 && DR[i][(int)SymbolColumn.Device].ToString() != "")
							{
								TSymbol.Row = DR[i];
							}
						}
						else if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_START && TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_LEVEL1_END ||
                            Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_START && TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_LEVEL2_END)
						{
							break;
						}
					}
					return TSymbol.EndDevice();
				}
			}
			else if (IsLevel1End || IsLevel2End)
			{
				// A group end reads upward, and the first addressed member it meets, which is the
				// group's last, supplies the end.
				DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
					+ " AND " + SymbolColumn.NumberInSheet.ToString() + " < " + NumberInSheet.ToString(), SymbolColumn.NumberInSheet.ToString() + " DESC");
				if (DR != null)
				{
					T_Symbol TSymbol = new T_Symbol();
					for (int i = 0; i < DR.Length; i++)
					{
						TSymbol.Row = DR[i];
						if (TSymbol.Attribute == (byte)Symbol_Attribute.Attribute_SYMBOL)
						{
							return TSymbol.EndDevice();
						}
						else if (TSymbol.Attribute == (byte)Symbol_Attribute.Attribute_BLANK)
						{
							if (TSymbol.Property != 0 && TSymbol.Device != "")
							{
								return TSymbol.EndDevice();
							}
						}
						// The group's own start ends the scan; a group with no addressed member has no end.
						if (IsLevel1End && TSymbol.IsLevel1Start || IsLevel2End && TSymbol.IsLevel2Start)
						{
							break;
						}
					}
				}
			}
			return "";
		}
		#endregion
		#region SymbolCount
		/// <summary>
		/// Written by the DeviceCountEnd setter. On a group start, a value above 0 makes the group
		/// an array for IsMemberName, IsDimensionMenber and CheckDimension.
		/// </summary>
		public short SymbolCount
		{
			get
			{
				if (IsRowBelongsToTable())
				{
					return TableManager.GetShortValue(m_dr[(int)SymbolColumn.SymbolCount]);
				}
				else
				{
					return 0;
				}
			}
			set
			{
				if (IsRowBelongsToTable())
				{
					m_dr[(int)SymbolColumn.SymbolCount] = value;
				}
			}
		}
		#endregion
        #region DisplayColor
        private enum CopyTypeDNumber : byte
        {
            /// <summary>
            /// ノードに名前の重複があった場合
            /// </summary>
            DuplicationError = 1,
            /// <summary>
            /// 名前の重複の採用で、ノードに名前の重複の可能性があった場合
            /// </summary>
            DuplicationWarning = 2,
        }
        /// <summary>
        /// Stored as an ARGB integer. A detached wrapper reads White.
        /// </summary>
        public Color DisplayColor
        {
			get
			{
				if (IsRowBelongsToTable())
				{
					return Color.FromArgb(TableManager.GetIntValue(m_dr[(int)SymbolColumn.DisplayColor]));
				}
				else
				{
					return Color.White;
				}
			}
			set
			{
				if (IsRowBelongsToTable())
				{
					m_dr[(int)SymbolColumn.DisplayColor] = value.ToArgb();
				}
			}
        }
        #endregion
        #region User
        /// <summary>
        /// An empty string is stored as DBNull. GetExportValue splits the text on commas into the
        /// user fields.
        /// </summary>
        public virtual string UserDefinition
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetStringValue(m_dr[(int)SymbolColumn.UserDefinition]);
                }
                else
                {
                    return "";
                }
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    if (value == "")
                    {
                        m_dr[(int)SymbolColumn.UserDefinition] = System.DBNull.Value;
                    }
                    else
                    {
                        m_dr[(int)SymbolColumn.UserDefinition] = value;
                    }
                }
            }
        }
        /// <summary>
        /// Reports one user field whatever the sheet holds. Assignments are ignored.
        /// </summary>
        public int UserDefCount
        {
            get
            {
                return 1;
            }
            set
            {
            }
        }
		#endregion
		#endregion
		#region Symbol sheet member
		/// <summary>
		/// Returns 2 when any row of this sheet has attribute 7, otherwise 1 when any row has
		/// attribute 5, otherwise 0. No row also gives 0.
		/// </summary>
		public byte GroupDepth()
		{
			if (m_dr != null)
			{
				if (TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
					+ " AND " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("7", System.Globalization.NumberFormatInfo.CurrentInfo)).Length > 0)
				{
					return byte.Parse("2", System.Globalization.NumberFormatInfo.CurrentInfo);
				}
				else if (TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
					+ " AND " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("5", System.Globalization.NumberFormatInfo.CurrentInfo)).Length > 0)
				{
					return byte.Parse("1", System.Globalization.NumberFormatInfo.CurrentInfo);
				}
			}
			return byte.Parse("0", System.Globalization.NumberFormatInfo.CurrentInfo);
		}
		/// <summary>
		/// A detached wrapper is top. Rows numbered above 4 are never top. For lower numbers, the
		/// rows above are read nearest first: group end rows are passed over, a symbol makes the
		/// result false, and any other row, or running out of rows, gives true. Example: at 4, with
		/// an end at 3 and a symbol at 2, the result is false.
		/// </summary>
		public bool IsTopSymbol
		{
			get
			{
				if (!IsRowBelongsToTable())
				{
					return true;
				}
				else if (NumberInSheet > byte.Parse("4", System.Globalization.NumberFormatInfo.CurrentInfo))
				{
					return false;
				}
				else
				{
					DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
						+ " AND " + SymbolColumn.NumberInSheet.ToString() + " < " + NumberInSheet.ToString(), SymbolColumn.NumberInSheet.ToString() + " DESC");
					for (int i = 0; i < DR.Length; i++)
					{
						if (TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) != (byte)Symbol_Attribute.Attribute_LEVEL2_END && 
                            TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) != (byte)Symbol_Attribute.Attribute_LEVEL1_END && 
                            TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) != (byte)Symbol_Attribute.Attribute_SYMBOL)
						{
							break;
						}
						if(TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_SYMBOL)
						{
							return false;
						}
					}
					return true;
				}
			}
		}
		/// <summary>
		/// Reads rows from the bottom of the sheet up to and including this one. The first blank or
		/// symbol row met decides, and the answer is true only if that row is this one. Edges below
		/// are passed over, so a symbol followed only by group ends is still last.
		/// </summary>
		public virtual bool IsLastSymbol()
		{
			if (IsRowBelongsToTable())
			{
				DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
					+ " AND " + SymbolColumn.NumberInSheet.ToString() + " >= " + NumberInSheet.ToString(), SymbolColumn.NumberInSheet.ToString() + " DESC");
				for (int i = 0; i < DR.Length; i++)
				{
					if (TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_BLANK ||
                        TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_SYMBOL)
					{
						if (!m_dr.Equals(DR[i]))
						{
							break;
						}
						else
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Walks up through every enclosing group via ParentGroupRow and is true as soon as one has
		/// SymbolCount above 0. A member of a plain group nested inside an array group therefore
		/// also counts.
		/// </summary>
		public bool IsDimensionMenber
		{
			get
			{
				T_Symbol TParentGroupSymbol = GetParentGroupSymbol();
				while(TParentGroupSymbol.Row != null)
				{
					if(TParentGroupSymbol.SymbolCount > 0)
					{
						return true;
					}
					TParentGroupSymbol = TParentGroupSymbol.GetParentGroupSymbol();
				}
				return false;
			}
		}

		/// <summary>
		/// A group start or end is an array edge when its count column resolves above 0. The three
		/// properties below apply the same test to the other edges.
		/// </summary>
		public bool IsLevel2DimentionArrayStart
		{
			get
			{
				if (IsLevel2Start && DeviceCount > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		public bool IsLevel1DimentionArrayStart
		{
			get
			{
				if (IsLevel1Start && DeviceCount > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		public bool IsLevel1DimentionArrayEnd
		{
			get
			{
				if (IsLevel1End && DeviceCount > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		public bool IsLevel2DimentionArrayEnd
		{
			get
			{
				if (IsLevel2End && DeviceCount > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		public bool IsLevel1Start
		{
			get
			{
                if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_START)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		public bool IsLevel1End
		{
			get
			{
                if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_END)
                {
                    return true;
                }
                else
                {
                    return false;
                }
			}
		}
		public bool IsLevel2Start
		{
			get
			{
                if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_START)
                {
                    return true;
                }
                else
                {
                    return false;
                }
			}
		}
		public bool IsLevel2End
		{
			get
			{
                if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_END)
                {
                    return true;
                }
                else
                {
                    return false;
                }
			}
		}
		public bool IsGroupEdge
		{
			get
			{
                // Group edges are the four start and end attributes. StartDevice and EndDevice
                // give them an address borrowed from member rows.
                if (IsLevel1Start || IsLevel1End || IsLevel2Start || IsLevel2End)
                {
                    return true;
                }
                else
                {
                    return false;
                }
			}
		}
		public bool IsSymbol
		{
			get
			{
                if (Attribute == (byte)Symbol_Attribute.Attribute_SYMBOL)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
        public bool IsDataTypeNone
        {
            get
            {
                if (Property == 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public bool IsBlank
        {
            get
            {
                if (Attribute == (byte)Symbol_Attribute.Attribute_BLANK)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Blank rows, and non-edge rows with type code 0, are skipped by GetParentRow and rejected
        /// by the bit and word tests below.
        /// </summary>
        public bool IsSkipLine
        {
            get
            {
                if ((IsDataTypeNone && !IsGroupEdge) || IsBlank)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
		public bool IsExpandVisible
		{
			get
			{
				if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_START ||
					Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_START)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		public bool IsPlus
		{
			get
			{
				if (Straight == byte.Parse("1", System.Globalization.NumberFormatInfo.CurrentInfo))
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
        /// <summary>
        /// Any nonzero Straight, whether '+' or an offset, counts as straight.
        /// </summary>
        public bool IsStraight
        {
            get
            {
                if (Straight == byte.Parse("0", System.Globalization.NumberFormatInfo.CurrentInfo))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        /// <summary>
        /// Any row that is not skipped and has type code 1 is bit type, group edges included.
        /// IsBitSymbol narrows this to symbol rows.
        /// </summary>
        public bool IsBitType
        {
            get
            {
                if (IsSkipLine)
                {
                    return false;
                }
                else if (Property == 1)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Offset rows are straight rows whose Straight is 100 or more.
        /// </summary>
        public bool IsOffSet
        {
            get
            {
                if (IsStraight)
                {
					if(Straight >= 100)
					{
						return true;
					}
					else
					{
						return false;
					}
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// A row that is not skipped and has a type code other than 0 or 1 is word type, group
        /// edges included. IsWordSymbol is the variant that leaves edges out.
        /// </summary>
        public bool IsWordType
        {
            get
            {
                if (IsSkipLine)
                {
                    return false;
                }
                else if (IsBitType || IsDataTypeNone)
                {
                    return false;
                }
				else
				{
					return true;
				}
            }
        }
        /// <summary>
        /// Anything not skipped, not a bit symbol and not an edge counts, so this is the non-bit
        /// counterpart of IsBitSymbol.
        /// </summary>
        public bool IsWordSymbol
        {
            get
            {
                if (IsSkipLine)
                {
                    return false;
                }
                else if (IsBitSymbol)
                {
                    return false;
                }
				else if (IsGroupEdge)
				{
					return false;
				}
				else
				{
					return true;
				}
            }
        }
		/// <summary>
		/// Only symbol rows of type 1 qualify. Blank rows are already turned away by IsSkipLine.
		/// </summary>
		public bool IsBitSymbol
		{
			get
			{
				if (IsSkipLine)
				{
					return false;
				}
				else if (IsSymbol && Property == 1)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// Type code of the row GetParentRow finds. It is 0 when there is no such row or the row
		/// check fails.
		/// </summary>
		public virtual short ParentProperty
		{
            get
            {
                if (IsRowBelongsToTable())
                {
                    DataRow dr = GetParentRow();
                    if (dr != null && IsRowBelongsToTable(dr))
                    {
                        return TableManager.GetShortValue(dr[(int)SymbolColumn.Property]);
                    }
                }
                return 0;
            }
		}
		/// <summary>
		/// Raw Device text of the parent row, read without normalization. Only blank and symbol
		/// rows have a parent address here.
		/// </summary>
		public string GetParentStartAddress()
		{
			if (IsRowBelongsToTable())
			{
				if (Attribute == (byte)Symbol_Attribute.Attribute_BLANK || 
					Attribute == (byte)Symbol_Attribute.Attribute_SYMBOL)
				{
					DataRow dr = GetParentRow();
					if (dr != null)
					{
						return dr[(int)SymbolColumn.Device].ToString();
					}
				}
			}
			return "";
		}
		/// <summary>
		/// Parent count passed to the DLL. When the parent's count column names a global
		/// definition, its ConstValue is returned as text; otherwise the column text itself is
		/// returned. Example: a parent count naming a definition with value 8 gives "8". Rows other
		/// than blank or symbol rows, and rows with no parent, get "1".
		/// </summary>
		public string ParentDeviceEndCount
		{
			get
			{
				if (IsRowBelongsToTable())
				{
					if (Attribute == (byte)Symbol_Attribute.Attribute_BLANK ||
                        Attribute == (byte)Symbol_Attribute.Attribute_SYMBOL)
					{
						DataRow dr = GetParentRow();
						if (dr != null)
						{
							// EscapeFilterValue doubles quotes, so a name containing an apostrophe
							// stays inside the filter literal.
							DataRow[] drs = TableManager.NPJTables.GlobalDefinition.Select(GlobalDefinitionColumn.Definition.ToString() + " = '" + EscapeFilterValue(dr[(int)SymbolColumn.DeviceCountEnd].ToString()) + "'");
							if (drs.Length > 0)
							{
								T_GlobalDefinition TGlobalDefinition = new T_GlobalDefinition();
								TGlobalDefinition.Row = drs[0];
								return TGlobalDefinition.ConstValue.ToString();
							}
							return dr[(int)SymbolColumn.DeviceCountEnd].ToString();
						}
					}
				}
				return "1";
			}
		}
		public bool CanNameEdit
		{
			get
			{
				return true;
			}
		}
        /// <summary>
        /// On a name-duplication error, group starts get the white text color and other rows the
        /// red one, taken from the fields below. Otherwise ForeColor applies. Assigning any value
        /// only resets the cached color to Empty.
        /// </summary>
        public Color NameForeColor
        {
            get
            {
                if (IsNameDuplicationError)
                {
                    if (IsLevel1Start || IsLevel2Start)
                    {
                        return m_cNameDupliErrorForGroupChar;
                    }
                    else
                    {
                        return m_cNameDupliErrorForSymbolChar;
                    }
                }
                return ForeColor;
            }
            set
            {
                m_name_fore_color = Color.Empty;
            }
        }
        public readonly string CHANGE_START_STRING = "Begin";
        protected readonly Color m_cDefault = BaseTextBox.Text_Default_Color;
        protected readonly Color m_cSelected = BaseTextBox.Text_Selected_Color;
        protected readonly Color m_cDisable = BaseTextBox.Text_Disable_Color;
        protected readonly Color m_cNameDupliErrorForSymbol = Color.White;
        protected readonly Color m_cNameDupliErrorForSymbolChar = Color.Red;
        protected readonly Color m_cNameDupliErrorForGroup = Color.Red;
        protected readonly Color m_cNameDupliErrorForGroupChar = Color.White;
        /// <summary>
        /// Last color ForeColor worked out. ForeColor returns it when the sheet row cannot be
        /// found.
        /// </summary>
        private Color m_name_fore_color = Color.Empty;
        /// <summary>
        /// Recomputed from the owning sheet on each read: MadeFrom 0 gives the normal window text
        /// color, and any other value gives the gray text color. If the sheet is missing, the
        /// previous result is returned, or Empty before any.
        /// </summary>
        public Color ForeColor
        {
            get
            {
                T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
                TSymbolSheet.SetRow(SymbolSheetID);
                if (TSymbolSheet.Row != null)
                {
                    if (TSymbolSheet.MadeFrom == 0)
                    {
                        m_name_fore_color = SystemColors.WindowText;
                    }
                    else
                    {
                        m_name_fore_color = SystemColors.GrayText;                        
                    }
                }
                return m_name_fore_color;
            }
            set
            {
                m_name_fore_color = Color.Empty;
            }
        }
		/// <summary>
		/// Editing the type is refused on sheets whose MadeFrom is 1 or 2, on rows that are neither
		/// symbol nor blank, and on rows whose device resolves to a tag. The checks run in that
		/// order.
		/// </summary>
		public bool CanPropertyEdit
		{
			get
			{
				T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
				TSymbolSheet.SetRow(SymbolSheetID);
				if (TSymbolSheet.Row != null)
				{
					if(TSymbolSheet.MadeFrom == 1 ||
						TSymbolSheet.MadeFrom == 2)
					{
						return false;
					}
				}
                if (Attribute != (byte)Symbol_Attribute.Attribute_SYMBOL &&
                    Attribute != (byte)Symbol_Attribute.Attribute_BLANK)
                {
                    return false;
                }
                if (IsTagDevice)
                {
                    return false;
                }
				return true;
			}
		}
		/// <summary>
		/// True for type codes 2 through 9 and 13 through 16.
		/// </summary>
		public bool IsDeviceKindVisible
		{
			get
			{
				if(Property == 3 ||
				   Property == 2 ||
				   Property == 5 ||
				   Property == 4 ||
				   Property == 6 ||
				   Property == 7 ||
				   Property == 9 ||
				   Property == 8||
				   Property == 13 ||
				   Property == 14 ||
					Property == 16 ||
					Property == 15
					)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		/// <summary>
		/// Refused on sheets that IsMadeFromProPB reports for this sheet ID, and on group edges.
		/// </summary>
		public bool CanStraightEdit
		{
			get
			{
				if (IsMadeFromProPB(SymbolSheetID))
				{
					return false;
				}
				else if (IsGroupEdge)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
		}
		public bool CanPlusEdit
		{
			get
			{
				return true;
			}
		}
		public bool GetCanOffsetEdit()
		{
            return true;
		}
		/// <summary>
		/// Order matters. Sheets that IsMadeFromProPB reports, and offset rows, are refused first.
		/// Array group starts are allowed before plain group starts are refused. A tag address that
		/// is not an array element is refused, and every other row may edit its end.
		/// </summary>
		public bool CanEndAddressEdit()
		{
			if (IsMadeFromProPB(SymbolSheetID))
			{
				return false;
			}
			else if (IsOffSet)
			{
				return false;
			}
			else if (IsLevel1DimentionArrayStart || IsLevel2DimentionArrayStart)
			{
				return true;
			}
			else if (IsLevel1Start || IsLevel2Start)
			{
				return false;
			}
            else if (IsTagDeviceExceptArray)
            {
                return false;
            }
            else
			{
				return true;
			}
		}
		/// <summary>
		/// Red when the count column is neither a count nor a valid "~ " end address, or when
		/// GetDeviceGap cannot match start and end. Any exception during the check falls back to
		/// the normal text color.
		/// </summary>
		public Color GetEndAddressForeColor()
        {
			try
			{
				if (!IsSymbolNumCount(DeviceCountEnd) &&!IsEndDevice(DeviceCountEnd))
				{
					return Color.Red;
				}
				int Tmp = 0;
				if (!GetDeviceGap(out Tmp))
				{
					return Color.Red;
				}
				return SystemColors.WindowText;
			}
			catch(Exception)
			{
				return SystemColors.WindowText;
			}
        }
		/// <summary>
		/// Refused on sheets whose MadeFrom is 1. Otherwise only symbol, blank and group start rows
		/// may edit user fields.
		/// </summary>
		public bool CanUserDefEdit()
		{
			T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
			TSymbolSheet.SetRow(SymbolSheetID);
			if (TSymbolSheet.Row != null)
			{
				if (TSymbolSheet.MadeFrom == 1)
				{
					return false;
				}
			}
			if (Attribute != (byte)Symbol_Attribute.Attribute_SYMBOL &&
				Attribute != (byte)Symbol_Attribute.Attribute_BLANK &&
				Attribute != (byte)Symbol_Attribute.Attribute_LEVEL1_START &&
				Attribute != (byte)Symbol_Attribute.Attribute_LEVEL2_START)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Each sheet-derived property looks the sheet up again on every read. A missing row or
		/// sheet is reported with its own value: NodeID -1, NodeType and NodeTypeEx byte.MaxValue,
		/// MachineID -2, and an empty string from GetDLLName.
		/// </summary>
		public int NodeID
		{
			get
			{
				if (m_dr != null)
				{
					T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
					TSymbolSheet.Row = T_SymbolSheet.GetRow(SymbolSheetID);
					if (TSymbolSheet.Row != null)
					{
						return TSymbolSheet.NodeID;
					}
				}
				return -1;
			}
		}
		public byte NodeType
		{
			get
			{
				if (m_dr != null)
				{
					T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
					TSymbolSheet.Row = T_SymbolSheet.GetRow(SymbolSheetID);
					if (TSymbolSheet.Row != null)
					{
						return TSymbolSheet.NodeType;
					}
				}
				return byte.MaxValue;
			}
		}
        public byte NodeTypeEx
        {
            get
            {
                if (m_dr != null)
                {
                    T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
                    TSymbolSheet.Row = T_SymbolSheet.GetRow(SymbolSheetID);
                    if (TSymbolSheet.Row != null)
                    {
                        return TSymbolSheet.NodeTypeEx;
                    }
                }
                return byte.MaxValue;
            }
        }
        /// <summary>
        /// Falls back to the tag's data type only when the row's own type is UNKNOWN and the device
        /// resolves to a tag.
        /// </summary>
        public DataTypeNumber TagDataType
        {
            get
            {
                DataTypeNumber ret = this.DataType;
                if (ret == DataTypeNumber.UNKNOWN)
                {
                    TagInfo info = this.GetTagInfo(this.RowDevice);
                    if (info != null)
                    {
                        ret = info.GetDataType();
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// For non-edge rows with a count of 0, the tag's continuous count is used instead. Group
        /// edges keep their own count.
        /// </summary>
        public int TagDeviceCount
        {
            get
            {
                int ret = this.DeviceCount;
                if (!this.IsGroupEdge && ret == 0)
                {
                    TagInfo info = this.GetTagInfo(this.RowDevice);
                    if (info != null)
                    {
                        ret = (int)info.GetContinuousCount();
                    }
                }
                return ret;
            }
        }
        /// <summary>
        /// True whenever GetTagInfo finds tag information for the raw device. An empty device never
        /// does.
        /// </summary>
        public bool IsTagDevice
        {
            get
            {
                TagInfo info = this.GetTagInfo(this.RowDevice);
                return info != null;
            }
        }
        /// <summary>
        /// Like IsTagDevice, but tags that are array elements do not count. CanEndAddressEdit uses
        /// it, so array element ends stay editable.
        /// </summary>
        public bool IsTagDeviceExceptArray
        {
            get
            {
                TagInfo info = this.GetTagInfo(this.RowDevice);
                return info != null && !info.IsArrayElement;
            }
        }
		public int MachineID
		{
			get
			{
				if (m_dr != null)
				{
					T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
					TSymbolSheet.Row = T_SymbolSheet.GetRow(SymbolSheetID);
					if (TSymbolSheet.Row != null)
					{
						return TSymbolSheet.MachineID;
					}
				}
				return -2;
			}
		}


		public string GetDLLName()
		{
			if (m_dr != null)
			{
				T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
				TSymbolSheet.Row = T_SymbolSheet.GetRow(SymbolSheetID);
				if (TSymbolSheet.Row != null)
				{
					return TSymbolSheet.DLLName;
				}
			}
			return "";
		}
		/// <summary>
		/// Normally the sheet's MODEL. When the sheet's machine ID is -1 and its node type is 1,
		/// the node property's InternalModel is used instead. No row or sheet gives 0.
		/// </summary>
		public int MODEL
		{
			get
			{
				if (m_dr != null)
				{
					T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
					TSymbolSheet.Row = T_SymbolSheet.GetRow(SymbolSheetID);
					if (TSymbolSheet.Row != null)
					{
						if (MachineID == -1 &&
                            NodeType == 1)
						{
							T_NodeProperty NodeProperty = new T_NodeProperty();
							NodeProperty.SetRow(NodeID);
							return NodeProperty.InternalModel;
						}
						else
						{
							return TSymbolSheet.MODEL;
						}
					}
				}
				return 0;
			}
		}

		/// <summary>
		/// With machine ID -1 and a node property of type 1, a point is built from that node's
		/// InternalModel. Otherwise the sheet's own point is used.
		/// </summary>
		public PDrvConPoint DriverConnectPoint
		{
			get
			{
				if (m_dr != null)
				{
					T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
					TSymbolSheet.Row = T_SymbolSheet.GetRow(SymbolSheetID);
					if (TSymbolSheet.Row != null)
					{
						if (MachineID == -1)
						{
							T_NodeProperty NodeProperty = new T_NodeProperty();
							NodeProperty.SetRow(NodeID);
                            if (NodeProperty.NodeType == 1)
                            {
                                return new PDrvConPoint(0, (ushort)NodeProperty.InternalModel, 0);
                            }
                            else
                            {
                                return TSymbolSheet.DriverConnectPoint;
                            }
						}
						else
						{
							return TSymbolSheet.DriverConnectPoint;
						}
					}
				}
				// Without a row or sheet, MODEL reads 0, so this yields a point built from zeros.
				return new PDrvConPoint(0, (ushort)MODEL, 0);
			}
		}
        /// <summary>
        /// GetDeviceType groups type codes by width, with 16-bit as the catch-all. DeviceTypeStrict
        /// uses GetDeviceTypeStrict, which reports BCD, float, time and similar types as OTHER.
        /// </summary>
        public DeviceTypeNumber DeviceType
        {
            get
            {
                return GetDeviceType(this.Property);
            }
        }
        public DeviceTypeNumber DeviceTypeStrict
        {
            get
            {
                return GetDeviceTypeStrict(this.Property);
            }
        }

		/// <summary>
		/// An end row takes the name of its group's start. For a level-one end this is the nearest
		/// row above with attribute 5; for a level-two end, the nearest level-two start above.
		/// Enclosing group names are then prefixed through ParentGroupRow. Example: a row x whose
		/// parent chain is B and then A gives "A.B.x".
		/// </summary>
		public string GetFullName()
		{
			string Name = SymbolName;
			T_Symbol TSymbol = new T_Symbol();
            if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_END)
			{
				DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString() +
                    " AND " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("5", System.Globalization.NumberFormatInfo.CurrentInfo) +
                    " AND " + SymbolColumn.NumberInSheet.ToString() + " < " + NumberInSheet.ToString(),
                    SymbolColumn.NumberInSheet.ToString() + " DESC");
				if (DR.Length > 0)
				{
					TSymbol.Row = DR[0];
					Name = TSymbol.SymbolName;
				}
			}
            else if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_END)
			{
				DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString() +
                    " AND " + SymbolColumn.Attribute.ToString() + " = " + ((int)Symbol_Attribute.Attribute_LEVEL2_START).ToString() +
                    " AND " + SymbolColumn.NumberInSheet.ToString() + " < " + NumberInSheet.ToString(),
					SymbolColumn.NumberInSheet.ToString() + " DESC");
				if (DR.Length > 0)
				{	
					TSymbol.Row = DR[0];
					Name = TSymbol.SymbolName;
				}
			}
            TSymbol.Row = ParentGroupRow;
            while (TSymbol.Row != null)
			{
				Name = TSymbol.SymbolName + '.' + Name;
				TSymbol.Row = TSymbol.ParentGroupRow;
			}
			return Name;
		}
		/// <summary>
		/// Like GetFullName, but array groups on the path get "[0]", the sheet name is prefixed,
		/// and end rows are not renamed. Example: x under plain group B inside array group A on
		/// sheet S gives "S.A[0].B.x". An empty name or a missing sheet gives an empty string.
		/// </summary>
		public string GetMonitorFullPath()
		{
			string Name = SymbolName;
			if (Name == "")
			{
				return "";
			}
			T_Symbol TSymbol = new T_Symbol();
			TSymbol.Row = ParentGroupRow;
			while (TSymbol.Row != null)
			{
				if (TSymbol.IsLevel1DimentionArrayStart || TSymbol.IsLevel2DimentionArrayStart)
				{
					Name = TSymbol.SymbolName + "[0]" + '.' + Name;
				}
				else
				{
					Name = TSymbol.SymbolName + '.' + Name;
				}
				TSymbol.Row = TSymbol.ParentGroupRow;
			}
			T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
			TSymbolSheet.SetRow(SymbolSheetID);
			if (TSymbolSheet.Row == null)
			{
				return "";
			}
			return TSymbolSheet.SymbolSheetName + '.'+ Name;
		}
		/// <summary>
		/// Returns a wrapper whose Row is null when there is no enclosing group. Callers test Row
		/// rather than the reference.
		/// </summary>
		public T_Symbol GetParentGroupSymbol()
		{
			T_Symbol TParentGroupSymbol = new T_Symbol();
			TParentGroupSymbol.Row = ParentGroupRow;
			return TParentGroupSymbol;
		}
		/// <summary>
		/// Nearest row above that is not a group edge, a skipped row or an offset row.
		/// ParentProperty, GetParentStartAddress and ParentDeviceEndCount read it, and those values
		/// feed the '+' and offset address lookups. Null when no such row exists or the row check
		/// fails.
		/// </summary>
		public virtual DataRow GetParentRow()
		{
			if (IsRowBelongsToTable())
			{
				T_Symbol TSymbol = new T_Symbol();
				DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
					+ " AND " + SymbolColumn.NumberInSheet.ToString() + " < " + NumberInSheet.ToString(), SymbolColumn.NumberInSheet.ToString() + " DESC");
				for (int i = 0; i < DR.Length; i++)
				{
					TSymbol.Row = DR[i];
					if (!TSymbol.IsGroupEdge && !TSymbol.IsSkipLine && !TSymbol.IsOffSet)
					{
						return TSymbol.Row;
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Reads the rows above this one from the top of the sheet down and returns the first that
		/// is neither a group edge nor a skipped row. Null without a row.
		/// </summary>
		public virtual DataRow GetChildRow()
		{
			if (IsRowBelongsToTable())
			{
				T_Symbol TSymbol = new T_Symbol();
				DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
					+ " AND " + SymbolColumn.NumberInSheet.ToString() + " < " + NumberInSheet.ToString(), SymbolColumn.NumberInSheet.ToString() + " ASC");
				for (int i = 0; i < DR.Length; i++)
				{
					TSymbol.Row = DR[i];
					if (!TSymbol.IsGroupEdge && !TSymbol.IsSkipLine)
					{
						return TSymbol.Row;
					}
				}
			}
			return null;
		}


		/// <summary>
		/// Enclosing group start of this row, or null. Level-two edges match neither branch below,
		/// so they always get null.
		/// </summary>
		private DataRow ParentGroupRow
		{
			 get
			{
				if (m_dr != null)
				{
					DataRow[] DR;
					// A level-one edge looks at the nearest row above with attribute 7 or 8. If
					// that row is a level-two end, the enclosing level-two group is already closed
					// and there is no parent; otherwise that row is returned.
					if (IsLevel1Start || IsLevel1End)
					{
						DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID +
                            " AND  ( " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("7", System.Globalization.NumberFormatInfo.CurrentInfo) +
                            " OR " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("8", System.Globalization.NumberFormatInfo.CurrentInfo) + " )" + 
                            "  AND " + SymbolColumn.NumberInSheet.ToString() + " < " + NumberInSheet.ToString(),
							SymbolColumn.NumberInSheet.ToString() + " DESC");
						if (DR.Length != 0)
						{
							if (TableManager.GetByteValue(DR[0][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_LEVEL2_END)
							{
								return null;
							}
							else
							{
								return DR[0];
							}
						}
					}
					else if (IsBlank || IsSymbol)
					{
						// For blank and symbol rows, only attributes 5 and above are read, nearest
						// first. A level-two end means no parent. A level-one end marks the
						// level-one group just passed as closed, so its start is skipped and the
						// scan goes on to a level-two start. Example: with A (level-two start), B
						// (level-one start), x, B's end and y in that order, x gets B and y gets
						// A.
						DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID
							+ " AND " + SymbolColumn.Attribute.ToString() + " >= " + byte.Parse("5", System.Globalization.NumberFormatInfo.CurrentInfo)
                            + " AND " + SymbolColumn.NumberInSheet.ToString() + " < " + NumberInSheet.ToString(),
							SymbolColumn.NumberInSheet.ToString() + " DESC");
						bool FirstDimensionEnd = false;
						for (int i = 0; i < DR.Length; i++)
						{
							if (TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_LEVEL2_END)
							{
								return null;
							}
							switch (TableManager.GetByteValue(DR[i][(int)SymbolColumn.Attribute]))
							{
								case (byte)Symbol_Attribute.Attribute_LEVEL1_START:
									if (!FirstDimensionEnd)
									{
										return DR[i];
									}
									break;
								case (byte)Symbol_Attribute.Attribute_LEVEL1_END:
									FirstDimensionEnd = true;
									break;
								case (byte)Symbol_Attribute.Attribute_LEVEL2_START:
									return DR[i];
							}
						}
					}
				}
				return null;
			}
		}
		private bool HasParentGroup
		{
			get
			{
				if( ParentGroupRow != null)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		/// <summary>
		/// Sheet kind from the owning sheet, or 0 when the sheet is missing. IsNameDuplicate picks
		/// its search scope from it.
		/// </summary>
		private byte SheetKind
		{
			get
			{
				T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
				TSymbolSheet.Row = T_SymbolSheet.GetRow(SymbolSheetID);
				if (TSymbolSheet.Row != null)
				{
					return TSymbolSheet.SheetKind;
				}
				return 0;
			}
		}


		/// <summary>
		/// Checks the "~ end" form. A count gives false, and text without the "~ " prefix gives
		/// false. Otherwise the DLL judges the address after the prefix for this sheet and type. An
		/// empty string or a detached wrapper gives true.
		/// </summary>
		public bool IsEndDevice(string device)
		{
			if (m_dr != null && device != "")
			{
				if ( IsSymbolNumCount(device))
				{
					return false;
				}
                if ( !device.StartsWith("~ "))
                {
                    return false;
                }
                if (UnManageDLLCaller.IsDeviceString(this.GetDLLName(), (byte)NodeType, MachineID, Property, device.Substring("~ ".Length), DriverConnectPoint))
                {
                    return true;
                }
                else
                {
                    return false;
                }
			}
			return true;
		}
		
		/// <summary>
		/// These overloads feed GetEndDevice from this row's Device and Property. The sheet's
		/// InternalModel is read fresh, and the count defaults to DeviceCount.
		/// </summary>
		public uint GetEndDevice(out string EndDevice)
		{
			T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
			TSymbolSheet.SetRow(SymbolSheetID);
			return GetEndDevice(Device, out EndDevice, Property, TSymbolSheet.InternalModel, DeviceCount);
		}


        /// <summary>
        /// Same, with an explicit count in place of DeviceCount.
        /// </summary>
        public uint GetEndDevice(out string EndDevice, int count )
		{
            T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
			TSymbolSheet.SetRow(SymbolSheetID);
			return GetEndDevice(Device, out EndDevice, Property, TSymbolSheet.InternalModel, count);
		}

		public uint GetEndDevice(string StartDevice, out string EndDevice, int internal_model, int count)
		{
			return GetEndDevice(Device, out EndDevice, Property, internal_model, count);
		}

		/// <summary>
		/// Type code 0 is sent as WORD_SIGNED, so an untyped row can still be measured. The DLL
		/// status is returned, and callers test it against 0 for success.
		/// </summary>
		public uint GetEndDevice(string StartDevice, out string EndDevice, short DataType, int internal_model, int count)
		{
			EndDevice = "";
			short dt = (DataType == 0)? (short)DataTypeNumber.WORD_SIGNED : DataType;
			return	UnManageDLLCaller.GetEndDevice(GetDLLName(), NodeType, MachineID, 
				dt, StartDevice, count, internal_model, out EndDevice);
		}


		/// <summary>
		/// Advances Device by SymbolCount through the DLL. A row with type code 0 returns 1 without
		/// calling it, and callers treat any nonzero result as failure.
		/// </summary>
		public uint GetNextDevice(out string NextDevice)
		{
			NextDevice = "";
			if (Property != 0)
			{
				return UnManageDLLCaller.GetNextDevice(GetDLLName(), NodeType, 
					MachineID, Property, Device, SymbolCount, GetInternalModel(), out NextDevice);
			}
			else
			{
				return 1;
			}
		}
		/// <summary>
		/// InternalModel of the owning sheet, or 0 when the sheet is missing.
		/// </summary>
		public int GetInternalModel()
		{
			T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
			TSymbolSheet.SetRow(SymbolSheetID);
			if (TSymbolSheet.Row != null)
			{
				return TSymbolSheet.InternalModel;
			}
			return 0;
		}

		/// <summary>
		/// Builds the '+' and offset candidate lists through the SymbolCalcOperation passed in; a
		/// nonzero result means failure. When the parent type is UNKNOWN, nothing is asked and 1 is
		/// returned.
		/// </summary>
		public uint GetDeviceList(out string NextDevice, out string BitOffset, ObsaTia.Class.Symbol.SymbolCalcOperation sco)
		{
			uint Ret = 1;
			NextDevice = "";
			BitOffset = "";
            short parent_property = sco.ParentProperty(this);
            if (parent_property != (short)DataTypeNumber.UNKNOWN)
            {
                Ret = sco.GetDeviceList(this, out NextDevice, out BitOffset);
                if (Ret == 0)
                {
                    // Parts this row may not edit are blanked out of the result.
                    if (!CanPlusEdit)
                    {
                        NextDevice = "";
                    }
                    if (!GetCanOffsetEdit())
                    {
                        BitOffset = "";
                    }
                    else if (BitOffset == StringManager.GetString(SMK.UnknownAddressMark) || BitOffset == "")
                    {
                        // An unknown or empty offset list is replaced by placeholder ranges sized
                        // to the parent's width. 8-bit and string parents get 0–7, word parents
                        // 0–15, and 32-bit, float, time, time-of-day and date parents get 0–15
                        // plus 16–31. Double and DT parents get four ranges up to 63. Other parent
                        // types keep the text they had.
                        if ((short)DataTypeNumber.STRING == parent_property ||
                            ((short)DataTypeNumber.BYTE_SIGNED <= parent_property && 
                            parent_property <= (short)DataTypeNumber.BYTE_BCD))
                        {
                            BitOffset = StringManager.GetString(SMK.OFFSETUnknownAddressMark_0_7);
                        }
                        else if ((short)DataTypeNumber.WORD_SIGNED <= parent_property && parent_property <= (short)DataTypeNumber.WORD_BCD)
                        {
                            BitOffset = StringManager.GetString(SMK.OFFSETUnknownAddressMark_0_15);
                        }
                        else if (((short)DataTypeNumber.DWORD_SIGNED <= parent_property && parent_property <= (short)DataTypeNumber.DWORD_BCD) ||
                              (short)DataTypeNumber.FLOAT == parent_property ||
                              (short)DataTypeNumber.TIME == parent_property ||
                              (short)DataTypeNumber.TOD == parent_property ||
                              (short)DataTypeNumber.DATE == parent_property)
                        {
                            BitOffset = StringManager.GetString(SMK.OFFSETUnknownAddressMark_0_15);
                            BitOffset += StringManager.GetString(SMK.OFFSETUnknownAddressMark_16_31);
                        }
                        else if ((short)DataTypeNumber.DOUBLE == parent_property ||
                                 (short)DataTypeNumber.DT == parent_property)
                        {
                            BitOffset = StringManager.GetString(SMK.OFFSETUnknownAddressMark_0_15);
                            BitOffset += StringManager.GetString(SMK.OFFSETUnknownAddressMark_16_31);
                            BitOffset += StringManager.GetString(SMK.OFFSETUnknownAddressMark_32_47);
                            BitOffset += StringManager.GetString(SMK.OFFSETUnknownAddressMark_48_63);
                        }
					}
					else
					{
						// A real list has its tab separators turned into '|', the separator
						// CalcDevice splits on.
						BitOffset = BitOffset.Replace("\t", "|");
					}
				}
			}
			return Ret;
		}
		/// <summary>
		/// Convenience form that builds a SymbolCalcOperation for this row's sheet.
		/// </summary>
		public uint GetDeviceList(out string NextDevice, out string BitOffset)
		{
            return GetDeviceList(out NextDevice, out BitOffset, new SymbolCalcOperation(SymbolSheetID));
		}
		
		/// <summary>
		/// GetStraightDevice and GetOffsetString make the same DLL call with the parent's type,
		/// start address and resolved count, and each hands back one of the two lists. A parent
		/// type of UNKNOWN returns 1 with empty output.
		/// </summary>
		public uint GetStraightDevice(out string NextDevice)
		{
			NextDevice = "";
			string BitOffset = "";

            if (ParentProperty != (byte)DataTypeNumber.UNKNOWN)
			{
				return UnManageDLLCaller.GetNextDeviceList(GetDLLName(), NodeType, 
					MachineID, ParentProperty, GetParentStartAddress(), ParentDeviceEndCount, DriverConnectPoint,
					out NextDevice, out BitOffset);
			}
			return 1;
		}
		public uint GetOffsetString(out string BitOffset)
		{
			string NextDevice = "";
			BitOffset = "";
            if (ParentProperty != (short)DataTypeNumber.UNKNOWN)
			{
				return UnManageDLLCaller.GetNextDeviceList(GetDLLName(), NodeType, 
					MachineID, ParentProperty, GetParentStartAddress(), ParentDeviceEndCount, DriverConnectPoint,
					out NextDevice, out BitOffset);
			}
			return 1;
		}
		/// <summary>
		/// Measures this row's own Device against its own count column.
		/// </summary>
		public bool GetDeviceGap(out int Count)
		{
			return GetDeviceGap(Device,DeviceCountEnd, Property, out Count);
		}
		public bool GetDeviceGap(string StartAddress, string EndAddress, out int Count)
		{
			return GetDeviceGap(StartAddress, EndAddress, Property, out Count);
		}
		/// <summary>
		/// True when start and end can be matched. A count in EndAddress makes Count this row's
		/// DeviceCount. A valid "~ " end address is measured by the DLL, with type 0 sent as
		/// WORD_SIGNED. Anything else fails with Count 0.
		/// </summary>
		public bool GetDeviceGap(string StartAddress, string EndAddress, short DataType, out int Count)
		{
			uint Ret = 1;
			Count = 0;
			if (IsSymbolNumCount(EndAddress))
			{
				Count = DeviceCount;
				Ret = 0;
			}
			else if (IsEndDevice(EndAddress))
			{
				ushort st = 0;
				ushort ed = 0;
                string endDevice = EndAddress.Substring("~ ".Length);
                short data_type = (DataType == 0) ? (short)DataTypeNumber.WORD_SIGNED : DataType;
                PDrvConPoint DriverConnectPoint = this.DriverConnectPoint;

				Ret = UnManageDLLCaller.GetDeviceGap(GetDLLName(), NodeType, MachineID,
					data_type, StartAddress, endDevice, DriverConnectPoint,
					out st, out ed);
				// The DLL reports two counts. Count takes the first, and the gap is accepted only
				// when both agree.
				if (Ret == 0)
				{
					Count = st;
					if (st != ed)
					{
						Ret = 1;
					}
				}
			}
			return Ret == 0;
		}
		public bool CalcDevice()
		{
			return CalcDevice(new ObsaTia.Class.Symbol.SymbolCalcOperation(SymbolSheetID));
		}
		/// <summary>
		/// Recomputes Device from the parent for '+' and offset rows. Rows with Straight 0 return
		/// false and are left alone.
		/// </summary>
		public bool CalcDevice(ObsaTia.Class.Symbol.SymbolCalcOperation sco)
		{
			if (Straight == 0)
			{
				return false;
			}
			string DevList = "";
			string OffSetList = "";
			if (GetDeviceList(out DevList, out OffSetList, sco) == 0)
			{
				// '+' takes the text after the last space of the device list, and an untyped row
				// inherits the parent's type.
				if (Straight == 1)
				{
                    Device = DevList.Substring(DevList.LastIndexOf(" ")+1);
                    if (Property == (short)DataTypeNumber.UNKNOWN)
					{
						Property = sco.ParentProperty(this);
					}
					return true;
				}
				// An offset row picks entry Straight − 100 of the '|'-separated offset list, takes
				// the text after that entry's last space, and becomes a bit row. Example: Straight
				// 102 with a list of four entries uses the third. A list that is too short returns
				// false and leaves Device unchanged.
				string[] sOffSetList = OffSetList.Split(new char[]{'|'});
				if (sOffSetList.Length > Straight - 100)
				{
                    Device = sOffSetList[Straight - 100].Substring(sOffSetList[Straight - 100].LastIndexOf(" ") + 1);
                    if (Property != (short)DataTypeNumber.BIT)
					{
                        Property = (short)DataTypeNumber.BIT;
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Moves this row to NewNumber and shifts the rows in between by one. Example: moving 5 to
		/// 2 turns 2, 3, 4 into 3, 4, 5; moving 2 to 5 turns 3, 4, 5 into 2, 3, 4. Equal numbers,
		/// or no row, change nothing.
		/// </summary>
		public void Move(int NewNumber)
		{
			if (m_dr != null)
			{
				if (NumberInSheet > NewNumber)
				{
					DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID
						+ " AND " + SymbolColumn.NumberInSheet.ToString() + " < " + NumberInSheet.ToString()
						+ " AND " + SymbolColumn.NumberInSheet.ToString() + " >= " + NewNumber.ToString(),
						SymbolColumn.NumberInSheet.ToString());
					for (int i = 0; i < DR.Length; i++)
					{
						DR[i][(int)SymbolColumn.NumberInSheet] = TableManager.GetIntValue(DR[i][(int)SymbolColumn.NumberInSheet]) + 1 ;
					}
					NumberInSheet = NewNumber;
				}
				else if (NumberInSheet < NewNumber)
				{
					DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID
						+ " AND " + SymbolColumn.NumberInSheet.ToString() + " > " + NumberInSheet.ToString()
						+ " AND " + SymbolColumn.NumberInSheet.ToString() + " <= " + NewNumber.ToString(),
						SymbolColumn.NumberInSheet.ToString());
					for (int i = 0; i < DR.Length; i++)
					{
						DR[i][(int)SymbolColumn.NumberInSheet] = TableManager.GetIntValue(DR[i][(int)SymbolColumn.NumberInSheet]) - 1 ;
					}
					NumberInSheet = NewNumber;
				}
			}
		}
		#region IsNameDuplicate
		public bool IsNameDuplicate()
		{
			string Sheet = "";
			return IsNameDuplicate(out Sheet);
		}
		/// <summary>
		/// Compares this row's full dotted name with every other row of attribute 2, 5 or 7 in the
		/// sheets sharing a namespace. These are all kind-1 sheets when this sheet is kind 1;
		/// otherwise they are the kind-0 sheets of the same node and machine. This sheet is among
		/// those searched, and this row is excluded by SymbolID. The first matching sheet's name is
		/// returned.
		/// </summary>
		public bool IsNameDuplicate(out string DuplicateSheetName)
		{
			DuplicateSheetName = "";
			DataRow[] DR;
			if (SheetKind == 1)
			{
				DR = TableManager.NPJTables.SymbolSheet.Select(SymbolSheetColumn.SheetKind.ToString() + " = " + byte.Parse("1", System.Globalization.NumberFormatInfo.CurrentInfo));
			}
			else 
			{
				DR = TableManager.NPJTables.SymbolSheet.Select(SymbolSheetColumn.NodeID.ToString() + " = " + NodeID.ToString()
					+ " AND " + SymbolSheetColumn.MachineID.ToString() + " = " + MachineID.ToString()
					+ " AND " + SymbolSheetColumn.SheetKind.ToString() + " = " + byte.Parse("0", System.Globalization.NumberFormatInfo.CurrentInfo));
			}
			if (DR != null)
			{
				T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
				for (int i = 0; i < DR.Length; i++)
				{
					TSymbolSheet.Row = DR[i];
					string s = SymbolColumn.SymbolSheetID.ToString() + " = " + TSymbolSheet.SymbolSheetID.ToString()
						+ " AND " + SymbolColumn.SymbolID.ToString() + " <> " + SymbolID.ToString()
                        + " AND (" + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("2", System.Globalization.NumberFormatInfo.CurrentInfo) +
						" OR " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("5", System.Globalization.NumberFormatInfo.CurrentInfo) + 
						" OR " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("7", System.Globalization.NumberFormatInfo.CurrentInfo) + ")";
					DataRow[] DR2 = TableManager.NPJTables.Symbol.Select(s);
					if (DR2 != null)
					{
						T_Symbol TSymbol = new T_Symbol();
						for (int j = 0; j < DR2.Length; j++)
						{
							TSymbol.Row = DR2[j];
							// Both sides use GetFullName, so two rows clash only when their whole
							// dotted paths agree. A.x and B.x do not clash.
							if (GetFullName() == TSymbol.GetFullName())
							{
								DuplicateSheetName = TSymbolSheet.SymbolSheetName;
								return true;
							}
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Checks a dotted name against this row and its enclosing groups: the last segment is
		/// matched to this row and each earlier segment to the next parent up. True only when the
		/// segments run out exactly at the top group. Example: "A.B[2].x" matches x inside array
		/// group B of three elements inside A, while "B[2].x" fails because A is left over.
		/// </summary>
		public bool IsSymbolName(string Name)
		{
			string[] Names = Name.Split(new char[]{'.'});
			int NameCnt = Names.Length;
			T_Symbol TSymbol = new T_Symbol();
			TSymbol.Row = Row;
            do
			{
				NameCnt --;
                if (NameCnt < 0) { return false; }
                if (!TSymbol.IsMemberName(Names[NameCnt])) { return false; }
                TSymbol.Row = TSymbol.ParentGroupRow;
			} while (TSymbol.Row != null);
            if (NameCnt == 0) { return true; }
            return false;
		
		}
		/// <summary>
		/// Symbol rows and non-array group starts match their plain name. Array group starts, with
		/// SymbolCount above 0, match the plain name or Name[i] for i from 0 to SymbolCount − 1.
		/// Example: SymbolCount 3 accepts "B", "B[0]", "B[1]" and "B[2]", but not "B[3]". Other
		/// rows never match.
		/// </summary>
		public bool IsMemberName(string szName)
		{
			if (m_dr != null)
			{
                if (Attribute == (byte)Symbol_Attribute.Attribute_SYMBOL ||
					((Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_START ||
					Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_START) && SymbolCount == 0))
				{
					if (szName == SymbolName)
					{
						return true;
					}
				}
				if(Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_START ||
					Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_START)
				{
					if(SymbolCount > 0)
					{
						for(int i = 0; i < SymbolCount; i++)
						{
							if(szName == SymbolName + "["+ i.ToString()+"]")
							{
								return true;
							}
						}
						if(szName == SymbolName)
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		#endregion
		/// <summary>
		/// Start address of element iCount of this array group. One element's size is the gap
		/// GetDeviceGap reports between the group's start and end, and the start is advanced by Gap
		/// × iCount units. Example: Gap 10 and iCount 2 advance by 20. An index of 0 or less
		/// returns StartDevice, and a failed step gives an empty string.
		/// </summary>
		public string GetDimensionGroupStartDevice(int iCount)
		{
			if (iCount < 1)
			{
				return StartDevice;
			}
			int Gap = 0;
			if (GetDeviceGap(StartDevice, "~ " + EndDevice(), (short)DataTypeNumber.WORD_SIGNED, out Gap))
			{
				string NextDevice = "";
				if (UnManageDLLCaller.GetNextDevice(GetDLLName(), NodeType, MachineID, 
					(short)DataTypeNumber.WORD_SIGNED, StartDevice, Gap * iCount, 
					GetInternalModel(), out NextDevice) == 0)
				{
					return NextDevice;
				}
			}
			return "";
		}
		/// <summary>
		/// End of element iCount: the end address of a span of Gap × (iCount + 1) measured from the
		/// group's start. Example: Gap 10 and iCount 2 ask for a span of 30. An index of 0 or less
		/// returns EndDevice().
		/// </summary>
		public string GetDimensionGroupEndDevice(int iCount)
		{
			if (iCount < 1)
			{
				return EndDevice();
			}
			int Gap = 0;
			if (GetDeviceGap(StartDevice, "~ " + EndDevice(), (short)DataTypeNumber.WORD_SIGNED, out Gap))
			{
				string NextDevice = "";				
				if (GetEndDevice(StartDevice, out NextDevice, (short)DataTypeNumber.WORD_SIGNED, GetInternalModel(), Gap * (iCount + 1)) == 0)
				{
					return NextDevice;
				}
			}
			return "";
		}
		/// <summary>
		/// A member of an array group is placed inside element iCount. The gap from the parent
		/// group's start to this row's start is measured, and the element's start is advanced by
		/// Gap − 1. A gap of 1 therefore lands on the element's first address, and a gap below 1
		/// returns the element start itself. Group starts outside that case use their own element
		/// formula; other rows use StartDevice.
		/// </summary>
		public string GetDimensionStartDevice(int iCount)
		{
			if (IsDimensionMenber)
			{
				T_Symbol TParentGroupSymbol = GetParentGroupSymbol();
				if (TParentGroupSymbol.Row != null)
				{
					int Gap = 0;
					if (GetDeviceGap(TParentGroupSymbol.StartDevice, "~ " + StartDevice, (short)DataTypeNumber.WORD_SIGNED, out Gap))
					{
						if (Gap < 1)
						{
							return TParentGroupSymbol.GetDimensionGroupStartDevice(iCount);
						}
						string NextDevice = "";
						if (UnManageDLLCaller.GetNextDevice(GetDLLName(), NodeType, MachineID, 
							(short)DataTypeNumber.WORD_SIGNED, TParentGroupSymbol.GetDimensionGroupStartDevice(iCount), 
							Gap - 1, GetInternalModel(), out NextDevice) == 0)
						{
							return NextDevice;
						}	
					}
				}
			}
            if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_START ||
				Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_START)
			{
				return GetDimensionGroupStartDevice(iCount);
			}
			return StartDevice;
		}
		/// <summary>
		/// End of a member inside element iCount: the span from the parent group's start to this
		/// row's end is measured and laid down again from the element's start. Group starts outside
		/// that case use GetDimensionGroupEndDevice; other rows use EndDevice().
		/// </summary>
		public string GetDimensionEndDevice(int iCount)
		{
			if (IsDimensionMenber)
			{
				T_Symbol TParentGroupSymbol = GetParentGroupSymbol();
				if (TParentGroupSymbol.Row != null)
				{
					int Gap = 0;
					if (GetDeviceGap(TParentGroupSymbol.StartDevice, "~ " + EndDevice(), (short)DataTypeNumber.WORD_SIGNED, out Gap))
					{
						string NextDevice = "";
						if (GetEndDevice(TParentGroupSymbol.GetDimensionGroupStartDevice(iCount), out NextDevice, (short)DataTypeNumber.WORD_SIGNED, GetInternalModel(), Gap) == 0)
						{
							return NextDevice;
						}
					}
				}
			}
            if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_START ||
                Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_START)
			{
				return GetDimensionGroupEndDevice(iCount);
			}
			return EndDevice();
		}

        /// <summary>
        /// Takes the element index from the first dotted segment that ends in "[n]" with a numeric
        /// n, and returns the start for that element. Example: "A.B[3].x" uses 3 and "A[1].B[2].x"
        /// uses 1. With no index, 0 is used.
        /// </summary>
        public string GetStartAddress( string szSymbol )
        {
            string[] sNames = szSymbol.Split('.');
            int iCount = 0;

            for (int i = 0; i < sNames.Length; i++)
            {
                if (sNames[i].EndsWith("]"))
                {
                    int lastopen = sNames[i].LastIndexOf("[");
                    if (lastopen > -1)
                    {
                        string sub = sNames[i].Substring(lastopen + 1);
                        sub = sub.Substring(0, sub.Length - 1);
                        if (StringOperator.IsNumeric(sub))
                        {
                            iCount = Convert.ToInt32(sub);
                            break;
                        }
                    }
                }
            }

            return GetDimensionStartDevice(iCount);
        }

        /// <summary>
        /// Same index parsing as GetStartAddress, feeding GetDimensionEndDevice.
        /// </summary>
        public string GetEndAddress(string szSymbol)
        {
            string[] sNames = szSymbol.Split('.');
            int iCount = 0;

            for (int i = 0; i < sNames.Length; i++)
            {
                if (sNames[i].EndsWith("]"))
                {
                    int lastopen = sNames[i].LastIndexOf("[");
                    if (lastopen > -1)
                    {
                        string sub = sNames[i].Substring(lastopen + 1);
                        sub = sub.Substring(0, sub.Length - 1);
                        if (StringOperator.IsNumeric(sub))
                        {
                            iCount = Convert.ToInt32(sub);
                            break;
                        }
                    }
                }
            }

            return GetDimensionEndDevice(iCount);
        }
		#endregion
		#region Row operation
		/// <summary>
		/// Plain delete: no repacking and no recalculation.
		/// </summary>
		public void Remove()
		{
			Remove(false, null);
		}
		public void Remove(bool bCalcOperation)
		{
			Remove(bCalcOperation, null);
		}
		/// <summary>
		/// Deletes this row. With bCalcOperation, the sheet is packed before and after, and address
		/// recalculation starts at the removed position, over display_array when given or over the
		/// whole sheet otherwise.
		/// </summary>
		public void Remove(bool bCalcOperation, ArrayList display_array)
		{
			if (m_dr != null)
			{
				// The sheet ID and position are read before Delete, because a deleted DataRow's
				// values can no longer be read. The first Pack runs before the position is taken,
				// so the position is the compacted one.
				int symbol_sheet_id = SymbolSheetID;
				if (bCalcOperation)
				{
					Pack(symbol_sheet_id);
				}
				int number_in_sheet = NumberInSheet;
				// AcceptChanges right after Delete removes the row from the table, so the
				// following Pack numbers only the rows that remain.
				m_dr.Delete();
				m_dr.Table.AcceptChanges();
				// After the second Pack, the table's changes are accepted, so the renumbering is
				// not left as pending edits.
				if (bCalcOperation)
				{
					Pack(symbol_sheet_id);
					TableManager.NPJTables.Symbol.AcceptChanges();
					ObsaTia.Class.Symbol.SymbolCalcOperation sco = null;
					if (display_array == null)
					{
						sco = new ObsaTia.Class.Symbol.SymbolCalcOperation(symbol_sheet_id);
					}
					else
					{
						sco = new ObsaTia.Class.Symbol.SymbolCalcOperation(display_array);
					}
					sco.EqUnderCalcOperation(number_in_sheet);
				}
			}
		}
		public void SetRow(object SymbolID)
		{
			SetRow(SymbolID, TableManager.NPJTables.Symbol);
		}
		/// <summary>
		/// m_dr is cleared first, so an uninitialized table, an empty ID or a failed lookup leaves
		/// no row rather than the previous one.
		/// </summary>
		public void SetRow(object SymbolID, DataTable table)
		{
			m_dr = null;
			if (TableManager.IsInitialized && SymbolID.ToString() != "")
			{
				DataRow[] DR = table.Select(SymbolColumn.SymbolID.ToString() + " = " + SymbolID.ToString());
				if (DR.Length > 0)
				{
					m_dr = DR[0];
				}
			}
		}
		/// <summary>
		/// Same defaults as the table overload, but the position given replaces the computed one.
		/// </summary>
		public object[] CreateRowObjects(int symbol_sheet_id, int number_in_sheet)
		{
			object[] columns = CreateRowObjects(symbol_sheet_id, TableManager.NPJTables.Symbol, TableManager.NPJTables.UsedIDTable);
			columns[3] = number_in_sheet;
			return columns;
		}
		/// <summary>
		/// Builds values for a new row in column order: ID, a SymbolID from the used-ID table's
		/// PlusSymbolID, the sheet ID and NumberInSheet, then fixed defaults for the remaining
		/// columns.
		/// </summary>
		public object[] CreateRowObjects(int symbol_sheet_id, DataTable table, DataTable used_id_table)
		{
			object[] columns = new object[table.Columns.Count];
			// With an auto-increment ID column, null is passed. Otherwise the next ID above every
			// row in this table and the main table is used.
			if (table.Columns[0].AutoIncrement)
			{
				columns[0] = null;
			}
			else
			{
				columns[0] = GetMaxID(table) + 1;
			}
			T_UsedIDTable t_used_id_table = new T_UsedIDTable();
			t_used_id_table.SetRow(used_id_table);
			columns[1] = t_used_id_table.PlusSymbolID();
			columns[2] = symbol_sheet_id;
			// The new row goes after the last row whose attribute is not 4. AddNew moves
			// attribute-4 rows down first, so that number is free.
			columns[3] = GetMaxNumberInSheet(symbol_sheet_id, table) + 1;
			columns[4] = (byte)0;
			columns[5] = (byte)0;
			columns[6] = (short)0;
			columns[7] = 0;
			columns[8] = (short)0;
			columns[9] = System.DBNull.Value;
			columns[10] = System.DBNull.Value;
			columns[11] = "1";
			columns[12] = 1;
			columns[13] = Color.White.ToArgb();
			columns[14] = System.DBNull.Value;
			return columns;
		}
		/// <summary>
		/// Same layout, but the caller's position is used as given.
		/// </summary>
		public object[] CreateRowObjects(int symbol_sheet_id, DataTable table, DataTable used_id_table, int iNumberInSheet)
		{
			object[] columns = new object[table.Columns.Count];
			if (table.Columns[0].AutoIncrement)
			{
				columns[0] = null;
			}
			else
			{
				columns[0] = GetMaxID(table) + 1;
			}
			T_UsedIDTable t_used_id_table = new T_UsedIDTable();
			t_used_id_table.SetRow(used_id_table);
			columns[1] = t_used_id_table.PlusSymbolID();
			columns[2] = symbol_sheet_id;
			columns[3] = iNumberInSheet;
			columns[4] = (byte)0;
			columns[5] = (byte)0;
			columns[6] = (short)0;
			columns[7] = 0;
			columns[8] = (short)0;
			columns[9] = System.DBNull.Value;
			columns[10] = System.DBNull.Value;
			columns[11] = "1";
			columns[12] = 1;
			columns[13] = Color.White.ToArgb();
			columns[14] = System.DBNull.Value;
			return columns;
		}
		public virtual void AddNew(int symbol_sheet_id)
		{
			AddNew(symbol_sheet_id, TableManager.NPJTables.Symbol, TableManager.NPJTables.UsedIDTable);
		}
		/// <summary>
		/// Attribute-4 rows of the sheet move down by one before the row is appended. Example: rows
		/// 1 to 5 plus an attribute-4 row at 6 end with the new row at 6 and that row at 7.
		/// </summary>
		public virtual void AddNew(int symbol_sheet_id, DataTable table, DataTable used_id_table)
		{
			DataRow[] DR = table.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + symbol_sheet_id.ToString()
				+ " AND " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("4", System.Globalization.NumberFormatInfo.CurrentInfo));
			for (int i = 0; i < DR.Length; i++)
			{
				DR[i][(int)SymbolColumn.NumberInSheet] = TableManager.GetIntValue(DR[i][(int)SymbolColumn.NumberInSheet]) + 1;
			}
			object[] columns = CreateRowObjects(symbol_sheet_id, table, used_id_table);
			m_dr = table.Rows.Add(columns);
		}
		/// <summary>
		/// Adds a row at the given position without shifting any other row.
		/// </summary>
		public virtual void AddNewRecord(int symbol_sheet_id, DataTable table, DataTable used_id_table, int iNumberInSheet)
		{
			object[] columns = CreateRowObjects(symbol_sheet_id, table, used_id_table, iNumberInSheet);
			m_dr = table.Rows.Add(columns);
		}
		/// <summary>
		/// Copies every column except column 0 (ID) into target, up to the shorter of the two rows.
		/// </summary>
		public bool CopyTo(DataRow target)
		{
			if (Row != null && target != null)
			{
				for (int i = 0; i < Row.ItemArray.Length && i < target.ItemArray.Length; i++)
				{
					if (i != 0)
					{
						target[i] = Row[i];
					}
				}
			}
			return false;
		}
		/// <summary>
		/// As CopyTo, but target's SymbolID, sheet ID and NumberInSheet (columns 1 to 3) are also
		/// kept, so the target keeps its identity and place.
		/// </summary>
		public bool CopyToEx(DataRow target)
		{
			if (Row != null && target != null)
			{
				for (int i = 0; i < Row.ItemArray.Length && i < target.ItemArray.Length; i++)
				{
					if (i != 0 && i != 1 && i != 2 && i != 3)
					{
						target[i] = Row[i];
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Only marks the row deleted. Nothing is renumbered, unlike Remove and RemoveAt.
		/// </summary>
		public void Delete()
		{
			m_dr.Delete();
		}
		/// <summary>
		/// Produces one export line: seven fixed values (attribute word, name, type, straight,
		/// device, count, 0), then a color when not printing, then iUDefCount user fields. Example:
		/// iUDefCount 2 on a non-print export gives 10 values.
		/// </summary>
		public object[] GetExportValue(int iUDefCount, bool IsPrint)
		{
			int Index = 7 + iUDefCount;
			if (!IsPrint)
			{
				Index++;
			}
			object[] Values = new object[Index];
			Values[0] = ConvertAttribute(Attribute);
			Values[1] = SymbolName;
			Values[2] = ConvertProperty(Property);
			Values[3] = ConvertStraight(Straight);
			Values[4] = Device;
			Values[5] = DeviceCountEnd;
			Values[6] = 0;
			if (IsPrint)
			{
				Index = 7;
			}
			else
			{
				// ToArgb printed in hex has eight digits only when alpha is 0x10 or above. A
				// shorter text, such as "0" for fully transparent black, is replaced by a fixed
				// default: one for group starts and one for other rows.
				string ColorText = DisplayColor.ToArgb().ToString("X");
				if (ColorText.Length != 8)
				{
					if (Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_START ||
						Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_START)
					{
						Values[7] = "0xFFC0FFFF";
					}
					else
					{
						Values[7] = "0xFFFFFFFF";
					}
				}
				else
				{
					Values[7] = "0x" + DisplayColor.ToArgb().ToString("X");
				}
				Index = 8;
			}
			// User fields come from splitting UserDefinition on commas, and missing ones become
			// empty. Example: "a" with iUDefCount 2 gives "a" and "".
			string[] UserDefs = UserDefinition.Split(new char[]{','});
			for (int i = 0; i < iUDefCount && Index < Values.Length; i++, Index++)
			{
				if (i < UserDefs.Length)
				{
					Values[Index] = UserDefs[i];
				}
				else
				{
					Values[Index] = "";
				}
			}
			return Values;
		}
		/// <summary>
		/// Header width tells how many user fields exist: exactly the fixed count (the table marker
		/// and the fixed titles, as GetExportTitle writes them) means none, more means one user field.
		/// </summary>
		public void SetSheetHeader(string sz2, T_SymbolSheet ss, bool IsPrint)
		{
			int FixedCount = 8;
			if (!IsPrint)
			{
				FixedCount++;
			}
			string[] Titles = CsvOperator.LineSplit(sz2);
			if (FixedCount == Titles.Length)
			{
				ss.UserFieldCount = 0;
				ss.UserFieldName = "";
				ss.UserFieldType = "";
				return;
			}
			if (FixedCount < Titles.Length)
			{
				ss.UserFieldCount = 1;
				string[] Names = new string[(int)ss.UserFieldCount];
				string[] Types = new string[(int)ss.UserFieldCount];
				// Only one user field is kept, read from the first title after the fixed ones.
				for (int i = 0; i < ss.UserFieldCount && i + FixedCount < Titles.Length; i++)
				{
					ResolveUserDefTitle(Titles[i + FixedCount], ref Names[i], ref Types[i]);
				}
				ss.UserFieldName = Names[0];
				ss.UserFieldType = Types[0];
			}
		}
		public bool Import(object[] sz, int SymbolSheetID, bool IsPrint, int line)
		{
			return Import(sz, SymbolSheetID, IsPrint, line, TableManager.NPJTables.Symbol, TableManager.NPJTables.UsedIDTable);
		}
		/// <summary>
		/// Imports one parsed line as a new row appended to the sheet. Cells must be boxed as
		/// exactly the byte and short types cast below: an unboxing cast to any other type throws
		/// and ends in the catch with an import warning naming the line.
		/// </summary>
		public bool Import(object[] sz, int SymbolSheetID, bool IsPrint, int line, DataTable table, DataTable used_id_table)
		{
			// Row is set to null first, which also drops the tag cache before AddNew attaches the
			// new row.
			Row = null;
			try
			{
				AddNew(SymbolSheetID, table, used_id_table);
				// Attribute goes first, so the SymbolName setter sees it and does not change it.
				// Property is set before Device, so the Device setter's end-address recalculation
				// sees the type.
				Attribute = (byte)sz[(int)SymbolColumn.Attribute];
				SymbolName = sz[(int)SymbolColumn.Symbol].ToString();
				// Group edges take at most type code 2; larger codes from the file are capped to
				// 2.
				if (IsGroupEdge)
				{
					short GroupProperty = (short)sz[(int)SymbolColumn.Property];
					if (GroupProperty > 2)
					{
						Property = 2;
					}
					else
					{
						Property = GroupProperty;
					}
				}
				else
				{
					Property = (short)sz[(int)SymbolColumn.Property];
				}
				if ((byte)sz[(int)SymbolColumn.Attribute] == (byte)Symbol_Attribute.Attribute_SYMBOL)
				{
					Straight = (short)sz[(int)SymbolColumn.Straight];
					string ImportDevice = sz[(int)SymbolColumn.Device].ToString();
					// For PLC devices that T_ConnectPLC.IsPlcDeviceForAGP accepts, an address that
					// MDC recognizes as a tag is refused when its read size comes back as the
					// string size. A warning naming the line is shown and false is returned.
					if (T_ConnectPLC.IsPlcDeviceForAGP(NodeType, MachineID))
					{
						string DLLName = GetDLLName();
						PDrvConPoint ConnectPoint = DriverConnectPoint;
						if (APSTManager.MDC.IsTagAddress(DLLName, ConnectPoint, ImportDevice, DataType == DataTypeNumber.BIT, NodeTypeEx))
						{
							TdaAT_ReadSize ReadSize = TdaAT_ReadSize.TdaAT_ReadSize_16;
							if (UnManageDLLCaller.GetTdaAT_ReadSizeW(DLLName, (int)ConnectPoint.m_wModel, ConnectPoint.m_iExtFileID, ConnectPoint.m_iTagFileID, ImportDevice, ref ReadSize, false) == 0 &&
								ReadSize == TdaAT_ReadSize.TdaAT_ReadSize_Str)
							{
								MessageManager.WarningMessage(MMK.IMPORT, MMK.IMPORT_ERROR, StringManager.GetString(SMK.SYMBOL), StringManager.GetString((APSTEnv.KeyString)SMK.ERROR_LINE, line.ToString()));
								return false;
							}
						}
					}
					// Only symbol rows take Straight and Device from the file. Blank and group
					// rows keep the defaults.
					Device = ImportDevice;
				}
				// The count is assigned after Device, and that setter stores only text that
				// IsSymbolNumCount accepts.
				DeviceCountEnd = sz[(int)SymbolColumn.DeviceCountEnd].ToString();
				if (!IsPrint)
				{
					// Convert.ToInt32 with base 16 accepts the "0x" prefix that GetExportValue
					// writes.
					DisplayColor = Color.FromArgb(Convert.ToInt32(sz[(int)SymbolColumn.DisplayColor].ToString(), 16));
				}
				UserDefinition = sz[(int)SymbolColumn.UserDefinition].ToString();
			}
			catch (Exception ex)
			{
				APSTLw.Lw.Dummy(ex);
				// Any failure in the block, including a failing setter or cast, gives the same
				// warning with the line number and returns false.
				MessageManager.WarningMessage(MMK.IMPORT, MMK.IMPORT_ERROR, StringManager.GetString(SMK.SYMBOL), StringManager.GetString((APSTEnv.KeyString)SMK.ERROR_LINE, line.ToString()));
				return false;
			}
			return true;
		}
		/// <summary>
		/// Recomputes "~ end" for the current Device, type and SymbolCount. Untyped rows and DLL
		/// failures leave the column as it was.
		/// </summary>
		private void CalcEndDevice()
		{
			if (m_dr != null && Property != 0)
			{
				string EndDevice = "";
				if (UnManageDLLCaller.GetEndDevice(GetDLLName(), NodeType, MachineID, Property, Device, SymbolCount, GetInternalModel(), out EndDevice) == 0)
				{
					// The setter takes only counts, so the end address goes into the column itself.
					m_dr[(int)SymbolColumn.DeviceCountEnd] = "~ " + EndDevice;
				}
			}
		}
		/// <summary>
		/// Both levels map to the same "Start" and "End" words on export. Unknown attributes give
		/// an empty string.
		/// </summary>
		private string ConvertAttribute(byte byAttribute)
		{
			switch (byAttribute)
			{
				case (byte)Symbol_Attribute.Attribute_BLANK:
					return "Blank";
				case (byte)Symbol_Attribute.Attribute_SYMBOL:
					return "Symbol";
				case (byte)Symbol_Attribute.Attribute_LEVEL1_START:
					return "Start";
				case (byte)Symbol_Attribute.Attribute_LEVEL1_END:
					return "End";
				case (byte)Symbol_Attribute.Attribute_LEVEL2_START:
					return "Start";
				case (byte)Symbol_Attribute.Attribute_LEVEL2_END:
					return "End";
				default:
					return "";
			}
		}
		/// <summary>
		/// Export form is "code:name": code 2 gives "2:" followed by DataTypeName[2]. Codes outside
		/// the table give "512:" followed by the unknown text.
		/// </summary>
		private string ConvertProperty(short sProperty)
		{
			if (sProperty >= 0 && sProperty < DataTypeName.Length)
			{
				return sProperty.ToString() + ":" + DataTypeName[sProperty];
			}
			return 512.ToString() + ":" + StringManager.GetString(SMK.COM_UNKOWN);
		}
		/// <summary>
		/// 1 gives "+", 100 and above give the offset (Straight 105 gives "5"), and anything else
		/// gives an empty string.
		/// </summary>
		private string ConvertStraight(short sStraight)
		{
			if (sStraight == 1)
			{
				return "+";
			}
			if (sStraight >= 100)
			{
				return Convert.ToString(sStraight - 100);
			}
			return "";
		}
		/// <summary>
		/// Full dotted name of the row whose SymbolID is iLinkID. 0, or no such row, gives an empty
		/// string.
		/// </summary>
		private string ConvertLinkID(int iLinkID)
		{
			if (iLinkID != 0)
			{
				T_Symbol TSymbol = new T_Symbol();
				TSymbol.SetRow(iLinkID);
				if (TSymbol.Row != null)
				{
					return TSymbol.GetFullName();
				}
			}
			return "";
		}
		/// <summary>
		/// Splits a "Name[Type]" title: "Memo[Text]" gives Memo and Text, and "Memo[Text" gives
		/// Memo and an empty type. A title without "[" leaves both references unchanged.
		/// </summary>
		private void ResolveUserDefTitle(string sz, ref string szName, ref string szType)
		{
			if (sz.IndexOf("[") >= 0)
			{
				szName = sz.Substring(0, sz.IndexOf("["));
				szType = sz.Substring(sz.IndexOf("[") + 1);
				if (szType.IndexOf("]") >= 0)
				{
					szType = szType.Substring(0, szType.IndexOf("]"));
				}
				else
				{
					szType = "";
				}
			}
		}
		#endregion

        #region Define device write string message
        /// <summary>
        /// Indexed by type code: ConvertProperty writes DataTypeName[code], and index 0 is empty
        /// for untyped rows.
        /// </summary>
        public static readonly string[] DataTypeName =
			new string[]{
							"",
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_Bit),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_16BitSigned),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_16BitUnSigned),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_16BitHEX),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_16BitBCD),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_32BitSigned),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_32BitUnSigned),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_32BitHEX),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_32BitBCD),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_Float),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_Double),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_String),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_8BitSigned),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_8BitUnSigned),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_8BitHEX),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_8BitBCD),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_Time),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_TOD),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_Date),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_DT),

						};
		public static readonly string[] LabelDataTypeName =
			new string[]{
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_Unknown),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_BitUnknown),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_16BitUnknown),
						};
        public static readonly string[] BitDataTypeNames =
            new string[]{
							"",
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_Bit),
						};
        /// <summary>
        /// Parallel to DataTypeName, with one plain keyword per type code.
        /// </summary>
        public static readonly string[] DataTypeSymbolPostStr =
            new string[]{
							"",
							"BIT",
							"WORD",
							"UWORD",
							"HEXWORD",
							"BCDWORD",
							"DWORD",
							"UDWORD",
							"HEXDWORD",
							"BCDDWORD",
							"FLOAT",
							"REAL",
							"STRING",
							"SBYTE",
							"BYTE",
							"HEXBYTE",
							"BCDBYTE",
							"TIME",
							"TOD",
							"DATE",
							"DT",
						};
		public static readonly string[] D32or16BitDataTypeNames =
			new string[] {
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_32Bit),
							StringManager.GetString(SMK.ObsaTia_Class_T_Symbol_16Bit),
							};

		#endregion
		#region Define static method
		/// <summary>
		/// True when any row in the whole table, on any sheet, has attribute 5 or 7. HasGroup asks
		/// the same question for one sheet.
		/// </summary>
		public static bool IsExistGroup
		{
			get
			{
				if (TableManager.NPJTables.Symbol.Select(SymbolColumn.Attribute.ToString() + " = " + byte.Parse("5", System.Globalization.NumberFormatInfo.CurrentInfo) +
					" OR " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("7", System.Globalization.NumberFormatInfo.CurrentInfo)).Length > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
		}
		/// <summary>
		/// Static lookup by SymbolID. Null when the tables are not initialized, the ID text is
		/// empty, or no row matches.
		/// </summary>
		public static DataRow GetRow(object SymbolID)
		{
			if (TableManager.IsInitialized)
			{
				if (SymbolID.ToString() != "")
				{
					DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolID.ToString()  + " = " + SymbolID.ToString());
					if (DR.Length > 0)
					{
						return DR[0];
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Row at a given position of a sheet, or null. Both keys must be non-empty and the tables
		/// initialized.
		/// </summary>
		public static DataRow GetRow(object SymbolSheetID, object NumberInSheet)
		{
			if (TableManager.IsInitialized)
			{
				if (SymbolSheetID.ToString() != "" && NumberInSheet.ToString() != "")
				{
					DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString()  + " = " + SymbolSheetID.ToString()
						+ " AND " + SymbolColumn.NumberInSheet.ToString()  + " = " + NumberInSheet);
					if (DR.Length > 0)
					{
						return DR[0];
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Finds which machine a dotted symbol name belongs to among the node's sheets. Rows are
		/// walked in order while the current level-one and level-two group names are tracked. At
		/// each symbol or group start, the names are joined by ComposeSymbolString and compared
		/// with device. Example: rows A (level-two start), B (level-one start) and x give the
		/// candidates "A", "A.B" and "A.B.x". Any invalid input, or no match, gives -2.
		/// </summary>
		public static int GetMachineIDWithSymbol(object NodeID, object device)
		{
			if (!TableManager.IsInitialized)
			{
				return -2;
			}
			if (NodeID == System.DBNull.Value || NodeID == null)
			{
				return -2;
			}
			if (device == System.DBNull.Value || device == null)
			{
				return -2;
			}
			if (device.ToString() == "")
			{
				return -2;
			}
			DataRow[] DR = TableManager.NPJTables.SymbolSheet.Select(SymbolSheetColumn.NodeID.ToString() + " = " + NodeID.ToString());
			for (int i = 0; i < DR.Length; i++)
			{
				// Each sheet's rows are read in position order, so group names are known before
				// their members are reached.
				DataRow[] DR2 = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + DR[i][(int)SymbolSheetColumn.SymbolSheetID].ToString(), SymbolColumn.NumberInSheet.ToString());
				string[] SymbolArray = new string[3];
				for (int k = 0; k < SymbolArray.Length; k++)
				{
					SymbolArray[k] = "";
				}
				for (int j = 0; j < DR2.Length; j++)
				{
					// The symbol slot is cleared on each row, so a group start is matched by its
					// group path alone.
					SymbolArray[0] = "";
					if (TableManager.GetByteValue(DR2[j][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_LEVEL1_START)
					{
						SymbolArray[1] = DR2[j][(int)SymbolColumn.Symbol].ToString();
					}
                    else if (TableManager.GetByteValue(DR2[j][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_LEVEL1_END)
					{
						SymbolArray[1] = "";
					}
                    else if (TableManager.GetByteValue(DR2[j][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_LEVEL2_START)
					{
						SymbolArray[2] = DR2[j][(int)SymbolColumn.Symbol].ToString();
					}
                    else if (TableManager.GetByteValue(DR2[j][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_LEVEL2_END)
					{
						SymbolArray[2] = "";
					}
                    else if (TableManager.GetByteValue(DR2[j][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_SYMBOL)
					{
						SymbolArray[0] = DR2[j][(int)SymbolColumn.Symbol].ToString();
					}
                    if (TableManager.GetByteValue(DR2[j][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_LEVEL1_START ||
						TableManager.GetByteValue(DR2[j][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_LEVEL2_START ||
                        TableManager.GetByteValue(DR2[j][(int)SymbolColumn.Attribute]) == (byte)Symbol_Attribute.Attribute_SYMBOL)
					{
						if (ComposeSymbolString(SymbolArray) == device.ToString())
						{
							return TableManager.GetIntValue(DR[i][(int)SymbolSheetColumn.MachineID]);
						}
					}
				}
			}
			return -2;
		}

        public static int GetMaxID()
        {
            if (TableManager.IsInitialized)
            {
                // Finds the highest ID by sorting the main table in descending order. 0 when the
                // table is empty or not initialized.
                DataRow[] DR = TableManager.NPJTables.Symbol.Select("", SymbolColumn.ID.ToString() + " DESC");
                if (DR.Length > 0)
                {
                    return TableManager.GetIntValue(DR[0][(int)SymbolColumn.ID]);
                }
            }

            return 0;
        }

        /// <summary>
        /// Highest ID over the main table and, when another table is given, any higher ID in it.
        /// Example: a main maximum of 40 and 45 in the other table give 45.
        /// </summary>
        public static int GetMaxID( DataTable table )
        {
            int max_id = GetMaxID();
            if (table != null && !TableManager.NPJTables.Symbol.Equals(table))
            {
                DataRow[] DR = table.Select(SymbolColumn.ID.ToString() + " > " + max_id.ToString(), 
                    SymbolColumn.ID.ToString() + " DESC");
                if (DR.Length > 0)
                {
                    return TableManager.GetIntValue(DR[0][(int)SymbolColumn.ID]);
                }
            }
            return max_id;
        }

        public static int GetMaxSymbolID()
        {
            if (TableManager.IsInitialized)
            {
                DataRow[] DR = TableManager.NPJTables.Symbol.Select("", SymbolColumn.SymbolID.ToString() + " DESC");
                if (DR.Length > 0)
                {
                    return TableManager.GetIntValue(DR[0][(int)SymbolColumn.SymbolID]);
                }
            }

            return 0;
        }

        /// <summary>
        /// As GetMaxID(table), but for SymbolID.
        /// </summary>
        public static int GetMaxSymbolID( DataTable table )
        {
            int max_symbol_id = GetMaxSymbolID();
            if (table != null && !TableManager.NPJTables.Symbol.Equals(table))
            {
                DataRow[] DR = table.Select(SymbolColumn.SymbolID.ToString() + " > " + max_symbol_id.ToString(), 
                    SymbolColumn.SymbolID.ToString() + " DESC");
                if (DR.Length > 0)
                {
                    return TableManager.GetIntValue(DR[0][(int)SymbolColumn.SymbolID]);
                }
            }
            return max_symbol_id;
        }

        public static int GetMaxNumberInSheet(int SymbolSheetID)
        {
            return GetMaxNumberInSheet(SymbolSheetID, TableManager.NPJTables.Symbol);
        }

        /// <summary>
        /// Highest position in the sheet among rows whose attribute is not 4. 0 when there is none
        /// or the tables are not initialized.
        /// </summary>
        public static int GetMaxNumberInSheet(int symbol_sheet_id, DataTable table)
		{
			if (TableManager.IsInitialized)
			{
                DataRow[] DR = table.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + symbol_sheet_id.ToString()
					+ " AND " + SymbolColumn.Attribute.ToString() + " <> " + byte.Parse("4", System.Globalization.NumberFormatInfo.CurrentInfo),
					SymbolColumn.NumberInSheet.ToString() + " DESC");
				if (DR.Length > 0)
				{
					return TableManager.GetIntValue(DR[0][(int)SymbolColumn.NumberInSheet]);
				}
			}
			return 0;
		}
        /// <summary>
        /// Rows from InsertNumber on are shifted down first, except attribute 4, which AddNew shifts.
        /// AddNew then appends the row, and it is moved into the gap.
        /// </summary>
        public static DataRow Insert(int symbol_sheet_id, int InsertNumber)
		{
			// Example: with rows 1 to 5 and an attribute-4 row at 6, inserting at 3 moves rows 3
			// to 5 to 4 to 6. AddNew moves the attribute-4 row to 7 and appends the new row at 7,
			// and the new row is then set to 3.
			DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + symbol_sheet_id.ToString()
				+ " AND " + SymbolColumn.NumberInSheet.ToString() + " >= " + InsertNumber.ToString()
				+ " AND " + SymbolColumn.Attribute.ToString() + " <> " + byte.Parse("4", System.Globalization.NumberFormatInfo.CurrentInfo),
				SymbolColumn.NumberInSheet.ToString() + " DESC");
			for (int i = 0; i < DR.Length; i++)
			{
				DR[i][(int)SymbolColumn.NumberInSheet] = TableManager.GetIntValue(DR[i][(int)SymbolColumn.NumberInSheet]) + 1 ;
			}
			T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
			TSymbolSheet.SetRow(symbol_sheet_id);

			T_Symbol TSymbol = new T_Symbol();
            TSymbol.AddNew(symbol_sheet_id);
			TSymbol.NumberInSheet = InsertNumber;
			return TSymbol.Row;
		}

        /// <summary>
        /// Shifts every row from insert_number on, attribute 4 included, and adds the prepared
        /// values directly at that position. columns[0] is set to null, and a new SymbolID is drawn
        /// from the used-ID table.
        /// </summary>
        public static DataRow Insert(int symbol_sheet_id, int insert_number, object[] columns )
        {
            DataRow[] DR = TableManager.NPJTables.Symbol.Select(
                SymbolColumn.SymbolSheetID.ToString() + " = " + symbol_sheet_id.ToString()
                + " AND " + SymbolColumn.NumberInSheet.ToString() + " >= " + insert_number.ToString(),
                SymbolColumn.NumberInSheet.ToString() + " DESC");
            for (int i = 0; i < DR.Length; i++)
            {
                DR[i][(int)SymbolColumn.NumberInSheet] = TableManager.GetIntValue(DR[i][(int)SymbolColumn.NumberInSheet]) + 1;
            }
            columns[0] = null;
            T_UsedIDTable used_id_table = new T_UsedIDTable();
            used_id_table.SetRow();
            columns[1] = used_id_table.PlusSymbolID();
            columns[2] = symbol_sheet_id;
            columns[3] = insert_number;
            return TableManager.NPJTables.Symbol.Rows.Add(columns);
        }

		/// <summary>
		/// Inserts only when a row already exists at InsertNumber. Otherwise nothing is added and
		/// null is returned.
		/// </summary>
		public static DataRow SymbolInsert(int SymbolSheetID, int InsertNumber)
		{
			T_Symbol TSymbol = new T_Symbol();
			T_Symbol TSymbolTmp = new T_Symbol();
			TSymbolTmp.Row = GetRow(SymbolSheetID, InsertNumber);
			if (TSymbolTmp.Row != null)
			{
                TSymbolTmp.GetParentGroupSymbol();
                TSymbol.Row = T_Symbol.Insert(SymbolSheetID, InsertNumber);
			}
			return TSymbol.Row;
		}
		/// <summary>
		/// Removes the row at once and closes the gap by moving every later row of its sheet up by
		/// one. The later rows are selected before removal, while the removed row's sheet and
		/// position can still be read.
		/// </summary>
		public static void RemoveAt(object SymbolID)
		{
			DataRow DRS = GetRow(SymbolID);
			if (DRS != null)
			{
				DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + DRS[(int)SymbolColumn.SymbolSheetID]
					+ " AND " + SymbolColumn.NumberInSheet.ToString() + " > " + DRS[(int)SymbolColumn.NumberInSheet], SymbolColumn.NumberInSheet.ToString());
				TableManager.NPJTables.Symbol.Rows.Remove(DRS);
				for (int i = 0; i < DR.Length; i++)
				{
					DR[i][(int)SymbolColumn.NumberInSheet] = TableManager.GetIntValue(DR[i][(int)SymbolColumn.NumberInSheet]) - 1 ;
				}
			}

		}
		/// <summary>
		/// Renumbers a sheet's rows 1 to n in their current order, writing only rows whose number
		/// differs. Example: 1, 2, 4, 7 become 1, 2, 3, 4.
		/// </summary>
		public static void Pack(object SymbolSheetID)
		{
			if (SymbolSheetID.ToString() != "")
			{
				DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString(),
					SymbolColumn.NumberInSheet.ToString());
				for (int i = 0; i < DR.Length; i++)
				{
					if (TableManager.GetIntValue(DR[i][(int)SymbolColumn.NumberInSheet]) != i + 1)
					{
						DR[i][(int)SymbolColumn.NumberInSheet] = i + 1 ;
					}
				}
			}
		}

        /// <summary>
        /// Same renumbering, but the list is first cleared and then filled with a T_Symbol for
        /// every row except the sheet's first and last. GetDisplayIndex maps a row to its place in
        /// this list.
        /// </summary>
        public static void Pack(object SymbolSheetID, ArrayList t_symbol_display_array)
        {
            t_symbol_display_array.Clear();
            if (SymbolSheetID.ToString() != "")
            {
                DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString(),
                    SymbolColumn.NumberInSheet.ToString());
                for (int i = 0; i < DR.Length; i++)
                {
                    if (TableManager.GetIntValue(DR[i][(int)SymbolColumn.NumberInSheet]) != i + 1)
                    {
                        DR[i][(int)SymbolColumn.NumberInSheet] = i + 1;
                    }
                    if ( i!= 0 && i != DR.Length - 1)
                    {
                        T_Symbol t_symbol = new T_Symbol();
                        t_symbol.Row = DR[i];
                        t_symbol_display_array.Add(t_symbol);
                    }
                }
            }
        }
		#region Name check
		/// <summary>
		/// True when the exact name is already taken. Only the Symbol column is compared, not the
		/// dotted full name. A kind-0 sheet checks itself and every kind-1 sheet; a sheet of
		/// another kind checks every row of every sheet. A missing sheet gives false.
		/// </summary>
		public static bool NameCheck(string name, int SymbolSheetID)
		{
			T_SymbolSheet TSymbolSheet = new T_SymbolSheet();
			TSymbolSheet.SetRow(SymbolSheetID);
			if (TSymbolSheet.Row != null)
			{
				if (TSymbolSheet.SheetKind == 0)
				{
					DataRow[] DR = TableManager.NPJTables.SymbolSheet.Select(SymbolSheetColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString() + 
						" OR " + SymbolSheetColumn.SheetKind.ToString() + " = " + byte.Parse("1", System.Globalization.NumberFormatInfo.CurrentInfo));
					T_SymbolSheet TSymbolSheetTmp = new T_SymbolSheet();
					for (int i = 0; i < DR.Length; i++)
					{
						TSymbolSheetTmp.Row = DR[i];
						if (TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " 
							+ TSymbolSheetTmp.SymbolSheetID.ToString() + " AND " + SymbolColumn.Symbol.ToString() 
							+ " = '" + EscapeFilterValue(name) + "'").Length > 0)
						{
							return true;
						}
					}                    
				}
				else
				{
					if (TableManager.NPJTables.Symbol.Select(SymbolColumn.Symbol.ToString() + " = '" + EscapeFilterValue(name) + "'").Length > 0)
					{
						return true;
					}
				}
			}
			return false;
		}
	    public static string GetDefaultName()
		{
            return GetDefaultName("symbol");
		}
        /// <summary>
        /// Appends 1, 2, … to basename until no row in the table has that name. Example: with
        /// symbol1 and symbol2 taken, "symbol3" is returned. With the tables not initialized, the
        /// loop is skipped and the result ends in 0.
        /// </summary>
        public static string GetDefaultName(string basename)
		{
            string symbol = basename;
			int i = 0;
			bool Loop = true;
			if (TableManager.IsInitialized)
			{
				while (Loop)
				{
					i ++;
					if (TableManager.NPJTables.Symbol.Select(SymbolColumn.Symbol.ToString() + " = '" + EscapeFilterValue(symbol + i.ToString()) + "'").Length == 0)
					{
						Loop = false;
					}
				}
			}
			return symbol + i.ToString();
		}
		#endregion
		/// <summary>
		/// Joins the array from the last entry to the first with '.', skipping empty entries.
		/// Example: {"x", "", "A"} gives "A.x".
		/// </summary>
		public static string ComposeSymbolString(string[] symbolarray)
		{
			string STMP = "";
			for (int i = symbolarray.Length - 1; i >= 0; i--)
			{
                if (STMP != "" && symbolarray[i] != "")
				{
					STMP += '.'.ToString();
				}
				STMP += symbolarray[i];
			}
			return STMP;
		}

		/// <summary>
		/// Doubles single quotes for DataTable filter literals: "a'b" becomes "a''b". Null is
		/// returned unchanged.
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			if (value == null)
			{
				return value;
			}
			return value.Replace("'", "''");
		}

		#region Has group
		/// <summary>
		/// True when this sheet has any row with attribute 5 or 7. An empty ID gives false.
		/// </summary>
		public static bool HasGroup(object SymbolSheetID)
		{
			if (SymbolSheetID.ToString() != "")
			{
				DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
					+ " AND (" + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("5", System.Globalization.NumberFormatInfo.CurrentInfo) + " OR " 
					+ SymbolColumn.Attribute.ToString() + " = " + byte.Parse("7", System.Globalization.NumberFormatInfo.CurrentInfo) + ")");
				if (DR.Length > 0)
				{
					return true;
				}
			}
			return false;
		}
		#endregion
		#region Symbol name
		/// <summary>
		/// Finds the row of a sheet with attribute 2, 5 or 7 whose GetFullName equals SymbolName.
		/// Names with array indices such as "A[1].x" are matched by GetOriginalSymbolRow instead,
		/// which uses IsSymbolName.
		/// </summary>
		public static DataRow GetSymbolRow(object SymbolSheetID, string SymbolName)
		{
			if (SymbolSheetID.ToString() != "")
			{
				DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
					+ " AND (" + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("2", System.Globalization.NumberFormatInfo.CurrentInfo) +
					" OR " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("5", System.Globalization.NumberFormatInfo.CurrentInfo) + 
					" OR " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("7", System.Globalization.NumberFormatInfo.CurrentInfo) + ")");
				T_Symbol TSymbol = new T_Symbol();
				for (int i = 0; i < DR.Length; i++)
				{
					TSymbol.Row = DR[i];
					if (TSymbol.GetFullName() == SymbolName)
					{
						return DR[i];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Like GetSymbolRow, but matches with IsSymbolName, so array indices in the name are
		/// accepted.
		/// </summary>
		public static DataRow GetOriginalSymbolRow( object SymbolSheetID, string SymbolName)
		{
			if( SymbolSheetID.ToString()!="")
			{
				DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
					+ " AND (" + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("2", System.Globalization.NumberFormatInfo.CurrentInfo) +
					" OR " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("5", System.Globalization.NumberFormatInfo.CurrentInfo) + 
					" OR " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("7", System.Globalization.NumberFormatInfo.CurrentInfo) + ")");
				T_Symbol TSymbol = new T_Symbol();
				for (int i=0; i<DR.Length; i++)
				{
					TSymbol.Row = DR[i];
					if (TSymbol.IsSymbolName(SymbolName))
					{
						return DR[i];
					}
				}
			}
			return null;
		}

        /// <summary>
        /// Narrows the search to rows named like the last segment with any bracket part removed
        /// ("A.B[2].x" and "A.x[3]" both give "x"), then confirms each candidate with IsSymbolName.
        /// An empty list of sheet IDs gives null.
        /// </summary>
        public static DataRow GetOriginalSymbolRowEX(ArrayList sheet_ids, string SymbolName)
        {
            string[] root = SymbolName.Split('.');
            string name = root[root.Length - 1];

            int index1 = name.IndexOf("[");
            int index2 = name.LastIndexOf("]");

            if (index1 != -1 && index2 != -1 && index1 < index2)
            {
                name = name.Substring(0, index1);
            }

            if (sheet_ids.Count == 0)
            {
                return null;
            }
            string sel_string = "";
            // One sheet gives a simple filter. Several sheets are joined with OR inside
            // parentheses before the attribute and name conditions.
            if (sheet_ids.Count == 1)
            {
                sel_string = SymbolColumn.SymbolSheetID.ToString() + " = " + sheet_ids[0].ToString()
                    + " AND (" + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("2", System.Globalization.NumberFormatInfo.CurrentInfo) +
                    " OR " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("5", System.Globalization.NumberFormatInfo.CurrentInfo) +
                    " OR " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("7", System.Globalization.NumberFormatInfo.CurrentInfo) + ") AND " +
                    SymbolColumn.Symbol.ToString() + " = '" + EscapeFilterValue(name) + "'";
            }
            else
            {
                string sheet_string = SymbolColumn.SymbolSheetID.ToString() + " = " + sheet_ids[0].ToString();
                for (int i = 1; i < sheet_ids.Count; i++)
                {
                    sheet_string += " OR ";
                    sheet_string += SymbolColumn.SymbolSheetID.ToString() + " = " + sheet_ids[i].ToString();
                }
                sheet_string = "(" + sheet_string + ")";
                sel_string = sheet_string + 
                    " AND (" + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("2", System.Globalization.NumberFormatInfo.CurrentInfo);
                sel_string += " OR " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("5", System.Globalization.NumberFormatInfo.CurrentInfo);
                sel_string += " OR " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("7", System.Globalization.NumberFormatInfo.CurrentInfo) + ")";
                sel_string += " AND " + SymbolColumn.Symbol.ToString() + " = '" + EscapeFilterValue(name) + "'";
            }
			// A failing filter is swallowed and treated as no match.
			DataRow[] DR = null;
			try
			{
				DR = TableManager.NPJTables.Symbol.Select(sel_string);
            }
            catch (Exception)
            {
            }
			if (DR == null)
			{
				return null;
			}
			T_Symbol TSymbol = new T_Symbol();
			for (int i = 0; i < DR.Length; i++)
			{
				TSymbol.Row = DR[i];
				if (TSymbol.IsSymbolName(SymbolName))
				{
					return DR[i];
				}
			}
			return null;
        }

        public static bool ExistSymbol(object SymbolSheetID, string SymbolName)
		{
			if (GetSymbolRow(SymbolSheetID, SymbolName) != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True when the row GetSymbolRow finds is a level-one or level-two start.
		/// </summary>
		public static bool IsGroupSymbol(object SymbolSheetID, string SymbolName)
		{
			T_Symbol TSymbol = new T_Symbol();
			TSymbol.Row = GetSymbolRow(SymbolSheetID, SymbolName);
			if (TSymbol.Row != null)
			{
                if (TSymbol.Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_START ||
					TSymbol.Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_START)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// These lookups share GetSymbolRow and return 0 or an empty string when no row matches.
		/// </summary>
		public static short GetDataType(object SymbolSheetID, string SymbolName)
		{
			T_Symbol TSymbol = new T_Symbol();
			TSymbol.Row = GetSymbolRow(SymbolSheetID, SymbolName);
			if (TSymbol.Row != null)
			{
				return TSymbol.Property;
			}
			return 0;
		}

		/// <summary>
		/// Uses StartDevice, so a group name yields its first member's address.
		/// </summary>
		public static string GetDevice(object SymbolSheetID, string SymbolName)
		{
			T_Symbol TSymbol = new T_Symbol();
			TSymbol.Row = GetSymbolRow(SymbolSheetID, SymbolName);
			if (TSymbol.Row != null)
			{
				return TSymbol.StartDevice;
			}
			return "";
		}

        /// <summary>
        /// Uses EndDevice(), so a group name yields its last member's end.
        /// </summary>
        public static string GetEndDevice(object SymbolSheetID, string SymbolName)
        {
            T_Symbol TSymbol = new T_Symbol();
            TSymbol.Row = GetSymbolRow(SymbolSheetID, SymbolName);
            if (TSymbol.Row != null)
            {
                return TSymbol.EndDevice();
            }
            return "";
        }

		public static short GetSymbolCount(object SymbolSheetID, string SymbolName)
		{
			T_Symbol TSymbol = new T_Symbol();
			TSymbol.Row = GetSymbolRow(SymbolSheetID, SymbolName);
			if (TSymbol.Row != null)
			{
				return TSymbol.SymbolCount;
			}
			return 0;
		}

		/// <summary>
		/// Collects the first row whose full name is GroupName, then the rows after it up to the
		/// end row of that start's level. An empty sheet ID gives null.
		/// </summary>
		public static T_Symbol[] GetGroup(object SymbolSheetID, string GroupName)
		{
			if (SymbolSheetID.ToString() != "")
			{
				ArrayList AL = new ArrayList();
				DataRow[] DR = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SymbolSheetID.ToString()
					, SymbolColumn.NumberInSheet.ToString());				
				T_Symbol TSymbol = new T_Symbol();
				byte EndAttribute = 0;
				bool StartFlag = false;
				for (int i = 0; i < DR.Length; i++)
				{
					TSymbol.Row = DR[i];
					if(TSymbol.GetFullName() == GroupName && !StartFlag)
					{
						StartFlag = true;
						EndAttribute = TSymbol.Attribute;
						AL.Add(DR[i]);
					}
					else if(StartFlag)
					{
						AL.Add(DR[i]);
						if (EndAttribute == (byte)Symbol_Attribute.Attribute_LEVEL1_START && TSymbol.Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_END ||
							EndAttribute == (byte)Symbol_Attribute.Attribute_LEVEL2_START && TSymbol.Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_END)
						{
							break;
						}
					}
				}
				T_Symbol[] TSymbolarray = new T_Symbol[AL.Count];
				for(int i = 0; i< AL.Count; i++)
				{
					TSymbolarray[i] = new T_Symbol();
					TSymbolarray[i].Row = (DataRow)AL[i];
				}
				return TSymbolarray;
			}
			return null;
		}
		/// <summary>
		/// Same collection by SymbolID over the whole table, ordered by sheet and then position. A
		/// row that is not a group start gives null, and an unknown ID gives an empty array.
		/// </summary>
		public static T_Symbol[] GetGroup(int SymbolID)
		{
			ArrayList AL = new ArrayList();
			DataRow[] DR = TableManager.NPJTables.Symbol.Select("", SymbolColumn.SymbolSheetID.ToString() 
				 + ", " + SymbolColumn.NumberInSheet.ToString());				
			T_Symbol TSymbol = new T_Symbol();
			byte EndAttribute = 0;
			bool StartFlag = false;
			for (int i = 0; i < DR.Length; i++)
			{
				TSymbol.Row = DR[i];
				if(TSymbol.SymbolID == SymbolID)
				{
					if (TSymbol.Attribute != (byte)Symbol_Attribute.Attribute_LEVEL1_START && 
						TSymbol.Attribute != (byte)Symbol_Attribute.Attribute_LEVEL2_START)
					{
						return null;
					}
					StartFlag = true;
					EndAttribute = TSymbol.Attribute;
					AL.Add(DR[i]);
				}
				else if(StartFlag)
				{
					AL.Add(DR[i]);
					if (EndAttribute == (byte)Symbol_Attribute.Attribute_LEVEL1_START && TSymbol.Attribute == (byte)Symbol_Attribute.Attribute_LEVEL1_END ||
						EndAttribute == (byte)Symbol_Attribute.Attribute_LEVEL2_START && TSymbol.Attribute == (byte)Symbol_Attribute.Attribute_LEVEL2_END)
					{
						break;
					}
				}
			}
			T_Symbol[] TSymbolarray = new T_Symbol[AL.Count];
			for(int i = 0; i< AL.Count; i++)
			{
				TSymbolarray[i] = new T_Symbol();
				TSymbolarray[i].Row = (DataRow)AL[i];
			}
			return TSymbolarray;
		}
		/// <summary>
		/// True when, within the group, every blank or symbol row after the first has Straight 1
		/// ('+'); the first member may have any link. A row that is not a group start gives false.
		/// </summary>
		public static bool IsDimensionStraight(int SymbolID)
		{
			T_Symbol[] DimSymbolGroup = T_Symbol.GetGroup(SymbolID);
			if (DimSymbolGroup == null)
			{
				return false;
			}
			bool FirstFlag = true;
			for (int i = 0; i < DimSymbolGroup.Length; i++)
			{
				if (DimSymbolGroup[i].Attribute == (byte)Symbol_Attribute.Attribute_BLANK ||
					DimSymbolGroup[i].Attribute == (byte)Symbol_Attribute.Attribute_SYMBOL)
				{
					if (FirstFlag)
					{
						FirstFlag = false;
					}
					else if (DimSymbolGroup[i].Straight != byte.Parse("1", System.Globalization.NumberFormatInfo.CurrentInfo))
					{
						return false;
					}
				}
			}
			return true;
		}
		/// <summary>
		/// Checks every array group in the table (attribute 5 or 7 with SymbolCount above 0) with
		/// IsDimensionStraight. One failure gives false.
		/// </summary>
		public static bool CheckDimension()
		{
			DataRow[] DRDimension = TableManager.NPJTables.Symbol.Select("(" + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("5", System.Globalization.NumberFormatInfo.CurrentInfo) +
					" OR " + SymbolColumn.Attribute.ToString() + " = " + byte.Parse("7", System.Globalization.NumberFormatInfo.CurrentInfo) + ") AND + " 
				+ SymbolColumn.SymbolCount.ToString() + " > 0");
			foreach (DataRow DRow in DRDimension)
			{
				if (!IsDimensionStraight(TableManager.GetIntValue(DRow[(int)SymbolColumn.SymbolID])))
				{
					return false;
				}
			}
			return true;
		}
        /// <summary>
        /// Width class by type code: bit; 8-bit for string and byte types; 64-bit for double and
        /// DT; 32-bit for dword, float, time, time-of-day and date; and 16-bit for everything else,
        /// including unknown codes.
        /// </summary>
        public static DeviceTypeNumber GetDeviceType(short DataType)
        {
            if (DataType == (short)DataTypeNumber.BIT)
            {
                return DeviceTypeNumber.BIT;
            }
            else if (DataType == (short)DataTypeNumber.STRING ||
                DataType == (short)DataTypeNumber.BYTE_SIGNED ||
                DataType == (short)DataTypeNumber.BYTE_UNSIGNED ||
                DataType == (short)DataTypeNumber.BYTE_HEX ||
                DataType == (short)DataTypeNumber.BYTE_BCD)
            {
                return DeviceTypeNumber.BIT_8;
            }
            else if (DataType == (short)DataTypeNumber.DOUBLE ||
                DataType == (short)DataTypeNumber.DT)
            {
                return DeviceTypeNumber.BIT_64;
            }
            else if (DataType == (short)DataTypeNumber.DWORD_SIGNED ||
                     DataType == (short)DataTypeNumber.DWORD_UNSIGNED ||
                     DataType == (short)DataTypeNumber.DWORD_HEX ||
                     DataType == (short)DataTypeNumber.DWORD_BCD ||
                     DataType == (short)DataTypeNumber.FLOAT ||
                     DataType == (short)DataTypeNumber.TIME ||
                     DataType == (short)DataTypeNumber.TOD ||
                     DataType == (short)DataTypeNumber.DATE)
            {
                return DeviceTypeNumber.BIT_32;
            }
            else
            {
                return DeviceTypeNumber.BIT_16;
            }
        }
        /// <summary>
        /// Stricter variant: only bit, string, non-BCD byte, word and dword types get a width. BCD,
        /// float, double, time and other codes give OTHER.
        /// </summary>
        public static DeviceTypeNumber GetDeviceTypeStrict(short DataType)
        {
            if (DataType == (short)DataTypeNumber.BIT)
            {
                return DeviceTypeNumber.BIT;
            }
            else if (DataType == (short)DataTypeNumber.STRING ||
                DataType == (short)DataTypeNumber.BYTE_SIGNED ||
                DataType == (short)DataTypeNumber.BYTE_UNSIGNED ||
                DataType == (short)DataTypeNumber.BYTE_HEX)
            {
                return DeviceTypeNumber.BIT_8;
            }
            else if (DataType == (short)DataTypeNumber.WORD_SIGNED ||
                DataType == (short)DataTypeNumber.WORD_UNSIGNED ||
                DataType == (short)DataTypeNumber.WORD_HEX)
            {
                return DeviceTypeNumber.BIT_16;
            }
            else if (DataType == (short)DataTypeNumber.DWORD_SIGNED ||
                     DataType == (short)DataTypeNumber.DWORD_UNSIGNED ||
                     DataType == (short)DataTypeNumber.DWORD_HEX)
            {
                return DeviceTypeNumber.BIT_32;
            }
            else
            {
                return DeviceTypeNumber.OTHER;
            }

        }

        /// <summary>
        /// Maps a type code to its DEF_MAXIMIZE_NUMBER limit. Code 512, which ConvertProperty
        /// writes for unknown types, shares the 16-bit limit, and any other unlisted code gets the
        /// 32-bit limit.
        /// </summary>
        public static int GetDataTypeNumber(short data_type)
        {
            if (data_type == (short)DataTypeNumber.BIT)
            {
                return DEF_MAXIMIZE_NUMBER.MAX_BIT_SYMBOL_COUNT;
            }
            else if (data_type == (short)DataTypeNumber.WORD_SIGNED ||
                     data_type == (short)DataTypeNumber.WORD_UNSIGNED ||
                     data_type == (short)DataTypeNumber.WORD_HEX ||
                     data_type == (short)DataTypeNumber.WORD_BCD)
            {
                return DEF_MAXIMIZE_NUMBER.MAX_16bit_SYMBOL_CNT;
            }
            else if (data_type == (short)DataTypeNumber.DWORD_SIGNED ||
                     data_type == (short)DataTypeNumber.DWORD_UNSIGNED ||
                     data_type == (short)DataTypeNumber.DWORD_HEX ||
                     data_type == (short)DataTypeNumber.DWORD_BCD)
            {
                return DEF_MAXIMIZE_NUMBER.MAX_32bit_SYMBOL_CNT;
            }
            else if (data_type == (short)DataTypeNumber.FLOAT)
            {
                return DEF_MAXIMIZE_NUMBER.MAX_FLOAT_SYMBOL_CNT;
            }
            else if (data_type == (short)DataTypeNumber.DOUBLE)
            {
                return DEF_MAXIMIZE_NUMBER.MAX_DOUBLE_SYMBOL_CNT;
            }
            else if (data_type == (short)DataTypeNumber.STRING)
            {
                return DEF_MAXIMIZE_NUMBER.MAX_STRING_SYMBOL_CNT;
            }
            else if (data_type == (short)DataTypeNumber.BYTE_SIGNED ||
                     data_type == (short)DataTypeNumber.BYTE_UNSIGNED ||
                     data_type == (short)DataTypeNumber.BYTE_HEX ||
                     data_type == (short)DataTypeNumber.BYTE_BCD)
            {
                return DEF_MAXIMIZE_NUMBER.MAX_8bit_SYMBOL_CNT;
            }
            else if (data_type == (short)DataTypeNumber.TIME ||
                     data_type == (short)DataTypeNumber.TOD ||
                     data_type == (short)DataTypeNumber.DATE)
            {
                return DEF_MAXIMIZE_NUMBER.MAX_TIME_SYMBOL_CNT;
            }
            else if (data_type == (short)DataTypeNumber.DT)
            {
                return DEF_MAXIMIZE_NUMBER.MAX_DT_SYMBOL_CNT;
            }
            else if (data_type == 512)
            {
                return DEF_MAXIMIZE_NUMBER.MAX_16bit_SYMBOL_CNT;
            }
            else
            {
                return DEF_MAXIMIZE_NUMBER.MAX_32bit_SYMBOL_CNT;
            }
        }


        /// <summary>
        /// Classifies a device string. Empty text returns Device with sb untouched. Otherwise sb
        /// receives the matching symbol row from the sheet, which is reported as Group,
        /// UnknownTypeSymbol, UnknownNumberSymbol or Symbol. With no symbol, T_ConnectPLC decides
        /// between Device and InvalidString.
        /// </summary>
        public static DeviceStringState GetDeviceSymbolState(int node_id, int machine_id, string strDeviceString, short data_type, ref T_Symbol sb)
        {
            if (strDeviceString == "")
            {
                return DeviceStringState.Device;
            }
            sb = new T_Symbol();
            sb.Row = T_SymbolSheet.GetOriginalSymbolRow(node_id, machine_id, strDeviceString);
            if (sb.Row != null)
            {
                if (!sb.IsGroupEdge)
                {
                    if (sb.DataType == DataTypeNumber.UNKNOWN)
                    {
                        return DeviceStringState.UnknownTypeSymbol;
                    }
                    else
                    {
                        if (sb.DeviceCount == 0)
                        {
                            return DeviceStringState.UnknownNumberSymbol;
                        }
                        return DeviceStringState.Symbol;
                    }
                }
                return DeviceStringState.Group;
            }
            else
            {
                bool isdevice = T_ConnectPLC.IsDeviceString(node_id, machine_id, data_type, strDeviceString);
                if (isdevice)
                {
                    return DeviceStringState.Device;
                }
                else
                {
                    return DeviceStringState.InvalidString;
                }

            }
        }
        public bool CheckSymbolNumCount(string device)
        {
            if (IsSymbolNumCount(device))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 0 when the cursor state is missing or 0, otherwise 1.
        /// </summary>
        public short GetSymbolMinNum()
        {
            CursorStateInfo info = this.GetCursorStateInfo();
            if (info == null || (int)info.State == 0)
            {
                return 0;
            }

            return 1; 

        }
        /// <summary>
        /// Upper count limit by kind. Bit symbols use the plain or offset bit limit, array edges
        /// use the bit or word array limit, and word symbols use the limit for their type. Bit or
        /// word rows that fit none of these get 0. Rows that are neither bit nor word type return
        /// 1020.
        /// </summary>
        public short GetSymbolMaxNum()
        {
            if (IsBitType)
            {
                if (IsBitSymbol)
                {
                    if (!IsOffSet)
                    {
                        return DEF_MAXIMIZE_NUMBER.MAX_BIT_SYMBOL_COUNT;
                    }
                    else
                    {
                        return DEF_MAXIMIZE_NUMBER.MAX_BIT_OFFSET_SYMBOL_COUNT;
                    }
                }
                else if (IsLevel1DimentionArrayStart || IsLevel2DimentionArrayStart ||
                    IsLevel1DimentionArrayEnd || IsLevel2DimentionArrayEnd)
                {
                    return DEF_MAXIMIZE_NUMBER.MAX_BIT_ARRAY_CNT; 
                }
                else
                {
                    return 0;
                }
            }
            else if (IsWordType)
            {
                if (IsWordSymbol)
                {
                    if (DataType == DataTypeNumber.WORD_SIGNED ||
                        DataType == DataTypeNumber.WORD_UNSIGNED ||
                        DataType == DataTypeNumber.WORD_HEX ||
                        DataType == DataTypeNumber.WORD_BCD)
                    {
                        return DEF_MAXIMIZE_NUMBER.MAX_16bit_SYMBOL_CNT;
                    }
                    else if (DataType == DataTypeNumber.DWORD_SIGNED ||
                             DataType == DataTypeNumber.DWORD_UNSIGNED ||
                             DataType == DataTypeNumber.DWORD_HEX ||
                             DataType == DataTypeNumber.DWORD_HEX)
                    {
                        return DEF_MAXIMIZE_NUMBER.MAX_32bit_SYMBOL_CNT;
                    }
                    else if (DataType == DataTypeNumber.FLOAT)
                    {
                        return DEF_MAXIMIZE_NUMBER.MAX_FLOAT_SYMBOL_CNT;
                    }
                    else if (DataType == DataTypeNumber.DOUBLE)
                    {
                        return DEF_MAXIMIZE_NUMBER.MAX_DOUBLE_SYMBOL_CNT;
                    }
                    else if (DataType == DataTypeNumber.STRING)
                    {
                        return DEF_MAXIMIZE_NUMBER.MAX_STRING_SYMBOL_CNT;
                    }
                    else if (DataType == DataTypeNumber.BYTE_SIGNED ||
                             DataType == DataTypeNumber.BYTE_UNSIGNED ||
                             DataType == DataTypeNumber.BYTE_HEX ||
                             DataType == DataTypeNumber.BYTE_BCD)
                    {
                        return DEF_MAXIMIZE_NUMBER.MAX_8bit_SYMBOL_CNT;
                    }
                    else if (DataType == DataTypeNumber.TIME ||
                             DataType == DataTypeNumber.TOD ||
                             DataType == DataTypeNumber.DATE)
                    {
                        return DEF_MAXIMIZE_NUMBER.MAX_TIME_SYMBOL_CNT;
                    }
                    else if (DataType == DataTypeNumber.DT)
                    {
                        return DEF_MAXIMIZE_NUMBER.MAX_DT_SYMBOL_CNT;
                    }
                    else
                    {
                        return DEF_MAXIMIZE_NUMBER.MAX_32bit_SYMBOL_CNT;
                    }
                }
                else if (IsLevel1DimentionArrayStart || IsLevel2DimentionArrayStart ||
                    IsLevel1DimentionArrayEnd || IsLevel2DimentionArrayEnd)
                {
                    return DEF_MAXIMIZE_NUMBER.MAX_WORD_ARRAY_CNT;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 1020;
            }
        }
        /// <summary>
        /// Width in bits for offsets: 1 for bit symbols, 8 for byte and string types, 16 for words,
        /// 32 for dwords, float and time types, 64 for double and DT, and 0 for anything else.
        /// </summary>
        public int GetSymbolOffSetWidth()
        {
            if (IsBitType)
            {
                if (IsBitSymbol)
                {
                    return 1;
                }
                else
                {
                    return 0;
                }
            }
            else if (IsWordType)
            {
                if (IsWordSymbol)
                {
                    if (DataType == DataTypeNumber.WORD_SIGNED ||
                        DataType == DataTypeNumber.WORD_UNSIGNED ||
                        DataType == DataTypeNumber.WORD_HEX ||
                        DataType == DataTypeNumber.WORD_BCD)
                    {
                        return 16;
                    }
                    else if (DataType == DataTypeNumber.DWORD_SIGNED ||
                             DataType == DataTypeNumber.DWORD_UNSIGNED ||
                             DataType == DataTypeNumber.DWORD_HEX ||
                             DataType == DataTypeNumber.DWORD_BCD)
                    {
                        return 32;
                    }
                    else if (DataType == DataTypeNumber.FLOAT ||
                             DataType == DataTypeNumber.TIME ||
                             DataType == DataTypeNumber.TOD ||
                             DataType == DataTypeNumber.DATE)
                    {
                        return 32;
                    }
                    else if (DataType == DataTypeNumber.DOUBLE ||
                             DataType == DataTypeNumber.DT)
                    {
                        return 64;
                    }
                    else if (DataType == DataTypeNumber.STRING ||
                             DataType == DataTypeNumber.BYTE_SIGNED ||
                             DataType == DataTypeNumber.BYTE_UNSIGNED ||
                             DataType == DataTypeNumber.BYTE_HEX ||
                             DataType == DataTypeNumber.BYTE_BCD)
                    {
                        return 8;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Runs a new SymbolConditionAnalyzer for this sheet on every call.
        /// </summary>
        public virtual CursorStateInfo GetCursorStateInfo()
        {
            SymbolConditionAnalyzer analyzer = new SymbolConditionAnalyzer(SymbolSheetID);
            return analyzer.GetCursorState(this);
        }

        /// <summary>
        /// Asks MDC once and caches the result, null included, so a missing tag is not asked about
        /// again. After the first call the cache ignores the argument. Every caller here passes
        /// RowDevice, and the Row and Device setters clear the cache.
        /// </summary>
        private TagInfo GetTagInfo(string device)
        {
            if (device == null || device.Length == 0)
            {
                return null;
            }
            if (!this.m_tagCached)
            {
               this.m_tagInfoCache = APSTManager.MDC.GetTagInfo(this, device);
                this.m_tagCached = true;
            }
            return this.m_tagInfoCache;
        }

        /// <summary>
        /// Tag lookup cache for this instance. m_tagCached tells whether m_tagInfoCache, which may
        /// be null, is current.
        /// </summary>
        private TagInfo m_tagInfoCache = null;
        private bool m_tagCached = false;

        /// <summary>
        /// シンボルのデータタイプは有効か判定する。
        /// </summary>
        /// <returns></returns>
        public bool CheckDataType()
        {
            // No device, or a group edge, passes.
            string dev = this.RowDevice;
            if (dev == null || dev.Length <= 0 || this.IsGroupEdge)
            {
                return true;
            }
            TagInfo info = this.GetTagInfo(dev);
            // For a tag, a bit row passes whatever the tag's type; any other row must match the
            // tag's type exactly.
            if (info != null)
            {
                return this.DataType == DataTypeNumber.BIT || info.GetDataType() == this.DataType;
            }

            // Without a tag, byte, time, time-of-day, date and DT types are rejected, and every
            // other type passes.
            switch (this.DataType)
            {
                case DataTypeNumber.BYTE_SIGNED:
                case DataTypeNumber.BYTE_UNSIGNED:
                case DataTypeNumber.BYTE_HEX:
                case DataTypeNumber.BYTE_BCD:
                case DataTypeNumber.TIME:
                case DataTypeNumber.TOD:
                case DataTypeNumber.DATE:
                case DataTypeNumber.DT:
                    {
                        return false;
                    }
                default:
                    break;
            }

            return true;
        }

		[System.Diagnostics.Conditional("DEBUG")]
		public static void DumpRow(DataRow row)
		{
		}

		[System.Diagnostics.Conditional("DEBUG")]
		public static void DumpTable(DataTable table, string msg)
		{
			DataRow[] drs = table.Select();
			for(int i = 0; i < drs.Length; ++i)
			{
				DumpRow(drs[i]);
			}
		}

		private static Lw lw = new Lw("T_Symbol");
		#endregion
		#endregion
		#region member variable
		public const int MaxNumberOfArrayGroup = 4096;
		#endregion

        /// <summary>
        /// Results of GetDeviceSymbolState.
        /// </summary>
        public enum DeviceStringState : int
        {
            Device = 0,
            Group, 
            Symbol,
            UnknownTypeSymbol,
            UnknownNumberSymbol,
            InvalidString
        };

        #region GetDisplayIndex
        /// <summary>
        /// Position in the list Pack fills, which leaves out the sheet's first row: NumberInSheet 2
        /// gives 0 and 5 gives 3, and lower numbers give 0.
        /// </summary>
        public int GetDisplayIndex()
        {
            if (this.NumberInSheet >= 2)
            {
                return this.NumberInSheet - 2;
            }
            return 0;
        }
        #endregion
    }
}
