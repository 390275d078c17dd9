/*
 * Lets callers read and write a trigger row's first- or second-condition columns by passing a
 * boolean, instead of naming the n1_ or n2_ member directly. Each setter writes its value to the
 * n1_ member when bSecondTab is false and to the n2_ member when it is true, and each Get method
 * reads back the same way. The class keeps no state of its own: every value goes to an inherited
 * member, so one instance can be pointed at row after row through the inherited Row, as
 * RepairTriggerData does.
 */
using System;
using ObsaTia.Class;

namespace DradeVia.Action.Controls
{
	/// <summary>
	/// å½¹ãè¡ãªã¹ãã®ãããã¯ã©ã¹ãã
	/// ãã¹ãã¢ã¯ã»ã¹æéãç­ç¸® & å¯èªæ§åä¸ã®ããã
	/// ãã§ã¼ã³ï¼col = row[lstCol];
	/// â
	/// èªåã¢ã¯ã»ã¹ï¼(byte)row["StartTime_H"];  // â (byte)row[lstCol]
	/// </summary>
	public class TriggerWrapper:T_Trigger
	{
		public T_Trigger Trigger = null;
		/// <summary>
		/// Sets nothing; a caller assigns the inherited Row before using the accessors.
		/// </summary>
		public TriggerWrapper()
		{
		}

		/// <summary>
		/// Each setter takes the value first and the tab flag second, e.g. StartTime_Hour(8, true)
		/// writes 8 to n2_StartTime_Hour and leaves n1_StartTime_Hour unchanged.
		/// </summary>
		public void StartTime_Hour( byte start_time_hour, bool bSecondTab )
		{
			if (false == bSecondTab)
			{
				this.n1_StartTime_Hour = start_time_hour;
			}
			else
			{
				this.n2_StartTime_Hour = start_time_hour;
			}
		}
		public void StartTime_Minute( byte start_time_minute, bool bSecondTab )
		{
			if (false == bSecondTab)
			{
				this.n1_StartTime_Minute = start_time_minute;
			}
			else
			{
				this.n2_StartTime_Minute = start_time_minute;
			}
		}

		/// <summary>
		/// Unlike the byte-sized hour and minute setters, the cycle value is an int.
		/// </summary>
		public void CyclicTime( int cyclic_time, bool bSecondTab )
		{
			if (false == bSecondTab)
			{
				this.n1_CyclicTime = cyclic_time;
			}
			else
			{
				this.n2_CyclicTime = cyclic_time;
			}
		}
		/// <summary>
		/// Takes a short, so RepairTriggerData casts the symbol's data type to short before passing
		/// it here.
		/// </summary>
		public void Dev1Type( short dev1_type, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_Dev1Type = dev1_type;
			}
			else
			{
				this.n2_Dev1Type = dev1_type;
			}
		}
		/// <summary>
		/// Returns a short, which RepairTriggerData compares against the symbol's data type cast to
		/// int.
		/// </summary>
		public short GetDev1Type( bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				return this.n1_Dev1Type;
			}
			else
			{
				return this.n2_Dev1Type;
			}
		}
		public void Dev1AutoOnOff( bool dev1_auto_on_off, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_Dev1AutoOnOff = dev1_auto_on_off;
			}
			else
			{
				this.n2_Dev1AutoOnOff = dev1_auto_on_off;
			}
		}
		public void Dev1MachineID( int dev1_machine_id, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_Dev1MachineID = dev1_machine_id;
			}
			else
			{
				this.n2_Dev1MachineID = dev1_machine_id;
			}
		}
		/// <summary>
		/// RepairTriggerData uses this with the trigger node ID to build the key for the symbol
		/// lookup.
		/// </summary>
		public int GetDev1MachineID( bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				return this.n1_Dev1MachineID;
			}
			else
			{
				return this.n2_Dev1MachineID;
			}
		}
		public void Dev1( string dev1, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_Dev1 = dev1;
			}
			else
			{
				this.n2_Dev1 = dev1;
			}
		}
		/// <summary>
		/// Reading n1_Dev1 or n2_Dev1 directly, as RepairTriggerData does, gives the same value as
		/// this with false or true.
		/// </summary>
		public string GetDev1( bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				return this.n1_Dev1;
			}
			else
			{
				return this.n2_Dev1;
			}
		}
		public void Comparison( byte comparison, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_Comparison = comparison;
			}
			else
			{
				this.n2_Comparison = comparison;
			}
		}
		public void ConstFlag( bool const_flag, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_ConstFlag = const_flag;
			}
			else
			{
				this.n2_ConstFlag = const_flag;
			}
		}
		public void ConstData( string const_data, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_ConstData = const_data;
			}
			else
			{
				this.n2_ConstData = const_data;
			}
		}
		public void Dev2MachineID( int dev2_machine_id, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_Dev2MachineID = dev2_machine_id;
			}
			else
			{
				this.n2_Dev2MachineID = dev2_machine_id;
			}
		}
		public int GetDev2MachineID( bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				return this.n1_Dev2MachineID;
			}
			else
			{
				return this.n2_Dev2MachineID;
			}
		}
		public void Dev2( string dev2, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_Dev2 = dev2;
			}
			else
			{
				this.n2_Dev2 = dev2;
			}
		}
		public string GetDev2( bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				return this.n1_Dev2;
			}
			else
			{
				return this.n2_Dev2;
			}
		}
		public void ConnectNodeID( int connect_node_id, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_ConnectNodeID = connect_node_id;
			}
			else
			{
				this.n2_ConnectNodeID = connect_node_id;
			}
		}
		/// <summary>
		/// Sets the flag on the chosen condition; EndTime_Hour and EndTime_Minute below fill the
		/// end time.
		/// </summary>
		public void LimitedTimeOffer( bool limited_time_offer, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_LimitedTimeOffer = limited_time_offer;
			}
			else
			{
				this.n2_LimitedTimeOffer = limited_time_offer;
			}
		}

		public void EndTime_Hour( byte end_time_hour, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_EndTime_Hour = end_time_hour;
			}
			else
			{
				this.n2_EndTime_Hour = end_time_hour;
			}
		}
		public void EndTime_Minute( byte end_time_minute, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_EndTime_Minute = end_time_minute;
			}
			else
			{
				this.n2_EndTime_Minute = end_time_minute;
			}
		}

		/// <summary>
		/// Like the other setters here, it has no matching getter, so the value is read through the
		/// inherited n1_ or n2_ member.
		/// </summary>
		public void QuickestCheck( bool quickest_check, bool bSecondTab)
		{
			if (false == bSecondTab)
			{
				this.n1_QuickestCheck = quickest_check;
			}
			else
			{
				this.n2_QuickestCheck = quickest_check;
			}
		}
	}
}
