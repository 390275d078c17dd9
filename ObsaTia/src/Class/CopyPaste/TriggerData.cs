/*
 * Lets the copy-paste code set and read device 1 and device 2 machine IDs and a connect node ID on
 * an inherited trigger record, for either of two conditions. Each method's flag picks the field:
 * false uses the n1_ field and true uses the n2_ field.
 */
using ObsaTia.Class;

namespace ObsaTia.Class.CopyPaste
{
	public class TriggerData : T_Trigger
	{
		public TriggerData() { }
		/// <summary>
		/// 機器1 マシンID設定関数
		/// </summary>
		public void Dev1MachineID(int dev1_machine_id, bool bSecondCondtion)
		{
			if (!bSecondCondtion)
				n1_Dev1MachineID = dev1_machine_id;
			else
				n2_Dev1MachineID = dev1_machine_id;
		}

		/// <summary>
		/// 機器1 マシンID取得関数
		/// </summary>
		/// <returns></returns>
		public int GetDev1MachineID(bool bSecondCondtion)
		{
			// A value comes back only if the same flag is passed here as was passed to
			// Dev1MachineID.
			if (!bSecondCondtion)
				return n1_Dev1MachineID;
			else
				return n2_Dev1MachineID;
		}

		/// <summary>
		/// 機器2 マシンID設定関数
		/// </summary>
		public void Dev2MachineID(int dev2_machine_id, bool bSecondCondtion)
		{
			if (!bSecondCondtion)
				n1_Dev2MachineID = dev2_machine_id;
			else
				n2_Dev2MachineID = dev2_machine_id;
		}

		/// <summary>
		/// 機器2 マシンID取得関数
		/// </summary>
		/// <returns></returns>
		public int GetDev2MachineID(bool bSecondCondtion)
		{
			if (!bSecondCondtion)
				return n1_Dev2MachineID;
			else
				return n2_Dev2MachineID;
		}

		/// <summary>
		/// 関連ファンクション番号設定関数
		/// </summary>
		public void ConnectNodeID(int connect_node_id, bool bSecondCondtion)
		{
			if (!bSecondCondtion)
				n1_ConnectNodeID = connect_node_id;
			else
				n2_ConnectNodeID = connect_node_id;
		}
	}
}
