using ObsaTia.Class;
using ObsaTia.Data;

namespace DradeVia.Thema.UnManaged
{
	/// <summary>
	/// Driver calls for a node the wizard is still building: the PLC and driver rows come from the
	/// wizard's work tables, not from the project tables.
	/// </summary>
	public class UnManageDLLCaller_WorkTable
	{
		/// <summary>
		/// The driver handle and connect point of a machine of an AGP node held in work tables.
		/// Machine -1 is the node's internal device (">AGP", with the node's inner model).
		/// </summary>
		public static void GetHandleAndModelAGP(string DLLName, int MachineID, T_NodeProperty np,
			DataTableEX connect_plc_table, DataTableEX driver_table, out uint handle, out PDrvConPoint driver_connect_point)
		{
			if (MachineID == -1)
			{
				handle = LibWrap.DllNameToPLCHandleExW(">AGP");
				driver_connect_point = new PDrvConPoint(0, (ushort)np.InternalModel, 0);
				return;
			}
			handle = T_PLCList.GetHandle(DLLName, np.NodeType);
			driver_connect_point = T_ConnectPLC.GetDrvConnectPoint(MachineID, np, connect_plc_table, driver_table);
		}
	}
}
