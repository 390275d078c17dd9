/*
 * Repairs the references inside freshly pasted rows so they point only at nodes, machines,
 * triggers and symbols that exist in the current tables. Each public method wraps one DataRow in a
 * table accessor, looks up what the row refers to, and writes a neutral value back when a lookup
 * fails: 0 for node and trigger IDs, -1 for machine IDs. Machine IDs are also checked against the
 * node they must belong to. Symbol lookups go through a per-instance cache that is never
 * refreshed, so results reflect the symbol table as it was at the first lookup.
 */
using System;
using System.Data;

using APSTLw;

namespace ObsaTia.Class.CopyPaste
{
	/// <summary>
	/// PasteDataConsistency の概要の説明です。
	/// </summary>
	public class PasteDataConsistency
	{

		// トレース
		private APSTLw.Lw lw = new APSTLw.Lw("PasteDataConsistency");

		// SymbolセルのCache
		private System.Collections.Hashtable m_SymbolCache = new System.Collections.Hashtable(100);

		public PasteDataConsistency()
		{
		}

		/// <summary>
		/// When the trigger's own node is gone, its node ID becomes 0 and every device machine ID
		/// becomes -1. Otherwise each machine ID is kept only if it belongs to that node. The
		/// connection targets n1 and n2 are then cut to 0 when their node is missing or has type 2.
		/// </summary>
		public void OperationForTrigger(DataRow dr)
		{

			TriggerData td = new TriggerData();

			td.Row = dr;

			T_NodeProperty tnp = new T_NodeProperty();

			tnp.SetRow( td.TriggerNodeID);

			if ( tnp.Row == null )
			{
				td.TriggerNodeID = 0;
				td.Dev1MachineID(-1,false);
				td.Dev1MachineID(-1,true);
				td.Dev2MachineID(-1,false);
				td.Dev2MachineID(-1,true);
				td.FinishDevMachineID = -1;
				td.ResultDevMachineID = -1;
				td.ErrCodeDevMachineID = -1;
				td.ErrIPAdrDevMachineID = -1;
			}
			else
			{
				// On a type 2 node, condition types 9 to 12 are not kept: both conditions fall
				// back to 0, and the logical expression is reset as well.
				if ( tnp.NodeType == 2 )
				{
					if (  td.n1_ConditionType == 9
						||td.n1_ConditionType == 10
						||td.n1_ConditionType == 11
						||td.n1_ConditionType == 12 )
					{
						td.n1_ConditionType = 0; // NomalConditionへ変更
					}
					if (  td.n2_ConditionType == 9
						||td.n2_ConditionType == 10
						||td.n2_ConditionType == 11
						||td.n2_ConditionType == 12 )
					{
						td.n2_ConditionType = 0; // NomalConditionへ変更
					}
					td.LogicalExpression = 0; // And へ変更
				}
				// Example: Dev1 machine 7, whose T_ConnectPLC row has NodeID 3, pasted into a
				// trigger on node 5, becomes -1. A machine ID already at -1 stays -1.
				td.Dev1MachineID( ConsistencyMachineID( td.GetDev1MachineID(false) ,tnp.NodeID),false);
				td.Dev1MachineID( ConsistencyMachineID( td.GetDev1MachineID(true) ,tnp.NodeID),true);
				td.Dev2MachineID( ConsistencyMachineID( td.GetDev2MachineID(false) ,tnp.NodeID),false);
				td.Dev2MachineID( ConsistencyMachineID( td.GetDev2MachineID(true) ,tnp.NodeID),true);
				td.FinishDevMachineID = ConsistencyMachineID( td.FinishDevMachineID ,tnp.NodeID);
				td.ResultDevMachineID = ConsistencyMachineID( td.ResultDevMachineID ,tnp.NodeID);
				td.ErrCodeDevMachineID = ConsistencyMachineID( td.ErrCodeDevMachineID ,tnp.NodeID);
				td.ErrIPAdrDevMachineID = ConsistencyMachineID( td.ErrIPAdrDevMachineID ,tnp.NodeID);
			}

			// The single T_NodeProperty is repointed by each SetRow call, so the trigger node
			// checks above must be finished before this point.
			tnp.SetRow( td.n1_ConnectNodeID );

			if ( tnp.Row == null || tnp.NodeType == 2 ) // NullかCMの場合切る
			{
				td.n1_ConnectNodeID = 0;
			}

			tnp.SetRow( td.n2_ConnectNodeID );

			if ( tnp.Row == null || tnp.NodeType == 2 ) // NullかCMの場合切る
			{
				td.n2_ConnectNodeID = 0;
			}
		}

		/// <summary>
		/// An order whose trigger no longer exists keeps its row but has TriggerID set to 0. A null
		/// row is left alone.
		/// </summary>
		public void OperationForOrderList(DataRow dr)
		{
			T_OrderList tol = new T_OrderList();

			tol.Row = dr ;

			if ( tol.Row != null )
			{
				T_Trigger tt = new T_Trigger();

				tt.SetRow( tol.TriggerID );

				if ( tt.Row == null ) 
				{
					tol.TriggerID = 0;
				}
			}
		}

		/// <summary>
		/// A value of -1 means no machine and passes through unchanged. Any other ID survives only
		/// when its T_ConnectPLC row exists and that row's NodeID equals node_id.
		/// </summary>
		private int ConsistencyMachineID(int machine_id,int node_id)
		{

			// -1の場合は処理しない。
			if ( machine_id != -1 && !ExistMachineInNode(machine_id,node_id))
			{
				return -1;
			}

			return machine_id;
		}

		private bool ExistMachineInNode(int machine_id,int node_id)
		{
				
			T_ConnectPLC tcp = new T_ConnectPLC();

			tcp.SetRow( machine_id );

			if ( tcp.Row == null )
			{
				return false;
			}
			if ( tcp.NodeID == node_id ) 
			{
				return true;
			}

			return false ;
		}

		/// <summary>
		/// The type of the order the command belongs to decides the repair: type 2 goes to the
		/// collect rules and type 1 to the distribute rules. Type 0, any other type, or a missing
		/// order leave the row untouched.
		/// </summary>
		public void OperationForCommandList(DataRow command_dr)
		{
			T_CommandList tcl = new T_CommandList();

			tcl.Row = command_dr ;

			T_OrderList tol = new T_OrderList();

			tol.SetRow( tcl.OrderID );

			if ( tol.Row == null ) return ;

			if ( tol.OrderType == 0 ) // Start
			{
				return ;
			}
			else if ( tol.OrderType == 2 ) // Collect
			{
				OperationForCollect( tcl );
			}
			else if ( tol.OrderType == 1 ) // Distribute
			{
				OperationForDistribute( tcl );
			}
				
		}

		private void OperationForDistribute( T_CommandList tcl )
		{
			// 送信
			int src_node_id = tcl.SendNodeID;
			T_NodeProperty tnp = new T_NodeProperty();

			tnp.SetRow( src_node_id );

			if ( tnp.Row == null )
			{
				tcl.SrcSizeType = 0;
				tcl.SrcDeviceMachineID = -1;
			}
			else
			{
				tcl.SrcDeviceMachineID = ConsistencyMachineID( tcl.SrcDeviceMachineID , src_node_id );
				// The symbol is looked up with the machine ID just corrected above, so a machine
				// reset to -1 is searched under -1. A group-edge match gives size type 2, any
				// other match gives 1, and no match gives 0.
				T_Symbol ts = GetTSymbol( tcl.SendNodeID , tcl.SrcDeviceMachineID , tcl.SrcDeviceName );
				if ( ts.Row != null )
				{
					if ( ts.IsGroupEdge )
					{
						tcl.SrcSizeType = 2; // Group
					}
					else
					{
						tcl.SrcSizeType = 1; // Word
					}
				}
				else // ts.Row == null
				{
					tcl.SrcSizeType = 0; // ビット
				}
			}


			//受信
			tnp.SetRow( tcl.DestNodeID );

			if ( tnp.Row == null ) 
			{
				tcl.DestNodeID = 0;
				tcl.DestMachineID = -1;
			}
			else
			{
				tcl.DestMachineID = ConsistencyMachineID( tcl.DestMachineID , tnp.NodeID );
			}

			// 消費終了
			if ( tnp.Row == null )
			{
				tcl.ConsumerFinMachineID = -1; 
				// master説明書より。
				// 先 走行開始機器の設定の場合、消費終了機器の指定 は指定しません。
			}
			else
			{
				tcl.ConsumerFinMachineID = ConsistencyMachineID( tcl.ConsumerFinMachineID , tnp.NodeID );
			}
		}

		/// <summary>
		/// This mirrors the distribute rules, but the source side belongs to DestNodeID and the
		/// receiving side to RecieveNodeID. A missing receive node resets only the machine IDs, not
		/// the node ID.
		/// </summary>
		private void OperationForCollect( T_CommandList tcl )
		{
			// 送信
			int dest_node_id = tcl.DestNodeID;
			T_NodeProperty tnp = new T_NodeProperty();

			tnp.SetRow( dest_node_id );

			if ( tnp.Row == null ) 
			{
				tcl.DestNodeID = 0;
				tcl.SrcDeviceMachineID = -1;
				tcl.SrcSizeType = 0;
			}
			else
			{
				tcl.SrcDeviceMachineID = ConsistencyMachineID( tcl.SrcDeviceMachineID , tnp.NodeID );
				T_Symbol ts = GetTSymbol( tnp.NodeID , tcl.SrcDeviceMachineID , tcl.SrcDeviceName );
				
				if ( ts.Row != null )
				{
					if ( ts.IsGroupEdge )
					{
						tcl.SrcSizeType = 2; // Group
					}
					else
					{
						tcl.SrcSizeType = 1; // Word
					}
				}
				else // ts.Row == null
				{
					tcl.SrcSizeType = 0; // ビット
				}
			}
				
			//受信
			tnp.SetRow( tcl.RecieveNodeID );

			if ( tnp.Row == null ) 
			{
				tcl.DestMachineID = -1;
			}
			else
			{
				tcl.DestMachineID = ConsistencyMachineID( tcl.DestMachineID , tnp.NodeID );
			}

			// 消費終了
			if ( tnp.Row == null )
			{
				tcl.ConsumerFinMachineID = -1; 
				// master説明書より。
				// 先 走行開始機器の設定の場合、消費終了機器の指定 は指定しません。
			}
			else
			{
				tcl.ConsumerFinMachineID = ConsistencyMachineID( tcl.ConsumerFinMachineID , tnp.NodeID );
			}
		}

		/// <summary>
		/// Only one of IsGroup, IsSymbol or IsWord is set to true here, and none is set to false,
		/// so any flag already true in the pasted row stays true.
		/// </summary>
		public void OperationForDeviceCasheRecord(System.Data.DataRow dr)
		{
			T_DeviceCasheRecord tdcr = new T_DeviceCasheRecord();

			tdcr.Row = dr ;

			T_NodeProperty tnp = new T_NodeProperty();

			tnp.SetRow( tdcr.NodeID );

			if ( tnp.Row != null )
			{
				tdcr.MachineID = ConsistencyMachineID( tdcr.MachineID , tnp.NodeID );
				T_Symbol ts = GetTSymbol( tdcr.NodeID , tdcr.MachineID , tdcr.CasheDevName );
				if ( ts.Row != null )
				{
					if ( ts.IsGroupEdge )
					{
						tdcr.IsGroup = true;
					}
					else
					{
						tdcr.IsSymbol = true;
					}
				}
				else // ts.Row == null
				{
					tdcr.IsWord = true;
				}
			}
			else
			{
				// ノードが存在しない場合
				// 全零件を単語アドレスで貼付できるようにするにはノードはnullにして単語アドレスにするべき。
				tdcr.NodeID = 0;
				tdcr.MachineID = -1;
				tdcr.IsWord = true;
			}
		}

		/// <summary>
		/// 端末情報ありのシンボル行をキャッシュを使って取得します。
		/// </summary>
		/// <param name="iNodeID">ノードID</param>
		/// <param name="iMachineID">機器ID</param>
		/// <param name="strDeviceStr">デバイス名</param>
		/// <returns>シンボル行</returns>
		private DataRow GetOriginalSymbolRow(int iNodeID, int iMachineID, string strDeviceStr)
		{
			// The key joins node, machine and device name with commas; for example, 3, 7 and
			// "D100" give "3,7,D100".
			string  strKey = iNodeID.ToString() + "," + iMachineID.ToString() + "," + strDeviceStr;


			if (m_SymbolCache.Contains(strKey))
			{
				return (DataRow)m_SymbolCache[strKey];
			}

			// A result is cached even when it is null, since Hashtable accepts null values, so a
			// missing symbol is not searched for again by this instance.
			DataRow _Value = T_SymbolSheet.GetOriginalSymbolRow(iNodeID, iMachineID, strDeviceStr);
			m_SymbolCache.Add(strKey, _Value);
			return _Value;
		}

		/// <summary>
		/// 変換された貼付けの宛先データを取得します。
		/// </summary>
		/// <returns>変換された宛先データ（ない場合は空のT_Symbol）</returns>
		private T_Symbol GetTSymbol(int node_id,int machine_id,string device_name)
		{
			// For node 0 nothing is looked up or cached, and the T_Symbol comes back without a row
			// being assigned.
			T_Symbol ts = new T_Symbol();

			// 端末情報ありデータを取得する。ノードIDが0の場合は取得しない。
			if(0 != node_id)
				ts.Row = GetOriginalSymbolRow( node_id , machine_id ,device_name);

			return ts;
		}
	}
}
