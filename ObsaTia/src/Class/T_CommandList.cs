/*
 * Wraps one DataRow of a command list table and exposes its columns as typed properties, each
 * giving a default (0, empty string, false) when the row is missing or, depending on the property,
 * not in a table, detached or deleted. Derived properties follow OrderID, the machine IDs, the
 * node IDs and DestActionID into the order list, connected PLC, node property, driver and action
 * tables, and repeat that lookup on every read. The order's type decides which stored node is the
 * sender and which is the receiver. A row must be attached through Row, SetRow or AddNew before
 * any value is meaningful.
 */
using System;
using System.Diagnostics;
using System.Data;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using ObsaTia.Class.Symbol;

namespace ObsaTia.Class
{
	/// <summary>
	/// T-命令情報
	/// </summary>
	public class T_CommandList:T_BaseTable, Interface.IRowAccess
	{
		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public T_CommandList()
		{
		}

		#region 定義
		/// <summary>
		/// 行情報
		/// </summary>
		public DataRow Row
		{
			// Assigning Row only swaps the wrapped reference, so every property reads and writes
			// that same DataRow object.
			set
			{ m_dr = value; }
			get
			{return m_dr;}
		}
		#endregion


		#region 変数取得/設定
		/// <summary>
		/// ID
		/// </summary>
		public int ID
		{
			get
			{
				// Reads convert the raw cell through TableManager; when the row fails
				// IsRowBelongsToTable the getter returns 0 and the setter drops the value without
				// any error.
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[(int)CommandListColumn.ID]);
				}
				return 0;
			}
			set
			{
				if(IsRowBelongsToTable())
					m_dr[(int)CommandListColumn.ID] = value;
			}
		}

		/// <summary>
		/// コマンドテーブルID
		/// </summary>
		public int CommandTblID
		{
			get
			{
				if(IsRowBelongsToTable())
				{
					// CommandTblID, not ID, is the key that SetRow and GetRow search on, and
					// AddNew fills it from the used-ID table.
					return TableManager.GetIntValue(m_dr[(int)CommandListColumn.CommnadTblID]);
				}
				return  0;
			}
			set
			{
				if(IsRowBelongsToTable())
					m_dr[(int)CommandListColumn.CommnadTblID] = value;
			}

		}
		
		/// <summary>
		/// コマンドテーブル順序ID
		/// </summary>
		public int OrderID
		{
			get
			{
				if(IsRowBelongsToTable())
				{
					// Every trigger, condition and order-type property below looks the order list
					// row up again from this value, so an ID with no order row makes them all fall
					// back to their defaults.
					return TableManager.GetIntValue(m_dr[(int)CommandListColumn.OrderID]);
				}
				return 0;
			}
			set
			{
				if(IsRowBelongsToTable())
					m_dr[(int)CommandListColumn.OrderID] = value;
			}
		}
		
		/// <summary>
		/// 順序
		/// </summary>
		public int Sequence
		{
			get
			{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[(int)CommandListColumn.Sequence]);
				}
				return 0;
			}
			set
			{
				if(IsRowBelongsToTable())
					m_dr[(int)CommandListColumn.Sequence] = value;
			}
		}
		
		/// <summary>
		/// 装置マシンID
		/// </summary>
		public int SrcDeviceMachineID
		{
			get
			{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[(int)CommandListColumn.SrcDevMachineID]);
				}
				return 0;
			}
			set
			{
				if(IsRowBelongsToTable())
					m_dr[(int)CommandListColumn.SrcDevMachineID] = value;
			}
		}
		
		/// <summary>
		/// 装置データタイプ
		/// </summary>
		public short SrcDeviceType
		{
			get
			{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetShortValue(m_dr[(int)CommandListColumn.SrcDeviceType], (short)0);
				}
				return 0;
			}
			set
			{
				if(IsRowBelongsToTable())
					m_dr[(int)CommandListColumn.SrcDeviceType] = value;
			}
		}
		
		/// <summary>
		/// 装置名称
		/// </summary>
		public string SrcDeviceName
		{
			get
			{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetStringValue(m_dr[(int)CommandListColumn.SrcDevice]);
				}
				return "";
			}
			set
			{
				// Uses an explicit row-state test rather than IsRowBelongsToTable. Clearing the
				// name stores DBNull and also sets SrcSizeType to 0, which SrcIsDevice reads as
				// the device case; a non-empty name is stored as given and leaves SrcSizeType
				// alone.
				if(m_dr!=null && m_dr.RowState != DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value=="")
					{	
						m_dr[(int)CommandListColumn.SrcDevice] = System.DBNull.Value;
						SrcSizeType = 0;
					}
					else
						m_dr[(int)CommandListColumn.SrcDevice] = value;
				}
			}
		}
		
		/// <summary>
		/// コンシューマ装置文字列
		/// </summary>
		public string SrcDataSetString
		{
			get
			{
				// Chooses by ConstFlag: a symbol command shows its source device name and a
				// constant command shows ConstData, so the displayed text comes from only one of
				// the two columns.
				if( IsSymbol )
					return SrcDeviceName;
				
				return ConstData;
			}
		}


		/// <summary>
		/// 装置範囲タイプ
		/// </summary>
		public byte SrcSizeType
		{
			get
			{
				// A value of 0 is read by SrcIsDevice as the device case and 1 by SrcIsSymbol as
				// the symbol case; IsSrcSizeType_Group compares against SymbolDataSizeType.Group.
				// GetByteValue is given 0 as its fallback.
				if(m_dr!=null && m_dr.RowState != DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetByteValue(m_dr[(int)CommandListColumn.SrcSizeType], (byte)0);
				}
				return 0;
			}
			set
			{
				if(m_dr!=null && m_dr.RowState != DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					m_dr[(int)CommandListColumn.SrcSizeType] = value;
			}
		}
		
		/// <summary>
		/// 装置であることの値
		/// </summary>
		public bool SrcIsDevice
		{
			// True only for a live row whose SrcSizeType is 0; a missing, detached or deleted row
			// gives false.
			get{return ( 
						 m_dr!=null && 
						 m_dr.RowState != DataRowState.Detached && 
						 m_dr.RowState!=DataRowState.Deleted && 
						 SrcSizeType == 0 
					   );
				}
			set
			{
				if(m_dr==null)
					return;
				
				// Assigning false changes nothing. Assigning true writes 0 only when the stored
				// type differs.
				if(value)
				{
					if(m_dr.RowState != DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted && SrcSizeType != 0 )
						SrcSizeType = 0;
				}
			}
				
		}
		
		/// <summary>
		/// シンボルであることの値
		/// </summary>
		public bool SrcIsSymbol
		{
			get{return ( 
							m_dr!=null && 
							m_dr.RowState != DataRowState.Detached && 
							m_dr.RowState!=DataRowState.Deleted && 
							SrcSizeType == 1 
					   );
				}
			set
			{
				if(m_dr==null)
					return;
				
				// As with SrcIsDevice, only true has an effect, and it writes 1.
				if(value)
				{
					if(m_dr.RowState != DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted && SrcSizeType != 1 )
						SrcSizeType = 1;
				}
			}

		}
		
		/// <summary>
		/// データ数
		/// </summary>
		public short SrcDataCount
		{
			get
			{
				if( 
				    m_dr!=null && 
				    m_dr.RowState != DataRowState.Detached && 
				    m_dr.RowState!=DataRowState.Deleted
				  )
				{
					// AddNew starts this at 1, and GetSrcDeviceCountDisplay hides it when it is 0
					// or the size type is Group.
					return TableManager.GetShortValue(m_dr[(int)CommandListColumn.SrcSize]);
				}
				return 0;
			}
			set
			{
				if(
				    m_dr!=null && 
				    m_dr.RowState != DataRowState.Detached && 
				    m_dr.RowState!=DataRowState.Deleted
				  )
					m_dr[(int)CommandListColumn.SrcSize] = value;
			}
		}
		
		/// <summary>
		/// 定数フラグ
		/// </summary>
		public bool ConstFlag
		{
			set{if(IsRowBelongsToTable()) m_dr[(int)CommandListColumn.ConstFlag] = value;}
			get{
					// A row that fails IsRowBelongsToTable reads as not constant, so IsSymbol then
					// reports true.
					return ( 
							 IsRowBelongsToTable() && 
							 TableManager.GetBoolValue(m_dr[(int)CommandListColumn.ConstFlag])
							);
				}
		}
		
		/// <summary>
		/// シンボルフラグ
		/// </summary>
		public bool IsSymbol
		{
			// IsSymbol and IsConst are two views of the single ConstFlag column. Assigning false
			// to either does nothing, so switching modes takes assigning true to the other one.
			get{return !ConstFlag;}
			set
			{
				if(value)
					ConstFlag = false;
			}
		}
		
		/// <summary>
		/// 定数フラグ
		/// </summary>
		public bool IsConst
		{
			get{return ConstFlag;}
			set
			{
				if(value)
					ConstFlag = true;
			}
		}
		
		/// <summary>
		/// 定数
		/// </summary>
		public string ConstData
		{
			get
			{
				if(m_dr!=null && m_dr.RowState != DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					return TableManager.GetStringValue(m_dr[(int)CommandListColumn.ConstData]);
				}
				return "";
			}
			set
			{
				if(m_dr!=null && m_dr.RowState != DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					// An empty string is stored as DBNull rather than as text.
					if(value=="")
						m_dr[(int)CommandListColumn.ConstData] = System.DBNull.Value;
					else
						m_dr[(int)CommandListColumn.ConstData] = value;
				}
			}
		}
		
		/// <summary>
		/// コレクトノードID 
		/// </summary>
		public int SrcCollectNodeID
		{
			// Has no column of its own and reads and writes DestNodeID, which for a Collect order
			// is also the sending node returned by SendNodeID.
			get{return DestNodeID;}
			set{DestNodeID=value;}
		}
		
		/// <summary>
		/// ノードプロパティID
		/// </summary>
		public int DestNodeID
		{
			get
			{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[(int)CommandListColumn.DestNodeID]);
				}
				return 0;
			}
			set
			{
				if(IsRowBelongsToTable())
					m_dr[(int)CommandListColumn.DestNodeID] = value;
			}
		}
		
		/// <summary>
		/// 宛先マシンID
		/// </summary>
		public int DestMachineID
		{
			get
			{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[(int)CommandListColumn.DestMachineID]);
				}
				return 0;
			}
			set
			{
				if(IsRowBelongsToTable())
					m_dr[(int)CommandListColumn.DestMachineID] = value;
			}
		}
		
		/// <summary>
		/// 宛先装置
		/// </summary>
		public string DestDeviceName
		{
			get
			{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetStringValue(m_dr[(int)CommandListColumn.DestDevice]);
				}
				return "";
			}
			set
			{
				if(IsRowBelongsToTable())
				{
					if(value=="")
						m_dr[ (int)CommandListColumn.DestDevice ] = System.DBNull.Value;
					else
						m_dr[ (int)CommandListColumn.DestDevice ] = value;
				}
			}
	

		}
		
		/// <summary>
		/// 宛先アクションID
		/// </summary>
		public int DestActionID
		{
			get
			{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[(int)CommandListColumn.DestActionID]);
				}
				return 0;
			}
			set
			{
				if(IsRowBelongsToTable())
					m_dr[ (int)CommandListColumn.DestActionID ] = value;
			}

		}
		
		/// <summary>
		/// 宛先データタイプ
		/// </summary>
		public short DestDeviceType
		{
			get
			{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetShortValue(m_dr[(int)CommandListColumn.DestDeviceType]);
				}
				return 0;
			}
			set
			{
				if(IsRowBelongsToTable())
					m_dr[ (int)CommandListColumn.DestDeviceType ] = value;
			}

		}
		
		/// <summary>
		/// コンシューマ終了フラグ
		/// </summary>
		public bool IsConsumerFin
		{
			get{return ( 
						  IsRowBelongsToTable() && 
						  TableManager.GetBoolValue(m_dr[(int)CommandListColumn.ConsumerFinFlag])
						);
				}
			set{if(IsRowBelongsToTable()) m_dr[(int)CommandListColumn.ConsumerFinFlag] = value;}
		}
		
		/// <summary>
		/// コンシューマファイナル固定シンボルマシンID
		/// </summary>
		public int ConsumerFinMachineID
		{
			get
			{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[(int)CommandListColumn.ConsumerFinMachineID]);
				}
				return 0;
			}
			set
			{
				if(m_dr!=null && m_dr.RowState != DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					m_dr[(int)CommandListColumn.ConsumerFinMachineID] = value;
			}

		}
		
		/// <summary>
		/// コンシューマファイナル固定タイプ
		/// </summary>
		public short ConsumerFinDevType
		{
			get
			{
				if( 
					 m_dr!=null && 
					 m_dr.RowState != DataRowState.Detached && 
					 m_dr.RowState!=DataRowState.Deleted
				  )
				{
					return TableManager.GetShortValue(m_dr[(int)CommandListColumn.ConsumerFinDevType], (short)0);
				}
				return 0;
			}
			set
			{
				if(m_dr!=null && m_dr.RowState != DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
					m_dr[(int)CommandListColumn.ConsumerFinDevType] = value;
			}

		}
		
		/// <summary>
		/// コンシューマファイナル固定名
		/// </summary>
		public string ConsumerFinDev
		{
			get
			{
				if( 
				    m_dr!=null && 
				    m_dr.RowState != DataRowState.Detached && 
				    m_dr.RowState!=DataRowState.Deleted
				  )
				{
					return TableManager.GetStringValue(m_dr[(int)CommandListColumn.ConsumerFinDev]);
				}
				return "";
			}
			set
			{
				if(m_dr!=null && m_dr.RowState != DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted)
				{
					if(value=="")
						m_dr[(int)CommandListColumn.ConsumerFinDev]=System.DBNull.Value;
					else
						m_dr[(int)CommandListColumn.ConsumerFinDev]=value;
				}
			}
		}
		#endregion
		#region Query Value
		/// <summary>
		/// トリガーノードID
		/// </summary>
		public int TriggerNodeID
		{
			get
			{
				// The trigger node is stored on the order list row, not here. Each read builds a
				// T_OrderList, looks it up by OrderID and gives 0 if none is found. The getter
				// only needs a non-null row, while the setter also requires IsRowBelongsToTable.
				if(m_dr!=null)
				{
					T_OrderList l_OrderList =new T_OrderList() ;
					l_OrderList.SetRow(OrderID);
					if(l_OrderList.Row!=null)
						return l_OrderList.TriggerNodeID;
				}
				return 0;
			}
			set
			{
				// Writing changes the order list row itself, so every command with the same
				// OrderID reads the new trigger node.
				if(IsRowBelongsToTable() )
				{
					T_OrderList l_OrderList =new T_OrderList() ;
					l_OrderList.SetRow(OrderID);
					if(l_OrderList.Row!=null)
						l_OrderList.TriggerNodeID = value;
				}
			}
		}
		
		/// <summary>
		/// トリガーノード名
		/// </summary>
		public string TriggerNodeName
		{
			get
			{
				if(m_dr!=null)
				{
					T_OrderList l_OrderList =new T_OrderList() ;
					l_OrderList.SetRow(OrderID);
					if(l_OrderList.Row!=null)
						return l_OrderList.TriggerNodeName;
				}
				return "";
			}
		}
		
		/// <summary>
		/// トリガー名
		/// </summary>
		public string TriggerName
		{
			get
			{
				if(m_dr!=null)
				{
					T_OrderList l_OrderList =new T_OrderList() ;
					l_OrderList.SetRow(OrderID);
					if(l_OrderList.Row!=null)
						return l_OrderList.TriggerName;
				}
				return "";
			}
		}
		
		/// <summary>
		/// トリガー名称
		/// </summary>
		public string TriggerNameCaption
		{
			get
			{
				if(m_dr!=null)
				{
					T_OrderList l_OrderList =new T_OrderList() ;
					l_OrderList.SetRow(OrderID);
					// Unlike TriggerName, an absent order or an empty trigger name yields the
					// literal "None" rather than an empty string.
					if(l_OrderList.Row!=null && l_OrderList.TriggerName != "")
						return l_OrderList.TriggerName;
				}
				return "None";
			}
		}		
		
		/// <summary>
		/// トリガー演算子
		/// </summary>
		public string ConditionString1
		{
			get
			{
				if(m_dr!=null)
				{
					T_OrderList l_OrderList =new T_OrderList() ;
					l_OrderList.SetRow(OrderID);
					if(l_OrderList.Row!=null)
						return l_OrderList.ConditionString1;
				}
				return "";
			}
		}
		
		/// <summary>
		/// トリガー値
		/// </summary>
		public string ConditionString2
		{
			get
			{
				if(m_dr!=null)
				{
					T_OrderList l_OrderList =new T_OrderList() ;
					l_OrderList.SetRow(OrderID);
					if(l_OrderList.Row!=null)
						return l_OrderList.ConditionString2;
				}
				return "";
			}
		}
		
		/// <summary>
		/// トリガーフラッシュ数式名称
		/// </summary>
		public string TriggerFlashFormulaCaption
		{
			get
			{
				if(m_dr!=null)
				{
					T_OrderList l_OrderList =new T_OrderList() ;
					l_OrderList.SetRow(OrderID);
					if(l_OrderList.Row!=null)
						return l_OrderList.TriggerFlashFormulaCaption;
				}
				return "";
			}
		}
		
		/// <summary>
		/// 送信装置マシン名
		/// </summary>
		public string SrcMachineName
		{
			get
			{
				if(m_dr!=null)
				{
					// A machine ID of -1 is shown as the localized inner-device text without a
					// lookup. Any other ID is resolved through the connected-PLC table, giving an
					// empty string when no row matches.
					if(SrcDeviceMachineID==-1)
					{
						return StringManager.GetString(APSTEnv.SMK.InnerDevice);
					}
					T_ConnectPLC l_PLC = new T_ConnectPLC();
					l_PLC.SetRow(SrcDeviceMachineID);
					if(l_PLC.Row!=null)
						return l_PLC.MachineName;
				}
				return "";
			}
		}
		
		/// <summary>
		/// オーダータイプ
		/// </summary>
		public int OrderType
		{
			get
			{
				if(m_dr!=null)
				{
					T_OrderList l_OrderList =new T_OrderList() ;
					l_OrderList.SetRow(OrderID);
					if(l_OrderList.Row!=null)
						return l_OrderList.OrderType;
				}
				// 255 is returned when there is no row or no matching order. The send and receive
				// properties compare this value against OrderTypeEnum and fall to their own
				// defaults when no case matches.
				return 255;
			}
				
		}
		
		/// <summary>
		/// 宛先ノード名
		/// </summary>
		public string DestNodeName
		{
			get
			{
				if(m_dr!=null)
				{
					// Resolves DestNodeID through the node property table and returns its My
					// value, or an empty string when no node row matches.
					T_NodeProperty DestNodeProperty = new T_NodeProperty();
					DestNodeProperty.SetRow(DestNodeID);
					if(DestNodeProperty.Row!=null)
						return DestNodeProperty.My;
				}
				return "";
			}
		}
		
		/// <summary> 
		/// 宛先マシン名
		/// </summary>
		public string DestMachineName
		{
			get
			{
				if(m_dr!=null)
				{
					if(DestMachineID==-1)
					{
						return StringManager.GetString(APSTEnv.SMK.InnerDevice);
					}
					T_ConnectPLC l_PLC = new T_ConnectPLC();
					l_PLC.SetRow(DestMachineID);
					if(l_PLC.Row!=null)
						return l_PLC.MachineName;
				}
				return "";
			}
		}
		
		/// <summary>
		/// 送信ノードID
		/// </summary>
		public int SendNodeID
		{
			get
			{
				// Maps the sender by order type: Normal and Conditional orders send from the
				// order's trigger node, Collect orders send from DestNodeID, and any other type
				// gives 0. Each OrderType comparison repeats the order lookup. For example, a
				// Collect order with DestNodeID 7 and trigger node 3 gives SendNodeID 7 and
				// RecieveNodeID 3.
				if(m_dr==null || m_dr.RowState==DataRowState.Detached || m_dr.RowState==DataRowState.Deleted)
					return 0;
				
				if( OrderType == (int)OrderList.OrderTypeEnum.Normal || OrderType == (int)OrderList.OrderTypeEnum.Conditional )
					return TriggerNodeID;
				if( OrderType == (int)OrderList.OrderTypeEnum.Collect )
					return DestNodeID;
				
				return 0;
			}
			set
			{
				if(!IsRowBelongsToTable())
					return;

				// Writes back to the same storage the getter reads. For Normal or Conditional that
				// is the shared order list row; other types are ignored.
				if( OrderType == (int)OrderList.OrderTypeEnum.Normal || OrderType == (int)OrderList.OrderTypeEnum.Conditional )
					TriggerNodeID = value;
				else if( OrderType == (int)OrderList.OrderTypeEnum.Collect )
					DestNodeID = value;

			}
		}
		
		/// <summary>
		/// 送信ノード名
		/// </summary>
		public string SendNodeName
		{
			get
			{
				if(m_dr==null || m_dr.RowState==DataRowState.Detached || m_dr.RowState==DataRowState.Deleted)
					return "";

				// Maps Normal to the trigger node name and Collect to the destination node name;
				// any other type, Conditional included, gives an empty string.
				if( OrderType == (int)OrderList.OrderTypeEnum.Normal )
					return TriggerNodeName;
				else if( OrderType == (int)OrderList.OrderTypeEnum.Collect )
					return DestNodeName;
				
				return "";
			}
		}
		
		/// <summary>
		/// 受信ノードID
		/// </summary>
		public int RecieveNodeID
		{
			get
			{
					if(m_dr==null || m_dr.RowState==DataRowState.Detached || m_dr.RowState==DataRowState.Deleted)
						return 0;
					
					// The mirror of SendNodeID: Normal and Conditional orders receive at
					// DestNodeID, Collect orders receive at the trigger node, and other types give
					// 0.
					if( OrderType == (int)OrderList.OrderTypeEnum.Normal )
						return DestNodeID;
					else if( OrderType == (int)OrderList.OrderTypeEnum.Conditional )
						return DestNodeID;
					else if( OrderType == (int)OrderList.OrderTypeEnum.Collect )
						return TriggerNodeID;
						
					return 0;

			}
			set
			{
					if(m_dr==null || m_dr.RowState==DataRowState.Detached || m_dr.RowState==DataRowState.Deleted)
						return;
						
					// For Collect the value goes to the order list row through TriggerNodeID.
					if( OrderType == (int)OrderList.OrderTypeEnum.Normal )
						DestNodeID = value;
					else if( OrderType == (int)OrderList.OrderTypeEnum.Conditional )
						DestNodeID = value;
					else if( OrderType == (int)OrderList.OrderTypeEnum.Collect )
						TriggerNodeID = value;
			}
		}
		
		/// <summary>
		/// 受信ノード名
		/// </summary>
		public string RecieveNodeName
		{
			get
			{
					if(m_dr==null || m_dr.RowState==DataRowState.Detached || m_dr.RowState==DataRowState.Deleted)
						return "";

					// As in SendNodeName, only Normal and Collect are mapped, and any other type
					// gives an empty string.
					if( OrderType == (int)OrderList.OrderTypeEnum.Normal )
						return DestNodeName;
					else if( OrderType == (int)OrderList.OrderTypeEnum.Collect )
						return TriggerNodeName;
					
					return "";
			}
		}

		/// <summary>
		/// Parameter Expation
		/// </summary>
		public string ParamExplanation
		{
			get
			{
				// Only Conditional orders get a parameter explanation. It comes from the action
				// list row named by DestActionID; every other case gives an empty string.
				if( m_dr!=null && OrderType == (int)OrderList.OrderTypeEnum.Conditional)
				{
					T_ActionList l_ActionList = new T_ActionList();
					l_ActionList.SetRow(DestActionID);
					if(l_ActionList.Row!=null)
						return l_ActionList.ParamExplanation;
				}
				return "";
			}
		}
		
		/// <summary>
		/// 送信ノードのデバイス対応 DLLNAME
		/// </summary>
		private string SrcDLLName
		{
			get
			{
				//送信ノードプロパティを抽出
				T_NodeProperty l_Prop = new T_NodeProperty();
				// The sending node comes from SendNodeID, so the result depends on the order type
				// as well. The node type then picks the source. AGP nodes give a fixed marker
				// string. Managed nodes give the connected PLC's DLLName, or a second fixed marker
				// when the source machine is -1. NonManaged nodes give the driver DLL name of the
				// driver row keyed by the node and 0. Anything unmatched gives an empty string.
				l_Prop.SetRow(SendNodeID);
				if(l_Prop.Row!=null)
				{
					//種類別
					switch(l_Prop.NodeType)
					{	
						case (int)NodeProperty.NodeTypeEnum.AGP:								
							return ">PS" ;
						
						case (int)NodeProperty.NodeTypeEnum.Managed:
							if(SrcDeviceMachineID==-1)
								return ">AGP";
							T_ConnectPLC l_PLC =new T_ConnectPLC() ;
							l_PLC.SetRow(SrcDeviceMachineID);
							if(l_PLC.Row!=null)
								return l_PLC.DLLName;
							break;
						
						case (int)NodeProperty.NodeTypeEnum.NonManaged:
							T_ConnectDriver l_Driver = new T_ConnectDriver();
							l_Driver.SetRow(SendNodeID,0);
							if(l_Driver.Row!=null)
								return l_Driver.ProtoclDriverDLLName;
							break;
					}
				}
				return "";
			}
		}
		
		/// <summary>
		/// 受信ノードのデバイス対応 DLLNAME
		/// </summary>
		private string DestDLLName
		{
			get
			{
				//受信ノードプロパティを抽出
				T_NodeProperty l_Prop = new T_NodeProperty();
				// Same selection as SrcDLLName, but taken from the receiving node and
				// DestMachineID.
				l_Prop.SetRow(RecieveNodeID);
				if(l_Prop.Row!=null)
				{
					//種類別
					switch(l_Prop.NodeType)
					{	
					case (int)NodeProperty.NodeTypeEnum.AGP:								
						return ">PS" ;
					
					case (int)NodeProperty.NodeTypeEnum.Managed:
						if(DestMachineID==-1)
							return ">AGP";
						T_ConnectPLC l_PLC =new T_ConnectPLC() ;
						l_PLC.SetRow(DestMachineID);
						if(l_PLC.Row!=null)
							return l_PLC.DLLName;
						break;
					
					case (int)NodeProperty.NodeTypeEnum.NonManaged:
						T_ConnectDriver l_Driver = new T_ConnectDriver();
						l_Driver.SetRow(RecieveNodeID,0);
						if(l_Driver.Row!=null)
							return l_Driver.ProtoclDriverDLLName;
						break;
					}
				}
				return "";
			}
		}
		#endregion

		#region 関数
		/// <summary>
		/// 装置範囲タイプがグループであることかチェック
		/// </summary>
		public bool IsSrcSizeType_Group()
		{
			// A missing, detached or deleted row is never treated as a group.
			if( m_dr==null || m_dr.RowState == DataRowState.Detached || m_dr.RowState==DataRowState.Deleted)
				return false;
			
			return SrcSizeType == (byte)ObsaTia.Class.Symbol.SymbolDataSizeType.Group;
		}
		
		/// <summary>
		/// 宛先装置範囲タイプがグループであることかチェック
		/// ※DestNodeIDが更新されていない状態でのチェックになるので、
		/// SymbolCacheは使わない。
		/// </summary>
		public bool IsDestSizeType_Group()
		{
			// The destination has no size-type column, so whether it is a group is taken from the
			// symbol itself. The symbol row is found by receiving node, destination machine and
			// device name, and it counts as a group when IsGroupEdge is set. An empty device name
			// or no matching symbol means not a group.
			if( DestDeviceName == ""  )
				return false;
			
			T_Symbol l_T_Symbol = new T_Symbol();
			l_T_Symbol.Row = ObsaTia.Class.T_SymbolSheet.GetOriginalSymbolRow( RecieveNodeID,DestMachineID,DestDeviceName );
			if( l_T_Symbol.Row == null )
				return false;
			return l_T_Symbol.IsGroupEdge;			
		}
		/// <summary>
		/// 宛先装置範囲タイプがグループであることかチェック
		/// </summary>
		public bool IsDestSizeType_Group( Hashtable SymbolCache )
		{
			if( DestDeviceName == ""  )
				return false;
			
			T_Symbol l_T_Symbol = new T_Symbol();
			// Same test, but the symbol is resolved through ActionDataConsistency over the given
			// cache instead of the symbol sheet.
			ObsaTia.Class.Consistency.ActionDataConsistency l_AC = new ObsaTia.Class.Consistency.ActionDataConsistency( SymbolCache );
			l_T_Symbol = l_AC.GetTSymbol( RecieveNodeID,DestMachineID,DestDeviceName );
			if( l_T_Symbol.Row == null )
				return false;
			return l_T_Symbol.IsGroupEdge;			
		}
		/// <summary>
		/// ソース装置範囲を表示
		/// </summary>
		/// <returns></returns>
		public string GetSrcDeviceCountDisplay()
		{
			// Groups show no count, and neither does a count of 0; otherwise the count prints as a
			// plain number, so a SrcDataCount of 4 gives "4".
			if( this.IsSrcSizeType_Group() )
				return "";
			
			if(SrcDataCount !=0 )
				return this.SrcDataCount.ToString() ;
			return "";
		}
		
		/// <summary>
		///  ソースのであいタイプ文字
		/// </summary>
		/// <returns></returns>
		public string GetSrcDeviceTypeDisplay()
		{
			if( this.IsSrcSizeType_Group() )
				return StringManager.GetString(APSTEnv.SMK.CommonGroup_Text);
			else
			{
				// SrcDeviceType indexes DataTypeName directly, so any value other than Unkown must
				// be a valid index into it.
				if(SrcDeviceType != (int)T_Symbol.DataTypeEnum.Unkown )
					return T_Symbol.DataTypeName[this.SrcDeviceType];
				return StringManager.GetString(APSTEnv.SMK.COM_UNKOWN);
			}
		}
		
		/// <summary>
		/// 宛先デバイスタイプ文字
		/// </summary>
		/// <returns></returns>
		public string GetDestDeviceTypeDisplay()
		{
			// The group label here is the literal "Group", while the source side uses the
			// localized group text.
			if( this.IsDestSizeType_Group() )
				return "Group";
			else
			{
				if(DestDeviceType != (int)T_Symbol.DataTypeEnum.Unkown )
					return T_Symbol.DataTypeName[this.DestDeviceType];
				return StringManager.GetString(APSTEnv.SMK.COM_UNKOWN);
			}
		}
		
		/// <summary>
		/// 宛先デバイスタイプ文字
		/// </summary>
		/// <param name="SymbolCache"></param>
		/// <returns></returns>
		public string GetDestDeviceTypeDisplay( Hashtable SymbolCache  )
		{
			// Same as the overload above, except that the group test goes through SymbolCache.
			if( this.IsDestSizeType_Group(SymbolCache) )
				return "Group";
			else
			{
				if(DestDeviceType != (int)T_Symbol.DataTypeEnum.Unkown )
					return T_Symbol.DataTypeName[this.DestDeviceType];
				return StringManager.GetString(APSTEnv.SMK.COM_UNKOWN);
			}
		}
		
		
		/// <summary>
		/// 送信ノード装置までの文字を作成
		/// </summary>
		/// <returns></returns>
		public string SenderFullPath()
		{
			if( this.IsRowBelongsToTable() )
			{
				// A symbol source is shown as [send node.machine]device, so node N, machine M and
				// device D give "[N.M]D". A constant source shows only its constant text.
				if( !this.IsConst )
					return "[" + this.SendNodeName + "."+ this.SrcMachineName + "]" + this.SrcDeviceName ;
				else
					return this.ConstData;
					
			}
			return  "";
		}
		
		/// <summary>
		/// 受信ノード装置までの文字を作成
		/// </summary>
		/// <returns></returns>
		public string ReceptionFullPath()
		{
			if( this.IsRowBelongsToTable() )
			{
				// The receiving side has no constant case, so a row in a table gets the bracketed
				// node and machine form.
				return "[" + this.RecieveNodeName + "."+ this.DestMachineName + "]" + this.DestDeviceName ;
			}
			return  "";
		}
		
		/// <summary>
		/// オーダー名を返す
		/// </summary>
		/// <returns></returns>
		public string GetOrderName()
		{
			// An OrderID of 0 is treated as no order and skips the lookup.
			if( OrderID == 0 )
				return "";
			
			T_OrderList l_OL = new T_OrderList();
			l_OL.SetRow(OrderID);
			if( l_OL.Row !=null)
				return l_OL.OrderName;
			return "";
			
		}
		
		/// <summary>
		/// コンシューマ終了マシンの名前を取得
		/// </summary>
		/// <returns></returns>
		public string GetConsumerMachineName()
		{
			// -1 is the inner-device machine and is shown by localized text, as in SrcMachineName
			// and DestMachineName.
			if(ConsumerFinMachineID==-1)
			{
				return StringManager.GetString(APSTEnv.SMK.InnerDevice);
			}
			T_ConnectPLC l_PLC = new T_ConnectPLC();
			l_PLC.SetRow(ConsumerFinMachineID);
			if(l_PLC.Row!=null)
				return l_PLC.MachineName;
			return "";
		}
		
		/// <summary>
		/// コンシューマ終了固定シンボルのタイプを取得
		/// </summary>
		/// <returns></returns>
		public string GetConsumerDataType()
		{
			// With no fixed consumer device there is no type text, whatever ConsumerFinDevType
			// holds.
			if(ConsumerFinDev=="")
				return "";
			
			// Type values equal to or greater than Length fall back to unknown.
			if( T_Symbol.DataTypeName.Length <= ConsumerFinDevType )
				return StringManager.GetString(APSTEnv.SMK.COM_UNKOWN);
			
			
			return T_Symbol.DataTypeName[ConsumerFinDevType];
			
		}
		
		/// <summary>
		/// コンシューマ装置のフルパスを作成
		/// </summary>
		/// <returns></returns>
		public string ConsumerFullPath()
		{
			if( this.IsRowBelongsToTable() )
			{
				// Gives "[machine]device" with no node part, so machine M and device D give
				// "[M]D", and an unset device leaves just "[M]".
				string MachineName = GetConsumerMachineName();
				string DevName = ConsumerFinDev;
				return  "["+MachineName+"]" + DevName;
			}
			return  "";
		}
		#endregion

		#region 行情報操作系
		/// <summary>
		/// 指定したCommandTblIDの行データを取得し
		/// この変換テーブル情報が参照するデータの行セットする。<BR>
		/// 存在しない場合は、nullをセットする。
		/// </summary>
		/// <param name="CommandTblID">取得するCommandTblID</param>
		public void SetRow(object CommandTblID)
		{
			// Searches the main command list by CommandTblID. If nothing matches, Row becomes null
			// and the guarded properties return their defaults.
			SetRow(CommandTblID, TableManager.NPJTables.CommandList);
		}
		
		/// <summary>
		/// 指定したCommandTblIDの行データを取得し
		/// この変換テーブル情報が参照するデータの行セットする。<BR>
		/// 存在しない場合は、nullをセットする。
		/// </summary>
		/// <param name="CommandTblID">取得するCommandTblID</param>
		/// <param name="table">指定したCommandTable</param>
		public void SetRow(object CommandTblID, DataTable table)
		{
			Row = GetRow(CommandTblID, table);
		}
		
		/// <summary>
		/// 空の行情報を作成し、行情報内のデータをセットする。<BR>
		/// </summary>
		public void AddNew()
		{
			AddNew(TableManager.NPJTables.CommandList, TableManager.NPJTables.UsedIDTable);
		}
		
		/// <summary>
		/// 空の行情報を作成し、行情報内のデータをセットする。<BR>
		/// </summary>
		/// <param name="table">指定したCommandTable</param>
		public void AddNew(DataTable table, DataTable used_id_table)
		{
			// The value array is sized from the main command list's columns and filled by column
			// index, so the table passed in must share that column layout.
			object[] val = new object[TableManager.NPJTables.CommandList.Columns.Count];
			
			// With an auto-increment ID, null lets the table assign the value, and a seed of 0 is
			// first raised to 1 so generated IDs do not start at 0. Without auto-increment, the ID
			// is one above the highest ID across both the main list and the given table.
			if( table.Columns[(int)CommandListColumn.ID].AutoIncrement )
			{
				if( table.Columns[(int)CommandListColumn.ID].AutoIncrementSeed == 0 )
				{
					table.Columns[(int)CommandListColumn.ID].AutoIncrementSeed = 1;
				}
				val[(int)CommandListColumn.ID] = null;
			}
			else
				val[(int)CommandListColumn.ID] = GetMaxID(table)+1;
			
			T_UsedIDTable l_UsedIDTab = new T_UsedIDTable() ;
			l_UsedIDTab.SetRow(used_id_table);
			// CommandTblID is taken from the used-ID table through PlusCommnadTblID rather than
			// from GetMaxCommandTblID.
			val[(int)CommandListColumn.CommnadTblID] = l_UsedIDTab.PlusCommnadTblID();
			val[(int)CommandListColumn.OrderID] = 0;
			val[(int)CommandListColumn.Sequence] = 0;
			// A new command starts with undefined machines and no devices, a single-sized source
			// of one item, symbol mode (ConstFlag false), and no order, destination node or
			// action.
			val[(int)CommandListColumn.SrcDevMachineID] = (int)MachineName.MachineTypeEnum.Undefined;
			val[(int)CommandListColumn.SrcDeviceType] = (short)0;
			val[(int)CommandListColumn.SrcDevice] = System.DBNull.Value;
			val[(int)CommandListColumn.SrcSizeType] = (byte)SymbolDataSizeType.Single;
			val[(int)CommandListColumn.SrcSize] = 1;
			val[(int)CommandListColumn.ConstFlag] = false;
			val[(int)CommandListColumn.ConstData] = System.DBNull.Value;
			val[(int)CommandListColumn.DestNodeID] = 0;
			val[(int)CommandListColumn.DestMachineID] = (int)MachineName.MachineTypeEnum.Undefined;
			val[(int)CommandListColumn.DestDevice] = System.DBNull.Value;
			val[(int)CommandListColumn.DestActionID] = 0;
			val[(int)CommandListColumn.DestDeviceType] = (short)0;
			val[(int)CommandListColumn.ConsumerFinFlag] = false;
			val[(int)CommandListColumn.ConsumerFinMachineID] = (int)MachineName.MachineTypeEnum.Undefined;
			// ConsumerFinDevType starts at 1, while the other type columns start at 0.
			val[(int)CommandListColumn.ConsumerFinDevType] = (short)1;
			val[(int)CommandListColumn.ConsumerFinDev] = System.DBNull.Value;
			
			// Rows.Add appends the row to the table and returns it, so Row then wraps the new,
			// already-added row.
			Row = table.Rows.Add( val );
		}
		/// <summary>
		/// ID以外の列を指定した行へコピーする
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		public bool CopyTo( DataRow target  )
		{
			// Copies by column index up to the target's column count, so the source row needs at
			// least as many columns. ID is skipped so the target keeps its own.
			if( Row != null && target != null )
			{
				for( int i=0; i< target.ItemArray.Length;i++ )
				{
					if( i != (int)CommandListColumn.ID )
						target[i] = Row[i];
				}
			}
			return false;
		}
		
		/// <summary>
		/// CommnadTableID 、ID　以外コピーするメソッド ２変換テーブル交換時の実装
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		public bool CopyToEX( DataRow target  )
		{
			if( Row != null && target != null )
			{
				for( int i=0; i< target.ItemArray.Length;i++ )
				{
					// Also skips CommandTblID, so the target can still be found through SetRow
					// under its old CommandTblID.
					if( i != (int)CommandListColumn.ID && i != (int)CommandListColumn.CommnadTblID )
						target[i] = Row[i];
				}
			}
			return false;
		}
		
		/// <summary>
		/// 行削除
		/// </summary>
		public void Delete()
		{
			// DataRow.Delete removes a newly added row outright and marks any other row Deleted
			// until changes are accepted. Either way, the guarded properties then return their
			// defaults.
			if(m_dr!=null)
				m_dr.Delete();
		}
		
		/// <summary>
		/// 指定したCommandTblIDの行データを取得し<BR>
		/// 行情報の変数に格納する
		/// </summary>
		/// <param name="CommandTblID">取得するCommandTblID</param>
		/// <returns>行情報</returns>
		public static DataRow GetRow(object CommandTblID)
		{
			return GetRow(CommandTblID, TableManager.NPJTables.CommandList);
		}
		
		/// <summary>
		/// 指定したCommandTbalTableとCommmandTblIDの行データを取得し<BR>
		/// 行情報の変数に格納する
		/// </summary>
		/// <param name="CommandTblID">取得するCommandTblID</param>
		/// <param name="table">取得するCommandTbalTable</param>
		/// <returns>行情報</returns>
		public static DataRow GetRow(object CommandTblID, DataTable table)
		{
			//テーブルが存在するか
			if( TableManager.IsInitialized && CommandTblID.ToString()!="" )
			{
				
				//指定したえﾗベルがテーブル内に存在するか
				DataRow[] rows = table.Select( CommandListColumn.CommnadTblID.ToString()+ " = " + CommandTblID.ToString() );
			
			
				//行情報が存在するとき
				if(rows.Length>0)
				{
					//指定したCommandTblIDの行情報をセット
					return rows[0];
				}
			}
			// Reached when the tables are not initialized, the key text is empty or no row has
			// that CommandTblID. A match returned the first row Select listed, so duplicate keys
			// resolve to that one. The key is put into the filter unquoted through ToString.
			return null;
		}
		
		/// <summary>
		/// CommandListテーブルのIDの中で最大値を取得する。<BR>
		/// 引数で空でないテーブル指定時は<BR>
		/// 指定したテーブルと使用テーブルからIDの最大値を取得する。<BR>
		/// ※既存のIDと被った場合を回避し組み込みに時間を抑えるため
		/// </summary>
		/// <returns>上位にセットするIDの最大値</returns>
		public static int GetMaxID()
		{
			if(TableManager.IsInitialized)
			{
				// Sorts the whole list by ID descending and takes the first row. An empty list or
				// uninitialized tables give 0, so the first ID AddNew computes is 1.
				DataRow[] rows = TableManager.NPJTables.CommandList.Select(
															"", 
															CommandListColumn.ID.ToString()+" DESC");
			
				if(rows.Length>0)
				{
					return TableManager.GetIntValue(rows[0][(int)CommandListColumn.ID]);
				}
			}
			return 0;
		}
		/// <summary>
		/// CommandListテーブルのIDの中で最大値を取得する。<BR>
		/// 引数で空でないテーブル指定時は<BR>
		/// 指定したテーブルと使用テーブルからIDの最大値を取得する。<BR>
		/// ※既存のIDと被った場合を回避し組み込みに時間を抑えるため
		/// </summary>
		/// <param name="table">指定するテーブル</param>
		/// <returns>上位にセットするIDの最大値</returns>
		public static int GetMaxID( DataTable table)
		{
			int l_MID = GetMaxID() ;
			// The given table only matters when it holds IDs above the main list's maximum. A main
			// maximum of 10 and a table holding 8 and 12 gives 12; if the table's highest were 9,
			// the filter matches nothing and 10 is returned. Passing null or the main table itself
			// skips the second search.
			if(table!=null && !TableManager.NPJTables.CommandList.Equals(table))
			{
				DataRow[] rows = table.Select(CommandListColumn.ID + " > " + l_MID.ToString(),CommandListColumn.ID + " DESC");
			
				if(rows.Length>0)
				{
					//IDをインデックスで取得
					return TableManager.GetIntValue(rows[0][(int)CommandListColumn.ID]);
				}
			}
			return l_MID;
		}

		/// <summary>
		/// CommandListテーブルのCommandTblIDの中で最大値を取得する。<BR>
		/// </summary>
		/// <returns>上位にセットするCommandTblIDの最大値</returns>
		public static int GetMaxCommandTblID()
		{
			if(TableManager.IsInitialized)
			{
				// Same as GetMaxID but over CommnadTblID, with 0 for an empty list or
				// uninitialized tables.
				DataRow[] rows = TableManager.NPJTables.CommandList.Select(
															"", 
															CommandListColumn.CommnadTblID.ToString()+" DESC");
			
				if(rows.Length>0)
				{
					return TableManager.GetIntValue(rows[0][(int)CommandListColumn.CommnadTblID]);
				}
			}
			return 0;
		}
		/// <summary>
		/// CommandListテーブルのCommandTblIDの中で最大値を取得する。<BR>
		/// 引数で空でないテーブル指定時は<BR>
		/// 指定したテーブルと使用テーブルからIDの最大値を取得する。<BR>
		/// ※既存のIDと被った場合を回避し組み込みに時間を抑えるため
		/// </summary>
		/// <param name="table">指定するテーブル</param>
		/// <returns>上位にセットするCommandTblIDの最大値</returns>
		public static int GetMaxCommandTblID(DataTable table)
		{
			int l_MaxCmdTblID = GetMaxCommandTblID();
			// Same combination as GetMaxID(DataTable): the given table's highest CommandTblID wins
			// only when it exceeds the main list's.
			if(table!=null && !TableManager.NPJTables.CommandList.Equals(table))
			{
				DataRow[] rows = table.Select(	CommandListColumn.CommnadTblID.ToString() + " > " + l_MaxCmdTblID.ToString(),
												CommandListColumn.CommnadTblID.ToString() + " DESC");
			
				if(rows.Length>0)
				{
					return TableManager.GetIntValue(rows[0][(int)CommandListColumn.CommnadTblID]);
				}
			}
			return l_MaxCmdTblID;
		}
		#endregion
	}
}
