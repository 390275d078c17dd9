/*
 * Checks a data-forwarding order before it is used. It confirms that the order's trigger and
 * trigger node exist and that the per-source and per-destination row limits hold. It also checks
 * that each command row's source, destination and optional completion device resolve to
 * collectable addresses whose data types fit together. CheckDataForward drives this: it runs the
 * row-counting helpers first, then, for each command row, picks the effective data types and tests
 * them against the group, single and combination rules. The first failure shows one warning
 * through MessageManager and returns false; true means every check passed. CheckGPSerieseType is a
 * separate public check that only looks at the trigger node's type.
 */
using System;
using System.Text;
using System.Data;

using ObsaTia.Class;
using ObsaTia.Class.Symbol.Compare;
using DradeVia.Symbol.Controls;
using DradeVia.Action;
using APSTEnv;

using APSTLw;

namespace DradeVia.Action.Data
{
    public class PreCheckConsistency
    {
        Lw lw = new Lw("PreCheckConsistency");

        #region 看板用

        /// <summary>
        /// No check stores its results on the instance; each method builds its own row wrappers, so
        /// one instance can check several orders in turn.
        /// </summary>
        public PreCheckConsistency()
        {
        }

        /// <summary>
        /// Checks run in a fixed order: trigger and node existence, then the row limits, then each
        /// command row. The limit helpers read TableManager.NPJTables.CommandList, while the row
        /// loop reads the CommandList argument, so the counts come from the shared table even if
        /// the argument holds other rows.
        /// </summary>
        public bool CheckDataForward(T_OrderList ol, DataTable CommandList)
        {
            T_NodeProperty nodeprop = new T_NodeProperty();
            T_Trigger trigger = new T_Trigger();
            T_CommandList comlist = new T_CommandList();
            string sSrc = "";

            trigger.SetRow(ol.TriggerID);
            if (trigger.Row == null)
            {
                MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_NotExistTriggerError);
                return false;
            }

            // IDから指定ノードの情報を取得
            nodeprop.SetRow(trigger.TriggerNodeID);
            if (nodeprop.Row == null)
            {
                // 見つからない時は、エラー
                MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_NotExistNodeError, trigger.TriggerName);
                return false;
            }

            // Builds a filter such as "OrderID = 12". When no row matches, the loop below is
            // skipped and the method returns true once the limit checks have passed.
            DataRow[] drs = CommandList.Select(CommandListColumn.OrderID + " = " + ol.OrderID.ToString());
            //分散 文字配列は加算ステップ命令に分解しない
            if (ol.OrderType == 1 && nodeprop.NodeType == (short)eNODE_TYPE.ALL_TYPE_NODE && GetDistributedSourceLine(ol.OrderID) > 3)
            {
                // Reached when an order of type 1 is triggered from an all-type node and has more
                // than three distinct sources. For example, four rows where two share the same
                // source count as three and pass, while five distinct sources fail. The 3 passed
                // here is the same limit as in the test.
                MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_PreCheckConsistency_Distributed_GPLimiteExplanation, 3);
                return false;
            }
            else if (!MaxNumberCommandsForGP(ol.OrderID))
            {
                //収集 文字配列は加算ステップ命令に分解しない
                if (ol.OrderType == 1)
                {
                    // The per-destination limit failed. Only the order type chooses which message
                    // is shown, and both messages get the same limit of 3 that
                    // MaxNumberCommandsForGP tests.
                    MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_PreCheckConsistency_Distributed_GPLimiteExplanation, 3);
                }
                else
                {
                    MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_PreCheckConsistency_Collection_GPLimiteExplanation, 3);
                }
                return false;
            }
            // srcText is one control reused to resolve the source, destination and completion
            // device in turn. Each use sets NodeID, MachineID, Text and DataType before calling
            // GetDeviceSymbolState. src_sbl and clc_sbl receive the resolved symbols through ref.
            SymbolEditTextBox srcText = new SymbolEditTextBox();
            T_Symbol src_sbl = new T_Symbol();
            T_Symbol clc_sbl = new T_Symbol();
            eDeviceSymbolState srcGroupState;
            eDeviceSymbolState destGroupState;
            // Rows are checked in the order Select returned them, and the first failing row ends
            // the whole check.
            for (int i = 0; i < drs.Length; i++)
            {
                comlist.Row = drs[i];

                // 送信元
                if (!comlist.ConstFlag)
                {
                    srcText.NodeID = comlist.SendNodeID;
                    srcText.MachineID = comlist.SrcDeviceMachineID;
                    srcText.Text = comlist.SrcDeviceName;
                    srcText.DataType = comlist.SrcDeviceType;
                    // Fills src_sbl with the resolved symbol and returns whether the text is a
                    // device, a symbol or a group. IsCollect is read only after this call.
                    srcGroupState = srcText.GetDeviceSymbolState(ref src_sbl);

                    if (!srcText.IsCollect)
                    {
                        // Builds a message name such as "[Node1.Machine1]Dev1" so the user can see
                        // which node and machine the bad address belongs to.
                        string[] str = 
                        {
                            "[", comlist.SendNodeName, ".", comlist.SrcMachineName, "]", comlist.SrcDeviceName
                        };
                        sSrc = string.Concat(str);
                        MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_DeviceAddressError, sSrc);
                        return false;
                    }

                    // sSrc is the source name used in every later message for this row.
                    sSrc = comlist.SrcDeviceName;
                }
                else
                {
                    // A constant source counts as a plain device, so GetUseDataType returns the
                    // row's SrcDeviceType and does not read src_sbl, which is not re-resolved for
                    // constant rows.
                    srcGroupState = eDeviceSymbolState.Device;
                    sSrc = comlist.ConstData;
                }

                // 送信先
                srcText.NodeID = comlist.RecieveNodeID;
                // The destination is resolved on the receiving node, overwriting the fields left
                // on srcText by the source step.
                srcText.MachineID = comlist.DestMachineID;
                srcText.Text = comlist.DestDeviceName;
                srcText.DataType = comlist.DestDeviceType;
                destGroupState = srcText.GetDeviceSymbolState(ref clc_sbl);

                if (!srcText.IsCollect)
                {
                    string[] str = 
                    {
                        "[", comlist.RecieveNodeName, ".", comlist.DestMachineName, "]", comlist.DestDeviceName
                    };
                    string sDest = string.Concat(str);
                    MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_DeviceAddressError, sDest);
                    return false;
                }
                // 組み合わせ
                T_NodeProperty nd = new T_NodeProperty();
                // The node types of the sending and receiving nodes decide which rule set below
                // applies.
                nd.SetRow(comlist.SendNodeID);
                T_NodeProperty recive = new T_NodeProperty();
                recive.SetRow(comlist.RecieveNodeID);
                // Turns the symbol types into effective types. For example, a symbol defined with
                // type 512 on a device entered as type 5 gives 5, while a group keeps its own
                // symbol type.
                short sbDataType = GetUseDataType((short)src_sbl.DataType, comlist.SrcDeviceType, srcGroupState);
                short clDataType = GetUseDataType((short)clc_sbl.DataType, comlist.DestDeviceType, destGroupState);

                // If either end is an all-type node, groups are refused outright and single
                // devices need identical effective types. For example, source 5 and destination 9
                // fail here, although CheckCombination would accept them.
                if (nd.NodeType == (short)eNODE_TYPE.ALL_TYPE_NODE || recive.NodeType == (short)eNODE_TYPE.ALL_TYPE_NODE)
                {
                    if(srcGroupState != eDeviceSymbolState.Group && destGroupState != eDeviceSymbolState.Group)
                    {
                        if (sbDataType != clDataType)
                        {
                            MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_GPSerieseDataTypeError, sSrc, comlist.DestDeviceName);
                            return false;
                        }
                    }
                    else
                    {
                        //GP全シリーズは2重通信禁止
                        if (ol.OrderType == 1)
                        {
                            // A group on either end is reported with the same limit message that
                            // the count checks use.
                            MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_PreCheckConsistency_Distributed_GPLimiteExplanation, 3);
                        }
                        else
                        {
                            MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_PreCheckConsistency_Collection_GPLimiteExplanation, 3);
                        }
                        return false;
                    }
                }
                else
                {
                    // Neither node is all-type, so the rule set depends on which ends are groups.
                    if(srcGroupState == eDeviceSymbolState.Group && destGroupState == eDeviceSymbolState.Group)
                    {   
                        // グループ同士
                        if (!GroupSymbolCheck(src_sbl, clc_sbl, sSrc, comlist.DestDeviceName))
                        {
                            MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_GroupError, sSrc, comlist.DestDeviceName);
                            return false;
                        }
                    }
                    else if (srcGroupState == eDeviceSymbolState.Group && destGroupState != eDeviceSymbolState.Group)
                    {
                        //グループ・シリーズ
                        if (!CheckDataTypeGroupForward(clDataType))
                        {
                            // Group to single: the destination's effective type must not be 0, 512
                            // or 10 to 20, and no member of the source group may have a type from
                            // 13 to 20.
                            MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_DestDeviceNoSupportError, sSrc, comlist.DestDeviceName);
                            return false;
                        }

                        if (CheckExist8bitOrDateTimeinGroup(src_sbl))
                        {
                            MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_SrcGroupNoSupportError, sSrc, comlist.DestDeviceName);
                            return false;
                        }
                    }
                    else if (srcGroupState != eDeviceSymbolState.Group && destGroupState == eDeviceSymbolState.Group)
                    {
                        //シリーズ・グループ
                        if (!CheckDataTypeGroupForward(sbDataType))
                        {
                            // Single to group: the same two rules as the group-to-single case,
                            // applied the other way round.
                            MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_SourceDeviceNoSupportError, sSrc, comlist.DestDeviceName);
                            return false;
                        }

                        if (CheckExist8bitOrDateTimeinGroup(clc_sbl))
                        {
                            MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_DestDeviceNoSupportError, sSrc, comlist.DestDeviceName);
                            return false;
                        }
                    }
                    else
                    {
                        //シリーズ・シリーズ
                        if (!CheckDataTypeSingleForward(sbDataType))
                        {
                            // Single to single: neither type may be 0 or 512, and CheckCombination
                            // then tests the pair.
                            MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_SourceDeviceNoSupportError, sSrc, comlist.DestDeviceName);
                            return false;
                        }
                        if (!CheckDataTypeSingleForward(clDataType))
                        {
                            MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_DestDeviceNoSupportError, sSrc, comlist.DestDeviceName);
                            return false;
                        }
                        
                        if (!CheckCombination(sbDataType, clDataType))
                        {
                            MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_DataTypeCombinationError, sSrc, comlist.DestDeviceName);
                            return false;
                        }
                    }
                }

                //接続完了
                if (comlist.IsConsumerFin)
                {
                    // The completion device is resolved on the receiving node with its own machine
                    // ID and type, reusing srcText once more.
                    T_Symbol sym = new T_Symbol();

                    srcText.NodeID = comlist.RecieveNodeID;
                    srcText.MachineID = comlist.ConsumerFinMachineID;
                    srcText.Text = comlist.ConsumerFinDev;
                    srcText.DataType = comlist.ConsumerFinDevType;
                    eDeviceSymbolState state = srcText.GetDeviceSymbolState(ref sym);

                    // A completion device must be a single device or symbol; a group is refused
                    // even if it is collectable.
                    if (state == eDeviceSymbolState.Group)
                    {
                        MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_ReceiveNotificationError, comlist.ConsumerFinDev);
                        return false;
                    }

                    if(!srcText.IsCollect)
                    {
                        string sNodeName = "", sDest = "";
                        // A machine ID of -1 is shown with the inner-device label instead of a
                        // machine name from T_ConnectPLC.
                        if (comlist.ConsumerFinMachineID == -1)
                        {
                            sNodeName = StringManager.GetString(SMK.InnerDevice);
                        }
                        else 
                        {
                            sNodeName = T_ConnectPLC.GetMachineName(comlist.ConsumerFinMachineID);    
                        }
                        string[] str = 
                        {
                            "[", comlist.RecieveNodeName, ".", sNodeName, "]", comlist.ConsumerFinDev
                        };
                        sDest = string.Concat(str);
                        MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_DeviceAddressError, sDest);
                        return false;
                    }
                }
            }
            // Every row passed, which also covers an order with no rows.
            return true;
        }

        /// <summary>
        /// 分散の送信元行数を取得する
        /// 同じ送信元の行は1行として数える
        /// </summary>
        /// <param name="order_id"></param>
        /// <returns></returns>
        private int GetDistributedSourceLine(int order_id)
        {
            // Reads the shared project table, not the table passed to CheckDataForward.
            DataRow[] drs = TableManager.NPJTables.CommandList.Select(CommandListColumn.OrderID + " = " + order_id.ToString());
            System.Collections.ArrayList ar = new System.Collections.ArrayList(drs.Length + 1);
            for (int i = 0; i < drs.Length; i++)
            {
                // The first row is always kept, and each later row is kept only if no kept row has
                // the same source.
                if (i == 0)
                {
                    ar.Add(drs[i]);
                    continue;
                }
                bool exist = false;
                // Each row is compared with every kept row, so the work grows with the square of
                // the row count. For example, rows A, A2, B, where A2 matches A, keep A and B and
                // return 2.
                foreach (DataRow dr in ar)
                {
                    if(SameDistributedSrc(dr, drs[i]))
                    {
                        exist = true;
                        break;
                    }
                }
                if(!exist)
                {
                    ar.Add(drs[i]);
                }
            }
            // Returns the number of distinct sources; with no rows this is 0.
            return ar.Count;
        }

        /// <summary>
        /// Two rows have the same source only if they belong to the same order, use the same source
        /// machine and agree on whether the source is a constant.
        /// </summary>
        private bool SameDistributedSrc(DataRow dr1, DataRow dr2)
        {
            T_CommandList src = new T_CommandList();
            src.Row = dr1;
            T_CommandList dest = new T_CommandList();
            dest.Row = dr2;
            if (src.OrderID == dest.OrderID && src.SrcDeviceMachineID == dest.SrcDeviceMachineID && src.ConstFlag == dest.ConstFlag)
            {
                if (!dest.ConstFlag)
                {
                    if (src.SrcDeviceName == dest.SrcDeviceName && src.SrcSizeType == dest.SrcSizeType)
                    {
                        // For string and bit sizes, the same device name and size type are enough
                        // and the data count is ignored; other sizes also need equal SrcDataCount.
                        if (src.SrcSizeType == (int)eBIT_WORD_SELECT.STR)
                        {
                            return true;
                        }
                        else if (src.SrcSizeType == (int)eBIT_WORD_SELECT.BIT)
                        {
                            return true;
                        }
                        else if (src.SrcDataCount == dest.SrcDataCount)
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    // Constant sources match on device type, constant text and count.
                    if (src.SrcDeviceType == dest.SrcDeviceType && src.ConstData == dest.ConstData && src.SrcDataCount == dest.SrcDataCount)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 最大実行回数の判定
        /// コマンドリストを全て見て判定する
        /// </summary>
        /// <param name="order_id"></param>
        /// <returns></returns>
        private bool MaxNumberCommandsForGP(int order_id)
        {
            T_OrderList ol = new T_OrderList();
            ol.SetRow(order_id);

            T_NodeProperty np = new T_NodeProperty();
            np.SetRow(ol.TriggerNodeID);
            //２重通信・全機種の条件で判定
            if(ol.OrderType == 1 && np.NodeType == (short)eNODE_TYPE.ALL_TYPE_NODE)
            {
                // For an order of type 1 triggered from an all-type node, every destination node
                // is held to the limit; otherwise only destinations that are themselves all-type
                // are.
                return this.MaxNumberCommandsForGP(order_id, true);
            }
            return this.MaxNumberCommandsForGP(order_id, false);
        }

        /// <summary>
        /// 最大実行回数の判定
        /// コマンドリストを全て見て判定する
        /// </summary>
        /// <param name="order_id">命令リストID</param>
        /// <param name="bIsDestAllTypeNodeCheckInDistributed">
        /// ２重通信＆全機種の場合のみtrue</param>
        /// <returns></returns>
        private bool MaxNumberCommandsForGP(int order_id, bool bIsDestAllTypeNodeCheckInDistributed)
        {
            // ハッシュテーブルを作って、 キー：送信先ＩＤ　データ：個別の行数
            System.Collections.Hashtable hs = new System.Collections.Hashtable(30);
            // A single wrapper is reused, with Row swapped for each matching row.
            T_CommandList comlist = new T_CommandList();
            DataRow[] drs = TableManager.NPJTables.CommandList.Select(CommandListColumn.OrderID + " = " + order_id.ToString());
            // Counts rows per DestNodeID. For example, three rows to node 5 and one to node 7 give
            // {5:3, 7:1}, and a fourth row to node 5 makes it 4.
            for (int i = 0; i < drs.Length; i++)
            {
                comlist.Row = drs[i];
                // テーブル作成
                if (!hs.Contains(comlist.DestNodeID))
                {
                    // 新しいキーを登録
                    hs.Add(comlist.DestNodeID, 1);
                }
                else
                {
                    // 既存のキーに+1する
                    int nCount = (int)hs[comlist.DestNodeID];
                    hs[comlist.DestNodeID] = nCount + 1;
                }
            }

            // 判定
            eNODE_TYPE eNodeType;
            T_NodeProperty nodeProperties = new T_NodeProperty();
            // Any checked destination with more than three rows fails the whole order; keys
            // without a node row are skipped.
            foreach (int key in hs.Keys)
            {
                nodeProperties.SetRow(key);
                if(nodeProperties.Row != null)
                {
                    eNodeType = (eNODE_TYPE)nodeProperties.NodeType;
                    // The flag widens the check from all-type destinations to every destination.
                    if(eNodeType == eNODE_TYPE.ALL_TYPE_NODE || bIsDestAllTypeNodeCheckInDistributed)
                    {
                        if ((int)hs[nodeProperties.NodeID] > 3)
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 開始トリガが回線種別不明ならエラーとみなす
        /// </summary>
        /// <returns>Falseはエラー True正常</returns>
        public bool CheckGPSerieseType(T_OrderList ol)
        {
            // The trigger's node is looked up the same way as in CheckDataForward, but the row is
            // not checked for presence before NodeType is read.
            T_Trigger trigger = new T_Trigger();
            T_NodeProperty nodeprop = new T_NodeProperty();
            trigger.SetRow(ol.TriggerID);
            nodeprop.SetRow(trigger.TriggerNodeID);
            // An all-type trigger node is an error for this check and shows a warning.
            if (nodeprop.NodeType == (int)eNODE_TYPE.ALL_TYPE_NODE)
            {
                MessageManager.WarningMessage(SMK.DataForward, SMK.DradeVia_Action_Data_CollectionTypeTriggerError, nodeprop.My);
                return false;
            }
            return true;
        }

        /// <summary>
        /// グループ同士のシンボルチェック
        /// </summary>
        /// <param name="srcSymbol"></param>
        /// <param name="destSymbol"></param>
        /// <param name="sInputSrcName"></param>
        /// <param name="sInputDestName"></param>
        /// <returns>エラーならFalse</returns>
        private bool GroupSymbolCheck(T_Symbol srcSymbol, T_Symbol destSymbol, string sInputSrcName, string sInputDestName)
        {
            GroupEq group = new GroupEq();
            // Group matching is left entirely to GroupEq.CheckGroup. When it returns false,
            // CheckDataForward shows its own group warning on top of whatever CheckGroup does.
            return group.CheckGroup(srcSymbol, destSymbol, sInputSrcName, sInputDestName);
        }
        #endregion

        /// <summary>
        /// シンボル定義が0or512の場合は、入力側のデータ型に合わせる
        /// </summary>
        /// <param name="sbDataType"></param>
        /// <param name="clDataType"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        private short GetUseDataType(short sbDataType, short clDataType, eDeviceSymbolState state)
        {
            // 送信元がシンボルが定義されている
            if (state==eDeviceSymbolState.Symbol)
            {
                // Only a defined symbol with type 0 or 512 falls back to the entered type. Devices
                // and other states always use the entered type, and groups always use the symbol
                // type.
                if (sbDataType == 512 || sbDataType == 0)
                {
                    return clDataType;
                }
                return sbDataType;
            }
            else if(state == eDeviceSymbolState.Group)
            {
                return sbDataType;
            }
            return clDataType;
        }

        /// <summary>
        ///  転送対応かチェック - グループ
        /// </summary>
        /// <param name="sbDataType">PLC情報テーブルの分子側データ型</param>
        /// <returns>転送対応ならtrue</returns>
        private bool CheckDataTypeGroupForward(short sbDataType)
        {
            // Type 0, type 512 and every type from 10 to 20 cannot take part in a group transfer;
            // every other value, including unknown ones, is accepted.
            if (sbDataType == 10
                || sbDataType == 11
                || sbDataType == 12
                || sbDataType == 0
                || sbDataType == 512
                || sbDataType == 13
                || sbDataType == 14
                || sbDataType == 15
                || sbDataType == 16
                || sbDataType == 17
                || sbDataType == 18
                || sbDataType == 19
                || sbDataType == 20)
            {
                return false;
            }

            return true;
        }
       
        /// <summary>
        ///  転送対応かチェック - シリーズ
        /// </summary>
        /// <param name="sbDataType">PLC情報テーブルの分子側データ型</param>
        /// <returns>転送対応ならtrue</returns>
        private bool CheckDataTypeSingleForward(short sbDataType)
        {
            // ビットとテキスト系はシリーズ転送対応しない。
            if (sbDataType == 0 || sbDataType == 512)
            {
                // Only 0 and 512 are refused, so types 10 to 20 reach CheckCombination.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 組み合わせは正しいか？
        /// ここでは、 データ型が一致すれば他は何でもOKとする。
        /// 転送不可な組み合わせはfalseを返す
        /// 組合せ別の処理なので、上記で転送対応しない場合、入りに来ない。
        /// </summary>
        /// <param name="srcDataType"></param>
        /// <param name="destDataType"></param>
        /// <returns></returns>
        private bool CheckCombination(short srcDataType, short destDataType)
        {
            // The first switch keeps 5 and 9 apart from 10, 11 and 12, and keeps 10, 11 and 12
            // apart from each other. For example, 5 to 9 passes this step, and 10 to 11 fails.
            switch (srcDataType)
            {
                case 5:
                case 9:
                    switch (destDataType)
                    {
                        case 10:
                        case 11:
                        case 12:
                            return false;

                        default:
                            break;
                    }
                    break;
                case 10:
                    switch (destDataType)
                    {
                        case 5:
                        case 9:
                        case 11:
                        case 12:
                            return false;

                        default:
                            break;
                    }
                    break;
                case 11:
                    switch (destDataType)
                    {
                        case 5:
                        case 9:
                        case 10:
                        case 12:
                            return false;

                        default:
                            break;
                    }
                    break;
                case 12:
                    switch (destDataType)
                    {
                        case 5:
                        case 9:
                        case 10:
                        case 11:
                            return false;

                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }

            // The second step refuses any mixed pair where either side is 13 to 20. For example,
            // 13 to 13 passes, while 13 to 14 and 5 to 13 fail.
            if (srcDataType != destDataType)
            {
                switch (srcDataType)
                {
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                        return false;

                    default:
                        switch (destDataType)
                        {
                            case 13:
                            case 14:
                            case 15:
                            case 16:
                            case 17:
                            case 18:
                            case 19:
                            case 20:
                                return false;
                        }
                        break;
                }
            }
            // Any pair not refused above is accepted, including unlisted types such as 1 to 2.
            return true;
        }

        /// <summary>
        /// この場に来ている時点で、 分子と分母の型は同じ状態。
        /// 日付と８バイトがグループに存在するか判定する
        /// </summary>
        /// <param name="groupSymbol"></param>
        /// <returns></returns>
        private bool CheckExist8bitOrDateTimeinGroup(T_Symbol groupSymbol)
        {
            // Walks the member rows of the group and returns true at the first member whose type
            // is 13 to 20; an empty group returns false.
            DataRow[] drs = GroupEq.GetGroupDataRows(groupSymbol);
            T_Symbol sl = new T_Symbol();
            for (int i = 0; i < drs.Length; i++)
            {
                sl.Row = drs[i];
                switch ((int)sl.DataType)
                {
                    case 13:
                    case 14:
                    case 15:
                    case 16:
                    case 17:
                    case 18:
                    case 19:
                    case 20:
                        return true;
                }
            }
            return false;
        }
    }
}
