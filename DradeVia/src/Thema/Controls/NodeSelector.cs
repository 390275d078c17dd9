/*
 * Provides a page that collects two choices: where to run, meaning this node or an existing
 * PC-type node, and which source node to use. The source can be a new memory-link node, a new node
 * with a controller, or an existing node that is not a PC. Construction builds the controls, loads
 * localized texts and binds the combo boxes to views of the shared NodeProperty and ConnectPLC
 * tables when TableManager is initialized. It then seeds private work tables with one new AGP node
 * row and one driver row. Radio-button handlers switch which inputs are enabled, honouring the two
 * fixed flags, and the properties report the selection. The controller button hands the work
 * tables to a selection dialog and reads back the chosen driver and controller, while
 * SetMemoryLinkDriver replaces them with a single memory-link pair.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using ObsaTia.Class;
using APSTEnv;
using DradeVia.Station;

namespace DradeVia.Thema.Controls
{
	/// <summary>
	/// NodeSelector の概要の説明です。
	/// </summary>
	public class NodeSelector : System.Windows.Forms.UserControl, DradeVia.Thema.Interface.IWizardControl
	{
        #region データメンバー
        // プロパティ用の一時データ格納場所
		private bool m_bSrcNodeFixed;
		/// <summary>
		/// Set only through IsExecNodeFixed; while true, the execution-node name box stays disabled
		/// whichever of Yes and No is checked.
		/// </summary>
		private bool m_bExecNodeFixed;

        // ユーザー操作用
		private System.Windows.Forms.Panel pnlExecNode;
		private System.Windows.Forms.Label lblExecNodeMsg;
		private System.Windows.Forms.RadioButton rbExecNodeYes;
		private System.Windows.Forms.RadioButton rbExecNodeNo;
		private System.Windows.Forms.Label lblExecNode;
		private ObsaTia.Controls.ProhibitionTextBox txtExecNode;
		private System.Windows.Forms.ComboBox cbExecNode;
		private System.Windows.Forms.Label lblExecNodeFooter;
		private System.Windows.Forms.Label lblSrcNodeMsg;
		private System.Windows.Forms.Panel pnlSrcNode;
		private System.Windows.Forms.RadioButton rbSrcNodeNew;
		private System.Windows.Forms.Label lblSrcNodeIPAdr;
		private System.Windows.Forms.RadioButton rbSrcNodeUse;
		private System.Windows.Forms.ComboBox cbSrcNodeUse;
		/// <summary>
		/// Views over the shared NodeProperty table, filtered in InitializeControls: dvExecNode
		/// keeps PC-type nodes and dvSrcNode keeps every other type.
		/// </summary>
		private System.Data.DataView dvSrcNode;
		private System.Data.DataView dvExecNode;
		private ObsaTia.Controls.ProhibitionTextBox txtSrcNode;
		private ObsaTia.Controls.AddressTextBox txtAddress;
		private ObsaTia.Controls.AddressTextBox txtsrcNodeWithPLCAddress;
		private System.Windows.Forms.Label lblSrcNodeWithPLCIPAdr;
		private ObsaTia.Controls.ProhibitionTextBox txtSrcNodeWithPLC;
		private System.Windows.Forms.RadioButton rbSrcNodeWithPLCNew;
		private System.Windows.Forms.Label lblsrcNodeWithPLCConnectPLC;
		private System.Windows.Forms.Label lblSrcNodeUsePLC;
		private System.Windows.Forms.ComboBox cbsrcNodeUsePLC;
		private System.Windows.Forms.Button btnsrcNodeWithPLC;
		private ObsaTia.Controls.ProhibitionTextBox textsrcNodeWithPLCConnectPLC;
		/// <summary>
		/// View over the shared ConnectPLC table, refiltered by SetPLCFilter to the node selected
		/// in the existing-source list.
		/// </summary>
		private System.Data.DataView dvSrcPLC;
		private System.Windows.Forms.Label lblSrcNodeName;
		private System.Windows.Forms.Label lblSrcNodeWithPLCName;
		private System.Windows.Forms.Label lblSrcNodeExistingName;

        // 使い回し用の一時データ
		public TmpIDManager m_TmpMan = new TmpIDManager();
		/// <summary>
		/// Private work tables that get the shared tables' column layout in InitializeWorkData;
		/// they hold the rows of the node being built, apart from the shared tables, and are the
		/// tables the controller dialog reads and fills.
		/// </summary>
		public ObsaTia.Data.DataTableEX m_tNodeProperty = new ObsaTia.Data.DataTableEX("NodeProperty");
		public ObsaTia.Data.DataTableEX m_tConnectDriver = new ObsaTia.Data.DataTableEX("ConnectDriver");
		public ObsaTia.Data.DataTableEX m_tConnectPLC = new ObsaTia.Data.DataTableEX("ConnectPLC");
		public ObsaTia.Data.DataTableEX m_tSymbolSheet = new ObsaTia.Data.DataTableEX("SymbolSheet");
		public ObsaTia.Data.DataTableEX m_tSymbol = new ObsaTia.Data.DataTableEX("Symbol");
		/// <summary>
		/// Row wrapper for the AGP node added in InitializeWorkData; its NodeID is the key used for
		/// every driver and controller row in the work tables.
		/// </summary>
		public ObsaTia.Class.T_NodeProperty m_db = new ObsaTia.Class.T_NodeProperty();
		/// <summary>
		/// m_cd and m_cp are pointed at the driver and controller rows found after the controller
		/// dialog returns Yes.
		/// </summary>
		public ObsaTia.Class.T_ConnectDriver m_cd = new ObsaTia.Class.T_ConnectDriver();
		public ObsaTia.Class.T_ConnectPLC m_cp = new ObsaTia.Class.T_ConnectPLC();
        #endregion

        #region コンポーネント コードの自動生成
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion
        #region Initializeと Dispose
		/// <summary>
		/// InitializeComponent must run first because the two calls after it read and write the
		/// controls it creates.
		/// </summary>
		public NodeSelector()
		{
			// この呼び出しはデザイナで必要とします。
			InitializeComponent();

            InitializeString();

            // This also builds the work tables, so each new instance starts with its own fresh
            // work node and driver row.
            InitializeControls();
		}

		/// <summary>
		/// 使用されているリソースに後始末をします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// Data bindings are cleared before the base dispose so the combos release their
				// views of the shared tables.
				if( cbExecNode != null )
				{
					cbExecNode.DataBindings.Clear();
					cbExecNode.DataSource = null;
				}

                if( cbSrcNodeUse != null )
                {
                    cbSrcNodeUse.DataBindings.Clear();
                    cbSrcNodeUse.DataSource = null;
                }

				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

        #region コンポーネント デザイナで生成されたコード
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(NodeSelector));
			this.lblExecNodeMsg = new System.Windows.Forms.Label();
			this.pnlExecNode = new System.Windows.Forms.Panel();
			this.lblExecNodeFooter = new System.Windows.Forms.Label();
			this.cbExecNode = new System.Windows.Forms.ComboBox();
			this.dvExecNode = new System.Data.DataView();
			this.txtExecNode = new ObsaTia.Controls.ProhibitionTextBox();
			this.lblExecNode = new System.Windows.Forms.Label();
			this.rbExecNodeNo = new System.Windows.Forms.RadioButton();
			this.rbExecNodeYes = new System.Windows.Forms.RadioButton();
			this.lblSrcNodeMsg = new System.Windows.Forms.Label();
			this.pnlSrcNode = new System.Windows.Forms.Panel();
			this.lblSrcNodeExistingName = new System.Windows.Forms.Label();
			this.lblSrcNodeWithPLCName = new System.Windows.Forms.Label();
			this.btnsrcNodeWithPLC = new System.Windows.Forms.Button();
			this.textsrcNodeWithPLCConnectPLC = new ObsaTia.Controls.ProhibitionTextBox();
			this.cbsrcNodeUsePLC = new System.Windows.Forms.ComboBox();
			this.dvSrcPLC = new System.Data.DataView();
			this.lblSrcNodeUsePLC = new System.Windows.Forms.Label();
			this.lblsrcNodeWithPLCConnectPLC = new System.Windows.Forms.Label();
			this.txtsrcNodeWithPLCAddress = new ObsaTia.Controls.AddressTextBox();
			this.lblSrcNodeWithPLCIPAdr = new System.Windows.Forms.Label();
			this.txtSrcNodeWithPLC = new ObsaTia.Controls.ProhibitionTextBox();
			this.rbSrcNodeWithPLCNew = new System.Windows.Forms.RadioButton();
			this.cbSrcNodeUse = new System.Windows.Forms.ComboBox();
			this.dvSrcNode = new System.Data.DataView();
			this.rbSrcNodeUse = new System.Windows.Forms.RadioButton();
			this.lblSrcNodeName = new System.Windows.Forms.Label();
			this.txtAddress = new ObsaTia.Controls.AddressTextBox();
			this.lblSrcNodeIPAdr = new System.Windows.Forms.Label();
			this.txtSrcNode = new ObsaTia.Controls.ProhibitionTextBox();
			this.rbSrcNodeNew = new System.Windows.Forms.RadioButton();
			this.pnlExecNode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dvExecNode)).BeginInit();
			this.pnlSrcNode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dvSrcPLC)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dvSrcNode)).BeginInit();
			this.SuspendLayout();
			// 
			// lblExecNodeMsg
			// 
			this.lblExecNodeMsg.AccessibleDescription = resources.GetString("lblExecNodeMsg.AccessibleDescription");
			this.lblExecNodeMsg.AccessibleName = resources.GetString("lblExecNodeMsg.AccessibleName");
			this.lblExecNodeMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblExecNodeMsg.Anchor")));
			this.lblExecNodeMsg.AutoSize = ((bool)(resources.GetObject("lblExecNodeMsg.AutoSize")));
			this.lblExecNodeMsg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblExecNodeMsg.Dock")));
			this.lblExecNodeMsg.Enabled = ((bool)(resources.GetObject("lblExecNodeMsg.Enabled")));
			this.lblExecNodeMsg.Font = ((System.Drawing.Font)(resources.GetObject("lblExecNodeMsg.Font")));
			this.lblExecNodeMsg.Image = ((System.Drawing.Image)(resources.GetObject("lblExecNodeMsg.Image")));
			this.lblExecNodeMsg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecNodeMsg.ImageAlign")));
			this.lblExecNodeMsg.ImageIndex = ((int)(resources.GetObject("lblExecNodeMsg.ImageIndex")));
			this.lblExecNodeMsg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblExecNodeMsg.ImeMode")));
			this.lblExecNodeMsg.Location = ((System.Drawing.Point)(resources.GetObject("lblExecNodeMsg.Location")));
			this.lblExecNodeMsg.Name = "lblExecNodeMsg";
			this.lblExecNodeMsg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblExecNodeMsg.RightToLeft")));
			this.lblExecNodeMsg.Size = ((System.Drawing.Size)(resources.GetObject("lblExecNodeMsg.Size")));
			this.lblExecNodeMsg.TabIndex = ((int)(resources.GetObject("lblExecNodeMsg.TabIndex")));
			this.lblExecNodeMsg.Text = resources.GetString("lblExecNodeMsg.Text");
			this.lblExecNodeMsg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecNodeMsg.TextAlign")));
			this.lblExecNodeMsg.Visible = ((bool)(resources.GetObject("lblExecNodeMsg.Visible")));
			// 
			// pnlExecNode
			// 
			this.pnlExecNode.AccessibleDescription = resources.GetString("pnlExecNode.AccessibleDescription");
			this.pnlExecNode.AccessibleName = resources.GetString("pnlExecNode.AccessibleName");
			this.pnlExecNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlExecNode.Anchor")));
			this.pnlExecNode.AutoScroll = ((bool)(resources.GetObject("pnlExecNode.AutoScroll")));
			this.pnlExecNode.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlExecNode.AutoScrollMargin")));
			this.pnlExecNode.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlExecNode.AutoScrollMinSize")));
			this.pnlExecNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlExecNode.BackgroundImage")));
			this.pnlExecNode.Controls.Add(this.lblExecNodeFooter);
			this.pnlExecNode.Controls.Add(this.cbExecNode);
			this.pnlExecNode.Controls.Add(this.txtExecNode);
			this.pnlExecNode.Controls.Add(this.lblExecNode);
			this.pnlExecNode.Controls.Add(this.rbExecNodeNo);
			this.pnlExecNode.Controls.Add(this.rbExecNodeYes);
			this.pnlExecNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlExecNode.Dock")));
			this.pnlExecNode.Enabled = ((bool)(resources.GetObject("pnlExecNode.Enabled")));
			this.pnlExecNode.Font = ((System.Drawing.Font)(resources.GetObject("pnlExecNode.Font")));
			this.pnlExecNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlExecNode.ImeMode")));
			this.pnlExecNode.Location = ((System.Drawing.Point)(resources.GetObject("pnlExecNode.Location")));
			this.pnlExecNode.Name = "pnlExecNode";
			this.pnlExecNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlExecNode.RightToLeft")));
			this.pnlExecNode.Size = ((System.Drawing.Size)(resources.GetObject("pnlExecNode.Size")));
			this.pnlExecNode.TabIndex = ((int)(resources.GetObject("pnlExecNode.TabIndex")));
			this.pnlExecNode.Text = resources.GetString("pnlExecNode.Text");
			this.pnlExecNode.Visible = ((bool)(resources.GetObject("pnlExecNode.Visible")));
			// 
			// lblExecNodeFooter
			// 
			this.lblExecNodeFooter.AccessibleDescription = resources.GetString("lblExecNodeFooter.AccessibleDescription");
			this.lblExecNodeFooter.AccessibleName = resources.GetString("lblExecNodeFooter.AccessibleName");
			this.lblExecNodeFooter.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblExecNodeFooter.Anchor")));
			this.lblExecNodeFooter.AutoSize = ((bool)(resources.GetObject("lblExecNodeFooter.AutoSize")));
			this.lblExecNodeFooter.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblExecNodeFooter.Dock")));
			this.lblExecNodeFooter.Enabled = ((bool)(resources.GetObject("lblExecNodeFooter.Enabled")));
			this.lblExecNodeFooter.Font = ((System.Drawing.Font)(resources.GetObject("lblExecNodeFooter.Font")));
			this.lblExecNodeFooter.Image = ((System.Drawing.Image)(resources.GetObject("lblExecNodeFooter.Image")));
			this.lblExecNodeFooter.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecNodeFooter.ImageAlign")));
			this.lblExecNodeFooter.ImageIndex = ((int)(resources.GetObject("lblExecNodeFooter.ImageIndex")));
			this.lblExecNodeFooter.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblExecNodeFooter.ImeMode")));
			this.lblExecNodeFooter.Location = ((System.Drawing.Point)(resources.GetObject("lblExecNodeFooter.Location")));
			this.lblExecNodeFooter.Name = "lblExecNodeFooter";
			this.lblExecNodeFooter.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblExecNodeFooter.RightToLeft")));
			this.lblExecNodeFooter.Size = ((System.Drawing.Size)(resources.GetObject("lblExecNodeFooter.Size")));
			this.lblExecNodeFooter.TabIndex = ((int)(resources.GetObject("lblExecNodeFooter.TabIndex")));
			this.lblExecNodeFooter.Text = resources.GetString("lblExecNodeFooter.Text");
			this.lblExecNodeFooter.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecNodeFooter.TextAlign")));
			this.lblExecNodeFooter.Visible = ((bool)(resources.GetObject("lblExecNodeFooter.Visible")));
			// 
			// cbExecNode
			// 
			this.cbExecNode.AccessibleDescription = resources.GetString("cbExecNode.AccessibleDescription");
			this.cbExecNode.AccessibleName = resources.GetString("cbExecNode.AccessibleName");
			this.cbExecNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbExecNode.Anchor")));
			this.cbExecNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbExecNode.BackgroundImage")));
			this.cbExecNode.DataSource = this.dvExecNode;
			this.cbExecNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbExecNode.Dock")));
			this.cbExecNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbExecNode.Enabled = ((bool)(resources.GetObject("cbExecNode.Enabled")));
			this.cbExecNode.Font = ((System.Drawing.Font)(resources.GetObject("cbExecNode.Font")));
			this.cbExecNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbExecNode.ImeMode")));
			this.cbExecNode.IntegralHeight = ((bool)(resources.GetObject("cbExecNode.IntegralHeight")));
			this.cbExecNode.ItemHeight = ((int)(resources.GetObject("cbExecNode.ItemHeight")));
			this.cbExecNode.Location = ((System.Drawing.Point)(resources.GetObject("cbExecNode.Location")));
			this.cbExecNode.MaxDropDownItems = ((int)(resources.GetObject("cbExecNode.MaxDropDownItems")));
			this.cbExecNode.MaxLength = ((int)(resources.GetObject("cbExecNode.MaxLength")));
			this.cbExecNode.Name = "cbExecNode";
			this.cbExecNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbExecNode.RightToLeft")));
			this.cbExecNode.Size = ((System.Drawing.Size)(resources.GetObject("cbExecNode.Size")));
			this.cbExecNode.TabIndex = ((int)(resources.GetObject("cbExecNode.TabIndex")));
			this.cbExecNode.Text = resources.GetString("cbExecNode.Text");
			this.cbExecNode.Visible = ((bool)(resources.GetObject("cbExecNode.Visible")));
			// 
			// txtExecNode
			// 
			this.txtExecNode.AccessibleDescription = resources.GetString("txtExecNode.AccessibleDescription");
			this.txtExecNode.AccessibleName = resources.GetString("txtExecNode.AccessibleName");
			this.txtExecNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtExecNode.Anchor")));
			this.txtExecNode.AutoSize = ((bool)(resources.GetObject("txtExecNode.AutoSize")));
			this.txtExecNode.BackColor = System.Drawing.SystemColors.Window;
			this.txtExecNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtExecNode.BackgroundImage")));
			this.txtExecNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtExecNode.Dock")));
			this.txtExecNode.Enabled = ((bool)(resources.GetObject("txtExecNode.Enabled")));
			this.txtExecNode.Font = ((System.Drawing.Font)(resources.GetObject("txtExecNode.Font")));
			this.txtExecNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtExecNode.ImeMode")));
			this.txtExecNode.Location = ((System.Drawing.Point)(resources.GetObject("txtExecNode.Location")));
			this.txtExecNode.MaxLength = ((int)(resources.GetObject("txtExecNode.MaxLength")));
			this.txtExecNode.Multiline = ((bool)(resources.GetObject("txtExecNode.Multiline")));
			this.txtExecNode.Name = "txtExecNode";
			this.txtExecNode.PasswordChar = ((char)(resources.GetObject("txtExecNode.PasswordChar")));
			this.txtExecNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtExecNode.RightToLeft")));
			this.txtExecNode.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtExecNode.ScrollBars")));
			this.txtExecNode.Size = ((System.Drawing.Size)(resources.GetObject("txtExecNode.Size")));
			this.txtExecNode.TabIndex = ((int)(resources.GetObject("txtExecNode.TabIndex")));
			this.txtExecNode.Text = resources.GetString("txtExecNode.Text");
			this.txtExecNode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtExecNode.TextAlign")));
			this.txtExecNode.Visible = ((bool)(resources.GetObject("txtExecNode.Visible")));
			this.txtExecNode.WordWrap = ((bool)(resources.GetObject("txtExecNode.WordWrap")));
			// 
			// lblExecNode
			// 
			this.lblExecNode.AccessibleDescription = resources.GetString("lblExecNode.AccessibleDescription");
			this.lblExecNode.AccessibleName = resources.GetString("lblExecNode.AccessibleName");
			this.lblExecNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblExecNode.Anchor")));
			this.lblExecNode.AutoSize = ((bool)(resources.GetObject("lblExecNode.AutoSize")));
			this.lblExecNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblExecNode.Dock")));
			this.lblExecNode.Enabled = ((bool)(resources.GetObject("lblExecNode.Enabled")));
			this.lblExecNode.Font = ((System.Drawing.Font)(resources.GetObject("lblExecNode.Font")));
			this.lblExecNode.Image = ((System.Drawing.Image)(resources.GetObject("lblExecNode.Image")));
			this.lblExecNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecNode.ImageAlign")));
			this.lblExecNode.ImageIndex = ((int)(resources.GetObject("lblExecNode.ImageIndex")));
			this.lblExecNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblExecNode.ImeMode")));
			this.lblExecNode.Location = ((System.Drawing.Point)(resources.GetObject("lblExecNode.Location")));
			this.lblExecNode.Name = "lblExecNode";
			this.lblExecNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblExecNode.RightToLeft")));
			this.lblExecNode.Size = ((System.Drawing.Size)(resources.GetObject("lblExecNode.Size")));
			this.lblExecNode.TabIndex = ((int)(resources.GetObject("lblExecNode.TabIndex")));
			this.lblExecNode.Text = resources.GetString("lblExecNode.Text");
			this.lblExecNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecNode.TextAlign")));
			this.lblExecNode.Visible = ((bool)(resources.GetObject("lblExecNode.Visible")));
			// 
			// rbExecNodeNo
			// 
			this.rbExecNodeNo.AccessibleDescription = resources.GetString("rbExecNodeNo.AccessibleDescription");
			this.rbExecNodeNo.AccessibleName = resources.GetString("rbExecNodeNo.AccessibleName");
			this.rbExecNodeNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbExecNodeNo.Anchor")));
			this.rbExecNodeNo.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbExecNodeNo.Appearance")));
			this.rbExecNodeNo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbExecNodeNo.BackgroundImage")));
			this.rbExecNodeNo.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExecNodeNo.CheckAlign")));
			this.rbExecNodeNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbExecNodeNo.Dock")));
			this.rbExecNodeNo.Enabled = ((bool)(resources.GetObject("rbExecNodeNo.Enabled")));
			this.rbExecNodeNo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbExecNodeNo.FlatStyle")));
			this.rbExecNodeNo.Font = ((System.Drawing.Font)(resources.GetObject("rbExecNodeNo.Font")));
			this.rbExecNodeNo.Image = ((System.Drawing.Image)(resources.GetObject("rbExecNodeNo.Image")));
			this.rbExecNodeNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExecNodeNo.ImageAlign")));
			this.rbExecNodeNo.ImageIndex = ((int)(resources.GetObject("rbExecNodeNo.ImageIndex")));
			this.rbExecNodeNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbExecNodeNo.ImeMode")));
			this.rbExecNodeNo.Location = ((System.Drawing.Point)(resources.GetObject("rbExecNodeNo.Location")));
			this.rbExecNodeNo.Name = "rbExecNodeNo";
			this.rbExecNodeNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbExecNodeNo.RightToLeft")));
			this.rbExecNodeNo.Size = ((System.Drawing.Size)(resources.GetObject("rbExecNodeNo.Size")));
			this.rbExecNodeNo.TabIndex = ((int)(resources.GetObject("rbExecNodeNo.TabIndex")));
			this.rbExecNodeNo.Text = resources.GetString("rbExecNodeNo.Text");
			this.rbExecNodeNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExecNodeNo.TextAlign")));
			this.rbExecNodeNo.Visible = ((bool)(resources.GetObject("rbExecNodeNo.Visible")));
			this.rbExecNodeNo.CheckedChanged += new System.EventHandler(this.rbExecNodeNo_CheckedChanged);
			// 
			// rbExecNodeYes
			// 
			this.rbExecNodeYes.AccessibleDescription = resources.GetString("rbExecNodeYes.AccessibleDescription");
			this.rbExecNodeYes.AccessibleName = resources.GetString("rbExecNodeYes.AccessibleName");
			this.rbExecNodeYes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbExecNodeYes.Anchor")));
			this.rbExecNodeYes.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbExecNodeYes.Appearance")));
			this.rbExecNodeYes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbExecNodeYes.BackgroundImage")));
			this.rbExecNodeYes.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExecNodeYes.CheckAlign")));
			this.rbExecNodeYes.Checked = true;
			this.rbExecNodeYes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbExecNodeYes.Dock")));
			this.rbExecNodeYes.Enabled = ((bool)(resources.GetObject("rbExecNodeYes.Enabled")));
			this.rbExecNodeYes.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbExecNodeYes.FlatStyle")));
			this.rbExecNodeYes.Font = ((System.Drawing.Font)(resources.GetObject("rbExecNodeYes.Font")));
			this.rbExecNodeYes.Image = ((System.Drawing.Image)(resources.GetObject("rbExecNodeYes.Image")));
			this.rbExecNodeYes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExecNodeYes.ImageAlign")));
			this.rbExecNodeYes.ImageIndex = ((int)(resources.GetObject("rbExecNodeYes.ImageIndex")));
			this.rbExecNodeYes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbExecNodeYes.ImeMode")));
			this.rbExecNodeYes.Location = ((System.Drawing.Point)(resources.GetObject("rbExecNodeYes.Location")));
			this.rbExecNodeYes.Name = "rbExecNodeYes";
			this.rbExecNodeYes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbExecNodeYes.RightToLeft")));
			this.rbExecNodeYes.Size = ((System.Drawing.Size)(resources.GetObject("rbExecNodeYes.Size")));
			this.rbExecNodeYes.TabIndex = ((int)(resources.GetObject("rbExecNodeYes.TabIndex")));
			this.rbExecNodeYes.TabStop = true;
			this.rbExecNodeYes.Text = resources.GetString("rbExecNodeYes.Text");
			this.rbExecNodeYes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExecNodeYes.TextAlign")));
			this.rbExecNodeYes.Visible = ((bool)(resources.GetObject("rbExecNodeYes.Visible")));
			this.rbExecNodeYes.CheckedChanged += new System.EventHandler(this.rbExecNodeYes_CheckedChanged);
			// 
			// lblSrcNodeMsg
			// 
			this.lblSrcNodeMsg.AccessibleDescription = resources.GetString("lblSrcNodeMsg.AccessibleDescription");
			this.lblSrcNodeMsg.AccessibleName = resources.GetString("lblSrcNodeMsg.AccessibleName");
			this.lblSrcNodeMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSrcNodeMsg.Anchor")));
			this.lblSrcNodeMsg.AutoSize = ((bool)(resources.GetObject("lblSrcNodeMsg.AutoSize")));
			this.lblSrcNodeMsg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSrcNodeMsg.Dock")));
			this.lblSrcNodeMsg.Enabled = ((bool)(resources.GetObject("lblSrcNodeMsg.Enabled")));
			this.lblSrcNodeMsg.Font = ((System.Drawing.Font)(resources.GetObject("lblSrcNodeMsg.Font")));
			this.lblSrcNodeMsg.Image = ((System.Drawing.Image)(resources.GetObject("lblSrcNodeMsg.Image")));
			this.lblSrcNodeMsg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeMsg.ImageAlign")));
			this.lblSrcNodeMsg.ImageIndex = ((int)(resources.GetObject("lblSrcNodeMsg.ImageIndex")));
			this.lblSrcNodeMsg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSrcNodeMsg.ImeMode")));
			this.lblSrcNodeMsg.Location = ((System.Drawing.Point)(resources.GetObject("lblSrcNodeMsg.Location")));
			this.lblSrcNodeMsg.Name = "lblSrcNodeMsg";
			this.lblSrcNodeMsg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSrcNodeMsg.RightToLeft")));
			this.lblSrcNodeMsg.Size = ((System.Drawing.Size)(resources.GetObject("lblSrcNodeMsg.Size")));
			this.lblSrcNodeMsg.TabIndex = ((int)(resources.GetObject("lblSrcNodeMsg.TabIndex")));
			this.lblSrcNodeMsg.Text = resources.GetString("lblSrcNodeMsg.Text");
			this.lblSrcNodeMsg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeMsg.TextAlign")));
			this.lblSrcNodeMsg.Visible = ((bool)(resources.GetObject("lblSrcNodeMsg.Visible")));
			// 
			// pnlSrcNode
			// 
			this.pnlSrcNode.AccessibleDescription = resources.GetString("pnlSrcNode.AccessibleDescription");
			this.pnlSrcNode.AccessibleName = resources.GetString("pnlSrcNode.AccessibleName");
			this.pnlSrcNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlSrcNode.Anchor")));
			this.pnlSrcNode.AutoScroll = ((bool)(resources.GetObject("pnlSrcNode.AutoScroll")));
			this.pnlSrcNode.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlSrcNode.AutoScrollMargin")));
			this.pnlSrcNode.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlSrcNode.AutoScrollMinSize")));
			this.pnlSrcNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlSrcNode.BackgroundImage")));
			this.pnlSrcNode.Controls.Add(this.lblSrcNodeExistingName);
			this.pnlSrcNode.Controls.Add(this.lblSrcNodeWithPLCName);
			this.pnlSrcNode.Controls.Add(this.btnsrcNodeWithPLC);
			this.pnlSrcNode.Controls.Add(this.textsrcNodeWithPLCConnectPLC);
			this.pnlSrcNode.Controls.Add(this.cbsrcNodeUsePLC);
			this.pnlSrcNode.Controls.Add(this.lblSrcNodeUsePLC);
			this.pnlSrcNode.Controls.Add(this.lblsrcNodeWithPLCConnectPLC);
			this.pnlSrcNode.Controls.Add(this.txtsrcNodeWithPLCAddress);
			this.pnlSrcNode.Controls.Add(this.lblSrcNodeWithPLCIPAdr);
			this.pnlSrcNode.Controls.Add(this.txtSrcNodeWithPLC);
			this.pnlSrcNode.Controls.Add(this.rbSrcNodeWithPLCNew);
			this.pnlSrcNode.Controls.Add(this.cbSrcNodeUse);
			this.pnlSrcNode.Controls.Add(this.rbSrcNodeUse);
			this.pnlSrcNode.Controls.Add(this.lblSrcNodeName);
			this.pnlSrcNode.Controls.Add(this.txtAddress);
			this.pnlSrcNode.Controls.Add(this.lblSrcNodeIPAdr);
			this.pnlSrcNode.Controls.Add(this.txtSrcNode);
			this.pnlSrcNode.Controls.Add(this.rbSrcNodeNew);
			this.pnlSrcNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlSrcNode.Dock")));
			this.pnlSrcNode.Enabled = ((bool)(resources.GetObject("pnlSrcNode.Enabled")));
			this.pnlSrcNode.Font = ((System.Drawing.Font)(resources.GetObject("pnlSrcNode.Font")));
			this.pnlSrcNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlSrcNode.ImeMode")));
			this.pnlSrcNode.Location = ((System.Drawing.Point)(resources.GetObject("pnlSrcNode.Location")));
			this.pnlSrcNode.Name = "pnlSrcNode";
			this.pnlSrcNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlSrcNode.RightToLeft")));
			this.pnlSrcNode.Size = ((System.Drawing.Size)(resources.GetObject("pnlSrcNode.Size")));
			this.pnlSrcNode.TabIndex = ((int)(resources.GetObject("pnlSrcNode.TabIndex")));
			this.pnlSrcNode.Text = resources.GetString("pnlSrcNode.Text");
			this.pnlSrcNode.Visible = ((bool)(resources.GetObject("pnlSrcNode.Visible")));
			// 
			// lblSrcNodeExistingName
			// 
			this.lblSrcNodeExistingName.AccessibleDescription = resources.GetString("lblSrcNodeExistingName.AccessibleDescription");
			this.lblSrcNodeExistingName.AccessibleName = resources.GetString("lblSrcNodeExistingName.AccessibleName");
			this.lblSrcNodeExistingName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSrcNodeExistingName.Anchor")));
			this.lblSrcNodeExistingName.AutoSize = ((bool)(resources.GetObject("lblSrcNodeExistingName.AutoSize")));
			this.lblSrcNodeExistingName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSrcNodeExistingName.Dock")));
			this.lblSrcNodeExistingName.Enabled = ((bool)(resources.GetObject("lblSrcNodeExistingName.Enabled")));
			this.lblSrcNodeExistingName.Font = ((System.Drawing.Font)(resources.GetObject("lblSrcNodeExistingName.Font")));
			this.lblSrcNodeExistingName.Image = ((System.Drawing.Image)(resources.GetObject("lblSrcNodeExistingName.Image")));
			this.lblSrcNodeExistingName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeExistingName.ImageAlign")));
			this.lblSrcNodeExistingName.ImageIndex = ((int)(resources.GetObject("lblSrcNodeExistingName.ImageIndex")));
			this.lblSrcNodeExistingName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSrcNodeExistingName.ImeMode")));
			this.lblSrcNodeExistingName.Location = ((System.Drawing.Point)(resources.GetObject("lblSrcNodeExistingName.Location")));
			this.lblSrcNodeExistingName.Name = "lblSrcNodeExistingName";
			this.lblSrcNodeExistingName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSrcNodeExistingName.RightToLeft")));
			this.lblSrcNodeExistingName.Size = ((System.Drawing.Size)(resources.GetObject("lblSrcNodeExistingName.Size")));
			this.lblSrcNodeExistingName.TabIndex = ((int)(resources.GetObject("lblSrcNodeExistingName.TabIndex")));
			this.lblSrcNodeExistingName.Text = resources.GetString("lblSrcNodeExistingName.Text");
			this.lblSrcNodeExistingName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeExistingName.TextAlign")));
			this.lblSrcNodeExistingName.Visible = ((bool)(resources.GetObject("lblSrcNodeExistingName.Visible")));
			// 
			// lblSrcNodeWithPLCName
			// 
			this.lblSrcNodeWithPLCName.AccessibleDescription = resources.GetString("lblSrcNodeWithPLCName.AccessibleDescription");
			this.lblSrcNodeWithPLCName.AccessibleName = resources.GetString("lblSrcNodeWithPLCName.AccessibleName");
			this.lblSrcNodeWithPLCName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSrcNodeWithPLCName.Anchor")));
			this.lblSrcNodeWithPLCName.AutoSize = ((bool)(resources.GetObject("lblSrcNodeWithPLCName.AutoSize")));
			this.lblSrcNodeWithPLCName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSrcNodeWithPLCName.Dock")));
			this.lblSrcNodeWithPLCName.Enabled = ((bool)(resources.GetObject("lblSrcNodeWithPLCName.Enabled")));
			this.lblSrcNodeWithPLCName.Font = ((System.Drawing.Font)(resources.GetObject("lblSrcNodeWithPLCName.Font")));
			this.lblSrcNodeWithPLCName.Image = ((System.Drawing.Image)(resources.GetObject("lblSrcNodeWithPLCName.Image")));
			this.lblSrcNodeWithPLCName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeWithPLCName.ImageAlign")));
			this.lblSrcNodeWithPLCName.ImageIndex = ((int)(resources.GetObject("lblSrcNodeWithPLCName.ImageIndex")));
			this.lblSrcNodeWithPLCName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSrcNodeWithPLCName.ImeMode")));
			this.lblSrcNodeWithPLCName.Location = ((System.Drawing.Point)(resources.GetObject("lblSrcNodeWithPLCName.Location")));
			this.lblSrcNodeWithPLCName.Name = "lblSrcNodeWithPLCName";
			this.lblSrcNodeWithPLCName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSrcNodeWithPLCName.RightToLeft")));
			this.lblSrcNodeWithPLCName.Size = ((System.Drawing.Size)(resources.GetObject("lblSrcNodeWithPLCName.Size")));
			this.lblSrcNodeWithPLCName.TabIndex = ((int)(resources.GetObject("lblSrcNodeWithPLCName.TabIndex")));
			this.lblSrcNodeWithPLCName.Text = resources.GetString("lblSrcNodeWithPLCName.Text");
			this.lblSrcNodeWithPLCName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeWithPLCName.TextAlign")));
			this.lblSrcNodeWithPLCName.Visible = ((bool)(resources.GetObject("lblSrcNodeWithPLCName.Visible")));
			// 
			// btnsrcNodeWithPLC
			// 
			this.btnsrcNodeWithPLC.AccessibleDescription = resources.GetString("btnsrcNodeWithPLC.AccessibleDescription");
			this.btnsrcNodeWithPLC.AccessibleName = resources.GetString("btnsrcNodeWithPLC.AccessibleName");
			this.btnsrcNodeWithPLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnsrcNodeWithPLC.Anchor")));
			this.btnsrcNodeWithPLC.BackColor = System.Drawing.SystemColors.Control;
			this.btnsrcNodeWithPLC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnsrcNodeWithPLC.BackgroundImage")));
			this.btnsrcNodeWithPLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnsrcNodeWithPLC.Dock")));
			this.btnsrcNodeWithPLC.Enabled = ((bool)(resources.GetObject("btnsrcNodeWithPLC.Enabled")));
			this.btnsrcNodeWithPLC.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnsrcNodeWithPLC.FlatStyle")));
			this.btnsrcNodeWithPLC.Font = ((System.Drawing.Font)(resources.GetObject("btnsrcNodeWithPLC.Font")));
			this.btnsrcNodeWithPLC.Image = ((System.Drawing.Image)(resources.GetObject("btnsrcNodeWithPLC.Image")));
			this.btnsrcNodeWithPLC.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnsrcNodeWithPLC.ImageAlign")));
			this.btnsrcNodeWithPLC.ImageIndex = ((int)(resources.GetObject("btnsrcNodeWithPLC.ImageIndex")));
			this.btnsrcNodeWithPLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnsrcNodeWithPLC.ImeMode")));
			this.btnsrcNodeWithPLC.Location = ((System.Drawing.Point)(resources.GetObject("btnsrcNodeWithPLC.Location")));
			this.btnsrcNodeWithPLC.Name = "btnsrcNodeWithPLC";
			this.btnsrcNodeWithPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnsrcNodeWithPLC.RightToLeft")));
			this.btnsrcNodeWithPLC.Size = ((System.Drawing.Size)(resources.GetObject("btnsrcNodeWithPLC.Size")));
			this.btnsrcNodeWithPLC.TabIndex = ((int)(resources.GetObject("btnsrcNodeWithPLC.TabIndex")));
			this.btnsrcNodeWithPLC.Text = resources.GetString("btnsrcNodeWithPLC.Text");
			this.btnsrcNodeWithPLC.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnsrcNodeWithPLC.TextAlign")));
			this.btnsrcNodeWithPLC.Visible = ((bool)(resources.GetObject("btnsrcNodeWithPLC.Visible")));
			this.btnsrcNodeWithPLC.Click += new System.EventHandler(this.btnsrcNodeWithPLC_Click);
			// 
			// textsrcNodeWithPLCConnectPLC
			// 
			this.textsrcNodeWithPLCConnectPLC.AccessibleDescription = resources.GetString("textsrcNodeWithPLCConnectPLC.AccessibleDescription");
			this.textsrcNodeWithPLCConnectPLC.AccessibleName = resources.GetString("textsrcNodeWithPLCConnectPLC.AccessibleName");
			this.textsrcNodeWithPLCConnectPLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textsrcNodeWithPLCConnectPLC.Anchor")));
			this.textsrcNodeWithPLCConnectPLC.AutoSize = ((bool)(resources.GetObject("textsrcNodeWithPLCConnectPLC.AutoSize")));
			this.textsrcNodeWithPLCConnectPLC.BackColor = System.Drawing.SystemColors.Window;
			this.textsrcNodeWithPLCConnectPLC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textsrcNodeWithPLCConnectPLC.BackgroundImage")));
			this.textsrcNodeWithPLCConnectPLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textsrcNodeWithPLCConnectPLC.Dock")));
			this.textsrcNodeWithPLCConnectPLC.Enabled = ((bool)(resources.GetObject("textsrcNodeWithPLCConnectPLC.Enabled")));
			this.textsrcNodeWithPLCConnectPLC.Font = ((System.Drawing.Font)(resources.GetObject("textsrcNodeWithPLCConnectPLC.Font")));
			this.textsrcNodeWithPLCConnectPLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textsrcNodeWithPLCConnectPLC.ImeMode")));
			this.textsrcNodeWithPLCConnectPLC.Location = ((System.Drawing.Point)(resources.GetObject("textsrcNodeWithPLCConnectPLC.Location")));
			this.textsrcNodeWithPLCConnectPLC.MaxLength = ((int)(resources.GetObject("textsrcNodeWithPLCConnectPLC.MaxLength")));
			this.textsrcNodeWithPLCConnectPLC.Multiline = ((bool)(resources.GetObject("textsrcNodeWithPLCConnectPLC.Multiline")));
			this.textsrcNodeWithPLCConnectPLC.Name = "textsrcNodeWithPLCConnectPLC";
			this.textsrcNodeWithPLCConnectPLC.PasswordChar = ((char)(resources.GetObject("textsrcNodeWithPLCConnectPLC.PasswordChar")));
			this.textsrcNodeWithPLCConnectPLC.ReadOnly = true;
			this.textsrcNodeWithPLCConnectPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textsrcNodeWithPLCConnectPLC.RightToLeft")));
			this.textsrcNodeWithPLCConnectPLC.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textsrcNodeWithPLCConnectPLC.ScrollBars")));
			this.textsrcNodeWithPLCConnectPLC.Size = ((System.Drawing.Size)(resources.GetObject("textsrcNodeWithPLCConnectPLC.Size")));
			this.textsrcNodeWithPLCConnectPLC.TabIndex = ((int)(resources.GetObject("textsrcNodeWithPLCConnectPLC.TabIndex")));
			this.textsrcNodeWithPLCConnectPLC.Text = resources.GetString("textsrcNodeWithPLCConnectPLC.Text");
			this.textsrcNodeWithPLCConnectPLC.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textsrcNodeWithPLCConnectPLC.TextAlign")));
			this.textsrcNodeWithPLCConnectPLC.Visible = ((bool)(resources.GetObject("textsrcNodeWithPLCConnectPLC.Visible")));
			this.textsrcNodeWithPLCConnectPLC.WordWrap = ((bool)(resources.GetObject("textsrcNodeWithPLCConnectPLC.WordWrap")));
			// 
			// cbsrcNodeUsePLC
			// 
			this.cbsrcNodeUsePLC.AccessibleDescription = resources.GetString("cbsrcNodeUsePLC.AccessibleDescription");
			this.cbsrcNodeUsePLC.AccessibleName = resources.GetString("cbsrcNodeUsePLC.AccessibleName");
			this.cbsrcNodeUsePLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbsrcNodeUsePLC.Anchor")));
			this.cbsrcNodeUsePLC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbsrcNodeUsePLC.BackgroundImage")));
			this.cbsrcNodeUsePLC.DataSource = this.dvSrcPLC;
			this.cbsrcNodeUsePLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbsrcNodeUsePLC.Dock")));
			this.cbsrcNodeUsePLC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbsrcNodeUsePLC.Enabled = ((bool)(resources.GetObject("cbsrcNodeUsePLC.Enabled")));
			this.cbsrcNodeUsePLC.Font = ((System.Drawing.Font)(resources.GetObject("cbsrcNodeUsePLC.Font")));
			this.cbsrcNodeUsePLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbsrcNodeUsePLC.ImeMode")));
			this.cbsrcNodeUsePLC.IntegralHeight = ((bool)(resources.GetObject("cbsrcNodeUsePLC.IntegralHeight")));
			this.cbsrcNodeUsePLC.ItemHeight = ((int)(resources.GetObject("cbsrcNodeUsePLC.ItemHeight")));
			this.cbsrcNodeUsePLC.Location = ((System.Drawing.Point)(resources.GetObject("cbsrcNodeUsePLC.Location")));
			this.cbsrcNodeUsePLC.MaxDropDownItems = ((int)(resources.GetObject("cbsrcNodeUsePLC.MaxDropDownItems")));
			this.cbsrcNodeUsePLC.MaxLength = ((int)(resources.GetObject("cbsrcNodeUsePLC.MaxLength")));
			this.cbsrcNodeUsePLC.Name = "cbsrcNodeUsePLC";
			this.cbsrcNodeUsePLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbsrcNodeUsePLC.RightToLeft")));
			this.cbsrcNodeUsePLC.Size = ((System.Drawing.Size)(resources.GetObject("cbsrcNodeUsePLC.Size")));
			this.cbsrcNodeUsePLC.TabIndex = ((int)(resources.GetObject("cbsrcNodeUsePLC.TabIndex")));
			this.cbsrcNodeUsePLC.Text = resources.GetString("cbsrcNodeUsePLC.Text");
			this.cbsrcNodeUsePLC.Visible = ((bool)(resources.GetObject("cbsrcNodeUsePLC.Visible")));
			this.cbsrcNodeUsePLC.DropDown += new System.EventHandler(this.cbsrcNodeUsePLC_DropDown);
			// 
			// lblSrcNodeUsePLC
			// 
			this.lblSrcNodeUsePLC.AccessibleDescription = resources.GetString("lblSrcNodeUsePLC.AccessibleDescription");
			this.lblSrcNodeUsePLC.AccessibleName = resources.GetString("lblSrcNodeUsePLC.AccessibleName");
			this.lblSrcNodeUsePLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSrcNodeUsePLC.Anchor")));
			this.lblSrcNodeUsePLC.AutoSize = ((bool)(resources.GetObject("lblSrcNodeUsePLC.AutoSize")));
			this.lblSrcNodeUsePLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSrcNodeUsePLC.Dock")));
			this.lblSrcNodeUsePLC.Enabled = ((bool)(resources.GetObject("lblSrcNodeUsePLC.Enabled")));
			this.lblSrcNodeUsePLC.Font = ((System.Drawing.Font)(resources.GetObject("lblSrcNodeUsePLC.Font")));
			this.lblSrcNodeUsePLC.Image = ((System.Drawing.Image)(resources.GetObject("lblSrcNodeUsePLC.Image")));
			this.lblSrcNodeUsePLC.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeUsePLC.ImageAlign")));
			this.lblSrcNodeUsePLC.ImageIndex = ((int)(resources.GetObject("lblSrcNodeUsePLC.ImageIndex")));
			this.lblSrcNodeUsePLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSrcNodeUsePLC.ImeMode")));
			this.lblSrcNodeUsePLC.Location = ((System.Drawing.Point)(resources.GetObject("lblSrcNodeUsePLC.Location")));
			this.lblSrcNodeUsePLC.Name = "lblSrcNodeUsePLC";
			this.lblSrcNodeUsePLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSrcNodeUsePLC.RightToLeft")));
			this.lblSrcNodeUsePLC.Size = ((System.Drawing.Size)(resources.GetObject("lblSrcNodeUsePLC.Size")));
			this.lblSrcNodeUsePLC.TabIndex = ((int)(resources.GetObject("lblSrcNodeUsePLC.TabIndex")));
			this.lblSrcNodeUsePLC.Text = resources.GetString("lblSrcNodeUsePLC.Text");
			this.lblSrcNodeUsePLC.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeUsePLC.TextAlign")));
			this.lblSrcNodeUsePLC.Visible = ((bool)(resources.GetObject("lblSrcNodeUsePLC.Visible")));
			// 
			// lblsrcNodeWithPLCConnectPLC
			// 
			this.lblsrcNodeWithPLCConnectPLC.AccessibleDescription = resources.GetString("lblsrcNodeWithPLCConnectPLC.AccessibleDescription");
			this.lblsrcNodeWithPLCConnectPLC.AccessibleName = resources.GetString("lblsrcNodeWithPLCConnectPLC.AccessibleName");
			this.lblsrcNodeWithPLCConnectPLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.Anchor")));
			this.lblsrcNodeWithPLCConnectPLC.AutoSize = ((bool)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.AutoSize")));
			this.lblsrcNodeWithPLCConnectPLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.Dock")));
			this.lblsrcNodeWithPLCConnectPLC.Enabled = ((bool)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.Enabled")));
			this.lblsrcNodeWithPLCConnectPLC.Font = ((System.Drawing.Font)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.Font")));
			this.lblsrcNodeWithPLCConnectPLC.Image = ((System.Drawing.Image)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.Image")));
			this.lblsrcNodeWithPLCConnectPLC.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.ImageAlign")));
			this.lblsrcNodeWithPLCConnectPLC.ImageIndex = ((int)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.ImageIndex")));
			this.lblsrcNodeWithPLCConnectPLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.ImeMode")));
			this.lblsrcNodeWithPLCConnectPLC.Location = ((System.Drawing.Point)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.Location")));
			this.lblsrcNodeWithPLCConnectPLC.Name = "lblsrcNodeWithPLCConnectPLC";
			this.lblsrcNodeWithPLCConnectPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.RightToLeft")));
			this.lblsrcNodeWithPLCConnectPLC.Size = ((System.Drawing.Size)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.Size")));
			this.lblsrcNodeWithPLCConnectPLC.TabIndex = ((int)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.TabIndex")));
			this.lblsrcNodeWithPLCConnectPLC.Text = resources.GetString("lblsrcNodeWithPLCConnectPLC.Text");
			this.lblsrcNodeWithPLCConnectPLC.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.TextAlign")));
			this.lblsrcNodeWithPLCConnectPLC.Visible = ((bool)(resources.GetObject("lblsrcNodeWithPLCConnectPLC.Visible")));
			// 
			// txtsrcNodeWithPLCAddress
			// 
			this.txtsrcNodeWithPLCAddress.AccessibleDescription = resources.GetString("txtsrcNodeWithPLCAddress.AccessibleDescription");
			this.txtsrcNodeWithPLCAddress.AccessibleName = resources.GetString("txtsrcNodeWithPLCAddress.AccessibleName");
			this.txtsrcNodeWithPLCAddress.Address = 0;
			this.txtsrcNodeWithPLCAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtsrcNodeWithPLCAddress.Anchor")));
			this.txtsrcNodeWithPLCAddress.AutoSize = ((bool)(resources.GetObject("txtsrcNodeWithPLCAddress.AutoSize")));
			this.txtsrcNodeWithPLCAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtsrcNodeWithPLCAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtsrcNodeWithPLCAddress.Dock")));
			this.txtsrcNodeWithPLCAddress.Enabled = ((bool)(resources.GetObject("txtsrcNodeWithPLCAddress.Enabled")));
			this.txtsrcNodeWithPLCAddress.Font = ((System.Drawing.Font)(resources.GetObject("txtsrcNodeWithPLCAddress.Font")));
			this.txtsrcNodeWithPLCAddress.Image = ((System.Drawing.Image)(resources.GetObject("txtsrcNodeWithPLCAddress.Image")));
			this.txtsrcNodeWithPLCAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtsrcNodeWithPLCAddress.ImageAlign")));
			this.txtsrcNodeWithPLCAddress.ImageIndex = ((int)(resources.GetObject("txtsrcNodeWithPLCAddress.ImageIndex")));
			this.txtsrcNodeWithPLCAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtsrcNodeWithPLCAddress.ImeMode")));
			this.txtsrcNodeWithPLCAddress.Location = ((System.Drawing.Point)(resources.GetObject("txtsrcNodeWithPLCAddress.Location")));
			this.txtsrcNodeWithPLCAddress.Name = "txtsrcNodeWithPLCAddress";
			this.txtsrcNodeWithPLCAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtsrcNodeWithPLCAddress.RightToLeft")));
			this.txtsrcNodeWithPLCAddress.Size = ((System.Drawing.Size)(resources.GetObject("txtsrcNodeWithPLCAddress.Size")));
			this.txtsrcNodeWithPLCAddress.TabIndex = ((int)(resources.GetObject("txtsrcNodeWithPLCAddress.TabIndex")));
			this.txtsrcNodeWithPLCAddress.Text = resources.GetString("txtsrcNodeWithPLCAddress.Text");
			this.txtsrcNodeWithPLCAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtsrcNodeWithPLCAddress.TextAlign")));
			this.txtsrcNodeWithPLCAddress.Visible = ((bool)(resources.GetObject("txtsrcNodeWithPLCAddress.Visible")));
			// 
			// lblSrcNodeWithPLCIPAdr
			// 
			this.lblSrcNodeWithPLCIPAdr.AccessibleDescription = resources.GetString("lblSrcNodeWithPLCIPAdr.AccessibleDescription");
			this.lblSrcNodeWithPLCIPAdr.AccessibleName = resources.GetString("lblSrcNodeWithPLCIPAdr.AccessibleName");
			this.lblSrcNodeWithPLCIPAdr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSrcNodeWithPLCIPAdr.Anchor")));
			this.lblSrcNodeWithPLCIPAdr.AutoSize = ((bool)(resources.GetObject("lblSrcNodeWithPLCIPAdr.AutoSize")));
			this.lblSrcNodeWithPLCIPAdr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSrcNodeWithPLCIPAdr.Dock")));
			this.lblSrcNodeWithPLCIPAdr.Enabled = ((bool)(resources.GetObject("lblSrcNodeWithPLCIPAdr.Enabled")));
			this.lblSrcNodeWithPLCIPAdr.Font = ((System.Drawing.Font)(resources.GetObject("lblSrcNodeWithPLCIPAdr.Font")));
			this.lblSrcNodeWithPLCIPAdr.Image = ((System.Drawing.Image)(resources.GetObject("lblSrcNodeWithPLCIPAdr.Image")));
			this.lblSrcNodeWithPLCIPAdr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeWithPLCIPAdr.ImageAlign")));
			this.lblSrcNodeWithPLCIPAdr.ImageIndex = ((int)(resources.GetObject("lblSrcNodeWithPLCIPAdr.ImageIndex")));
			this.lblSrcNodeWithPLCIPAdr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSrcNodeWithPLCIPAdr.ImeMode")));
			this.lblSrcNodeWithPLCIPAdr.Location = ((System.Drawing.Point)(resources.GetObject("lblSrcNodeWithPLCIPAdr.Location")));
			this.lblSrcNodeWithPLCIPAdr.Name = "lblSrcNodeWithPLCIPAdr";
			this.lblSrcNodeWithPLCIPAdr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSrcNodeWithPLCIPAdr.RightToLeft")));
			this.lblSrcNodeWithPLCIPAdr.Size = ((System.Drawing.Size)(resources.GetObject("lblSrcNodeWithPLCIPAdr.Size")));
			this.lblSrcNodeWithPLCIPAdr.TabIndex = ((int)(resources.GetObject("lblSrcNodeWithPLCIPAdr.TabIndex")));
			this.lblSrcNodeWithPLCIPAdr.Text = resources.GetString("lblSrcNodeWithPLCIPAdr.Text");
			this.lblSrcNodeWithPLCIPAdr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeWithPLCIPAdr.TextAlign")));
			this.lblSrcNodeWithPLCIPAdr.Visible = ((bool)(resources.GetObject("lblSrcNodeWithPLCIPAdr.Visible")));
			// 
			// txtSrcNodeWithPLC
			// 
			this.txtSrcNodeWithPLC.AccessibleDescription = resources.GetString("txtSrcNodeWithPLC.AccessibleDescription");
			this.txtSrcNodeWithPLC.AccessibleName = resources.GetString("txtSrcNodeWithPLC.AccessibleName");
			this.txtSrcNodeWithPLC.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSrcNodeWithPLC.Anchor")));
			this.txtSrcNodeWithPLC.AutoSize = ((bool)(resources.GetObject("txtSrcNodeWithPLC.AutoSize")));
			this.txtSrcNodeWithPLC.BackColor = System.Drawing.SystemColors.Window;
			this.txtSrcNodeWithPLC.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSrcNodeWithPLC.BackgroundImage")));
			this.txtSrcNodeWithPLC.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSrcNodeWithPLC.Dock")));
			this.txtSrcNodeWithPLC.Enabled = ((bool)(resources.GetObject("txtSrcNodeWithPLC.Enabled")));
			this.txtSrcNodeWithPLC.Font = ((System.Drawing.Font)(resources.GetObject("txtSrcNodeWithPLC.Font")));
			this.txtSrcNodeWithPLC.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSrcNodeWithPLC.ImeMode")));
			this.txtSrcNodeWithPLC.Location = ((System.Drawing.Point)(resources.GetObject("txtSrcNodeWithPLC.Location")));
			this.txtSrcNodeWithPLC.MaxLength = ((int)(resources.GetObject("txtSrcNodeWithPLC.MaxLength")));
			this.txtSrcNodeWithPLC.Multiline = ((bool)(resources.GetObject("txtSrcNodeWithPLC.Multiline")));
			this.txtSrcNodeWithPLC.Name = "txtSrcNodeWithPLC";
			this.txtSrcNodeWithPLC.PasswordChar = ((char)(resources.GetObject("txtSrcNodeWithPLC.PasswordChar")));
			this.txtSrcNodeWithPLC.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSrcNodeWithPLC.RightToLeft")));
			this.txtSrcNodeWithPLC.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSrcNodeWithPLC.ScrollBars")));
			this.txtSrcNodeWithPLC.Size = ((System.Drawing.Size)(resources.GetObject("txtSrcNodeWithPLC.Size")));
			this.txtSrcNodeWithPLC.TabIndex = ((int)(resources.GetObject("txtSrcNodeWithPLC.TabIndex")));
			this.txtSrcNodeWithPLC.Text = resources.GetString("txtSrcNodeWithPLC.Text");
			this.txtSrcNodeWithPLC.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSrcNodeWithPLC.TextAlign")));
			this.txtSrcNodeWithPLC.Visible = ((bool)(resources.GetObject("txtSrcNodeWithPLC.Visible")));
			this.txtSrcNodeWithPLC.WordWrap = ((bool)(resources.GetObject("txtSrcNodeWithPLC.WordWrap")));
			// 
			// rbSrcNodeWithPLCNew
			// 
			this.rbSrcNodeWithPLCNew.AccessibleDescription = resources.GetString("rbSrcNodeWithPLCNew.AccessibleDescription");
			this.rbSrcNodeWithPLCNew.AccessibleName = resources.GetString("rbSrcNodeWithPLCNew.AccessibleName");
			this.rbSrcNodeWithPLCNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbSrcNodeWithPLCNew.Anchor")));
			this.rbSrcNodeWithPLCNew.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbSrcNodeWithPLCNew.Appearance")));
			this.rbSrcNodeWithPLCNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbSrcNodeWithPLCNew.BackgroundImage")));
			this.rbSrcNodeWithPLCNew.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSrcNodeWithPLCNew.CheckAlign")));
			this.rbSrcNodeWithPLCNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbSrcNodeWithPLCNew.Dock")));
			this.rbSrcNodeWithPLCNew.Enabled = ((bool)(resources.GetObject("rbSrcNodeWithPLCNew.Enabled")));
			this.rbSrcNodeWithPLCNew.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbSrcNodeWithPLCNew.FlatStyle")));
			this.rbSrcNodeWithPLCNew.Font = ((System.Drawing.Font)(resources.GetObject("rbSrcNodeWithPLCNew.Font")));
			this.rbSrcNodeWithPLCNew.Image = ((System.Drawing.Image)(resources.GetObject("rbSrcNodeWithPLCNew.Image")));
			this.rbSrcNodeWithPLCNew.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSrcNodeWithPLCNew.ImageAlign")));
			this.rbSrcNodeWithPLCNew.ImageIndex = ((int)(resources.GetObject("rbSrcNodeWithPLCNew.ImageIndex")));
			this.rbSrcNodeWithPLCNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbSrcNodeWithPLCNew.ImeMode")));
			this.rbSrcNodeWithPLCNew.Location = ((System.Drawing.Point)(resources.GetObject("rbSrcNodeWithPLCNew.Location")));
			this.rbSrcNodeWithPLCNew.Name = "rbSrcNodeWithPLCNew";
			this.rbSrcNodeWithPLCNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbSrcNodeWithPLCNew.RightToLeft")));
			this.rbSrcNodeWithPLCNew.Size = ((System.Drawing.Size)(resources.GetObject("rbSrcNodeWithPLCNew.Size")));
			this.rbSrcNodeWithPLCNew.TabIndex = ((int)(resources.GetObject("rbSrcNodeWithPLCNew.TabIndex")));
			this.rbSrcNodeWithPLCNew.Text = resources.GetString("rbSrcNodeWithPLCNew.Text");
			this.rbSrcNodeWithPLCNew.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSrcNodeWithPLCNew.TextAlign")));
			this.rbSrcNodeWithPLCNew.Visible = ((bool)(resources.GetObject("rbSrcNodeWithPLCNew.Visible")));
			this.rbSrcNodeWithPLCNew.CheckedChanged += new System.EventHandler(this.rbSrcNodeWithPLCNew_CheckedChanged);
			// 
			// cbSrcNodeUse
			// 
			this.cbSrcNodeUse.AccessibleDescription = resources.GetString("cbSrcNodeUse.AccessibleDescription");
			this.cbSrcNodeUse.AccessibleName = resources.GetString("cbSrcNodeUse.AccessibleName");
			this.cbSrcNodeUse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSrcNodeUse.Anchor")));
			this.cbSrcNodeUse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSrcNodeUse.BackgroundImage")));
			this.cbSrcNodeUse.DataSource = this.dvSrcNode;
			this.cbSrcNodeUse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSrcNodeUse.Dock")));
			this.cbSrcNodeUse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSrcNodeUse.Enabled = ((bool)(resources.GetObject("cbSrcNodeUse.Enabled")));
			this.cbSrcNodeUse.Font = ((System.Drawing.Font)(resources.GetObject("cbSrcNodeUse.Font")));
			this.cbSrcNodeUse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSrcNodeUse.ImeMode")));
			this.cbSrcNodeUse.IntegralHeight = ((bool)(resources.GetObject("cbSrcNodeUse.IntegralHeight")));
			this.cbSrcNodeUse.ItemHeight = ((int)(resources.GetObject("cbSrcNodeUse.ItemHeight")));
			this.cbSrcNodeUse.Location = ((System.Drawing.Point)(resources.GetObject("cbSrcNodeUse.Location")));
			this.cbSrcNodeUse.MaxDropDownItems = ((int)(resources.GetObject("cbSrcNodeUse.MaxDropDownItems")));
			this.cbSrcNodeUse.MaxLength = ((int)(resources.GetObject("cbSrcNodeUse.MaxLength")));
			this.cbSrcNodeUse.Name = "cbSrcNodeUse";
			this.cbSrcNodeUse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSrcNodeUse.RightToLeft")));
			this.cbSrcNodeUse.Size = ((System.Drawing.Size)(resources.GetObject("cbSrcNodeUse.Size")));
			this.cbSrcNodeUse.TabIndex = ((int)(resources.GetObject("cbSrcNodeUse.TabIndex")));
			this.cbSrcNodeUse.Text = resources.GetString("cbSrcNodeUse.Text");
			this.cbSrcNodeUse.Visible = ((bool)(resources.GetObject("cbSrcNodeUse.Visible")));
			this.cbSrcNodeUse.SelectedIndexChanged += new System.EventHandler(this.cbSrcNodeUse_IndexChanged);
			// 
			// rbSrcNodeUse
			// 
			this.rbSrcNodeUse.AccessibleDescription = resources.GetString("rbSrcNodeUse.AccessibleDescription");
			this.rbSrcNodeUse.AccessibleName = resources.GetString("rbSrcNodeUse.AccessibleName");
			this.rbSrcNodeUse.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbSrcNodeUse.Anchor")));
			this.rbSrcNodeUse.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbSrcNodeUse.Appearance")));
			this.rbSrcNodeUse.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbSrcNodeUse.BackgroundImage")));
			this.rbSrcNodeUse.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSrcNodeUse.CheckAlign")));
			this.rbSrcNodeUse.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbSrcNodeUse.Dock")));
			this.rbSrcNodeUse.Enabled = ((bool)(resources.GetObject("rbSrcNodeUse.Enabled")));
			this.rbSrcNodeUse.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbSrcNodeUse.FlatStyle")));
			this.rbSrcNodeUse.Font = ((System.Drawing.Font)(resources.GetObject("rbSrcNodeUse.Font")));
			this.rbSrcNodeUse.Image = ((System.Drawing.Image)(resources.GetObject("rbSrcNodeUse.Image")));
			this.rbSrcNodeUse.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSrcNodeUse.ImageAlign")));
			this.rbSrcNodeUse.ImageIndex = ((int)(resources.GetObject("rbSrcNodeUse.ImageIndex")));
			this.rbSrcNodeUse.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbSrcNodeUse.ImeMode")));
			this.rbSrcNodeUse.Location = ((System.Drawing.Point)(resources.GetObject("rbSrcNodeUse.Location")));
			this.rbSrcNodeUse.Name = "rbSrcNodeUse";
			this.rbSrcNodeUse.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbSrcNodeUse.RightToLeft")));
			this.rbSrcNodeUse.Size = ((System.Drawing.Size)(resources.GetObject("rbSrcNodeUse.Size")));
			this.rbSrcNodeUse.TabIndex = ((int)(resources.GetObject("rbSrcNodeUse.TabIndex")));
			this.rbSrcNodeUse.Text = resources.GetString("rbSrcNodeUse.Text");
			this.rbSrcNodeUse.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSrcNodeUse.TextAlign")));
			this.rbSrcNodeUse.Visible = ((bool)(resources.GetObject("rbSrcNodeUse.Visible")));
			this.rbSrcNodeUse.CheckedChanged += new System.EventHandler(this.rbSrcNodeUse_CheckedChanged);
			// 
			// lblSrcNodeName
			// 
			this.lblSrcNodeName.AccessibleDescription = resources.GetString("lblSrcNodeName.AccessibleDescription");
			this.lblSrcNodeName.AccessibleName = resources.GetString("lblSrcNodeName.AccessibleName");
			this.lblSrcNodeName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSrcNodeName.Anchor")));
			this.lblSrcNodeName.AutoSize = ((bool)(resources.GetObject("lblSrcNodeName.AutoSize")));
			this.lblSrcNodeName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSrcNodeName.Dock")));
			this.lblSrcNodeName.Enabled = ((bool)(resources.GetObject("lblSrcNodeName.Enabled")));
			this.lblSrcNodeName.Font = ((System.Drawing.Font)(resources.GetObject("lblSrcNodeName.Font")));
			this.lblSrcNodeName.Image = ((System.Drawing.Image)(resources.GetObject("lblSrcNodeName.Image")));
			this.lblSrcNodeName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeName.ImageAlign")));
			this.lblSrcNodeName.ImageIndex = ((int)(resources.GetObject("lblSrcNodeName.ImageIndex")));
			this.lblSrcNodeName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSrcNodeName.ImeMode")));
			this.lblSrcNodeName.Location = ((System.Drawing.Point)(resources.GetObject("lblSrcNodeName.Location")));
			this.lblSrcNodeName.Name = "lblSrcNodeName";
			this.lblSrcNodeName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSrcNodeName.RightToLeft")));
			this.lblSrcNodeName.Size = ((System.Drawing.Size)(resources.GetObject("lblSrcNodeName.Size")));
			this.lblSrcNodeName.TabIndex = ((int)(resources.GetObject("lblSrcNodeName.TabIndex")));
			this.lblSrcNodeName.Text = resources.GetString("lblSrcNodeName.Text");
			this.lblSrcNodeName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeName.TextAlign")));
			this.lblSrcNodeName.Visible = ((bool)(resources.GetObject("lblSrcNodeName.Visible")));
			// 
			// txtAddress
			// 
			this.txtAddress.AccessibleDescription = resources.GetString("txtAddress.AccessibleDescription");
			this.txtAddress.AccessibleName = resources.GetString("txtAddress.AccessibleName");
			this.txtAddress.Address = 0;
			this.txtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtAddress.Anchor")));
			this.txtAddress.AutoSize = ((bool)(resources.GetObject("txtAddress.AutoSize")));
			this.txtAddress.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.txtAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtAddress.Dock")));
			this.txtAddress.Enabled = ((bool)(resources.GetObject("txtAddress.Enabled")));
			this.txtAddress.Font = ((System.Drawing.Font)(resources.GetObject("txtAddress.Font")));
			this.txtAddress.Image = ((System.Drawing.Image)(resources.GetObject("txtAddress.Image")));
			this.txtAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtAddress.ImageAlign")));
			this.txtAddress.ImageIndex = ((int)(resources.GetObject("txtAddress.ImageIndex")));
			this.txtAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtAddress.ImeMode")));
			this.txtAddress.Location = ((System.Drawing.Point)(resources.GetObject("txtAddress.Location")));
			this.txtAddress.Name = "txtAddress";
			this.txtAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtAddress.RightToLeft")));
			this.txtAddress.Size = ((System.Drawing.Size)(resources.GetObject("txtAddress.Size")));
			this.txtAddress.TabIndex = ((int)(resources.GetObject("txtAddress.TabIndex")));
			this.txtAddress.Text = resources.GetString("txtAddress.Text");
			this.txtAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("txtAddress.TextAlign")));
			this.txtAddress.Visible = ((bool)(resources.GetObject("txtAddress.Visible")));
			// 
			// lblSrcNodeIPAdr
			// 
			this.lblSrcNodeIPAdr.AccessibleDescription = resources.GetString("lblSrcNodeIPAdr.AccessibleDescription");
			this.lblSrcNodeIPAdr.AccessibleName = resources.GetString("lblSrcNodeIPAdr.AccessibleName");
			this.lblSrcNodeIPAdr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSrcNodeIPAdr.Anchor")));
			this.lblSrcNodeIPAdr.AutoSize = ((bool)(resources.GetObject("lblSrcNodeIPAdr.AutoSize")));
			this.lblSrcNodeIPAdr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSrcNodeIPAdr.Dock")));
			this.lblSrcNodeIPAdr.Enabled = ((bool)(resources.GetObject("lblSrcNodeIPAdr.Enabled")));
			this.lblSrcNodeIPAdr.Font = ((System.Drawing.Font)(resources.GetObject("lblSrcNodeIPAdr.Font")));
			this.lblSrcNodeIPAdr.Image = ((System.Drawing.Image)(resources.GetObject("lblSrcNodeIPAdr.Image")));
			this.lblSrcNodeIPAdr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeIPAdr.ImageAlign")));
			this.lblSrcNodeIPAdr.ImageIndex = ((int)(resources.GetObject("lblSrcNodeIPAdr.ImageIndex")));
			this.lblSrcNodeIPAdr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSrcNodeIPAdr.ImeMode")));
			this.lblSrcNodeIPAdr.Location = ((System.Drawing.Point)(resources.GetObject("lblSrcNodeIPAdr.Location")));
			this.lblSrcNodeIPAdr.Name = "lblSrcNodeIPAdr";
			this.lblSrcNodeIPAdr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSrcNodeIPAdr.RightToLeft")));
			this.lblSrcNodeIPAdr.Size = ((System.Drawing.Size)(resources.GetObject("lblSrcNodeIPAdr.Size")));
			this.lblSrcNodeIPAdr.TabIndex = ((int)(resources.GetObject("lblSrcNodeIPAdr.TabIndex")));
			this.lblSrcNodeIPAdr.Text = resources.GetString("lblSrcNodeIPAdr.Text");
			this.lblSrcNodeIPAdr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSrcNodeIPAdr.TextAlign")));
			this.lblSrcNodeIPAdr.Visible = ((bool)(resources.GetObject("lblSrcNodeIPAdr.Visible")));
			// 
			// txtSrcNode
			// 
			this.txtSrcNode.AccessibleDescription = resources.GetString("txtSrcNode.AccessibleDescription");
			this.txtSrcNode.AccessibleName = resources.GetString("txtSrcNode.AccessibleName");
			this.txtSrcNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSrcNode.Anchor")));
			this.txtSrcNode.AutoSize = ((bool)(resources.GetObject("txtSrcNode.AutoSize")));
			this.txtSrcNode.BackColor = System.Drawing.SystemColors.Window;
			this.txtSrcNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSrcNode.BackgroundImage")));
			this.txtSrcNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSrcNode.Dock")));
			this.txtSrcNode.Enabled = ((bool)(resources.GetObject("txtSrcNode.Enabled")));
			this.txtSrcNode.Font = ((System.Drawing.Font)(resources.GetObject("txtSrcNode.Font")));
			this.txtSrcNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSrcNode.ImeMode")));
			this.txtSrcNode.Location = ((System.Drawing.Point)(resources.GetObject("txtSrcNode.Location")));
			this.txtSrcNode.MaxLength = ((int)(resources.GetObject("txtSrcNode.MaxLength")));
			this.txtSrcNode.Multiline = ((bool)(resources.GetObject("txtSrcNode.Multiline")));
			this.txtSrcNode.Name = "txtSrcNode";
			this.txtSrcNode.PasswordChar = ((char)(resources.GetObject("txtSrcNode.PasswordChar")));
			this.txtSrcNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSrcNode.RightToLeft")));
			this.txtSrcNode.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSrcNode.ScrollBars")));
			this.txtSrcNode.Size = ((System.Drawing.Size)(resources.GetObject("txtSrcNode.Size")));
			this.txtSrcNode.TabIndex = ((int)(resources.GetObject("txtSrcNode.TabIndex")));
			this.txtSrcNode.Text = resources.GetString("txtSrcNode.Text");
			this.txtSrcNode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSrcNode.TextAlign")));
			this.txtSrcNode.Visible = ((bool)(resources.GetObject("txtSrcNode.Visible")));
			this.txtSrcNode.WordWrap = ((bool)(resources.GetObject("txtSrcNode.WordWrap")));
			// 
			// rbSrcNodeNew
			// 
			this.rbSrcNodeNew.AccessibleDescription = resources.GetString("rbSrcNodeNew.AccessibleDescription");
			this.rbSrcNodeNew.AccessibleName = resources.GetString("rbSrcNodeNew.AccessibleName");
			this.rbSrcNodeNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbSrcNodeNew.Anchor")));
			this.rbSrcNodeNew.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbSrcNodeNew.Appearance")));
			this.rbSrcNodeNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbSrcNodeNew.BackgroundImage")));
			this.rbSrcNodeNew.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSrcNodeNew.CheckAlign")));
			this.rbSrcNodeNew.Checked = true;
			this.rbSrcNodeNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbSrcNodeNew.Dock")));
			this.rbSrcNodeNew.Enabled = ((bool)(resources.GetObject("rbSrcNodeNew.Enabled")));
			this.rbSrcNodeNew.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbSrcNodeNew.FlatStyle")));
			this.rbSrcNodeNew.Font = ((System.Drawing.Font)(resources.GetObject("rbSrcNodeNew.Font")));
			this.rbSrcNodeNew.Image = ((System.Drawing.Image)(resources.GetObject("rbSrcNodeNew.Image")));
			this.rbSrcNodeNew.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSrcNodeNew.ImageAlign")));
			this.rbSrcNodeNew.ImageIndex = ((int)(resources.GetObject("rbSrcNodeNew.ImageIndex")));
			this.rbSrcNodeNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbSrcNodeNew.ImeMode")));
			this.rbSrcNodeNew.Location = ((System.Drawing.Point)(resources.GetObject("rbSrcNodeNew.Location")));
			this.rbSrcNodeNew.Name = "rbSrcNodeNew";
			this.rbSrcNodeNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbSrcNodeNew.RightToLeft")));
			this.rbSrcNodeNew.Size = ((System.Drawing.Size)(resources.GetObject("rbSrcNodeNew.Size")));
			this.rbSrcNodeNew.TabIndex = ((int)(resources.GetObject("rbSrcNodeNew.TabIndex")));
			this.rbSrcNodeNew.TabStop = true;
			this.rbSrcNodeNew.Text = resources.GetString("rbSrcNodeNew.Text");
			this.rbSrcNodeNew.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSrcNodeNew.TextAlign")));
			this.rbSrcNodeNew.Visible = ((bool)(resources.GetObject("rbSrcNodeNew.Visible")));
			this.rbSrcNodeNew.CheckedChanged += new System.EventHandler(this.rbSrcNodeNew_CheckedChanged);
			// 
			// NodeSelector
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlSrcNode);
			this.Controls.Add(this.lblSrcNodeMsg);
			this.Controls.Add(this.pnlExecNode);
			this.Controls.Add(this.lblExecNodeMsg);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "NodeSelector";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.pnlExecNode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dvExecNode)).EndInit();
			this.pnlSrcNode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dvSrcPLC)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dvSrcNode)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        #region 画面操作
        /// <summary>
        /// Fires on both check and uncheck of Yes, so the name box follows every switch between the
        /// two execution choices.
        /// </summary>
        private void rbExecNodeYes_CheckedChanged(object sender, System.EventArgs e)
		{
			txtExecNode.Enabled = rbExecNodeYes.Checked;

			// A fixed name keeps the text box disabled; otherwise it follows the "Yes" choice.
			if(m_bExecNodeFixed)
			{
				txtExecNode.Enabled = false;
			}
			else
			{
				txtExecNode.Enabled = rbExecNodeYes.Checked;
			}
		}

		/// <summary>
		/// Together with the Yes handler, at most one of the name box and the existing PC-node list
		/// is enabled; with a fixed name, only the list can be.
		/// </summary>
		private void rbExecNodeNo_CheckedChanged(object sender, System.EventArgs e)
		{
			cbExecNode.Enabled = rbExecNodeNo.Checked;
		}

		/// <summary>
		/// The name box also requires the source not to be fixed, but the address box follows the
		/// radio button alone, so a fixed name can still be given an address.
		/// </summary>
		private void rbSrcNodeNew_CheckedChanged(object sender, System.EventArgs e)
		{
			txtSrcNode.Enabled = rbSrcNodeNew.Checked && !m_bSrcNodeFixed;
            txtAddress.Enabled = rbSrcNodeNew.Checked ;
		}

		/// <summary>
		/// Same rule as the plain new-node choice: the name box honours the fixed flag, while the
		/// address box, controller name box and dialog button follow only this button.
		/// </summary>
		private void rbSrcNodeWithPLCNew_CheckedChanged(object sender, System.EventArgs e)
		{
			txtSrcNodeWithPLC.Enabled = rbSrcNodeWithPLCNew.Checked && !m_bSrcNodeFixed;
            txtsrcNodeWithPLCAddress.Enabled = rbSrcNodeWithPLCNew.Checked;
            textsrcNodeWithPLCConnectPLC.Enabled = rbSrcNodeWithPLCNew.Checked;
            btnsrcNodeWithPLC.Enabled = rbSrcNodeWithPLCNew.Checked;
		}

		/// <summary>
		/// Both lists of the existing-node choice are switched together before the handler below
		/// may disable the controller list again.
		/// </summary>
		private void rbSrcNodeUse_CheckedChanged(object sender, System.EventArgs e)
		{
			cbSrcNodeUse.Enabled = rbSrcNodeUse.Checked;
            cbsrcNodeUsePLC.Enabled = rbSrcNodeUse.Checked;
            // Runs the source-list handler again so the controller list follows the node type
            // whenever this option is toggled.
            cbSrcNodeUse_IndexChanged(sender, e);
		}
  
        private void btnsrcNodeWithPLC_Click(object sender, System.EventArgs e)
        {
            WizardPLCSelectDialog PLCSelect = new WizardPLCSelectDialog();

            // The name check runs before the dialog opens, so a refused name never reaches the
            // dialog or changes the work tables.
            if (IsCheckAllreadyRegistNode(txtSrcNodeWithPLC.Text) == false) return;

            // The dialog is given the work node's ID and all five work tables, so any edits it
            // makes are applied to this control's tables.
            PLCSelect.NodeID = m_db.NodeID;
            PLCSelect.InitDataTable(m_tNodeProperty, m_tConnectDriver, m_tConnectPLC, m_tSymbolSheet, m_tSymbol);

            if (DialogResult.Yes == PLCSelect.ShowDialog(this))
            {
                // The dialog's edits are written back into the shared work tables only when it
                // returns Yes. Any other result leaves them untouched.
                PLCSelect.FinalizeDataTable(m_tNodeProperty, m_tConnectDriver, m_tConnectPLC, m_tSymbolSheet, m_tSymbol);
                // The system-area settings chosen in the dialog are copied onto the work node row.
                m_db.SystemAreaDevice = PLCSelect.SystemAreaDevice;
                m_db.SystemAreaMachineID = PLCSelect.SystemAreaMachineID;

                ObsaTia.Class.T_ConnectDriver sel = new T_ConnectDriver();
                // The first driver row of the working node is taken as the selection. If none
                // exists, sel stays new and its ConnectNumber is used as is in the PLC lookup
                // below.
                DataRow[] drsDriver = m_tConnectDriver.Select(ConnectDriverColumn.NodeID.ToString() + " = " + m_db.NodeID.ToString());
                if (drsDriver.Length > 0)
                {
                    sel.Row = drsDriver[0];
                    m_cd.Row = sel.Row;
                }

                ObsaTia.Class.T_ConnectPLC cp = new T_ConnectPLC();
                // The controller row must match both the node and the driver's connect number. The
                // machine name is shown only when such a row exists; otherwise the text box keeps
                // its earlier value.
                DataRow[] drsPLC = m_tConnectPLC.Select(ConnectPLCColumn.NodeID.ToString() + " = " + m_db.NodeID.ToString() +
                    " AND " + ConnectPLCColumn.ConnectNumber.ToString() + " = " + sel.ConnectNumber.ToString());
                if (drsPLC.Length > 0)
                {
                    cp.Row = drsPLC[0];
                    m_cp.Row = cp.Row;
                    textsrcNodeWithPLCConnectPLC.Text = cp.MachineName;
                }
            }
            PLCSelect.Dispose();
        }
		#endregion
        
        #region プロパティ
        /// <summary>
        /// The node kind ThemaManager compares SelectedSrcNodeType with: a node that holds PLCs
        /// (the AGP the wizards make as source node).
        /// </summary>
        public enum NodeType
        {
            /// <summary>
            /// The only member; its value comes from NodeTypeNumber.AGP, the same type
            /// SelectedSrcNodeType reports for both new-node choices.
            /// </summary>
            plc = NodeTypeNumber.AGP,
        }

        /// <summary>
        /// Setting false checks No, which unchecks Yes within the same panel and fires both
        /// CheckedChanged handlers, so the enabled state of the name box and list updates as well.
        /// </summary>
        public bool MakeOnThisNode
		{
			get{ return rbExecNodeYes.Checked; }
			set
			{
				if (value)
					rbExecNodeYes.Checked = true;
				else
					rbExecNodeNo.Checked = true;
			}
		}

		/// <summary>
		/// Returns the box text whichever execution choice is checked.
		/// </summary>
		public String ExecNodeName
		{
			get{ return txtExecNode.Text; }
			set{ txtExecNode.Text = value; }
		}

		public int ExecNodeID
		{
			get
			{
				// A selected value that is not an int is swallowed by the catch, so callers always
				// get 0 for "nothing usable".
				if(cbExecNode.SelectedValue != null)
				{
					try
					{
						return (int)cbExecNode.SelectedValue;
					}
					catch
					{}
				}

				return 0;
			}
			set{ cbExecNode.SelectedValue = value; }
		}

		/// <summary>
		/// False only when neither new-node choice is checked, as when the existing-node option is
		/// selected.
		/// </summary>
		public bool IsSrcNodeEntry
		{
			get
			{
				if(rbSrcNodeNew.Checked || rbSrcNodeWithPLCNew.Checked)
					return true;
				else
					return false;
			}
		}

        public bool IsNodeWithPLC
        {
            get
            {
                return rbSrcNodeWithPLCNew.Checked;
            }
        }

        /// <summary>
        /// True only for the plain new-node choice; IsCheckAllreadyRegistNode uses this to let a
        /// full AGP node through when it already has a memory-link driver.
        /// </summary>
        public bool IsMtoMOnly
        {
            get
            {
                return rbSrcNodeNew.Checked;
            }
        }

		public String SrcNodeName
		{
			get
			{
				// Every choice other than the plain new node reads the with-controller name box,
				// including the existing-node choice.
				if(rbSrcNodeNew.Checked)
					return txtSrcNode.Text;
				else
					return txtSrcNodeWithPLC.Text;
			}
			set
			{
				// The setter writes both boxes so the name is the same whichever new-node choice
				// is picked.
				txtSrcNode.Text = value;
				txtSrcNodeWithPLC.Text = value;
			}
		}

        /// <summary>
        /// PLC接続を伴うデータ中継GPとの通信に利用するPLC名称を取得する。
        /// </summary>
        public String SrcMachineName
        {
            // The controller name is read from the read-only box that the dialog handler fills, so
            // it stays empty or stale until that dialog returns Yes.
            get
            {
                if (rbSrcNodeWithPLCNew.Checked)
                {
                    return textsrcNodeWithPLCConnectPLC.Text;
                }
                else
                {
                    return ""; 
                }
            }
        }


        public int SrcNodeIPAdr
		{
			get
			{
				// Every choice other than the plain new node reads the with-controller address
				// box.
				if(rbSrcNodeNew.Checked)
					return txtAddress.Address;
				else
					return txtsrcNodeWithPLCAddress.Address;
			}
			set
			{
				// The setter writes both address boxes for the same reason as SrcNodeName.
				txtAddress.Address = value;
                txtsrcNodeWithPLCAddress.Address = value;
			}
		}
        /// <summary>
        /// Touches only the plain new-node address box; the next rbSrcNodeNew CheckedChanged sets
        /// it again from the radio button.
        /// </summary>
        public bool TxtAddressEnable
        {
            get
            {
                return txtAddress.Enabled ;
            }
            set
            {
                txtAddress.Enabled = value;
            }
        }

        public int SrcNodeID
        {
            get
            {
                // Same rule as ExecNodeID: a null or non-int selection gives 0.
                if (cbSrcNodeUse.SelectedValue != null)
                {
                    try
                    {
                        return (int)cbSrcNodeUse.SelectedValue;
                    }
                    catch
                    { }
                }

                return 0;
            }
            set { cbSrcNodeUse.SelectedValue = value; }
        }

        /// <summary>
        /// Reading this evaluates SelectedSrcNodeType, which may look the selected existing node up
        /// in the registration.
        /// </summary>
        public int SrcMachineID
        {
            get
            {
                // A controller ID means something only for a memory-link source. Any other node
                // type returns -1, and a memory-link source with no usable selection returns 0.
                if (SelectedSrcNodeType == (byte)NodeTypeNumber.AGP)
                {
                    if (cbsrcNodeUsePLC.SelectedValue != null)
                    {
                        try
                        {
                            return (int)cbsrcNodeUsePLC.SelectedValue;
                        }
                        catch
                        { }
                    }

                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            set { cbsrcNodeUsePLC.SelectedValue = value; }
        }

		public byte SelectedSrcNodeType
		{
			get
			{
				// Both new-node choices always create a memory-link node. An existing node takes
				// its type from the registration, and 0xFF means the selected ID was not found.
				if(IsSrcNodeEntry)
					return(byte)NodeTypeNumber.AGP;

				// SrcNodeID is 0 when there is no usable selection, and that ID is looked up the
				// same way as any other.
				T_NodeProperty prop = new T_NodeProperty();
				prop.SetRow(SrcNodeID);

				if(prop.Row != null)
					return prop.NodeType;
				else
					return 0xFF;
			}
		}

		public bool IsScnNodeFixed
		{
			get{ return m_bSrcNodeFixed; }
			set
			{
				m_bSrcNodeFixed = value;

				if(m_bSrcNodeFixed)
				{
					txtSrcNode.Enabled = false;
                    txtSrcNodeWithPLC.Enabled = false;
                    
					// When the source name is fixed, the existing-node choice cannot stay
					// selected, so selection falls back to the plain new-node option.
					if(!rbSrcNodeNew.Checked && !rbSrcNodeWithPLCNew.Checked)
					{
						rbSrcNodeNew.Checked = true;
					}
				}
				else
				{
					// When anything other than the plain new-node choice is checked, including the
					// existing-node option, the with-controller name box is the one enabled.
					if(rbSrcNodeNew.Checked)
					{
						txtSrcNode.Enabled = true;
						txtSrcNodeWithPLC.Enabled = false;
					}
					else
					{
						txtSrcNode.Enabled = false;
						txtSrcNodeWithPLC.Enabled = true;
					}
				}

				// This runs last so the existing-node option is disabled again as soon as the
				// source is fixed.
				SetControlProperty();
			}
		}

		public bool IsExecNodeFixed
		{
			get{ return m_bExecNodeFixed; }
			set
			{
				m_bExecNodeFixed = value;

				if(m_bExecNodeFixed)
				{
					txtExecNode.Enabled = false;
				}
				else
				{
					// Unfixing enables the name box even while No is checked; the next Yes/No
					// toggle brings it back in line with the choice.
					txtExecNode.Enabled = true;
				}
			}
		}
		#endregion

        #region IWizardContorl メンバ
		/// <summary>
		/// Only refreshes which existing-node options are available; selections, typed text and the
		/// work tables are kept.
		/// </summary>
		public void Reset()
		{
			SetControlProperty();
		}
		#endregion

        #region メソッド
        public void SetControlProperty()
		{
			// The existing-node options are offered only when the list has entries. For the source
			// side, they are also offered only while the source is not fixed.
			rbSrcNodeUse.Enabled = cbSrcNodeUse.Items.Count > 0 && !m_bSrcNodeFixed;
			// Items.Count counts the rows left by the bound view's filter, so a list with no
			// matching node disables the No choice.
			rbExecNodeNo.Enabled = cbExecNode.Items.Count > 0;
		}

        /// <summary>
        /// 画面表示文言を設定する。
        /// </summary>
        /// <param name="Thema"></param>
        public void SetInfoString(string Thema)
        {
            // Keys are prefixed with the theme name so each wizard theme can supply its own
            // wording for the two headings.
            lblExecNodeMsg.Text = GetLocalString(Thema + "." + lblExecNodeMsg.Name + ".Text");
            lblSrcNodeMsg.Text  = GetLocalString(Thema + "." + lblSrcNodeMsg.Name  + ".Text");
        }

		/// <summary>
		/// Returns true when the name may be used for a new source node; each refusal first shows a
		/// warning that names the existing node. Example: a name matching an AGP node with two
		/// driver rows passes, while the same node with four rows and no memory-link driver is
		/// refused.
		/// </summary>
		public bool IsCheckAllreadyRegistNode(string sNodeName)
		{
            // Single quotes are doubled so the name can sit inside the DataTable filter string
            // literal. A null name is treated as empty.
            string escapedName = (sNodeName ?? "").Replace("'", "''");
            // Only the first matching row is examined if several nodes carry the name.
            DataRow[] dr = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.My.ToString() + " = '" + escapedName + "'");
            if (dr.Length > 0)
			{
                T_NodeProperty prop = new T_NodeProperty();
                prop.Row = dr[0];

                // An existing node with this name passes only if it is a memory-link type and has
                // room. Any other node type is refused, and a name not found at all passes.
                if (prop.NodeType == (byte)NodeTypeNumber.AGP)
				{
					T_ConnectDriver cd = new ObsaTia.Class.T_ConnectDriver();
                    DataRow[] Other_drs = TableManager.NPJTables.ConnectDriver.Select(ConnectDriverColumn.NodeID.ToString() + " = " + prop.NodeID.ToString());

					// A node that already has more than three driver rows (four or more) is
					// treated as full. The only way past this is the plain new-node choice when
					// one of those drivers is already a memory-link driver.
					if(Other_drs.Length > 3)
					{
                        // With the plain new-node choice, a full node still passes when any of its
                        // drivers is memory-link: four rows with IsMtoM true on the third stops
                        // the scan there and returns true.
                        if (IsMtoMOnly == true)
                        {
                            bool mtmflag = false;
                            foreach (DataRow drTest in Other_drs)
                            {
                                cd.Row = drTest;
                                if (cd.IsMtoM)
                                {
                                    mtmflag = true;
                                    break;
                                }
                            }
                            if (mtmflag == false)
                            {
                                MessageManager.WarningMessage(MMK.THEMA_WIZARD, SMK.DradeVia_Thema_NodeRegistMaxMachine,
                                    prop.My);
                                return (false);
                            }
                        }
                        else
                        {
                            MessageManager.WarningMessage(MMK.THEMA_WIZARD, SMK.DradeVia_Thema_NodeRegistMaxMachine,
                                prop.My);
                            return (false);
                        }
					}
				}
				else
				{
					MessageManager.WarningMessage(MMK.THEMA_WIZARD, SMK.DradeVia_Thema_RegistNodeNotAGP,
						prop.My);
					return (false);
				}
			}
			return (true);
		}

		public void SetMemoryLinkDriver()
		{
			// Existing drivers and controllers for the work node are discarded, so exactly one
			// memory-link driver and one controller row remain.
			m_tConnectDriver.Clear();
			m_tConnectPLC.Clear();

			ObsaTia.Class.T_ConnectDriver cd = new ObsaTia.Class.T_ConnectDriver();
			// AddNew puts the driver into the just-cleared work table under the work node's ID, so
			// it replaces the driver row that InitializeWorkData created.
			cd.AddNew(m_db.NodeID, m_tConnectDriver);
            cd.ProtoclDriverDLLName = "TELRINIA";
			cd.PortType = (short)ObsaTia.Class.PortTypeNumber.SIO;		// データリンク

			byte ConnectDriverID = cd.ConnectDriverID;
            ObsaTia.Class.T_ConnectPLC cp = new T_ConnectPLC();
			// The controller row is tied to the driver just created through its ID, which must be
			// read after AddNew.
			cp.AddNew(m_db.NodeID, ConnectDriverID, m_tConnectPLC, m_TmpMan.table);
			// This fixed machine name marks the single controller row tied to the memory-link
			// driver.
			cp.MachineName = "#MEMLINK";
		}
		#endregion

        #region ユーザー メソッド

        /// <summary>
        /// ラベル等の画面文言を解釈可能な言語で設定する。
        /// </summary>
        private void InitializeString()
        {
            // Keys are resolved under this class's full name by GetLocalString, and these texts
            // replace the ones InitializeComponent loaded from the resources.
            rbExecNodeYes.Text = GetLocalString("rbExecNodeYes.Text");
            rbExecNodeNo.Text  = GetLocalString("rbExecNodeNo.Text");
            lblExecNode.Text = GetLocalString("lblExecNode.Text");
            lblExecNodeFooter.Text = GetLocalString("lblExecNodeFooter.Text");

            rbSrcNodeNew.Text         = GetLocalString("RegistNewMemorylinkNode"); //新規にデータ中継GPを作成して登録する
            // The name labels of all three choices share one resource key, as do the two address
            // labels and the two controller labels below.
            lblSrcNodeName.Text       = GetLocalString("rbSrcNodeNew.Text");       //データ中継GP名称
            lblSrcNodeIPAdr.Text      = GetLocalString("lblSrcNodeIPAdr.Text");    //IPアドレス

            rbSrcNodeWithPLCNew.Text  = GetLocalString("RegistNewNodeAndMachine"); //新規のデータ中継GPを作成しPLCに設定して登録する
            lblSrcNodeWithPLCName.Text = GetLocalString("rbSrcNodeNew.Text");      //データ中継GP名称
            lblSrcNodeWithPLCIPAdr.Text = GetLocalString("lblSrcNodeIPAdr.Text");  //IPアドレス
            lblsrcNodeWithPLCConnectPLC.Text = GetLocalString("lblsrcNodeWithPLCConnectPLC.Text"); //接続PLC

            rbSrcNodeUse.Text         = GetLocalString("UseExistingNode"); //既に登録しているデータ中継機器を利用
            lblSrcNodeExistingName.Text = GetLocalString("rbSrcNodeNew.Text");     //データ中継GP名称
            lblSrcNodeUsePLC.Text       = GetLocalString("lblsrcNodeWithPLCConnectPLC.Text");     //接続PLC
        }


        /// <summary>
        /// クラス名とKeyワードを連結してリソースに保存されている文字列を取得
        /// </summary>
        /// <param name="keyword">検索条件</param>
        /// <returns>文言</returns>
        private String GetLocalString(String keyword)
        {
            // Example: keyword "lblExecNode.Text" looks up
            // "DradeVia.Thema.Controls.NodeSelector.lblExecNode.Text"; SetInfoString inserts the
            // theme name between the class name and the control key.
            return ObsaTia.Class.StringManager.GetString(
                "DradeVia.Thema.Controls.NodeSelector." + keyword);
        }

        /// <summary>
        /// プロパティやメンバ変数にデフォルト値をセットします。
        /// </summary>
        private void InitializeControls()
		{
			// Both name boxes get the prohibited-character set before any binding.
			txtExecNode.AddRange(ObsaTia.Data.StringOperator.ProhibitionChar);
			txtSrcNode.AddRange(ObsaTia.Data.StringOperator.ProhibitionChar);

			// Bindings and length limits are set up only once the shared tables exist. Without
			// them the combos stay unbound and empty, which disables the existing-node options.
			if(ObsaTia.Class.TableManager.IsInitialized)
			{
				// The length limit comes from the My column of the shared NodeProperty table, so a
				// typed name cannot be longer than that column allows.
				txtExecNode.MaxLength = ObsaTia.Class.TableManager.NPJTables.NodeProperty.Columns[(int)ObsaTia.Class.NodePropertyColumn.My].MaxLength;
				txtSrcNode.MaxLength = ObsaTia.Class.TableManager.NPJTables.NodeProperty.Columns[(int)ObsaTia.Class.NodePropertyColumn.My].MaxLength;

				dvExecNode.Table = ObsaTia.Class.TableManager.NPJTables.NodeProperty;
				dvExecNode.Sort = "ID";
				// The execution list shows only PC-type nodes (the type ThemaManager requires of
				// it); the source list below shows every other type.
				dvExecNode.RowFilter = ObsaTia.Class.NodePropertyColumn.NodeType.ToString() + " = " + ((byte)ObsaTia.Class.NodeTypeNumber.PC).ToString();

                cbExecNode.ValueMember = ObsaTia.Class.NodePropertyColumn.NodeID.ToString();
				cbExecNode.DisplayMember = ObsaTia.Class.NodePropertyColumn.My.ToString();

				dvSrcNode.Table = ObsaTia.Class.TableManager.NPJTables.NodeProperty;
				dvSrcNode.Sort = "ID";
				dvSrcNode.RowFilter = ObsaTia.Class.NodePropertyColumn.NodeType.ToString() + " <> " + ((byte)ObsaTia.Class.NodeTypeNumber.PC).ToString();

                cbSrcNodeUse.ValueMember = ObsaTia.Class.NodePropertyColumn.NodeID.ToString();
                cbSrcNodeUse.DisplayMember = ObsaTia.Class.NodePropertyColumn.My.ToString();

                // Runs after the source combo is bound because it reads that combo's SelectedValue
                // to pick the node.
                SetPLCFilter();
			}

			SetControlProperty();

			//ワークデータの初期設定
			InitializeWorkData();
		}

        private void cbSrcNodeUse_IndexChanged(object sender, System.EventArgs e)
        {
            T_NodeProperty node = new T_NodeProperty();
            // An empty or non-int selection gives ID 0, which is looked up like any other ID.
            node.SetRow(SrcNodeID);

            // A node whose extended type is GPPLC leaves no controller to choose, so the
            // controller list stays disabled.
            if (node.NodeTypeEx == (byte)NodeTypeNumberEx.GP)
            {
                cbsrcNodeUsePLC.Enabled = false;
            }
            else
            {
                // Otherwise the controller list follows the existing-node radio button, and its
                // filter is refreshed only when it ends up enabled.
                cbsrcNodeUsePLC.Enabled = rbSrcNodeUse.Checked;
                if (cbsrcNodeUsePLC.Enabled)
                {
                    SetPLCFilter();
                }
            }

        }

        private void SetPLCFilter()
        {
            // The controller view is filtered to the currently selected existing node. With no
            // selection, the previous filter stays in place.
            if (cbSrcNodeUse.SelectedValue != null)
            {
                // The bound value is converted and used as the filter key; node 5, for example,
                // gives the filter "NodeID = 5", so only that node's controllers are listed.
                int nodeid = TableManager.GetIntValue(cbSrcNodeUse.SelectedValue);

                dvSrcPLC.Table = TableManager.NPJTables.ConnectPLC;
                dvSrcPLC.Sort = "ID";
                dvSrcPLC.RowFilter = ConnectPLCColumn.NodeID.ToString() + " = " + nodeid.ToString();

                cbsrcNodeUsePLC.ValueMember = ConnectPLCColumn.MachineID.ToString();
                cbsrcNodeUsePLC.DisplayMember = ConnectPLCColumn.MachineName.ToString();
            }
        }

        /// <summary>
        /// The filter is refreshed on drop-down so the list reflects controllers added after the
        /// node was selected.
        /// </summary>
        private void cbsrcNodeUsePLC_DropDown(object sender, System.EventArgs e)
        {
            SetPLCFilter();
        }

		/// <summary>
		/// ワークデータの初期登録
		/// </summary>
		private void InitializeWorkData()
		{
			//仮ID管理データの初期化
			m_TmpMan.ResetTmpIDs();

			//テーブルのフレームをコピー
			ObsaTia.Class.TableManager.CopyTableDef(ObsaTia.Class.TableManager.NPJTables.NodeProperty, m_tNodeProperty);
			ObsaTia.Class.TableManager.CopyTableDef(ObsaTia.Class.TableManager.NPJTables.ConnectDriver, m_tConnectDriver);
			ObsaTia.Class.TableManager.CopyTableDef(ObsaTia.Class.TableManager.NPJTables.ConnectPLC, m_tConnectPLC);
			ObsaTia.Class.TableManager.CopyTableDef(ObsaTia.Class.TableManager.NPJTables.SymbolSheet, m_tSymbolSheet);
			ObsaTia.Class.TableManager.CopyTableDef(ObsaTia.Class.TableManager.NPJTables.Symbol, m_tSymbol);

			//レコードの初期追加
			m_db.AddNewEx(ObsaTia.Class.NodeTypeNumberEx.AGP, m_tNodeProperty, m_TmpMan.table);

			// Gives the work node one driver row under its new NodeID; the dialog handler later
			// takes the first driver row of this node, and SetMemoryLinkDriver clears and replaces
			// it.
			ObsaTia.Class.T_ConnectDriver cd = new T_ConnectDriver();
			cd.AddNew(m_db.NodeID, this.m_tConnectDriver);
        }
        #endregion
	}
}
