/*
 * Builds an in-memory index of nodes from a node table, then attaches each row of a PLC connection
 * table to its node as a PLCInfoCard. Node cards can afterwards be fetched by id or by name. Both
 * hashtables are filled only in the constructor and only read after it.
 */
using System;
using System.Collections;
using System.Data;
using ObsaTia.Class.Import.Data;
using APSTLw;

namespace ObsaTia.Class.Import.Data
{
	/// <summary>
	/// NodePlc_DataTank の概要の説明です。
	/// </summary>
	public class NodePlc_DataTank
	{
		private Lw lw=new Lw("NodePlc_DataTank");

		#region constructor
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="dtNodeProprty"></param>
		/// <param name="dtConnectPLC"></param>
		public NodePlc_DataTank(DataTable dtNodeProprty,DataTable dtConnectPLC)
		{
			T_NodeProperty t_node_prop=new T_NodeProperty();
			NodeInfoCard ni;
			foreach(DataRow dr in dtNodeProprty.Rows)
			{
				t_node_prop.Row=dr;
				ni=new NodeInfoCard();
				ni.PreNodeId=t_node_prop.NodeID;
				ni.PreNodeName=t_node_prop.My;
				try
				{
					// Hashtable.Add throws on a key already present. A repeated node id or name
					// therefore ends construction here, leaving later node rows and the whole PLC
					// table unread.
					this.node_card_list_from_key.Add(ni.PreNodeId,ni);
					this.node_card_list_from_name.Add(ni.PreNodeName,ni);
				}
				catch(Exception e)
				{
					Lw.Dummy(e);
					return;
				}
			}
			
			{
				T_ConnectPLC t_plc_prop=new T_ConnectPLC();
				foreach(DataRow dr in dtConnectPLC.Rows)
				{
					t_plc_prop.Row=dr;
					// Each PLC row's NodeID must belong to a node loaded above, since the lookup
					// gives null otherwise.
					ni=(NodeInfoCard)this.node_card_list_from_key[t_plc_prop.NodeID];
					PLCInfoCard plc_card=new PLCInfoCard();
					plc_card.PreMachineId=t_plc_prop.MachineID;
					plc_card.PrePLCName=t_plc_prop.MachineName;
					ni.PLC_Card_list.Add(plc_card);
				}
			}
		}
		#endregion

		private Hashtable node_card_list_from_key=new Hashtable(5);
		private Hashtable node_card_list_from_name=new Hashtable(5);

		public NodeInfoCard GetNodeInfo(string node_name)
		{
			return (NodeInfoCard)node_card_list_from_name[node_name];
		}

		public NodeInfoCard GetNodeInfo(int node_id)
		{
			return (NodeInfoCard)node_card_list_from_key[node_id];
		}
		public string GetNodeName(int node_id)
		{
			// Id 0 and any id that was not loaded both give an empty name.
			if(node_id == 0)
			{
				return "";
			}
			else
			{
				NodeInfoCard card = GetNodeInfo(node_id);
				if (card == null)
				{
					return "";
				}
				return card.PreNodeName;
			}
		}


	}
}
