/*
 * Lets the user pick a node, a machine under that node, a device address or symbol, a device count
 * and a data type, and exposes them as properties and change events. SetInitParameter must run
 * first: it binds the node combo to a copy of the node table, adds the machine table's columns,
 * then applies the given names, device text and type. A node change runs through cbNodeChange,
 * MakeMachineList and BindingMachineList, and ends in UpDateSymbolTextBox, which clears the device
 * text. Device edits run through UpdateDevice, whose count and read-only rules depend on FuncKind.
 * The flags upDatingNodeList, upDatingMachineTable and nonExistNode stop handlers from reacting
 * while lists are rebuilt.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Globalization;
using ObsaTia.Class;
using ObsaTia.Data;
using APSTEnv;
using DradeVia.Symbol.Controls;
using VeldaLor.Interface;
using APSTLw;
using System.Data;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// Summary description for DeviceSetupCtrl.
	/// </summary>
	public class DeviceSetupCtrl : System.Windows.Forms.UserControl, VeldaLor.Interface.IVeldaLorDialogInit
    {
        private Lw lw = new Lw( "DeviceSetupCtrl" );
        private System.Windows.Forms.Label DeviceNameLabel;
        private System.Windows.Forms.Label NodeNameLabel;
        private System.Windows.Forms.Label IODeviceNameLabel;
        private System.Windows.Forms.Label DeviceNumberLabel;
        private System.Windows.Forms.NumericUpDown DeviceNumberUpDown;
        private System.Windows.Forms.Label DataTypeLabel;
        private System.Windows.Forms.Label AttentionForDiscontinuousLabel;
        private System.Windows.Forms.GroupBox DeviceSetupgroupBox;
        
        private SymbolEditTextBox DeviceNameEdit;
        /// <summary>
        /// Machine list for the current node, bound to cbMachine. Its "ID" and "Name" columns are
        /// added in SetInitParameter, so MakeMachineList and UpDateSymbolTextBox treat a column
        /// count of zero as "not set up yet" and do nothing.
        /// </summary>
        private DataTable m_dtTmpMachine = new DataTable();


        /// <summary>
        /// Copy of the node table plus the extra "no node" entry, bound to cbNode. It stays null
        /// until SetInitParameter runs; cbNode_DropDown checks for null, but RefreshNodeData and
        /// cbNode_Validated use it directly.
        /// </summary>
        private dummyDataTableManager dummyNodeProperty;

        /// <summary>
        /// True only inside RefreshNodeData; cbNodeChange returns at once while it is set.
        /// </summary>
        private bool upDatingNodeList = false;
        /// <summary>
        /// True only inside MakeMachineList; the machine combo's change and validate handlers
        /// return early while it is set.
        /// </summary>
        private bool upDatingMachineTable = false;


        /// <summary>
        /// Node ID resolved by the NodeName setter. It can hold E_ID.NONODEID or E_ID.NODEIDERROR,
        /// and it is read by the MachineName setter and SetInitParameter.
        /// </summary>
        private int m_NodeID = 0;

        /// <summary>
        /// Machine ID passed to the edit box. It is set by the MachineName setter and by
        /// MakeMachineList when the old ID is not in the new list.
        /// </summary>
        private int m_MachineID = -1;

        private AddNodeBtnCtrl addNodeBtnCtrl1;

        private DataTypeSelecter dataTypeSelecter1;
        private System.Windows.Forms.CheckBox SymbolNameAddchkBox;
        private System.Windows.Forms.CheckBox NodeNameAddchkBox;
        private  ComboBoxExForForm cbNode;
        private  ComboBoxExForForm cbMachine;

		/// <summary>
		/// Set by UpdateDeviceType to DEVICE or SIGNAL and exposed read-only through DEVICETYPE.
		/// </summary>
		eDEVICETYPE deviceType = eDEVICETYPE.SIGNAL;

        /// <summary>
        /// Combo values captured on Enter. The Validated handlers compare against them to decide
        /// whether the node or machine really changed.
        /// </summary>
        private Object objOldcbNode             = null;
        private Object objOldcbMachine          = null;
        /// <summary>
        /// True while cbNode shows a node name that has no matching node. It blocks cbNodeChange
        /// and ReBidingNodeDataTable, and it disables symbol and address input in
        /// UpDateSymbolTextBox.
        /// </summary>
        private bool   nonExistNode             = false;

        /// <summary>
        /// Last count assigned through DeviceNumber, clamped to the spinner range. It is the value
        /// restored when a read-only change is reverted or when parsing fails.
        /// </summary>
        private decimal decimalOldDeviceNum     = 1;
        /// <summary>
        /// Guards DeviceNumberUpDown_ValueChanged. It starts false, so the first spinner change is
        /// never reverted.
        /// </summary>
        private bool   m_bNumUpdown             = false;

        /// <summary>
        /// Set by the device name edit handlers and cleared by SetDeviceTypeAndNumber, so type and
        /// count are pulled from the edit box at most once per edit.
        /// </summary>
        private bool m_bEditDevice = false;

        /// <summary>
        /// Written only through FuncKind. It selects the one-shot, logging or recipe rules in
        /// SetDeviceTypeAndNumber and UpdateDeviceNumberAndType.
        /// </summary>
        private VeldaLor.OCXDefine.tagFunctionKindEnum m_FuncKind;

        /// <summary>
        /// Prohibited characters stored as one-character strings, filled in InitializeString and
        /// searched by txtSymbolName_Validating.
        /// </summary>
        private ArrayList UnManage = new ArrayList();


        #region イベント
        /// <summary>
        /// Raised with a null sender whenever the logging or recipe rules lock the count for a type
        /// other than text.
        /// </summary>
        public event EventHandler DeviceNumberChanged;
        /// <summary>
        /// Raised at the end of every UpdateDeviceType call.
        /// </summary>
        public event EventHandler SymbolTextChanged;
        /// <summary>
        /// Raised from the symbol-add checkbox Click, with the checkbox as sender.
        /// </summary>
        public event EventHandler SymbolAddCheckedChanged;
        /// <summary>
        /// Raised from the node-name-add checkbox Click, with the checkbox as sender.
        /// </summary>
        public event EventHandler NodeNameAddCheckedChanged;
 
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region 初期化処理
        /// <summary>
        /// The child controls must exist before labels are localized and handlers are attached, so
        /// InitializeComponent runs first.
        /// </summary>
        public DeviceSetupCtrl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Each call appends the prohibited characters to UnManage again; the duplicates do not
            // change the Contains check used during validation.
            InitializeString();

            // Attaches the handlers that the designer code does not wire.
            InitializeControls();

            InitializeDataBindings();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Only managed components are released, and only when called from Dispose rather than
            // from a finalizer.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        #pragma warning disable 1591
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceSetupCtrl));
            this.DeviceNameEdit = new DradeVia.Symbol.Controls.SymbolEditTextBox();
            this.DeviceNameLabel = new System.Windows.Forms.Label();
            this.NodeNameLabel = new System.Windows.Forms.Label();
            this.IODeviceNameLabel = new System.Windows.Forms.Label();
            this.DeviceNumberLabel = new System.Windows.Forms.Label();
            this.DeviceNumberUpDown = new System.Windows.Forms.NumericUpDown();
            this.DataTypeLabel = new System.Windows.Forms.Label();
            this.AttentionForDiscontinuousLabel = new System.Windows.Forms.Label();
            this.DeviceSetupgroupBox = new System.Windows.Forms.GroupBox();
            this.cbMachine = new VeldaLor.Dialog.Controls.ComboBoxExForForm();
            this.cbNode = new VeldaLor.Dialog.Controls.ComboBoxExForForm();
            this.NodeNameAddchkBox = new System.Windows.Forms.CheckBox();
            this.SymbolNameAddchkBox = new System.Windows.Forms.CheckBox();
            this.dataTypeSelecter1 = new VeldaLor.Dialog.Controls.DataTypeSelecter();
            this.addNodeBtnCtrl1 = new VeldaLor.Dialog.Controls.AddNodeBtnCtrl();
            ((System.ComponentModel.ISupportInitialize)(this.DeviceNumberUpDown)).BeginInit();
            this.DeviceSetupgroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // DeviceNameEdit
            // 
            this.DeviceNameEdit.AccessibleDescription = resources.GetString("DeviceNameEdit.AccessibleDescription");
            this.DeviceNameEdit.AccessibleName = resources.GetString("DeviceNameEdit.AccessibleName");
            this.DeviceNameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeviceNameEdit.Anchor")));
            this.DeviceNameEdit.AutoRegularAddress = true;
            this.DeviceNameEdit.AutoScroll = ((bool)(resources.GetObject("DeviceNameEdit.AutoScroll")));
            this.DeviceNameEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("DeviceNameEdit.AutoScrollMargin")));
            this.DeviceNameEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("DeviceNameEdit.AutoScrollMinSize")));
            this.DeviceNameEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DeviceNameEdit.BackgroundImage")));
            this.DeviceNameEdit.DataType = ((short)(2));
            this.DeviceNameEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeviceNameEdit.Dock")));
            this.DeviceNameEdit.Enabled = ((bool)(resources.GetObject("DeviceNameEdit.Enabled")));
            this.DeviceNameEdit.Font = ((System.Drawing.Font)(resources.GetObject("DeviceNameEdit.Font")));
            this.DeviceNameEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeviceNameEdit.ImeMode")));
            this.DeviceNameEdit.InputLimitation = DradeVia.Symbol.Controls.DeviceAndSymbolInputLimitation.ALL;
            this.DeviceNameEdit.Location = ((System.Drawing.Point)(resources.GetObject("DeviceNameEdit.Location")));
            this.DeviceNameEdit.MachineID = -2;
            this.DeviceNameEdit.Name = "DeviceNameEdit";
            this.DeviceNameEdit.NodeID = -1;
            this.DeviceNameEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeviceNameEdit.RightToLeft")));
            this.DeviceNameEdit.Size = ((System.Drawing.Size)(resources.GetObject("DeviceNameEdit.Size")));
            this.DeviceNameEdit.TabIndex = ((int)(resources.GetObject("DeviceNameEdit.TabIndex")));
            this.DeviceNameEdit.ToolTipActive = true;
            this.DeviceNameEdit.Visible = ((bool)(resources.GetObject("DeviceNameEdit.Visible")));
            this.DeviceNameEdit.SymbolTextChanged += new System.EventHandler(this.DeviceNameEdit_DeviceSymbolEdited);
            this.DeviceNameEdit.Validating += new System.ComponentModel.CancelEventHandler(this.txtSymbolName_Validating);
            this.DeviceNameEdit.TextEdited += new System.EventHandler(this.DeviceNameEdit_DeviceSymbolEdited);
            this.DeviceNameEdit.AddressButtonClicked += new System.EventHandler(this.DeviceNameEdit_AddressButtonClicked);
            // 
            // DeviceNameLabel
            // 
            this.DeviceNameLabel.AccessibleDescription = resources.GetString("DeviceNameLabel.AccessibleDescription");
            this.DeviceNameLabel.AccessibleName = resources.GetString("DeviceNameLabel.AccessibleName");
            this.DeviceNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeviceNameLabel.Anchor")));
            this.DeviceNameLabel.AutoSize = ((bool)(resources.GetObject("DeviceNameLabel.AutoSize")));
            this.DeviceNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeviceNameLabel.Dock")));
            this.DeviceNameLabel.Enabled = ((bool)(resources.GetObject("DeviceNameLabel.Enabled")));
            this.DeviceNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("DeviceNameLabel.Font")));
            this.DeviceNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("DeviceNameLabel.Image")));
            this.DeviceNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeviceNameLabel.ImageAlign")));
            this.DeviceNameLabel.ImageIndex = ((int)(resources.GetObject("DeviceNameLabel.ImageIndex")));
            this.DeviceNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeviceNameLabel.ImeMode")));
            this.DeviceNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("DeviceNameLabel.Location")));
            this.DeviceNameLabel.Name = "DeviceNameLabel";
            this.DeviceNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeviceNameLabel.RightToLeft")));
            this.DeviceNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("DeviceNameLabel.Size")));
            this.DeviceNameLabel.TabIndex = ((int)(resources.GetObject("DeviceNameLabel.TabIndex")));
            this.DeviceNameLabel.Text = resources.GetString("DeviceNameLabel.Text");
            this.DeviceNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeviceNameLabel.TextAlign")));
            this.DeviceNameLabel.Visible = ((bool)(resources.GetObject("DeviceNameLabel.Visible")));
            // 
            // NodeNameLabel
            // 
            this.NodeNameLabel.AccessibleDescription = resources.GetString("NodeNameLabel.AccessibleDescription");
            this.NodeNameLabel.AccessibleName = resources.GetString("NodeNameLabel.AccessibleName");
            this.NodeNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NodeNameLabel.Anchor")));
            this.NodeNameLabel.AutoSize = ((bool)(resources.GetObject("NodeNameLabel.AutoSize")));
            this.NodeNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NodeNameLabel.Dock")));
            this.NodeNameLabel.Enabled = ((bool)(resources.GetObject("NodeNameLabel.Enabled")));
            this.NodeNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("NodeNameLabel.Font")));
            this.NodeNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("NodeNameLabel.Image")));
            this.NodeNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameLabel.ImageAlign")));
            this.NodeNameLabel.ImageIndex = ((int)(resources.GetObject("NodeNameLabel.ImageIndex")));
            this.NodeNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NodeNameLabel.ImeMode")));
            this.NodeNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("NodeNameLabel.Location")));
            this.NodeNameLabel.Name = "NodeNameLabel";
            this.NodeNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NodeNameLabel.RightToLeft")));
            this.NodeNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("NodeNameLabel.Size")));
            this.NodeNameLabel.TabIndex = ((int)(resources.GetObject("NodeNameLabel.TabIndex")));
            this.NodeNameLabel.Text = resources.GetString("NodeNameLabel.Text");
            this.NodeNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameLabel.TextAlign")));
            this.NodeNameLabel.Visible = ((bool)(resources.GetObject("NodeNameLabel.Visible")));
            // 
            // IODeviceNameLabel
            // 
            this.IODeviceNameLabel.AccessibleDescription = resources.GetString("IODeviceNameLabel.AccessibleDescription");
            this.IODeviceNameLabel.AccessibleName = resources.GetString("IODeviceNameLabel.AccessibleName");
            this.IODeviceNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("IODeviceNameLabel.Anchor")));
            this.IODeviceNameLabel.AutoSize = ((bool)(resources.GetObject("IODeviceNameLabel.AutoSize")));
            this.IODeviceNameLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("IODeviceNameLabel.Dock")));
            this.IODeviceNameLabel.Enabled = ((bool)(resources.GetObject("IODeviceNameLabel.Enabled")));
            this.IODeviceNameLabel.Font = ((System.Drawing.Font)(resources.GetObject("IODeviceNameLabel.Font")));
            this.IODeviceNameLabel.Image = ((System.Drawing.Image)(resources.GetObject("IODeviceNameLabel.Image")));
            this.IODeviceNameLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("IODeviceNameLabel.ImageAlign")));
            this.IODeviceNameLabel.ImageIndex = ((int)(resources.GetObject("IODeviceNameLabel.ImageIndex")));
            this.IODeviceNameLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("IODeviceNameLabel.ImeMode")));
            this.IODeviceNameLabel.Location = ((System.Drawing.Point)(resources.GetObject("IODeviceNameLabel.Location")));
            this.IODeviceNameLabel.Name = "IODeviceNameLabel";
            this.IODeviceNameLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("IODeviceNameLabel.RightToLeft")));
            this.IODeviceNameLabel.Size = ((System.Drawing.Size)(resources.GetObject("IODeviceNameLabel.Size")));
            this.IODeviceNameLabel.TabIndex = ((int)(resources.GetObject("IODeviceNameLabel.TabIndex")));
            this.IODeviceNameLabel.Text = resources.GetString("IODeviceNameLabel.Text");
            this.IODeviceNameLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("IODeviceNameLabel.TextAlign")));
            this.IODeviceNameLabel.Visible = ((bool)(resources.GetObject("IODeviceNameLabel.Visible")));
            // 
            // DeviceNumberLabel
            // 
            this.DeviceNumberLabel.AccessibleDescription = resources.GetString("DeviceNumberLabel.AccessibleDescription");
            this.DeviceNumberLabel.AccessibleName = resources.GetString("DeviceNumberLabel.AccessibleName");
            this.DeviceNumberLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeviceNumberLabel.Anchor")));
            this.DeviceNumberLabel.AutoSize = ((bool)(resources.GetObject("DeviceNumberLabel.AutoSize")));
            this.DeviceNumberLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeviceNumberLabel.Dock")));
            this.DeviceNumberLabel.Enabled = ((bool)(resources.GetObject("DeviceNumberLabel.Enabled")));
            this.DeviceNumberLabel.Font = ((System.Drawing.Font)(resources.GetObject("DeviceNumberLabel.Font")));
            this.DeviceNumberLabel.Image = ((System.Drawing.Image)(resources.GetObject("DeviceNumberLabel.Image")));
            this.DeviceNumberLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeviceNumberLabel.ImageAlign")));
            this.DeviceNumberLabel.ImageIndex = ((int)(resources.GetObject("DeviceNumberLabel.ImageIndex")));
            this.DeviceNumberLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeviceNumberLabel.ImeMode")));
            this.DeviceNumberLabel.Location = ((System.Drawing.Point)(resources.GetObject("DeviceNumberLabel.Location")));
            this.DeviceNumberLabel.Name = "DeviceNumberLabel";
            this.DeviceNumberLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeviceNumberLabel.RightToLeft")));
            this.DeviceNumberLabel.Size = ((System.Drawing.Size)(resources.GetObject("DeviceNumberLabel.Size")));
            this.DeviceNumberLabel.TabIndex = ((int)(resources.GetObject("DeviceNumberLabel.TabIndex")));
            this.DeviceNumberLabel.Text = resources.GetString("DeviceNumberLabel.Text");
            this.DeviceNumberLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DeviceNumberLabel.TextAlign")));
            this.DeviceNumberLabel.Visible = ((bool)(resources.GetObject("DeviceNumberLabel.Visible")));
            // 
            // DeviceNumberUpDown
            // 
            this.DeviceNumberUpDown.AccessibleDescription = resources.GetString("DeviceNumberUpDown.AccessibleDescription");
            this.DeviceNumberUpDown.AccessibleName = resources.GetString("DeviceNumberUpDown.AccessibleName");
            this.DeviceNumberUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeviceNumberUpDown.Anchor")));
            this.DeviceNumberUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeviceNumberUpDown.Dock")));
            this.DeviceNumberUpDown.Enabled = ((bool)(resources.GetObject("DeviceNumberUpDown.Enabled")));
            this.DeviceNumberUpDown.Font = ((System.Drawing.Font)(resources.GetObject("DeviceNumberUpDown.Font")));
            this.DeviceNumberUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeviceNumberUpDown.ImeMode")));
            this.DeviceNumberUpDown.Location = ((System.Drawing.Point)(resources.GetObject("DeviceNumberUpDown.Location")));
            this.DeviceNumberUpDown.Maximum = new decimal(new int[] {
            65536,
            0,
            0,
            0});
            this.DeviceNumberUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DeviceNumberUpDown.Name = "DeviceNumberUpDown";
            this.DeviceNumberUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeviceNumberUpDown.RightToLeft")));
            this.DeviceNumberUpDown.Size = ((System.Drawing.Size)(resources.GetObject("DeviceNumberUpDown.Size")));
            this.DeviceNumberUpDown.TabIndex = ((int)(resources.GetObject("DeviceNumberUpDown.TabIndex")));
            this.DeviceNumberUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("DeviceNumberUpDown.TextAlign")));
            this.DeviceNumberUpDown.ThousandsSeparator = ((bool)(resources.GetObject("DeviceNumberUpDown.ThousandsSeparator")));
            this.DeviceNumberUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("DeviceNumberUpDown.UpDownAlign")));
            this.DeviceNumberUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DeviceNumberUpDown.Visible = ((bool)(resources.GetObject("DeviceNumberUpDown.Visible")));
            this.DeviceNumberUpDown.Validated += new System.EventHandler(this.DeviceNumberUpDown_Validated);
            this.DeviceNumberUpDown.ValueChanged += new System.EventHandler(this.DeviceNumberUpDown_ValueChanged);
            // 
            // DataTypeLabel
            // 
            this.DataTypeLabel.AccessibleDescription = resources.GetString("DataTypeLabel.AccessibleDescription");
            this.DataTypeLabel.AccessibleName = resources.GetString("DataTypeLabel.AccessibleName");
            this.DataTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DataTypeLabel.Anchor")));
            this.DataTypeLabel.AutoSize = ((bool)(resources.GetObject("DataTypeLabel.AutoSize")));
            this.DataTypeLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DataTypeLabel.Dock")));
            this.DataTypeLabel.Enabled = ((bool)(resources.GetObject("DataTypeLabel.Enabled")));
            this.DataTypeLabel.Font = ((System.Drawing.Font)(resources.GetObject("DataTypeLabel.Font")));
            this.DataTypeLabel.Image = ((System.Drawing.Image)(resources.GetObject("DataTypeLabel.Image")));
            this.DataTypeLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DataTypeLabel.ImageAlign")));
            this.DataTypeLabel.ImageIndex = ((int)(resources.GetObject("DataTypeLabel.ImageIndex")));
            this.DataTypeLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DataTypeLabel.ImeMode")));
            this.DataTypeLabel.Location = ((System.Drawing.Point)(resources.GetObject("DataTypeLabel.Location")));
            this.DataTypeLabel.Name = "DataTypeLabel";
            this.DataTypeLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DataTypeLabel.RightToLeft")));
            this.DataTypeLabel.Size = ((System.Drawing.Size)(resources.GetObject("DataTypeLabel.Size")));
            this.DataTypeLabel.TabIndex = ((int)(resources.GetObject("DataTypeLabel.TabIndex")));
            this.DataTypeLabel.Text = resources.GetString("DataTypeLabel.Text");
            this.DataTypeLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DataTypeLabel.TextAlign")));
            this.DataTypeLabel.Visible = ((bool)(resources.GetObject("DataTypeLabel.Visible")));
            // 
            // AttentionForDiscontinuousLabel
            // 
            this.AttentionForDiscontinuousLabel.AccessibleDescription = resources.GetString("AttentionForDiscontinuousLabel.AccessibleDescription");
            this.AttentionForDiscontinuousLabel.AccessibleName = resources.GetString("AttentionForDiscontinuousLabel.AccessibleName");
            this.AttentionForDiscontinuousLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AttentionForDiscontinuousLabel.Anchor")));
            this.AttentionForDiscontinuousLabel.AutoSize = ((bool)(resources.GetObject("AttentionForDiscontinuousLabel.AutoSize")));
            this.AttentionForDiscontinuousLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AttentionForDiscontinuousLabel.Dock")));
            this.AttentionForDiscontinuousLabel.Enabled = ((bool)(resources.GetObject("AttentionForDiscontinuousLabel.Enabled")));
            this.AttentionForDiscontinuousLabel.Font = ((System.Drawing.Font)(resources.GetObject("AttentionForDiscontinuousLabel.Font")));
            this.AttentionForDiscontinuousLabel.Image = ((System.Drawing.Image)(resources.GetObject("AttentionForDiscontinuousLabel.Image")));
            this.AttentionForDiscontinuousLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AttentionForDiscontinuousLabel.ImageAlign")));
            this.AttentionForDiscontinuousLabel.ImageIndex = ((int)(resources.GetObject("AttentionForDiscontinuousLabel.ImageIndex")));
            this.AttentionForDiscontinuousLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AttentionForDiscontinuousLabel.ImeMode")));
            this.AttentionForDiscontinuousLabel.Location = ((System.Drawing.Point)(resources.GetObject("AttentionForDiscontinuousLabel.Location")));
            this.AttentionForDiscontinuousLabel.Name = "AttentionForDiscontinuousLabel";
            this.AttentionForDiscontinuousLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AttentionForDiscontinuousLabel.RightToLeft")));
            this.AttentionForDiscontinuousLabel.Size = ((System.Drawing.Size)(resources.GetObject("AttentionForDiscontinuousLabel.Size")));
            this.AttentionForDiscontinuousLabel.TabIndex = ((int)(resources.GetObject("AttentionForDiscontinuousLabel.TabIndex")));
            this.AttentionForDiscontinuousLabel.Text = resources.GetString("AttentionForDiscontinuousLabel.Text");
            this.AttentionForDiscontinuousLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AttentionForDiscontinuousLabel.TextAlign")));
            this.AttentionForDiscontinuousLabel.Visible = ((bool)(resources.GetObject("AttentionForDiscontinuousLabel.Visible")));
            // 
            // DeviceSetupgroupBox
            // 
            this.DeviceSetupgroupBox.AccessibleDescription = resources.GetString("DeviceSetupgroupBox.AccessibleDescription");
            this.DeviceSetupgroupBox.AccessibleName = resources.GetString("DeviceSetupgroupBox.AccessibleName");
            this.DeviceSetupgroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DeviceSetupgroupBox.Anchor")));
            this.DeviceSetupgroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DeviceSetupgroupBox.BackgroundImage")));
            this.DeviceSetupgroupBox.Controls.Add(this.cbMachine);
            this.DeviceSetupgroupBox.Controls.Add(this.cbNode);
            this.DeviceSetupgroupBox.Controls.Add(this.NodeNameAddchkBox);
            this.DeviceSetupgroupBox.Controls.Add(this.SymbolNameAddchkBox);
            this.DeviceSetupgroupBox.Controls.Add(this.dataTypeSelecter1);
            this.DeviceSetupgroupBox.Controls.Add(this.addNodeBtnCtrl1);
            this.DeviceSetupgroupBox.Controls.Add(this.DeviceNameEdit);
            this.DeviceSetupgroupBox.Controls.Add(this.IODeviceNameLabel);
            this.DeviceSetupgroupBox.Controls.Add(this.DeviceNumberUpDown);
            this.DeviceSetupgroupBox.Controls.Add(this.AttentionForDiscontinuousLabel);
            this.DeviceSetupgroupBox.Controls.Add(this.DeviceNumberLabel);
            this.DeviceSetupgroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DeviceSetupgroupBox.Dock")));
            this.DeviceSetupgroupBox.Enabled = ((bool)(resources.GetObject("DeviceSetupgroupBox.Enabled")));
            this.DeviceSetupgroupBox.Font = ((System.Drawing.Font)(resources.GetObject("DeviceSetupgroupBox.Font")));
            this.DeviceSetupgroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DeviceSetupgroupBox.ImeMode")));
            this.DeviceSetupgroupBox.Location = ((System.Drawing.Point)(resources.GetObject("DeviceSetupgroupBox.Location")));
            this.DeviceSetupgroupBox.Name = "DeviceSetupgroupBox";
            this.DeviceSetupgroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DeviceSetupgroupBox.RightToLeft")));
            this.DeviceSetupgroupBox.Size = ((System.Drawing.Size)(resources.GetObject("DeviceSetupgroupBox.Size")));
            this.DeviceSetupgroupBox.TabIndex = ((int)(resources.GetObject("DeviceSetupgroupBox.TabIndex")));
            this.DeviceSetupgroupBox.TabStop = false;
            this.DeviceSetupgroupBox.Text = resources.GetString("DeviceSetupgroupBox.Text");
            this.DeviceSetupgroupBox.Visible = ((bool)(resources.GetObject("DeviceSetupgroupBox.Visible")));
            // 
            // cbMachine
            // 
            this.cbMachine.AccessibleDescription = resources.GetString("cbMachine.AccessibleDescription");
            this.cbMachine.AccessibleName = resources.GetString("cbMachine.AccessibleName");
            this.cbMachine.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbMachine.Anchor")));
            this.cbMachine.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbMachine.BackgroundImage")));
            this.cbMachine.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbMachine.Dock")));
            this.cbMachine.Enabled = ((bool)(resources.GetObject("cbMachine.Enabled")));
            this.cbMachine.Font = ((System.Drawing.Font)(resources.GetObject("cbMachine.Font")));
            this.cbMachine.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbMachine.ImeMode")));
            this.cbMachine.IntegralHeight = ((bool)(resources.GetObject("cbMachine.IntegralHeight")));
            this.cbMachine.ItemHeight = ((int)(resources.GetObject("cbMachine.ItemHeight")));
            this.cbMachine.Location = ((System.Drawing.Point)(resources.GetObject("cbMachine.Location")));
            this.cbMachine.MaxDropDownItems = ((int)(resources.GetObject("cbMachine.MaxDropDownItems")));
            this.cbMachine.MaxLength = ((int)(resources.GetObject("cbMachine.MaxLength")));
            this.cbMachine.Name = "cbMachine";
            this.cbMachine.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbMachine.RightToLeft")));
            this.cbMachine.Size = ((System.Drawing.Size)(resources.GetObject("cbMachine.Size")));
            this.cbMachine.TabIndex = ((int)(resources.GetObject("cbMachine.TabIndex")));
            this.cbMachine.Text = resources.GetString("cbMachine.Text");
            this.cbMachine.Visible = ((bool)(resources.GetObject("cbMachine.Visible")));
            this.cbMachine.Validated += new System.EventHandler(this.cbMachine_Validated);
            this.cbMachine.SelectedValueChanged += new System.EventHandler(this.cbMachine_SelectedValueChanged);
            this.cbMachine.Enter += new System.EventHandler(this.cbMachine_Enter);
            // 
            // cbNode
            // 
            this.cbNode.AccessibleDescription = resources.GetString("cbNode.AccessibleDescription");
            this.cbNode.AccessibleName = resources.GetString("cbNode.AccessibleName");
            this.cbNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbNode.Anchor")));
            this.cbNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbNode.BackgroundImage")));
            this.cbNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbNode.Dock")));
            this.cbNode.Enabled = ((bool)(resources.GetObject("cbNode.Enabled")));
            this.cbNode.Font = ((System.Drawing.Font)(resources.GetObject("cbNode.Font")));
            this.cbNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbNode.ImeMode")));
            this.cbNode.IntegralHeight = ((bool)(resources.GetObject("cbNode.IntegralHeight")));
            this.cbNode.ItemHeight = ((int)(resources.GetObject("cbNode.ItemHeight")));
            this.cbNode.Location = ((System.Drawing.Point)(resources.GetObject("cbNode.Location")));
            this.cbNode.MaxDropDownItems = ((int)(resources.GetObject("cbNode.MaxDropDownItems")));
            this.cbNode.MaxLength = ((int)(resources.GetObject("cbNode.MaxLength")));
            this.cbNode.Name = "cbNode";
            this.cbNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbNode.RightToLeft")));
            this.cbNode.Size = ((System.Drawing.Size)(resources.GetObject("cbNode.Size")));
            this.cbNode.TabIndex = ((int)(resources.GetObject("cbNode.TabIndex")));
            this.cbNode.Text = resources.GetString("cbNode.Text");
            this.cbNode.Visible = ((bool)(resources.GetObject("cbNode.Visible")));
            this.cbNode.Validated += new System.EventHandler(this.cbNode_Validated);
            this.cbNode.SelectedIndexChanged += new System.EventHandler(this.cbNode_SelectedValueChanged);
            this.cbNode.Enter += new System.EventHandler(this.cbNode_Enter);
            // 
            // NodeNameAddchkBox
            // 
            this.NodeNameAddchkBox.AccessibleDescription = resources.GetString("NodeNameAddchkBox.AccessibleDescription");
            this.NodeNameAddchkBox.AccessibleName = resources.GetString("NodeNameAddchkBox.AccessibleName");
            this.NodeNameAddchkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("NodeNameAddchkBox.Anchor")));
            this.NodeNameAddchkBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("NodeNameAddchkBox.Appearance")));
            this.NodeNameAddchkBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("NodeNameAddchkBox.BackgroundImage")));
            this.NodeNameAddchkBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameAddchkBox.CheckAlign")));
            this.NodeNameAddchkBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("NodeNameAddchkBox.Dock")));
            this.NodeNameAddchkBox.Enabled = ((bool)(resources.GetObject("NodeNameAddchkBox.Enabled")));
            this.NodeNameAddchkBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("NodeNameAddchkBox.FlatStyle")));
            this.NodeNameAddchkBox.Font = ((System.Drawing.Font)(resources.GetObject("NodeNameAddchkBox.Font")));
            this.NodeNameAddchkBox.Image = ((System.Drawing.Image)(resources.GetObject("NodeNameAddchkBox.Image")));
            this.NodeNameAddchkBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameAddchkBox.ImageAlign")));
            this.NodeNameAddchkBox.ImageIndex = ((int)(resources.GetObject("NodeNameAddchkBox.ImageIndex")));
            this.NodeNameAddchkBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("NodeNameAddchkBox.ImeMode")));
            this.NodeNameAddchkBox.Location = ((System.Drawing.Point)(resources.GetObject("NodeNameAddchkBox.Location")));
            this.NodeNameAddchkBox.Name = "NodeNameAddchkBox";
            this.NodeNameAddchkBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("NodeNameAddchkBox.RightToLeft")));
            this.NodeNameAddchkBox.Size = ((System.Drawing.Size)(resources.GetObject("NodeNameAddchkBox.Size")));
            this.NodeNameAddchkBox.TabIndex = ((int)(resources.GetObject("NodeNameAddchkBox.TabIndex")));
            this.NodeNameAddchkBox.Text = resources.GetString("NodeNameAddchkBox.Text");
            this.NodeNameAddchkBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("NodeNameAddchkBox.TextAlign")));
            this.NodeNameAddchkBox.Visible = ((bool)(resources.GetObject("NodeNameAddchkBox.Visible")));
            this.NodeNameAddchkBox.Click += new System.EventHandler(this.NodeNameAddchkBox_Click);
            this.NodeNameAddchkBox.VisibleChanged += new System.EventHandler(this.NodeNameAddchkBox_VisibleChanged);
            // 
            // SymbolNameAddchkBox
            // 
            this.SymbolNameAddchkBox.AccessibleDescription = resources.GetString("SymbolNameAddchkBox.AccessibleDescription");
            this.SymbolNameAddchkBox.AccessibleName = resources.GetString("SymbolNameAddchkBox.AccessibleName");
            this.SymbolNameAddchkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SymbolNameAddchkBox.Anchor")));
            this.SymbolNameAddchkBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("SymbolNameAddchkBox.Appearance")));
            this.SymbolNameAddchkBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("SymbolNameAddchkBox.BackgroundImage")));
            this.SymbolNameAddchkBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SymbolNameAddchkBox.CheckAlign")));
            this.SymbolNameAddchkBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SymbolNameAddchkBox.Dock")));
            this.SymbolNameAddchkBox.Enabled = ((bool)(resources.GetObject("SymbolNameAddchkBox.Enabled")));
            this.SymbolNameAddchkBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("SymbolNameAddchkBox.FlatStyle")));
            this.SymbolNameAddchkBox.Font = ((System.Drawing.Font)(resources.GetObject("SymbolNameAddchkBox.Font")));
            this.SymbolNameAddchkBox.Image = ((System.Drawing.Image)(resources.GetObject("SymbolNameAddchkBox.Image")));
            this.SymbolNameAddchkBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SymbolNameAddchkBox.ImageAlign")));
            this.SymbolNameAddchkBox.ImageIndex = ((int)(resources.GetObject("SymbolNameAddchkBox.ImageIndex")));
            this.SymbolNameAddchkBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SymbolNameAddchkBox.ImeMode")));
            this.SymbolNameAddchkBox.Location = ((System.Drawing.Point)(resources.GetObject("SymbolNameAddchkBox.Location")));
            this.SymbolNameAddchkBox.Name = "SymbolNameAddchkBox";
            this.SymbolNameAddchkBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SymbolNameAddchkBox.RightToLeft")));
            this.SymbolNameAddchkBox.Size = ((System.Drawing.Size)(resources.GetObject("SymbolNameAddchkBox.Size")));
            this.SymbolNameAddchkBox.TabIndex = ((int)(resources.GetObject("SymbolNameAddchkBox.TabIndex")));
            this.SymbolNameAddchkBox.Text = resources.GetString("SymbolNameAddchkBox.Text");
            this.SymbolNameAddchkBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SymbolNameAddchkBox.TextAlign")));
            this.SymbolNameAddchkBox.Visible = ((bool)(resources.GetObject("SymbolNameAddchkBox.Visible")));
            this.SymbolNameAddchkBox.Click += new System.EventHandler(this.SymbolNameAddchkBox_Click);
            // 
            // dataTypeSelecter1
            // 
            this.dataTypeSelecter1.AccessibleDescription = resources.GetString("dataTypeSelecter1.AccessibleDescription");
            this.dataTypeSelecter1.AccessibleName = resources.GetString("dataTypeSelecter1.AccessibleName");
            this.dataTypeSelecter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dataTypeSelecter1.Anchor")));
            this.dataTypeSelecter1.AutoScroll = ((bool)(resources.GetObject("dataTypeSelecter1.AutoScroll")));
            this.dataTypeSelecter1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dataTypeSelecter1.AutoScrollMargin")));
            this.dataTypeSelecter1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dataTypeSelecter1.AutoScrollMinSize")));
            this.dataTypeSelecter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dataTypeSelecter1.BackgroundImage")));
            this.dataTypeSelecter1.DeviceType = VeldaLor.OCXDefine.tagDeviceTypeEnum.UNDEFINED;
            this.dataTypeSelecter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dataTypeSelecter1.Dock")));
            this.dataTypeSelecter1.Enabled = ((bool)(resources.GetObject("dataTypeSelecter1.Enabled")));
            this.dataTypeSelecter1.Font = ((System.Drawing.Font)(resources.GetObject("dataTypeSelecter1.Font")));
            this.dataTypeSelecter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dataTypeSelecter1.ImeMode")));
            this.dataTypeSelecter1.Location = ((System.Drawing.Point)(resources.GetObject("dataTypeSelecter1.Location")));
            this.dataTypeSelecter1.Name = "dataTypeSelecter1";
            this.dataTypeSelecter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dataTypeSelecter1.RightToLeft")));
            this.dataTypeSelecter1.Size = ((System.Drawing.Size)(resources.GetObject("dataTypeSelecter1.Size")));
            this.dataTypeSelecter1.TabIndex = ((int)(resources.GetObject("dataTypeSelecter1.TabIndex")));
            this.dataTypeSelecter1.Visible = ((bool)(resources.GetObject("dataTypeSelecter1.Visible")));
            this.dataTypeSelecter1.DataTypeTextEdited += new VeldaLor.Dialog.Controls.SendValueEventHandler(this.ucSymbolEditTextBox_DataTypeTextEdited);
            // 
            // addNodeBtnCtrl1
            // 
            this.addNodeBtnCtrl1.AccessibleDescription = resources.GetString("addNodeBtnCtrl1.AccessibleDescription");
            this.addNodeBtnCtrl1.AccessibleName = resources.GetString("addNodeBtnCtrl1.AccessibleName");
            this.addNodeBtnCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("addNodeBtnCtrl1.Anchor")));
            this.addNodeBtnCtrl1.AutoScroll = ((bool)(resources.GetObject("addNodeBtnCtrl1.AutoScroll")));
            this.addNodeBtnCtrl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("addNodeBtnCtrl1.AutoScrollMargin")));
            this.addNodeBtnCtrl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("addNodeBtnCtrl1.AutoScrollMinSize")));
            this.addNodeBtnCtrl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("addNodeBtnCtrl1.BackgroundImage")));
            this.addNodeBtnCtrl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("addNodeBtnCtrl1.Dock")));
            this.addNodeBtnCtrl1.Enabled = ((bool)(resources.GetObject("addNodeBtnCtrl1.Enabled")));
            this.addNodeBtnCtrl1.Font = ((System.Drawing.Font)(resources.GetObject("addNodeBtnCtrl1.Font")));
            this.addNodeBtnCtrl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("addNodeBtnCtrl1.ImeMode")));
            this.addNodeBtnCtrl1.Location = ((System.Drawing.Point)(resources.GetObject("addNodeBtnCtrl1.Location")));
            this.addNodeBtnCtrl1.Name = "addNodeBtnCtrl1";
            this.addNodeBtnCtrl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("addNodeBtnCtrl1.RightToLeft")));
            this.addNodeBtnCtrl1.Size = ((System.Drawing.Size)(resources.GetObject("addNodeBtnCtrl1.Size")));
            this.addNodeBtnCtrl1.TabIndex = ((int)(resources.GetObject("addNodeBtnCtrl1.TabIndex")));
            this.addNodeBtnCtrl1.Visible = ((bool)(resources.GetObject("addNodeBtnCtrl1.Visible")));
            // 
            // DeviceSetupCtrl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.DeviceNameLabel);
            this.Controls.Add(this.NodeNameLabel);
            this.Controls.Add(this.DataTypeLabel);
            this.Controls.Add(this.DeviceSetupgroupBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "DeviceSetupCtrl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            ((System.ComponentModel.ISupportInitialize)(this.DeviceNumberUpDown)).EndInit();
            this.DeviceSetupgroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #pragma warning restore 1591
        #endregion
		/// 言語切替時、文字列を言語に合わせて切り替えを行います。。
        public void InitializeString()
        {
            // Every caption comes from RemoteStringManager by key, which overwrites the texts
            // loaded from the resource file in InitializeComponent.
            DeviceNameLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.DeviceName");            
            NodeNameLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.NodeName");
            IODeviceNameLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.IODeviceName");
            DeviceNumberLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.DeviceNumber");
            DataTypeLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.DataType");
            AttentionForDiscontinuousLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.AttentionForDiscontinuous");
            DeviceSetupgroupBox.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.DeviceSetup");
            SymbolNameAddchkBox.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.SymbolNameAddchkBox");
            NodeNameAddchkBox.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.NodeNameAddchkBox");

            // Each prohibited char is stored as a string because txtSymbolName_Validating looks up
            // one-character substrings; ArrayList.Contains would never match a char against a
            // string.
            for (int i = 0; i < StringOperator.ProhibitionChar.Length; i++)
            {
                UnManage.Add(StringOperator.ProhibitionChar[i].ToString());
            }

        }

        /// <summary>
        /// コントロール初期化処理を行います。
        /// </summary>
        public void InitializeControls()
        {
            // After the add-node control raises its delegate, the node list is rebuilt and the
            // node selection is applied again.
            addNodeBtnCtrl1.NodeListUpdateDelegateEvent += new VeldaLor.Dialog.Controls.NodeListUpdateDelegate(this.OnNodeListUpdateEventHandler);

            // DropDown is wired here rather than in InitializeComponent. It rebinds the node table
            // before the list opens.
            cbNode.DropDown += new System.EventHandler(cbNode_DropDown);
        }

        /// <summary>
        /// データバインディングの初期化処理を行います。
        /// </summary>
        public void InitializeDataBindings()
        {
        }
        #endregion ;

		#region 公開メソッド

        /// <summary>
        /// 外部にアクセスする用途のメソッドです。。
        /// </summary>
        /// <param name="node_name">ノード名称</param>
        /// <param name="machine_name">ソフト名称</param>
        /// <param name="device_name">デバイス名称</param>
        /// <param name="device_type">仕様デバイスタイプ</param>
        public void SetInitParameter(string node_name, string machine_name, string device_name, short device_type)
        {
            // Does nothing before the table manager is initialized; in that case the combos are
            // never bound and the other handlers return early on their empty ValueMember checks.
            if (TableManager.IsInitialized == false)
            {
				// Combos stay unbound and the machine table keeps no columns, so the later guards
				// on ValueMember and column count keep the control inert.
				return;
			}

        #region データテーブルの動的生成
			
            #region ①ノード名称を設定するテーブルの設定を行います.

            //ダミーコードの作成
            dummyNodeProperty = new dummyDataTableManager(TableManager.NPJTables.NodeProperty);

            // Adds the extra entry that stands for "no node" to the dummy copy of the node table.
            dummyNodeProperty.AddNodeDummy();
            

            // The data source is bound before the members are set. Until ValueMember becomes
            // non-empty, cbNodeChange ignores selection changes that the binding raises.
            cbNode.DataSource = dummyNodeProperty.DummyTable;
            cbNode.DisplayMember = NodePropertyColumn.My.ToString();
            cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();
			
            #endregion



            #region ②伝送参加局名称を設定するテーブルの設定を行います。
            // Columns are added here, so this method must run only once per instance; a second
            // call would throw on the duplicate column names.
            m_dtTmpMachine.Columns.Add("ID"        , typeof(int));
            // The column names "ID" and "Name" are the ones that BindingMachineList and the
            // MachineName setter read.
            m_dtTmpMachine.Columns.Add("Name"      , typeof(string));

                        
           #endregion

        #endregion
			

            // NodeName must be set before MachineName, because the machine lookup and list use
            // m_NodeID set by the node setter.
            NodeName     = node_name;
            // With an unknown or empty name, the setter selects the first listed machine when the
            // list has rows.
            MachineName  = machine_name;

            // The edit box is given the resolved node and machine IDs so that it can interpret
            // addresses for that controller.
            DeviceNameEdit.NodeID          = m_NodeID   ;
            DeviceNameEdit.MachineID       = m_MachineID;


	 
			// Address validation is off when no node is selected.
			DeviceNameEdit.ValidatingEnabled = ! ( m_NodeID == (int)ObsaTia.Class.E_ID.NONODEID );

			DeviceNameEdit.NodeID          = m_NodeID   ;
            DeviceNameEdit.MachineID       = m_MachineID;
                        
	

            // Restricts the edit box's tag input to symbols before the device text is set.
            DeviceNameEdit.TagLimitation = SymbolEditTextBox.TagDeviceAndSymbolInputLimitation.SYMBOL;
            // Clears the device text and sets symbol and address input according to the current
            // node.
            UpDateSymbolTextBox();
			// The data type is set after UpDateSymbolTextBox, which clears the text, and before
			// the text itself.
			DeviceNameEdit.DataType		 = device_type;
            DeviceNameEdit.Text    = device_name                  ;
            
            // The same short value that is given to the edit box as DataType is cast to the
            // selector's device type enum.
            this.dataTypeSelecter1.DeviceType = (OCXDefine.tagDeviceTypeEnum)device_type;

            // Runs the device and signal kind and count rules once for the initial text, which
            // also raises SymbolTextChanged.
            UpdateDevice();
                            

        }
        
        #endregion


        #region イベントハンドラ
        private void DeviceNumberUpDown_ValueChanged(object sender, System.EventArgs e)
        {
            // Read-only does not stop programmatic or spin changes here, so any change after the
            // first is reverted to the last value set through DeviceNumber. m_bNumUpdown is false
            // only while that setter runs, letting its own assignment through.
            if (DeviceNumberUpDown.ReadOnly && m_bNumUpdown)
            {
                // Assigning the old value raises ValueChanged again. That nested call reverts to
                // the same value, which causes no further change, and then sets the flag.
                DeviceNumberUpDown.Value = decimalOldDeviceNum;
            }
            // Set after every change, so later spin or typed changes are reverted while read-only
            // until DeviceNumber next clears it.
            m_bNumUpdown = true;
        }

        #region 追加チェックボックス

        /// <summary>
        /// シンボル名称に局@ユニット@モジュール名称を強制追加するかどうかのチェックボックスを押したときの処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SymbolNameAddchkBox_Click(object sender, System.EventArgs e)
        {
            if (SymbolAddCheckedChanged != null)
            {
                SymbolAddCheckedChanged(sender, e);
            }
        }

        /// <summary>
        /// ノード名称を追加するかどうかのチェックボックスを押したときの処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NodeNameAddchkBox_Click(object sender, System.EventArgs e)
        {
            if (NodeNameAddCheckedChanged != null)
            {
                NodeNameAddCheckedChanged(sender, e);
            }
        }

        /// <summary>
        /// Nodeネーム追加チェックボックスの表示状態が変更された際発動します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NodeNameAddchkBox_VisibleChanged(object sender, System.EventArgs e)
        {
        }


        #endregion 追加チェックボックス

        #region コンボボックス

        /// <summary>
        /// 局名コンボボックスのドロップダウン時に発動します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbNode_DropDown(object sender, EventArgs e)
        {
            // Dropping the list leaves the not-found state and rebinds the real table, replacing
            // the temporary copy made by the NodeName setter.
            nonExistNode = false;
            // DummyTable is null until SetInitParameter has run; in that case the combo is left as
            // it is.
            if (dummyNodeProperty != null)
            {
                cbNode.DataSource = dummyNodeProperty.DummyTable;
            }
        }

        #endregion コンボボックス



        #region DeviceName制御

        /// <summary>
        /// デバイス名称が編集された時に発動します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceNameEdit_DeviceSymbolEdited(object sender, System.EventArgs e)
        {
            // The flag is left set, so the next Validating pass lets SetDeviceTypeAndNumber take
            // the type and count from the edit box.
            m_bEditDevice = true;
            UpdateDevice();
        }


        /// <summary>
        /// The address button both sets and consumes the flag at once, so a picked address updates
        /// type and count without waiting for validation.
        /// </summary>
        private void DeviceNameEdit_AddressButtonClicked(object sender, System.EventArgs e)
        {
            m_bEditDevice = true;

            SetDeviceTypeAndNumber();
            UpdateDevice();
        }
        #endregion 


        /// <summary>
        /// Takes type and count from the edit box only once per edit (m_bEditDevice is cleared on
        /// entry), and only for controllers that pass both the device and tag-type checks. Returns
        /// true when type or count changed so the caller can refresh.
        /// </summary>
        private bool SetDeviceTypeAndNumber()
        {
            // Stays false when the flag is already clear, when the controller check fails, or when
            // neither value changes.
            bool bUpdateDevice = false;
            if (m_bEditDevice)
            {
                m_bEditDevice = false;
                // The controller row is read by the edit box's MachineID, and the node row by that
                // controller's NodeID.
                T_ConnectPLC connectPLC = new T_ConnectPLC();
                connectPLC.SetRow(DeviceNameEdit.MachineID);
                if (T_ConnectPLC.IsPlcDeviceForAGP(connectPLC))
                {
                    T_NodeProperty t_NodeProperty = new T_NodeProperty();
                    t_NodeProperty.SetRow(connectPLC.NodeID);
                    // The DLL name, model, node type and tag data ID together decide whether this
                    // controller uses tag addressing; type and count are only synced for such
                    // controllers.
                    if (APSTManager.MDC.IsTagPLCType(connectPLC.DLLName, (ushort)connectPLC.MODEL, t_NodeProperty.NodeTypeEx, t_NodeProperty.TagDataID))
                    {
                        OCXDefine.tagDeviceTypeEnum deviceType = (OCXDefine.tagDeviceTypeEnum)DeviceNameEdit.DataType;
                        int deviceCount = DeviceNameEdit.ContinuousCount;
                        if (this.DeviceType != deviceType)
                        {
                            // Goes through the DeviceType property, which forwards the value to
                            // the data type selector.
                            this.DeviceType = deviceType;
                            bUpdateDevice = true;
                        }
                        if (this.DeviceNumber != deviceCount)
                        {
                            // Count is copied from the edit box only for one-shot use or text
                            // type; otherwise the user's count is kept.
                            if (IsOneShot || deviceType == OCXDefine.tagDeviceTypeEnum.TYPE_TXT)
                            {
                                // Goes through the DeviceNumber setter, which clamps the value to
                                // 1..65536 and writes it back to the edit box's ContinuousCount.
                                this.DeviceNumber = deviceCount;
                                bUpdateDevice = true;
                            }
                        }
                    }
                }
            }
            return bUpdateDevice;
        }

        /// <summary>
        /// Order matters: the device/signal kind and data-type group are set first, then count,
        /// read-only state and type are derived from the parsed symbol.
        /// </summary>
        private void UpdateDevice()
        {
            UpdateDeviceType();
            UpdateDeviceNumberAndType();
        }


        /// <summary>
        /// シンボルにシンボル文字を入力したときの処理です。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSymbolName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty name is accepted without a character check, and type and count are not
            // synced for it.
            if (DeviceNameEdit.Text == string.Empty)
            {
                return;
            }
            // Name checks run only when validation is enabled and the edit box does not already
            // report its text as correct; an empty text was accepted above without any check.
            if (DeviceNameEdit.ValidatingEnabled && DeviceNameEdit.IsCollect == false)
            {
                #region 特殊文字チェック
                for (int i = 0; i < DeviceNameEdit.Text.Length; i++)
                {
                    // Takes one character at a time as a string so that it can be matched against
                    // the string entries in UnManage.
                    string strTest = DeviceNameEdit.Text.Substring(i, 1);

                    // Any single character from the prohibited set rejects the name and keeps
                    // focus via e.Cancel.
                    if (this.UnManage.Contains(strTest))
                    {
                        MessageManager.InformationMessage(MMK.INPUT_VALUE_CHECK, MMK.TEXTVALUE_ERROR , StringManager.GetString( SMK.SYMBOLNAME) );
                        e.Cancel = true;
                        return;
                    }
                }
                #endregion 特殊文字チェック
                #region チェック
                // Runs a further name check through UnManageDLLCaller after the per-character scan
                // passes. Both failures show the same message.
                if (!UnManageDLLCaller.NameCheck(DeviceNameEdit.Text))
                {
                    MessageManager.InformationMessage(MMK.INPUT_VALUE_CHECK, MMK.TEXTVALUE_ERROR , StringManager.GetString( SMK.SYMBOLNAME) );
                    e.Cancel = true;
                    return;
                }
                #endregion
            }
            // Type and count are refreshed only after the text passes validation.
            if (!e.Cancel)
            {
                // A second UpdateDevice runs only when type or count actually changed.
                if (SetDeviceTypeAndNumber())
                {
                    UpdateDevice();
                }
            }
        }

        #region コンボボックス編集
        /// <summary>
        /// 局名の選択が変更されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbNode_SelectedValueChanged(object sender, EventArgs e)
        {
            // Passing true makes cbNodeChange also refresh the device edit box, which clears its
            // text.
            cbNodeChange(true);
        }

        /// <summary>
        /// 局名が変更されたときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbMachine_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Machine changes made while MakeMachineList rebuilds the table are ignored, so the
            // device text is cleared only for user or setter selections.
            if (upDatingMachineTable)
            {
                return;
            }

            UpDateSymbolTextBox();
        }
		
        /// <summary>
		/// 局名が変更されたときの処理の本体です。
		/// </summary>
		/// <param name="bChange">局名変更の真偽値</param>
        private void cbNodeChange(bool bChange)
        {
			// RefreshNodeData rebinds the node table; selection events raised by that rebinding
			// are ignored.
			if(upDatingNodeList)
			{
				return ;
			}
			// While a name with no matching node is shown, its placeholder row must not be treated
			// as a real selection.
			if(nonExistNode)
			{
				return ;
			}
			// SelectedValue is only meaningful once ValueMember has been set in SetInitParameter;
			// before that the change is ignored.
			if( cbNode.ValueMember != string.Empty && cbNode.SelectedValue != null)
			{
				// GetIntValue turns the bound SelectedValue into an int for comparison with
				// E_ID.NONODEID.
				int nodeID = TableManager.GetIntValue( cbNode.SelectedValue );
				
				MakeMachineList( nodeID );
				// A real node limits the machine combo to its list and disallows 8-bit and
				// date/time types; the "no node" entry allows free machine input and every type.
				if( nodeID != (int)ObsaTia.Class.E_ID.NONODEID )
				{
					// With a real node, the machine must come from the list rather than from typed
					// text.
					cbMachine.InputEnabled		= false;
					dataTypeSelecter1.CanSelect8BitAndDateTime = false;
					BindingMachineList(m_dtTmpMachine);
				}
				else
				{
					cbMachine.InputEnabled		= true;

					// The selector is also enabled here. For a real node, enabling is left to
					// UpdateDeviceNumberAndType.
					dataTypeSelecter1.Enabled   = true;
					dataTypeSelecter1.CanSelect8BitAndDateTime = true;
					// Unbinding leaves the DisplayMember and ValueMember from the last binding in
					// place, so the ValueMember check in UpDateSymbolTextBox still passes
					// afterwards.
					BindingMachineList(null);
				}
			}
			if(bChange)
			{
			// Called with false, the machine list is rebuilt but the device text is kept.
			UpDateSymbolTextBox();
			}
        }

        /// <summary>
        /// 伝送参加局リストを作成します。
        /// </summary>
        /// <param name="NodeID">局ID</param>
        private void MakeMachineList( object NodeID )
        {
            // Protects against calls made before the table manager is ready, such as from the
            // NodeName setter.
            if ( TableManager.IsInitialized == false)
            {
				return;
			}

            // Both conditions hold only after SetInitParameter has bound cbNode and added the
            // machine columns.
            if (cbNode.ValueMember != string.Empty && m_dtTmpMachine.Columns.Count > 0)
            {
				// Set while the machine table is rebuilt so cbMachine_SelectedValueChanged and
				// cbMachine_Validated do not react to the intermediate bindings.
				upDatingMachineTable = true;
				if( (int)NodeID == (int)ObsaTia.Class.E_ID.NONODEID)
				{
					// For the "no node" entry the rows are dropped while the table stays bound;
					// cbNodeChange then unbinds it through BindingMachineList(null).
					m_dtTmpMachine.Clear();
				}
				else
				{
					// Unbinding first keeps the combo from tracking rows while
					// MakeMachineRecordForSymbolSheet fills the table.
					BindingMachineList( null );

					// Fills m_dtTmpMachine with the machines of the given node while the combo is
					// unbound.
					T_ConnectPLC.MakeMachineRecordForSymbolSheet( m_dtTmpMachine , NodeID);
					// When the current machine ID is not in the new list the first entry is
					// chosen; with an empty list m_MachineID is left unchanged.
					if (!TableManager.IsContainValue(m_dtTmpMachine, 0, m_MachineID))
					{
						if (cbMachine.Items.Count > 0)
						{
							cbMachine.SelectedIndex = 0;
							m_MachineID = (int)cbMachine.SelectedValue;
						}
					}
					// 再フィールドバインディング
					BindingMachineList( m_dtTmpMachine );
				}
                
				// Cleared only on this path; no exception handling surrounds the rebuild.
				upDatingMachineTable = false;
            }
        }

        /// <summary>
        /// 伝送参加局リストConboBoxにデータをバインドします。
        /// </summary>
        /// <param name="table">データソース表</param> 
        private void BindingMachineList( DataTable table )
        {
			// A null table only clears the data source and keeps the previous display and value
			// members.
			if( table != null )
			{
				// The members must match the column names added to m_dtTmpMachine in
				// SetInitParameter.
				cbMachine.DisplayMember	 = "Name";
				cbMachine.ValueMember	 = "ID";
			}
			// A null table empties the machine list.
			cbMachine.DataSource		 = table ;
				
		}

        /// <summary>
        /// 局名リストテーブルを再構築します。
        /// </summary>
        private void RefreshNodeData()
        {
            // Suppresses cbNodeChange while the node table is copied and rebound.
            upDatingNodeList = true;

            // Refreshes the dummy copy from the current node table, then adds the "no node" entry
            // again, since the copy does not carry it.
            dummyNodeProperty.Copy(TableManager.NPJTables.NodeProperty);
            dummyNodeProperty.AddNodeDummy();
            // Skipped while a name with no matching node is displayed; see ReBidingNodeDataTable.
            ReBidingNodeDataTable();

            upDatingNodeList = false;
            
        }

        /// <summary>
        /// 局名テーブルを、再構築し再バインディングします。
        /// </summary>
        private void ReBidingNodeDataTable()
        {
            // While a not-found node name is displayed, rebinding is skipped so the temporary
            // table and its text stay visible.
            if (!nonExistNode)
            {
                // Clearing the source first makes the combo reload its items even when DummyTable
                // is the same table object as before.
                cbNode.DataSource = null;
                cbNode.DataSource = dummyNodeProperty.DummyTable;
                cbNode.DisplayMember = NodePropertyColumn.My.ToString();
                cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();
            }
		}


        /// <summary>
        /// デバイスユニットの名称を変更したときの処理です。
        /// </summary>
        private void UpDateSymbolTextBox()
        {
		    // Before the table manager is ready, the edit box keeps its current input state.
		    if(TableManager.IsInitialized == false)
			{
				return ;
			}

            // All three conditions together mean that SetInitParameter has run and the machine
            // combo has been bound at least once.
            if( cbNode.ValueMember != string.Empty && cbMachine.ValueMember != string.Empty && m_dtTmpMachine.Columns.Count > 0 )
            {
				if( (int)cbNode.SelectedValue != (int)ObsaTia.Class.E_ID.NONODEID )
				{
					// A real node turns address validation on and points the edit box at the
					// selected node and machine IDs.
					DeviceNameEdit.ValidatingEnabled = true;

					DeviceNameEdit.NodeID		   = (int)cbNode.SelectedValue;
					DeviceNameEdit.MachineID	   = (int)cbMachine.SelectedValue;
				}
				else
				{
					// With "no node", the edit box keeps its previous node and machine IDs, and
					// only validation is turned off.
					DeviceNameEdit.ValidatingEnabled = false;
				}

				// Changing node or machine always clears the device text, since an address belongs
				// to one controller.
				DeviceNameEdit.Text = "";
				if (nonExistNode)
				{
                    DeviceNameEdit.SymbolInputEnabled = false;
                    DeviceNameEdit.AddressInputEnabled = false;
				}
				else
				{
					// Symbol and address input are allowed only for a real node; "no node" gives
					// free text with both disabled.
					DeviceNameEdit.SymbolInputEnabled =  (int)cbNode.SelectedValue != (int)ObsaTia.Class.E_ID.NONODEID;                    
					DeviceNameEdit.AddressInputEnabled = (int)cbNode.SelectedValue != (int)ObsaTia.Class.E_ID.NONODEID;                    
				}
            }
            else
            {
                // Before setup completes, the edit box accepts neither symbols nor addresses.
                DeviceNameEdit.SymbolInputEnabled = false;
                DeviceNameEdit.AddressInputEnabled = false;
            }

            // Passes the edit box's direct device string and the selected machine value to the
            // selector. This also runs when the guards above skip everything else.
            dataTypeSelecter1.SetCharColor(DeviceNameEdit.DirectDeviceString, cbMachine.SelectedValue);

        }

        /// <summary>
        /// デバイスタイプを設定します。
        /// </summary>
        private void UpdateDeviceType()
        {
            // A real node decides between device and signal from the symbol state; the "no node"
            // entry is always treated as a signal.
            int nodeID = TableManager.GetIntValue(cbNode.SelectedValue);
            if (nodeID != (int)ObsaTia.Class.E_ID.NONODEID)
            {
                T_Symbol columns = new T_Symbol();
                // Only a symbol state of DEVICE counts as a device; tag, finder and other states
                // all fall under SIGNAL.
                if (DeviceNameEdit.GetDeviceSymbolState(ref columns) == DradeVia.Symbol.Controls.eDeviceSymbolState.DEVICE)
                {
                    this.deviceType = VeldaLor.eDEVICETYPE.DEVICE;
                    this.dataTypeSelecter1.GroupDataTypeSet();
                }
                else
                {
                    this.deviceType = VeldaLor.eDEVICETYPE.SIGNAL;
                    this.dataTypeSelecter1.GroupDataTypeRemove();
                }
            }
            else
            {
                this.deviceType = VeldaLor.eDEVICETYPE.SIGNAL;
                this.dataTypeSelecter1.GroupDataTypeRemove();
            }

            // Raised on every type update, including during SetInitParameter.
            if (SymbolTextChanged != null)
            {
                SymbolTextChanged(this, new System.EventArgs());
            }
        }

        private void OnNodeListUpdateEventHandler()
        {
            // Rebuilds the node list from the current table, which may include a node that was
            // just added.
            RefreshNodeData();

            // Only re-applies the node selection while the parent form is shown.
            if (this.ParentForm.Visible)
            {
                // Calls ParentForm.Visible without a null check, so it relies on the control
                // sitting on a form.
                cbNodeChange(true);
            }
        }
        #endregion 

        /// <summary>
        /// Parses the edit box text into a symbol state and optional tag info, then sets the
        /// spinner's read-only state, the count and the selector. For example, with one-shot use, a
        /// DEVICE symbol with data type UNKNOWN and count 0 gives type BIT, count 1, a read-only
        /// spinner and a disabled selector.
        /// </summary>
        private void UpdateDeviceNumberAndType()
        {
            ManageDLLCaller.TagInfo tagInfo = null;
            T_Symbol columns = new ObsaTia.Class.T_Symbol();
            DradeVia.Symbol.Controls.eDeviceSymbolState deviceSymbolState = DeviceNameEdit.GetDeviceSymbolState(ref columns, out tagInfo);
            // A tag is recognised by non-null tag info.
            bool isTagDevice = tagInfo != null;
            // Without tag info this is false, so the OTHER and FINDER_TAG cases leave the spinner
            // editable.
            bool isNotArrayElement = tagInfo != null ? !tagInfo.IsArrayElement : false;
            DataTypeNumber deviceType;
            if (deviceSymbolState == DradeVia.Symbol.Controls.eDeviceSymbolState.TAGDEVICE)
            {
                // For tags the type comes from TagDataType. The DEVICE and array cases below use
                // DataType instead.
                deviceType = columns.TagDataType;
                // This tag data type is not passed to the selector, which keeps its previous type.
                if (deviceType != DataTypeNumber.TAG_AGP10)
                {
                    this.dataTypeSelecter1.DeviceType = (OCXDefine.tagDeviceTypeEnum)deviceType;
                }
            }
            // One-shot rules apply regardless of data type; logging and recipe rules below lock
            // the count unless the type is text. Other function kinds leave count and selector
            // untouched.
            if (IsOneShot)
            {
                switch (deviceSymbolState)
                {
                    case DradeVia.Symbol.Controls.eDeviceSymbolState.OTHER:
                    case DradeVia.Symbol.Controls.eDeviceSymbolState.FINDER_TAG:
                        // Only a tag that is not an array element fixes the count; plain text and
                        // array elements stay editable.
                        this.DeviceNumberUpDown.ReadOnly = isNotArrayElement;
                        this.dataTypeSelecter1.Enabled = !isTagDevice;
                        break;
                    case DradeVia.Symbol.Controls.eDeviceSymbolState.DEVICE:
                    case DradeVia.Symbol.Controls.eDeviceSymbolState.FINDER_DEVICE:
                        // An unknown data type falls back to BIT, and a zero device count falls
                        // back to 1.
                        this.DeviceType = (OCXDefine.tagDeviceTypeEnum)(columns.DataType != DataTypeNumber.UNKNOWN ? columns.DataType : DataTypeNumber.BIT);
                        this.dataTypeSelecter1.Enabled = false;
                        // For example, a parsed DeviceCount of 4 sets the spinner to 4 and locks
                        // it.
                        this.DeviceNumber = columns.DeviceCount != 0 ? columns.DeviceCount : 1;
                        this.DeviceNumberUpDown.ReadOnly = true;
                        break;
                    case DradeVia.Symbol.Controls.eDeviceSymbolState.TAGDEVICE:
                        // Tags keep the type chosen in the selector, so the selector is disabled
                        // for them.
                        this.dataTypeSelecter1.Enabled = !columns.IsTagDevice;
                        bool isTagDeviceExceptArray = columns.IsTagDeviceExceptArray;
                        this.DeviceNumberUpDown.ReadOnly = isTagDeviceExceptArray;
                        if (isTagDeviceExceptArray)
                        {
                            // The tag's own element count replaces the spinner value.
                            this.DeviceNumber = columns.TagDeviceCount;
                        }
                        break;
                    case DradeVia.Symbol.Controls.eDeviceSymbolState.TAGDEVICE_ARRAY:
                        // DataType is taken here without the UNKNOWN-to-BIT step used in the
                        // DEVICE case.
                        this.DeviceType = (OCXDefine.tagDeviceTypeEnum)columns.DataType;
                        this.dataTypeSelecter1.Enabled = false;
                        isTagDeviceExceptArray = columns.IsTagDeviceExceptArray;
                        this.DeviceNumberUpDown.ReadOnly = isTagDeviceExceptArray;
                        if (isTagDeviceExceptArray)
                        {
                            this.DeviceNumber = columns.TagDeviceCount;
                        }
                        break;
                }
            }
            else
            {
                // Logging and recipe share one rule set: a text type may keep or take a count, and
                // every other type locks the spinner.
                if (IsLogging || IsRecipe)
                {
                    switch (deviceSymbolState)
                    {
                        case DradeVia.Symbol.Controls.eDeviceSymbolState.OTHER:
                        case DradeVia.Symbol.Controls.eDeviceSymbolState.FINDER_TAG:
                            this.dataTypeSelecter1.Enabled = !isTagDevice;
                            if (OCXDefine.tagDeviceTypeEnum.TYPE_TXT == this.dataTypeSelecter1.DeviceType)
                            {
                                this.DeviceNumberUpDown.ReadOnly = isNotArrayElement;
                            }
                            else
                            {
                                this.DeviceNumberUpDown.ReadOnly = true;
                                // Listeners are told the count is fixed; the event is raised with
                                // a null sender.
                                if (DeviceNumberChanged != null)
                                {
                                    DeviceNumberChanged(null, System.EventArgs.Empty);
                                }
                            }
                            break;
                        case DradeVia.Symbol.Controls.eDeviceSymbolState.DEVICE:
                        case DradeVia.Symbol.Controls.eDeviceSymbolState.FINDER_DEVICE:
                            // The type is set before the text check below, so that check sees the
                            // type just parsed.
                            this.DeviceType = (OCXDefine.tagDeviceTypeEnum)(columns.DataType != DataTypeNumber.UNKNOWN ? columns.DataType : DataTypeNumber.BIT);
                            this.dataTypeSelecter1.Enabled = false;
                            this.DeviceNumberUpDown.ReadOnly = true;
                            if (OCXDefine.tagDeviceTypeEnum.TYPE_TXT == this.dataTypeSelecter1.DeviceType)
                            {
                                // For text, the parsed count is shown, with 0 falling back to 1;
                                // the spinner stays read-only either way.
                                this.DeviceNumber = columns.DeviceCount != 0 ? columns.DeviceCount : 1;
                            }
                            else
                            {
                                if (DeviceNumberChanged != null)
                                {
                                    DeviceNumberChanged(null, System.EventArgs.Empty);
                                }
                            }
                            break;
                        case DradeVia.Symbol.Controls.eDeviceSymbolState.TAGDEVICE:
                            this.dataTypeSelecter1.Enabled = !columns.IsTagDevice;
                            if (OCXDefine.tagDeviceTypeEnum.TYPE_TXT == this.dataTypeSelecter1.DeviceType)
                            {
                                bool isTagDeviceExceptArray = columns.IsTagDeviceExceptArray;
                                this.DeviceNumberUpDown.ReadOnly = isTagDeviceExceptArray;
                                if (isTagDeviceExceptArray)
                                {
                                    this.DeviceNumber = columns.TagDeviceCount;
                                }
                            }
                            else
                            {
                                this.DeviceNumberUpDown.ReadOnly = true;
                                if (DeviceNumberChanged != null)
                                {
                                    DeviceNumberChanged(null, System.EventArgs.Empty);
                                }
                            }
                            break;
                        case DradeVia.Symbol.Controls.eDeviceSymbolState.TAGDEVICE_ARRAY:
                            // Here, unlike the one-shot array case, UNKNOWN falls back to BIT
                            // before the text check.
                            this.DeviceType = (OCXDefine.tagDeviceTypeEnum)(columns.DataType != DataTypeNumber.UNKNOWN ? columns.DataType : DataTypeNumber.BIT);
                            this.dataTypeSelecter1.Enabled = false;
                            if (OCXDefine.tagDeviceTypeEnum.TYPE_TXT == this.dataTypeSelecter1.DeviceType)
                            {
                                bool isTagDeviceExceptArray = columns.IsTagDeviceExceptArray;
                                this.DeviceNumberUpDown.ReadOnly = isTagDeviceExceptArray;
                                if (isTagDeviceExceptArray)
                                {
                                    this.DeviceNumber = columns.TagDeviceCount;
                                }
                            }
                            else
                            {
                                this.DeviceNumberUpDown.ReadOnly = true;
                                if (DeviceNumberChanged != null)
                                {
                                    DeviceNumberChanged(null, System.EventArgs.Empty);
                                }
                            }
                            break;
                    }
                }
            }
            // Repeats the selector coloring after the type or count may have changed.
            dataTypeSelecter1.SetCharColor(DeviceNameEdit.DirectDeviceString, cbMachine.SelectedValue);
        }

        #region 値前保持
        private void cbNode_Validated(object sender, System.EventArgs e)
        {
            if (objOldcbNode != null)
            {
                bool bCopy = false;
                // The node combo is compared against the dummy table that it is normally bound to.
                DataTable dt = dummyNodeProperty.DummyTable;
                // On leaving the combo, Copy_Mouse compares it against the value held on Enter; a
                // true result triggers the same handling as a new selection.
                bCopy = VeldaLor.Util.CopyMouseUtils.Copy_Mouse(cbNode, objOldcbNode, dt);

                if (bCopy)
                {
                    // Passing true also refreshes the device edit box, so its text is cleared.
                    this.cbNodeChange(bCopy);
                }
            }            
        }

        private void cbMachine_Validated(object sender, System.EventArgs e)
        {
            if (objOldcbMachine != null)
            {
                // Ignored while the machine table is being rebuilt.
                if (upDatingMachineTable == true)
                {
                    return;
                }
                bool bCopy = false;
                DataTable dt = m_dtTmpMachine;
                // A true result from Copy_Mouse is handled like a new machine selection, which
                // clears the device text.
                bCopy = VeldaLor.Util.CopyMouseUtils.Copy_Mouse(cbMachine, objOldcbMachine, dt);
                if (bCopy)
                {
                    this.UpDateSymbolTextBox();
                }

            }           
        }

        private void cbNode_Enter(object sender, System.EventArgs e)
        {
            // Saved when focus enters, so Validated can tell whether the node changed.
            objOldcbNode = cbNode.SelectedValue;
        }
        private void cbMachine_Enter(object sender, System.EventArgs e)
        {
            // Saved when focus enters, so Validated can tell whether the machine changed.
            objOldcbMachine = cbMachine.SelectedValue;
        }
        #endregion


        #region NumericUpDown値チェック
        private void DeviceNumberUpDown_Validated(object sender, System.EventArgs e)
        {
            double dVal;

            // The decimal value is parsed back using the current culture; if parsing fails, the
            // last value set through DeviceNumber is restored instead of updating the edit box.
            if (double.TryParse(DeviceNumberUpDown.Value.ToString(),
                NumberStyles.Number,//double.Parseで数値のみを指定する。
                CultureInfo.CurrentCulture.NumberFormat, out dVal) == false)
            {
                DeviceNumberUpDown.Value = decimalOldDeviceNum;
                return;
            }
            // With NumberStyles.Number the culture's thousands separator is accepted. For example,
            // a value of 12 gives ContinuousCount 12; the int cast drops any fraction.
            DeviceNameEdit.ContinuousCount = (int)dVal;
        }


        #endregion NumericUpDown値チェック


        #endregion



        #region プロパティ

        [DefaultValue("")]
        [Browsable(false)]
        public string NodeName
		{
			get
			{
                // Outside run time (in the designer) the property values are not applied.
                if (VisualStudioProperty.IsRuntimeMode() == false)
                {
                    // Returns empty in the designer, so no combo state is read there.
                    return "";
                }
				// Returns empty for the "no node" entry, so callers cannot tell it apart from an
				// unset name.
				if( (int)cbNode.SelectedValue == 	(int)ObsaTia.Class.E_ID.NONODEID)
				{
					return "";
				}
				// Returns the combo's display text. For a name with no matching node this is the
				// placeholder text set by the setter.
				return cbNode.Text;
			}
			set
			{
                if (VisualStudioProperty.IsRuntimeMode() == false)
                {
                    return;
                }
				if(value != "")
				{
					// GetNodeID resolves the name to an ID. Unknown names give NONODEID or
					// NODEIDERROR, and both take the placeholder branch below.
					m_NodeID = T_NodeProperty.GetNodeID(value);

					if( m_NodeID != (int)ObsaTia.Class.E_ID.NONODEID && m_NodeID != (int)ObsaTia.Class.E_ID.NODEIDERROR )
					{
						// Selecting by ID raises SelectedIndexChanged, which rebuilds the machine
						// list and clears the device text through cbNodeChange.
						cbNode.SelectedValue = m_NodeID;
					}
					else
					{
						// Node name not found: a copy of the table is shown with its first row
						// renamed to the given name, so the combo can display a name that has no
						// real node; nonExistNode then blocks node-change handling until the list
						// is dropped down again.
						DataTable tmpTable = dummyNodeProperty.DummyTable.Copy();
						
						// Relies on the copied table having at least one row; the enum value
						// NodePropertyColumn.My is used as the column index.
						tmpTable.Rows[0][(int)NodePropertyColumn.My] = value;
						cbNode.DataSource = tmpTable;

						nonExistNode = true;
						cbNode.Text = value;
						// Shows a message naming the node that could not be found.
						System.Windows.Forms.MessageBox.Show(string.Format(VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.InvalidNodeInclude"),value));
					}
					
					// Called for every non-empty name. A NODEIDERROR ID is not equal to NONODEID,
					// so it goes through the real-node rebuild.
					MakeMachineList( m_NodeID );
					cbMachine.InputEnabled		= false;   
				}
				else
				{
					// An empty name selects the "no node" entry and allows free machine input.
					m_NodeID = (int)ObsaTia.Class.E_ID.NONODEID;
					cbNode.SelectedValue = (int)ObsaTia.Class.E_ID.NONODEID;
					cbMachine.InputEnabled		= true;   
				}
				
			}
		}

        [DefaultValue("")]
        [Browsable(false)]
        public string MachineName
		{
			get
			{
				// Returns the display text, which can be typed text that has no machine.
				return cbMachine.Text;
			}
			set
			{
                if (VisualStudioProperty.IsRuntimeMode() == false)
                {
                    return;
                }
				// A name found in the machine list is selected by ID; otherwise the text is shown
				// as typed and, when a real node is set, a message reports it as invalid.
				if(value != null && value != "")
				{
					// Resolves the ID through T_ConnectPLC even when the name is missing from the
					// list, so m_MachineID can differ from the combo selection.
					m_MachineID = T_ConnectPLC.GetMachineID( m_NodeID ,value );	

					for( int i = 0 ; i < m_dtTmpMachine.Rows.Count ; i ++ )
					{
						DataRow row = m_dtTmpMachine.Rows[i];
						// The comparison is exact and case-sensitive against the Name column.
						if( value == (string) row["Name"] )
						{
							cbMachine.SelectedValue = (int)row["ID"];
							// Returning here skips the fallback below, so the matching machine
							// stays selected.
							return;
						}
					}	
					cbMachine.Text = value;
                    if (m_NodeID != (int)ObsaTia.Class.E_ID.NONODEID && m_NodeID != (int)ObsaTia.Class.E_ID.NODEIDERROR )
					{						
						// The message is built with the NodeName getter, so for the "no node"
						// entry the node part would be empty; that case is excluded just above.
						System.Windows.Forms.MessageBox.Show(string.Format(VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.InvalidMachineInclude"),NodeName,value));
					}
				}
                // Reached for an empty name or an unlisted one: the first machine in the list is
                // selected, overwriting the typed text.
                if (m_dtTmpMachine.Rows.Count > 0)
                {
                    // With an empty list nothing is selected, and any typed text stays.
                    DataRow row = m_dtTmpMachine.Rows[0];
                    cbMachine.SelectedValue = (int)row["ID"];
                }
			}
		}

        [DefaultValue("")]
        [Browsable(false)]
        public string DeviceName
		{
			get
			{
                // Returns the text as held by the edit box, without any processing.
                return DeviceNameEdit.Text;
			}
			set
			{
                if (VisualStudioProperty.IsRuntimeMode() == false)
                {
                    return;
                }
                // Assigning the text raises the edit box's events, which run UpdateDevice through
                // DeviceNameEdit_DeviceSymbolEdited.
                DeviceNameEdit.Text = value;
			}
		}

        [DefaultValue(1)]
        [Browsable(false)]
        public int DeviceNumber
		{
			get
			{
				// The decimal is cast to int. The spinner shows no decimals by default, so no
				// fraction is expected.
				return (int)DeviceNumberUpDown.Value;
			}
			set
			{
                if (VisualStudioProperty.IsRuntimeMode() == false)
                {
                    return;
                }
                // The assigned value is remembered for reverting read-only edits and for the
                // failed-parse fallback; it is stored clamped to the spinner range.
                decimalOldDeviceNum = Math.Max(DeviceNumberUpDown.Minimum, Math.Min(DeviceNumberUpDown.Maximum, (decimal)value));
                // Suppresses the revert in the ValueChanged handler for the assignment below.
                m_bNumUpdown = false;
                // Clamps to the spinner range set in the designer, 1..65536; for example 0 becomes
                // 1 and 70000 becomes 65536, avoiding the exception NumericUpDown throws for
                // out-of-range values.
                if (DeviceNumberUpDown.Minimum > value)
                {
                    DeviceNumberUpDown.Value = DeviceNumberUpDown.Minimum;
                }
                else if (DeviceNumberUpDown.Maximum < value)
                {
                    DeviceNumberUpDown.Value = DeviceNumberUpDown.Maximum;
                }
                else
                {
                    DeviceNumberUpDown.Value = value;
                }
                // The edit box keeps the clamped count, not the raw value.
                DeviceNameEdit.ContinuousCount = (int)DeviceNumberUpDown.Value;
                // Set again so that later changes are reverted while the spinner is read-only.
                m_bNumUpdown = true;
			}
		}

		public bool DeviceNumberReadOnly
		{
			get
			{
				return DeviceNumberUpDown.ReadOnly;
			}
			set
			{
                if (VisualStudioProperty.IsRuntimeMode() == false)
                {
                    return;
                }
				// UpdateDeviceNumberAndType sets ReadOnly itself, so this value lasts only until
				// the next device update.
				DeviceNumberUpDown.ReadOnly = value;
			}
		}

        [Browsable(false)]
        public VeldaLor.OCXDefine.tagDeviceTypeEnum DeviceType
		{
			get
			{
				// No copy is kept here; the selector holds the type.
				return dataTypeSelecter1.DeviceType;
			}
			set
			{
                if (VisualStudioProperty.IsRuntimeMode() == false)
                {
                    return;
                }
                // Reaches the selector directly, without passing through
                // UpdateDeviceNumberAndType.
                dataTypeSelecter1.DeviceType = value;
			}
		}

        [Browsable(false)]
		public eDEVICETYPE DEVICETYPE
		{
			// Reflects the last UpdateDeviceType call and starts as SIGNAL.
			get{return deviceType;}
		}

        public bool AddDeviceAddress
		{
			get
			{
				// Reads the checkbox state directly; setting it does not raise
				// SymbolAddCheckedChanged, which fires only on Click.
				return SymbolNameAddchkBox.Checked;
			}
			set
			{
                if (VisualStudioProperty.IsRuntimeMode() == false)
                {
                    return;
                }
				SymbolNameAddchkBox.Checked = value;
			}
		}

		public bool AddNodeName
		{
			get
			{
				return NodeNameAddchkBox.Checked;
			}
			set
			{
                if (VisualStudioProperty.IsRuntimeMode() == false)
                {
                    return;
                }
                // Setting the state here does not raise NodeNameAddCheckedChanged, which is raised
                // only on Click.
                NodeNameAddchkBox.Checked = value;
			}
		}

        /// <summary>
        /// NodeNameAddチェックボックスを表示するかどうかを指定します。
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsShowAddNodeNameChkBox
        {
            get{return NodeNameAddchkBox.Visible;}
            // Unlike the other setters, this one applies in the designer too, but it is hidden
            // from serialization.
            set{NodeNameAddchkBox.Visible =  value;}
        }

        public VeldaLor.OCXDefine.tagFunctionKindEnum FuncKind
        {
            // Write-only. It takes effect at the next SetDeviceTypeAndNumber or
            // UpdateDeviceNumberAndType call, so setting it before SetInitParameter applies it to
            // the initial text.
            set { m_FuncKind = value; }
        }

        public bool IsDeviceNumberUpDownReadOnly
        {
            // Same value as the DeviceNumberReadOnly getter, without the setter.
            get { return DeviceNumberUpDown.ReadOnly; }
        }

        private bool IsOneShot
        {
            get
            {
                return m_FuncKind == OCXDefine.tagFunctionKindEnum.ONE_SHOT;
            }
        }

        private bool IsLogging
        {
            get
            {
                return m_FuncKind == OCXDefine.tagFunctionKindEnum.LOGGING;
            }
        }

        private bool IsRecipe
        {
            get
            {
                return m_FuncKind == OCXDefine.tagFunctionKindEnum.RECIPE;
            }
        }

        #endregion

        #region データタイプ制御

        /// <summary>
        /// DataTypeに変更があったときの処理です。
        /// DataTypeを引き継ぎます。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ucSymbolEditTextBox_DataTypeTextEdited(object sender, SendValueEventArgs e)
        {
            // The selector passes the chosen device type as an int in intValue.
            int intValue = e.intValue;
            // Text type shows the string-count label instead of the device-count label.
            if (intValue == (int)OCXDefine.tagDeviceTypeEnum.TYPE_TXT)
            {
                // For text, the count label changes to the string-count caption, and
                // UpdateDeviceNumberAndType applies the text rules.
                DeviceNumberLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.StringNumber");
            }
            else
            {
                DeviceNumberLabel.Text = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.Controls.DeviceNumber");
            }
            // Count rules are applied before the new type is passed to the edit box.
            UpdateDeviceNumberAndType();
            // The int is cast to short for the edit box's DataType.
            this.DeviceNameEdit.DataType = (short)intValue;
        }
        #endregion
    }
}
