using System;

namespace ObsaTia.Class
{
	/// <summary>
	/// TriggerWrapper の概要の説明です。
	/// </summary>
	public class TriggerWrapper:T_Trigger
	{
		/// <summary>
		/// Set nowhere in this class; every accessor below reads and writes the inherited n1_/n2_
		/// fields of this instance, not this field.
		/// </summary>
		public T_Trigger Trigger;
		public TriggerWrapper()
		{
		}


		/// <summary>
		/// n1_StartTime_Hour, n2_StartTime_Hour
		/// </summary>
		/// <param name="start_time_hour"></param>
		/// <param name="bSecondTab"></param>
		public void StartTime_Hour(byte start_time_hour, bool bSecondTab)
		{
			// Every setter here follows one rule: false writes the n1_ (first tab) field and true
			// writes the n2_ (second tab) field.
			if(!bSecondTab)
				n1_StartTime_Hour=start_time_hour;
			else
				n2_StartTime_Hour=start_time_hour;
		}


		/// <summary>
		/// n1_StartTime_Minute, n2_StartTime_Minute
		/// </summary>
		/// <param name="start_time_minute"></param>
		/// <param name="bSecondTab"></param>
		public void StartTime_Minute(byte start_time_minute, bool bSecondTab)
		{
			// No range check; any byte is stored as given, so values past 59 are accepted.
			if(!bSecondTab)
				n1_StartTime_Minute=start_time_minute;
			else
				n2_StartTime_Minute=start_time_minute;
		}


		/// <summary>
		/// n1_CyclicTime, n2_CyclicTime
		/// </summary>
		/// <param name="cyclic_time"></param>
		/// <param name="bSecondTab"></param>
		public void CyclicTime(int cyclic_time, bool bSecondTab)
		{
			// The value is stored unchanged; negative or zero cycle times are not rejected here.
			if(!bSecondTab)
				n1_CyclicTime=cyclic_time;
			else
				n2_CyclicTime=cyclic_time;
		}


		/// <summary>
		/// n1_Dev1Type, n2_Dev1Type
		/// </summary>
		/// <param name="dev1_type"></param>
		/// <param name="bSecondTab"></param>
		public void Dev1Type(short dev1_type, bool bSecondTab)
		{
			if(!bSecondTab)
				n1_Dev1Type=dev1_type;
			else
				n2_Dev1Type=dev1_type;
		}
		/// <summary>
		/// n1_Dev1Type, n2_Dev1Type
		/// </summary>
		/// <param name="bSecondTab"></param>
		public short GetDev1Type(bool bSecondTab)
		{
		    // Getters use the same tab rule as the setters, so a value set with a given flag reads
		    // back only with that flag.
		    if(!bSecondTab)
		        return(n1_Dev1Type);
		    else
		        return(n2_Dev1Type);
		}


		/// <summary>
		/// n1_Dev1AutoOnOff, n2_Dev1AutoOnOff
		/// </summary>
		/// <param name="dev1_auto_on_off"></param>
		/// <param name="bSecondTab"></param>
		public void Dev1AutoOnOff(bool dev1_auto_on_off, bool bSecondTab)
		{
			if(!bSecondTab)
				n1_Dev1AutoOnOff=dev1_auto_on_off;
			else
				n2_Dev1AutoOnOff=dev1_auto_on_off;
		}


		/// <summary>
		/// n1_Dev1MachineID, n2_Dev1MachineID
		/// </summary>
		/// <param name="dev1_machine_id"></param>
		/// <param name="bSecondTab"></param>
		public void Dev1MachineID(int dev1_machine_id, bool bSecondTab)
		{
			if(!bSecondTab)
				n1_Dev1MachineID=dev1_machine_id;
			else
				n2_Dev1MachineID=dev1_machine_id;
		}
		/// <summary>
		/// n1_Dev1MachineID, n2_Dev1MachineID
		/// </summary>
		/// <param name="bSecondTab"></param>
		public int GetDev1MachineID(bool bSecondTab)
		{
		    if(!bSecondTab)
		        return(n1_Dev1MachineID);
		    else
		        return(n2_Dev1MachineID);
		}

		/// <summary>
		/// n1_Dev1, n2_Dev1
		/// </summary>
		/// <param name="dev1"></param>
		/// <param name="bSecondTab"></param>
		public void Dev1(string dev1, bool bSecondTab)
		{
			// A null or empty string is stored as is; nothing here converts it to DBNull.
			if(!bSecondTab)
				n1_Dev1=dev1;
			else
				n2_Dev1=dev1;
		}
		/// <summary>
		/// n1_Dev1, n2_Dev1
		/// </summary>
		/// <param name="bSecondTab"></param>
		public string GetDev1(bool bSecondTab)
		{
		    if(!bSecondTab)
		        return(n1_Dev1);
		    else
		        return(n2_Dev1);
		}


		/// <summary>
		/// n1_Comparison, n2_Comparison
		/// </summary>
		/// <param name="comparison"></param>
		/// <param name="bSecondTab"></param>
		public void Comparison(byte comparison, bool bSecondTab)
		{
			if(!bSecondTab)
				n1_Comparison=comparison;
			else
				n2_Comparison=comparison;
		}


		/// <summary>
		/// n1_ConstFlag, n2_ConstFlag
		/// </summary>
		/// <param name="const_flag"></param>
		/// <param name="bSecondTab"></param>
		public void ConstFlag(bool const_flag, bool bSecondTab)
		{
			if(!bSecondTab)
				n1_ConstFlag=const_flag;
			else
				n2_ConstFlag=const_flag;
		}


		/// <summary>
		/// n1_ConstData, n2_ConstData
		/// </summary>
		/// <param name="const_data"></param>
		/// <param name="bSecondTab"></param>
		public void ConstData(string const_data, bool bSecondTab)
		{
			if(!bSecondTab)
				n1_ConstData=const_data;
			else
				n2_ConstData=const_data;
		}


		/// <summary>
		/// n1_Dev2MachineID, n2_Dev2MachineID
		/// </summary>
		/// <param name="dev2_machine_id"></param>
		/// <param name="bSecondTab"></param>
		public void Dev2MachineID(int dev2_machine_id, bool bSecondTab)
		{
			if(!bSecondTab)
				n1_Dev2MachineID=dev2_machine_id;
			else
				n2_Dev2MachineID=dev2_machine_id;
		}
		/// <summary>
		/// n1_Dev2MachineID, n2_Dev2MachineID
		/// </summary>
		/// <param name="bSecondTab"></param>
		public int GetDev2MachineID(bool bSecondTab)
		{
		    if(!bSecondTab)
		        return(n1_Dev2MachineID);
		    else
		        return(n2_Dev2MachineID);
		}

		/// <summary>
		/// n1_Dev2, n2_Dev2
		/// </summary>
		/// <param name="dev2"></param>
		/// <param name="bSecondTab"></param>
		public void Dev2(string dev2, bool bSecondTab)
		{
			if(!bSecondTab)
				n1_Dev2=dev2;
			else
				n2_Dev2=dev2;
		}
		/// <summary>
		/// n1_Dev2, n2_Dev2
		/// </summary>
		/// <param name="bSecondTab"></param>
		public string GetDev2(bool bSecondTab)
		{
		    if(!bSecondTab)
		        return(n1_Dev2);
		    else
		        return(n2_Dev2);
		}


		/// <summary>
		/// n1_ConnectNodeID, n2_ConnectNodeID
		/// </summary>
		/// <param name="bSecondTab"></param>
		public int GetConnectNodeID(bool bSecondTab)
		{
		    // Same selector rule as the rest: false reads n1_, true reads n2_.
		    if(!bSecondTab)
				return(n1_ConnectNodeID);
		    else
				return(n2_ConnectNodeID);
		}

		/// <summary>
		/// Paired with GetConnectNodeID above; writes the same field that getter reads for the same
		/// flag.
		/// </summary>
		public void ConnectNodeID(int connect_node_id, bool bSecondTab)
		{
			if(!bSecondTab)
				n1_ConnectNodeID=connect_node_id;
			else
				n2_ConnectNodeID=connect_node_id;
		}


		/// <summary>
		/// n1_LimitedTimeOffer, n2_LimitedTimeOffer
		/// </summary>
		/// <param name="limited_time_offer"></param>
		/// <param name="bSecondTab"></param>
		public void LimitedTimeOffer(bool limited_time_offer, bool bSecondTab)
		{
			if(!bSecondTab)
				n1_LimitedTimeOffer=limited_time_offer;
			else
				n2_LimitedTimeOffer=limited_time_offer;
		}


		/// <summary>
		/// n1_EndTime_Hour, n2_EndTime_Hour
		/// </summary>
		/// <param name="end_time_hour"></param>
		/// <param name="bSecondTab"></param>
		public void EndTime_Hour(byte end_time_hour, bool bSecondTab)
		{
			// End time is kept apart from start time; nothing here checks that the end falls after
			// the start.
			if(!bSecondTab)
				n1_EndTime_Hour=end_time_hour;
			else
				n2_EndTime_Hour=end_time_hour;
		}


		/// <summary>
		/// n1_EndTime_Minute, n2_EndTime_Minute
		/// </summary>
		/// <param name="end_time_minute"></param>
		/// <param name="bSecondTab"></param>
		public void EndTime_Minute(byte end_time_minute, bool bSecondTab)
		{
			if(!bSecondTab)
				n1_EndTime_Minute=end_time_minute;
			else
				n2_EndTime_Minute=end_time_minute;
		}


		/// <summary>
		/// n1_QuickestCheck, n2_QuickestCheck
		/// </summary>
		/// <param name="quickest_check"></param>
		/// <param name="bSecondTab"></param>
		public void QuickestCheck(bool quickest_check, bool bSecondTab)
		{
			// Like every setter here, the field for the other tab is left untouched.
			if(!bSecondTab)
				n1_QuickestCheck=quickest_check;
			else
				n2_QuickestCheck=quickest_check;
		}
	}
}
