using System.Data;
using NPJDb.RedoUndo;

namespace NPJDb.Table
{
	/// <summary>
	/// ノードテーブルクラスです。
	/// Deleting a node deletes what belongs to it (its drivers, symbol sheets, triggers, cache records
	/// and the communication settings it is part of) and clears the references other nodes' triggers
	/// and commands hold to it. The deletions and changes are recorded in the same undo group.
	/// </summary>
	public class NodePropertyTable : NPJ_DataTable
	{
		public NodePropertyTable()
			: base("NodeProperty")
		{ }

		public override void DeleteRelation(DataRow dr, UndoStack us, INPJ npj)
		{
			DeleteRelationInner("ConnectDriver_NodeID", dr, us, npj);
			DeleteRelationInner("ProjectCommonComunication_Node1", dr, us, npj);
			DeleteRelationInner("ProjectCommonComunication_Node2", dr, us, npj);
			DeleteRelationInner("SymbolSheet_NodeID", dr, us, npj);
			DeleteRelationInner("DeviceCasheRecord_NodeID", dr, us, npj);
			DeleteRelationInner("Trigger_NodeID", dr, us, npj);
			RelationCutZero("Trigger_n1_ConnectNodeID", dr, us, npj, "n1_ConnectNodeID");
			RelationCutZero("Trigger_n2_ConnectNodeID", dr, us, npj, "n2_ConnectNodeID");
			RelationCutZero("CommandList_DestNodeID", dr, us, npj, "DestNodeID");
		}
	}
}
