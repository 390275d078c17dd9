using System.Data;
using NPJDb.RedoUndo;

namespace NPJDb.Table
{
	/// <summary>
	/// トリガーテーブルクラスです。
	/// Deleting a trigger deletes its orders through OrderList_TriggerID (and they their commands).
	/// </summary>
	public class TriggerTable : NPJ_DataTable
	{
		public const string relation_name = "OrderList_TriggerID";

		public TriggerTable()
			: base("Trigger")
		{ }

		public override void DeleteRelation(DataRow dr, UndoStack us, INPJ npj)
		{
			DeleteRelationInner(relation_name, dr, us, npj);
		}
	}
}
