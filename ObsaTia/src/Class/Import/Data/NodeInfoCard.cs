/*
 * Holds one node's id and name together with its attached PLC cards, and finds a card by machine
 * id or by PLC name. Each lookup is a linear scan that stops at the first match.
 */
using System.Collections;
using ObsaTia.Class.Import.Data;

namespace ObsaTia.Class.Import.Data
{
	/// <summary>
	/// NodeInfoCard の概要の説明です。
	/// </summary>
	public class NodeInfoCard
	{
		public int PreNodeId=-1;
		public string PreNodeName="";
		public ArrayList PLC_Card_list=new ArrayList(5);
		
		/// <summary>
		///		情報を取得として持ってきたID情報をもとにデフォルトマシーン名称を返す
		/// </summary>
		/// <param name="old_machine_id"></param>
		/// <returns></returns>
		public string GetMachineName(int old_machine_id)
		{
			string plc_name="";
			// An id with no matching card yields an empty string rather than null.
			foreach(PLCInfoCard plc_card in this.PLC_Card_list)
			{
				if(plc_card.PreMachineId==old_machine_id)
				{
					plc_name=plc_card.PrePLCName;
					break;
				}
			}
			return plc_name;
		}

		public PLCInfoCard GetMachineInfo(string plc_name)
		{
			foreach(PLCInfoCard plc_card in this.PLC_Card_list)
			{
				if(plc_card.PrePLCName==plc_name)
				{
					return plc_card;
				}
			}
			return null;
		}

	}
}
