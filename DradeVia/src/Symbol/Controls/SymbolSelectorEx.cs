/*
 * Shows a symbol tree and, for array-group nodes, a numeric box below it that edits the element
 * index of the selected node. NodeID, MachineID, SelectedSymbol and InputLimitation are stored on
 * the tree control, so callers set them on the dialog before showing it. Double-click sets
 * DialogResult to OK, and Return is passed to the base key handling, only when the selected text
 * resolves to a symbol row, or, for double-click only, to a system symbol name. In both cases
 * group-edge symbols are refused while an input limitation other than None is active. Tree events
 * copy the node's TreeItemInfo into the box, edits in the box are written back to the node, and a
 * shared flag stops these two directions from re-entering each other.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;


using ObsaTia;
using ObsaTia.Controls;

using ObsaTia.Class;

#endregion

namespace DradeVia.Symbol.Controls
{
    /// <summary>
    /// Selectorダイアログ
    /// </summary>
    public class SymbolSelectorEx : SelectorDialog
    {
        #region メンバ変数

        /// <summary>
        /// Set while handler code itself is changing the box or a node, so ValueChanged, Validating
        /// and the group-array handler return at once instead of writing back.
        /// </summary>
        private bool bInitialize = false;

        #endregion


        #region コンストラクタ

        /// <summary>
        /// SymbolSelectorExクラスのコンストラクタ
        /// </summary>
        public SymbolSelectorEx()
        {
            // The numeric box starts disabled, with a maximum of 4095, until a tree event enables
            // it.
            InitializeComponent();
        }

        #endregion
        #region Connected Controls

        private SymbolTreeViewEx ucSymbolTreeView;
        /// <summary>
        /// Its Maximum is replaced by the node's ArrayMaxCount each time an array-group node is
        /// selected.
        /// </summary>
        private System.Windows.Forms.NumericUpDown ucNmUDGrIndex;
        private System.Windows.Forms.Label lbGrIndex;
        private System.Windows.Forms.Panel panel1;
        #endregion



        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ucSymbolTreeView = new SymbolTreeViewEx(this.components);
            this.ucNmUDGrIndex = new System.Windows.Forms.NumericUpDown();
            this.lbGrIndex = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.ucNmUDGrIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // ucSymbolTreeView
            // 
            this.ucSymbolTreeView.Anchor = AnchorStyles.None;
            this.ucSymbolTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSymbolTreeView.ImageIndex = -1;
            this.ucSymbolTreeView.InputLImitation = DeviceAndSymbolInputLimitation.None;
            this.ucSymbolTreeView.InputLimitation = DeviceAndSymbolInputLimitation.None;
            this.ucSymbolTreeView.Location = new System.Drawing.Point(0, 0);
            this.ucSymbolTreeView.MachineID = -2;
            this.ucSymbolTreeView.Name = "ucSymbolTreeView";
            this.ucSymbolTreeView.NodeID = -1;
            this.ucSymbolTreeView.PathSeparator = ".";
            this.ucSymbolTreeView.SelectedImageIndex = -1;
            this.ucSymbolTreeView.SelectedSymbol = "";
            this.ucSymbolTreeView.Size = new System.Drawing.Size(292, 232);
            this.ucSymbolTreeView.TabIndex = 0;
            this.ucSymbolTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ucSymbolTreeView_AfterSelect);
            this.ucSymbolTreeView.DoubleClick += new System.EventHandler(this.ucSymbolTreeView_DoubleClick);
            this.ucSymbolTreeView.ReleaseGrArraySelected += new System.EventHandler(this.ucSymbolTreeView_ReleaseGrArraySelected);
            this.ucSymbolTreeView.AfterGrArraySelected += new System.EventHandler(this.ucSymbolTreeView_AfterGrArraySelected);
            // 
            // ucNmUDGrIndex
            // 
            this.ucNmUDGrIndex.Enabled = false;
            this.ucNmUDGrIndex.Location = new System.Drawing.Point(136, 236);
            this.ucNmUDGrIndex.Maximum = new decimal(new int[] {
            4095,
            0,
            0,
            0});
            this.ucNmUDGrIndex.Name = "ucNmUDGrIndex";
            this.ucNmUDGrIndex.Size = new System.Drawing.Size(48, 19);
            this.ucNmUDGrIndex.TabIndex = 1;
            this.ucNmUDGrIndex.Value = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.ucNmUDGrIndex.Validating += new System.ComponentModel.CancelEventHandler(this.ucNmUDGrIndex_Validating);
            this.ucNmUDGrIndex.ValueChanged += new System.EventHandler(this.ucNmUDGrIndex_ValueChanged);
            // 
            // lbGrIndex
            // 
            this.lbGrIndex.Location = new System.Drawing.Point(48, 236);
            this.lbGrIndex.Name = "lbGrIndex";
            this.lbGrIndex.Size = new System.Drawing.Size(80, 16);
            this.lbGrIndex.TabIndex = 2;
            this.lbGrIndex.Text = "Group Index";
            this.lbGrIndex.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 232);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(292, 24);
            this.panel1.TabIndex = 3;
            // 
            // SymbolSelectorEx
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.ClientSize = new System.Drawing.Size(292, 256);
            this.Controls.Add(this.lbGrIndex);
            this.Controls.Add(this.ucNmUDGrIndex);
            this.Controls.Add(this.ucSymbolTreeView);
            this.Controls.Add(this.panel1);
            this.Name = "SymbolSelectorEx";
            this.DoubleClick += new System.EventHandler(this.ucSymbolTreeView_DoubleClick);
            ((System.ComponentModel.ISupportInitialize)(this.ucNmUDGrIndex)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Return with an empty selection, with no matching symbol row, or on a group edge under a
        /// limitation is swallowed here; a system symbol name therefore confirms only by
        /// double-click. All other keys go to the base class.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Return)
            {
                if (this.ucSymbolTreeView.SelectedSymbol != "")
                {
                    T_Symbol tbl = new T_Symbol();
                    // The row is looked up by node, machine and the selected symbol text; null
                    // means the text is not an ordinary symbol.
                    tbl.Row = T_SymbolSheet.GetOriginalSymbolRow(this.NodeID, this.MachineID, ucSymbolTreeView.SelectedSymbol);
                    if (tbl.Row != null)
                    {
                        if (tbl.IsGroupEdge && this.InputLimitation != DeviceAndSymbolInputLimitation.None)
                        {
                            //処理しない
                        }
                        else
                        {
                            base.OnKeyDown(e);
                        }
                    }
                }
            }
            else
            {
                base.OnKeyDown(e);
            }
        }
        /// <summary>
        /// Also attached to the form's own DoubleClick, so double-clicking the dialog area applies
        /// the same check.
        /// </summary>
        private void ucSymbolTreeView_DoubleClick(object sender, EventArgs e)
        {
            if (this.ucSymbolTreeView.SelectedSymbol != "")
            {
                T_Symbol tblSym = new T_Symbol();
                tblSym.Row = T_SymbolSheet.GetOriginalSymbolRow(this.NodeID, this.MachineID, ucSymbolTreeView.SelectedSymbol);
                if (tblSym.Row != null)
                {
                    //シンボル
                    if (tblSym.IsGroupEdge && this.InputLimitation != DeviceAndSymbolInputLimitation.None)
                    {
                        //処理しない
                    }
                    else
                    {
                        DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    //SYSTEM.XX
                    short sDataType = 0;
                    // The type and address returned are not used; only whether the name is a
                    // system symbol matters.
                    short sDataAddress = 0;
                    if (UnManageDLLCaller.IsSystemSymbolName(ucSymbolTreeView.SelectedSymbol,out sDataType,out sDataAddress))
                    {
                        DialogResult = DialogResult.OK;
                    }
                }
            }
        }

        /// <summary>
        /// 親ノードが選択されて場合のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSymbolTreeView_AfterGrArraySelected(object sender, EventArgs e)
        {
            if (bInitialize)
            {
                return;
            }
            else
            {
                try
                {
                    // The flag makes the ValueChanged raised by the Maximum and Value assignments
                    // below return without writing to the node.
                    bInitialize = true;

                    TreeNode grnode = ((TreeViewEventArgs)(object)e).Node;
                    TreeItemInfo info = (TreeItemInfo)grnode.Tag;
                    // Maximum is assigned before Value so the clamp compares against the new
                    // limit. Example: ArrayMaxCount 10 and Index 15 give Value 10, while
                    // info.Index stays 15.
                    this.ucNmUDGrIndex.Maximum = info.ArrayMaxCount;
                    if (info.Index > this.ucNmUDGrIndex.Maximum)
                    {
                        this.ucNmUDGrIndex.Value = this.ucNmUDGrIndex.Maximum;
                    }
                    else
                    {
                        this.ucNmUDGrIndex.Value = info.Index;
                    }
                    this.ucNmUDGrIndex.Enabled = true;
                    this.lbGrIndex.Enabled = true;
                }
                finally
                {
                    // Cleared in finally so a failing cast or assignment cannot leave the box
                    // permanently ignored.
                    bInitialize = false;
                }

            }
        }



        /// <summary>
        /// Does not set the guard flag, so the Value assignment below can raise ValueChanged, which
        /// writes the same index back to the selected node.
        /// </summary>
        private void ucSymbolTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            TreeItemInfo info = (TreeItemInfo)node.Tag;
            // A node without a Tag has no index to edit, so the box and its label are disabled.
            if (info == null)
            {
                this.ucNmUDGrIndex.Enabled = false;
                this.lbGrIndex.Enabled = false;
                return;

            }
            if (info.ArrayGroup)
            {
                int index = info.Index;
                this.ucNmUDGrIndex.Maximum = info.ArrayMaxCount;
                if (index <= this.ucNmUDGrIndex.Maximum)
                {
                    this.ucNmUDGrIndex.Value = index;
                }
                else
                {
                    // Unlike the group-array handler, the clamped value is also stored in the
                    // node. Example: Index 20 with a maximum of 8 sets both info.Index and Value
                    // to 8.
                    info.Index =(int)this.ucNmUDGrIndex.Maximum;
                    this.ucNmUDGrIndex.Value = this.ucNmUDGrIndex.Maximum;
                }
                this.ucNmUDGrIndex.Enabled = true;
                this.lbGrIndex.Enabled = true;
            }
            else
            {
                this.ucNmUDGrIndex.Enabled = false;
                this.lbGrIndex.Enabled = false;
            }
        }


        private void ucSymbolTreeView_ReleaseGrArraySelected(object sender, EventArgs e)
        {
            // Only the box is disabled; the label keeps its state until the next selection.
            this.ucNmUDGrIndex.Enabled = false;
        }

        /// <summary>
        /// Changing the number updates the selected node's index, then rebuilds its text from
        /// Caption.
        /// </summary>
        private void ucNmUDGrIndex_ValueChanged(object sender, EventArgs e)
        {
            if (bInitialize)
            {
                return;
            }
            
            TreeNode node = this.ucSymbolTreeView.SelectedNode;
            if (node == null)
            {
                return;
            } 
            if (node.Tag == null)
            {
                return;
            }
            // Guards against events raised by the node text change re-entering this handler or
            // Validating.
            bInitialize = true;
            TreeItemInfo info = (TreeItemInfo)node.Tag;
            info.Index = (int)this.ucNmUDGrIndex.Value;
            node.Text = info.Caption;

            bInitialize = false;

        }

        /// <summary>
        /// Repeats the write-back when the box loses focus; e.Cancel is never set, so any value
        /// within the box's range is accepted.
        /// </summary>
        private void ucNmUDGrIndex_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (bInitialize)
            {
                return;
            }

            TreeNode node = this.ucSymbolTreeView.SelectedNode;
            if (node == null)
            {
                return;
            }
            if (node.Tag == null)
            {
                return;
            }
            bInitialize = true;
            TreeItemInfo info = (TreeItemInfo)node.Tag;
            info.Index = (int)this.ucNmUDGrIndex.Value;
            node.Text = info.Caption;

            bInitialize = false;
        }




        #region Properties

        /// <summary>
        /// ノードID
        /// </summary>
        new public int NodeID
        {
            // These hide the base dialog's members and read or write the tree control directly.
            get { return this.ucSymbolTreeView.NodeID; }
            set { this.ucSymbolTreeView.NodeID = value; }
        }

        new public int MachineID
        {
            get { return this.ucSymbolTreeView.MachineID; }
            set { this.ucSymbolTreeView.MachineID = value; }
        }
        /// <summary>
        /// 選択されているシンボル文字列（コンボボックスのの選択文字列と同じ）
        /// </summary>
        new public string SelectedSymbol
        {
            get { return this.ucSymbolTreeView.SelectedSymbol; }
            set
            {
                this.ucSymbolTreeView.SelectedSymbol = value;
            }
        }

        /// <summary>
        /// 入力制限の状態
        /// </summary>
        new public DeviceAndSymbolInputLimitation InputLimitation
        {
            get
            {
                // Maps to the tree's InputLImitation property rather than to its InputLimitation,
                // although the designer sets both of them.
                return this.ucSymbolTreeView.InputLImitation;
            }
            set
            {
                this.ucSymbolTreeView.InputLImitation = value;
            }
        }

        #endregion

    }
}
