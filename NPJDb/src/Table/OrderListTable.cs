/*
 * OrderList table whose row deletion follows the CommandList_OrderID relation through the shared
 * base routine.
 */
using System.Data;
using NPJDb.RedoUndo;

namespace NPJDb.Table
{
	public class OrderListTable : NPJ_DataTable
	{
		public const string relation_name = "CommandList_OrderID";

		public OrderListTable():
			base("OrderList"){}

		public override void DeleteRelation(DataRow dr, UndoStack us, INPJ npj)
		{
			base.DeleteRelationInner(relation_name, dr, us, npj);
			return;
		}

	}
}
