/*
 * Brings the trigger, command-list and device-cache tables in line with their symbol definitions.
 * RepairData runs three repair passes in turn on TableManager.NPJTables, between SelfOpStart and
 * SelfOpEnd. Each pass points one reusable wrapper at every row in turn and looks up the matching
 * symbol by node, machine and device name. It then overwrites the stored device types, sizing
 * modes and counts from that symbol. Lookups go through a Hashtable keyed by those three values,
 * which a caller may pass in to share across instances.
 */
using System;
using System.Data;
using System.Collections;
using APSTLw;

namespace ObsaTia.Class.Consistency
{
	/// <summary>
	/// ActionDataConsistency の概要の説明です。
	/// </summary>
	public class ActionDataConsistency
	{
		/// <summary>
		/// ログインスタンス
		/// </summary>
		private	Lw	lw					= new Lw("ActionDataConsistency");

		#region コンストラクタ

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public ActionDataConsistency()
		{			
			// Without a supplied cache, each instance starts its own table, so each key is fetched
			// from the symbol sheet at most once for this instance's lifetime.
			m_SymbolCache = new Hashtable(100);
		}

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="SymbolCache">使用するシンボルの元データを予め取得しておくハッシュテーブル。（ブロック情報の高速化時に使用））</param>
		public ActionDataConsistency(Hashtable SymbolCache)
		{
			// The given table is used as it is and is shared with the caller, so entries added
			// during the repairs also appear in the caller's table.
			m_SymbolCache = SymbolCache;
		}

		#endregion

		#region 共通部分

		/// <summary>位置機備の元データのデータ行を作成して返す。</summary>
		private DataRow GetOriginalSymbolRow(int iNodeID,int iMachineID,string strDeviceStr)
		{
			// The key joins node, machine and device name with commas; for example, node 3,
			// machine 1 and device "D100" give "3,1,D100".
			string key = iNodeID.ToString() + "," + iMachineID.ToString() + "," + strDeviceStr;
			if(m_SymbolCache.Contains(key))
			{
				return (DataRow)m_SymbolCache[key];
			}
			DataRow	row = T_SymbolSheet.GetOriginalSymbolRow(iNodeID,iMachineID,strDeviceStr);
			// Whatever the lookup returns, including null, is stored, so a later call with the
			// same key returns that value without querying again.
			m_SymbolCache.Add(key,row);
			return row;
		}

		/// <summary> T_Symbol インスタンスの取得</summary>
		public	T_Symbol GetTSymbol(int node_id ,int machine_id,string device_name)
		{
			T_Symbol s = new T_Symbol();
			// Node ID 0 means no node, so the symbol comes back without a row, and callers treat
			// that as not found by testing Row against null.
			if(node_id != 0)
			{
				s.Row = GetOriginalSymbolRow(node_id ,machine_id,device_name);
			}
			return s;
		}
		#endregion

		#region データセットの一貫性チェック（外部参照エラーチェック）

		#region トリガー情報

		/// <summary>トリガー情報の一貫性チェック</summary>
		private	bool RepairTriggerData()
		{
			// An empty trigger table reports no change without creating the wrapper.
			if(TableManager.NPJTables.Trigger.Rows.Count == 0) return false;
			bool	b = false;
			TriggerWrapper	trigger_wrapper = new TriggerWrapper();
			T_Symbol sym;
			foreach(DataRow row in TableManager.NPJTables.Trigger.Rows)
			{
				trigger_wrapper.Row = row;
				// Rows with no trigger node cannot be matched to symbols, so they are skipped, but
				// they still make the pass return true.
				if(  trigger_wrapper.TriggerNodeID == 0)
				{
					b = true;
					continue;
				}

				// ソース１デバイスの型最適化
				sym = GetTSymbol(
					trigger_wrapper.TriggerNodeID,trigger_wrapper.GetDev1MachineID(false),trigger_wrapper.n1_Dev1);
				// The stored type is replaced only when the symbol exists, has a known non-zero
				// type and differs from it, so unmatched devices keep their settings; false
				// selects the first source's fields.
				if(sym.Row != null && sym.DataType != DataTypeNumber.UNKNOWN && (short)sym.DataType != 0 
					&& trigger_wrapper.GetDev1Type(false) != (short)sym.DataType)
				{
					trigger_wrapper.Dev1Type((short)sym.DataType,false);
					b = true;
				}

				// ソース２デバイスの型最適化
				sym = GetTSymbol(
					trigger_wrapper.TriggerNodeID,trigger_wrapper.GetDev1MachineID(true),trigger_wrapper.n2_Dev1);
				// The second source follows the same rule, selected by passing true.
				if(sym.Row != null && sym.DataType != DataTypeNumber.UNKNOWN && (short)sym.DataType != 0 
					&& trigger_wrapper.GetDev1Type(true) != (short)sym.DataType)
				{
					trigger_wrapper.Dev1Type((short)sym.DataType,true);
					b = true;
				}

				// DFDデバイスの型最適化
				sym = GetTSymbol(
					trigger_wrapper.TriggerNodeID,trigger_wrapper.FinishDevMachineID,trigger_wrapper.FinishDev);
				// The finish device has its own machine ID and type fields and follows the same
				// rule.
				if(sym.Row != null && sym.DataType != DataTypeNumber.UNKNOWN && (short)sym.DataType != 0 
					&& trigger_wrapper.FinishDevType != (short)sym.DataType)
				{
					trigger_wrapper.FinishDevType = (short)sym.DataType;
					b = true;
				}

				// The node's properties decide whether the condition limits below apply.
				T_NodeProperty node = new T_NodeProperty();
				node.SetRow(trigger_wrapper.TriggerNodeID);
				// On TS nodes, rise, fall, change and passive conditions on either source become
				// always, and the logical operator is forced to AND; other node types keep their
				// conditions.
				if(node.NodeType == (short)NodeType.TS)
				{
					//【データ変化】の設定を【オフ】に
					if(
						trigger_wrapper.n1_ConditionType == (short)TriggerConditionType.passive 
						|| trigger_wrapper.n1_ConditionType == (short)TriggerConditionType.rise 
						|| trigger_wrapper.n1_ConditionType == (short)TriggerConditionType.fall
						|| trigger_wrapper.n1_ConditionType == (short)TriggerConditionType.change
						)
					{
						trigger_wrapper.n1_ConditionType = (byte)TriggerConditionType.always;
						b = true;
					}

					//【データ変化】の設定を【オフ】に
					if(
						trigger_wrapper.n2_ConditionType == (short)TriggerConditionType.passive 
						|| trigger_wrapper.n2_ConditionType == (short)TriggerConditionType.rise 
						|| trigger_wrapper.n2_ConditionType == (short)TriggerConditionType.fall
						|| trigger_wrapper.n2_ConditionType == (short)TriggerConditionType.change
						)
					{
						trigger_wrapper.n2_ConditionType = (byte)TriggerConditionType.always;
						b = true;
					}

					// 論理演算子のデフォルトを【ＡＮＤ】に
					if(trigger_wrapper.LogicalExpression != (short)LogicalExpression.AND)
					{
						trigger_wrapper.LogicalExpression = (byte)LogicalExpression.AND;
						b = true;
					}
				}
			}

			return b;
		}

		#endregion

		#region アクションリスト情報

		/// <summary>アクションリスト情報の一貫性チェック</summary>
		private	bool RepairCommandListData()
		{
			bool	b = false;

			T_CommandList		command_list		= new T_CommandList();

			// ノード内の全アクションを取得
			if(TableManager.NPJTables.CommandList.Rows.Count == 0) return false;

			// アクションの最適化のためのアクション情報
			foreach(DataRow row in TableManager.NPJTables.CommandList.Rows)
			{
				// One wrapper is reused, pointed at each row in turn.
				command_list.Row = row;
				T_Symbol sym = new T_Symbol();

				// ソースの場合
				if(!command_list.IsConst)
				{
					// Constant sources have no device, so only non-constant ones are looked up by
					// sending node, source machine and source name.
					sym = GetTSymbol(
						command_list.SendNodeID,command_list.SrcDeviceMachineID,command_list.SrcDeviceName);
					if(sym.Row != null)
					{
						// The size type becomes 1 for a plain device that has a count, 0 when it
						// has none, and 2 for a group edge; a missing symbol drops it back to 0.
						if(!sym.IsGroupEdge)
						{
							if(
								sym.DataType != DataTypeNumber.UNKNOWN && (short)sym.DataType != 0 
								)
							{
								command_list.SrcSizeType = 1;
								command_list.SrcDeviceType = (short)sym.DataType;
								b = true;
							}
							if(sym.DeviceCount != 0)
							{
								command_list.SrcSizeType = 1;
								T_SymbolSheet sheet = new T_SymbolSheet();
								sheet.SetRow(sym.SymbolSheetID);
								// For symbols from an NPL sheet on a TE node, the existing count
								// is only capped at the value GetDataTypeNumber gives for the
								// type, e.g. a cap of 4 turns 10 into 4; otherwise the count is
								// copied from the symbol.
								if(sheet.MadeFrom == (short)ResourseMadeFrom.NPL && sheet.NodeType == (short)NodeType.TE)
								{
									int max = T_Symbol.GetDataTypeNumber(command_list.SrcDeviceType);
									if(command_list.SrcDataCount > max)
									{
										command_list.SrcDataCount = (short)max;
									}
								}
								else
								{
									command_list.SrcDataCount = (short)sym.DeviceCount;
								}
								b = true;
							}
							else
							{
								// PTモードにPT・ポインタ演算情報をセット
								command_list.SrcSizeType = 0;

								// PTサイズの変更
								int	max = T_Symbol.GetDataTypeNumber(command_list.SrcDeviceType);
								// Without a device count, the count is capped the same way, using
								// the source type that may have just been updated above.
								if(command_list.SrcDataCount > max)
								{
									command_list.SrcDataCount = (short)max;
								}
								b = true;
							}
						}
						else
						{
							// DGモード
							command_list.SrcSizeType = 2;
							b = true;
						}
					}
					else
					{
						// Here the flag is raised only if the size type actually changes.
						if(command_list.SrcSizeType != 0)
						{
							// PTモード
							command_list.SrcSizeType = 0;
							b = true;
						}
					}
				}

				// デスティネーションの場合
				sym = GetTSymbol(
					command_list.RecieveNodeID,command_list.DestMachineID,command_list.DestDeviceName);
				// Destination and consumer finish devices are looked up on the receiving node and
				// get only their type updated; group edges are left as they are.
				if(sym.Row != null  && !sym.IsGroupEdge)
				{
					if(sym.DataType != DataTypeNumber.UNKNOWN && (short)sym.DataType != 0)
					{
						command_list.DestDeviceType = (short)sym.DataType;
						b = true;
					}
				}

				sym = GetTSymbol(
					command_list.RecieveNodeID,command_list.ConsumerFinMachineID,command_list.ConsumerFinDev);
				if(sym.Row != null && !sym.IsGroupEdge)
				{
					if(sym.DataType != DataTypeNumber.UNKNOWN && (short)sym.DataType != 0)
					{
						command_list.ConsumerFinDevType = (short)sym.DataType;
						b = true;
					}
				}
			}

			return b;
		}

		#endregion

		#region ノードキャッシュ情報

		/// <summary>ノードキャッシュ情報の一貫性チェック</summary>
		public	bool RepairDeviceCache()
		{
			bool	b = false;

			T_DeviceCasheRecord	casheRecord		= new T_DeviceCasheRecord();
			// An empty DeviceCashe table ends the pass with false before any record is read.
			if(TableManager.NPJTables.DeviceCashe.Rows.Count == 0) return false;
			foreach(DataRow row in TableManager.NPJTables.DeviceCasheRecord.Rows)
			{
				casheRecord.Row = row;
				T_Symbol sym = GetTSymbol(casheRecord.NodeID,casheRecord.MachineID,casheRecord.CasheDevName);
				if(sym.Row != null)
				{
					if(!sym.IsGroupEdge)
					{
						// Plain devices switch to PT sizing and take the symbol's type when it is
						// known and non-zero; the count rule matches the command-list source.
						casheRecord.CasheSizeType = (byte)SizingKind.PT;
						if(
							sym.DataType != DataTypeNumber.UNKNOWN && (short)sym.DataType != 0 
							)
						{
							casheRecord.CasheAppKind = (short)sym.DataType;
						}
						if(sym.DeviceCount != 0)
						{
							T_SymbolSheet sheet = new T_SymbolSheet();
							sheet.SetRow(sym.SymbolSheetID);
							if(sheet.MadeFrom == (short)ResourseMadeFrom.NPL && sheet.NodeType == (short)NodeType.TE)
							{
								int	max = T_Symbol.GetDataTypeNumber(casheRecord.CasheAppKind);
								if(casheRecord.CasheCount > max)
								{
									casheRecord.CasheCount = (short)max;
								}
							}
							else
							{
								casheRecord.CasheCount = (short)sym.DeviceCount;
							}
							b = true;
						}
						else
						{
							// In this branch the count is capped, but the flag is not raised.
							int max = T_Symbol.GetDataTypeNumber(casheRecord.CasheAppKind);
							if(casheRecord.CasheCount > max)
							{
								casheRecord.CasheCount = (short)max;
							}
						}
					}
					else
					{
						// Group edges switch to DG sizing and copy type and count straight from
						// the symbol, even when the type is unknown.
						casheRecord.CasheSizeType = (byte)SizingKind.DG;
						casheRecord.CasheAppKind = (short)sym.DataType;
						casheRecord.CasheCount = (short)sym.DeviceCount;
						b = true;
					}
				}
			}

			return b;
		}

		#endregion

		#endregion 

		#region ビューの更新判断プロパティ

		/// <summary> アクションリストビューの更新判断プロパティです。</summary>
		public bool UpdateActionView
		{
			get { return true; }
		} 

		/// <summary> トリガー情報ビューの更新判断プロパティです。</summary>
		public bool UpdateTriggerView
		{
			get { return true; }
		}

		/// <summary> DFD情報ビューの更新判断プロパティです。</summary>
		public bool UpdateDataFollowView
		{
			get { return true; }
		}

		/// <summary> キャッシュ情報ビューの更新判断プロパティです。</summary>
		public bool UpdateDataCacheView
		{
			get { return true; }
		}

		/// <summary> トリガー情報の更新判断プロパティです。</summary>
		private bool m_UpdateTriggerData;

		/// <summary> シンボルのキャッシュ</summary>
		private Hashtable m_SymbolCache;

		#endregion

		#region データ一貫性チェック

		/// <summary> データ一貫性を保障するための最適化</summary>
		public bool RepairData()
		{
			TableManager.NPJTables.SelfOpStart();

			// Only the trigger result is kept; the other passes' flags are discarded, and the
			// method returns true whatever happened.
			m_UpdateTriggerData = RepairTriggerData();
			RepairCommandListData();
			RepairDeviceCache();

			TableManager.NPJTables.SelfOpEnd();

			return true;
		}

		#endregion
	}
}
