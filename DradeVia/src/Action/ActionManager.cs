/*
 * Holds static helpers for the action editor. Three methods pick the first free numbered default
 * name from the shared NPJTables. ResolveSymbolString splits a dot-separated symbol string into
 * machine, area, block and symbol parts, checked against the node's symbol sheets and its
 * connected PLCs. Static events let other parts of the program subscribe to node find, node add
 * and node info update requests, and a check looks for a Windows PC node.
 */
using System;
using System.Windows.Forms;
using System.Data;
using ObsaTia.Class;
using APSTEnv;

namespace DradeVia.Action {
    public class ActionManager {
        private const char SymbolSeparator = '.';
        /// <summary>
        /// These static events are shared by the whole program, and each is raised only by its
        /// matching Request method below.
        /// </summary>
        static public event EventHandler FindNodeExecute;
        static public event EventHandler AddNodeExecute;
        static public event EventHandler UpdateNodeInfo;

        /// <summary>
        /// フィルタ式に埋め込む文字列値の引用符をエスケープする
        /// </summary>
        /// <param name="value">埋め込む値</param>
        /// <returns>エスケープ後の値</returns>
        private static string EscapeFilterValue(string value) {
            // DataTable.Select filters write string literals in single quotes, so an embedded
            // quote is doubled: O'Neil becomes O''Neil. Null passes through unchanged.
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// デフォルトのコピー名を決める
        /// </summary>
        /// <returns>デフォルトのコピー名</returns>
        public static string GetDefaultCopyName() {
            string DefName = "Copy";
            // n is incremented before use, so the candidates run Copy1 to Copy100, and the first
            // one with no OrderList row is returned.
            for (int n = 0; n < 100;) {
                n++;
                DataTable Table = TableManager.NPJTables.OrderList;
                DataRow[] Rows = Table.Select(OrderListColumn.OrderName.ToString() + " = '" + DefName + n.ToString() + "'");
                if (Rows.Length == 0) {
                    return DefName + n.ToString();
                }
            }
            // This is reached only when Copy1 through Copy100 all exist, and the bare name may
            // then also be in use.
            return DefName;
        }
        /// <summary>
        /// デフォルトの動作名を決める
        /// </summary>
        /// <returns>デフォルトの動作名</returns>
        public static string GetDefaultActionName() {
            string DefName = "Action";
            // This follows the same pattern as the copy name: Action1 to Action100 are checked
            // against ActionList, with a bare Action fallback.
            for (int n = 0; n < 100;) {
                n++;
                DataTable Table = TableManager.NPJTables.ActionList;
                DataRow[] Rows = Table.Select(ActionListColumn.ActionName.ToString() + " = '" + DefName + n.ToString() + "'");
                if (Rows.Length == 0) {
                    return DefName + n.ToString();
                }
            }
            return DefName;
        }
        /// <summary>
        /// デフォルトの共通キャッシュ名を決める
        /// </summary>
        /// <returns>デフォルトの共通キャッシュ名</returns>
        public static string GetDefaultCashName() {
            string DefName = "Cash";
            // This follows the same pattern: Cash1 to Cash100 are checked against the DeviceCashe
            // device names, with a bare Cash fallback.
            for (int n = 0; n < 100;) {
                n++;
                DataTable Table = TableManager.NPJTables.DeviceCashe;
                DataRow[] Rows = Table.Select(DeviceCasheColumn.CasheDevName.ToString() + " = '" + DefName + n.ToString() + "'");
                if (Rows.Length == 0) {
                    return DefName + n.ToString();
                }
            }
            return DefName;
        }
        /// <summary>
        /// シンボルストリングを解析する
        /// </summary>
        /// <param name="src">解析するシンボル文字列</param>
        /// <param name="node">制御局IDが不明のときの制御局ノード名</param>
        /// <param name="machine">解析前のmachineの内容</param>
        /// <param name="area">解析前のareaの内容</param>
        /// <param name="block">解析前のblockの内容</param>
        /// <param name="symbol">解析前のsymbolの内容</param>
        /// <returns>解析結果が正しいかどうか</returns>
        public static bool ResolveSymbolString(string src, string node, ref string machine, ref string area, ref string block, ref string symbol) {
            // The outputs are cleared first, so an empty or single-part src gives false with all
            // four set to empty.
            machine = "";
            area = "";
            block = "";
            symbol = "";
            if (src != "") {
                // Items[0] is never read again; matching starts at Items[1], and the node comes
                // from the node argument instead.
                string[] Items = src.Split(SymbolSeparator);
                if (Items.Length > 1) {
                    DataRow[] NodeRows = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.ID.ToString() + " = '" + EscapeFilterValue(node) + "'");
                    if (NodeRows.Length > 0 && NodeRows[0][(int)NodePropertyColumn.NodeID] != System.DBNull.Value && NodeRows[0][(int)NodePropertyColumn.NodeID] != null) {
                        // The sheets are those of this node plus any with SheetKind 1, sorted by
                        // SheetKind then ID, so the first sheet that matches wins.
                        DataRow[] SheetRows = TableManager.NPJTables.SymbolSheet.Select(SymbolSheetColumn.NodeID.ToString() + " = " + NodeRows[0][(int)NodePropertyColumn.NodeID].ToString() + " Or " + SymbolSheetColumn.SheetKind.ToString() + " = 1", SymbolSheetColumn.SheetKind.ToString() + ", " + SymbolSheetColumn.ID.ToString());
                        for (int n = 0; n < SheetRows.Length; n++) {
                            if (SheetRows[n][(int)SymbolSheetColumn.SymbolSheetID] != System.DBNull.Value && SheetRows[n][(int)SymbolSheetColumn.SymbolSheetID] != null) {
                                // The rows must be in NumberInSheet order because area and block
                                // values carry over from earlier rows into the symbols that follow
                                // them.
                                DataRow[] SymbolRows = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + SheetRows[n][(int)SymbolSheetColumn.SymbolSheetID].ToString(), SymbolColumn.NumberInSheet.ToString());
                                string tmpArea = "";
                                string tmpBlock = "";
                                string tmpSymbol = "";
                                for (int i = 0; i < SymbolRows.Length; i++) {
                                    // The symbol part is reset for every row, while area and block
                                    // persist until a row changes or clears them.
                                    tmpSymbol = "";
                                    if ((TableSymbolType)(byte)SymbolRows[i][(int)SymbolColumn.Attribute] == TableSymbolType.AreaSymbol) { tmpArea = SymbolRows[i][(int)SymbolColumn.Symbol].ToString(); }
                                    else if ((TableSymbolType)(byte)SymbolRows[i][(int)SymbolColumn.Attribute] == TableSymbolType.NoAreaSymbol) { tmpArea = ""; }
                                    else if ((TableSymbolType)(byte)SymbolRows[i][(int)SymbolColumn.Attribute] == TableSymbolType.BlockSymbol) { tmpBlock = SymbolRows[i][(int)SymbolColumn.Symbol].ToString(); }
                                    else if ((TableSymbolType)(byte)SymbolRows[i][(int)SymbolColumn.Attribute] == TableSymbolType.NoBlockSymbol) { tmpBlock = ""; }
                                    else if ((TableSymbolType)(byte)SymbolRows[i][(int)SymbolColumn.Attribute] == TableSymbolType.SymbolString) { tmpSymbol = SymbolRows[i][(int)SymbolColumn.Symbol].ToString(); }
                                    // The code is built as area.block.symbol, with a separator
                                    // only between non-empty parts: area A, no block and symbol S
                                    // give A.S.
                                    string Code = tmpSymbol;
                                    if (Code != "" && tmpBlock != "") { Code = SymbolSeparator.ToString() + Code; }
                                    Code = tmpBlock + Code;
                                    if (Code != "" && tmpArea != "") { Code = SymbolSeparator.ToString() + Code; }
                                    Code = tmpArea + Code;
                                    // Only rows that set an area, block or symbol are compared;
                                    // clearing rows just update the context.
                                    if ((TableSymbolType)(byte)SymbolRows[i][(int)SymbolColumn.Attribute] == TableSymbolType.AreaSymbol ||
                                        (TableSymbolType)(byte)SymbolRows[i][(int)SymbolColumn.Attribute] == TableSymbolType.BlockSymbol ||
                                        (TableSymbolType)(byte)SymbolRows[i][(int)SymbolColumn.Attribute] == TableSymbolType.SymbolString) {
                                        string Symbol = "";
                                        // This loop builds ever longer tails of Items. For
                                        // N.M1.A.B.S it tries S, then B.S, then A.B.S, then
                                        // M1.A.B.S.
                                        for (int j = Items.Length - 1; j > 0; j--) {
                                            if (Symbol != "") { Symbol = SymbolSeparator.ToString() + Symbol; }
                                            Symbol = Items[j] + Symbol;
                                            if (Code == Symbol) {
                                                symbol = tmpSymbol;
                                                block = tmpBlock;
                                                area = tmpArea;
                                                // If the match began after Items[1], that leftover
                                                // item must name a machine connected to this node. A
                                                // match at j=2 in the example requires M1 to be a
                                                // machine.
                                                if (j > 1) {
                                                    if (Items[1] != "") {
                                                        DataRow[] Rows = TableManager.NPJTables.ConnectPLC.Select(ConnectPLCColumn.NodeID.ToString() + " = " + NodeRows[0][(int)NodePropertyColumn.NodeID].ToString() + " And " + ConnectPLCColumn.MachineName.ToString() + " = '" + EscapeFilterValue(Items[1]) + "'");
                                                        if (Rows.Length > 0) {
                                                            machine = Items[1];
                                                            return true;
                                                        }
                                                    }
                                                } else {
                                                    // When the whole tail matched, the machine comes
                                                    // from the sheet, and a MachineID of -1 means no
                                                    // machine.
                                                    if ((int)SheetRows[n][(int)SymbolSheetColumn.MachineID] == -1) {
                                                        machine = "";
                                                    } else {

                                                        machine = T_ConnectPLC.GetMachineName(SheetRows[n][(int)SymbolSheetColumn.MachineID]);
                                                    }
                                                    return true;
                                                }
                                                // Area, block and symbol have already been set at
                                                // this point even though false is returned.
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // This fallback runs when no sheet row matched. It still fills in the machine
                    // and the last item as the symbol where it can, but it returns false.
                    if (Items[1] != "" && NodeRows.Length > 0 && NodeRows[0][(int)NodePropertyColumn.NodeID] != System.DBNull.Value && NodeRows[0][(int)NodePropertyColumn.NodeID] != null) {
                        DataRow[] Rows = TableManager.NPJTables.ConnectPLC.Select(ConnectPLCColumn.NodeID.ToString() + " = " + NodeRows[0][(int)NodePropertyColumn.NodeID].ToString() + " And " + ConnectPLCColumn.MachineName.ToString() + " = '" + EscapeFilterValue(Items[1]) + "'");
                        if (Rows.Length > 0) {
                            machine = Items[1];
                            // With only two items, a matched machine name leaves the symbol empty.
                            if (Items.Length > 2) {
                                symbol = Items[Items.Length - 1];
                            }
                        } else {
                            // When Items[1] is not a known machine, only the last item is kept as
                            // the symbol.
                            symbol = Items[Items.Length - 1];
                        }
                    }
                }
            }
            return false;
        }
        static public void FindNodeExecuteRequest(Object sender, System.EventArgs e) {
            // The event is raised only when a handler is attached, and the caller's sender and
            // args are forwarded unchanged.
            if (FindNodeExecute != null) {
                FindNodeExecute(sender, e);
            }
        }
        static public void AddNodeExecuteRequest(Object sender, System.EventArgs e) {
            if (AddNodeExecute != null) {
                AddNodeExecute(sender, e);
            }
        }
        static public void UpdateNodeInfoRequest() {
            if (UpdateNodeInfo != null) {
                // Handlers of this event receive null for both the sender and the arguments.
                UpdateNodeInfo(null, null);
            }
        }
        static public bool SearchWindowsPCNode() {
            // ノードプロパティテーブルからローカルWindowsPCノードを検索
            bool bFind = false;
            // One wrapper is reused by pointing its Row at each table row in turn.
            T_NodeProperty Comp = new T_NodeProperty();
            DataRowCollection rows = TableManager.NPJTables.NodeProperty.Rows;
            foreach (DataRow key in rows) {
                Comp.Row = key;
                // The loop stops at the first node whose type is WindowsPC.
                if (Comp.NodeType == (int)NodeType.WindowsPC)
                {
                    bFind = true;
                    break;
                }
            }
            if (!bFind) {
                // The warning is shown only when no Windows PC node exists, and false is still
                // returned to the caller.
                MessageManager.WarningMessage(SMK.AdvanceMenu_ACTION, SMK.APST_Action_NotExistencePCNode);
            }
            return (bFind);
        }
    }
}
