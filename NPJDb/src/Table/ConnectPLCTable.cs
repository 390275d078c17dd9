using System.Data;
using NPJDb.RedoUndo;

namespace NPJDb.Table
{
	/// <summary>
	/// 接続機器テーブルクラスです。
	/// Deleting a machine leaves its symbol sheets to the caller (T_ConnectPLC deletes them when asked)
	/// and sets the machine references of triggers and commands to -1, the ID of no machine.
	/// </summary>
	public class ConnectPLCTable : NPJ_DataTable
	{
		public ConnectPLCTable()
			: base("ConnectPLC")
		{ }

		public override void DeleteRelation(DataRow dr, UndoStack us, INPJ npj)
		{
			RelationCutMinusOne("Trigger_FinishDevMachineID", dr, us, npj, "FinishDevMachineID");
			RelationCutMinusOne("Trigger_ResultDevMachineID", dr, us, npj, "ResultDevMachineID");
			RelationCutMinusOne("Trigger_ErrCodeDevMachineID", dr, us, npj, "ErrCodeDevMachineID");
			RelationCutMinusOne("Trigger_ErrIPAdrDevMachineID", dr, us, npj, "ErrIPAdrDevMachineID");
			RelationCutMinusOne("Trigger_n1_Dev1MachineID", dr, us, npj, "n1_Dev1MachineID");
			RelationCutMinusOne("Trigger_n1_Dev2MachineID", dr, us, npj, "n1_Dev2MachineID");
			RelationCutMinusOne("Trigger_n2_Dev1MachineID", dr, us, npj, "n2_Dev1MachineID");
			RelationCutMinusOne("Trigger_n2_Dev2MachineID", dr, us, npj, "n2_Dev2MachineID");
			RelationCutMinusOne("CommandList_SrcDeviceMachineID", dr, us, npj, "SrcDeviceMachineID");
			RelationCutMinusOne("CommandList_DestMachineID", dr, us, npj, "DestMachineID");
			RelationCutMinusOne("CommandList_ConsumerFinMachineID", dr, us, npj, "ConsumerFinMachineID");
		}
	}
}
