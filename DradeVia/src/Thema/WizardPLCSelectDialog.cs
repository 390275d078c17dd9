/*
 * Lets the user edit a node's connection drivers and controllers, and pick the controller and
 * device address used for its system area, all on working copies held in tmpTables. The caller
 * fills those copies with InitDataTable, which links them to the embedded group editor and builds
 * the system-controller list. Adding, changing or deleting in the editor, opening the combo box,
 * or picking an entry funnels into ResumeBindingSysPLC or ChangeSystemAreaMachineID, which keep
 * m_db's system machine ID, device text and the enabled state of the controls consistent. The
 * register button runs IsCorrect and closes with Yes only on NORMAL_END, after which the caller
 * copies the tables back with FinalizeDataTable. lckCtrlSetting is the one piece of shared state
 * that stops the control writes made during a refresh from looping back through the change
 * handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObsaTia.Class;
using ObsaTia.Data;
using APSTEnv;
using DradeVia.Station;
using DradeVia.Thema.Controls;

namespace DradeVia.Thema
{
    /// <summary>
    /// Wizard dialog that edits working copies of the node, driver and controller tables held in
    /// tmpTables. The caller copies them in with InitDataTable and copies them back with
    /// FinalizeDataTable only after the dialog returns Yes.
    /// </summary>
    public class WizardPLCSelectDialog : Form
    {
        /// <summary>
        /// Its DialogResult is set to Cancel in InitializeComponent, so clicking it closes the
        /// dialog with Cancel and IsCorrect never runs.
        /// </summary>
        private Button btnCancel;
        private Button btnSysDevice;
        private TextBox txtSysDevice;
        private Label lblSysDevice;
        private Label lblSysPLC;
        private ComboBox cbSysPLC;
        private Button btnRegist;
        /// <summary>
        /// Embedded editor for drivers and controllers. It edits the same tmpTables once
        /// LinkTmpTables has run, and its four events are the main trigger for rebuilding the
        /// system-controller list.
        /// </summary>
        private PLCGroupEditControl plcGroupEditControl;
        /// <summary>
        /// Data source of cbSysPLC. It has the AllPLCList schema and one row per candidate
        /// controller, holding its MachineID and MachineName, and it is emptied and refilled by
        /// MakeSysPLCList on every refresh.
        /// </summary>
        private System.Data.DataTable m_tSysPLCList;
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// CheckLock is paired with Unlock on every path that rebinds or edits the system-area
        /// controls. The SelectedValue and Text writes made under it raise SelectedIndexChanged and
        /// TextChanged, and those handlers go through the same CheckLock first.
        /// </summary>
        private ReqestSemaphore lckCtrlSetting = new ReqestSemaphore();
        /// <summary>
        /// Public working copy of everything the dialog edits. m_db inside it carries the node
        /// settings read and written here, such as NodeType, SystemAreaMachineID, SystemAreaDevice
        /// and InternalModel.
        /// </summary>
        public WizardTempTable tmpTables = new WizardTempTable();
        /// <summary>
        /// The order matters: InitializeComponent creates the controls, InitializeString replaces
        /// their resource texts, and InitializeControl binds the combo to an empty list. No table
        /// data is loaded until the caller runs InitDataTable.
        /// </summary>
        public WizardPLCSelectDialog()
        {
            InitializeComponent();
            InitializeString();
            InitializeControl();
        }
        /// <summary>
        /// Disposing the form also disposes the component container when one exists, then hands off
        /// to the base Form.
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
        /// Builds the layout and default texts from the form's resource file and wires every event
        /// handler used below. cbSysPLC is a DropDownList, so the user can only pick listed
        /// controllers and cannot type a name. The visible texts set here are overwritten by
        /// InitializeString afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardPLCSelectDialog));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSysDevice = new System.Windows.Forms.Button();
            this.txtSysDevice = new System.Windows.Forms.TextBox();
            this.lblSysDevice = new System.Windows.Forms.Label();
            this.lblSysPLC = new System.Windows.Forms.Label();
            this.cbSysPLC = new System.Windows.Forms.ComboBox();
            this.plcGroupEditControl = new DradeVia.Thema.Controls.PLCGroupEditControl();
            this.btnRegist = new System.Windows.Forms.Button();
            this.SuspendLayout();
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
            this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
            // 
            // btnSysDevice
            // 
            this.btnSysDevice.AccessibleDescription = resources.GetString("btnSysDevice.AccessibleDescription");
            this.btnSysDevice.AccessibleName = resources.GetString("btnSysDevice.AccessibleName");
            this.btnSysDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSysDevice.Anchor")));
            this.btnSysDevice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSysDevice.BackgroundImage")));
            this.btnSysDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSysDevice.Dock")));
            this.btnSysDevice.Enabled = ((bool)(resources.GetObject("btnSysDevice.Enabled")));
            this.btnSysDevice.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSysDevice.FlatStyle")));
            this.btnSysDevice.Font = ((System.Drawing.Font)(resources.GetObject("btnSysDevice.Font")));
            this.btnSysDevice.Image = ((System.Drawing.Image)(resources.GetObject("btnSysDevice.Image")));
            this.btnSysDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSysDevice.ImageAlign")));
            this.btnSysDevice.ImageIndex = ((int)(resources.GetObject("btnSysDevice.ImageIndex")));
            this.btnSysDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSysDevice.ImeMode")));
            this.btnSysDevice.Location = ((System.Drawing.Point)(resources.GetObject("btnSysDevice.Location")));
            this.btnSysDevice.Name = "btnSysDevice";
            this.btnSysDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSysDevice.RightToLeft")));
            this.btnSysDevice.Size = ((System.Drawing.Size)(resources.GetObject("btnSysDevice.Size")));
            this.btnSysDevice.TabIndex = ((int)(resources.GetObject("btnSysDevice.TabIndex")));
            this.btnSysDevice.Text = resources.GetString("btnSysDevice.Text");
            this.btnSysDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSysDevice.TextAlign")));
            this.btnSysDevice.Visible = ((bool)(resources.GetObject("btnSysDevice.Visible")));
            this.btnSysDevice.Click += new System.EventHandler(this.btnSysDevice_Click);
            // 
            // txtSysDevice
            // 
            this.txtSysDevice.AccessibleDescription = resources.GetString("txtSysDevice.AccessibleDescription");
            this.txtSysDevice.AccessibleName = resources.GetString("txtSysDevice.AccessibleName");
            this.txtSysDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSysDevice.Anchor")));
            this.txtSysDevice.AutoSize = ((bool)(resources.GetObject("txtSysDevice.AutoSize")));
            this.txtSysDevice.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSysDevice.BackgroundImage")));
            this.txtSysDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSysDevice.Dock")));
            this.txtSysDevice.Enabled = ((bool)(resources.GetObject("txtSysDevice.Enabled")));
            this.txtSysDevice.Font = ((System.Drawing.Font)(resources.GetObject("txtSysDevice.Font")));
            this.txtSysDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSysDevice.ImeMode")));
            this.txtSysDevice.Location = ((System.Drawing.Point)(resources.GetObject("txtSysDevice.Location")));
            this.txtSysDevice.MaxLength = ((int)(resources.GetObject("txtSysDevice.MaxLength")));
            this.txtSysDevice.Multiline = ((bool)(resources.GetObject("txtSysDevice.Multiline")));
            this.txtSysDevice.Name = "txtSysDevice";
            this.txtSysDevice.PasswordChar = ((char)(resources.GetObject("txtSysDevice.PasswordChar")));
            this.txtSysDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSysDevice.RightToLeft")));
            this.txtSysDevice.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSysDevice.ScrollBars")));
            this.txtSysDevice.Size = ((System.Drawing.Size)(resources.GetObject("txtSysDevice.Size")));
            this.txtSysDevice.TabIndex = ((int)(resources.GetObject("txtSysDevice.TabIndex")));
            this.txtSysDevice.Text = resources.GetString("txtSysDevice.Text");
            this.txtSysDevice.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSysDevice.TextAlign")));
            this.txtSysDevice.Visible = ((bool)(resources.GetObject("txtSysDevice.Visible")));
            this.txtSysDevice.WordWrap = ((bool)(resources.GetObject("txtSysDevice.WordWrap")));
            this.txtSysDevice.TextChanged += new System.EventHandler(this.txtSysDevice_TextChanged);
            // 
            // lblSysDevice
            // 
            this.lblSysDevice.AccessibleDescription = resources.GetString("lblSysDevice.AccessibleDescription");
            this.lblSysDevice.AccessibleName = resources.GetString("lblSysDevice.AccessibleName");
            this.lblSysDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSysDevice.Anchor")));
            this.lblSysDevice.AutoSize = ((bool)(resources.GetObject("lblSysDevice.AutoSize")));
            this.lblSysDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSysDevice.Dock")));
            this.lblSysDevice.Enabled = ((bool)(resources.GetObject("lblSysDevice.Enabled")));
            this.lblSysDevice.Font = ((System.Drawing.Font)(resources.GetObject("lblSysDevice.Font")));
            this.lblSysDevice.Image = ((System.Drawing.Image)(resources.GetObject("lblSysDevice.Image")));
            this.lblSysDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSysDevice.ImageAlign")));
            this.lblSysDevice.ImageIndex = ((int)(resources.GetObject("lblSysDevice.ImageIndex")));
            this.lblSysDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSysDevice.ImeMode")));
            this.lblSysDevice.Location = ((System.Drawing.Point)(resources.GetObject("lblSysDevice.Location")));
            this.lblSysDevice.Name = "lblSysDevice";
            this.lblSysDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSysDevice.RightToLeft")));
            this.lblSysDevice.Size = ((System.Drawing.Size)(resources.GetObject("lblSysDevice.Size")));
            this.lblSysDevice.TabIndex = ((int)(resources.GetObject("lblSysDevice.TabIndex")));
            this.lblSysDevice.Text = resources.GetString("lblSysDevice.Text");
            this.lblSysDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSysDevice.TextAlign")));
            this.lblSysDevice.Visible = ((bool)(resources.GetObject("lblSysDevice.Visible")));
            // 
            // lblSysPLC
            // 
            this.lblSysPLC.AccessibleDescription = resources.GetString("lblSysPLC.AccessibleDescription");
            this.lblSysPLC.AccessibleName = resources.GetString("lblSysPLC.AccessibleName");
            this.lblSysPLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSysPLC.Anchor")));
            this.lblSysPLC.AutoSize = ((bool)(resources.GetObject("lblSysPLC.AutoSize")));
            this.lblSysPLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSysPLC.Dock")));
            this.lblSysPLC.Enabled = ((bool)(resources.GetObject("lblSysPLC.Enabled")));
            this.lblSysPLC.Font = ((System.Drawing.Font)(resources.GetObject("lblSysPLC.Font")));
            this.lblSysPLC.Image = ((System.Drawing.Image)(resources.GetObject("lblSysPLC.Image")));
            this.lblSysPLC.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSysPLC.ImageAlign")));
            this.lblSysPLC.ImageIndex = ((int)(resources.GetObject("lblSysPLC.ImageIndex")));
            this.lblSysPLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSysPLC.ImeMode")));
            this.lblSysPLC.Location = ((System.Drawing.Point)(resources.GetObject("lblSysPLC.Location")));
            this.lblSysPLC.Name = "lblSysPLC";
            this.lblSysPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSysPLC.RightToLeft")));
            this.lblSysPLC.Size = ((System.Drawing.Size)(resources.GetObject("lblSysPLC.Size")));
            this.lblSysPLC.TabIndex = ((int)(resources.GetObject("lblSysPLC.TabIndex")));
            this.lblSysPLC.Text = resources.GetString("lblSysPLC.Text");
            this.lblSysPLC.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSysPLC.TextAlign")));
            this.lblSysPLC.Visible = ((bool)(resources.GetObject("lblSysPLC.Visible")));
            // 
            // cbSysPLC
            // 
            this.cbSysPLC.AccessibleDescription = resources.GetString("cbSysPLC.AccessibleDescription");
            this.cbSysPLC.AccessibleName = resources.GetString("cbSysPLC.AccessibleName");
            this.cbSysPLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSysPLC.Anchor")));
            this.cbSysPLC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSysPLC.BackgroundImage")));
            this.cbSysPLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSysPLC.Dock")));
            this.cbSysPLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSysPLC.Enabled = ((bool)(resources.GetObject("cbSysPLC.Enabled")));
            this.cbSysPLC.Font = ((System.Drawing.Font)(resources.GetObject("cbSysPLC.Font")));
            this.cbSysPLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSysPLC.ImeMode")));
            this.cbSysPLC.IntegralHeight = ((bool)(resources.GetObject("cbSysPLC.IntegralHeight")));
            this.cbSysPLC.ItemHeight = ((int)(resources.GetObject("cbSysPLC.ItemHeight")));
            this.cbSysPLC.Location = ((System.Drawing.Point)(resources.GetObject("cbSysPLC.Location")));
            this.cbSysPLC.MaxDropDownItems = ((int)(resources.GetObject("cbSysPLC.MaxDropDownItems")));
            this.cbSysPLC.MaxLength = ((int)(resources.GetObject("cbSysPLC.MaxLength")));
            this.cbSysPLC.Name = "cbSysPLC";
            this.cbSysPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSysPLC.RightToLeft")));
            this.cbSysPLC.Size = ((System.Drawing.Size)(resources.GetObject("cbSysPLC.Size")));
            this.cbSysPLC.TabIndex = ((int)(resources.GetObject("cbSysPLC.TabIndex")));
            this.cbSysPLC.Text = resources.GetString("cbSysPLC.Text");
            this.cbSysPLC.Visible = ((bool)(resources.GetObject("cbSysPLC.Visible")));
            this.cbSysPLC.DropDown += new System.EventHandler(this.cbSysPLC_DropDown);
            this.cbSysPLC.SelectedIndexChanged += new System.EventHandler(this.cbSysPLC_SelectedIndexChanged);
            // 
            // plcGroupEditControl
            // 
            this.plcGroupEditControl.AccessibleDescription = resources.GetString("plcGroupEditControl.AccessibleDescription");
            this.plcGroupEditControl.AccessibleName = resources.GetString("plcGroupEditControl.AccessibleName");
            this.plcGroupEditControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("plcGroupEditControl.Anchor")));
            this.plcGroupEditControl.AutoScroll = ((bool)(resources.GetObject("plcGroupEditControl.AutoScroll")));
            this.plcGroupEditControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("plcGroupEditControl.AutoScrollMargin")));
            this.plcGroupEditControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("plcGroupEditControl.AutoScrollMinSize")));
            this.plcGroupEditControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("plcGroupEditControl.BackgroundImage")));
            this.plcGroupEditControl.ConnectDriverRow = null;
            this.plcGroupEditControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("plcGroupEditControl.Dock")));
            this.plcGroupEditControl.Enabled = ((bool)(resources.GetObject("plcGroupEditControl.Enabled")));
            this.plcGroupEditControl.Font = ((System.Drawing.Font)(resources.GetObject("plcGroupEditControl.Font")));
            this.plcGroupEditControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("plcGroupEditControl.ImeMode")));
            this.plcGroupEditControl.Location = ((System.Drawing.Point)(resources.GetObject("plcGroupEditControl.Location")));
            this.plcGroupEditControl.Name = "plcGroupEditControl";
            this.plcGroupEditControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("plcGroupEditControl.RightToLeft")));
            this.plcGroupEditControl.Size = ((System.Drawing.Size)(resources.GetObject("plcGroupEditControl.Size")));
            this.plcGroupEditControl.TabIndex = ((int)(resources.GetObject("plcGroupEditControl.TabIndex")));
            this.plcGroupEditControl.ToolTipActive = true;
            this.plcGroupEditControl.Visible = ((bool)(resources.GetObject("plcGroupEditControl.Visible")));
            this.plcGroupEditControl.PLCAdded += new DradeVia.Thema.Controls.PLCGroupEditControl.PLCGroupForAGPEventHandler(this.PLCAdded);
            this.plcGroupEditControl.PLCChanged += new DradeVia.Thema.Controls.PLCGroupEditControl.PLCGroupForAGPEventHandler(this.PLCChanged);
            this.plcGroupEditControl.DriverChanged += new DradeVia.Thema.Controls.PLCGroupEditControl.PLCGroupForAGPEventHandler(this.DriverChanged);
            this.plcGroupEditControl.PLCDeleted += new DradeVia.Thema.Controls.PLCGroupEditControl.PLCGroupForAGPEventHandler(this.PLCDeleted);
            // 
            // btnRegist
            // 
            this.btnRegist.AccessibleDescription = resources.GetString("btnRegist.AccessibleDescription");
            this.btnRegist.AccessibleName = resources.GetString("btnRegist.AccessibleName");
            this.btnRegist.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRegist.Anchor")));
            this.btnRegist.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRegist.BackgroundImage")));
            this.btnRegist.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRegist.Dock")));
            this.btnRegist.Enabled = ((bool)(resources.GetObject("btnRegist.Enabled")));
            this.btnRegist.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRegist.FlatStyle")));
            this.btnRegist.Font = ((System.Drawing.Font)(resources.GetObject("btnRegist.Font")));
            this.btnRegist.Image = ((System.Drawing.Image)(resources.GetObject("btnRegist.Image")));
            this.btnRegist.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRegist.ImageAlign")));
            this.btnRegist.ImageIndex = ((int)(resources.GetObject("btnRegist.ImageIndex")));
            this.btnRegist.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRegist.ImeMode")));
            this.btnRegist.Location = ((System.Drawing.Point)(resources.GetObject("btnRegist.Location")));
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRegist.RightToLeft")));
            this.btnRegist.Size = ((System.Drawing.Size)(resources.GetObject("btnRegist.Size")));
            this.btnRegist.TabIndex = ((int)(resources.GetObject("btnRegist.TabIndex")));
            this.btnRegist.Text = resources.GetString("btnRegist.Text");
            this.btnRegist.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRegist.TextAlign")));
            this.btnRegist.Visible = ((bool)(resources.GetObject("btnRegist.Visible")));
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // WizardPLCSelectDialog
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.plcGroupEditControl);
            this.Controls.Add(this.btnSysDevice);
            this.Controls.Add(this.txtSysDevice);
            this.Controls.Add(this.lblSysDevice);
            this.Controls.Add(this.lblSysPLC);
            this.Controls.Add(this.cbSysPLC);
            this.Controls.Add(this.btnCancel);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "WizardPLCSelectDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ControlBox = false;
            this.ResumeLayout(false);

        }

        //===================================================================================
        //プロパティ

        /// <summary>
        /// ターゲットノードIDの設定と参照を行います。
        /// </summary>
        public int NodeID
        {
            // Passes straight through to tmpTables with no copy kept in the dialog, so a NodeID
            // set before InitDataTable is reset along with the rest of the temp tables.
            get { return this.tmpTables.NodeID; }
            set { this.tmpTables.NodeID = value; }
        }
        /// <summary>
        /// スステム領域 デバイスの参照を行います。
        /// </summary>
        public string SystemAreaDevice
        {
            // There is no setter. The value is meant to be read once the dialog has closed.
            get { return this.tmpTables.SystemAreaDevice; }
        }
        /// <summary>
        /// システム領域 機器IDの参照を行います。
        /// </summary>
        public int SystemAreaMachineID
        {
            // Read-only for the same reason: the system machine is chosen through cbSysPLC, not by
            // callers.
            get { return this.tmpTables.SystemAreaMachineID; }
        }
        /// <summary>
        /// データテーブルの初期化を行います。
        /// </summary>
        public void InitDataTable(
            System.Data.DataTable sourceNodeProperty,
            System.Data.DataTable sourceConnectDriver,
            System.Data.DataTable sourceConnectPLC,
            System.Data.DataTable sourceSymbolSheet,
            System.Data.DataTable sourceSymbol)
        {
            // The temp tables are reset before the copy, so nothing from an earlier run of the
            // dialog is left in them.
            this.tmpTables.InitTempTable();
            // Only the node property, driver and controller tables are copied into the working set
            // here.
            this.tmpTables.CopyTableNodeSelectorToWizardTempTable(
                sourceNodeProperty,
                sourceConnectDriver,
                sourceConnectPLC);

            // The edit control must hold the temp tables before it is given their driver row.
            this.plcGroupEditControl.LinkTmpTables(this.tmpTables);
            // The editor needs the working tables before this driver row is handed to it, because
            // the row comes from those tables.
            this.plcGroupEditControl.ConnectDriverRow = this.tmpTables.ConnectDriverRow;

            // This runs last so the system-controller list is built from the tables that were just
            // copied in.
            this.ResumeBindingSysPLC();
        }
        /// <summary>
        /// データテーブルの終了化を行います。
        /// </summary>
        public void FinalizeDataTable(
            System.Data.DataTable destNodeProperty,
            System.Data.DataTable destConnectDriver,
            System.Data.DataTable destConnectPLC,
            System.Data.DataTable destSymbolSheet,
            System.Data.DataTable destSymbol)
        {
            // Writes the edited working tables into the destination tables. Nothing here checks
            // DialogResult, so calling this after Cancel would carry over edits that IsCorrect
            // never checked.
            this.tmpTables.CopyTableWizardTempTableToNodeSelector(
                destNodeProperty,
                destConnectDriver,
                destConnectPLC);
        }
        //===================================================================================
        //イベントハンドラ 
        private void DriverChanged(object sender, PLCGroupEditControl.PLCGroupForAGPEventArgs e)
        {
            // While the temp tables are being filled, rebinding is skipped. InitDataTable rebinds
            // once at the end instead.
            if (this.tmpTables.IsTmpIniting)
            {
                return;
            }

            // A driver change can change which driver name and default device belong to the
            // selected controller, so the list is rebuilt and the device is checked again.
            ResumeBindingSysPLC();
        }
        /// <summary>
        /// Same guard as DriverChanged. After the rebind the new controller appears in the combo
        /// box, and the current selection is kept if its ID is still listed.
        /// </summary>
        private void PLCAdded(object sender, PLCGroupEditControl.PLCGroupForAGPEventArgs e)
        {
            if (this.tmpTables.IsTmpIniting)
            {
                return;
            }

            ResumeBindingSysPLC();
        }

        /// <summary>
        /// A renamed controller shows its new name once the list is rebuilt. A controller whose
        /// driver changed has its device checked again in ResetCheckSysDev.
        /// </summary>
        private void PLCChanged(object sender, PLCGroupEditControl.PLCGroupForAGPEventArgs e)
        {
            if (this.tmpTables.IsTmpIniting)
            {
                return;
            }

            ResumeBindingSysPLC();
        }

        private void PLCDeleted(object sender, PLCGroupEditControl.PLCGroupForAGPEventArgs e)
        {
            // Unlike the other edit-control handlers, this one rebinds even while IsTmpIniting is
            // set.
            ResumeBindingSysPLC();
        }

        /// <summary>
        /// Opening the list while a refresh already holds the lock leaves the list as it is,
        /// because ResumeBindingSysPLC does nothing when CheckLock fails.
        /// </summary>
        private void cbSysPLC_DropDown(object sender, EventArgs e)
        {
            // The list is rebuilt every time it opens, so it shows controllers added, renamed or
            // deleted since the last rebind.
            ResumeBindingSysPLC();
        }

        /// <summary>
        /// Runs for user typing and for every programmatic Text write. Only user edits pass both
        /// the IsTmpIniting guard and the lock.
        /// </summary>
        private void txtSysDevice_TextChanged(object sender, EventArgs e)
        {
            if (this.tmpTables.IsTmpIniting)
            {
                return;
            }
            // Only edits made while the lock is free reach m_db. Text set by DispSystemAreaDevice
            // during a rebind is not written back here.
            if (this.lckCtrlSetting.CheckLock() == true)
            {
                // Typed text is stored without any check. The address is only validated later, by
                // ResetCheckSysDev on the next refresh or by IsCorrect on register.
                this.tmpTables.m_db.SystemAreaDevice = this.txtSysDevice.Text;

                this.lckCtrlSetting.Unlock();
            }
        }
        /// <summary>
        /// Opens the driver's device-address selector for the current system controller, seeded
        /// with the text box contents.
        /// </summary>
        private void btnSysDevice_Click(object sender, EventArgs e)
        {
            // Read from m_db, not from the combo box. The two match because every selection change
            // goes through ChangeSystemAreaMachineID or ResumeBindingSysPLC.
            int MachineID = this.tmpTables.m_db.SystemAreaMachineID;

            // An ID of 0 or -1 means no system controller, so the button does nothing.
            if (MachineID != 0 && MachineID != -1)
            {
                // The driver name is found by going from the controller row to its driver row in
                // the working tables. An empty string means no driver was found.
                string sDriverName = T_ConnectPLC.GetDriverName(
                    this.tmpTables.m_db.SystemAreaMachineID,
                    (System.Data.DataTable)this.tmpTables.m_tConnectPLC,
                    (System.Data.DataTable)this.tmpTables.m_tConnectDriver);
                // The button also does nothing when the controller has no driver, or its driver is
                // not listed for this node type.
                if (sDriverName == "" || T_PLCList.GetRow(sDriverName, this.tmpTables.m_db.NodeType) == null)
                {
                    return;
                }

                T_ConnectPLC.GetModel(
                    MachineID,
                    (System.Data.DataTable)this.tmpTables.m_tConnectPLC);

                // The connect point bundles the driver and controller data for this machine ID, so
                // the selector can offer addresses that fit that controller.
                PDrvConPoint DrvConnectPoint = T_ConnectPLC.GetDrvConnectPoint(
                    MachineID,
                    this.tmpTables.m_db,
                    (System.Data.DataTable)this.tmpTables.m_tConnectPLC,
                    (System.Data.DataTable)this.tmpTables.m_tConnectDriver);

                // The current text seeds the device selector. The selector's result is copied back
                // only when it returns true.
                string defAdd = this.txtSysDevice.Text;
                // Passed by reference into the selector call below.
                ManageDLLCaller.TagInfo tInfo = new ManageDLLCaller.TagInfo();
                //デバイスセレクトコントロールを表示
                bool bAns = APSTManager.MDC.ShowDeviceControl(
                    sDriverName,
                    DeviceTypeNumber.ddbDeviceAddressInput,
                    this.txtSysDevice,
                    ref defAdd,
                    DrvConnectPoint,
                    this.tmpTables.m_db.NodeTypeEx,
                    ref tInfo);
                if (bAns == true)
                {
                    // Setting Text raises TextChanged, which stores the new address in
                    // m_db.SystemAreaDevice.
                    this.txtSysDevice.Text = defAdd;
                }
            }
        }
        /// <summary>
        /// User picks reach this handler. Selections written by ResumeBindingSysPLC while it holds
        /// the lock fail CheckLock here, so a refresh alone decides the machine ID.
        /// </summary>
        private void cbSysPLC_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lckCtrlSetting.CheckLock() == true)
            {
                int NewMachineID = (int)this.cbSysPLC.SelectedValue;
                // Choosing the controller that is already set keeps its device. A different one
                // resets the device to that driver's default.
                if (NewMachineID != this.tmpTables.m_db.SystemAreaMachineID)
                {
                    this.ChangeSystemAreaMachineID(NewMachineID);
                }

                // The default device loaded for a newly chosen controller may be hidden, so the
                // enabled state of the device controls is worked out again.
                this.EnableSysCtrl();

                this.lckCtrlSetting.Unlock();
            }
        }

        /// <summary>
        /// Register button. Unlike Cancel it carries no preset DialogResult, so the dialog stays
        /// open until validation passes.
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            // Any result other than NORMAL_END keeps the dialog open. IsCorrect has already shown
            // the warning and moved the focus.
            if (this.IsCorrect() != CollectCheckNumber.NORMAL_END)
            {
                return;
            }

            // This is the only place the dialog ends with Yes, which is what tells the caller it
            // may run FinalizeDataTable.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }
        //おまけプライベートメソッド
        private void InitializeControl()
        {
            // Clone copies only the schema, so the list starts empty and is filled by
            // MakeSysPLCList.
            this.m_tSysPLCList = TableManager.WorkTables.AllPLCList.Clone();
            // The combo box reads its entries directly from this table, so clearing and refilling
            // the rows in MakeSysPLCList changes the list without rebinding.
            this.cbSysPLC.DataSource = this.m_tSysPLCList;
            this.cbSysPLC.ValueMember = AllPLCListColumn.MACHINE_ID.ToString();
            this.cbSysPLC.DisplayMember = AllPLCListColumn.MACHINE_NAME.ToString();
        }
        /// <summary>
        /// Runs after InitializeComponent, so these StringManager texts replace the ones loaded
        /// from resources.
        /// </summary>
        private void InitializeString()
        {
            this.Text = StringManager.GetString(SMK.MACHINE);              //ダイアログ名
            this.lblSysPLC.Text = StringManager.GetString(SMK.SYSTEM_START_MACHINE);//起動機器
            this.lblSysDevice.Text = StringManager.GetString(SMK.SYSTEM_START_DEVICE);   //起動デバイス
            this.btnRegist.Text = StringManager.GetString(SMK.btnOK_Text);                    //『登録』ボタン
            this.btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);                //『取消』ボタン
        }
        /// <summary>
        /// Central refresh, called from InitDataTable, the editor events and DropDown. It holds the
        /// lock for its whole body, so its SelectedValue writes and the Text write in
        /// DispSystemAreaDevice are ignored by the two change handlers. If CheckLock fails, nothing
        /// is refreshed at all.
        /// </summary>
        private void ResumeBindingSysPLC()
        {
            if (this.lckCtrlSetting.CheckLock() == true)
            {
                // NewMachineID starts as the stored ID. It changes only when the stored controller
                // cannot be shown in the rebuilt list.
                int NewMachineID = this.tmpTables.m_db.SystemAreaMachineID;

                this.MakeSysPLCList();
                // With no controllers left, the selection is cleared and the system area falls
                // back to machine 0 with an empty device.
                if (this.cbSysPLC.Items.Count == 0)
                {
                    this.cbSysPLC.SelectedIndex = -1;
                    NewMachineID = 0;
                }
                else
                {
                    // If the stored ID is not in the rebuilt list, SelectedValue reads back null
                    // and the first entry is taken. For example, if stored 7 was deleted and the
                    // list holds 3 and 5, 3 is chosen.
                    this.cbSysPLC.SelectedValue = this.tmpTables.m_db.SystemAreaMachineID;
                    if (this.cbSysPLC.SelectedValue == null)
                    {
                        this.cbSysPLC.SelectedIndex = 0;
                        // SelectedValue now holds the first row's MachineID boxed as an object, so
                        // it is turned back into an int through its string form.
                        NewMachineID = int.Parse(this.cbSysPLC.SelectedValue.ToString());
                    }
                }

                // A new controller gets its driver's default device. An unchanged one only has its
                // current device checked again.
                if (NewMachineID != this.tmpTables.m_db.SystemAreaMachineID)
                {
                    this.ChangeSystemAreaMachineID(NewMachineID);
                }
                else
                {
                    // Same controller as before. Its device may no longer be valid, for example
                    // after a driver change, so it is checked and reset to the default only if it
                    // is rejected.
                    this.ResetCheckSysDev();
                }
                // Needed on the paths where nothing else has shown the device, such as when
                // ResetCheckSysDev accepted the current device and returned early.
                this.DispSystemAreaDevice();

                this.EnableSysCtrl();

                this.lckCtrlSetting.Unlock();
            }
        }

        /// <summary>
        /// Stores the new system machine ID and replaces the device with the driver's default. It
        /// looks up the controller row, then the driver row by the controller's TmpNodeID and
        /// TmpConnectNumber, then asks the driver DLL for the address. ResetCheckSysDev also calls
        /// this with the unchanged ID, just to reset the device.
        /// </summary>
        private void ChangeSystemAreaMachineID(int iMachineID)
        {
            this.tmpTables.m_db.SystemAreaMachineID = iMachineID;
            // The device is cleared first, so it stays empty when the ID is 0 or its controller or
            // driver row is missing.
            this.tmpTables.m_db.SystemAreaDevice = "";
            string defAdd = "";

            if (iMachineID != 0)
            {
                System.Data.DataRow connectPLCRow = T_ConnectPLC.GetRow(
                    iMachineID,
                    (System.Data.DataTable)this.tmpTables.m_tConnectPLC);
                if (connectPLCRow != null)
                {
                    T_ConnectPLC connectPLC = new T_ConnectPLC(connectPLCRow);
                    System.Data.DataRow connectDriverRow = T_ConnectDriver.GetRow(
                        connectPLC.TmpNodeID,
                        connectPLC.TmpConnectNumber,
                        (System.Data.DataTable)this.tmpTables.m_tConnectDriver);
                    if (connectDriverRow != null)
                    {
                        T_ConnectDriver connectDriver = new T_ConnectDriver(connectDriverRow);

                        // The model is narrowed to ushort to fit the connect point, along with the
                        // driver's ExtFileID and the node's TagDataID.
                        PDrvConPoint drvPoint = new PDrvConPoint(
                            connectDriver.ExtFileID,
                            (ushort)connectPLC.TmpMODEL,
                            this.tmpTables.m_db.TagDataID);

                        // The default address is written into defAdd. If the call leaves defAdd
                        // unchanged, the device stays empty.
                        APSTManager.MDC.GetDefaultAddress(
                            connectDriver.ProtoclDriverDLLName,
                            drvPoint,
                            0,
                            ref defAdd);
                        this.tmpTables.m_db.SystemAreaDevice = defAdd;
                    }
                }
            }

            this.DispSystemAreaDevice();
        }

        /// <summary>
        /// Every caller in this class holds lckCtrlSetting, so the Text written here never reaches
        /// m_db through TextChanged. This is why a hidden device survives being shown as an empty
        /// box.
        /// </summary>
        private void DispSystemAreaDevice()
        {
            // A machine ID of 0 means no system controller, so the box is always shown empty in
            // that case.
            if (this.tmpTables.m_db.SystemAreaMachineID != 0)
            {
                // A hidden device is kept in m_db but is shown as an empty box.
                if (this.IsSystemAreaDeviceHide() == true)
                {
                    this.txtSysDevice.Text = "";
                }
                else
                {
                    this.txtSysDevice.Text = this.tmpTables.m_db.SystemAreaDevice;
                }
            }
            else
            {
                this.txtSysDevice.Text = "";
            }
        }

        /// <summary>
        /// Fills m_tSysPLCList with the controller rows chosen by SelectConnectOtherMEMLINKPLC from
        /// the working controller table, in the order that call returns them.
        /// </summary>
        private void MakeSysPLCList()
        {
            // Without driver rows the list is left as it was, not cleared.
            if (this.tmpTables.m_tConnectDriver == null)
            {
                return;
            }

            T_ConnectPLC connectPLC = new T_ConnectPLC();
            // The rows are cleared before the refill so that deleted controllers drop out of the
            // combo box.
            this.m_tSysPLCList.Rows.Clear();
            System.Data.DataRow[] temp = StationProperty.SelectConnectOtherMEMLINKPLC(
                this.tmpTables.m_tConnectPLC);
            foreach (System.Data.DataRow row in temp)
            {
                // A single wrapper is reused by pointing it at each row in turn, and its values
                // are copied into a new list row.
                connectPLC.Row = row;
                // The values are positional, so they must match the first two columns of the
                // cloned AllPLCList schema, ID first and then name.
                this.m_tSysPLCList.Rows.Add(new object[] {
					connectPLC.MachineID,
					connectPLC.MachineName});
            }
            // AcceptChanges marks the rebuilt rows as Unchanged.
            this.m_tSysPLCList.AcceptChanges();
        }

        /// <summary>
        /// Rules, for example: with no listed controllers, all five system controls are disabled.
        /// With controllers and a visible device, all are enabled. With controllers and a device
        /// such as "[A", only the controller label and combo box stay enabled.
        /// </summary>
        private void EnableSysCtrl()
        {
            bool bEnable = true;
            if (this.cbSysPLC.Items.Count == 0)
            {
                bEnable = false;
            }

            this.lblSysPLC.Enabled = bEnable;
            this.cbSysPLC.Enabled = bEnable;

            // The device controls are enabled only when a controller is listed and the stored
            // device is not hidden.
            if (bEnable == true)
            {
                if (this.IsSystemAreaDeviceHide() == true)
                {
                    bEnable = false;
                }
            }

            this.lblSysDevice.Enabled = bEnable;
            this.txtSysDevice.Enabled = bEnable;
            this.btnSysDevice.Enabled = bEnable;
        }

        /// <summary>
        /// Called by ResumeBindingSysPLC only when the stored machine ID survived the rebuild. It
        /// keeps a still-valid device and otherwise loads the driver default through
        /// ChangeSystemAreaMachineID.
        /// </summary>
        private void ResetCheckSysDev()
        {
            // With no system controller, or no driver for it, the device is left untouched.
            if (this.tmpTables.m_db.SystemAreaMachineID == 0)
            {
                return;
            }
            string sDriverName = T_ConnectPLC.GetDriverName(
                this.tmpTables.m_db.SystemAreaMachineID,
                (System.Data.DataTable)this.tmpTables.m_tConnectPLC,
                (System.Data.DataTable)this.tmpTables.m_tConnectDriver);
            if (sDriverName == "")
            {
                return;
            }

            // A visible device that GetAGPInternalModelW accepts (returns 0) is kept. A hidden or
            // rejected one is replaced by the driver default.
            if (this.IsSystemAreaDeviceHide() == false)
            {
                PDrvConPoint DrvConnectPoint = T_ConnectPLC.GetDrvConnectPoint(
                    this.tmpTables.m_db.SystemAreaMachineID,
                    this.tmpTables.m_db,
                    (System.Data.DataTable)this.tmpTables.m_tConnectPLC,
                    (System.Data.DataTable)this.tmpTables.m_tConnectDriver);

                ushort iModel = 0;
                // The same address check IsCorrect uses at register time. Here a failure only
                // triggers a silent reset, not a warning.
                uint uiCheck = UnManageDLLCaller.GetAGPInternalModelW(
                    sDriverName,
                    DrvConnectPoint,
                    this.tmpTables.m_db.SystemAreaDevice,
                    ref iModel);
                if (uiCheck == 0)
                {
                    return;
                }
            }

            // Passing the same ID back in clears the device and loads the driver default, without
            // changing the machine ID.
            this.ChangeSystemAreaMachineID(this.tmpTables.m_db.SystemAreaMachineID);
        }

        /// <summary>
        /// With no m_db the device counts as visible.
        /// </summary>
        private bool IsSystemAreaDeviceHide()
        {
            if (this.tmpTables.m_db == null)
            {
                return false;
            }

            return IsDeviceHide(this.tmpTables.m_db.SystemAreaDevice);
        }

        /// <summary>
        /// Only the first character and the length are checked. "[" alone and "A[" are both
        /// visible.
        /// </summary>
        private bool IsDeviceHide(string sDevice)
        {
            // A device is hidden when it is longer than one character and starts with "[". For
            // example, "[A" is hidden but "[" alone is not.
            if (sDevice.Length > 1 && sDevice.IndexOf("[") == 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only rows that pass the driver table's DefaultView filter are counted. For example, two
        /// MtoM drivers give true, while one MtoM driver plus one other gives false.
        /// </summary>
        private bool IsMtoMDriverOnly()
        {
            T_ConnectDriver connectDriver = new T_ConnectDriver();
            // This returns true when every driver row in the view is MtoM, and also when the view
            // has no rows.
            foreach (System.Data.DataRowView rowView
                in this.tmpTables.m_tConnectDriver.DefaultView)
            {
                connectDriver.Row = rowView.Row;
                if (connectDriver.IsMtoM == false)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The checks run in a fixed order: drivers first, then controllers, then the system area.
        /// The first failure shows a warning, moves the focus and returns its code, and later
        /// checks are not run.
        /// </summary>
        private CollectCheckNumber IsCorrect()
        {
            // One wrapper of each kind is reused across all rows by reassigning Row before each
            // check.
            T_ConnectDriver connectDriver = new T_ConnectDriver();
            T_ConnectPLC connectPLC = new T_ConnectPLC();

            // The driver checks run per driver row in DefaultView order, so the first failing
            // driver decides which message is shown.
            for (int i = 0; i < this.tmpTables.m_tConnectDriver.DefaultView.Count; i++)
            {
                string szCtrl = "";
                // This maker check does not depend on i, so it repeats once per driver row, and it
                // runs only for NodeType 1.
                if (this.tmpTables.m_db.NodeType == 1 &&
                    this.plcGroupEditControl.IsMakerSelected(ref szCtrl) == false)
                {
                    MessageManager.WarningMessage(
                        MMK.INPUT_VALUE_CHECK,
                        MMK.NOT_INPUT,
                        szCtrl);
                    this.plcGroupEditControl.MoveFocus("Maker");
                    return CollectCheckNumber.INPUT_CANCEL;
                }
                //枝番の切り替え
                connectDriver.Row =
                    this.tmpTables.m_tConnectDriver.DefaultView[i].Row;

                // The driver DLL must be listed for this node type. Otherwise the check fails with
                // NOT_ADD_MACHINE and the focus moves to the driver field.
                if (T_PLCList.GetRow(
                    connectDriver.ProtoclDriverDLLName,
                    this.tmpTables.m_db.NodeType) == null)
                {
                    MessageManager.WarningMessage(
                        MMK.INPUT_VALUE_CHECK,
                        MMK.NOT_INPUT,
                        StringManager.GetString(
                        SMK.PLCType));
                    this.plcGroupEditControl.MoveFocus("Driver");
                    return CollectCheckNumber.NOT_ADD_MACHINE;
                }

                // The port check applies only to NodeType 1 nodes without ScreenDataLink.
                if (this.tmpTables.m_db.NodeType == 1 &&
                    this.tmpTables.m_db.ScreenDataLink == false)
                {
                    szCtrl = "";
                    if (this.plcGroupEditControl.IsPortSelected(ref szCtrl) == false)
                    {
                        MessageManager.WarningMessage(
                            MMK.INPUT_VALUE_CHECK,
                            MMK.NOT_INPUT,
                            szCtrl);
                        this.plcGroupEditControl.MoveFocus("Port");
                        return CollectCheckNumber.INPUT_CANCEL;
                    }
                }

                #region 機器の数オーバーチェック
                // The allowed number of controllers depends on the driver DLL, the node type and
                // the driver's port type.
                int iPLCMaxMachine = T_PLCList.GetMaxMachine(
                    connectDriver.ProtoclDriverDLLName,
                    this.tmpTables.m_db.NodeType,
                    connectDriver.PortType);
                // This counts the controller rows that share this driver's NODE_ID and CONNECT_NO.
                // For example, with a maximum of 4, five rows fail and four pass.
                int iConPLCCount = this.tmpTables.m_tConnectPLC.Select(
                    ConnectPLCColumn.NodeID.ToString()
                    + " = " + connectDriver.NodeID.ToString()
                    + " AND " + ConnectPLCColumn.ConnectNumber.ToString()
                    + " = " + connectDriver.ConnectNumber.ToString()).Length;
                if (iPLCMaxMachine < iConPLCCount)
                {
                    MessageManager.WarningMessage(
                        MMK.INPUT_VALUE_CHECK,
                        MMK.MAX_OVER_ERROR,
                        T_PLCList.GetPLCTypeName(
                        connectDriver.ProtoclDriverDLLName,
                        this.tmpTables.m_db.NodeType),
                        StringManager.GetString(SMK.MACHINE),
                        T_PLCList.GetMaxMachine(
                        connectDriver.ProtoclDriverDLLName,
                        this.tmpTables.m_db.NodeType,
                        connectDriver.PortType).ToString());
                    // The maximum is looked up again for the message text, so the message shows
                    // the same limit that failed the check.
                    this.plcGroupEditControl.MoveFocus("PLC");
                    return CollectCheckNumber.MAX_OVER_ERROR;
                }
                #endregion

                #region PLC画面の有るドライバでPLCが無いチェック
                // For NodeType 1, a driver that allows controller editing must have at least one
                // controller on its connection.
                if (this.tmpTables.m_db.NodeType == 1 && connectDriver.CanPLCEdit == true)
                {
                    if (this.tmpTables.m_tConnectPLC.Select(
                        ConnectPLCColumn.NodeID.ToString()
                        + " = " + connectDriver.NodeID.ToString()
                        + " AND " + ConnectPLCColumn.ConnectNumber.ToString()
                        + " = " + connectDriver.ConnectNumber.ToString()).Length == 0)
                    {
                        szCtrl = T_PLCList.GetPLCTypeName(
                            connectDriver.ProtoclDriverDLLName,
                            this.tmpTables.m_db.NodeType);
                        MessageManager.WarningMessage(
                            MMK.INPUT_VALUE_CHECK,
                            MMK.NO_PLC_ERROR,
                            szCtrl);
                        this.plcGroupEditControl.MoveFocus("PLC");
                        return CollectCheckNumber.NO_PLC_ERROR;
                    }
                }
                #endregion
            }

            for (int i = 0; i < this.tmpTables.m_tConnectPLC.DefaultView.Count; i++)
            {
                // Each controller in the view goes through these checks in order: the name
                // character check, the reserved names, a duplicate name, and then, for NodeType 1
                // only, a soft-controller driver. Each failure moves the focus to the controller
                // field.
                connectPLC.Row = this.tmpTables.m_tConnectPLC.DefaultView[i].Row;
                //機器名称の半角文字列チェック
                if (UnManageDLLCaller.NameCheck(connectPLC.MachineName) == false)
                {
                    MessageManager.WarningMessage(
                        MMK.INPUT_VALUE_CHECK,
                        MMK.TEXTVALUE_ERROR,
                        StringManager.GetString(SMK.MACHINE_NAME));
                    this.plcGroupEditControl.MoveFocus("PLC");
                    return CollectCheckNumber.TEXT_ERROR;
                }

                // ignoreCase is false, so these reserved names are rejected only in this exact
                // casing.
                if (string.Compare(connectPLC.MachineName, "#INTERNAL", false) == 0
                    || string.Compare(connectPLC.MachineName, "#LOGIC", false) == 0)
                {
                    MessageManager.WarningMessage(
                        MMK.INPUT_VALUE_CHECK,
                        SMK.DradeVia_Station_StationProperty_NotUsedMachineName);
                    this.plcGroupEditControl.MoveFocus("PLC");
                    return CollectCheckNumber.PARAKEY_ERROR;
                }
                // "#MEMLINK" is allowed as a name only when the temp tables are MtoM.
                if (string.Compare(connectPLC.MachineName, "#MEMLINK", false) == 0
                    && this.tmpTables.IsMtoM == false)
                {
                    MessageManager.WarningMessage(
                        MMK.INPUT_VALUE_CHECK,
                        SMK.DradeVia_Station_StationProperty_NotUsedMachineName);
                    this.plcGroupEditControl.MoveFocus("PLC");
                    return CollectCheckNumber.PARAKEY_ERROR;
                }

                #region 機器名重複チェック
                // Single quotes are doubled for the DataTable.Select expression, so O'Neil becomes
                // 'O''Neil'. The row's own MachineID is excluded so it does not count as its own
                // duplicate. A null name is compared as "".
                if (this.tmpTables.m_tConnectPLC.Select(
                    ConnectPLCColumn.MachineName.ToString() + " = '"
                    + (connectPLC.MachineName ?? "").Replace("'", "''") + "' AND "
                    + ConnectPLCColumn.MachineID.ToString() + " <> "
                    + connectPLC.MachineID.ToString()).Length > 0)
                {
                    MessageManager.WarningMessage(
                        MMK.INPUT_VALUE_CHECK,
                        MMK.DUPLICATION_ERROR,
                        StringManager.GetString(SMK.MACHINE_NAME),
                        connectPLC.MachineName);
                    this.plcGroupEditControl.MoveFocus("PLC");
                    return CollectCheckNumber.PARAKEY_ERROR;
                }
                //偽PLCであるかどうかチェック
                if (this.tmpTables.m_db.NodeType == 1)
                {
                    // An empty driver name skips the soft-controller check, so a controller with
                    // no driver row passes this step.
                    string sPLCDriverName = T_ConnectPLC.GetDriverName(
                        connectPLC.MachineID,
                        (System.Data.DataTable)this.tmpTables.m_tConnectPLC,
                        (System.Data.DataTable)this.tmpTables.m_tConnectDriver);
                    if (sPLCDriverName != "" && UnManageDLLCaller.IsSoftPLC(sPLCDriverName) == true)
                    {
                        MessageManager.WarningMessage(
                            MMK.INPUT_VALUE_CHECK,
                            SMK.DradeVia_Thema_NotUse_SoftwarePLC);
                        this.plcGroupEditControl.MoveFocus("PLC");
                        return CollectCheckNumber.PARAKEY_ERROR;
                    }
                }
                #endregion
            }

            // For node types other than 1, the system-area values in m_db are neither checked nor
            // changed here.
            if (this.tmpTables.m_db.NodeType == 1)
            {
                // When every driver is MtoM, the system area is not validated. It is reset to
                // machine 0, an empty device and model 0.
                if (this.IsMtoMDriverOnly() == false)
                {
                    #region 起動機器IDが0かどうか
                    // The stored ID must still match an existing controller row. ID 0 or a deleted
                    // controller fails here.
                    if (T_ConnectPLC.GetRow(
                            this.tmpTables.m_db.SystemAreaMachineID,
                            this.tmpTables.m_tConnectPLC) == null)
                    {
                        MessageManager.WarningMessage(
                            MMK.INPUT_VALUE_CHECK,
                            MMK.NOT_INPUT,
                            StringManager.GetString(SMK.SYSTEM_START_MACHINE));
                        this.MoveFocus("Machine");
                        return CollectCheckNumber.INPUT_CANCEL;
                    }
                    #endregion

                    #region 起動デバイスが空かどうか
                    if (this.tmpTables.m_db.SystemAreaDevice == "")
                    {
                        MessageManager.WarningMessage(
                            MMK.INPUT_VALUE_CHECK,
                            MMK.NOT_INPUT,
                            StringManager.GetString(SMK.SYSTEM_START_DEVICE));
                        this.MoveFocus("Device");
                        return CollectCheckNumber.INPUT_CANCEL;
                    }

                    ushort iInnerModel = 0;
                    string sDriverName = T_ConnectPLC.GetDriverName(
                        this.tmpTables.m_db.SystemAreaMachineID,
                        (System.Data.DataTable)this.tmpTables.m_tConnectPLC,
                        (System.Data.DataTable)this.tmpTables.m_tConnectDriver);
                    PDrvConPoint DrvConnectPoint = T_ConnectPLC.GetDrvConnectPoint(
                        this.tmpTables.m_db.SystemAreaMachineID,
                        this.tmpTables.m_db,
                        (System.Data.DataTable)this.tmpTables.m_tConnectPLC,
                        (System.Data.DataTable)this.tmpTables.m_tConnectDriver);
                    // The same check ResetCheckSysDev runs, but here a rejected device blocks
                    // registering. On success, iInnerModel receives the internal model for the
                    // device.
                    uint uiCheck = UnManageDLLCaller.GetAGPInternalModelW(
                        sDriverName,
                        DrvConnectPoint,
                        this.tmpTables.m_db.SystemAreaDevice,
                        ref iInnerModel);
                    // Any nonzero result from GetAGPInternalModelW rejects the device.
                    if (uiCheck != 0)
                    {
                        MessageManager.WarningMessage(
                            MMK.INPUT_VALUE_CHECK,
                            MMK.DEVICE_STRING_ERROR,
                            this.tmpTables.m_db.SystemAreaDevice);
                        this.MoveFocus("Device");
                        return CollectCheckNumber.UNABLE_OPEN_DLL;
                    }
                    // The ushort model is narrowed to short, so values above 32767 wrap. For
                    // example, 40000 is stored as -25536.
                    this.tmpTables.m_db.InternalModel = (short)iInnerModel;
                    #endregion
                }
                else
                {
                    // These values mirror the empty system selection, so nothing stale is written
                    // back by FinalizeDataTable.
                    this.tmpTables.m_db.SystemAreaMachineID = 0;
                    this.tmpTables.m_db.SystemAreaDevice = "";
                    this.tmpTables.m_db.InternalModel = 0;
                }
            }

            // Reached only when every check above passed, including any system-area reset or
            // InternalModel update that applied.
            return CollectCheckNumber.NORMAL_END;
        }

        /// <summary>
        /// Only "Machine" and "Device" are handled here. Other names leave the focus where it is.
        /// Focus inside the group editor goes through plcGroupEditControl.MoveFocus.
        /// </summary>
        private void MoveFocus(string szName)
        {
            // "Machine" focuses the system controller combo box, and "Device" focuses the system
            // device text box.
            if (szName == "Machine")
            {
                this.cbSysPLC.Focus();
            }
            else if (szName == "Device")
            {
                this.txtSysDevice.Focus();
            }
        }
    }
}
