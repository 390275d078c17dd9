/*
 * Edits one symbol sheet row: node and machine names in bound labels, the sheet name in a
 * validated text box, a global-sheet check box, and the symbols in an embedded SymbolSheet
 * control. Everything reads and writes the row through the one T_SymbolSheet wrapper m_db; the
 * labels and check box bind to m_db, and the m_db name and global events come back out as this
 * control's public events. Clipboard, undo and redo commands go to the name box while it has focus
 * and otherwise to the embedded sheet. The bInitialize flag blocks nested Row loads and skips name
 * validation while a row is loading and after application shutdown starts. The constructor must
 * call InitializeComponent first, because every later step uses the controls it creates.
 */
namespace DradeVia.Symbol
{
    using System;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using APSTEnv;
    using ObsaTia.Class;
    using ObsaTia.Controls;
    using ObsaTia.Data;
    using ObsaTia.Interface;
    using ObsaTia.Services;

    /// <summary>
    /// シンボルシートの編集画面
    /// </summary>
    public class SymbolEditor : System.Windows.Forms.UserControl, IEditOperate, EndAppServiceItemInterface
    {
        /// <summary>
        /// Set for the length of a Row assignment, and set for good by PrePareAppEnd;
        /// ptxtSheetName_Validated returns at once whenever it is true.
        /// </summary>
        private bool bInitialize = false;
        private System.Windows.Forms.Label lblNodeName;
        private System.Windows.Forms.Label lblMachineName;
        private System.Windows.Forms.Label lblSheetName;
        /// <summary>
        /// Holds a working copy of m_db.SymbolSheetName; its text is written back only from
        /// ptxtSheetName_Validated, after every check has passed.
        /// </summary>
        private ObsaTia.Controls.ProhibitionTextBox ptxtSheetName;
        private System.Windows.Forms.CheckBox checkGlobal;
        /// <summary>
        /// Gets the same row as m_db in the Row setter and receives most edit commands when the
        /// name box does not have focus.
        /// </summary>
        private SymbolSheet ucSymbolSheet;

        private System.Data.DataView dvNodeProperty;
        private System.Windows.Forms.ToolTip tt;
        private System.Windows.Forms.Label lblNode;
        private System.Windows.Forms.Label lblMachine;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// シンボルシート名が変更された時
        /// </summary>
        public event EventHandler SymbolSheetNameChanged;
        /// <summary>
        /// グローバルシンボルシートが変更された時
        /// </summary>
        public event EventHandler GlobalSymbolSheetChanged;

        /// <summary>
        /// Created once per editor and kept across Row assignments, so the bindings and event
        /// handlers attached to it stay valid when a new row is loaded.
        /// </summary>
        ObsaTia.Class.T_SymbolSheet m_db = new ObsaTia.Class.T_SymbolSheet();

        public SymbolEditor()
        {
            this.InitializeComponent();
            // Replaces the designer resource texts with localised strings, so it must run after
            // InitializeComponent.
            this.InitializeString();
            // Also overrides the designer MaxLength of the name box and subscribes to m_db events
            // before any row is set.
            this.InitializeControl();
            this.InitializeDataBindings();
            this.InitializeToolTip();
            // Registers this instance with EndAppService as an EndAppServiceItemInterface item;
            // PrePareAppEnd is that interface's member here.
            InitializeServices();
        }
        #region Disposeメソッド：オーバーライド
        /// <summary>
        /// リソースを破棄する
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // Bindings are cleared before the container is disposed so the labels and check box no
            // longer hold m_db through their bindings; a failure here is only logged so disposal
            // continues.
            if (disposing)
            {
                try
                {
                    if (lblNode != null)
                    {
                        lblNode.DataBindings.Clear();
                    }
                    if (lblMachine != null)
                    {
                        lblMachine.DataBindings.Clear();
                    }
                    if (checkGlobal != null)
                    {
                        checkGlobal.DataBindings.Clear();
                    }
                }
                catch (Exception ex)
                {
                    System.Diagnostics.Debug.WriteLine(ex.ToString());
                }
                // The container owns the tooltip tt, which was created with it, so disposing the
                // container releases the tooltip as well.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion
        #region UserControlデザイナ：InitializeComponentメソッド
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbolEditor));
            this.lblNodeName = new System.Windows.Forms.Label();
            this.dvNodeProperty = new System.Data.DataView();
            this.lblMachineName = new System.Windows.Forms.Label();
            this.lblSheetName = new System.Windows.Forms.Label();
            this.ptxtSheetName = new ObsaTia.Controls.ProhibitionTextBox();
            this.checkGlobal = new System.Windows.Forms.CheckBox();
            this.ucSymbolSheet = new global::DradeVia.Symbol.SymbolSheet();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.lblNode = new System.Windows.Forms.Label();
            this.lblMachine = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dvNodeProperty)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNodeName
            // 
            this.lblNodeName.AccessibleDescription = resources.GetString("lblNodeName.AccessibleDescription");
            this.lblNodeName.AccessibleName = resources.GetString("lblNodeName.AccessibleName");
            this.lblNodeName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNodeName.Anchor")));
            this.lblNodeName.AutoSize = ((bool)(resources.GetObject("lblNodeName.AutoSize")));
            this.lblNodeName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNodeName.Dock")));
            this.lblNodeName.Enabled = ((bool)(resources.GetObject("lblNodeName.Enabled")));
            this.lblNodeName.Font = ((System.Drawing.Font)(resources.GetObject("lblNodeName.Font")));
            this.lblNodeName.Image = ((System.Drawing.Image)(resources.GetObject("lblNodeName.Image")));
            this.lblNodeName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNodeName.ImageAlign")));
            this.lblNodeName.ImageIndex = ((int)(resources.GetObject("lblNodeName.ImageIndex")));
            this.lblNodeName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNodeName.ImeMode")));
            this.lblNodeName.Location = ((System.Drawing.Point)(resources.GetObject("lblNodeName.Location")));
            this.lblNodeName.Name = "lblNodeName";
            this.lblNodeName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNodeName.RightToLeft")));
            this.lblNodeName.Size = ((System.Drawing.Size)(resources.GetObject("lblNodeName.Size")));
            this.lblNodeName.TabIndex = ((int)(resources.GetObject("lblNodeName.TabIndex")));
            this.lblNodeName.Text = resources.GetString("lblNodeName.Text");
            this.lblNodeName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNodeName.TextAlign")));
            this.tt.SetToolTip(this.lblNodeName, resources.GetString("lblNodeName.ToolTip"));
            this.lblNodeName.Visible = ((bool)(resources.GetObject("lblNodeName.Visible")));
            // 
            // lblMachineName
            // 
            this.lblMachineName.AccessibleDescription = resources.GetString("lblMachineName.AccessibleDescription");
            this.lblMachineName.AccessibleName = resources.GetString("lblMachineName.AccessibleName");
            this.lblMachineName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMachineName.Anchor")));
            this.lblMachineName.AutoSize = ((bool)(resources.GetObject("lblMachineName.AutoSize")));
            this.lblMachineName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMachineName.Dock")));
            this.lblMachineName.Enabled = ((bool)(resources.GetObject("lblMachineName.Enabled")));
            this.lblMachineName.Font = ((System.Drawing.Font)(resources.GetObject("lblMachineName.Font")));
            this.lblMachineName.Image = ((System.Drawing.Image)(resources.GetObject("lblMachineName.Image")));
            this.lblMachineName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMachineName.ImageAlign")));
            this.lblMachineName.ImageIndex = ((int)(resources.GetObject("lblMachineName.ImageIndex")));
            this.lblMachineName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMachineName.ImeMode")));
            this.lblMachineName.Location = ((System.Drawing.Point)(resources.GetObject("lblMachineName.Location")));
            this.lblMachineName.Name = "lblMachineName";
            this.lblMachineName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMachineName.RightToLeft")));
            this.lblMachineName.Size = ((System.Drawing.Size)(resources.GetObject("lblMachineName.Size")));
            this.lblMachineName.TabIndex = ((int)(resources.GetObject("lblMachineName.TabIndex")));
            this.lblMachineName.Text = resources.GetString("lblMachineName.Text");
            this.lblMachineName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMachineName.TextAlign")));
            this.tt.SetToolTip(this.lblMachineName, resources.GetString("lblMachineName.ToolTip"));
            this.lblMachineName.Visible = ((bool)(resources.GetObject("lblMachineName.Visible")));
            // 
            // lblSheetName
            // 
            this.lblSheetName.AccessibleDescription = resources.GetString("lblSheetName.AccessibleDescription");
            this.lblSheetName.AccessibleName = resources.GetString("lblSheetName.AccessibleName");
            this.lblSheetName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSheetName.Anchor")));
            this.lblSheetName.AutoSize = ((bool)(resources.GetObject("lblSheetName.AutoSize")));
            this.lblSheetName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSheetName.Dock")));
            this.lblSheetName.Enabled = ((bool)(resources.GetObject("lblSheetName.Enabled")));
            this.lblSheetName.Font = ((System.Drawing.Font)(resources.GetObject("lblSheetName.Font")));
            this.lblSheetName.Image = ((System.Drawing.Image)(resources.GetObject("lblSheetName.Image")));
            this.lblSheetName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSheetName.ImageAlign")));
            this.lblSheetName.ImageIndex = ((int)(resources.GetObject("lblSheetName.ImageIndex")));
            this.lblSheetName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSheetName.ImeMode")));
            this.lblSheetName.Location = ((System.Drawing.Point)(resources.GetObject("lblSheetName.Location")));
            this.lblSheetName.Name = "lblSheetName";
            this.lblSheetName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSheetName.RightToLeft")));
            this.lblSheetName.Size = ((System.Drawing.Size)(resources.GetObject("lblSheetName.Size")));
            this.lblSheetName.TabIndex = ((int)(resources.GetObject("lblSheetName.TabIndex")));
            this.lblSheetName.Text = resources.GetString("lblSheetName.Text");
            this.lblSheetName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSheetName.TextAlign")));
            this.tt.SetToolTip(this.lblSheetName, resources.GetString("lblSheetName.ToolTip"));
            this.lblSheetName.Visible = ((bool)(resources.GetObject("lblSheetName.Visible")));
            // 
            // ptxtSheetName
            // 
            this.ptxtSheetName.AccessibleDescription = resources.GetString("ptxtSheetName.AccessibleDescription");
            this.ptxtSheetName.AccessibleName = resources.GetString("ptxtSheetName.AccessibleName");
            this.ptxtSheetName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ptxtSheetName.Anchor")));
            this.ptxtSheetName.AutoSize = ((bool)(resources.GetObject("ptxtSheetName.AutoSize")));
            this.ptxtSheetName.BackColor = System.Drawing.SystemColors.Window;
            this.ptxtSheetName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ptxtSheetName.BackgroundImage")));
            this.ptxtSheetName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ptxtSheetName.Dock")));
            this.ptxtSheetName.Enabled = ((bool)(resources.GetObject("ptxtSheetName.Enabled")));
            this.ptxtSheetName.Font = ((System.Drawing.Font)(resources.GetObject("ptxtSheetName.Font")));
            this.ptxtSheetName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ptxtSheetName.ImeMode")));
            this.ptxtSheetName.Location = ((System.Drawing.Point)(resources.GetObject("ptxtSheetName.Location")));
            this.ptxtSheetName.MaxLength = ((int)(resources.GetObject("ptxtSheetName.MaxLength")));
            this.ptxtSheetName.Multiline = ((bool)(resources.GetObject("ptxtSheetName.Multiline")));
            this.ptxtSheetName.Name = "ptxtSheetName";
            this.ptxtSheetName.PasswordChar = ((char)(resources.GetObject("ptxtSheetName.PasswordChar")));
            this.ptxtSheetName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ptxtSheetName.RightToLeft")));
            this.ptxtSheetName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("ptxtSheetName.ScrollBars")));
            this.ptxtSheetName.Size = ((System.Drawing.Size)(resources.GetObject("ptxtSheetName.Size")));
            this.ptxtSheetName.TabIndex = ((int)(resources.GetObject("ptxtSheetName.TabIndex")));
            this.ptxtSheetName.Text = resources.GetString("ptxtSheetName.Text");
            this.ptxtSheetName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ptxtSheetName.TextAlign")));
            this.tt.SetToolTip(this.ptxtSheetName, resources.GetString("ptxtSheetName.ToolTip"));
            this.ptxtSheetName.Visible = ((bool)(resources.GetObject("ptxtSheetName.Visible")));
            this.ptxtSheetName.WordWrap = ((bool)(resources.GetObject("ptxtSheetName.WordWrap")));
            this.ptxtSheetName.Validated += new System.EventHandler(this.ptxtSheetName_Validated);
            this.ptxtSheetName.Leave += new System.EventHandler(this.ptxtSheetName_Leave);
            // 
            // checkGlobal
            // 
            this.checkGlobal.AccessibleDescription = resources.GetString("checkGlobal.AccessibleDescription");
            this.checkGlobal.AccessibleName = resources.GetString("checkGlobal.AccessibleName");
            this.checkGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkGlobal.Anchor")));
            this.checkGlobal.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkGlobal.Appearance")));
            this.checkGlobal.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkGlobal.BackgroundImage")));
            this.checkGlobal.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkGlobal.CheckAlign")));
            this.checkGlobal.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkGlobal.Dock")));
            this.checkGlobal.Enabled = ((bool)(resources.GetObject("checkGlobal.Enabled")));
            this.checkGlobal.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkGlobal.FlatStyle")));
            this.checkGlobal.Font = ((System.Drawing.Font)(resources.GetObject("checkGlobal.Font")));
            this.checkGlobal.Image = ((System.Drawing.Image)(resources.GetObject("checkGlobal.Image")));
            this.checkGlobal.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkGlobal.ImageAlign")));
            this.checkGlobal.ImageIndex = ((int)(resources.GetObject("checkGlobal.ImageIndex")));
            this.checkGlobal.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkGlobal.ImeMode")));
            this.checkGlobal.Location = ((System.Drawing.Point)(resources.GetObject("checkGlobal.Location")));
            this.checkGlobal.Name = "checkGlobal";
            this.checkGlobal.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkGlobal.RightToLeft")));
            this.checkGlobal.Size = ((System.Drawing.Size)(resources.GetObject("checkGlobal.Size")));
            this.checkGlobal.TabIndex = ((int)(resources.GetObject("checkGlobal.TabIndex")));
            this.checkGlobal.Text = resources.GetString("checkGlobal.Text");
            this.checkGlobal.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkGlobal.TextAlign")));
            this.tt.SetToolTip(this.checkGlobal, resources.GetString("checkGlobal.ToolTip"));
            this.checkGlobal.Visible = ((bool)(resources.GetObject("checkGlobal.Visible")));
            this.checkGlobal.CheckStateChanged += new System.EventHandler(this.checkGlobal_CheckStateChanged);
            // 
            // ucSymbolSheet
            // 
            this.ucSymbolSheet.AccessibleDescription = resources.GetString("ucSymbolSheet.AccessibleDescription");
            this.ucSymbolSheet.AccessibleName = resources.GetString("ucSymbolSheet.AccessibleName");
            this.ucSymbolSheet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSymbolSheet.Anchor")));
            this.ucSymbolSheet.AutoScroll = ((bool)(resources.GetObject("ucSymbolSheet.AutoScroll")));
            this.ucSymbolSheet.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSymbolSheet.AutoScrollMargin")));
            this.ucSymbolSheet.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSymbolSheet.AutoScrollMinSize")));
            this.ucSymbolSheet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSymbolSheet.BackgroundImage")));
            this.ucSymbolSheet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSymbolSheet.Dock")));
            this.ucSymbolSheet.Enabled = ((bool)(resources.GetObject("ucSymbolSheet.Enabled")));
            this.ucSymbolSheet.Font = ((System.Drawing.Font)(resources.GetObject("ucSymbolSheet.Font")));
            this.ucSymbolSheet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSymbolSheet.ImeMode")));
            this.ucSymbolSheet.Location = ((System.Drawing.Point)(resources.GetObject("ucSymbolSheet.Location")));
            this.ucSymbolSheet.Name = "ucSymbolSheet";
            this.ucSymbolSheet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSymbolSheet.RightToLeft")));
            this.ucSymbolSheet.Size = ((System.Drawing.Size)(resources.GetObject("ucSymbolSheet.Size")));
            this.ucSymbolSheet.TabIndex = ((int)(resources.GetObject("ucSymbolSheet.TabIndex")));
            this.tt.SetToolTip(this.ucSymbolSheet, resources.GetString("ucSymbolSheet.ToolTip"));
            this.ucSymbolSheet.ToolTipActive = true;
            this.ucSymbolSheet.Visible = ((bool)(resources.GetObject("ucSymbolSheet.Visible")));
            // 
            // lblNode
            // 
            this.lblNode.AccessibleDescription = resources.GetString("lblNode.AccessibleDescription");
            this.lblNode.AccessibleName = resources.GetString("lblNode.AccessibleName");
            this.lblNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNode.Anchor")));
            this.lblNode.AutoSize = ((bool)(resources.GetObject("lblNode.AutoSize")));
            this.lblNode.BackColor = System.Drawing.SystemColors.Window;
            this.lblNode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNode.Dock")));
            this.lblNode.Enabled = ((bool)(resources.GetObject("lblNode.Enabled")));
            this.lblNode.Font = ((System.Drawing.Font)(resources.GetObject("lblNode.Font")));
            this.lblNode.Image = ((System.Drawing.Image)(resources.GetObject("lblNode.Image")));
            this.lblNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNode.ImageAlign")));
            this.lblNode.ImageIndex = ((int)(resources.GetObject("lblNode.ImageIndex")));
            this.lblNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNode.ImeMode")));
            this.lblNode.Location = ((System.Drawing.Point)(resources.GetObject("lblNode.Location")));
            this.lblNode.Name = "lblNode";
            this.lblNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNode.RightToLeft")));
            this.lblNode.Size = ((System.Drawing.Size)(resources.GetObject("lblNode.Size")));
            this.lblNode.TabIndex = ((int)(resources.GetObject("lblNode.TabIndex")));
            this.lblNode.Text = resources.GetString("lblNode.Text");
            this.lblNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNode.TextAlign")));
            this.tt.SetToolTip(this.lblNode, resources.GetString("lblNode.ToolTip"));
            this.lblNode.Visible = ((bool)(resources.GetObject("lblNode.Visible")));
            // 
            // lblMachine
            // 
            this.lblMachine.AccessibleDescription = resources.GetString("lblMachine.AccessibleDescription");
            this.lblMachine.AccessibleName = resources.GetString("lblMachine.AccessibleName");
            this.lblMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMachine.Anchor")));
            this.lblMachine.AutoSize = ((bool)(resources.GetObject("lblMachine.AutoSize")));
            this.lblMachine.BackColor = System.Drawing.SystemColors.Window;
            this.lblMachine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMachine.Dock")));
            this.lblMachine.Enabled = ((bool)(resources.GetObject("lblMachine.Enabled")));
            this.lblMachine.Font = ((System.Drawing.Font)(resources.GetObject("lblMachine.Font")));
            this.lblMachine.Image = ((System.Drawing.Image)(resources.GetObject("lblMachine.Image")));
            this.lblMachine.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMachine.ImageAlign")));
            this.lblMachine.ImageIndex = ((int)(resources.GetObject("lblMachine.ImageIndex")));
            this.lblMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMachine.ImeMode")));
            this.lblMachine.Location = ((System.Drawing.Point)(resources.GetObject("lblMachine.Location")));
            this.lblMachine.Name = "lblMachine";
            this.lblMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMachine.RightToLeft")));
            this.lblMachine.Size = ((System.Drawing.Size)(resources.GetObject("lblMachine.Size")));
            this.lblMachine.TabIndex = ((int)(resources.GetObject("lblMachine.TabIndex")));
            this.lblMachine.Text = resources.GetString("lblMachine.Text");
            this.lblMachine.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMachine.TextAlign")));
            this.tt.SetToolTip(this.lblMachine, resources.GetString("lblMachine.ToolTip"));
            this.lblMachine.Visible = ((bool)(resources.GetObject("lblMachine.Visible")));
            // 
            // SymbolEditor
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.lblMachine);
            this.Controls.Add(this.lblNode);
            this.Controls.Add(this.ucSymbolSheet);
            this.Controls.Add(this.checkGlobal);
            this.Controls.Add(this.ptxtSheetName);
            this.Controls.Add(this.lblSheetName);
            this.Controls.Add(this.lblMachineName);
            this.Controls.Add(this.lblNodeName);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SymbolEditor";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.dvNodeProperty)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #region イベントを発生させるメソッド
        private void btnUserDef_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("未実装m_ _m");
        }
        /// <summary>
        /// Handler for m_db.NameChanged, subscribed in InitializeControl; it passes the original
        /// sender and arguments on, and does nothing when no one has subscribed.
        /// </summary>
        private void SheetNameChanged(object sender, System.EventArgs e)
        {
            if (SymbolSheetNameChanged != null)
            {
                this.SymbolSheetNameChanged(sender, e);
            }
        }
        private void checkGlobal_CheckStateChanged(object sender, System.EventArgs e)
        {
            // Moving focus away and back forces the check box to validate, so the new Checked
            // value is pushed through its data binding to IsGlobalSheet.
            lblMachineName.Focus();
            checkGlobal.Focus();
        }
        /// <summary>
        /// Handler for m_db.GlobalChanged, subscribed in InitializeControl; it relays to
        /// GlobalSymbolSheetChanged with the original sender and arguments.
        /// </summary>
        private void GlobalSheetChanged(object sender, System.EventArgs e)
        {
            if (GlobalSymbolSheetChanged != null)
            {
                this.GlobalSymbolSheetChanged(sender, e);
            }
        }
        #endregion
        #region プロパティ
        /// <summary>
        /// Hidden from the property grid and left out of designer serialization, so the row is only
        /// supplied at run time.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DataRow Row
        {
            set
            {
                // Guards against re-entry, since setting the row and rebinding can fire events
                // that would set Row again or run name validation.
                if (bInitialize)
                {
                    return;
                }
                bInitialize = true;
                // The embedded sheet gets the row from m_db rather than value, so both always
                // share the same row.
                m_db.Row = value;
                this.ucSymbolSheet.Row = m_db.Row;
                // Copies the stored name into the text box and refreshes the child bindings for
                // the new row.
                this.ResumeBinding();
                // Cleared only after rebinding finishes, so the text change made by ResumeBinding
                // does not go through ptxtSheetName_Validated.
                bInitialize = false;

            }
            get
            {
                return m_db.Row;
            }
        }
        /// <summary>
        /// シンボルシートUserControl取得
        /// </summary>
        public SymbolSheet Sheet
        {
            // Returns the embedded control itself, so calls made on it skip the name-box focus
            // routing used by this editor's own commands.
            get
            {
                return this.ucSymbolSheet;
            }
        }
        #endregion
        #region IEditOperateメンバ


        /// <summary>
        /// Example: with the name box focused and "ab" selected this returns true; with nothing
        /// selected it returns false, even if the sheet has a selection.
        /// </summary>
        public bool CanCopy()
        {
            // While the name box has focus, clipboard commands act on its text rather than on the
            // symbol sheet.
            if (this.ptxtSheetName.Focused)
            {
                return (this.ptxtSheetName.SelectedText != "");
            }
            return this.ucSymbolSheet.CanCopy();
        }

        /// <summary>
        /// Unlike CanCopy, this ignores name-box focus and always asks the sheet.
        /// </summary>
        public bool CanSymbolCopy()
        {
            return this.ucSymbolSheet.CanSymbolCopy();
        }

        public bool CanCut()
        {
            if (this.ptxtSheetName.Focused)
            {
                return (this.ptxtSheetName.SelectedText != "");
            }
            return this.ucSymbolSheet.CanCut();
        }

        /// <summary>
        /// CanSymbolCut is read as a property of the sheet, not called as a method like the other
        /// queries.
        /// </summary>
        public bool CanSymbolCut()
        {
            return this.ucSymbolSheet.CanSymbolCut;
        }

        public bool CanPaste()
        {
            if (this.ptxtSheetName.Focused)
            {
                // Paste is always allowed in the focused name box; validation on leaving the box
                // rejects bad names.
                return true;
            }
            return this.ucSymbolSheet.CanPaste();
        }

        public bool CanSymbolPaste()
        {            
            return this.ucSymbolSheet.CanSymbolPaste(false);
        }

        /// <summary>
        /// When the name box has focus, the answer comes from the text box's own undo state, which
        /// is separate from the sheet's undo history.
        /// </summary>
        public bool CanUndo()
        {
            if (this.ptxtSheetName.Focused)
            {
                return this.ptxtSheetName.CanUndo;
            }
            return this.ucSymbolSheet.CanUndo();
        }

        public bool CanRedo()
        {
            if (this.ptxtSheetName.Focused)
            {
                // The name text box has no redo, so redo is reported unavailable while it has
                // focus.
                return false;
            }
            return this.ucSymbolSheet.CanRedo();
        }

        /// <summary>
        /// The setter switches both this editor's tooltip and the sheet's, but the getter reads
        /// only tt, so the two differ if the sheet's value is set directly.
        /// </summary>
        public bool ToolTipActive
        {
            set
            {
                this.tt.Active = value;
                this.ucSymbolSheet.ToolTipActive = value;
            }
            get
            {
                return this.tt.Active;
            }
        }

        /// <summary>
        /// This query and the next two ignore name-box focus and always go to the sheet.
        /// </summary>
        public bool CanHeader()
        {
            return this.ucSymbolSheet.CanHeader();
        }

        public bool CanReadWriteMethod()
        {
            return this.ucSymbolSheet.CanReadWriteMethod();
        }

        public bool CanDDE()
        {
            return this.ucSymbolSheet.CanDDE();
        }
        #endregion
        #region 再バインド
        /// <summary>
        /// 再バインドを行い全てのコントロールに内容を反映する
        /// </summary>
        public void ResumeBinding()
        {
            // The text box is set before the row checks, so even a null or detached row replaces
            // whatever the user typed.
            this.ptxtSheetName.Text = m_db.SymbolSheetName;
            // Bindings are refreshed only for a row that is attached to a table; a null or
            // detached row only updates the name text box.
            if (m_db.Row != null)
            {
                if (m_db.Row.RowState != System.Data.DataRowState.Detached)
                {
                    // Only direct children are passed to ControlManager.ResumeBinding; the
                    // embedded sheet is one of them.
                    for (int i = 0; i < this.Controls.Count; i++)
                    {
                        ControlManager.ResumeBinding(this.Controls[i], false);
                    }
                }
            }
        }
        #endregion
        #region Copy
        /// <summary>
        /// シンボルシートをクリップボードにコピーする
        /// </summary>
        public void Copy()
        {
            // The guard makes the call a no-op when there is nothing to copy; focus is tested
            // again to choose between the text box and the sheet.
            if (this.CanCopy())
            {
                if (this.ptxtSheetName.Focused)
                {
                    this.ptxtSheetName.Copy();
                }
                else
                {
                    this.ucSymbolSheet.Copy();
                }
            }
        }
        /// <summary>
        /// シンボルシートにあるシンボルをクリップボードにコピーする
        /// </summary>
        public void SymbolCopy()
        {
            // Guarded by CanSymbolCopy, which ignores name-box focus, so symbols are copied even
            // while the name box is focused.
            if (this.CanSymbolCopy())
            {
                this.ucSymbolSheet.SymbolCopy();
            }
        }
        /// <summary>
        /// シンボルシート名，があるシンボルをクリップボードにカットする
        /// </summary>
        public void Cut()
        {
            // Same routing as Copy: the selected text in the focused name box, otherwise the
            // sheet's selection.
            if (this.CanCut())
            {
                if (this.ptxtSheetName.Focused)
                {
                    this.ptxtSheetName.Cut();
                }
                else
                {
                    this.ucSymbolSheet.Cut();
                }
            }
        }
        /// <summary>
        /// シンボルをクリップボードにカットする
        /// </summary>
        public void SymbolCut()
        {
            this.ucSymbolSheet.SymbolCut();   
        }
        /// <summary>
        /// クリップボードにある情報をシンボルシートにペーストする
        /// </summary>
        public void Paste()
        {
            // The name-box branch always runs when the box has focus, because CanPaste returns
            // true there; a pasted name is only checked when the box validates.
            if (this.CanPaste())
            {
                if (this.ptxtSheetName.Focused)
                {
                    this.ptxtSheetName.Paste();
                }
                else
                {
                    this.ucSymbolSheet.Paste();                    
                }
            }
        }
        /// <summary>
        /// クリップボードにある情報をシンボルシートにペーストする
        /// </summary>
        public void SymbolPaste()
        {
            this.ucSymbolSheet.SymbolPaste();
        }
        /// <summary>
        /// 元に戻す
        /// </summary>
        public void Undo()
        {
            // A focused name box takes the text box's own undo; that branch neither rebinds nor
            // updates the menu, because the name is written back only on validation.
            if (this.CanUndo())
            {
                if (this.ptxtSheetName.Focused)
                {
                    this.ptxtSheetName.Undo();
                }
                else
                {
                    // Rebinding happens before the sheet undo, so the name comparison below sees
                    // the text box as it stood before the undo.
                    this.ResumeBinding();
                    this.ucSymbolSheet.Undo();
                    // Menu updates run only if the row still belongs to its table; an undo can
                    // remove the sheet row, and then the name and the menu are left alone.
                    if (((ObsaTia.Class.T_BaseTable)m_db).IsRowBelongsToTableCheck())
                    {
                        // When undo changed the sheet name, the text box is resynchronised and the
                        // menu is told about the name change; otherwise the menu only gets a
                        // general update.
                        if (this.ptxtSheetName.Text != m_db.SymbolSheetName)
                        {
                            this.ptxtSheetName.Text = m_db.SymbolSheetName;
                            ((SymbolMain)this.Parent).SymbolMenu.AfterUndoRedo_SymbolSheetNameChangeUpate();
                        }
                        else
                        {
                            ((SymbolMain)this.Parent).SymbolMenu.AfeterUndoRedoUpdate();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// やり直し
        /// </summary>
        public void Redo()
        {
            // No name-box branch is needed, because CanRedo is false while the box has focus;
            // unlike Undo, no ResumeBinding runs before the sheet redo.
            if (this.CanRedo())
            {
                this.ucSymbolSheet.Redo();
                // Same rule as in Undo: the name and menu are refreshed only while the row is
                // still in its table.
                if (((ObsaTia.Class.T_BaseTable)m_db).IsRowBelongsToTableCheck())
                {
                    // Both branches cast Parent to SymbolMain, so when the row is still in its
                    // table this editor must sit directly inside a SymbolMain.
                    if (this.ptxtSheetName.Text != m_db.SymbolSheetName)
                    {
                        this.ptxtSheetName.Text = m_db.SymbolSheetName;
                        ((SymbolMain)this.Parent).SymbolMenu.AfterUndoRedo_SymbolSheetNameChangeUpate();
                    }
                    else
                    {
                        ((SymbolMain)this.Parent).SymbolMenu.AfeterUndoRedoUpdate();
                    }
                }

            }
        }

        /// <summary>
        /// シンボルのグループ化を行う
        /// </summary>
        public void Grouping()
        {
            this.ucSymbolSheet.Grouping();
        }
        /// <summary>
        /// シンボルのグループ解除を行う
        /// </summary>
        public void GroupRelease()
        {
            this.ucSymbolSheet.GroupRelease();
        }
        #endregion
        #region 削除
        /// <summary>
        /// Always goes to the sheet's SymbolDelete, whatever control has focus.
        /// </summary>
        public void Delete()
        {
            this.ucSymbolSheet.SymbolDelete();
        }
        #endregion
        #region 挿入
        /// <summary>
        /// アイテム挿入
        /// </summary>
        public void Insert()
        {
            this.ucSymbolSheet.Insert();
        }
        #endregion
        #region SymbolSheet内のsymbolViewにちゃんとバインド
        /// <summary>
        /// Makes the same call as SymbolItemResumeBinding further down.
        /// </summary>
        public void SymbolSheetResumeBind()
        {
            this.ucSymbolSheet.SymbolItemResumeBinding();
        }

        #endregion
        #region GetSymbols
        /// <summary>
        /// Fills the list that the caller passes in; this method creates no list of its own.
        /// </summary>
        public void GetSymbols(ArrayList symList)
        {
            ucSymbolSheet.GetSymbols(symList);
        }

        /// <summary>
        /// Reads the same m_db value that the lblNode binding shows; lblMachine and GetMachineName
        /// mirror it.
        /// </summary>
        public string GetNodeName()
        {
            return m_db.NodeName;
        }

        public string GetMachineName()
        {
            return m_db.MachineName;
        }

        public void SymbolItemResumeBinding()
        {
            this.ucSymbolSheet.SymbolItemResumeBinding();
        }
        #endregion
        #region InitializeString：ローカライズ内容をヘッダへ初期化する
        /// <summary>
        /// ローカライズ内容をヘッダへ初期化する
        /// </summary>
        private void InitializeString()
        {
            // The first three labels use shared StringManager keys; the check box text uses this
            // class's own key through GetLocalString.
            this.lblNodeName.Text = StringManager.GetString(SMK.NODE_NAME);
            this.lblMachineName.Text = StringManager.GetString(SMK.MACHINE_NAME);
            this.lblSheetName.Text = StringManager.GetString(SMK.SHEETNAME);
            this.checkGlobal.Text = this.GetLocalString("checkGlobal.Text");
        }

        /// <summary>
        /// キーワードからローカライズデータベースの内容を取り込む
        /// </summary>
        private string GetLocalString(string keyword)
        {
            // Example: keyword "checkGlobal.Text" looks up
            // "DradeVia.Symbol.SymbolEditor.checkGlobal.Text".
            return ObsaTia.Class.StringManager.GetString("DradeVia.Symbol.SymbolEditor." + keyword);
        }  
        #endregion
        #region InitializeControl
        private void InitializeControl()
        {
            // Forces the embedded sheet to be created now, before it is first shown.
            this.ucSymbolSheet.CreateControl();
            // Characters in ProhibitionChar are blocked in the name box; IsCorrect in the
            // Validated handler checks against them.
            this.ptxtSheetName.AddRange(ObsaTia.Data.StringOperator.ProhibitionChar);
            // The length limit comes from the SYMBOLSHEET column only once the tables exist;
            // before that the designer value stays.
            if (ObsaTia.Class.TableManager.IsInitialized)
            {
                this.ptxtSheetName.MaxLength = ObsaTia.Class.TableManager.NPJTables.SymbolSheet.Columns[(int)ObsaTia.Class.SymbolSheetColumn.SymbolSheetName].MaxLength;
            }
            // Hooks m_db events to this control's public events, so listeners see name and global
            // changes however they are made.
            this.m_db.NameChanged += new EventHandler(this.SheetNameChanged);
            this.m_db.GlobalChanged += new EventHandler(this.GlobalSheetChanged);
        }
        #endregion
        #region InitializeToolTip
        /// <summary>
        /// ツールチップの初期化
        /// </summary>
        private void InitializeToolTip()
        {
            // Replaces the tooltip that InitializeComponent read from resources with the localised
            // one.
            this.tt.SetToolTip(this.checkGlobal, this.GetLocalString("checkGlobal.ToolTip"));
        }
        #endregion
        #region InitializeDataBindings
        /// <summary>
        /// データバインドを行います
        /// </summary>
        private void InitializeDataBindings()
        {
            // Bound to m_db rather than a row, so they follow whatever row is set through the Row
            // property.
            this.lblNode.DataBindings.Add("Text", this.m_db, "NodeName");
            this.lblMachine.DataBindings.Add("Text", this.m_db, "MachineName");
            this.checkGlobal.DataBindings.Add("Checked", this.m_db, "IsGlobalSheet");
        }
        #endregion
        #region EndAppServiceItemInterface
        private void InitializeServices()
        {
            EndAppService.RegistServiceItem(this);
        }
        #endregion
        #region ptxtSheetName_Leave
        /// <summary>
        /// ptxtSheetName_Leave
        /// </summary>
        private void ptxtSheetName_Leave(object sender, System.EventArgs e)
        {
        }
        #endregion
        #region ptxtSheetName_Validated
        /// <summary>
        /// The checks run in a fixed order: empty text, then prohibited characters via IsCorrect,
        /// then UnManageDLLCaller.NameCheck, then a duplicate search in the SYMBOLSHEET table; the
        /// first failure stops the chain.
        /// </summary>
        private void ptxtSheetName_Validated(object sender, System.EventArgs e)
        {
            // Skips validation while a row is being loaded or the application is ending; both
            // states set bInitialize, so a programmatic name change is never checked or written
            // back. A hidden editor (no sheet chosen) is skipped too: Mono validates hidden
            // controls when the main window closes.
            if (this.bInitialize || !this.Visible)
            {
                return;
            }
            // Kept before any check so the duplicate branch can restore the stored name even if
            // validation changes the text box.
            string strOldName = this.m_db.SymbolSheetName;
            // Each rejected case shows a warning and puts the stored name back into the text box,
            // so m_db.SymbolSheetName is only assigned a name that passed every check.
            if (this.ptxtSheetName.Text == "")
            {
                //日本語で「シンボルシート名を入力してください。」
                ObsaTia.Class.MessageManager.WarningMessage(MMK.INPUT_VALUE_CHECK, MMK.NOT_INPUT, ObsaTia.Class.StringManager.GetString(SMK.SHEETNAME));
                // An empty name is rejected outright; the box goes back to the stored name and the
                // row is left unchanged.
                this.ptxtSheetName.Text = this.m_db.SymbolSheetName;
            }
            else if (!this.ptxtSheetName.IsCorrect())
            {
                ObsaTia.Class.MessageManager.WarningMessage(MMK.INPUT_VALUE_CHECK, MMK.TEXTVALUE_ERROR, ObsaTia.Class.StringManager.GetString(SMK.SHEETNAME));
                this.ptxtSheetName.Text = this.m_db.SymbolSheetName;
            }
            else if (!UnManageDLLCaller.NameCheck(this.ptxtSheetName.Text))
            {
                ObsaTia.Class.MessageManager.WarningMessage(MMK.INPUT_VALUE_CHECK, MMK.TEXTVALUE_ERROR, ObsaTia.Class.StringManager.GetString(SMK.SHEETNAME));
                this.ptxtSheetName.Text = this.m_db.SymbolSheetName;
            }
            else
            {
                // The typed name has its single quotes doubled before it goes into the filter, so
                // a name such as a'b becomes 'a''b' and the literal stays well formed.
                DataTable dtblSymbolSheet = ObsaTia.Class.TableManager.NPJTables.SymbolSheet;
                // Looks for another sheet with the same name by excluding this sheet's own ID, so
                // keeping the current name is never reported as a duplicate.
                DataRow[] rresult = dtblSymbolSheet.Select(
                    SymbolSheetColumn.SymbolSheetID.ToString() + " <> " + this.m_db.SymbolSheetID
                    + " AND " + SymbolSheetColumn.SymbolSheetName.ToString() + " = '"
                    + this.ptxtSheetName.Text.Replace("'", "''") + "'");
                // Example: sheet 5 is named "A" and sheet 7 is named "B"; typing "B" in sheet 5
                // finds row 7, so "A" is put back; typing "A" matches only ID 5, which the filter
                // excludes, so the name is accepted.
                if (rresult.Length > 0)
                {
                    ObsaTia.Class.MessageManager.InformationMessage(MMK.INPUT_VALUE_CHECK, MMK.DUPLICATION_ERROR,
                    ObsaTia.Class.StringManager.GetString(SMK.SHEETNAME), this.ptxtSheetName.Text);
                    this.ptxtSheetName.Text = strOldName;
                }
                else
                {
                    // This is the only place the sheet name is written from user input; the
                    // NameChanged event of m_db then raises SymbolSheetNameChanged through
                    // SheetNameChanged.
                    this.m_db.SymbolSheetName = this.ptxtSheetName.Text;
                }
            }
        }      
        #endregion
        #region AfterNameAndGlobalCheckUpdate
        /// <summary>
        /// A public entry point that does the same as ResumeBinding: it resynchronises the name box
        /// and the child bindings.
        /// </summary>
        public void AfterNameAndGlobalCheckUpdate()
        {
            this.ResumeBinding();
        }
        #endregion
        #region IEditOperateメンバ
        /// <summary>
        /// Returns false and does nothing when the sheet is hidden; only a visible sheet is
        /// prepared for saving.
        /// </summary>
        public bool PrePareReset()
        {
            if (this.ucSymbolSheet.Visible)
            {
                this.ucSymbolSheet.PrePareSave();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Calls Saved on the sheet without checking whether PrePareReset returned true.
        /// </summary>
        public void PostReset()
        {
            this.ucSymbolSheet.Saved();
        }
        #endregion
        #region EndAppServiceItemInterfaceメンバ

        /// <summary>
        /// Always returns true; since the Row setter returns early while the flag is set, no
        /// further row can be loaded into this editor after this call.
        /// </summary>
        public bool PrePareAppEnd()
        {
            // Set during application shutdown so later focus loss does not run name validation or
            // rebind a row.
            this.bInitialize = true;
            return true;
        }
        #endregion
    }
}
