/*
 * Checks that each node in a list has a consistent connection setup in the project tables. On the
 * first problem it shows an error dialog and returns false. CheckNodeArrayList loads each node row
 * and branches on node type. CPU nodes are checked for driver count, for having PLC connections
 * and for a driver row per connection number, then go through the system area check in
 * IsCorrectSystemStartAddress. GP nodes must have exactly one driver row, and other node types
 * pass unchecked. Checking stops at the first failing node, so later nodes are not examined.
 */
using System.Collections;
using System.Text;
using System.Data;
using APSTLw;
using System.Windows.Forms;

using APSTEnv;
using ObsaTia.Interface;

namespace ObsaTia.Class.CopyPaste
{
    //--------------------------------------------------------------------
    //  ノード接続構成のチェック
    //
    //--------------------------------------------------------------------

    public class NodeConnectConfigChecker
    {
        private Lw lw = new Lw("NodeConnectConfigChecker");

        public NodeConnectConfigChecker()
        {
        }


        /// <summary>
        /// 入力ノードリストのPLC接続状態チェックを行います
        /// </summary>
        /// <param name="node_id_array_list">ノードIDのリスト</param>
        /// <returns></returns>
        public bool CheckNodeArrayList(ArrayList node_id_array_list, IWin32Window owner, KeyString title_key)
        {
            // A single T_NodeProperty is reused for the whole list; SetRow repoints it to each
            // node in turn.
            T_NodeProperty t_node = new T_NodeProperty();
            DataRow[] drc = null;
            DataRow[] drc_drv = null;

            foreach (int node_id in node_id_array_list)
            {
                t_node.SetRow(node_id);
                // An ID with no node row fails the whole check without showing any message.
                if (t_node.Row == null)
                    return false;
                //CPUの場合
                if (t_node.NodeType == (int)APSTEnv.PLC_BIT.PLC_TYPE_BIT_CPU)
                {
                    // 接続数　＞　４のエラー
                    drc = TableManager.NPJTables.ConnectDriver.Select("NodeID = " + t_node.NodeID.ToString());
                    // A CPU node may have at most four driver rows; four passes, five or more is
                    // rejected.
                    if (drc.Length > 4)
                    {
                        MessageManager.ErrorMessage(owner, title_key, SMK.ObsaTia_Class_CopyPaste_NodeConnectConfigChecker_InValidConnectConfiguration, t_node.My);
                        return false;
                    }
                    // 何も無いはエラー
                    drc = TableManager.NPJTables.ConnectPLC.Select("NodeID = " + t_node.NodeID.ToString());
                    // drc now holds the node's ConnectPLC rows instead of its driver rows.
                    if (drc.Length == 0)
                    {
                        MessageManager.ErrorMessage(owner, title_key, SMK.ObsaTia_Class_CopyPaste_NodeConnectConfigChecker_InValidConnectConfiguration, t_node.My);
                        return false;
                    }
                    // ドライブ登録してないのはエラー
                    for (int i = 0; i < drc.Length; i++)
                    {
                        // Each PLC connection's ConnectNumber must have a driver row for the same
                        // node. For example, connections numbered 1 and 2 with a driver row only
                        // for 1 fail on the second.
                        T_ConnectPLC ptcpc = new T_ConnectPLC();
                        ptcpc.Row = drc[i];

                        T_ConnectDriver ptcdr = new T_ConnectDriver();
                        ptcdr.SetRow(t_node.NodeID, ptcpc.ConnectNumber);
                        if (ptcdr.Row == null)
                        {
                            MessageManager.ErrorMessage(owner, title_key, SMK.ObsaTia_Class_CopyPaste_NodeConnectConfigChecker_InValidConnectConfiguration, t_node.My);

                            return false;
                        }
                    }

                    //システムエリアのチェック
                    if (!IsCorrectSystemStartAddress(t_node, owner, title_key))
                        return false;
                }
                else if (t_node.NodeType == (int)APSTEnv.PLC_BIT.PLC_TYPE_BIT_GP)
                {
                    // ドライバ設定チェック
                    drc_drv = TableManager.NPJTables.ConnectDriver.Select("NodeID = " + t_node.NodeID.ToString());
                    // Zero rows fail here and two or more fail below, so a GP node needs exactly
                    // one driver row.
                    if (drc_drv.Length == 0)
                    {
                        MessageManager.ErrorMessage(owner, title_key, SMK.ObsaTia_Class_CopyPaste_NodeConnectConfigChecker_InValidConnectConfiguration, t_node.My);
                        return false;
                    }
                    if (drc_drv.Length >= 2)
                    {
                        MessageManager.ErrorMessage(owner, title_key, SMK.ObsaTia_Class_CopyPaste_NodeConnectConfigChecker_InValidConnectConfiguration, t_node.My);
                        return false;
                    }
                }
            }
            // Reached only when every node passed, including when the list is empty.
            return true;
        }

        /// <summary>
        /// 正常なシステムエリア定義か判定を行います
        /// </summary>
        /// <param name="t_node"></param>
        /// <param name="owner"></param>
        /// <param name="title_key"></param>
        /// <returns></returns>
        private bool  IsCorrectSystemStartAddress(T_NodeProperty t_node , IWin32Window owner, KeyString title_key)
        {
	        // Takes one of two paths. If the node names a system area machine, that machine's PLC
	        // and driver rows are used to check the device string. Otherwise the node must have
	        // exactly one driver and pass a lookup by the "#MEMLINK" name.
	        T_ConnectPLC t_plc = new T_ConnectPLC();
	        T_ConnectDriver t_drv = new T_ConnectDriver();
	        
	        // Both 0 and -1 are treated as no system area machine chosen.
	        if(t_node.SystemAreaMachineID != 0 && t_node.SystemAreaMachineID != -1 ){
	             t_plc.SetRow(t_node.SystemAreaMachineID);
	             t_drv.SetRow(t_node.NodeID, t_plc.ConnectNumber);
	             // With both rows found, the device string must be non-empty and accepted by
	             // IsDeviceString. The call goes through the driver DLL named in the driver row
	             // and passes the PLC row's connect point.
	             if(t_drv.Row != null && t_plc.Row != null){
	                if(t_node.SystemAreaDevice == "" || 
		                UnManageDLLCaller.IsDeviceString(t_drv.ProtoclDriverDLLName, 
									                    t_node.NodeType,
									                    t_node.SystemAreaMachineID, 
									                    (int)Address.SYSTEMAREA,  
									                    t_node.SystemAreaDevice,
                                                        t_plc.DriverConnectPoint) == false){
                          MessageManager.ErrorMessage(owner, title_key, MMK.DEVICE_STRING_ERROR, t_node.SystemAreaDevice.ToString());
		                  return false;
		                }
	            }
                else if (t_plc.Row == null)
                {
                    // The machine ID refers to no PLC row, so it is reported as an unspecified
                    // system area machine.
                    MessageManager.ErrorMessage(owner, title_key, SMK.APSTPrint_CSVImport_ImportReadercs_NotSpecyfySystemAreaMachine);
                    return false;
                }
	        }
	        else{
		        // With no machine chosen, the node's driver count decides the outcome.
		        int drsize = t_node.GetDriverNumber();
                if (drsize == 1)
                {
                    int machine_id = T_ConnectPLC.GetMachineID(t_node.NodeID, "#MEMLINK");
                    // With the single driver, a GetMachineID result of -2 for "#MEMLINK" is
                    // reported as a device string error.
                    if (machine_id == -2)
                    {
                        MessageManager.ErrorMessage(owner, title_key, MMK.DEVICE_STRING_ERROR, StringManager.GetString(APSTEnv.SMK.DEVICE_STR_NULL));
                        return false;
                    }
                }
                else
                {
                    // Zero drivers, or two or more, with no machine chosen is reported as an
                    // unspecified system area machine.
                    MessageManager.ErrorMessage(owner, title_key, SMK.APSTPrint_CSVImport_ImportReadercs_NotSpecyfySystemAreaMachine);
                    return false;
                }
		        
	        }
            return true;
        }



    }
}
