/*
 * Looks up, in a command-list table, the rows whose order ID matches a process row and whose
 * sequence matches a received command row. The first two overloads wrap their inputs and pass the
 * shared command-list table to the third, which runs the query.
 */
using ObsaTia.Class;
using System.Data;

namespace DradeVia.Action.Controls
{
	//=²=²==================================
	public class DistributeDataManager
	{
		//=²=²==================================
		/// <summary>
		/// 対象工程の振分け元コマンドをコマンドリストから取得します
		/// </summary>
		/// <param name="OrderRow">対象工程の工程データの行</param>
		/// <param name="SourceCommandListRow">受信データーの行</param>
		/// <returns>対象工程の振分け元コマンドの行リスト</returns>
		//=²=²==================================
		public static DataRow[] GetDistributeReceiveCommandList(DataRow OrderRow, DataRow SourceCommandListRow)
		{
			// Raw rows are wrapped in the typed accessors so the third overload can read OrderID
			// and Sequence from them.
			T_OrderList order = new T_OrderList();
			order.Row = OrderRow;
			T_CommandList commandlist = new T_CommandList();
			commandlist.Row = SourceCommandListRow;
			return GetDistributeReceiveCommandList(order, commandlist, TableManager.NPJTables.CommandList);
		}

		//=²=²==================================
		/// <summary>
		/// 対象工程の振分け元コマンドをコマンドリストから取得します
		/// </summary>
		/// <param name="order">対象工程の工程データの行</param>
		/// <param name="commandlist">受信データーの行</param>
		/// <returns>対象工程の振分け元コマンドの行リスト</returns>
		//=²=²==================================
		public static DataRow[] GetDistributeReceiveCommandList(T_OrderList order, T_CommandList commandlist)
		{
			return GetDistributeReceiveCommandList(order, commandlist, TableManager.NPJTables.CommandList);
		}

		//=²=²==================================
		/// <summary>
		/// 対象工程の振分け元コマンドをコマンドリストから取得します
		/// </summary>
		/// <param name="order">対象工程の工程データの行</param>
		/// <param name="commandlist">受信データーの行</param>
		/// <param name="CommandListTable">コマンド情報テーブル</param>
		/// <returns>対象工程の振分け元コマンドの行リスト</returns>
		//=²=²==================================
		public static DataRow[] GetDistributeReceiveCommandList(T_OrderList order, T_CommandList commandlist, DataTable CommandListTable)
		{
			DataTable table = CommandListTable;
			DataRow[] distCommandList;
			// The filter joins each column name with the raw value, for example OrderID 12 and
			// Sequence 3 give "<OrderID column> = 12 AND <Sequence column> = 3"; DataTable.Select
			// returns an empty array when nothing matches.
			distCommandList = table.Select(CommandListColumn.OrderID.ToString()+" = " + order.OrderID + " AND " + CommandListColumn.Sequence.ToString() + " = " + commandlist.Sequence);
			return distCommandList;
		}
	}
}
