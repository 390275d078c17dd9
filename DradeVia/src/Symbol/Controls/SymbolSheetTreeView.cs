/*
 * A Windows Forms tree control that shows symbol sheets in three levels. The top level holds nine
 * fixed category nodes. Under them are station nodes from the NodeProperty table, placed by their
 * node type, and under each station are its sheet nodes from the SymbolSheet table; sheets with
 * SheetKind 1 are also copied directly under the last category. Node Tags tie the tree to the
 * data: categories hold their index as a byte, stations hold the row's NodeID, and sheets hold an
 * int SymbolSheetID. MakeSymbolSheetTree rebuilds everything from the shared TableManager tables,
 * while the Add, Change, Check and Update methods patch single nodes after edits, undo or redo,
 * and deleting from the context menu removes the nodes, marks the row deleted and raises
 * SymbolSheetDeleted. Most lookups index Nodes by NodeType, so they need a built tree.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using APSTConst = ObsaTia.Const;
using APSTClass = ObsaTia.Class;

namespace DradeVia.Symbol.Controls
{
    /// <summary>
    /// シンボルシート編集プログラム用のツリーコントロールです
    /// </summary>
    public class SymbolSheetTreeView : System.Windows.Forms.TreeView, ObsaTia.Interface.IEditOperate
    {
        /// <summary>
        /// Image list filled from the embedded resource in InitializeComponent and set as the
        /// control's ImageList; every IconIndex value is a position in it.
        /// </summary>
        private System.Windows.Forms.ImageList ucImageList;

        // 必要なデザイナ変数。
        private System.ComponentModel.IContainer components;
        // このコンポーネントでハンドルする共通メッセ－ジ定数
        private enum ContextMenuNumber
        {
            /// <summary>
            /// DELETE is both the position of the single item that InitializeControls adds to cMenu
            /// and, through ToString, the key of that item's label string; MenuPopUp indexes
            /// MenuItems with it.
            /// </summary>
            DELETE = 0
        }

        /// <summary>ノードタイプ</summary>
        private enum NodeType
        {
            /// <summary>
            /// Values are the positions of the category nodes in Nodes. MakeSymbolSheetTree adds
            /// them in exactly this order and tags each with its own value as a byte. COUNT is the
            /// number of categories and is checked to tell whether the tree has been built.
            /// </summary>
            PC = 0,
            ST6000,
            PC_HMI,
            SP5000,
            GP4000,
            AGP,
            LT,
            GP,
            GLOBALSYMBOL,
            COUNT
        };


        /// <summary>
        /// シンボルシートの選択状態
        /// </summary>
        public enum SymbolMessageType
        {
            /// <summary>
            /// Plain names mean a category node is selected, and names ending in _Node mean a
            /// station node under that category. GetSelectedType returns None for sheet nodes, for
            /// children of the global category and for an unbuilt tree.
            /// </summary>
            WindowsPC = 0,
            ST6000,
            SP5000,
            GP4000,
            AGP,
            PC_HMI,
            LT,
            GP,
            GLobalSymbol,
            WindowsPC_Node,
            ST6000_Node,
            SP5000_Node,
            GP4000_Node,
            AGP_Node,
            PC_HMI_Node,
            LT_Node,
            GP_Node,
            None
        }

        private enum IconIndex
        {
            /// <summary>
            /// Values are image positions in ucImageList. CloseAllow and OpenAllow mark category
            /// nodes that are collapsed or empty versus expanded with children, and ST6000, SP5000,
            /// GP4000, AGP and LT all share image 3.
            /// </summary>
            CloseAllow = 0,
            OpenAllow = 1,
            PC = 2,
            ST6000 = 3,
            SP5000 = 3,
            GP4000 = 3,
            AGP = 3,
            PC_HMI = 10,
            LT = 3,
            GP = 4,
            PC_INNER = 5,
            AGP_INNER = 6,
            GP_INNER = 7,
            AGP_PLC = 8,
            GP_PLC = 9,
            NONE = 255
        }

        #region イベント

        /// <summary>シンボルシート削除イベント</summary>
        public event EventHandler SymbolSheetDeleted;

        #endregion

        #region フィールド

        /// <summary>
        /// Context menu built in InitializeControls and assigned to the control; its one item
        /// deletes the selected sheet.
        /// </summary>
        private ContextMenu cMenu = new ContextMenu();

        private APSTLw.Lw lw = new APSTLw.Lw("SymbolSheetTreeView");

        #endregion

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// コンストラクタです
        /// </summary>
        public SymbolSheetTreeView()
        {
            // このコールは、Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();

            // Attaches the delete context menu, whose label text comes from StringManager.
            InitializeControls();
        }

        /// <summary>
        /// リソースが破棄される時、破棄処理が入ります。
        /// </summary>
        /// <param name="disposing">リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Only managed disposal releases the container, which owns ucImageList because that
            // list was created with this.components.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region ｺﾝﾎﾟｰﾈﾝﾄ ﾃﾞｻﾞｲﾅ で生成されたｺｰﾄﾞ 

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbolSheetTreeView));
            this.ucImageList = new System.Windows.Forms.ImageList(this.components);
            // 
            // ucImageList
            // 
            this.ucImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.ucImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ucImageList.ImageStream")));
            this.ucImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SymbolSheetTreeView
            // 
            this.ImageIndex = 0;
            this.ImageList = this.ucImageList;
            this.SelectedImageIndex = 0;
            this.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.ExpandChanged);
            this.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.ExpandChanged);

        }

        #endregion

        #endregion

        #region イベントハンドラ

        // マウスのクリックをノード上にする(コンテキストメニュー表示のため)
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // 右クリックが押された時は、
            // 選択したノードをその場所に変更する。
            if (e.Button == MouseButtons.Right)
            {
                // GetNodeAt returns null when the click lands on empty space, and then the current
                // selection is kept.
                TreeNode target = GetNodeAt(e.X, e.Y);
                if (target != null)
                {
                    // Selecting here, before base.OnMouseDown and before the menu pops up, makes
                    // MenuPopUp and DeleteSelectedSheet act on the node under the pointer rather
                    // than the node selected earlier.
                    this.SelectedNode = target;
                }
            }
            base.OnMouseDown(e);
        }


        /// <summary>
        /// コンテキストメニューポップアップ時のイベント
        /// </summary>
        /// <param name="sender">送り元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void MenuPopUp(object sender, EventArgs e)
        {
            // The delete item is shown only for sheet nodes, meaning station sheets and global
            // copies; it is hidden on category and station nodes.
            this.cMenu.MenuItems[(int)ContextMenuNumber.DELETE].Visible = IsSheetSelected;
        }

        /// <summary>
        /// シンボルシート削除イベント
        /// </summary>
        /// <param name="sender">送り元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void MenuSheetDeleteClick(object sender, EventArgs e)
        {
            // DeleteSelectedSheet returns false when no sheet is selected or the user answers No,
            // so subscribers are told only after the nodes and the row are really removed.
            if (DeleteSelectedSheet())
            { // メインへのイベント
                if (SymbolSheetDeleted != null)
                {
                    this.SymbolSheetDeleted(this, e);
                }
            }
        }

        #endregion

        #region プロパティ
        /// <summary>
        /// 選択されているノードが最上部か
        /// </summary>
        public bool IsSelectedTopLevel
        {
            get
            {
                // Returns true for any category node; SelectedNode must not be null, because its
                // Parent is read directly.
                if (this.SelectedNode.Parent == null)
                {
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// 現在選択されているノード上のシンボルシートの種類
        /// </summary>
        public SymbolMessageType GetSelectedType
        {
            get
            {
                // Fewer than COUNT top nodes means the categories are not built, and the fixed
                // Nodes indexes below would not exist.
                if (this.Nodes.Count < (int)NodeType.COUNT) { return SymbolMessageType.None; }
                if (this.SelectedNode == null) { return SymbolMessageType.None;}
                if (this.SelectedNode.Parent == null)
                {
                    // A category node is matched by reference against each fixed index; the order
                    // of the checks does not matter, because each index holds a different node.
                    if (this.Nodes[(int)NodeType.PC].Equals(this.SelectedNode))
                    {
                        return SymbolMessageType.WindowsPC;
                    }
                    if (this.Nodes[(int)NodeType.ST6000].Equals(this.SelectedNode))
                    {
                        return SymbolMessageType.ST6000;
                    }
                    if (this.Nodes[(int)NodeType.SP5000].Equals(this.SelectedNode))
                    {
                        return SymbolMessageType.SP5000;
                    }
                    if (this.Nodes[(int)NodeType.GP4000].Equals(this.SelectedNode))
                    {
                        return SymbolMessageType.GP4000;
                    }
                    if (this.Nodes[(int)NodeType.AGP].Equals(this.SelectedNode))
                    {
                        return SymbolMessageType.AGP;
                    }
                    if (this.Nodes[(int)NodeType.PC_HMI].Equals(this.SelectedNode))
                    {
                        return SymbolMessageType.PC_HMI;
                    }
                    if (this.Nodes[(int)NodeType.LT].Equals(this.SelectedNode))
                    {
                        return SymbolMessageType.LT;
                    }
                    if (this.Nodes[(int)NodeType.GP].Equals(this.SelectedNode))
                    {
                        return SymbolMessageType.GP;
                    }
                    if (this.Nodes[(int)NodeType.GLOBALSYMBOL].Equals(this.SelectedNode))
                    {
                        return SymbolMessageType.GLobalSymbol;
                    }

                    return SymbolMessageType.None;
                }

                // From here on, the selected node lies below a category. A _Node value results
                // only when its parent is one of the eight station categories. Sheet nodes have a
                // station as parent and global copies have the GLOBALSYMBOL category as parent, so
                // both fall through to None.
                TreeNode parentNode = this.SelectedNode.Parent;

                if (this.Nodes[(int)NodeType.PC].Equals(parentNode))
                {
                    return SymbolMessageType.WindowsPC_Node;
                }
                if (this.Nodes[(int)NodeType.ST6000].Equals(parentNode))
                {
                    return SymbolMessageType.ST6000_Node;
                }
                if (this.Nodes[(int)NodeType.SP5000].Equals(parentNode))
                {
                    return SymbolMessageType.SP5000_Node;
                }
                if (this.Nodes[(int)NodeType.GP4000].Equals(parentNode))
                {
                    return SymbolMessageType.GP4000_Node;
                }
                if (this.Nodes[(int)NodeType.GP].Equals(parentNode))
                {
                    return SymbolMessageType.GP_Node;
                }
                if (this.Nodes[(int)NodeType.AGP].Equals(parentNode))
                {
                    return SymbolMessageType.AGP_Node;
                }
                if (this.Nodes[(int)NodeType.PC_HMI].Equals(parentNode))
                {
                    return SymbolMessageType.PC_HMI_Node;
                }
                if (this.Nodes[(int)NodeType.LT].Equals(parentNode))
                {
                    return SymbolMessageType.LT_Node;
                }

                return SymbolMessageType.None;
            }
        }

        /// <summary>
        /// シンボルシートが選択されているか
        /// </summary>
        public bool IsSheetSelected
        {
            get
            {
                // A sheet is a node two levels down, under a station, or a direct child of the
                // global category. Example: for a station node the Parent is a category with Tag 0
                // to 7 and Parent.Parent is null, so the result is false.
                if (this.Nodes.Count < (int)NodeType.COUNT) { return false; }
                if (this.SelectedNode == null) { return false; }
                if (this.SelectedNode.Parent == null) { return false; }
                if (this.SelectedNode.Parent.Parent == null)
                {
                    // The parent here is a category node, whose Tag is always a boxed byte, so the
                    // byte cast matches; 8 is the Tag that MakeSymbolSheetTree gives the
                    // GLOBALSYMBOL category.
                    if ((byte)this.SelectedNode.Parent.Tag == 8)
                    {// 大域Ｓ
                        return true;
                    }
                    return false;
                }

                // Any node that has a grandparent is a sheet under a station.
                return true;
            }
        }

        /// <summary>
        /// 現在選択されているシンボルシートID
        /// </summary>
        public int SelectedSheet
        {
            get
            {
                if (IsSheetSelected)
                {
                    // Sheet nodes carry their SymbolSheetID as a boxed int, set in
                    // MakeSymbolSheetItem.
                    return (int)SelectedNode.Tag;
                }
                return -1; // Noneを表す番号
            }
            set
            {
                // A negative id selects the first category node, PC, and does nothing on an empty
                // tree.
                if (value < 0)
                {
                    if (Nodes.Count > 0)
                    {
                        SelectedNode = Nodes[0]; // ルートを選択状態にする
                    }
                    return;
                }

                // Categories are searched in index order. In the global category the sheets are
                // direct children; elsewhere they are grandchildren under stations. GLOBALSYMBOL
                // is the last index, so a sheet that appears in both places is selected under its
                // station. When no node has the id, the selection stays unchanged.
                for (int i = 0; i < Nodes.Count; i++)
                {
                    for (int j = 0; j < Nodes[i].Nodes.Count; j++)
                    {
                        if (i == (int)NodeType.GLOBALSYMBOL)
                        {
                            if ((int)Nodes[i].Nodes[j].Tag == value)
                            {
                                SelectedNode = Nodes[i].Nodes[j];
                                return;
                            }
                        }
                        else
                        {
                            for (int k = 0; k < Nodes[i].Nodes[j].Nodes.Count; k++)
                            {
                                if ((int)Nodes[i].Nodes[j].Nodes[k].Tag == value)
                                {
                                    SelectedNode = Nodes[i].Nodes[j].Nodes[k];
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 現在選択されているシンボルシートに対応するデータ行
        /// </summary>
        public DataRow SelectedSymbolSheetRow
        {
            get
            {
                if (IsSheetSelected)
                {
                    // Builds a filter such as "SymbolSheetID = 12" on the shared SymbolSheet table
                    // and takes the first match; the result is null when no sheet is selected or
                    // the row is missing.
                    DataRow[] select_rows =
                        APSTClass.TableManager.NPJTables.SymbolSheet.Select("SymbolSheetID = " + SelectedSheet.ToString());
                    if (select_rows.Length > 0)
                    {
                        return select_rows[0];
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// 選択されているノードの種類
        /// 見つからない場合は -1
        /// [0,大域Ｓ]以外のシンボルシート = 0,
        /// 大域Ｓ以外のその他ノード = 1;
        /// Nothing選択 = 2
        /// 大域Ｓ選択 = 3
        /// </summary>
        public int SelectedType
        {
            get
            {
                // Examples: a station node is not a sheet but has a parent, giving 1; the PC
                // category gives 2; a global copy counts as a sheet and gives 0.
                if (this.SelectedNode == null) { return -1; }
                if (IsSheetSelected) { return 0; }
                if (this.SelectedNode.Parent != null) { return 1; }
                if (this.SelectedNode.Equals(this.Nodes[(int)NodeType.GLOBALSYMBOL]))
                {// 大域Ｓ
                    return 3;
                }

                return 2;
            }
        }

        #endregion

        #region IEditOperate メンバ

        /// <summary>
        /// コピーが可能か
        /// </summary>
        /// <returns>可能ならばTrue</returns>
        public bool CanCopy()
        {
            // Copy, cut and paste are never offered by this control, so the matching methods
            // further down do nothing.
            return false;
        }

        /// <summary>
        /// 切り取りが可能か
        /// </summary>
        /// <returns>可能ならば True</returns>
        public bool CanCut()
        {
            return CanCopy();
        }

        /// <summary>
        /// 貼り付けが可能か
        /// </summary>
        /// <returns>可能ならば True</returns>
        public bool CanPaste()
        {
            return false;
        }

        /// <summary>
        /// アンドウ可能か
        /// </summary>
        /// <returns>可能ならば True</returns>
        public bool CanUndo()
        {
            // Undo state belongs to the shared NPJ table set, not to the tree, so any edit
            // recorded there counts.
            return ((NPJDb.INPJ)APSTClass.TableManager.NPJTables).CanUndo();
        }

        /// <summary>
        /// リドウ可能か
        /// </summary>
        /// <returns>可能ならば True</returns>
        public bool CanRedo()
        {
            return ((NPJDb.INPJ)APSTClass.TableManager.NPJTables).CanRedo();
        }

        #endregion

        #region public methods

        /// <summary>指定した行にあるシンボルシートをツリーに追加する</summary>
        /// <param name="row">「[NPJ](jglt01.mdb)（[シンボルシート]）」テ－ブルから抽出された行</param>
        public void AddSymbolSheetNode(DataRow row)
        {
            // Nothing happens before the tables are initialized, or when the sheet's NodeID has no
            // NodeProperty row.
            if (APSTClass.TableManager.IsInitialized)
            {
                APSTClass.T_NodeProperty tNodeProperty = new APSTClass.T_NodeProperty();
                tNodeProperty.Row = APSTClass.T_NodeProperty.GetRow(row["NodeID"]);
                if (tNodeProperty.Row != null)
                {
                    // The station's node type picks the category index. The station is then found
                    // by comparing its Tag, which holds the same NodeID value taken from a
                    // NodeProperty row, with the sheet row's NodeID.
                    int index = (int)NodeTypeNumberExToNodeType((APSTClass.NodeTypeNumberEx)tNodeProperty.NodeTypeEx);
                    for (int i = 0; i < this.Nodes[index].Nodes.Count; i++)
                    {
                        if (this.Nodes[index].Nodes[i].Tag.Equals(row["NodeID"]))
                        {
                            // Only the station copy is added; if no station matches, nothing is
                            // added. A global copy for SheetKind 1 comes from
                            // CheckGlobalSymbolSheet or the Update methods.
                            this.Nodes[index].Nodes[i].Nodes.Add(MakeSymbolSheetItem(row, false).Clone() as TreeNode);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>シンボルシート名を変更する</summary>
        /// <param name="row">「[NPJ](jglt01.mdb)（[シンボルシート]）」テ－ブルから抽出された行</param>
        public void ChangeSymbolSheetText(DataRow row)
        {
            if (row != null)
            {
                APSTClass.T_SymbolSheet tSymbolSheet = new APSTClass.T_SymbolSheet();
                tSymbolSheet.Row = row;

                // The NodeProperty row gives the category, and the T_SymbolSheet wrapper gives the
                // NodeID and SymbolSheetID that are matched against the station and sheet Tags.
                APSTClass.T_NodeProperty tNodeProperty = new APSTClass.T_NodeProperty();
                tNodeProperty.Row = APSTClass.T_NodeProperty.GetRow(row["NodeID"]);

                if (tNodeProperty.Row != null)
                {
                    int index = (int)NodeTypeNumberExToNodeType((APSTClass.NodeTypeNumberEx)tNodeProperty.NodeTypeEx);
                    for (int i = 0; i < this.Nodes[index].Nodes.Count; i++)
                    {
                        if (this.Nodes[index].Nodes[i].Tag.Equals(tSymbolSheet.NodeID))
                        {
                            for (int j = 0; j < this.Nodes[index].Nodes[i].Nodes.Count; j++)
                            {
                                if (this.Nodes[index].Nodes[i].Nodes[j].Tag.Equals(tSymbolSheet.SymbolSheetID))
                                {
                                    // Station copies pass false, so the name of an external
                                    // machine can be looked up for the prefix.
                                    SetSymbolSheetText(this.Nodes[index].Nodes[i].Nodes[j], row, false);
                                    break;
                                }
                            }
                            break;
                        }
                    }
                }

                // 大域Ｓにもあれば更新する
                if (tSymbolSheet.SheetKind == 1)
                {
                    // Global copies are refreshed with true, so SetSymbolSheetText skips the
                    // ConnectPLC name lookup; they show only the inner-device prefix, when
                    // MachineID is negative.
                    for (int i = 0; i < this.Nodes[(int)NodeType.GLOBALSYMBOL].Nodes.Count; i++)
                    {
                        if (this.Nodes[(int)NodeType.GLOBALSYMBOL].Nodes[i].Tag.Equals(tSymbolSheet.SymbolSheetID))
                        {
                            SetSymbolSheetText(this.Nodes[(int)NodeType.GLOBALSYMBOL].Nodes[i], row, true);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>指定した行にあるシンボルシートの大域Ｓ指定をツリーに反映する</summary>
        /// <param name="row">「[NPJ](jglt01.mdb)（[シンボルシート]）」テ－ブルから抽出された行</param>
        public void CheckGlobalSymbolSheet(DataRow row)
        {
            if (row != null)
            {
                APSTClass.T_SymbolSheet tSymbolSheet = new APSTClass.T_SymbolSheet();
                tSymbolSheet.Row = row;

                // SheetKind 0 removes the global copy; any other value falls into the else branch
                // and adds one.
                if (tSymbolSheet.SheetKind == 0)
                {// 大域Ｓ指定解除の場合
                    for (int i = 0; i < Nodes[(int)NodeType.GLOBALSYMBOL].Nodes.Count; i++)
                    {
                        if (Nodes[(int)NodeType.GLOBALSYMBOL].Nodes[i].Tag.Equals(tSymbolSheet.SymbolSheetID))
                        {
                            // The selection moves first onto the sheet's station copy, which
                            // SelectedSheet finds before the global category, so the selected node
                            // is not the one removed next.
                            SelectedSheet = tSymbolSheet.SymbolSheetID;
                            Nodes[(int)NodeType.GLOBALSYMBOL].Nodes[i].Remove();
                            break;
                        }
                    }

                    // An empty global category is collapsed and given the CloseAllow image, the
                    // same rule that AltChangeAllowIcon applies.
                    if (Nodes[(int)NodeType.GLOBALSYMBOL].Nodes.Count == 0)
                    { // 大域Ｓに一つもなくなれば
                        Nodes[(int)NodeType.GLOBALSYMBOL].Collapse();
                        ChangeIcon(Nodes[(int)NodeType.GLOBALSYMBOL], IconIndex.CloseAllow);
                    }
                }
                else
                {// 大域Ｓ指定の場合
                    TreeNode node = new TreeNode();
                    SetSymbolSheetText(node, row, true);
                    node.Tag = (int)row["SymbolSheetID"];
                    // The copy is built with isGlobal true, and the category is expanded and given
                    // OpenAllow so the copy is visible. Existing copies are not checked, so two
                    // calls with SheetKind 1 add two copies.
                    Nodes[(int)NodeType.GLOBALSYMBOL].Nodes.Add(
                        MakeSymbolSheetItem(row, true).Clone() as TreeNode);
                    Nodes[(int)NodeType.GLOBALSYMBOL].Expand();
                    ChangeIcon(Nodes[(int)NodeType.GLOBALSYMBOL], IconIndex.OpenAllow);
                }
            }
        }

        /// <summary>選択されているシンボルシートを論理削除する</summary>
        public bool DeleteSelectedSheet()
        {
            // The confirmation dialog appears only when a sheet node is selected, with the node
            // text as its argument; a No answer returns false and changes nothing.
            if (IsSheetSelected &&
                APSTClass.MessageManager.YesNoMessage(
                    APSTEnv.MMK.SYMBOLSHEET_DELETE,
                    APSTEnv.MMK.DELETE_MESSAGE,
                    SelectedNode.Text))
            {
                // The id is read first, because once the selection moves to the parent (a station
                // or the global category) SelectedSheet would return -1. Moving the selection also
                // keeps the selected node out of the nodes about to be removed.
                int delete_sheet_id = SelectedSheet;
                SelectedNode = SelectedNode.Parent;
                // ツリー上から削除
                for (int i = 0; i < Nodes.Count; i++)
                {
                    for (int j = 0; j < Nodes[i].Nodes.Count; j++)
                    {
                        // Both the station copy and any global copy with this id are removed,
                        // using the same depth rule as the SelectedSheet setter.
                        if (i == (int)NodeType.GLOBALSYMBOL)
                        {// 大域Ｓの場合
                            if ((int)(Nodes[i].Nodes[j].Tag) == delete_sheet_id)
                            {// あれば
                                Nodes[i].Nodes[j].Remove();
                            }
                        }
                        else
                        {
                            for (int k = 0; k < Nodes[i].Nodes[j].Nodes.Count; k++)
                            {
                                if ((int)(Nodes[i].Nodes[j].Nodes[k].Tag) == delete_sheet_id)
                                {// あれば
                                    Nodes[i].Nodes[j].Nodes[k].Remove();
                                }
                            }
                        }
                    }
                }

                // DataRow.Delete only marks the row as deleted in its table; the project is then
                // flagged as changed. Nothing happens to the data when the row is not found.
                DataRow deletedRow = APSTClass.T_SymbolSheet.GetRow(delete_sheet_id);
                if (deletedRow != null)
                {
                    deletedRow.Delete();
                    APSTClass.APSTManager.IsChanged = true;
                }

                return true;
            }

            return false;
        }

        /// <summary>シンボルシートツリーを創る</summary>
        public void MakeSymbolSheetTree()
        {
            // An empty path makes ResetSelectNode select the first category node.
            MakeSymbolSheetTree("");
        }

        private void ResetSelectNode(string select_node_full_path, TreeNodeCollection c_node)
        {
            // An empty path selects Nodes[0]. Otherwise nodes are compared by FullPath, which
            // TreeView builds from node texts joined by PathSeparator, so a path saved before a
            // text change matches nothing and the selection stays as it is.
            if (select_node_full_path == "")
            {
                SelectedNode = Nodes[0];
                return;
            }
            // The search is depth-first: each node is compared before its children are searched.
            foreach (TreeNode n in c_node)
            {
                if (n.FullPath == select_node_full_path)
                {
                    SelectedNode = n;
                    return;
                }
                ResetSelectNode(select_node_full_path, n.Nodes);
            }
        }
        /// <summary>シンボルシートツリーを創る</summary>
        public void MakeSymbolSheetTree(string select_node_full_path)
        {
            // Everything is discarded first. When the tables are not initialized, the tree stays
            // empty and SelectedNode is left null.
            Nodes.Clear();
            if (APSTClass.TableManager.IsInitialized)
            {
                // Categories must be added in NodeType order, because each Tag line indexes Nodes
                // by the enum value just reached. The byte Tags 0 to 8 equal those indexes, and
                // IsSheetSelected relies on 8.
                Nodes.Add(APSTClass.StringManager.GetString(APSTEnv.SMK.NodeType_PC));
                Nodes[(int)NodeType.PC].Tag = (byte)0;
                Nodes.Add(APSTClass.StringManager.GetString(APSTEnv.SMK.NodeType_ST6000));
                Nodes[(int)NodeType.ST6000].Tag = (byte)1;
                Nodes.Add(APSTClass.StringManager.GetString(APSTEnv.SMK.NodeType_HMI));
                Nodes[(int)NodeType.PC_HMI].Tag = (byte)2;
                Nodes.Add(APSTClass.StringManager.GetString(APSTEnv.SMK.NodeType_SP5000));
                Nodes[(int)NodeType.SP5000].Tag = (byte)3;
                Nodes.Add(APSTClass.StringManager.GetString(APSTEnv.SMK.NodeType_GP4000));
                Nodes[(int)NodeType.GP4000].Tag = (byte)4;
                Nodes.Add(APSTClass.StringManager.GetString(APSTEnv.SMK.NodeType_AGP));
                Nodes[(int)NodeType.AGP].Tag = (byte)5;
                Nodes.Add(APSTClass.StringManager.GetString(APSTEnv.SMK.NodeType_LT));
                Nodes[(int)NodeType.LT].Tag = (byte)6;
                Nodes.Add(APSTClass.StringManager.GetString(APSTEnv.SMK.NodeType_GP));
                Nodes[(int)NodeType.GP].Tag = (byte)7;
                Nodes.Add(APSTClass.StringManager.GetString(APSTEnv.SMK.GLOBALSYMBOL));
                Nodes[(int)NodeType.GLOBALSYMBOL].Tag = (byte)8;
                
                // Stations need the categories to exist, since MakeStationNode checks Nodes.Count
                // against COUNT, and each station brings its sheet nodes with it.
                for (int i = 0; i < APSTClass.TableManager.NPJTables.NodeProperty.Rows.Count; i++)
                {
                    MakeStationNode(APSTClass.TableManager.NPJTables.NodeProperty.Rows[i]);
                }

                // Global copies are added after the stations, in the order the Select on SheetKind
                // returns them.
                MakeGlobalSheetTree();

                // ExpandAll runs before the icon pass, so AltChangeAllowIcon later gives OpenAllow
                // to every category that has children and CloseAllow to empty ones.
                ExpandAll();
                ResetSelectNode(select_node_full_path, Nodes);
                // When the path matched no node, the PC category is selected.
                if (SelectedNode == null)
                {
                    SelectedNode = Nodes[(int)NodeType.PC];
                }
                select_node_full_path = "";
                // Each category first gets CloseAllow, and then AltChangeAllowIcon switches it to
                // OpenAllow when it is expanded and has children.
                ChangeIcon(Nodes[(int)NodeType.PC], IconIndex.CloseAllow);
                ChangeIcon(Nodes[(int)NodeType.ST6000], IconIndex.CloseAllow);
                ChangeIcon(Nodes[(int)NodeType.SP5000], IconIndex.CloseAllow);
                ChangeIcon(Nodes[(int)NodeType.GP4000], IconIndex.CloseAllow);
                ChangeIcon(Nodes[(int)NodeType.AGP], IconIndex.CloseAllow);
                ChangeIcon(Nodes[(int)NodeType.PC_HMI], IconIndex.CloseAllow);
                ChangeIcon(Nodes[(int)NodeType.LT], IconIndex.CloseAllow);
                ChangeIcon(Nodes[(int)NodeType.GP], IconIndex.CloseAllow);
                ChangeIcon(Nodes[(int)NodeType.GLOBALSYMBOL], IconIndex.CloseAllow);
                AltChangeAllowIcon(Nodes[(int)NodeType.PC]);
                AltChangeAllowIcon(Nodes[(int)NodeType.ST6000]);
                AltChangeAllowIcon(Nodes[(int)NodeType.SP5000]);
                AltChangeAllowIcon(Nodes[(int)NodeType.GP4000]);
                AltChangeAllowIcon(Nodes[(int)NodeType.AGP]);
                AltChangeAllowIcon(Nodes[(int)NodeType.PC_HMI]);
                AltChangeAllowIcon(Nodes[(int)NodeType.LT]);
                AltChangeAllowIcon(Nodes[(int)NodeType.GP]);
                AltChangeAllowIcon(Nodes[(int)NodeType.GLOBALSYMBOL]);
            }
        }

        /// <summary>シンボルシート名の変更を取り消す</summary>
        public void UndoSymbolSheetNameChange()
        {
            // Restores the text to the stored SymbolSheetName alone, without the prefix and PLC
            // name that SetSymbolSheetText adds. The selected node's Tag is cast to int, so a
            // sheet node is expected.
            if (SelectedNode != null)
            {
                APSTClass.T_SymbolSheet tSymbolSheet = new APSTClass.T_SymbolSheet();
                tSymbolSheet.SetRow((int)SelectedNode.Tag);
                if (tSymbolSheet.Row != null)
                {
                    SelectedNode.Text = tSymbolSheet.SymbolSheetName;
                }
            }
        }

        /// <summary>指定したアプリケーション定義のテキストを変更する</summary>
        /// <param name="row">「[NPJ](jglt01.mdb)（[アプリケーション定義]）」テ－ブルから抽出された行</param>
        public void ResetNodeText(DataRow row)
        {
            if (row != null)
            {
                // Finds the station by NodeID in the eight station categories and rewrites its
                // "name (address)" text; nothing happens when the station is not in the tree.
                TreeNode node = GetStationNode(row);
                if (node != null)
                {
                    SetStationText(node, row);
                }
            }
        }

        #endregion

        #region IEditOperate メンバ

        /// <summary>
        /// コピー
        /// </summary>
        public void Copy()
        {
        }

        /// <summary>
        /// 切り取り
        /// </summary>
        public void Cut()
        {
        }

        /// <summary>
        /// 貼り付け
        /// </summary> 
        public void Paste()
        {
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public void Undo()
        {
            // After the shared tables undo a step, the whole tree is rebuilt with an empty path,
            // so the selection returns to the first category node.
            if (CanUndo())
            {
                ((NPJDb.INPJ)APSTClass.TableManager.NPJTables).Undo();
                MakeSymbolSheetTree();
            }
        }

        /// <summary>
        /// やり直す
        /// </summary>
        public void Redo()
        {
            if (CanRedo())
            {
                ((NPJDb.INPJ)APSTClass.TableManager.NPJTables).Redo();
                MakeSymbolSheetTree();
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// コントロールの初期化を行います
        /// </summary>
        private void InitializeControls()
        {
            // コンテキストメニュー設定
            this.cMenu.Popup += new EventHandler(MenuPopUp);
            // A single item is added, matching ContextMenuNumber.DELETE = 0; its label is looked
            // up in StringManager under the enum name.
            this.cMenu.MenuItems.Add(
                APSTClass.StringManager.GetString(
                    ContextMenuNumber.DELETE.ToString()),
                    new EventHandler(this.MenuSheetDeleteClick));
            this.ContextMenu = this.cMenu;
        }

        /// <summary>ツリーにシンボルシートが直下につながる各局を作る</summary>
        /// <param name="row">「[NPJ](jglt01.mdb)（[アプリケーション定義]）」テ－ブルから抽出された行</param>
        private void MakeStationNode(DataRow row)
        {
            // Rows are skipped until all category nodes exist, since the target category is chosen
            // by index.
            if (row != null &&
                this.Nodes.Count >= (int)NodeType.COUNT)
            {
                TreeNode stationNode = new TreeNode();
                // The sheet children are attached before cloning, so the copy inserted below
                // carries them with it. The Tag is the row's NodeID exactly as it is boxed in the
                // row.
                SetStationText(stationNode, row);
                stationNode.Tag = row["NodeID"];
                MakeSymbolSheetNode(stationNode, row);

                APSTClass.T_NodeProperty tNodeProperty = new APSTClass.T_NodeProperty(row);

                APSTClass.NodeTypeNumberEx nodeTypeNumberEx = (APSTClass.NodeTypeNumberEx)tNodeProperty.NodeTypeEx;
                int parentNodeIndex = (int)NodeTypeNumberExToNodeType(nodeTypeNumberEx);

                // The clone is what enters the tree, and its index is used to set the station
                // image and expand it; changes made to stationNode afterwards would not reach the
                // tree.
                int index = this.Nodes[parentNodeIndex].Nodes.Add(stationNode.Clone() as TreeNode);
                ChangeIcon(this.Nodes[parentNodeIndex].Nodes[index], NodeTypeNumberExToIconIndex(nodeTypeNumberEx));
                this.Nodes[parentNodeIndex].Nodes[index].Expand();
            }
        }

        /// <summary>指定したノードにシンボルシートノードを作る</summary>
        /// <param name="node">指定ノード</param>
        /// <param name="row">「[NPJ](jglt01.mdb)（[アプリケーション定義]）」テ－ブルから抽出された行</param>
        private void MakeSymbolSheetNode(TreeNode node, DataRow row)
        {
            // Every sheet whose NodeID equals the station's becomes a child, in the order Select
            // returns the rows.
            DataRow[] rows = APSTClass.TableManager.NPJTables.SymbolSheet.Select(
                "NodeID = " + row["NodeID"].ToString());

            for (int i = 0; i < rows.Length; i++)
            {
                node.Nodes.Add(MakeSymbolSheetItem(rows[i], false).Clone() as TreeNode);
            }
        }

        /// <summary>ツリーにシンボルシートが大域Ｓにつながる各局シンボルシートを作る</summary>
        private void MakeGlobalSheetTree()
        {
            // Each sheet with SheetKind 1 gets a copy under the global category, built with
            // isGlobal true.
            DataRow[] select_rows = 
                APSTClass.TableManager.NPJTables.SymbolSheet.Select(
                    APSTClass.SymbolSheetColumn.SheetKind.ToString() + " = 1");

            for (int i = 0; i < select_rows.Length; i++)
            {
                Nodes[(int)NodeType.GLOBALSYMBOL].Nodes.Add(MakeSymbolSheetItem(select_rows[i], true).Clone() as TreeNode);
            }
        }
        /// <summary>指定した行にあるシンボルシートのノードを作る</summary>
        /// <param name="row">「[NPJ](jglt01.mdb)（[シンボルシート]）」テ－ブルから抽出された行</param>
        /// <param name="isGlobal">大域ＳＨから呼ばれたか</param>
        /// <returns>作られたノード</returns>
        private TreeNode MakeSymbolSheetItem(DataRow row, bool isGlobal)
        {
            TreeNode node = new TreeNode();
            APSTClass.T_SymbolSheet tSymbolSheet = new APSTClass.T_SymbolSheet();
            tSymbolSheet.Row = row;

            // Sheets whose MadeFrom is 1 or 2 are drawn in the system gray text color.
            if (tSymbolSheet.MadeFrom == 1 || tSymbolSheet.MadeFrom == 2)
            {
                node.ForeColor = SystemColors.GrayText;
            }

            SetSymbolSheetText(node, row, isGlobal);
            node.Tag = (int)row["SymbolSheetID"];

            // The normalized node type of the sheet picks the image. Only a MachineID of exactly
            // -1 selects the inner image, while SetSymbolSheetText treats any negative id as
            // inner. Types not listed here keep the tree's default image.
            switch (APSTClass.NodeTypeExUtl.RegularNodeTypeNumberEx( (APSTClass.NodeTypeNumberEx) (int)( tSymbolSheet.NodeTypeEx)))
            {
                case (APSTClass.NodeTypeNumberEx)0:
                    ChangeIcon(node, IconIndex.PC_INNER);
                    break;
                case (APSTClass.NodeTypeNumberEx)1:  //AGP
                case (APSTClass.NodeTypeNumberEx)3:  //HMI
                case (APSTClass.NodeTypeNumberEx)33: //GP-4000
                case (APSTClass.NodeTypeNumberEx)49: //ST-6000
                case (APSTClass.NodeTypeNumberEx)65: //LT
                case (APSTClass.NodeTypeNumberEx)129: //SP-5000
                    if ((int)tSymbolSheet.MachineID == -1)
                    { // 自己機器
                        ChangeIcon(node, IconIndex.AGP_INNER);
                    }
                    else
                    { // PLC
                        ChangeIcon(node, IconIndex.AGP_PLC);
                    }
                    break;
                case (APSTClass.NodeTypeNumberEx)2: // GP
                    if ((int)tSymbolSheet.MachineID == -1)
                    { // 自己機器
                        ChangeIcon(node, IconIndex.GP_INNER);
                    }
                    else
                    { // PLC
                        ChangeIcon(node, IconIndex.GP_PLC);
                    }
                    break;
            }

            return node;
        }

        /// <summary>局名ノードに通信情報を書く</summary>
        /// <param name="tn">テキストを書くノード</param>
        /// <param name="row">「[NPJ](jglt01.mdb)（[アプリケーション定義]）」テ－ブルから抽出された行</param>
        private void SetStationText(TreeNode tn, DataRow row)
        {
            // An address is shown only when IPAdr is not DBNull; otherwise the parentheses stay
            // empty, as in the My column value followed by "()".
            string ipAddress = "";
            if (row["IPAdr"] != DBNull.Value)
            {// IPAドレスがあるとき
                ipAddress = ObsaTia.Data.StringOperator.AddressConvert((int)row["IPAdr"]);
            }

            tn.Text = row["My"] + " (" + ipAddress + ")";
        }

        /// <summary>シンボルシートノードにシンボルシート名を書く</summary>
        /// <param name="node">テキストを書くノード</param>
        /// <param name="symbol_sheet_row">「[NPJ](jglt01.mdb)（[シンボルシート]）」テ－ブルから抽出された行</param>
        /// <param name="IsGlobal">大域ＳＨであることが明確な場合はTrue</param>
        private void SetSymbolSheetText(TreeNode node, DataRow symbol_sheet_row, bool IsGlobal)
        {
            string deviceName = "";
            string PLCName = "";

            // Prefix rule: a negative MachineID gives the inner-device string plus ":". An id of
            // zero or more looks up MachineName in ConnectPLC for station copies only. Global
            // copies and ids with no ConnectPLC row get no prefix, and a DBNull MachineName yields
            // just ":".
            if (symbol_sheet_row["MachineID"] != DBNull.Value)
            {// 機器識別番号があれば
                if ((int)symbol_sheet_row["MachineID"] < 0)
                {// 外部機器識別番号 < 0 ならば自己機器
                    deviceName = APSTClass.StringManager.GetString(APSTEnv.SMK.InnerDevice) + ":";
                }
                else if (!IsGlobal && (int)symbol_sheet_row["MachineID"] >= 0)
                {//  大域Ｓでない場合 // MachineIDが外部機器識別番号でマスター登録されている
                    DataRow[] con_rows = APSTClass.TableManager.NPJTables.ConnectPLC.Select(
                        APSTClass.ConnectPLCColumn.MachineID.ToString() + " = " + symbol_sheet_row["MachineID"]);
                    if (con_rows.Length > 0)
                    {
                        deviceName = ((con_rows[0]["MachineName"] == DBNull.Value) ?
                                        "" : (string)con_rows[0]["MachineName"]) + ":";
                    }
                }
            }

            // The PLC type name comes from the driver row for this MachineID, independent of the
            // prefix. With no driver it stays empty and leaves a trailing space; for example, an
            // inner-device sheet named S1 shows the inner string, ":", "S1" and a space.
            DataRow driver_row = APSTClass.T_ConnectPLC.GetDriverRow(symbol_sheet_row["MachineID"]);
            if (driver_row != null)
            {
                APSTClass.T_ConnectDriver tConnectDriver = new APSTClass.T_ConnectDriver(driver_row);
                PLCName = APSTClass.T_PLCList.GetPLCTypeName(
                    tConnectDriver.ProtoclDriverDLLName, 
                    (byte)APSTConst.PLCListColumn.NAME);
            }

            // 表示
            node.Text = deviceName + symbol_sheet_row["SymbolSheetName"] + " " + PLCName;
        }

        /// <summary>指定した行に対応する局名ノードを得る</summary>
        /// <param name="row">「[NPJ](jglt01.mdb)（[アプリケーション定義]）」テ－ブルから得た行</param>
        /// <returns>対応するノード</returns>
        private TreeNode GetStationNode(DataRow row)
        {
            if (row != null)
            {
                // The last category, GLOBALSYMBOL, is left out because its children are sheet
                // copies, not stations; the Nodes.Count bound covers an unbuilt tree.
                for (int i = 0; i < Nodes.Count && i < ((int)NodeType.COUNT - 1); i++)
                {
                    for (int j = 0; j < Nodes[i].Nodes.Count; j++)
                    {
                        if (row["NodeID"].Equals(Nodes[i].Nodes[j].Tag))
                        {// ノードタグが一致したら
                            return Nodes[i].Nodes[j];
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>ノードの画像を切り替える</summary>
        /// <param name="tree_node">ツリーノード</param>
        /// <param name="index">指定する画像のイメージリストでのインデックス</param>
        private void ChangeIcon(TreeNode tree_node, IconIndex index)
        {
            // Both indexes are set, so the image does not change when the node is selected.
            tree_node.ImageIndex = (int)index;
            tree_node.SelectedImageIndex = (int)index;
        }

        /// <summary>子が存在するノードにアイコンを設定する</summary>
        /// <param name="tree_node">ツリーノード</param>
        private void AltChangeAllowIcon(TreeNode tree_node)
        {
            // OpenAllow needs both conditions: the node is expanded and has at least one child.
            if (tree_node.IsExpanded &&  tree_node.Nodes.Count > 0)
            {
                ChangeIcon(tree_node, IconIndex.OpenAllow);
            }
            else
            {
                ChangeIcon(tree_node, IconIndex.CloseAllow);
            }
        }

        /// <summary>展開状態の変更に伴ってアイコンを切り替える</summary>
        private void ExpandChanged(object sender, TreeViewEventArgs e)
        {
            // Only category nodes react; expanding or collapsing a station or sheet node leaves
            // the images alone.
            foreach (TreeNode tn in Nodes)
            {
                if (tn.Equals(e.Node))
                {
                    AltChangeAllowIcon(tn);
                    break;
                }
            }
        }

        /// <summary>シンボルシートを指すノードの更新</summary>
        /// <param name="node_node">[NPJ](jglt01.mdb)（[アプリケーション定義]）の行に対応するノード</param>
        /// <returns>それ以前の表示と異なるならば True</returns>
        public bool UpdateSymbolSheet(TreeNode node_node)
        {
            // Compares the station's child count with the number of rows whose NodeID matches its
            // Tag (cast to int), handles one of three cases, and stops at the first change it
            // makes.
            DataRow[] sheet_rows =
                APSTClass.TableManager.NPJTables.SymbolSheet.Select(
                    "NodeID = " + ((int)node_node.Tag).ToString());

            // More nodes than rows: the first child whose SymbolSheetID has no row is removed and
            // true is returned, or false if every child still has a row. Any global copy stays;
            // only the global category's image is refreshed here.
            if (node_node.Nodes.Count > sheet_rows.Length)
            {// ユーザーがシンボルシートを項目を一つ削除したと思われる場合
                APSTClass.T_SymbolSheet tSymbolSheet = new APSTClass.T_SymbolSheet();
                for (int i = 0; i < node_node.Nodes.Count; i++)
                {
                    tSymbolSheet.SetRow((int)node_node.Nodes[i].Tag);
                    if (tSymbolSheet.Row == null)
                    {// ノードにはあるが行にはない場合
                        node_node.Nodes[i].Remove();
                        //大域Ｓが閉じた状態なら追加の可能性あり
                        AltChangeAllowIcon(Nodes[(int)NodeType.GLOBALSYMBOL]);
                        return true;
                    }
                }
            }
            else if( node_node.Nodes.Count == sheet_rows.Length)
            {
                // シンボルシート名の変更の可能性
                APSTClass.T_SymbolSheet tSymbolSheet = new APSTClass.T_SymbolSheet();
                // Equal counts: each child's text is rebuilt. At the first child whose text
                // changed, the new text is copied to its global copy when the sheet is global and
                // true is returned, so later children are not refreshed in this call.
                for (int i = 0; i < node_node.Nodes.Count; i++)
                {
                    tSymbolSheet.SetRow((int)node_node.Nodes[i].Tag);
                    if (tSymbolSheet.Row != null)
                    {// ちゃんとある
                        string before_name = node_node.Nodes[i].Text;
                        SetSymbolSheetText(node_node.Nodes[i], tSymbolSheet.Row, false);

                        if (before_name != node_node.Nodes[i].Text)
                        {
                            if (tSymbolSheet.IsGlobalSheet)
                            { // 大域Ｓの更新
                                foreach (TreeNode tn in Nodes[(int)NodeType.GLOBALSYMBOL].Nodes)
                                {
                                    if ((int)tn.Tag == tSymbolSheet.SymbolSheetID)
                                    {
                                        tn.Text = node_node.Nodes[i].Text;
                                        break;
                                    }
                                }
                            }

                            return true;
                        }
                    }
                }
            }
            else
            {// 相手にシンボルシートがある場合
                // Fewer nodes than rows: every row without a child node gets one, plus a global
                // copy when IsGlobalSheet is set. This branch returns false even after adding
                // nodes.
                APSTClass.T_SymbolSheet tSymbolSheet = new APSTClass.T_SymbolSheet();
                for (int i = 0; i < sheet_rows.Length; i++)
                {
                    tSymbolSheet.Row = sheet_rows[i];

                    bool exist = false;
                    foreach (TreeNode tn in node_node.Nodes)
                    {
                        if ((int)tn.Tag == tSymbolSheet.SymbolSheetID)
                        {// あれば
                            exist = true;
                            break;
                        }
                    }

                    if (!exist)
                    {// なければ追加
                        node_node.Nodes.Add(
                            MakeSymbolSheetItem(tSymbolSheet.Row, false).Clone() as TreeNode);

                        if (tSymbolSheet.IsGlobalSheet)
                        {// 大域フラガが付いていたら
                            Nodes[(int)NodeType.GLOBALSYMBOL].Nodes.Add(
                                MakeSymbolSheetItem(tSymbolSheet.Row, true).Clone() as TreeNode);
                            AltChangeAllowIcon(Nodes[(int)NodeType.GLOBALSYMBOL]);
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>大域ＳＨのノードの更新</summary>
        /// <returns>それ以前の表示と異なるならば True</returns>
        public bool UpdateGlobalSymbolSheet()
        {
            DataRow[] rows =
                APSTClass.TableManager.NPJTables.SymbolSheet.Select(
                    APSTClass.SymbolSheetColumn.SheetKind.ToString() + " = 1");

            // Equal counts end the check at once with true; no ids are compared.
            if (Nodes[(int)NodeType.GLOBALSYMBOL].Nodes.Count == rows.Length)
            {
                return true;
            }

            // More copies than rows: the first copy whose id is not among the SheetKind 1 rows is
            // removed and true is returned. The return right after Remove means the foreach does
            // not continue over the changed collection.
            if (Nodes[(int)NodeType.GLOBALSYMBOL].Nodes.Count > rows.Length)
            {
                APSTClass.T_SymbolSheet tSymbolSheet = new APSTClass.T_SymbolSheet();
                foreach (TreeNode tn in Nodes[(int)NodeType.GLOBALSYMBOL].Nodes)
                {
                    bool exsit = false;
                    for (int i = 0; i < rows.Length; i++)
                    {
                        tSymbolSheet.Row = rows[i];
                        if ((int)tn.Tag == tSymbolSheet.SymbolSheetID)
                        {// 大域Ｓの項目なら
                            exsit = true;
                            break;
                        }
                    }

                    if (!exsit)
                    {
                        tn.Remove();
                        AltChangeAllowIcon(Nodes[(int)NodeType.GLOBALSYMBOL]);
                        return true;
                    }
                }
            }
            else
            {
                // Fewer copies than rows: the first SheetKind 1 row that has no copy gets one, and
                // true is returned.
                APSTClass.T_SymbolSheet tSymbolSheet = new APSTClass.T_SymbolSheet();

                for (int i = 0; i < rows.Length; i++)
                {
                    tSymbolSheet.Row = rows[i];

                    bool exsit = false;
                    foreach (TreeNode tn in Nodes[(int)NodeType.GLOBALSYMBOL].Nodes)
                    {
                        if ((int)tn.Tag == tSymbolSheet.SymbolSheetID)
                        {
                            exsit = true;
                            break;
                        }
                    }

                    if (!exsit)
                    {
                        Nodes[(int)NodeType.GLOBALSYMBOL].Nodes.Add(
                                MakeSymbolSheetItem(tSymbolSheet.Row, true).Clone() as TreeNode);
                        AltChangeAllowIcon(Nodes[(int)NodeType.GLOBALSYMBOL]);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>シンボルシート関連の更新</summary>
        public void UndoRedoUpdate()
        {
            // Walks the stations in the eight station categories. The first station that
            // UpdateSymbolSheet reports as changed ends the whole method, which skips the global
            // update and the editor refresh below.
            for (int i = 0; i < (int)NodeType.COUNT - 1; i++)
            {
                foreach (TreeNode node_node in Nodes[i].Nodes)
                {
                    if (UpdateSymbolSheet(node_node))
                    {
                        return;
                    }
                }
            }

            // The result is not used; the global category is brought in line by at most one added
            // or removed copy per call.
            UpdateGlobalSymbolSheet();

            // Only a sheet under a station, not a global copy, triggers the editor refresh. This
            // control's parent's parent must be a SymbolMain for the cast to succeed.
            if (IsSheetSelected && SelectedNode.Parent != null && SelectedNode.Parent.Parent != null)
            {
                ((SymbolMain)this.Parent.Parent).ChildSymbolEditor.AfterNameAndGlobalCheckUpdate();
            }
        }

        /// <summary>シンボルシート名を変更/ 大域チェックボックスの変更を画面に反映させる</summary>
        public void AfterUndoRedo_SymbolSheetNameChangeUpate()
        {
            if (SelectedNode != null)
            {
                // The selected node's Tag is cast to int, so a sheet node is expected; the row
                // lookup then decides whether anything is updated.
                int symbolSheetID = (int)SelectedNode.Tag;

                APSTClass.T_SymbolSheet tSymbolSheet = new APSTClass.T_SymbolSheet();
                tSymbolSheet.SetRow(symbolSheetID);
                if(tSymbolSheet.Row != null)
                {
                    // The sheet's node type picks the category, its NodeID picks the station, and
                    // its SymbolSheetID picks the node, whose text is rebuilt as a station copy.
                    foreach (TreeNode node in Nodes[(int)NodeTypeNumberExToNodeType((APSTClass.NodeTypeNumberEx)tSymbolSheet.NodeTypeEx)].Nodes)
                    {
                        int nodeID = tSymbolSheet.NodeID;
                        if ((int)node.Tag == nodeID)
                        {
                            foreach (TreeNode sheet_node in node.Nodes)
                            {
                                if ((int)sheet_node.Tag == tSymbolSheet.SymbolSheetID)
                                {
                                    SetSymbolSheetText(sheet_node, tSymbolSheet.Row, false);
                                    break;
                                }
                            }
                            break;
                        }
                    }

                    // The global copy is refreshed too, but with isGlobal false, so its prefix
                    // follows the station-copy rule that includes the ConnectPLC machine name.
                    if (tSymbolSheet.IsGlobalSheet)
                    {// 大域ＳＨにある
                        foreach (TreeNode sheet_node in Nodes[(int)NodeType.GLOBALSYMBOL].Nodes)
                        {
                            if ((int)sheet_node.Tag == tSymbolSheet.SymbolSheetID)
                            {
                                SetSymbolSheetText(sheet_node, tSymbolSheet.Row, false);
                                break;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region NodeTypeNumber関連
        /// <summary>
        /// Normalizes the value with RegularNodeTypeNumberEx and maps the seven listed values to
        /// their categories; every other value, including 1, goes to AGP. Station placement and
        /// sheet lookup both depend on this mapping.
        /// </summary>
        private NodeType NodeTypeNumberExToNodeType(APSTClass.NodeTypeNumberEx bNodeTypeNumberEx)
        {
            switch (APSTClass.NodeTypeExUtl.RegularNodeTypeNumberEx(bNodeTypeNumberEx))
            {
                case (APSTClass.NodeTypeNumberEx)0:
                    return NodeType.PC;
                case (APSTClass.NodeTypeNumberEx)49:
                    return NodeType.ST6000;
                case (APSTClass.NodeTypeNumberEx)65:
                    return NodeType.LT;
                case (APSTClass.NodeTypeNumberEx)2:
                    return NodeType.GP;
                case (APSTClass.NodeTypeNumberEx)3:
                    return NodeType.PC_HMI;
                case (APSTClass.NodeTypeNumberEx)33:
                    return NodeType.GP4000;
                case (APSTClass.NodeTypeNumberEx)129:
                    return NodeType.SP5000;
                default:
                    return NodeType.AGP;
            }
        }

        /// <summary>
        /// Uses the same normalization as above. Value 1 maps to the AGP image and any value not
        /// listed maps to the PC image; several types end up on image 3 through the shared
        /// IconIndex values.
        /// </summary>
        private IconIndex NodeTypeNumberExToIconIndex(APSTClass.NodeTypeNumberEx bNodeTypeNumberEx)
        {
            switch (APSTClass.NodeTypeExUtl.RegularNodeTypeNumberEx(bNodeTypeNumberEx))
            {
                case (APSTClass.NodeTypeNumberEx)0:
                    return IconIndex.PC;
                case (APSTClass.NodeTypeNumberEx)49:
                    return IconIndex.ST6000;
                case (APSTClass.NodeTypeNumberEx)65:
                    return IconIndex.LT;
                case (APSTClass.NodeTypeNumberEx)2:
                    return IconIndex.GP;
                case (APSTClass.NodeTypeNumberEx)3:
                    return IconIndex.PC_HMI;
                case (APSTClass.NodeTypeNumberEx)33:
                    return IconIndex.GP4000;
                case (APSTClass.NodeTypeNumberEx)129:
                    return IconIndex.SP5000;
                case (APSTClass.NodeTypeNumberEx)1:
                    return IconIndex.AGP;
                default:
                    return IconIndex.PC;
            }
        }

        #endregion
    }
}
