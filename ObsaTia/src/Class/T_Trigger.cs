/*
 * Wraps one row of the project's Trigger DataTable and exposes each of its columns as a typed
 * property, addressing each column by its TriggerColumn index. Every accessor first checks that a
 * row is bound and is neither Detached nor Deleted. Without such a row, getters return 0, "" or
 * false and setters do nothing, so a row must be bound through Row, SetRow or AddNew before use.
 * Most setters write only when the value differs and then raise ValueChanged. Derived members read
 * bit flags from HowToNodify, fall back to the project-wide protocol time when RetryWaitTime is 0,
 * and build localized captions from the two condition blocks (n1_ and n2_) joined by
 * LogicalExpression. Static helpers look rows up by TriggerID, find maximum IDs and generate
 * unused default names, and AddNew uses them to fill a new row with defaults.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ObsaTia.Interface;
using APSTEnv;

namespace ObsaTia.Class
{
	/// <summary>
	/// Instances hold no trigger data of their own; all state lives in the bound DataRow. Two
	/// wrappers bound to the same row therefore see each other's writes, though each raises
	/// ValueChanged only to its own listeners.
	/// </summary>
	public class T_Trigger : IRowAccess
	{

		/// <summary>
		/// The bound row, null until Row, SetRow or AddNew assigns it. Every property indexes it by
		/// TriggerColumn position, so the row must come from a table whose column order matches
		/// that enumeration, as AddNew checks by comparing column counts.
		/// </summary>
		private	DataRow  m_dr;
		/// <summary>
		/// Raised with empty EventArgs after a setter stores a value that differs from the current
		/// one. The ID and TriggerID setters write without raising it, and writes to a missing,
		/// detached or deleted row raise nothing.
		/// </summary>
		public event System.EventHandler ValueChanged;

		//--------------condition types (n1_/n2_ConditionType)--------------
		public const byte CONDITION_NOT_INIT = 0;	// no condition set
		/// <summary>
		/// Each constant is the byte value of a TriggerConditionTypeCode member, so it compares
		/// directly with n1_ConditionType and n2_ConditionType, which store the code as a byte.
		/// </summary>
		public const byte CONDITION_TIME_SPECIFIED = (byte)TriggerConditionTypeCode.SPECIFY_TIME;
		public const byte CONDITION_TIME_CYCLIC = (byte)TriggerConditionTypeCode.CYCLE_TIME;
		public const byte CONDITION_DEVICE_IS_ON = (byte)TriggerConditionTypeCode.DEVICE_THROUGH_ON;
		public const byte CONDITION_DEVICE_IS_OFF = (byte)TriggerConditionTypeCode.DEVICE_THROUGH_OFF;
		public const byte CONDITION_DEVICE_LESS_WORD_VALUE = (byte)TriggerConditionTypeCode.DEVICE_CHANGE;
		public const byte CONDITION_DEVICE_UP_EDGE = (byte)TriggerConditionTypeCode.DEVICE_BECOME_ON;
		public const byte CONDITION_DEVICE_DOWN_EDGE = (byte)TriggerConditionTypeCode.DEVICE_BECOME_OFF;
		public const byte CONDITION_DEVICE_GREATER_EQUAL = (byte)TriggerConditionTypeCode.CONDITION_THROUGH;
		public const byte CONDITION_DEVICE_LESS_EQUAL = (byte)TriggerConditionTypeCode.CONDITION_BECOME;
		public const byte CONDITION_NODE_IS_ON = (byte)TriggerConditionTypeCode.NODE_CONNECT;
		public const byte CONDITION_NODE_IS_OFF = (byte)TriggerConditionTypeCode.NODE_DISCONNECT;

		//--------------string--------------
		public static readonly string[] CompareStrings = new string[]{"=","<=",">=","<",">","<>"};

		/// <summary>
		/// Leaves the wrapper unbound. Until a row is assigned, every getter returns its default
		/// and every setter is ignored.
		/// </summary>
		public T_Trigger()
		{
		}
		/// <summary>
		/// Assigning replaces the bound row without raising ValueChanged and without checking its
		/// state. A null, detached or deleted row makes every column property fall back to its
		/// default value.
		/// </summary>
		public DataRow	Row
		{
			get
			{
				return (m_dr);
			}
			set
			{
				m_dr = value;
			}
		}
		/// <summary>
		/// The getter reads the first column of the row by position. The setter writes the
		/// TriggerColumn.ID column unconditionally, without comparing against the old value and
		/// without raising ValueChanged.
		/// </summary>
		public	int		ID
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[0]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					m_dr[(int)TriggerColumn.ID] = value;
			}
		}
		/// <summary>
		/// The lookup key used by GetRow and SetRow, and the column that CopyTo carries over.
		/// AddNew takes it from the used-ID table and copies it into ID as well. The setter writes
		/// without comparing or notifying, so changing it here does not reach ValueChanged
		/// listeners.
		/// </summary>
		public	int		TriggerID
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.TriggerID]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					m_dr[(int)TriggerColumn.TriggerID] = value;
			}
		}
		/// <summary>
		/// The setter first compares against the current getter value, so assigning the same name
		/// changes nothing and raises no event.
		/// </summary>
		public	string	TriggerName
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetStringValue(m_dr[(int)TriggerColumn.TriggerName]));

				return("");
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.TriggerName)
					{
                        // An empty name is stored as DBNull rather than as an empty string, the
                        // same way AddNew leaves its unset device strings.
                        if (value == "")
                        {
                            m_dr[(int)TriggerColumn.TriggerName] = System.DBNull.Value;
                        }
                        else
                        {
                            m_dr[(int)TriggerColumn.TriggerName] = value;
                        }
						// Listeners are notified only after the column holds the new value, so a
						// handler that reads TriggerName sees the updated name. Every other
						// changing setter in this class follows the same store-then-notify order.
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// The node that owns the trigger. TriggerNodeName resolves its display name through this
		/// ID, POWER_ON and the device condition captions show that name, and AddNew seeds
		/// n1_ConnectNodeID and n2_ConnectNodeID from it.
		/// </summary>
		public	int		TriggerNodeID
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.TriggerNodeID]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.TriggerNodeID)
					{
						m_dr[(int)TriggerColumn.TriggerNodeID] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// AddNew fills this with the default machine of the trigger node. It then copies the same
		/// value into the result, error-code, error-IP and condition device machine IDs. Later
		/// changes here are not propagated to those other columns.
		/// </summary>
		public	int		FinishDevMachineID
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.FinishDevMachineID]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.FinishDevMachineID)
					{
						m_dr[(int)TriggerColumn.FinishDevMachineID] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Stored as a short. The getter passes an explicit (short)0 along with the column value to
		/// GetShortValue.
		/// </summary>
		public short	FinishDevType
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetShortValue(m_dr[(int)TriggerColumn.FinishDevType],(short)0));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.FinishDevType)
					{
						m_dr[(int)TriggerColumn.FinishDevType] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Device written when the trigger finishes. An empty string is stored as DBNull; AddNew
		/// also starts the column at DBNull.
		/// </summary>
		public string	FinishDev
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetStringValue(m_dr[(int)TriggerColumn.FinishDev]));
				return("");
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.FinishDev)
					{
                        if (value == "")
                        {
                            m_dr[(int)TriggerColumn.FinishDev] = System.DBNull.Value;
                        }
                        else
                        {
                            m_dr[(int)TriggerColumn.FinishDev] = value;
                        }
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// FinishDevSet1 and FinishDevSet0 are views of this byte being exactly 1 or exactly 0.
		/// AddNew starts it at 1, so FinishDevSet1 reads true on a new trigger.
		/// </summary>
		public byte		FinishDevData
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.FinishDevData]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.FinishDevData)
					{
						m_dr[(int)TriggerColumn.FinishDevData] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// True only when FinishDevData is 1. Setting true writes 1 through the FinishDevData
		/// setter, which raises ValueChanged if the byte changes. Setting false does nothing, so
		/// the value is switched by setting FinishDevSet0 instead. With FinishDevData 2,
		/// FinishDevSet1 and FinishDevSet0 both read false.
		/// </summary>
		public bool FinishDevSet1
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(this.FinishDevData==1)
						return(true);
				}
				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(true==value)
						this.FinishDevData = 1;
				}
			}
		}
		/// <summary>
		/// True only when FinishDevData is 0. Setting true writes 0 through FinishDevData, and
		/// setting false leaves the byte unchanged. This gives the pair the behaviour of two radio
		/// buttons bound to one column.
		/// </summary>
		public bool FinishDevSet0
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(this.FinishDevData==0)
						return(true);
				}
				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(true==value)
						this.FinishDevData = 0;
				}
			}
		}
		/// <summary>
		/// Stored as a boolean column; AddNew starts it at false.
		/// </summary>
		public bool		FinishDevAutoOnOff
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetBoolValue(m_dr[(int)TriggerColumn.FinishDevAutoOnOff]));

				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.FinishDevAutoOnOff)
					{
						m_dr[(int)TriggerColumn.FinishDevAutoOnOff] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Machine of the result device. AddNew starts it equal to FinishDevMachineID.
		/// </summary>
		public int		ResultDevMachineID
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.ResultDevMachineID]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.ResultDevMachineID)
					{
						m_dr[(int)TriggerColumn.ResultDevMachineID] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Device that receives the result. An empty string is stored as DBNull, and a new trigger
		/// starts with DBNull.
		/// </summary>
		public string	ResultDev
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetStringValue(m_dr[(int)TriggerColumn.ResultDev]));
				return("");
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.ResultDev)
					{
                        if (value == "")
                        {
                            m_dr[(int)TriggerColumn.ResultDev] = System.DBNull.Value;
                        }
                        else
                        {
                            m_dr[(int)TriggerColumn.ResultDev] = value;
                        }
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Machine of the error-code device. AddNew starts it equal to FinishDevMachineID.
		/// </summary>
		public int		ErrCodeDevMachineID
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.ErrCodeDevMachineID]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.ErrCodeDevMachineID)
					{
						m_dr[(int)TriggerColumn.ErrCodeDevMachineID] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Device that receives an error code. It follows the same empty-to-DBNull rule as the
		/// other device strings.
		/// </summary>
		public string	ErrCodeDev
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetStringValue(m_dr[(int)TriggerColumn.ErrCodeDev]));
				return("");
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.ErrCodeDev)
					{
                        if (value == "")
                        {
                            m_dr[(int)TriggerColumn.ErrCodeDev] = System.DBNull.Value;
                        }
                        else
                        {
                            m_dr[(int)TriggerColumn.ErrCodeDev] = value;
                        }
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Machine of the error-IP-address device. AddNew starts it equal to FinishDevMachineID.
		/// </summary>
		public int		ErrIPAdrDevMachineID
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.ErrIPAdrDevMachineID]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.ErrIPAdrDevMachineID)
					{
						m_dr[(int)TriggerColumn.ErrIPAdrDevMachineID] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Device for the error IP address. An empty value is stored as DBNull, and a new trigger
		/// starts with DBNull.
		/// </summary>
		public string	ErrIPAdrDev
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetStringValue(m_dr[(int)TriggerColumn.ErrIPAdrDev]));
				return("");
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.ErrIPAdrDev)
					{
                        if (value == "")
                        {
                            m_dr[(int)TriggerColumn.ErrIPAdrDev] = System.DBNull.Value;
                        }
                        else
                        {
                            m_dr[(int)TriggerColumn.ErrIPAdrDev] = value;
                        }
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Bit field read by IsBroadCast and IsIndividual (bit value 1), ResponseCheck (bit value
		/// 2) and ErrorCodeDevType16 (bit value 16). Those flags change it through this setter, so
		/// each flag change raises ValueChanged once when the byte actually changes. AddNew starts
		/// it at 2: bit 1 clear and ResponseCheck on.
		/// </summary>
		public byte		HowToNodify
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.HowToNodify]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.HowToNodify)
					{
						m_dr[(int)TriggerColumn.HowToNodify] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// True when bit value 1 is set. Setting true ORs that bit in; setting false leaves the
		/// byte untouched, so switching back is done through IsIndividual. Example: HowToNodify 2,
		/// then IsBroadCast = true, gives 3.
		/// </summary>
		public bool		IsBroadCast
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if((this.HowToNodify & 1) > 0)
						return(true);
				}
				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value)
						this.HowToNodify |= 1;
				}
			}
		}
		/// <summary>
		/// Reads the same bit as IsBroadCast, inverted, except that with no usable row both read
		/// false. Setting true ANDs with byte.MaxValue - 1 (254, every bit but the lowest), so 3
		/// becomes 2 and the ResponseCheck and 16 bits survive. Setting false does nothing.
		/// </summary>
		public bool		IsIndividual
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if((this.HowToNodify & 1) == 0)
						return(true);
				}
				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value)
						this.HowToNodify &= (byte)(byte.MaxValue - 1);
				}
			}
		}
		/// <summary>
		/// Bit value 2. Unlike the broadcast pair, both directions are applied: true ORs in 2, and
		/// false ANDs with byte.MaxValue - 2 (253). Example: 3 becomes 1 when cleared, and 1
		/// becomes 3 when set.
		/// </summary>
		public bool		ResponseCheck
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if((this.HowToNodify & 2) > 0)
						return(true);
				}
				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value)
						this.HowToNodify |= 2;
					else
						this.HowToNodify &= (byte)(byte.MaxValue - 2);
				}
			}
		}
		/// <summary>
		/// Bit value 16, handled like ResponseCheck. True ORs in 16, and false ANDs with 239.
		/// Example: 18 becomes 2 when cleared, and the ResponseCheck bit is kept.
		/// </summary>
		public bool	ErrorCodeDevType16
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if((this.HowToNodify & 16) > 0)
						return(true);
				}
				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value)
						this.HowToNodify |= 16;
					else
						this.HowToNodify &= (byte)(byte.MaxValue - 16);
				}
			}
		}
		/// <summary>
		/// Stored as a short; AddNew starts it at 2.
		/// </summary>
		public short		RetryCount
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetShortValue(m_dr[(int)TriggerColumn.RetryCount]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.RetryCount)
					{
						m_dr[(int)TriggerColumn.RetryCount] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// A stored 0 means the project default is used. The getter then loads the project common
		/// row and returns its ProtoclTime, so an attached row reports 0 only if ProtoclTime itself
		/// is 0. The setter compares with the raw column rather than with this getter. Writing the
		/// project time while the column holds 0 therefore does store it and turns
		/// IsNetWorkWaitTime off.
		/// </summary>
		public int		RetryWaitTime
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(TableManager.GetIntValue(m_dr[(int)TriggerColumn.RetryWaitTime])==0)
					{
						// A new T_ProjectCommon is created and bound on every read of a zero
						// value, so the result follows any later change to the project-wide time.
						T_ProjectCommon ProjectCommon = new T_ProjectCommon();
						ProjectCommon.SetRow();
						return(ProjectCommon.ProtoclTime);
					}
					else
					{
						return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.RetryWaitTime]));

					}
				}
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=TableManager.GetIntValue(m_dr[(int)TriggerColumn.RetryWaitTime]))
					{
						m_dr[(int)TriggerColumn.RetryWaitTime] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// True when the stored wait time is 0, and also when no usable row is bound. Setting true
		/// stores 0 through RetryWaitTime. Setting false acts only when the column is 0: it copies
		/// the current ProtoclTime in, so the effective wait stays the same but becomes the
		/// trigger's own value. Example: column 0 and ProtoclTime 3000 give 3000 in the column
		/// after setting false.
		/// </summary>
		public bool		IsNetWorkWaitTime
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(TableManager.GetIntValue(m_dr[(int)TriggerColumn.RetryWaitTime])==0)
						return(true);
					else
						return(false);
				}
				return(true);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(true==value)
					{
						this.RetryWaitTime = 0;
					}
					else
					{
						if(TableManager.GetIntValue(m_dr[(int)TriggerColumn.RetryWaitTime])==0)
						{
							T_ProjectCommon ProjectCommon = new T_ProjectCommon();
							ProjectCommon.SetRow();
							this.RetryWaitTime = ProjectCommon.ProtoclTime;
						}
					}

				}
			}
		}
		/// <summary>
		/// The inverse of IsNetWorkWaitTime. It is false when the project default is in use and
		/// also when no row is bound, because IsNetWorkWaitTime reads true in that case.
		/// </summary>
		public bool CanTimeOutEdit
		{
			get
			{
				return(!this.IsNetWorkWaitTime);
			}
		}
		/// <summary>
		/// Byte form of a LogicalExpressionCode joining condition 1 and condition 2. When it equals
		/// None, ConditionString2 is empty whatever the n2_ fields hold, and LogicalExpString
		/// returns "". AddNew stores 0.
		/// </summary>
		public byte		LogicalExpression
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.LogicalExpression],(byte)0));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.LogicalExpression)
					{
						m_dr[(int)TriggerColumn.LogicalExpression] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// ConditionString1 switches on this value to pick its template and arguments.
		/// IsCondtion1BecomeType tests it for the two BECOME codes. AddNew starts it at 0, the
		/// CONDITION_NOT_INIT value.
		/// </summary>
		public byte			n1_ConditionType
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.n1_ConditionType]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_ConditionType)
					{
						m_dr[(int)TriggerColumn.n1_ConditionType] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Hour and minute are stored as separate bytes with no range check here. ConditionString1
		/// formats the start hour and minute for SPECIFY_TIME, while no member of this class reads
		/// the end time.
		/// </summary>
		public byte			n1_StartTime_Hour
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.n1_StartTime_Hour]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_StartTime_Hour)
					{
						m_dr[(int)TriggerColumn.n1_StartTime_Hour] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		public byte	n1_StartTime_Minute
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.n1_StartTime_Minute]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_StartTime_Minute)
					{
						m_dr[(int)TriggerColumn.n1_StartTime_Minute] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// The end hour and end minute are only stored here. AddNew starts both at 0.
		/// </summary>
		public byte	n1_EndTime_Hour
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.n1_EndTime_Hour]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_EndTime_Hour)
					{
						m_dr[(int)TriggerColumn.n1_EndTime_Hour] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		public byte n1_EndTime_Minute
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.n1_EndTime_Minute]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_EndTime_Minute)
					{
						m_dr[(int)TriggerColumn.n1_EndTime_Minute] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Stored flag with no reader elsewhere in this class; AddNew starts it at false.
		/// </summary>
		public bool		n1_LimitedTimeOffer
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetBoolValue(m_dr[(int)TriggerColumn.n1_LimitedTimeOffer]));

				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_LimitedTimeOffer)
					{
						m_dr[(int)TriggerColumn.n1_LimitedTimeOffer] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Stored flag with no reader elsewhere in this class; AddNew starts it at false.
		/// </summary>
		public bool		n1_QuickestCheck
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetBoolValue(m_dr[(int)TriggerColumn.n1_QuickestCheck]));

				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_QuickestCheck)
					{
						m_dr[(int)TriggerColumn.n1_QuickestCheck] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Formatted into the CYCLE_TIME caption. AddNew starts it at 500.
		/// </summary>
		public int		n1_CyclicTime
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.n1_CyclicTime]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_CyclicTime)
					{
						m_dr[(int)TriggerColumn.n1_CyclicTime] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Machine of the first device in condition 1. AddNew starts it equal to
		/// FinishDevMachineID.
		/// </summary>
		public int		n1_Dev1MachineID
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.n1_Dev1MachineID]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_Dev1MachineID)
					{
						m_dr[(int)TriggerColumn.n1_Dev1MachineID] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Stored as a short; AddNew starts it at 0.
		/// </summary>
		public short n1_Dev1Type
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetShortValue(m_dr[(int)TriggerColumn.n1_Dev1Type]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_Dev1Type)
					{
						m_dr[(int)TriggerColumn.n1_Dev1Type] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// The device named in every device and comparison caption of condition 1. It is passed
		/// right after the node name when the template is formatted.
		/// </summary>
		public string n1_Dev1
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetStringValue(m_dr[(int)TriggerColumn.n1_Dev1]));
				return("");
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_Dev1)
					{
                        if (value == "")
                        {
                            m_dr[(int)TriggerColumn.n1_Dev1] = System.DBNull.Value;
                        }
                        else
                        {
                            m_dr[(int)TriggerColumn.n1_Dev1] = value;
                        }
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Counts only together with a BECOME condition type, through
		/// IsCondition1BecomeTypeAndAutoOnOff.
		/// </summary>
		public bool n1_Dev1AutoOnOff
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetBoolValue(m_dr[(int)TriggerColumn.n1_Dev1AutoOnOff]));

				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_Dev1AutoOnOff)
					{
						m_dr[(int)TriggerColumn.n1_Dev1AutoOnOff] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Index into CompareStrings: 0 "=", 1 "&lt;=", 2 "&gt;=", 3 "&lt;", 4 "&gt;", 5
		/// "&lt;&gt;". A value of 6 or more leaves the caption's operator empty instead of
		/// throwing.
		/// </summary>
		public byte	n1_Comparison
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.n1_Comparison]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_Comparison)
					{
						m_dr[(int)TriggerColumn.n1_Comparison] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Machine of the second device in condition 1. AddNew starts it equal to
		/// FinishDevMachineID.
		/// </summary>
		public	int		n1_Dev2MachineID
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.n1_Dev2MachineID]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_Dev2MachineID)
					{
						m_dr[(int)TriggerColumn.n1_Dev2MachineID] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}

		/// <summary>
		/// The right-hand operand shown in comparison captions when n1_ConstFlag is false.
		/// </summary>
		public string		n1_Dev2
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetStringValue(m_dr[(int)TriggerColumn.n1_Dev2]));
				return("");
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_Dev2)
					{
                        if (value == "")
                        {
                            m_dr[(int)TriggerColumn.n1_Dev2] = System.DBNull.Value;
                        }
                        else
                        {
                            m_dr[(int)TriggerColumn.n1_Dev2] = value;
                        }
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Chooses the comparison's right-hand side in captions: true uses n1_ConstData, false uses
		/// n1_Dev2.
		/// </summary>
		public bool	n1_ConstFlag
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetBoolValue(m_dr[(int)TriggerColumn.n1_ConstFlag]));

				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value != this.n1_ConstFlag)
					{
						m_dr[(int)TriggerColumn.n1_ConstFlag] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// The constant is kept as text, not as a number, and an empty value is stored as DBNull.
		/// </summary>
		public string	n1_ConstData
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetStringValue(m_dr[(int)TriggerColumn.n1_ConstData]));

				return("");
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					// Like the other setters, this one raises ValueChanged after changing the
					// column.
					if(value!=this.n1_ConstData)
					{
                        if (value == "")
                        {
                            m_dr[(int)TriggerColumn.n1_ConstData] = System.DBNull.Value;
                        }
                        else
                        {
                            m_dr[(int)TriggerColumn.n1_ConstData] = value;
                        }
                        if (this.ValueChanged != null)
							this.ValueChanged(this,new System.EventArgs());
                    }
				}
			}
		}
		/// <summary>
		/// The node whose connection NODE_CONNECT and NODE_DISCONNECT describe. ConditionString1
		/// resolves its display name through T_NodeProperty. AddNew defaults it to the trigger's
		/// own node.
		/// </summary>
		public int n1_ConnectNodeID
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.n1_ConnectNodeID]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n1_ConnectNodeID)
					{
						m_dr[(int)TriggerColumn.n1_ConnectNodeID] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// The second condition block mirrors the n1_ fields one for one. It appears in captions
		/// only while LogicalExpression is not None.
		/// </summary>
		public byte			n2_ConditionType
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.n2_ConditionType]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_ConditionType)
					{
						m_dr[(int)TriggerColumn.n2_ConditionType] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// The start hour and start minute are formatted for SPECIFY_TIME in ConditionString2. The
		/// end time that follows is only stored.
		/// </summary>
		public byte			n2_StartTime_Hour
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.n2_StartTime_Hour]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_StartTime_Hour)
					{
						m_dr[(int)TriggerColumn.n2_StartTime_Hour] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		public byte	n2_StartTime_Minute
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.n2_StartTime_Minute]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_StartTime_Minute)
					{
						m_dr[(int)TriggerColumn.n2_StartTime_Minute] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		public byte	n2_EndTime_Hour
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.n2_EndTime_Hour]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_EndTime_Hour)
					{
						m_dr[(int)TriggerColumn.n2_EndTime_Hour] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		public byte n2_EndTime_Minute
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.n2_EndTime_Minute]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_EndTime_Minute)
					{
						m_dr[(int)TriggerColumn.n2_EndTime_Minute] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		public bool		n2_LimitedTimeOffer
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetBoolValue(m_dr[(int)TriggerColumn.n2_LimitedTimeOffer]));

				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_LimitedTimeOffer)
					{
						m_dr[(int)TriggerColumn.n2_LimitedTimeOffer] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		public bool		n2_QuickestCheck
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetBoolValue(m_dr[(int)TriggerColumn.n2_QuickestCheck]));

				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_QuickestCheck)
					{
						m_dr[(int)TriggerColumn.n2_QuickestCheck] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Formatted into the CYCLE_TIME caption of condition 2. AddNew starts it at 500, the same
		/// default as condition 1.
		/// </summary>
		public int		n2_CyclicTime
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.n2_CyclicTime]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_CyclicTime)
					{
						m_dr[(int)TriggerColumn.n2_CyclicTime] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}

		public int		n2_Dev1MachineID
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.n2_Dev1MachineID]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_Dev1MachineID)
					{
						m_dr[(int)TriggerColumn.n2_Dev1MachineID] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		public short n2_Dev1Type
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetShortValue(m_dr[(int)TriggerColumn.n2_Dev1Type]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_Dev1Type)
					{
						m_dr[(int)TriggerColumn.n2_Dev1Type] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Device named in condition 2's captions. An empty value is stored as DBNull.
		/// </summary>
		public string n2_Dev1
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetStringValue(m_dr[(int)TriggerColumn.n2_Dev1]));
				return("");
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_Dev1)
					{
                        if (value == "")
                        {
                            m_dr[(int)TriggerColumn.n2_Dev1] = System.DBNull.Value;
                        }
                        else
                        {
                            m_dr[(int)TriggerColumn.n2_Dev1] = value;
                        }
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Checked together with a BECOME type by IsCondition2BecomeTypeAndAutoOnOff.
		/// </summary>
		public bool n2_Dev1AutoOnOff
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetBoolValue(m_dr[(int)TriggerColumn.n2_Dev1AutoOnOff]));

				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_Dev1AutoOnOff)
					{
						m_dr[(int)TriggerColumn.n2_Dev1AutoOnOff] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Same CompareStrings indexing as n1_Comparison. An out-of-range value gives an empty
		/// operator.
		/// </summary>
		public byte	n2_Comparison
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetByteValue(m_dr[(int)TriggerColumn.n2_Comparison]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_Comparison)
					{
						m_dr[(int)TriggerColumn.n2_Comparison] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		public	int		n2_Dev2MachineID
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.n2_Dev2MachineID]));

				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_Dev2MachineID)
					{
						m_dr[(int)TriggerColumn.n2_Dev2MachineID] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}

		public string		n2_Dev2
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetStringValue(m_dr[(int)TriggerColumn.n2_Dev2]));
				return("");
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_Dev2)
					{
                        if (value == "")
                        {
                            m_dr[(int)TriggerColumn.n2_Dev2] = System.DBNull.Value;
                        }
                        else
                        {
                            m_dr[(int)TriggerColumn.n2_Dev2] = value;
                        }
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// True selects n2_ConstData and false selects n2_Dev2 as the right-hand side of condition
		/// 2's comparison caption.
		/// </summary>
		public bool	n2_ConstFlag
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetBoolValue(m_dr[(int)TriggerColumn.n2_ConstFlag]));

				return(false);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value != this.n2_ConstFlag)
					{
						m_dr[(int)TriggerColumn.n2_ConstFlag] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		public string	n2_ConstData
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetStringValue(m_dr[(int)TriggerColumn.n2_ConstData]));

				return("");
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_ConstData)
					{
                        if (value == "")
                        {
                            m_dr[(int)TriggerColumn.n2_ConstData] = System.DBNull.Value;
                        }
                        else
                        {
                            m_dr[(int)TriggerColumn.n2_ConstData] = value;
                        }
                        if (this.ValueChanged != null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// Node named in condition 2's NODE_CONNECT and NODE_DISCONNECT captions. AddNew defaults
		/// it to the trigger node.
		/// </summary>
		public int n2_ConnectNodeID
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.n2_ConnectNodeID]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=this.n2_ConnectNodeID)
					{
						m_dr[(int)TriggerColumn.n2_ConnectNodeID] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		//----------Property--------------
		public string TriggerNodeName
		{
			get
			{
				// Only a null row is checked here. A detached or deleted row makes TriggerNodeID
				// return 0, so the lookup is made with ID 0. A fresh T_NodeProperty is bound on
				// each read, and "" is returned when no node row matches.
				if(m_dr!=null)
				{
					T_NodeProperty TriggerNodeProperty = new T_NodeProperty();
					TriggerNodeProperty.SetRow(this.TriggerNodeID);
					if(TriggerNodeProperty.Row!=null)
						return(TriggerNodeProperty.My);
				}
				return("");
			}
		}
		/// <summary>
		/// Builds a localized caption by loading the template for n1_ConditionType from
		/// StringManager and filling it with string.Format. Arguments are the node name for
		/// POWER_ON, hour then minute for SPECIFY_TIME, node name then device for the device types,
		/// and node name, device, compare value and operator for the comparison types. A type not
		/// listed in the switch leaves the caption "".
		/// </summary>
		public string ConditionString1
		{
			get
			{
				if(m_dr!=null)
				{
					T_NodeProperty NodeProperty = new T_NodeProperty();
					string StringPhrase = "";
					string CompareValue = "";
					string CompareString = "";

					byte TriggerFlash =  n1_ConditionType;
					switch(TriggerFlash)
					{
						case	(byte)TriggerConditionTypeCode.Power_ON:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_POWER_ON);
							StringPhrase = string.Format(StringPhrase,TriggerNodeName);
							break;
						case	(byte)TriggerConditionTypeCode.SPECIFY_TIME:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_SPECIFY_TIME);
							StringPhrase = string.Format(StringPhrase,n1_StartTime_Hour.ToString(),n1_StartTime_Minute.ToString());
							break;
						case	(byte)TriggerConditionTypeCode.CYCLE_TIME:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_CYCLE_TIME);
							StringPhrase = string.Format(StringPhrase,n1_CyclicTime.ToString());
							break;
						case	(byte)TriggerConditionTypeCode.DEVICE_THROUGH_ON:	
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_DEVICE_THROUGH_ON);
							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n1_Dev1);
							break;
						case  (byte)TriggerConditionTypeCode.DEVICE_THROUGH_OFF:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_DEVICE_THROUGH_OFF);
							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n1_Dev1);
							break;
						case	(byte)TriggerConditionTypeCode.DEVICE_CHANGE:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_DEVICE_CHANGE);
							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n1_Dev1);
							break;
						case	(byte)TriggerConditionTypeCode.DEVICE_BECOME_ON:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_DEVICE_BECOME_ON);
							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n1_Dev1);
							break;
						case	(byte)TriggerConditionTypeCode.DEVICE_BECOME_OFF:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_DEVICE_BECOME_OFF);
							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n1_Dev1);
							break;
						case	(byte)TriggerConditionTypeCode.CONDITION_THROUGH:

							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_CONDITION_THROUGH);
							// Example: n1_ConstFlag false, n1_Dev2 "X" and n1_Comparison 1 give
							// CompareValue "X" and CompareString "<=".
							CompareValue = n1_ConstFlag ? n1_ConstData  : n1_Dev2;
							// n1_Comparison is a byte, so only the upper bound can fail. An index
							// of 6 or more leaves the operator "".
							if((n1_Comparison>=0)&&(n1_Comparison<CompareStrings.Length))
								CompareString = CompareStrings[n1_Comparison];

							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n1_Dev1,CompareValue,CompareString);
							break;
						case	(byte)TriggerConditionTypeCode.CONDITION_BECOME:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_CONDITION_BECOME);
							CompareValue = n1_ConstFlag ? n1_ConstData : n1_Dev2;
							if((n1_Comparison >= 0) && (n1_Comparison < CompareStrings.Length))
								CompareString = CompareStrings[n1_Comparison];
							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n1_Dev1,CompareValue,CompareString);
							break;
						case	(byte)TriggerConditionTypeCode.NODE_CONNECT:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_NODE_CONNECT);
							// The connect node's display name is looked up through a
							// T_NodeProperty created once for this caption.
							NodeProperty.SetRow(n1_ConnectNodeID);
							StringPhrase = string.Format(StringPhrase,NodeProperty.My);
							break;
						case	(byte)TriggerConditionTypeCode.NODE_DISCONNECT:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_NODE_DISCONNECT);
							NodeProperty.SetRow(n1_ConnectNodeID);
							StringPhrase = string.Format(StringPhrase,NodeProperty.My);
							break;
					}
					return(StringPhrase);
				}
				return("");
			}
		}
		/// <summary>
		/// Same switch as ConditionString1 but over the n2_ fields. It is reached only when a row
		/// is bound and LogicalExpression is not None.
		/// </summary>
		public string ConditionString2
		{
			get
			{
				// Returns "" whenever LogicalExpression is None, so n2_ values left over after
				// switching back to None never show in captions.
				if(m_dr!=null && LogicalExpression!=(Byte)LogicalExpressionCode.None)
				{
					string StringPhrase = "";
					string CompareValue = "";
					string CompareString = "";
					T_NodeProperty NodeProperty = new T_NodeProperty();

					byte TriggerFlash =  n2_ConditionType;
					switch(TriggerFlash)
					{
						case	(byte)TriggerConditionTypeCode.Power_ON:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_POWER_ON);
							StringPhrase = string.Format(StringPhrase,TriggerNodeName);
							break;
						case	(byte)TriggerConditionTypeCode.SPECIFY_TIME:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_SPECIFY_TIME);
							StringPhrase = string.Format(StringPhrase,n2_StartTime_Hour.ToString(),n2_StartTime_Minute.ToString());
							break;
						case	(byte)TriggerConditionTypeCode.CYCLE_TIME:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_CYCLE_TIME);
							StringPhrase = string.Format(StringPhrase,n2_CyclicTime.ToString());
							break;
						case	(byte)TriggerConditionTypeCode.DEVICE_THROUGH_ON:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_DEVICE_THROUGH_ON);
							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n2_Dev1);
							break;
						case  (byte)TriggerConditionTypeCode.DEVICE_THROUGH_OFF:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_DEVICE_THROUGH_OFF);
							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n2_Dev1);
							break;
						case	(byte)TriggerConditionTypeCode.DEVICE_CHANGE:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_DEVICE_CHANGE);
							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n2_Dev1);
							break;
						case	(byte)TriggerConditionTypeCode.DEVICE_BECOME_ON:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_DEVICE_BECOME_ON);
							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n2_Dev1);
							break;
						case	(byte)TriggerConditionTypeCode.DEVICE_BECOME_OFF:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_DEVICE_BECOME_OFF);
							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n2_Dev1);
							break;
						case	(byte)TriggerConditionTypeCode.CONDITION_THROUGH:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_CONDITION_THROUGH);
							// Right-hand operand for condition 2: the constant text when
							// n2_ConstFlag is set, otherwise n2_Dev2.
							CompareValue = n2_ConstFlag ? n2_ConstData : n2_Dev2;
							if((n2_Comparison>=0)&&(n2_Comparison<CompareStrings.Length))
								CompareString = CompareStrings[n2_Comparison];
							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n2_Dev1,CompareValue,CompareString);
							break;
						case	(byte)TriggerConditionTypeCode.CONDITION_BECOME:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_CONDITION_BECOME);
							CompareValue = n2_ConstFlag ? n2_ConstData : n2_Dev2;
							if((n2_Comparison >= 0) && (n2_Comparison < CompareStrings.Length))
								CompareString = CompareStrings[n2_Comparison];
							StringPhrase = string.Format(StringPhrase,TriggerNodeName,n2_Dev1,CompareValue,CompareString);
							break;
						case	(byte)TriggerConditionTypeCode.NODE_CONNECT:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_NODE_CONNECT);
							NodeProperty.SetRow(n2_ConnectNodeID);
							StringPhrase = string.Format(StringPhrase,NodeProperty.My);
							break;
						case	(byte)TriggerConditionTypeCode.NODE_DISCONNECT:
							StringPhrase = StringManager.GetString((KeyString)SMK.TRIGGER_STRING_NODE_DISCONNECT);
							NodeProperty.SetRow(n2_ConnectNodeID);
							StringPhrase = string.Format(StringPhrase,NodeProperty.My);
							break;
					}
					return(StringPhrase);
				}
				return("");
			}
		}
		public string LogicalExpString
		{
			get
			{
				// Codes other than None, AND and OR fall through to "", as does a null row.
				if(m_dr!=null)
				{
					switch(this.LogicalExpression)
					{
						case (byte)LogicalExpressionCode.None:  return("");
						case (byte)LogicalExpressionCode.AND: return(StringManager.GetString(SMK.TRIGGER_CONDITION_AND));
						case (byte)LogicalExpressionCode.OR: return(StringManager.GetString(SMK.TRIGGER_CONDITION_OR));
					}
				}
				return("");
			}
		}
		public string TriggerFlashFormulaCaption
		{
			get
			{
				// The joiner is inserted only when the second condition produced text. Example:
				// captions A and B with AND give "A AND B" (the word comes from StringManager).
				// When LogicalExpression is None or the second type has no template, only A is
				// returned.
				string StringPhrase1 = ConditionString1;
				string StringPhrase2 = ConditionString2;
				if(StringPhrase2!="")
				{
					return(ConditionString1 + " " + LogicalExpString + " " + ConditionString2);
				}
				return(ConditionString1);
			}

		}
		//Timeout
		public int TransferTimeout
		{
			// Stored as an int. AddNew starts it at 0, which IsUseTransferTimeout reads as not
			// used.
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					return(TableManager.GetIntValue(m_dr[(int)TriggerColumn.TransferTimeout]));
				return(0);
			}
			set
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value!=TableManager.GetIntValue(m_dr[(int)TriggerColumn.TransferTimeout]))
					{
						m_dr[(int)TriggerColumn.TransferTimeout] = value;
						if(this.ValueChanged!=null)
							this.ValueChanged(this,new System.EventArgs());
					}
				}
			}
		}
		/// <summary>
		/// False only for an attached row whose TransferTimeout is 0. It reads true when no usable
		/// row is bound.
		/// </summary>
		public bool		IsUseTransferTimeout
		{
			get
			{
				if(m_dr!=null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(TableManager.GetIntValue(m_dr[(int)TriggerColumn.TransferTimeout])==0)
						return(false);
					else
						return(true);
				}
				return(true);
			}
		}
		//----------Function--------------
		public void SetRow(object TriggerID)
		{
			// Binds the first Trigger row whose TriggerID matches, or null when none does or when
			// the tables are not initialized. After a null result every property returns its
			// default.
			Row = GetRow(TriggerID);
		}
		/// <summary>
		/// DataRow.Delete marks an existing row Deleted and detaches a row still in the Added
		/// state. The wrapper keeps the reference either way, but every guarded accessor then
		/// treats the row as absent.
		/// </summary>
		public void Delete()
		{
			if(m_dr!=null)
				m_dr.Delete();
		}
		/// <summary>
		/// Adds the new row to the project's Trigger table and draws the new TriggerID from the
		/// project's used-ID table.
		/// </summary>
		public	void AddNew()
		{
			AddNew(TableManager.NPJTables.Trigger,TableManager.NPJTables.UsedIDTable);
		}
		/// <summary>
		/// Builds a complete value array for a new trigger and adds it to table, then binds the
		/// wrapper to the new row. Nothing happens unless the tables are initialized and table has
		/// as many columns as the project Trigger table; m_dr then keeps its previous row.
		/// </summary>
		public	void AddNew(DataTable table,System.Data.DataTable used_id_table)
		{
			if(TableManager.IsInitialized)
			{
				if(TableManager.NPJTables.Trigger.Columns.Count == table.Columns.Count)
				{
					// Values are placed by TriggerColumn index so the array lines up with the
					// table's column order. Rows.Add maps array positions to columns, so each
					// column needs a slot in the array.
					object[]	objs = new object[table.Columns.Count];

					// With an auto-increment key, a seed of 0 is raised to 1 and the slot is left
					// null for the table to fill. Otherwise the next key is one past the current
					// maximum: 41 when the largest ID is 40, or 1 for an empty table.
					if(table.Columns[0].AutoIncrement)
					{
						if(table.Columns[0].AutoIncrementSeed == 0)
							table.Columns[0].AutoIncrementSeed = 1;
						objs[(int)TriggerColumn.ID] = null;
					}
					else
					{
						objs[(int)TriggerColumn.ID] = GetMaxID(table)+1;
					}
					
					// PlusTriggerID on the bound used-ID table supplies the new TriggerID.
					T_UsedIDTable t_used_id = new T_UsedIDTable();
					t_used_id.SetRow(used_id_table);
					objs[(int)TriggerColumn.TriggerID] = t_used_id.PlusTriggerID();
                    // The ID slot is then overwritten with that TriggerID, so a new row ends up
                    // with ID equal to TriggerID whichever branch ran above.
                    objs[(int)TriggerColumn.ID] = objs[(int)TriggerColumn.TriggerID]; 
					// The first free "TriggerN" name: Trigger3 when Trigger1 and Trigger2 already
					// exist.
					objs[(int)TriggerColumn.TriggerName] = GetDefaultName();
					objs[(int)TriggerColumn.TriggerNodeID] = T_NodeProperty.GetDefaultNodeID();
					// The finish device's machine defaults to the default machine of the default
					// node chosen on the line above. The statements that follow copy it into every
					// other machine-ID column so that a new trigger refers to one machine
					// throughout.
					objs[(int)TriggerColumn.FinishDevMachineID] = T_ConnectPLC.GetDefaultMachineID((int)objs[(int)TriggerColumn.TriggerNodeID]);
					objs[(int)TriggerColumn.FinishDevType] = (Int16)0;
					objs[(int)TriggerColumn.FinishDev] = System.DBNull.Value;
					objs[(int)TriggerColumn.FinishDevData] = 1;
					objs[(int)TriggerColumn.FinishDevAutoOnOff] = false;
                    
                    objs[(int)TriggerColumn.ResultDevMachineID] = objs[(int)TriggerColumn.FinishDevMachineID];
					objs[(int)TriggerColumn.ResultDev] = System.DBNull.Value;
                    objs[(int)TriggerColumn.ErrCodeDevMachineID] = objs[(int)TriggerColumn.FinishDevMachineID];
					objs[(int)TriggerColumn.ErrCodeDev] = System.DBNull.Value;

                    objs[(int)TriggerColumn.ErrIPAdrDevMachineID] = objs[(int)TriggerColumn.FinishDevMachineID];
					objs[(int)TriggerColumn.ErrIPAdrDev] = System.DBNull.Value;

                    // 2 sets only the ResponseCheck bit, so the new trigger starts with
                    // IsIndividual and ResponseCheck true.
                    objs[(int)TriggerColumn.HowToNodify] = 2;
					objs[(int)TriggerColumn.RetryCount] = 2;
					// 0 means the project-wide protocol time is used (IsNetWorkWaitTime true).
					objs[(int)TriggerColumn.RetryWaitTime] = 0;
					
					objs[(int)TriggerColumn.LogicalExpression] = (byte)0;

					// Condition 1 starts at CONDITION_NOT_INIT with its time fields at 0 and its
					// flags false.
					objs[(int)TriggerColumn.n1_ConditionType] = (byte)0;
					objs[(int)TriggerColumn.n1_StartTime_Hour] = 0;
					objs[(int)TriggerColumn.n1_StartTime_Minute] = 0;
					objs[(int)TriggerColumn.n1_EndTime_Hour] = 0;
					objs[(int)TriggerColumn.n1_EndTime_Minute] = 0;
					objs[(int)TriggerColumn.n1_LimitedTimeOffer] = false;
					objs[(int)TriggerColumn.n1_QuickestCheck] = false;

					objs[(int)TriggerColumn.n1_CyclicTime] = 500;

					objs[(int)TriggerColumn.n1_Dev1MachineID] = objs[(int)TriggerColumn.FinishDevMachineID];
					objs[(int)TriggerColumn.n1_Dev1Type] = (Int16)0;
					objs[(int)TriggerColumn.n1_Dev1] = System.DBNull.Value;
					objs[(int)TriggerColumn.n1_Dev1AutoOnOff] = false;

					objs[(int)TriggerColumn.n1_Comparison] = 0;

					objs[(int)TriggerColumn.n1_Dev2MachineID] = objs[(int)TriggerColumn.FinishDevMachineID];
					objs[(int)TriggerColumn.n1_Dev2] = System.DBNull.Value;
					objs[(int)TriggerColumn.n1_ConstFlag] = false;
					objs[(int)TriggerColumn.n1_ConstData] = System.DBNull.Value;

					// Both connect-node defaults point at the trigger's own node.
					objs[(int)TriggerColumn.n1_ConnectNodeID] = objs[(int)TriggerColumn.TriggerNodeID];

					objs[(int)TriggerColumn.n2_ConditionType] = (byte)0;
					objs[(int)TriggerColumn.n2_StartTime_Hour] = 0;
					objs[(int)TriggerColumn.n2_StartTime_Minute] = 0;
					objs[(int)TriggerColumn.n2_EndTime_Hour] = 0;
					objs[(int)TriggerColumn.n2_EndTime_Minute] = 0;
					objs[(int)TriggerColumn.n2_LimitedTimeOffer] = false;
					objs[(int)TriggerColumn.n2_QuickestCheck] = false;

					objs[(int)TriggerColumn.n2_CyclicTime] = 0;
					// The later assignment is the one stored, so condition 2 also starts with a
					// cyclic time of 500.
					objs[(int)TriggerColumn.n2_CyclicTime] = 500;

					objs[(int)TriggerColumn.n2_Dev1MachineID] = objs[(int)TriggerColumn.FinishDevMachineID];
					objs[(int)TriggerColumn.n2_Dev1Type] = (Int16)0;
					objs[(int)TriggerColumn.n2_Dev1] = System.DBNull.Value;
					objs[(int)TriggerColumn.n2_Dev1AutoOnOff] = false;

					objs[(int)TriggerColumn.n2_Comparison] = 0;

					objs[(int)TriggerColumn.n2_Dev2MachineID] = objs[(int)TriggerColumn.FinishDevMachineID];
					objs[(int)TriggerColumn.n2_Dev2] = System.DBNull.Value;
					objs[(int)TriggerColumn.n2_ConstFlag] = false;
					objs[(int)TriggerColumn.n2_ConstData] = System.DBNull.Value;

					objs[(int)TriggerColumn.n2_ConnectNodeID] = objs[(int)TriggerColumn.TriggerNodeID];
					// 0 leaves IsUseTransferTimeout false on a new trigger.
					objs[(int)TriggerColumn.TransferTimeout] = 0;

					// Rows.Add appends the row in the Added state and returns it. Binding to it
					// lets the property setters be used immediately afterwards.
					m_dr = table.Rows.Add(objs);
				}
			}
		}
		/// <summary>
		/// Copies this row's values into target column by column, stopping at the shorter of the
		/// two item arrays. Only ID is skipped, so the target keeps its own key while taking this
		/// trigger's TriggerID and every other value. Nothing is copied when either row is null,
		/// and the method returns false on every path.
		/// </summary>
		public	bool CopyTo(DataRow target)
		{
			if(this.Row!=null && target!=null)
			{
				for(int i = 0;(i<this.Row.ItemArray.Length)&&(i<target.ItemArray.Length);i++)
				{
					// The ID column is the only index that matches neither branch; every other
					// column, TriggerID included, is assigned.
					if((i!=(int)TriggerColumn.ID)&&(i!=(int)TriggerColumn.TriggerID))
						target[i] = this.Row[i];	
					else if(i==(int)TriggerColumn.TriggerID)
						target[i] = this.Row[i];
				}
			}
			return(false);
		}
		/// <summary>
		/// True when condition 1 is an edge type, DEVICE_BECOME_ON or DEVICE_BECOME_OFF. With no
		/// usable row, n1_ConditionType reads 0 and the result depends on those codes' values.
		/// </summary>
		public bool IsCondtion1BecomeType()
		{
			if((this.n1_ConditionType == (byte)TriggerConditionTypeCode.DEVICE_BECOME_ON) || (this.n1_ConditionType == (byte)TriggerConditionTypeCode.DEVICE_BECOME_OFF))
				return(true);
			return(false);
		}
		/// <summary>
		/// Same test as IsCondtion1BecomeType, applied to n2_ConditionType.
		/// </summary>
		public bool IsCondtion2BecomeType()
		{
			if((this.n2_ConditionType == (byte)TriggerConditionTypeCode.DEVICE_BECOME_ON) || (this.n2_ConditionType == (byte)TriggerConditionTypeCode.DEVICE_BECOME_OFF))
				return(true);
			return(false);
		}
		/// <summary>
		/// True only when condition 1 is a BECOME type and n1_Dev1AutoOnOff is also set.
		/// </summary>
		public bool IsCondition1BecomeTypeAndAutoOnOff()
		{
			if(this.IsCondtion1BecomeType() == true && this.n1_Dev1AutoOnOff == true)
				return(true);
			return(false);
		}
		/// <summary>
		/// The condition 2 counterpart, combining IsCondtion2BecomeType with n2_Dev1AutoOnOff.
		/// </summary>
		public bool IsCondition2BecomeTypeAndAutoOnOff()
		{
			if(this.IsCondtion2BecomeType() == true && this.n2_Dev1AutoOnOff == true)
				return(true);
			return(false);
		}
		//---------Static Function-------------------------
		public static DataRow	GetRow(object trigger_id)
		{
			// A null ID, an ID whose text is empty, or uninitialized tables give null without
			// querying.
			if(trigger_id!=null)
			{
				if((true==TableManager.IsInitialized)&&(trigger_id.ToString()!=""))
				{
					// The ID's text goes unquoted into a DataTable.Select filter such as
					// "TriggerID = 5", so it must be numeric text. When several rows match, the
					// first is returned.
					DataRow[]	drs = TableManager.NPJTables.Trigger.Select(TriggerColumn.TriggerID.ToString()+" = "+trigger_id.ToString());
					if(drs.Length > 0)
					{
						return(drs[0]);
					}
				}
			}
			return(null);
		}
        public static int GetMaxID()
        {
            if (TableManager.IsInitialized)
            {
                // Sorting every row by ID descending and taking the first gives the maximum. It
                // reads that row's first column and returns 0 for an empty table or uninitialized
                // tables.
                DataRow[] drs = TableManager.NPJTables.Trigger.Select("", TriggerColumn.ID.ToString() + " DESC");
                if (drs.Length > 0)
                {
                    return (TableManager.GetIntValue(drs[0][0]));
                }
            }
            return (0);
        }
        public static int GetMaxID(System.Data.DataTable table)
        {
            if (TableManager.IsInitialized)
            {
                // Only the IsInitialized check looks at the project tables; the rows come from the
                // table passed in, as AddNew needs for tables other than the project one.
                DataRow[] drs = table.Select("", TriggerColumn.ID.ToString() + " DESC");
                if (drs.Length > 0)
                {
                    return (TableManager.GetIntValue(drs[0][0]));
                }
            }
            return (0);
        }

        public static int GetMaxTriggerID()
        {
            if (TableManager.IsInitialized)
            {
                // Sorts every Trigger row by TriggerID descending, and the top row then holds the
                // largest TriggerID.
                DataRow[] drs = TableManager.NPJTables.Trigger.Select("", TriggerColumn.TriggerID.ToString() + " DESC");
                if (drs.Length > 0)
                {
                    // Reads the value by position, from column 1 of that top row. It returns 0
                    // when the table is empty or the tables are not initialized.
                    return (TableManager.GetIntValue(drs[0][1]));
                }
            }
            return (0);
        }
        public static string GetDefaultName()
        {
            // Uses "Trigger" as the base, so names come out as Trigger1, Trigger2 and so on.
            return(GetDefaultName("Trigger"));
        }
        /// <summary>
        /// Returns basename followed by the smallest positive number that no Trigger row uses as
        /// its name. Example: with Trigger1 and Trigger2 taken, the third candidate Trigger3 is
        /// free and is returned.
        /// </summary>
        public static string GetDefaultName(string basename)
        {
            string	DefaultName = basename;
            int		i=0;
            bool	dupchk = true;

            if(TableManager.IsInitialized)
            {
                while(dupchk==true)
                {
                    // The counter is raised before each check, so numbering starts at 1 and the
                    // first free suffix wins.
                    i++;
                    // Single quotes in the base are doubled so that the candidate stays one string
                    // literal in the Select filter. A null base is matched as "" in the filter.
                    if(TableManager.NPJTables.Trigger.Select(TriggerColumn.TriggerName.ToString()+" = '"+(DefaultName ?? "").Replace("'","''")+i.ToString()+"'").Length == 0)
                    {
                        dupchk = false;
                    }
                }
            }
            // When the tables are not initialized, the loop never runs and the suffix stays 0,
            // giving for example "Trigger0".
            return(DefaultName+i.ToString());
        }
	}
}
