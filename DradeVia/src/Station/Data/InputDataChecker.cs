/*
 * Validates the station property values held in a StationPropertyWork, meaning its node row m_db
 * and its driver and PLC tables, against fixed rules and against other nodes in the project
 * tables. Each public check runs its tests in a fixed order and stops at the first failure. On
 * failure it shows a warning, moves focus to the control at fault and returns the matching
 * CollectCheckNumber; Success means every test passed. All checks read the shared m_StaPro, and
 * InputSystemAreaDeviceCheck also writes system-area fields back into it.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;

using APSTEnv;
using DradeVia.Station.Controls;
using ObsaTia.Class;
using ObsaTia.Controls;
using ObsaTia.Data;

namespace DradeVia.Station.Data
{
    /// <summary>
    /// Ｈｏｓｔ局プロパティ用、入力データチェック
    /// </summary>
    public class InputDataChecker
    {
        /// <summary>
        /// ＤＢとの変換を行うＣＬＡＳＳ
        /// </summary>
        StationPropertyWork m_StaPro;

        /// <summary>
        /// The work object must not be null, since every check dereferences m_StaPro.m_db.
        /// </summary>
        public InputDataChecker(StationPropertyWork StaPro)
        {
            m_StaPro = StaPro;
        }

        /// <summary>
        /// Checks the node name in four steps: emptiness, the text box format, the native NameCheck
        /// rule, and uniqueness among NodeProperty rows. The empty and duplicate steps read
        /// m_StaPro.m_db.My while the format steps read the text box, so both must hold the same
        /// name. With bAutoImport true, a NameCheck failure is ignored and the name goes on to the
        /// duplicate step.
        /// </summary>
        public CollectCheckNumber InputNodeNameCheck(ProhibitionTextBox ptxtStationName, bool bAutoImport)
        {
            //値が入力されているか？
            if (m_StaPro.m_db.My == "")
            {
                MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.NOT_INPUT, StringManager.GetString(SMK.NODE_NAME));
                ptxtStationName.Focus();
                return CollectCheckNumber.No_Input;
            }

            //形式が正しいかを調べる
            if (ptxtStationName.IsCorrect() == false)
            {
                MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.TEXTVALUE_ERROR, StringManager.GetString(SMK.NODE_NAME));
                ptxtStationName.Focus();
                return CollectCheckNumber.Format;
            }

            if (UnManageDLLCaller.NameCheck(ptxtStationName.Text) == false)
            {
                if (bAutoImport == false)
                {
                    MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.TEXTVALUE_ERROR, StringManager.GetString(SMK.NODE_NAME));
                    ptxtStationName.Focus();
                    return CollectCheckNumber.Format;
                }
            }

            // ノード名が重複しているか調べる
            if (TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.My + " = '" + (m_StaPro.m_db.My ?? "").Replace("'", "''") +
                        "' AND " + NodePropertyColumn.NodeID + " <> " + m_StaPro.m_db.NodeID.ToString()).Length > 0) 
            {
                // Reached when another node row has this name. The filter doubles single quotes,
                // so a name A'B is matched as 'A''B', and excluding the own NodeID lets a node
                // keep its unchanged name.
                MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.DUPLICATION_ERROR, StringManager.GetString(SMK.NODE_NAME),m_StaPro.m_db.My);
                ptxtStationName.Focus();
                return CollectCheckNumber.Duplication;
            }
            return CollectCheckNumber.Success;
        }

        /// <summary>
        /// Rejects an address of 0 before calling CheckIPAddress, then asks
        /// IpAddressDuplicationCheck whether another node may share the address. The duplicate
        /// message shows the address formatted by StringOperator.AddressConvert.
        /// </summary>
        public CollectCheckNumber InputIPAdrCheck(AddressTextBox atxtIPAddress)
        {
            int Adr = m_StaPro.m_db.IPAdr;
            if (Adr == 0 || T_NodeProperty.CheckIPAddress(Adr) == false)
            {
                MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.NOTHING_IPADDRESS);
                atxtIPAddress.Focus();
                return CollectCheckNumber.InvalidIPAddress;
            }

            if (IpAddressDuplicationCheck() == false)
            {
                MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.DUPLICATION_ERROR, StringManager.GetString(SMK.IPADDRESS),
                                                        StringOperator.AddressConvert(m_StaPro.m_db.IPAdr));
                atxtIPAddress.Focus();
                return CollectCheckNumber.Duplication;
            }

            return CollectCheckNumber.Success;
        }

        public CollectCheckNumber CheckPCType()
        {
            return CollectCheckNumber.Success;
        }

        /// <summary>
        /// Requires a screen data file only when screen data linking is on and online update is
        /// off; with online update on, an empty file name passes.
        /// </summary>
        public CollectCheckNumber CheckAGPType(ProjectLink2 ucProjectLink)
        {
            if (m_StaPro.m_db.ScreenDataLink == true && m_StaPro.m_db.OnlineUpdate == false && m_StaPro.m_db.ScreenData == "")
            {
                MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.FILE_NOT_INPUT);
                ucProjectLink.MoveFocus("FileName");
                return CollectCheckNumber.No_File;
            }
            return CollectCheckNumber.Success;
        }
        /// <summary>
        /// Checks, in order, the linked screen file, the gateway, the subnet mask and the PLC type
        /// of the GP driver. A gateway of 0 counts as not set and is skipped, while the subnet mask
        /// is always checked. The PLC type is looked up for the GP node type using the driver row
        /// from the GP driver control. A missing type fails only when screen data linking is off,
        /// and focus then goes to the Driver field on the editor's first tab.
        /// </summary>
        public CollectCheckNumber CheckGPType(ProjectLink2 ucProjectLink, AddressTextBox atxtGateway, AddressTextBox atxtSubNetMask, DriverInfoForGP ucDriverInfoForGP, AGPNodePLCEditor ucAGPNodePLCEditor)
        {
            // プロジェクトリンク
            if (m_StaPro.m_db.ScreenDataLink == true && m_StaPro.m_db.ScreenData == "")
            {
                MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.FILE_NOT_INPUT);
                ucProjectLink.MoveFocus("FileName");
                return CollectCheckNumber.No_File;
            }
            // ゲートウェイ IP アドレスチェック
            if (m_StaPro.m_db.DefaultRoute != 0 && T_NodeProperty.CheckIPAddress(m_StaPro.m_db.DefaultRoute) == false)
            {
                MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.INVALID_GATEWAY_ADDRESS);
                atxtGateway.Focus();
                return CollectCheckNumber.InvalidIPAddress;
            }
            // サブネットマスクチェック
            if (T_NodeProperty.CheckSubnetMask(m_StaPro.m_db.SubnetMask) == false)
            {
                MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.INVALID_SUBNET_MASK);
                atxtSubNetMask.Focus();
                return CollectCheckNumber.InvalidIPAddress;
            }

            // PLCタイプチェック
            T_ConnectDriver myConnectDriver = new T_ConnectDriver(ucDriverInfoForGP.GetConnectDriverRow());
            if (T_PLCList.GetRow(myConnectDriver.ProtoclDriverDLLName, (byte)NodeTypeNumber.GP) == null &&
                m_StaPro.m_db.ScreenDataLink == false)
            {
                MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.NOT_INPUT, StringManager.GetString(SMK.PLCType));
                ucAGPNodePLCEditor.SelectedTab = 0;
                ucAGPNodePLCEditor[0].MoveFocus("Driver");

                return CollectCheckNumber.No_Input;
            }
            return CollectCheckNumber.Success;
        }

        public CollectCheckNumber InputDriverCheck(AGPNodePLCEditor ucAGPNodePLCEditor)
        {
            // Same as the full check with bAutoImport false, so the AGP port test is always run.
            return InputDriverCheck(ucAGPNodePLCEditor, false);
        }

        /// <summary>
        /// Walks the driver rows in DefaultView order and treats editor tab i as the i-th row. For
        /// each driver it checks, in order: the maker (AGP only), the protocol driver, the port
        /// (AGP only, skipped on automatic import), the machine count limit, and, for AGP drivers
        /// that allow PLC editing, that at least one machine exists. The first failure returns. A
        /// second limit, read with the extra false argument, only warns and never stops the loop.
        /// </summary>
        public CollectCheckNumber InputDriverCheck(AGPNodePLCEditor ucAGPNodePLCEditor, bool bAutoImport)
        {
            // One wrapper is reused for every row by swapping its Row.
            T_ConnectDriver myConnectDriver = new T_ConnectDriver();
            for (int i = 0; i < m_StaPro.m_tConnectDriver.DefaultView.Count; i++)
            {
                string ErrTitle = "";
                //AGP以外（GP/LTの場合は空白なので、メーカは存在しない）
                if (m_StaPro.m_db.NodeType == Convert.ToByte(NodeTypeNumber.AGP))
                {
                    if (ucAGPNodePLCEditor[i].IsMakerSelected(ref ErrTitle) == false)
                    {
                        MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.NOT_INPUT, ErrTitle);
                        ucAGPNodePLCEditor.SelectedTab = i;
                        ucAGPNodePLCEditor[i].MoveFocus("Maker");
                        return CollectCheckNumber.NotSelect;
                    }
                }

                //どのプロトコルドライバか選択されていない
                myConnectDriver.Row = m_StaPro.m_tConnectDriver.DefaultView[i].Row;
                // The PLC type is looked up by driver DLL name and the node's own type, so a
                // driver that is valid for one node type can fail for another.
                if (T_PLCList.GetRow(myConnectDriver.ProtoclDriverDLLName, m_StaPro.m_db.NodeType) == null)
                {
                    MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.NOT_INPUT, StringManager.GetString(SMK.PLCType));
                    ucAGPNodePLCEditor.SelectedTab = i;
                    ucAGPNodePLCEditor[i].MoveFocus("Driver");
                    return CollectCheckNumber.No_Input;
                }

                //選択されているポートが使用されているかのチェック
                if (m_StaPro.m_db.NodeType == Convert.ToByte(NodeTypeNumber.AGP))
                {
                    if (bAutoImport == false)
                    {
                        ErrTitle = "";
                        if (ucAGPNodePLCEditor[i].IsPortSelected(ref ErrTitle) == false)
                        {
                            MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.NOT_INPUT, ErrTitle);
                            ucAGPNodePLCEditor.SelectedTab = i;
                            ucAGPNodePLCEditor[i].MoveFocus("Port");
                            return CollectCheckNumber.NotSelect;
                        }
                    }
                }

                //機器は所定の最大数を超えていないか
                int MaxNum = T_PLCList.GetMaxMachine(myConnectDriver.ProtoclDriverDLLName, m_StaPro.m_db.NodeType, myConnectDriver.PortType);
                // Counts the ConnectPLC rows attached to this driver by NodeID and ConnectNumber;
                // the same count feeds both limit checks below.
                int MachineNum = m_StaPro.m_tConnectPLC.Select(ConnectPLCColumn.NodeID + " = " + myConnectDriver.NodeID +
                                                                        " AND " + ConnectPLCColumn.ConnectNumber + " = " + myConnectDriver.ConnectNumber).Length;

                // Only a count above the limit fails: with a limit of 4, four machines pass and
                // five return InvalidLength.
                if (MaxNum < MachineNum)
                {
                    MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.MAX_OVER_ERROR,
                            T_PLCList.GetPLCTypeName(myConnectDriver.ProtoclDriverDLLName, m_StaPro.m_db.NodeType), StringManager.GetString(SMK.MACHINE),
                            T_PLCList.GetMaxMachine(myConnectDriver.ProtoclDriverDLLName, m_StaPro.m_db.NodeType, myConnectDriver.PortType));
                    ucAGPNodePLCEditor.SelectedTab = i;
                    ucAGPNodePLCEditor[i].MoveFocus("PLC");
                    return CollectCheckNumber.InvalidLength;
                }

                // The at-least-one-machine test applies only to AGP drivers that allow PLC
                // editing; other drivers may have no machines.
                if (m_StaPro.m_db.NodeType == Convert.ToByte(NodeTypeNumber.AGP) && myConnectDriver.CanPLCEdit == true)
                {
                    if (m_StaPro.m_tConnectPLC.Select(ConnectPLCColumn.NodeID + " = " + myConnectDriver.NodeID +
                                                                        " AND " + ConnectPLCColumn.ConnectNumber + " = " + myConnectDriver.ConnectNumber).Length == 0)
                    {
                        ErrTitle = T_PLCList.GetPLCTypeName(myConnectDriver.ProtoclDriverDLLName, m_StaPro.m_db.NodeType);
                        MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.NO_PLC_ERROR, ErrTitle);
                        ucAGPNodePLCEditor.SelectedTab = i;
                        ucAGPNodePLCEditor[i].MoveFocus("PLC");
                        return CollectCheckNumber.NoMachines;
                    }
                }

                //２段運用不可能な場合にもまとめてチェックを行う
                //（※端点情報登録用は複数設定可能であるため、その場合は①行う②長さは登録がない場合はチェックしない)
                MaxNum = T_PLCList.GetMaxMachine(myConnectDriver.ProtoclDriverDLLName, m_StaPro.m_db.NodeType, myConnectDriver.PortType, false);
                // Reuses MachineNum from the first count. The warning is shown only when
                // NodeTypeEx is 1 or 65, and in every case the loop goes on to the next driver.
                // The message receives the count and MaxNum + 1, so six machines against a limit
                // of 4 pass 6 and 5.
                if (MachineNum > MaxNum)
                {
                    KeyStringWithArg ksBord = null;
                    switch (m_StaPro.m_db.NodeTypeEx)
                    {
                        case 1:
                            ksBord = MMK.STD_MAX_OVER_WARNING_GP3000;
                            break;
                        case 65:
                            ksBord = MMK.STD_MAX_OVER_WARNING_LT3000;
                            break;
                    }

                    if (ksBord != null)
                    {
                        MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, ksBord, string.Format("{0} {1}", myConnectDriver.MakerName,
                                T_PLCList.GetPLCTypeName(myConnectDriver.ProtoclDriverDLLName, m_StaPro.m_db.NodeType)),
                                MachineNum, MaxNum + 1);
                    }
                }

            }
            return CollectCheckNumber.Success;
        }

        /// <summary>
        /// Checks every PLC row in view order, skipping rows whose ConnectNumber is 255; a row's
        /// ConnectNumber also selects the editor tab that gets focus. Each row must pass NameCheck,
        /// must not equal one of the reserved names (compared case-sensitively), and must not share
        /// its name with a row of another MachineID.
        /// </summary>
        public CollectCheckNumber InputPLCCheck(AGPNodePLCEditor ucAGPNodePLCEditor)
        {
            T_ConnectPLC myConnectPLC = new T_ConnectPLC();
            for (int i = 0; i < m_StaPro.m_tConnectPLC.DefaultView.Count; i++)
            {
                myConnectPLC.Row = m_StaPro.m_tConnectPLC.DefaultView[i].Row;
                if (myConnectPLC.ConnectNumber != 255)
                {
                    // 機器名称形式が正しいかを調べる
                    if (UnManageDLLCaller.NameCheck(myConnectPLC.MachineName) == false)
                    {
                        MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.TEXTVALUE_ERROR, StringManager.GetString(SMK.MACHINE_NAME));
                        ucAGPNodePLCEditor.SelectedTab = myConnectPLC.ConnectNumber;
                        ucAGPNodePLCEditor[myConnectPLC.ConnectNumber].MoveFocus("PLC");
                        return CollectCheckNumber.Format;
                    }

                    // #INTERNAL #LOGIC は禁止文字
                    if (String.Compare(myConnectPLC.MachineName, "#INTERNAL", false) == 0
                        || String.Compare(myConnectPLC.MachineName, "#LOGIC", false) == 0
                        || String.Compare(myConnectPLC.MachineName, "#MEMLINK", false) == 0)
                    {
                        MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, SMK.DradeVia_Station_StationProperty_NotUsedMachineName);
                        ucAGPNodePLCEditor.SelectedTab = myConnectPLC.ConnectNumber;
                        ucAGPNodePLCEditor[myConnectPLC.ConnectNumber].MoveFocus("PLC");
                        // The reserved-name case reports Duplication, so by return code alone it
                        // looks the same as a real duplicate.
                        return CollectCheckNumber.Duplication;
                    }

                    // 重複チェック
                    if (m_StaPro.m_tConnectPLC.Select(ConnectPLCColumn.MachineName + " = '" + (myConnectPLC.MachineName ?? "").Replace("'", "''") + "' AND " +
                                                        ConnectPLCColumn.MachineID + " <> " + myConnectPLC.MachineID.ToString()).Length > 0)
                    {
                        // The filter searches the whole table, including rows with ConnectNumber
                        // 255, and a name containing a single quote is matched after the quote is
                        // doubled.
                        MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.DUPLICATION_ERROR,
                                                        StringManager.GetString(SMK.MACHINE_NAME), myConnectPLC.MachineName);
                        ucAGPNodePLCEditor.SelectedTab = myConnectPLC.ConnectNumber;
                        ucAGPNodePLCEditor[myConnectPLC.ConnectNumber].MoveFocus("PLC");
                        return CollectCheckNumber.Duplication;
                    }
                }
            }
            return CollectCheckNumber.Success;
        }

        /// <summary>
        /// Applies only to AGP nodes. When some driver is not MtoM, the system-area machine must
        /// exist in the PLC table, and the device string must be set and accepted by
        /// GetAGPInternalModelW, whose nonzero return marks an error. Otherwise the system-area
        /// machine, device and model are reset to 0, empty and 0, so the node keeps no stale
        /// system-area setting.
        /// </summary>
        public CollectCheckNumber InputSystemAreaDeviceCheck(AGPNodePLCEditor ucAGPNodePLCEditor)
        {
            if (m_StaPro.m_db.NodeType == Convert.ToByte(NodeTypeNumber.AGP))
            {
                if (IsMtoMOnly() == false)
                {
                    if (T_ConnectPLC.GetRow(m_StaPro.m_db.SystemAreaMachineID, m_StaPro.m_tConnectPLC) == null)
                    {
                        MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.NOT_INPUT, StringManager.GetString(SMK.SYSTEM_START_MACHINE));
                        ucAGPNodePLCEditor.MoveFocus("Machine");
                        return CollectCheckNumber.No_Input;
                    }

                    if (m_StaPro.m_db.SystemAreaDevice == "")
                    {
                        MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.NOT_INPUT, StringManager.GetString(SMK.SYSTEM_START_DEVICE));
                        ucAGPNodePLCEditor.MoveFocus("Device");
                        return CollectCheckNumber.No_Input;
                    }

                    //デバイス文字列チェック取得
                    ushort Model = 0;
                    String DrvName = T_ConnectPLC.GetDriverName(m_StaPro.m_db.SystemAreaMachineID, m_StaPro.m_tConnectPLC, m_StaPro.m_tConnectDriver);
                    PDrvConPoint DrvCom = T_ConnectPLC.GetDrvConnectPoint(m_StaPro.m_db.SystemAreaMachineID, m_StaPro.m_db, m_StaPro.m_tConnectPLC, m_StaPro.m_tConnectDriver);
                    uint RetCode = UnManageDLLCaller.GetAGPInternalModelW(DrvName, DrvCom, m_StaPro.m_db.SystemAreaDevice, ref Model);

                    if (RetCode != 0)
                    {
                        //デバイスのチェックでエラー
                        MessageManager.WarningMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.DEVICE_STRING_ERROR, m_StaPro.m_db.SystemAreaDevice);
                        ucAGPNodePLCEditor.MoveFocus("Device");
                        return CollectCheckNumber.FormatDevice;
                    }
                    // The model is stored only after a zero return code. The cast to short keeps
                    // the 16 bits, so a value above 32767 is stored as a negative number; for
                    // example, 40000 becomes -25536.
                    m_StaPro.m_db.InternalModel = (short)Model;

                }
                else
                {
                    // Also reached when the node has no drivers at all, because IsMtoMOnly returns
                    // true for an empty view.
                    m_StaPro.m_db.SystemAreaMachineID = 0;
                    m_StaPro.m_db.SystemAreaDevice = "";
                    m_StaPro.m_db.InternalModel = 0;
                }
            }
            return CollectCheckNumber.Success;
        }

        /// <summary>
        /// IPアドレスが重複している場合、Ｔ＿NODEPROPERTYより、重複しているレーを取得する
        /// </summary>
        ///<returns></returns>
        private bool IpAddressDuplicationCheck()
        {
            // データ取得                                                                                                                                                                             
            System.Data.DataRow[] drDuplicationDataArray = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.IPAdr + " = " + m_StaPro.m_db.IPAdr.ToString() +
                                                    " AND " + NodePropertyColumn.NodeID + " <> " + m_StaPro.m_db.NodeID.ToString());
            // True means the address may be used, and no other node with this address passes.
            // Exactly one other node passes only when one side has NodeTypeEx 3 and the other 0; a
            // same-type match, any other mix, or two or more matches fail.
            if (drDuplicationDataArray.Length == 1)
            {
                T_NodeProperty myNodeProperty = new T_NodeProperty(drDuplicationDataArray[0]);
                if (myNodeProperty.NodeTypeEx == m_StaPro.m_db.NodeTypeEx)
                {
                    //重複箇所がGP３０００同志またはＬＴ３０００同志
                    //端点情報が重複だと検証上エラーになるのでエラー
                    return false;
                }
                else
                {
                    if (m_StaPro.m_db.NodeTypeEx == 3
                        && myNodeProperty.NodeTypeEx == 0)
                    {
                        //自局がＬＴ３０００で相手がＧＰ３０００なら登録可能
                        return true;
                    }
                    else if (m_StaPro.m_db.NodeTypeEx == 0
                        && myNodeProperty.NodeTypeEx == 3)
                    {
                        //自局がＧＰ３０００で相手がＬＴ３０００なら登録可能
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else if (drDuplicationDataArray.Length > 1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 通信タイプがMtoMで constを使用しているか検査
        /// (systemareaを表示する為)
        /// </summary>
        /// <returns>全てのドライバーについて検査し、全てがＭｔｏＭならtrue,一部でも他のタイプならfalse</returns>
        private bool IsMtoMOnly()
        {
            T_ConnectDriver myConnectDriver = new T_ConnectDriver();
            // Stops at the first driver that is not MtoM; an empty view never enters the loop and
            // yields true.
            foreach (DataRowView drv in m_StaPro.m_tConnectDriver.DefaultView)
            {
                myConnectDriver.Row = drv.Row;
                if (myConnectDriver.IsMtoM == false)
                {
                    return false;
                }
            }
            return true;
        }
     }
}
