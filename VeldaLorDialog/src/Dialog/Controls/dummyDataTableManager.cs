using System;
using System.Data;
using ObsaTia.Class;
using VeldaLor.UtilStr;

namespace VeldaLor.Dialog.Controls
{
	internal class dummyDataTableManager
	{
		/// <summary>
		/// -1 and 0 are both reserved node IDs here: -1 marks "not specific", while 0 is the ID
		/// given to placeholder rows by the parameterless and name-only AddNodeDummy overloads.
		/// </summary>
		public const int NODEID_NOTSPECIFIC = -1;   // not specific　この値がNodePropertyにあると問題だ！
		public const int NODEID_NULL = 0;
		public const int ID_NULL = 0;

		private DataTable dummyTable = new DataTable("DummnyTable");

		/// <summary>
		/// copyFromを新しいインスタンスにコピーします。
		/// </summary>
		/// <param name="copyFrom">original</param>
		public dummyDataTableManager(DataTable copyFrom)
		{
			// The schema must be copied before the rows, because Copy adds rows by ItemArray and
			// those values must line up with the same columns.
			TableManager.CopyTableDef(copyFrom, this.dummyTable);
			this.Copy(copyFrom);
		}

		/// <summary>
		/// copyFromを新しいインスタンスにコピーします。
		/// </summary>
		/// <param name="copyFrom">original</param>
		/// <param name="availableNodes">利用可能なノードタイプのリスト</param>
		public dummyDataTableManager(DataTable copyFrom, NodeTypeNumber[] availableNodes)
		{
			TableManager.CopyTableDef(copyFrom, this.dummyTable);
			this.Copy(copyFrom, availableNodes);
		}

		/// <summary>
		/// newTableの内容をDummyTableに上書きコピーする。
		/// </summary>
		/// <param name="newTable">コピー元テーブル</param>
		public void Copy(DataTable newTable)
		{
			// Overwrites rather than merges: every existing row, placeholder rows included, is
			// dropped first.
			this.dummyTable.Rows.Clear();
			foreach( DataRow row in newTable.Rows )
			{
				object[] obj = row.ItemArray;
				this.dummyTable.Rows.Add(obj);
			}
			// Accepting changes leaves every copied row Unchanged, so later change tracking sees
			// only edits made after the copy.
			this.dummyTable.AcceptChanges();
		}

		/// <summary>
		/// newTableの内容をDummyTableにコピーする。
		/// </summary>
		/// <param name="newTable">コピー元テーブル</param>
		/// <param name="availableNodes">利用可能なノード一覧</param>
		public void Copy(DataTable newTable, NodeTypeNumber[] availableNodes)
		{
			this.dummyTable.Rows.Clear();
			foreach( DataRow row in newTable.Rows )
			{
				object[] items = row.ItemArray;
				// NodeType must convert to a byte. DBNull or a value over 255 throws here and
				// stops the copy partway through.
				byte nodeType = Convert.ToByte(row["NodeType"]);

				// Keeps only rows whose NodeType appears in availableNodes. An empty array gives
				// an empty table.
				foreach(NodeTypeNumber avlNode in availableNodes)
				{
					if (nodeType == (byte)avlNode)
					{
						this.dummyTable.Rows.Add(items);
						break;
					}
				}
			}
			this.dummyTable.AcceptChanges();
		}

		/// <summary>
		/// ダミーテーブルを取得する
		/// </summary>
		public DataTable DummyTable
		{
			get
			{
				return this.dummyTable;
			}
		}

		/// <summary>
		/// 固定するノードの情報を追加する
		/// </summary>
		public void AddNodeDummy()
		{
			// Unlike the other overloads, this one does not check for an existing name, so each
			// call adds another row.
			AddNodeDummyMain(RemoteStringManager.GetString("VeldaLor.Generic.TriggerNode"), NODEID_NULL);
		}

		/// <summary>
		/// 固定するノードの情報を追加する
		/// </summary>
		public void AddNodeDummy(string nodeName, int nodeID)
		{
			if (TableManager.IsContainValue(this.dummyTable, (int)NodePropertyColumn.My, nodeName))
			{
				return;		// 既に登録済み
			}
			AddNodeDummyMain(nodeName, nodeID);
		}

		/// <summary>
		/// 固定するノードの情報を追加する
		/// </summary>
		public void AddNodeDummy(string nodeName)
		{
			if (TableManager.IsContainValue(this.dummyTable, (int)NodePropertyColumn.My, nodeName))
			{
				return;		// 既に登録済み
			}
			AddNodeDummyMain(nodeName, NODEID_NULL);
		}

		/// <summary>
		/// 固定するノードの情報を追加する
		/// </summary>
		private void AddNodeDummyMain(string nodeName, int nodeID)
		{
			// The row is sized and indexed by the NodeProperty layout, so the copied table must
			// have that same column order.
			object[] nowRow = new object[TableManager.NPJTables.NodeProperty.Columns.Count];

			// The lines left as comments set columns of another NodeProperty layout, which this product's
			// table does not have; its own ID, My (the node name) and IPAdr stand for the others.
			nowRow[(int)NodePropertyColumn.ID]			= 0;
			nowRow[(int)NodePropertyColumn.NodeID]					= nodeID;
			//nowRow[(int)NodePropertyColumn.InstanceCount]			= 0;
			//nowRow[(int)NodePropertyColumn.WarmUpUse]				= 0;
			//nowRow[(int)NodePropertyColumn.CoolDownUse]				= 0;
			//nowRow[(int)NodePropertyColumn.ConcurrentTaskNumber]	= 0;
			//nowRow[(int)NodePropertyColumn.SimultaneousTask]		= true;
			nowRow[(int)NodePropertyColumn.NodeType]				= 0;
			nowRow[(int)NodePropertyColumn.My]				= nodeName;
			//nowRow[(int)NodePropertyColumn.NodeVersion]				= DBNull.Value;
			//nowRow[(int)NodePropertyColumn.RequestTime]				= 0;
			//nowRow[(int)NodePropertyColumn.ProxyNodeRequestTime]	= 0;
			//nowRow[(int)NodePropertyColumn.ExecTime]				= 0;
			//nowRow[(int)NodePropertyColumn.ProxyNodeExecTime]		= 0;
			//nowRow[(int)NodePropertyColumn.ConnectIsolate]			= false;
			//nowRow[(int)NodePropertyColumn.ConnectAgent]			= false;
			//nowRow[(int)NodePropertyColumn.ConnectNIC]				= false;
			//nowRow[(int)NodePropertyColumn.LowerCriterion]			= 0;
			nowRow[(int)NodePropertyColumn.IPAdr]				= DBNull.Value;
			//nowRow[(int)NodePropertyColumn.QuotaRunningTimeControl]	= 0;
			// The row is not accepted, so it stays in the Added state, unlike the copied rows.
			this.dummyTable.Rows.Add(nowRow);
		}
	}
}
