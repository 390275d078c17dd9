/*
 * A Windows Forms dialog that searches the network for nodes through an unmanaged server handle,
 * lists each one found, and lets the user register the unregistered ones into the project tables.
 * Load starts a one-second timer. Its first tick runs the search, and later ticks show elapsed
 * time as mm:ss beside a three-label indicator that rotates. The search puts one row per node into
 * lvStation and keeps that node's FoundNodeInfo in the row's Tag, which the selection checks, the
 * name-uniqueness check and registration all read back. The enter button and the context menu item
 * both run btnEnter_Click, which wraps registration in PackStart/PackEnd and raises NodeAdded when
 * at least one node was added.
 */
namespace DradeVia.Station {
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;
    using ObsaTia;
    using ObsaTia.Data;
    using ObsaTia.Class;
    using ObsaTia.Class.UnManageWrapper;
    using NPJDb;
    using APSTLw;
    using APSTEnv;

    public class StationFindDialog : System.Windows.Forms.Form {

        #region "TheApplicationProcessing"

        /// <summary>
        /// This timer drives both the deferred search, on its first tick, and the elapsed-time
        /// display on the ticks after that. The tick handler stops and restarts it around its own
        /// work.
        /// </summary>
        private System.Windows.Forms.Timer OneSecondTimer = new System.Windows.Forms.Timer();

        /// <summary>
        /// ADDNODE is 0, the position of the only item that InitializeString adds to m_cMenu and
        /// that MenuPopUp addresses as MenuItems[0].
        /// </summary>
        private enum ContextMenuNumber {
            ADDNODE = 0,
        };

        /// <summary>
        /// This context menu is attached to lvStation in InitializeString. Its single item runs the
        /// same handler as the enter button.
        /// </summary>
        private System.Windows.Forms.ContextMenu m_cMenu = new System.Windows.Forms.ContextMenu();

        private System.Windows.Forms.ImageList m_ElapseImgList = new System.Windows.Forms.ImageList();

        private Lw lw = new Lw("StationFindDialog"); 

        /// <summary>
        /// The elapsed-time counters are reset to zero on Load and at the start of each enter
        /// click. Seconds wrap at 60 into the minute counter.
        /// </summary>
        private int m_iElapsedTimeMinute;
        private int m_iElapsedTimeSecond;
        /// <summary>
        /// This holds the user's answer to the symbol-import question and is reused for every later
        /// AGP node in the same enter click.
        /// </summary>
        private bool bSymbolImport;
        /// <summary>
        /// This is set once the import question has been asked, so each enter click asks it at most
        /// once. btnEnter_Click clears both flags.
        /// </summary>
        private bool bSymbolImportInformation;
        /// <summary>
        /// This stays false until the first timer tick, which sets it and runs the search. Nothing
        /// shown resets it, so the search runs once per dialog instance.
        /// </summary>
        private bool bFirstLoaded;

        private System.Windows.Forms.ColumnHeader chState;
        private System.Windows.Forms.ColumnHeader chIPAdr;
        private System.Windows.Forms.ColumnHeader chMy;
        private System.Windows.Forms.ColumnHeader chPLCType;
        private System.Windows.Forms.ColumnHeader chNodeType;
        private System.Windows.Forms.ListView lvStation;
        private System.Windows.Forms.ProgressBar pbTime;
        private System.Windows.Forms.Label lblTime;
        private System.Windows.Forms.Label lblPass;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.Button btnEnter;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblElapsed1;
        private System.Windows.Forms.Label lblElapsed3;
        private System.Windows.Forms.Label lblElapsed2;
        private System.Windows.Forms.ToolTip tt;
        private System.ComponentModel.IContainer components;

        #endregion

        #region "Constructor"
        /// <summary>
        /// InitializeString must follow InitializeComponent because it overwrites texts on the
        /// columns, labels and buttons that InitializeComponent creates.
        /// </summary>
        public StationFindDialog() {
            InitializeComponent();
            InitializeString();
        }
        #endregion

        #region "Destructor"
        /// <summary>
        /// Disposing the container also releases the tooltip, which was created with it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion


        #region  component_layout
        /// <summary>
        /// The layout is read from the form's resources. This wires SelectedIndexChanged, the enter
        /// button's Click and the form's Load. btnCancel carries DialogResult.Cancel, so clicking
        /// it sets the form's DialogResult, which the search loop in GoFindNode polls.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StationFindDialog));
            this.lvStation = new System.Windows.Forms.ListView();
            this.chState = new System.Windows.Forms.ColumnHeader();
            this.chIPAdr = new System.Windows.Forms.ColumnHeader();
            this.chMy = new System.Windows.Forms.ColumnHeader();
            this.chPLCType = new System.Windows.Forms.ColumnHeader();
            this.chNodeType = new System.Windows.Forms.ColumnHeader();
            this.pbTime = new System.Windows.Forms.ProgressBar();
            this.lblTime = new System.Windows.Forms.Label();
            this.lblPass = new System.Windows.Forms.Label();
            this.lblComment = new System.Windows.Forms.Label();
            this.btnEnter = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblElapsed1 = new System.Windows.Forms.Label();
            this.lblElapsed3 = new System.Windows.Forms.Label();
            this.lblElapsed2 = new System.Windows.Forms.Label();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lvStation
            // 
            this.lvStation.AccessibleDescription = resources.GetString("lvStation.AccessibleDescription");
            this.lvStation.AccessibleName = resources.GetString("lvStation.AccessibleName");
            this.lvStation.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvStation.Alignment")));
            this.lvStation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvStation.Anchor")));
            this.lvStation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvStation.BackgroundImage")));
            this.lvStation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lvStation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chState,
            this.chIPAdr,
            this.chMy,
            this.chPLCType,
            this.chNodeType});
            this.lvStation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvStation.Dock")));
            this.lvStation.Enabled = ((bool)(resources.GetObject("lvStation.Enabled")));
            this.lvStation.Font = ((System.Drawing.Font)(resources.GetObject("lvStation.Font")));
            this.lvStation.GridLines = true;
            this.lvStation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvStation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvStation.ImeMode")));
            this.lvStation.LabelWrap = ((bool)(resources.GetObject("lvStation.LabelWrap")));
            this.lvStation.Location = ((System.Drawing.Point)(resources.GetObject("lvStation.Location")));
            this.lvStation.Name = "lvStation";
            this.lvStation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvStation.RightToLeft")));
            this.lvStation.Size = ((System.Drawing.Size)(resources.GetObject("lvStation.Size")));
            this.lvStation.TabIndex = ((int)(resources.GetObject("lvStation.TabIndex")));
            this.lvStation.Text = resources.GetString("lvStation.Text");
            this.tt.SetToolTip(this.lvStation, resources.GetString("lvStation.ToolTip"));
            this.lvStation.View = System.Windows.Forms.View.Details;
            this.lvStation.Visible = ((bool)(resources.GetObject("lvStation.Visible")));
            this.lvStation.SelectedIndexChanged += new System.EventHandler(this.lvStation_SelectedIndexChanged);
            // 
            // chState
            // 
            this.chState.Text = resources.GetString("chState.Text");
            this.chState.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chState.TextAlign")));
            this.chState.Width = ((int)(resources.GetObject("chState.Width")));
            // 
            // chIPAdr
            // 
            this.chIPAdr.Text = resources.GetString("chIPAdr.Text");
            this.chIPAdr.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chIPAdr.TextAlign")));
            this.chIPAdr.Width = ((int)(resources.GetObject("chIPAdr.Width")));
            // 
            // chMy
            // 
            this.chMy.Text = resources.GetString("chMy.Text");
            this.chMy.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chMy.TextAlign")));
            this.chMy.Width = ((int)(resources.GetObject("chMy.Width")));
            // 
            // chPLCType
            // 
            this.chPLCType.Text = resources.GetString("chPLCType.Text");
            this.chPLCType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chPLCType.TextAlign")));
            this.chPLCType.Width = ((int)(resources.GetObject("chPLCType.Width")));
            // 
            // chNodeType
            // 
            this.chNodeType.Text = resources.GetString("chNodeType.Text");
            this.chNodeType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chNodeType.TextAlign")));
            this.chNodeType.Width = ((int)(resources.GetObject("chNodeType.Width")));
            // 
            // pbTime
            // 
            this.pbTime.AccessibleDescription = resources.GetString("pbTime.AccessibleDescription");
            this.pbTime.AccessibleName = resources.GetString("pbTime.AccessibleName");
            this.pbTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbTime.Anchor")));
            this.pbTime.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbTime.BackgroundImage")));
            this.pbTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbTime.Dock")));
            this.pbTime.Enabled = ((bool)(resources.GetObject("pbTime.Enabled")));
            this.pbTime.Font = ((System.Drawing.Font)(resources.GetObject("pbTime.Font")));
            this.pbTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbTime.ImeMode")));
            this.pbTime.Location = ((System.Drawing.Point)(resources.GetObject("pbTime.Location")));
            this.pbTime.Name = "pbTime";
            this.pbTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbTime.RightToLeft")));
            this.pbTime.Size = ((System.Drawing.Size)(resources.GetObject("pbTime.Size")));
            this.pbTime.TabIndex = ((int)(resources.GetObject("pbTime.TabIndex")));
            this.pbTime.Text = resources.GetString("pbTime.Text");
            this.tt.SetToolTip(this.pbTime, resources.GetString("pbTime.ToolTip"));
            this.pbTime.Visible = ((bool)(resources.GetObject("pbTime.Visible")));
            // 
            // lblTime
            // 
            this.lblTime.AccessibleDescription = resources.GetString("lblTime.AccessibleDescription");
            this.lblTime.AccessibleName = resources.GetString("lblTime.AccessibleName");
            this.lblTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTime.Anchor")));
            this.lblTime.AutoSize = ((bool)(resources.GetObject("lblTime.AutoSize")));
            this.lblTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTime.Dock")));
            this.lblTime.Enabled = ((bool)(resources.GetObject("lblTime.Enabled")));
            this.lblTime.Font = ((System.Drawing.Font)(resources.GetObject("lblTime.Font")));
            this.lblTime.Image = ((System.Drawing.Image)(resources.GetObject("lblTime.Image")));
            this.lblTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTime.ImageAlign")));
            this.lblTime.ImageIndex = ((int)(resources.GetObject("lblTime.ImageIndex")));
            this.lblTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTime.ImeMode")));
            this.lblTime.Location = ((System.Drawing.Point)(resources.GetObject("lblTime.Location")));
            this.lblTime.Name = "lblTime";
            this.lblTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTime.RightToLeft")));
            this.lblTime.Size = ((System.Drawing.Size)(resources.GetObject("lblTime.Size")));
            this.lblTime.TabIndex = ((int)(resources.GetObject("lblTime.TabIndex")));
            this.lblTime.Text = resources.GetString("lblTime.Text");
            this.lblTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTime.TextAlign")));
            this.tt.SetToolTip(this.lblTime, resources.GetString("lblTime.ToolTip"));
            this.lblTime.Visible = ((bool)(resources.GetObject("lblTime.Visible")));
            // 
            // lblPass
            // 
            this.lblPass.AccessibleDescription = resources.GetString("lblPass.AccessibleDescription");
            this.lblPass.AccessibleName = resources.GetString("lblPass.AccessibleName");
            this.lblPass.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPass.Anchor")));
            this.lblPass.AutoSize = ((bool)(resources.GetObject("lblPass.AutoSize")));
            this.lblPass.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPass.Dock")));
            this.lblPass.Enabled = ((bool)(resources.GetObject("lblPass.Enabled")));
            this.lblPass.Font = ((System.Drawing.Font)(resources.GetObject("lblPass.Font")));
            this.lblPass.Image = ((System.Drawing.Image)(resources.GetObject("lblPass.Image")));
            this.lblPass.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPass.ImageAlign")));
            this.lblPass.ImageIndex = ((int)(resources.GetObject("lblPass.ImageIndex")));
            this.lblPass.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPass.ImeMode")));
            this.lblPass.Location = ((System.Drawing.Point)(resources.GetObject("lblPass.Location")));
            this.lblPass.Name = "lblPass";
            this.lblPass.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPass.RightToLeft")));
            this.lblPass.Size = ((System.Drawing.Size)(resources.GetObject("lblPass.Size")));
            this.lblPass.TabIndex = ((int)(resources.GetObject("lblPass.TabIndex")));
            this.lblPass.Text = resources.GetString("lblPass.Text");
            this.lblPass.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPass.TextAlign")));
            this.tt.SetToolTip(this.lblPass, resources.GetString("lblPass.ToolTip"));
            this.lblPass.Visible = ((bool)(resources.GetObject("lblPass.Visible")));
            // 
            // lblComment
            // 
            this.lblComment.AccessibleDescription = resources.GetString("lblComment.AccessibleDescription");
            this.lblComment.AccessibleName = resources.GetString("lblComment.AccessibleName");
            this.lblComment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblComment.Anchor")));
            this.lblComment.AutoSize = ((bool)(resources.GetObject("lblComment.AutoSize")));
            this.lblComment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblComment.Dock")));
            this.lblComment.Enabled = ((bool)(resources.GetObject("lblComment.Enabled")));
            this.lblComment.Font = ((System.Drawing.Font)(resources.GetObject("lblComment.Font")));
            this.lblComment.Image = ((System.Drawing.Image)(resources.GetObject("lblComment.Image")));
            this.lblComment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblComment.ImageAlign")));
            this.lblComment.ImageIndex = ((int)(resources.GetObject("lblComment.ImageIndex")));
            this.lblComment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblComment.ImeMode")));
            this.lblComment.Location = ((System.Drawing.Point)(resources.GetObject("lblComment.Location")));
            this.lblComment.Name = "lblComment";
            this.lblComment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblComment.RightToLeft")));
            this.lblComment.Size = ((System.Drawing.Size)(resources.GetObject("lblComment.Size")));
            this.lblComment.TabIndex = ((int)(resources.GetObject("lblComment.TabIndex")));
            this.lblComment.Text = resources.GetString("lblComment.Text");
            this.lblComment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblComment.TextAlign")));
            this.tt.SetToolTip(this.lblComment, resources.GetString("lblComment.ToolTip"));
            this.lblComment.Visible = ((bool)(resources.GetObject("lblComment.Visible")));
            // 
            // btnEnter
            // 
            this.btnEnter.AccessibleDescription = resources.GetString("btnEnter.AccessibleDescription");
            this.btnEnter.AccessibleName = resources.GetString("btnEnter.AccessibleName");
            this.btnEnter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnEnter.Anchor")));
            this.btnEnter.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEnter.BackgroundImage")));
            this.btnEnter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnEnter.Dock")));
            this.btnEnter.Enabled = ((bool)(resources.GetObject("btnEnter.Enabled")));
            this.btnEnter.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnEnter.FlatStyle")));
            this.btnEnter.Font = ((System.Drawing.Font)(resources.GetObject("btnEnter.Font")));
            this.btnEnter.Image = ((System.Drawing.Image)(resources.GetObject("btnEnter.Image")));
            this.btnEnter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEnter.ImageAlign")));
            this.btnEnter.ImageIndex = ((int)(resources.GetObject("btnEnter.ImageIndex")));
            this.btnEnter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnEnter.ImeMode")));
            this.btnEnter.Location = ((System.Drawing.Point)(resources.GetObject("btnEnter.Location")));
            this.btnEnter.Name = "btnEnter";
            this.btnEnter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnEnter.RightToLeft")));
            this.btnEnter.Size = ((System.Drawing.Size)(resources.GetObject("btnEnter.Size")));
            this.btnEnter.TabIndex = ((int)(resources.GetObject("btnEnter.TabIndex")));
            this.btnEnter.Text = resources.GetString("btnEnter.Text");
            this.btnEnter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEnter.TextAlign")));
            this.tt.SetToolTip(this.btnEnter, resources.GetString("btnEnter.ToolTip"));
            this.btnEnter.Visible = ((bool)(resources.GetObject("btnEnter.Visible")));
            this.btnEnter.Click += new System.EventHandler(this.btnEnter_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
            this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
            this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
            this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
            this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
            this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
            this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
            this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
            this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
            this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
            this.btnCancel.Text = resources.GetString("btnCancel.Text");
            this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
            this.tt.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
            this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
            // 
            // lblElapsed1
            // 
            this.lblElapsed1.AccessibleDescription = resources.GetString("lblElapsed1.AccessibleDescription");
            this.lblElapsed1.AccessibleName = resources.GetString("lblElapsed1.AccessibleName");
            this.lblElapsed1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblElapsed1.Anchor")));
            this.lblElapsed1.AutoSize = ((bool)(resources.GetObject("lblElapsed1.AutoSize")));
            this.lblElapsed1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblElapsed1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblElapsed1.Dock")));
            this.lblElapsed1.Enabled = ((bool)(resources.GetObject("lblElapsed1.Enabled")));
            this.lblElapsed1.Font = ((System.Drawing.Font)(resources.GetObject("lblElapsed1.Font")));
            this.lblElapsed1.Image = ((System.Drawing.Image)(resources.GetObject("lblElapsed1.Image")));
            this.lblElapsed1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblElapsed1.ImageAlign")));
            this.lblElapsed1.ImageIndex = ((int)(resources.GetObject("lblElapsed1.ImageIndex")));
            this.lblElapsed1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblElapsed1.ImeMode")));
            this.lblElapsed1.Location = ((System.Drawing.Point)(resources.GetObject("lblElapsed1.Location")));
            this.lblElapsed1.Name = "lblElapsed1";
            this.lblElapsed1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblElapsed1.RightToLeft")));
            this.lblElapsed1.Size = ((System.Drawing.Size)(resources.GetObject("lblElapsed1.Size")));
            this.lblElapsed1.TabIndex = ((int)(resources.GetObject("lblElapsed1.TabIndex")));
            this.lblElapsed1.Text = resources.GetString("lblElapsed1.Text");
            this.lblElapsed1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblElapsed1.TextAlign")));
            this.tt.SetToolTip(this.lblElapsed1, resources.GetString("lblElapsed1.ToolTip"));
            this.lblElapsed1.Visible = ((bool)(resources.GetObject("lblElapsed1.Visible")));
            // 
            // lblElapsed3
            // 
            this.lblElapsed3.AccessibleDescription = resources.GetString("lblElapsed3.AccessibleDescription");
            this.lblElapsed3.AccessibleName = resources.GetString("lblElapsed3.AccessibleName");
            this.lblElapsed3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblElapsed3.Anchor")));
            this.lblElapsed3.AutoSize = ((bool)(resources.GetObject("lblElapsed3.AutoSize")));
            this.lblElapsed3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblElapsed3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblElapsed3.Dock")));
            this.lblElapsed3.Enabled = ((bool)(resources.GetObject("lblElapsed3.Enabled")));
            this.lblElapsed3.Font = ((System.Drawing.Font)(resources.GetObject("lblElapsed3.Font")));
            this.lblElapsed3.Image = ((System.Drawing.Image)(resources.GetObject("lblElapsed3.Image")));
            this.lblElapsed3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblElapsed3.ImageAlign")));
            this.lblElapsed3.ImageIndex = ((int)(resources.GetObject("lblElapsed3.ImageIndex")));
            this.lblElapsed3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblElapsed3.ImeMode")));
            this.lblElapsed3.Location = ((System.Drawing.Point)(resources.GetObject("lblElapsed3.Location")));
            this.lblElapsed3.Name = "lblElapsed3";
            this.lblElapsed3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblElapsed3.RightToLeft")));
            this.lblElapsed3.Size = ((System.Drawing.Size)(resources.GetObject("lblElapsed3.Size")));
            this.lblElapsed3.TabIndex = ((int)(resources.GetObject("lblElapsed3.TabIndex")));
            this.lblElapsed3.Text = resources.GetString("lblElapsed3.Text");
            this.lblElapsed3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblElapsed3.TextAlign")));
            this.tt.SetToolTip(this.lblElapsed3, resources.GetString("lblElapsed3.ToolTip"));
            this.lblElapsed3.Visible = ((bool)(resources.GetObject("lblElapsed3.Visible")));
            // 
            // lblElapsed2
            // 
            this.lblElapsed2.AccessibleDescription = resources.GetString("lblElapsed2.AccessibleDescription");
            this.lblElapsed2.AccessibleName = resources.GetString("lblElapsed2.AccessibleName");
            this.lblElapsed2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblElapsed2.Anchor")));
            this.lblElapsed2.AutoSize = ((bool)(resources.GetObject("lblElapsed2.AutoSize")));
            this.lblElapsed2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblElapsed2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblElapsed2.Dock")));
            this.lblElapsed2.Enabled = ((bool)(resources.GetObject("lblElapsed2.Enabled")));
            this.lblElapsed2.Font = ((System.Drawing.Font)(resources.GetObject("lblElapsed2.Font")));
            this.lblElapsed2.Image = ((System.Drawing.Image)(resources.GetObject("lblElapsed2.Image")));
            this.lblElapsed2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblElapsed2.ImageAlign")));
            this.lblElapsed2.ImageIndex = ((int)(resources.GetObject("lblElapsed2.ImageIndex")));
            this.lblElapsed2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblElapsed2.ImeMode")));
            this.lblElapsed2.Location = ((System.Drawing.Point)(resources.GetObject("lblElapsed2.Location")));
            this.lblElapsed2.Name = "lblElapsed2";
            this.lblElapsed2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblElapsed2.RightToLeft")));
            this.lblElapsed2.Size = ((System.Drawing.Size)(resources.GetObject("lblElapsed2.Size")));
            this.lblElapsed2.TabIndex = ((int)(resources.GetObject("lblElapsed2.TabIndex")));
            this.lblElapsed2.Text = resources.GetString("lblElapsed2.Text");
            this.lblElapsed2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblElapsed2.TextAlign")));
            this.tt.SetToolTip(this.lblElapsed2, resources.GetString("lblElapsed2.ToolTip"));
            this.lblElapsed2.Visible = ((bool)(resources.GetObject("lblElapsed2.Visible")));
            // 
            // StationFindDialog
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.lblElapsed2);
            this.Controls.Add(this.lblElapsed3);
            this.Controls.Add(this.lblElapsed1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnEnter);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.lblPass);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.pbTime);
            this.Controls.Add(this.lvStation);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "StationFindDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.Load += new System.EventHandler(this.StationFindDialog_Load);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// The search is not started here but on the first timer tick, so Load returns and the form
        /// can be shown before the long search runs.
        /// </summary>
        private void StationFindDialog_Load(object sender, System.EventArgs e) {
            lblElapsed1.Show();
            lblElapsed2.Hide();
            lblElapsed3.Hide();
            this.lblPass.Text = "00:00";
            this.m_iElapsedTimeSecond = 0;
            this.m_iElapsedTimeMinute = 0;
            // The tick handler is attached in Load, so the timer does nothing until the form has
            // loaded.
            this.OneSecondTimer.Tick += new EventHandler(this.OneSecondTimerTick);
            this.OneSecondTimer.Interval = 1000;
            this.OneSecondTimer.Start();
        }

        /// <summary>
        /// The enter button is enabled only while at least one selected row holds a node that is
        /// not registered yet.
        /// </summary>
        private void lvStation_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.btnEnter.Enabled = IsNodeOfNonEntryInSlected();
        }

        /// <summary>
        /// This scans the selected rows and returns true at the first one whose FoundNodeInfo has
        /// Entry false. An empty selection gives false. It relies on every row's Tag having been
        /// set by RegistNodeFormFni.
        /// </summary>
        private bool IsNodeOfNonEntryInSlected()
        {
            foreach (ListViewItem item in lvStation.SelectedItems)
            {
                FoundNodeInfo fni = (FoundNodeInfo)(item.Tag);

                if (false == fni.Entry)
                {
                    return (true);
                }
            }
            
            return (false);
        }

        /// <summary>
        /// This runs just before the context menu opens, so the menu item follows the same enabled
        /// rule as the button.
        /// </summary>
        private void MenuPopUp(System.Object sender, System.EventArgs e)
        {
            this.m_cMenu.MenuItems[0].Enabled = IsNodeOfNonEntryInSlected();
        }

        /// <summary>
        /// This registers every selected node that is not yet registered. It first saves the button
        /// states and disables both buttons so a second click cannot start while it runs. The clock
        /// and the symbol-import flags are reset first, so each click counts time from 00:00 and
        /// asks the import question anew.
        /// </summary>
        private void btnEnter_Click(System.Object sender, System.EventArgs e)
        {
            //? ŠJŠŽ’l‚ð‹L‰¯‚·‚é
            bool bEnter = this.btnEnter.Enabled;
            bool bCancel = this.btnCancel.Enabled;

            //? ƒ{ƒ^ƒ“‰Ÿ‚³‚¹‚È‚¢‚æ‚¤‚É‚·‚é
            this.btnEnter.Enabled = false;
            this.btnCancel.Enabled = false;

            //? ŽžŠÔ‚ðƒŠƒZƒbƒg
            this.m_iElapsedTimeSecond = 0;
            this.m_iElapsedTimeMinute = 0;
            this.lblPass.Text = "00:00";
            this.OneSecondTimer.Start();

            //? ‰ü‚ß‚Äƒtƒ‰ƒO‚ð‰Šú‰»‚·‚é
            this.bSymbolImport = false;
            this.bSymbolImportInformation = false;

            //? ƒf[ƒ^ƒx[ƒX‚É‘‚«ž‚Ü‚ê‚È‚¢‚æ‚¤‚É‚·‚é
            TableManager.NPJTables.PackStart();

            //? “o˜^Œ âŒÀ‚ðƒ`ƒFƒbƒN‚·‚é
            int iSuccessCount = 0;

            // Rows that are already registered are skipped, so a mixed selection registers only
            // the new nodes.
            foreach (ListViewItem item in lvStation.SelectedItems)
            {
                FoundNodeInfo fni = (FoundNodeInfo)(item.Tag);

                if (false == fni.Entry)
                {
                    // EntryFoundNode returns false only when the node limit is reached. The loop
                    // then stops, and the nodes registered earlier in this click stay registered
                    // and counted.
                    if (false == EntryFoundNode(fni))
                    {
                        break;
                    }

                    // The row takes the same state text that RegistNodeFormFni gives registered
                    // rows, and EntryFoundNode has already set Entry, so the row cannot be
                    // registered twice.
                    item.Text = StringManager.GetString(SMK.DradeVia_Station_StationFindDialog_lvStation_Item_Text_1);
                    iSuccessCount++;
                }
            }

            //? ƒf[ƒ^ƒx[ƒX‘‚«ž‚Ý‹–‰Â
            //? ƒ\ƒ界“f
            TableManager.NPJTables.PackEnd();
            // The project is flagged as changed even when no node was added.
            APSTManager.IsChanged = true;

            //? IF“o˜^‚Ì‹N“®
            if ((0 != iSuccessCount) && (null != fl))
            {
                // NodeAdded subscribers receive this dialog as sender and the click's EventArgs.
                fl(this, e);
            }

            //? ƒ{ƒ^ƒ“‰Ÿ‚¹‚é‚æ‚¤‚É‚·‚é
            this.OneSecondTimer.Stop();
            this.lblElapsed1.Show(); lblElapsed2.Hide(); lblElapsed3.Hide();
            // OK means at least one node was registered. When the dialog is shown modally, setting
            // DialogResult closes it.
            this.DialogResult = (0 != iSuccessCount ? DialogResult.OK : DialogResult.Cancel);

            //? ŒÄ‚Ño‚µŒ³‚©‚ç‚Ì’l‚ðcancel‚µ‚Ä—˜—p‚·‚é.
            this.btnEnter.Enabled = bEnter;
            this.btnCancel.Enabled = bCancel;
        }
        
        /// <summary>
        /// This is the backing delegate for NodeAdded. It is invoked only from btnEnter_Click.
        /// </summary>
        private System.EventHandler fl;
        
        /// <summary>
        /// Synchronized add and remove lock on this instance, so concurrent subscribe and
        /// unsubscribe calls do not lose handlers.
        /// </summary>
        public event System.EventHandler NodeAdded {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                fl += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                fl -= value;
            }
        }

        /// <summary>
        /// The first tick runs the whole search and returns without counting. Because that tick
        /// does not stop the timer, ticks that arrive during the search's Application.DoEvents
        /// calls run the counting branch, so the clock keeps moving while nodes are found.
        /// </summary>
        private void OneSecondTimerTick(object myObject, EventArgs myEventArgs)
        {
            if (false == bFirstLoaded)
            {
                bFirstLoaded = true;

                GoFindNode();

                return;
            }
            string strSec = "";
            string strMin = "";
            // The timer is stopped while the label updates run and restarted at the end, so each
            // one-second interval begins after the work is done.
            this.OneSecondTimer.Stop();
            this.m_iElapsedTimeSecond += 1;
            // For example, at 00:59 the next tick makes seconds 60, which becomes minute 1 and
            // second 0 and shows "01:00".
            if (this.m_iElapsedTimeSecond >= 60)
            {
                this.m_iElapsedTimeMinute += 1;
                this.m_iElapsedTimeSecond = 0;
            }
            // Values under 10 get a leading zero, so minute 5 shows as "05". Minute 100 shows as
            // "100".
            if (this.m_iElapsedTimeMinute < 10)
            {
                strMin = "0" + this.m_iElapsedTimeMinute.ToString();
            }
            else
            {
                strMin = this.m_iElapsedTimeMinute.ToString();
            }
            if (this.m_iElapsedTimeSecond < 10)
            {
                strSec = "0" + this.m_iElapsedTimeSecond.ToString();
            }
            else
            {
                strSec = this.m_iElapsedTimeSecond.ToString();
            }
            this.lblPass.Text = strMin + ":" + strSec;
            // Second % 3 picks which label is visible: 1 shows the second label, 2 shows the
            // third, and 0 shows the first. At seconds 1, 2 and 3 the indicator steps through
            // labels 2, 3 and 1.
            switch ((this.m_iElapsedTimeSecond % 3))
            {
                case 1:
                    lblElapsed1.Hide(); lblElapsed2.Show(); lblElapsed3.Hide();
                    break;
                case 2:
                    lblElapsed1.Hide(); lblElapsed2.Hide(); lblElapsed3.Show();
                    break;
                default:
                    lblElapsed1.Show(); lblElapsed2.Hide(); lblElapsed3.Hide();
                    break;
            }
            this.OneSecondTimer.Start();
        }

        /// <summary>
        /// This replaces the resource texts with strings from StringManager. The column indexes
        /// come from the eLVStation casts, which have to line up with the column order set in
        /// InitializeComponent.
        /// </summary>
        private void InitializeString()
        {
            this.Text = StringManager.GetString(SMK.FINDNODE);
            this.lvStation.Columns[(int)eLVStation.State].Text = StringManager.GetString(SMK.DradeVia_Station_StationFindDialog_lvStation_chState_Text);
            this.lvStation.Columns[(int)eLVStation.IPAddress].Text = StringManager.GetString(SMK.IPADDRESS);
            this.lvStation.Columns[(int)eLVStation.MyName].Text = StringManager.GetString(SMK.NODE_NAME);
            this.lvStation.Columns[(int)eLVStation.PLCType].Text = StringManager.GetString(SMK.PLCType);
            this.lvStation.Columns[(int)eLVStation.NodeType].Text = StringManager.GetString(SMK.NodeType);
            this.lblTime.Text = StringManager.GetString(SMK.DradeVia_Station_StationFindDialog_lblTime_Text);
            this.lblComment.Text = StringManager.GetString(SMK.DradeVia_Station_StationFindDialog_lblComment_Text_1);
            this.btnEnter.Text = StringManager.GetString(SMK.DradeVia_Station_StationFindDialog_btnEnter_Text);
            this.btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
            this.tt.SetToolTip(this.lvStation,StringManager.GetString(SMK.DradeVia_Station_StationFindDialog_lvStation_ToolTip));
            this.tt.SetToolTip(this.btnEnter, StringManager.GetString(SMK.DradeVia_Station_StationFindDialog_btnCancel_ToolTip));

            //? Add context menu.
            this.m_cMenu.Popup += new System.EventHandler(this.MenuPopUp);
            // The menu item reuses btnEnter_Click, so registration has a single code path.
            this.m_cMenu.MenuItems.Add(StringManager.GetString(SMK.DradeVia_Station_StationFindDialog_btnEnter_Text), new System.EventHandler(this.btnEnter_Click));
            this.lvStation.ContextMenu = this.m_cMenu;
        }

        /// <summary>
        /// This adds one row for a found node and decides whether the node is already registered,
        /// by looking up table rows with the same IP address. notenter is increased once for each
        /// row left unregistered, and GoFindNode passes that total to the summary message.
        /// </summary>
        private void RegistNodeFormFni(FoundNodeInfo fni, ref int notenter)
        {
            T_NodeProperty np = new T_NodeProperty();
            ListViewItem item2;
            // A null result means no node with this IP address exists in the tables.
            DataRow[] adrNodes = T_NodeProperty.GetIPNodes(fni.IPAdr);

            if (null == adrNodes)
            {
                fni.Entry = false;

                // A nonzero uiRet means the node's details could not be read. Fixed defaults are
                // filled in: type 0, name "__Unknown", mask 0, route 0, local number 4.
                if (0 != fni.uiRet)
                {
                    fni.np.m_bNodeType = 0;
                    fni.np.m_wsMy = "__Unknown";
                    fni.np.m_dwSubnetMask = 0;
                    fni.np.m_dwDefaultRoute = 0;
                    fni.np.m_wLocalNumber = 4;
                }

                //? ƒQ[ƒgƒEƒF[‚ð”»’è‚µ‚½ê‡A”ñI‘ðileASassyASVISUALƒm[ƒhjILINK5000ALINK5010
                fni.np.m_wsMy = ClinchNodeName(fni.np.m_wsMy, fni.np.m_bNodeTypeEx);
                
                // ClinchNodeName has already run at this point. It only checks rows that are
                // already listed, because this row is added after it.
                item2 = lvStation.Items.Add(StringManager.GetString(SMK.DradeVia_Station_StationFindDialog_lvStation_Item_Text_0));

                notenter += 1; 
            }
            else
            { 
                np.Row = adrNodes[0];

                // With two or more table rows on this IP, the node counts as registered. Its name
                // comes from the row whose extended type matches. If several match, the last one
                // wins, and if none match, the reported name is kept.
                if (2 <= adrNodes.Length)
                {
                    fni.Entry = true;

                    item2 = lvStation.Items.Add(StringManager.GetString(SMK.DradeVia_Station_StationFindDialog_lvStation_Item_Text_1));

                    for (int i = 0; i < adrNodes.Length; i++)
                    {
                        np.Row = adrNodes[i];

                        if (fni.np.m_bNodeTypeEx == np.NodeTypeEx)
                        {
                            fni.np.m_wsMy = np.My;
                        }
                    }
                }
                else
                {
                    //? PC‚ÆST6000‚ÅAˆê•û‚ªPC‚©ST6000A‚à‚¤‚ЂƒF‚‚͓o˜^‚³‚·‚É•\Ž¦‚·‚é.
                    if
                    (
                        ((byte)NodeTypeNumberEx.PC    == np.NodeTypeEx || (byte)NodeTypeNumberEx.ST6000 == np.NodeTypeEx) && 
                        ((byte)NodeTypeNumberEx.PC  == fni.np.m_bNodeTypeEx || (byte)NodeTypeNumberEx.ST6000 == fni.np.m_bNodeTypeEx) &&
                        (np.NodeTypeEx != fni.np.m_bNodeTypeEx)
                    )
                    {
                        // With one table row on this IP, where one side is a PC and the other an
                        // ST6000, the found node is listed as a separate node that is not
                        // registered, and it gets a unique name.
                        fni.Entry = false;

                        fni.np.m_wsMy = ClinchNodeName(fni.np.m_wsMy, fni.np.m_bNodeTypeEx);
                        
                        item2 = lvStation.Items.Add(StringManager.GetString(SMK.DradeVia_Station_StationFindDialog_lvStation_Item_Text_0));

                        notenter += 1;
                    }
                    else
                    {
                        // In every other single-row case, the node counts as registered and shows
                        // the stored name.
                        fni.Entry = true;

                        item2 = lvStation.Items.Add(StringManager.GetString(SMK.DradeVia_Station_StationFindDialog_lvStation_Item_Text_1));

                        fni.np.m_wsMy = np.My;
                    }
                }
            }

            // The Tag must be set here, because the selection checks and FindNodeInListView cast
            // every row's Tag to FoundNodeInfo.
            item2.Tag = fni;
            item2.SubItems.Add(StringOperator.AddressConvert(fni.IPAdr));
            item2.SubItems.Add(fni.np.m_wsMy);

            // The type columns are filled only when the details were read. Otherwise the server's
            // error text goes in the PLC type column and the node type column is left empty.
            if (0 == fni.uiRet)
            {
                item2.SubItems.Add(T_PLCList.GetPLCTypeName(fni.np.m_wsProtoclDriverDLLName, fni.np.m_bNodeTypeEx));

                item2.SubItems.Add(NodeTypeExUtl.RegularNodeTypeStringEx((NodeTypeNumberEx)fni.np.m_bNodeTypeEx));
            }
            else
            {
                string strMessage = "";
                UnManageDLLCaller.ProServerLoadErrorMessage((int)fni.uiRet, ref strMessage);
                item2.SubItems.Add("Error : " + strMessage);
                item2.SubItems.Add("");
            }
        }

        /// <summary>
        /// This runs the search once, from the first timer tick. Every failure path stops the timer
        /// and sets DialogResult to Cancel. On success, it fills lvStation and leaves the dialog
        /// open for selection.
        /// </summary>
        private void GoFindNode()
        {
            uint uiCount;
            uint[] dwResults;
            ushort[] wCounts;
            
            int numFoundNodes = 0;
            int numNotEntered = 0;

            // When the server is already running, the question is not asked. Otherwise the user
            // must answer yes to go on.
            if (UnManageDLLCaller.IsProServerRunning() || MessageManager.YesNoMessage(MMK.FIND_NODE, MMK.PROSREVER_NOT_RUNNING_MESSAGE))
            {
                //? ƒJ[ƒ\ƒ‹‚ðƒEƒFƒCƒg‚É•ÏX‚·‚é
                Cursor.Current = Cursors.WaitCursor;
                
                // This checks again because a yes answer does not start the server. The network
                // project is then loaded through LibWrap, and any code other than SUCCESS cancels.
                if(!UnManageDLLCaller.IsProServerRunning())
                {
                    //? ƒlƒbƒgƒ[ƒNƒvƒƒWƒFƒNƒg‚ð“ü—Í
                    int iRet = LibWrap.EasyLoadNetworkProjectWithErrorMessageW("");
                
                    if (iRet != (int)eReturnCode.SUCCESS)
                    {
                        this.OneSecondTimer.Stop();
                        this.DialogResult = DialogResult.Cancel;
                        return;
                    }
                }

                // A zero handle from the manager means no server session, and the dialog cancels.
                using (ProServerHandleManager phManager = new ProServerHandleManager(true))
                {
                    if (IntPtr.Zero == phManager.handle)
                    { 
                        this.OneSecondTimer.Stop();
                        this.DialogResult = DialogResult.Cancel;
                        return; 
                    }
                    else
                    {
                        // The cancel button is enabled here so the user can stop the search loop
                        // below.
                        btnCancel.Enabled = true;
                    }
                    // FindNode3 returns uiCount result groups. dwResults and wCounts hold each
                    // group's result and node count, and a nonzero return cancels.
                    int iRet = UnManageDLLCaller.FindNode3(phManager.handle,out uiCount,out dwResults,out wCounts);

                    if (0 != iRet)
                    {   
                        this.OneSecondTimer.Stop();
                        this.DialogResult = DialogResult.Cancel;
                        return; 
                    }
                    else
                    {
                        pbTime.Value = 0;
                        // The progress bar counts groups, not nodes. With uiCount 3, Maximum is 3
                        // and Value steps through 1, 2 and 3.
                        pbTime.Maximum = (int)uiCount;
                    }
                    for (int i = 0; i < uiCount; i++)
                    {
                        // DoEvents lets a cancel click and the timer ticks run between groups.
                        Application.DoEvents();

                        // Clicking btnCancel sets DialogResult to Cancel, and this check stops the
                        // search at the next group.
                        if(this.DialogResult == DialogResult.Cancel)
                        {
                            this.OneSecondTimer.Stop();
                            this.DialogResult = DialogResult.Cancel;
                            return; 
                        }
                        // Each group expands into its nodes, and each node becomes one row.
                        // numFoundNodes counts nodes across all groups.
                        FoundNodeInfo[] fnis = NodeInfoFunctions.CreateFoundNodeInfos(phManager.handle, (int)dwResults[i], (int)wCounts[i]);

                        for(int j = 0 ; j < fnis.Length ; j++)
                        {
                            RegistNodeFormFni(fnis[j], ref numNotEntered);
                            numFoundNodes ++;
                        }
                        pbTime.Value = i + 1;
                    }
                    phManager.Dispose();
                }

                // This is reached only after every group has been read.
                FindProcessFinish(numFoundNodes, numNotEntered);
        }
            else
            {
                this.OneSecondTimer.Stop();
                this.DialogResult = DialogResult.Cancel;
                return;
            }
        }

        /// <summary>
        /// This restores the cursor, stops the clock, resets the indicator and shows the summary.
        /// For example, 5 nodes found with 2 unregistered passes "5" and "2" to the message.
        /// </summary>
        private void FindProcessFinish(int total, int notenter)
        {
            Cursor.Current = Cursors.Default;
            lblComment.Text = StringManager.GetString(SMK.DradeVia_Station_StationFindDialog_lblComment_Text_3);
           this.OneSecondTimer.Stop();
            lblElapsed1.Show(); lblElapsed2.Hide(); lblElapsed3.Hide();

            // Activate brings the dialog forward so the summary message appears over it.
            this.Activate();
            MessageManager.InformationMessage(MMK.FIND_NODE, MMK.FIND_NODE_MESSAGE, total.ToString(), notenter.ToString());
        }

        /// <summary>
        /// This returns a name that matches neither a My value in the NodeProperty table nor a name
        /// already shown in lvStation. The loop has no upper bound and stops at the first free
        /// candidate.
        /// </summary>
        private string ClinchNodeName(string wsMy, byte bNodeTypeEx)
        {
            String strName = "";
            int numeric;

            // A non-empty name that is free is returned unchanged.
            if ("" != wsMy)
            {
                // Single quotes are doubled for the DataTable.Select filter, so a name like a'b is
                // searched as 'a''b'.
                if ((0 == TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.My.ToString() + " = '" + wsMy.Replace("'", "''") + "'").Length) && (false == FindNodeInListView(wsMy)))
                {
                    return (wsMy);
                }
                else
                {
                    strName = wsMy;

                    // A taken name is cut to 26 characters and gets "_" appended, and suffixes
                    // start at 2. For example, if "Line" is taken, the candidates are "Line_2",
                    // "Line_3" and so on.
                    if (26 < strName.Length)
                    {
                        strName = strName.Substring(0, 26);
                    }

                    strName += "_";

                    numeric = 2;

                    if (27 < strName.Length)
                    {
                        strName = strName.Substring(0, 27);
                    }
                }
            }
            else
            {
                // An empty name is built from a prefix for the regular node type, with suffixes
                // starting at 1, such as "__PC1". A type outside the eight cases leaves the prefix
                // empty, so the candidates are "1", "2" and so on.
                switch (NodeTypeExUtl.RegularNodeTypeNumberEx((NodeTypeNumberEx)bNodeTypeEx))
                {
                    case (NodeTypeNumberEx.PC):
                        strName = "__PC"; break;
                    case (NodeTypeNumberEx.ST6000):
                        strName = "__ST6000"; break;
                    case (NodeTypeNumberEx.SP5B10):
                        strName = "__SP5B10"; break;
                    case (NodeTypeNumberEx.GP4000):
                        strName = "__GP4000"; break;
                    case (NodeTypeNumberEx.AGP):
                        strName = "__AGP"; break;
                    case(NodeTypeNumberEx.GP):
                        strName = "__GP"; break;
                    case (NodeTypeNumberEx.WGP):
                        strName = "__WGP"; break;
                    case (NodeTypeNumberEx.LT):
                        strName = "__LT"; break;
                }
                numeric = 1;
            }
            while (true)
            {
                String strTempName = strName + numeric.ToString();

                if ((0 == TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.My.ToString() + " = '" + strTempName.Replace("'", "''") + "'").Length) && (false == FindNodeInListView(strTempName)))
                {
                    return (strTempName);
                }
                else
                {
                    numeric += 1;
                }
            }
        }

        private bool EntryFoundNode(FoundNodeInfo fni)
        {
            // At 0x3FE (1022) node rows or more, the user is warned and false is returned, which
            // ends the caller's loop.
            if (0x3FE <= TableManager.NPJTables.NodeProperty.Rows.Count)
            {
                MessageManager.WarningMessage(MMK.FIND_NODE, MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE, StringManager.GetString(SMK.AdvanceMenu_NODE), 0x3FE);
                return (false);
            }

            // Entry is set before the branches, so the node counts as registered even if the AGP
            // path registers nothing.
            fni.Entry = true;

            if(NodeTypeExUtl.IsAGP(fni.np.m_bNodeTypeEx))
            {
                // The import question is asked only for the first AGP node of a click. A true
                // result from YesNoMessageNegative turns import on.
                if (false == bSymbolImportInformation)
                {
                    if (MessageManager.YesNoMessageNegative(SMK.PRW_IMPORT, SMK.DradeVia_Station_ImportXXXMessage, NodeTypeExUtl.RegularNodeTypeStringEx((NodeTypeNumberEx)fni.np.m_bNodeTypeEx)))
                    {
                        this.bSymbolImport = true;
                    }
                    else
                    {
                        this.bSymbolImport = false;
                    }

                    bSymbolImportInformation = true;
                }

                StationProperty np = new StationProperty();

                // The AGP node is built through StationProperty with station ID 0, the found IP
                // address and the found name. It is registered only when GetAGPInformation returns
                // true.
                np.SetCurrentStationID(0, true, (NodeTypeNumberEx)fni.np.m_bNodeTypeEx);
                np.SetIPAddress(fni.IPAdr);
                np.m_PropertyWork.m_db.My = fni.np.m_wsMy;

                if (np.GetAGPInformation(this, bSymbolImport))
                {
                    np.RegistNewNode();
                }
            }
            else
            {
                // A node that is not AGP gets a new T_NodeProperty row filled from the found
                // node's addressing values.
                T_NodeProperty np = new T_NodeProperty();

                np.AddNewEx((NodeTypeNumberEx)fni.np.m_bNodeTypeEx);
                np.My = fni.np.m_wsMy;
                np.IPAdr = fni.IPAdr;
                np.SubnetMask = (int)fni.np.m_dwSubnetMask;
                np.DefaultRoute = (int)fni.np.m_dwDefaultRoute;
                np.LocalNumber = (short)fni.np.m_wLocalNumber;

                // Only node type 2 gets a T_ConnectDriver row linked by NodeID.
                if (2 == fni.np.m_bNodeType)
                {
                    T_ConnectDriver cdr = new T_ConnectDriver();

                    cdr.AddNew(np.NodeID);
                    cdr.ProtoclDriverDLLName = fni.np.m_wsProtoclDriverDLLName;

                    // A reported string mode from 1 to 8 is kept. Any other value falls back to
                    // the PLC list's text mode for that driver.
                    if ((0 < fni.np.m_bEXTENDED_CHG_ASCI) && (8 >= fni.np.m_bEXTENDED_CHG_ASCI))
                    {
                        cdr.EXTENDED_CHG_ASCI = fni.np.m_bEXTENDED_CHG_ASCI;
                    }
                    else
                    {
                        cdr.EXTENDED_CHG_ASCI = T_PLCList.GetStringMode(fni.np.m_wsProtoclDriverDLLName, (byte)TopStringModeType.STRING_TEXT);
                    }

                    cdr.SeparateLimit = fni.np.m_iSepareateLimit;
                }

                // Each node that is not AGP also gets a symbol sheet row for its NodeID with -1.
                T_SymbolSheet ss = new T_SymbolSheet();

                ss.AddNew(np.NodeID, -1);
            }

            return (true);
        }

        /// <summary>
        /// This scans every listed row and compares the stored name with a case-sensitive ==. It
        /// returns false for an empty list, and ClinchNodeName calls it to avoid names already
        /// given to earlier rows.
        /// </summary>
        public bool FindNodeInListView(string wsName)
        {
            foreach (ListViewItem item in lvStation.Items)
            {
                FoundNodeInfo fni = (FoundNodeInfo)(item.Tag);

                if (fni.np.m_wsMy == wsName)
                {
                    return (true);
                }
            }

            return (false);
        }

    }
}
