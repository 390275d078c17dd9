/*
 * Brings stored action data back in line with the symbol definitions by walking the trigger,
 * command-list and device-cache tables. For each device a row references, it looks up the symbol
 * definition and rewrites the stored data type, size kind and count to match. Symbol rows come
 * through a per-instance cache keyed by node, machine and device name, so a device referenced many
 * times is looked up in T_SymbolSheet once. RepairData runs the three passes in order between
 * SelfOpStart and SelfOpEnd on the project tables, and keeps only the trigger pass's result.
 */
using System;
using APSTLw;
using ObsaTia.Class;
using DradeVia.Action.Controls;
using System.Data;
using System.Collections;

namespace DradeVia.Action.Data
{
	/// <summary>
	/// ã¢ã¯ã·ã§ã³ãã¼ã¿ã®æ´åæ§ç¶­æãã¯ã©ã¹
	/// </summary>
	public class DataConsistency
	{
		private APSTLw.Lw lw = new APSTLw.Lw("DataConsistency");
		/// <summary>
		/// RepairData sets this from the trigger pass's result.
		/// </summary>
		private bool m_UpdateTriggerData = false;

		/// <summary>
		/// Maps the key "node,machine,device" to a symbol DataRow. A lookup that finds no row is
		/// stored too, so it is not retried. Entries are never removed for the life of this
		/// instance.
		/// </summary>
		private System.Collections.Hashtable m_SymbolCache = new Hashtable(100);	//	ã·ã³ãã«å®ç¾©æå ±ãã£ãã·ã¥

		public DataConsistency()
		{
		}
		/// <summary>
		/// å½ä»¤ãªã¹ãã®ãã¤ãåä¿¡åãã¼ã¿åãæ­£ããåãå¾ããã
		/// </summary>
		private System.Data.DataRow GetOriginalSymbolRow(int iNodeID, int iMachineID, string strDeviceStr)
		{
			// Example: node 3, machine 1, device "abc" gives the key "3,1,abc".
			string strKey = iNodeID.ToString() + "," + iMachineID.ToString()+ "," +strDeviceStr;
			if(m_SymbolCache.Contains(strKey))
				return (DataRow)m_SymbolCache[strKey];
			DataRow Row = T_SymbolSheet.GetOriginalSymbolRow(iNodeID, iMachineID, strDeviceStr);
			// Add throws on a duplicate key, which the Contains check above rules out.
			m_SymbolCache.Add(strKey, Row);
			return Row;
		}
		/// <summary>
		/// A node ID of 0 skips the lookup, so this method never assigns Row in that case; callers
		/// then test Row for null.
		/// </summary>
		private T_Symbol GetTSymbol(int node_id, int machine_id, string device_name)
		{
			T_Symbol res = new T_Symbol();
			if (0 != node_id)
			{
				res.Row = GetOriginalSymbolRow(node_id, machine_id, device_name);
			}
			return res;
		}
		/// <summary>
		/// ãªã¬ã¼ãå®è¡å½ä»¤ã«ãã¤ãè¨­å®å¤ãæ­£ããããä¿®æ­£ããã¾ãã
		/// </summary>
		private bool RepairTriggerData()
		{
			// An empty table returns false at once.
			if (0 == ObsaTia.Class.TableManager.NPJTables.Trigger.Rows.Count)
			{
				return false;	// è¨ç®ä»¶æ°0ä»¶æã¯å¦çè¡ããªãã
			}
			bool fChanged = false;
			TriggerWrapper wrap = new TriggerWrapper();
			T_Symbol SymbolRow;
			T_NodeProperty NodeProperty;

			foreach (DataRow Row in TableManager.NPJTables.Trigger.Rows)
			{
				// One wrapper is reused for every row by reassigning its Row.
				wrap.Row = Row;	// Wrappeã¯ã©ã¹çæ
				// A row with no trigger node is left as it is, but it still marks the pass as
				// changed.
				if (0 == wrap.TriggerNodeID)
				{
					fChanged = true;
					continue;
				}
				// â¤ æ¡ä»¶1è¨­å®å¤
				SymbolRow = GetTSymbol(wrap.TriggerNodeID, wrap.GetDev1MachineID(false), wrap.n1_Dev1);
				// The stored type is overwritten only if the symbol exists, its type is neither
				// event_ nor noset, and it differs from the stored type. For example, a stored
				// type of 2 against a symbol type of 5 becomes 5.
				if (null != SymbolRow.Row
					&& (int)DataTypeNumber.event_ != (int)SymbolRow.DataType && DataTypeNumber.noset != SymbolRow.DataType
					&& wrap.GetDev1Type(false) != (int)SymbolRow.DataType)
				{
					wrap.Dev1Type((short)SymbolRow.DataType, false);
					fChanged = true;
				}
				// â¤ æ¡ä»¶2è¨­å®å¤
				SymbolRow = GetTSymbol(wrap.TriggerNodeID, wrap.GetDev1MachineID(true), wrap.n2_Dev1);
				if (null != SymbolRow.Row
					&& (int)DataTypeNumber.event_ != (int)SymbolRow.DataType && DataTypeNumber.noset != SymbolRow.DataType
					&& wrap.GetDev1Type(true) != (int)SymbolRow.DataType)
				{
					wrap.Dev1Type((short)SymbolRow.DataType, true);
					fChanged = true;
				}
				// â¤ å®äºæ¡ä»¶
				SymbolRow = GetTSymbol(wrap.TriggerNodeID, wrap.FinishDevMachineID, wrap.FinishDev);
				if(null != SymbolRow.Row
					&& (int)DataTypeNumber.event_ != (int)SymbolRow.DataType && DataTypeNumber.noset != SymbolRow.DataType
					&& wrap.FinishDevType != (int)SymbolRow.DataType)
				{
					wrap.FinishDevType = (short)SymbolRow.DataType;
					fChanged = true;
				}
				// â¤ ãªãã¬ã¼ã·ã§ã³ and or ã®00ï¼ã·ã¹ãã å®æ¸¬ç¨DBã®ä¿®æ­£
				NodeProperty = new T_NodeProperty();
				NodeProperty.SetRow(wrap.TriggerNodeID);
				// On HMI nodes, condition types 9 to 12 on either condition are reset to 0, and
				// any nonzero logical expression is reset to 0.
				if ((int)NodeType.HMI == NodeProperty.NodeType)
				{
					if (9 == wrap.n1_ConditionType || 10 == wrap.n1_ConditionType || 11 == wrap.n1_ConditionType || 12 == wrap.n1_ConditionType)
					{
						wrap.n1_ConditionType = (byte)0;	// åå¸¸ã¨å¤å¤
						fChanged = true;
					}
					if (9 == wrap.n2_ConditionType || 10 == wrap.n2_ConditionType || 11 == wrap.n2_ConditionType || 12 == wrap.n2_ConditionType)
					{
						wrap.n2_ConditionType = (byte)0;	// åå¸¸ã¨å¤å¤
						fChanged = true;
					}
					if (0 != wrap.LogicalExpression)
					{
						wrap.LogicalExpression = (byte)0;	// ã¨
						fChanged = true;
					}
				}
			}
			return fChanged;
		}

		/// <summary>
		/// ãã¼ã¿ã»å½ä»¤ãªã¹ãã®ãã¤ãåä¿¡åãæ­£ããå¤æ­ããæ­£ããååã¨ç½®ãæãã¾ãã
		/// </summary>
		private bool RepairCommandListData()
		{
			bool res = false;
			T_CommandList commandList = new T_CommandList();
			if(0 == ObsaTia.Class.TableManager.NPJTables.CommandList.Rows.Count)	return false;
			T_Symbol SymbolRow;
			foreach(DataRow Row in TableManager.NPJTables.CommandList.Rows)
			{
				commandList.Row = Row;	// Wrappeã¯ã©ã¹çæ
				// é ä¿¡ã¯ãªã¢ãèãã
				SymbolRow = new T_Symbol();
				// Constant sources name no device, so only non-constant rows have their source
				// repaired.
				if(!commandList.IsConst)
				{
					SymbolRow = GetTSymbol(commandList.SendNodeID, commandList.SrcDeviceMachineID, commandList.SrcDeviceName);
					if(null != SymbolRow.Row)
					{
						// A symbol that is not a group edge gets size type 1 and its data type,
						// when the type is known. Then a nonzero device count keeps size type 1
						// and copies the count. A zero count switches to size type 0 and clamps
						// the count to the data type's limit, e.g. a limit of 64 turns a count of
						// 100 into 64.
						if(!SymbolRow.IsGroupEdge)
						{
							// ãã¼ã¿åãä¸æã®æã®å¯ä¸ã®ä¾å¤
							if((int)DataTypeNumber.event_ != (int)SymbolRow.DataType && DataTypeNumber.noset != SymbolRow.DataType)
							{
								commandList.SrcSizeType = (byte)1;
								commandList.SrcDeviceType = (short)SymbolRow.DataType;
								res = true;
							}
							// ãã¼ã¿æ°éã¯ãªã¢æã¯ãã®ã¾ã¾
							if(0!=SymbolRow.DeviceCount)
							{
								commandList.SrcSizeType = (byte)1;
								commandList.SrcDataCount = (short)SymbolRow.DeviceCount;
								res = true;
							}
							else
							{
								commandList.SrcSizeType = (byte)0;
								int max = T_Symbol.GetDataTypeNumber(commandList.SrcDeviceType);
								if(commandList.SrcDataCount > max)	// æé é åã¦ã³ã
								{
									commandList.SrcDataCount = (short)max;
								}
								res = true;
							}
						}
						else
						{
							// A group-edge symbol gets size type 2 and keeps its stored type and
							// count.
							commandList.SrcSizeType = (byte)2;
							res = true;
						}
					}
					else
					{
						// When no symbol is found, the size type is reset to 0 unless it already
						// is.
						if(0 != commandList.SrcSizeType)	
						{
							commandList.SrcSizeType = (byte)0;
							res = true;
						}
					}
				}
				// The destination and the consumer-finish device are both looked up on the
				// receiving node, and only their data types are updated.
				SymbolRow = GetTSymbol(commandList.RecieveNodeID, commandList.DestMachineID, commandList.DestDeviceName);
				if(null != SymbolRow.Row
					&& !SymbolRow.IsGroupEdge
					&& (int)DataTypeNumber.event_ != (int)SymbolRow.DataType && DataTypeNumber.noset != SymbolRow.DataType)
				{
					// å®æ³ã®æã®ä¾å¤
					commandList.DestDeviceType = (short)SymbolRow.DataType;
					res = true;
				}
				SymbolRow = GetTSymbol(commandList.RecieveNodeID, commandList.ConsumerFinMachineID, commandList.ConsumerFinDev);
				if(null != SymbolRow.Row
					&& !SymbolRow.IsGroupEdge
					&& (int)DataTypeNumber.event_ != (int)SymbolRow.DataType && DataTypeNumber.noset != SymbolRow.DataType)
				{
					// å®æ³ãªãã¬ã¼ã·ã§ã³å®äºæã®ä¾å¤
					commandList.ConsumerFinDevType = (short)SymbolRow.DataType;
					res = true;
				}
			}
			// True once any row had a usable symbol, even if the written values were already
			// equal.
			return res;
		}

		/// <summary>
		/// ã­ãã·ã¥ã«ãã¤ãåä¿¡åãæ­£ããå¤æ­ããæ­£ããååã¨ç½®ãæãã¾ãã
		/// </summary>
		public bool RepairDeviceCache()
		{
			bool res = false;
			T_DeviceCasheRecord CasheInfo = new T_DeviceCasheRecord();
			if(0 == ObsaTia.Class.TableManager.NPJTables.DeviceCashe.Rows.Count)	return false;
			T_Symbol SymbolRow;
			// Each record is matched to a symbol by its node, machine and cache device name.
			// Records with no symbol are left untouched.
			foreach(DataRow Row in TableManager.NPJTables.DeviceCasheRecord.Rows)
			{
				CasheInfo.Row = Row;
				SymbolRow = GetTSymbol(CasheInfo.NodeID, CasheInfo.MachineID, CasheInfo.CasheDevName);
				// å®æ³ã®æã®ä¾å¤
				if(null != SymbolRow.Row)
				{
					if(!SymbolRow.IsGroupEdge)
					{
						// The size type is set without setting res. In the zero-count branch the
						// count is only clamped, and res is not set there either.
						CasheInfo.CasheSizeType = (byte)1;
						// ãã¼ã¿åãä¸æã®æã®å¯ä¸ã®ä¾å¤
						if((int)DataTypeNumber.event_ != (int)SymbolRow.DataType && DataTypeNumber.noset != SymbolRow.DataType)
						{
							CasheInfo.CasheAppKind = (short)SymbolRow.DataType;
						}
						// ãã¼ã¿æ°éã¯ãªã¢æã¯ãã®ã¾ã¾
						if(0!=SymbolRow.DeviceCount)
						{
							CasheInfo.CasheCount = (short)SymbolRow.DeviceCount;
							res = true;
						}
						else
						{
							int max = T_Symbol.GetDataTypeNumber(CasheInfo.CasheAppKind);
							if(CasheInfo.CasheCount > max)	// æé é åã¦ã³ã
							{
								CasheInfo.CasheCount = (short)max;
							}
						}
					}
					else
					{
						// For a group edge, the type and count are copied from the symbol even
						// when the type is event_ or noset.
						CasheInfo.CasheSizeType = (byte)2;
						CasheInfo.CasheAppKind = (short)SymbolRow.DataType;
						CasheInfo.CasheCount = (short)SymbolRow.DeviceCount;
						res = true;
					}
				}				
			}
			return res;
		}

		// ã¢ã¯ã·ã§ã³ã¿ã°ã®åè¡¨ç¤ºãå¿è¦ã
		public bool UpdateActionView
		{
			// This and the three properties below always return true, whatever the repairs found.
			get{ return true; }	// ãªã¬ã¼ã·ã§ã³å¤
		}
		// ãªã¬ã¼ã¿ã°ã®åè¡¨ç¤ºãå¿è¦ã
		public bool UpdateTriggerView
		{
			get{ return true; }	// ãªã¬ã¼ã·ã§ã³å¤
		}
		// ãã¼ã¿è»¢éã°ã®åè¡¨ç¤ºãå¿è¦ã
		public bool UpdateDataFollowView
		{
			get{ return true; }	// ãªã¬ã¼ã·ã§ã³å¤
		}
		// ãã¼ã¿ã­ãã·ã¥ã°ã®åè¡¨ç¤ºãå¿è¦ã
		public bool UpdateDataCacheView
		{
			get{ return true; }	// ãªã¬ã¼ã·ã§ã³å¤
		}

		/// <summary>
		/// ãªã¬ã¼ã·ã§ã³ãã¼ã¿ã®ã¤ãä¿®æ­£
		/// ãå®ç¾©æãã¼ã¿ã®å¤æ´ã«ããããªã¬ã¼ã·ã§ã³å¤ã®ä¸æ´åãä¿®æ­£ãã
		/// ãæ¢åèªã¿è¾¼ã¿ã®TableManager.LoadAll() ãå®æãã¦ããå¿è¦ãã
		/// </summary>
		/// <returns></returns>
		public bool RepairData()
		{
			((NPJDb.INPJ)TableManager.NPJTables).SelfOpStart();

			// The passes run in this order. Only the trigger pass's result is kept, and RepairData
			// returns true whatever the passes report.
			m_UpdateTriggerData = RepairTriggerData();
			RepairCommandListData();
			RepairDeviceCache();

			((NPJDb.INPJ)TableManager.NPJTables).SelfOpEnd();

			return true;
		}
	}
}
