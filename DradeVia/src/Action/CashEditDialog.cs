/*
 * Edits one device cache definition: its name, its start timing, an optional stop time, its
 * polling mode (always, or every N seconds) and the list of device records it caches. A caller
 * loads it through the CacheID setter for a stored cache or through AddNew for a new one. Both
 * paths fill the local tables m_dtCache and m_dtCacheRec and rebuild the display table m_dtTmp,
 * which the grid shows through m_dv. The Add, Edit and Delete buttons change only those local
 * tables and the display rows. btnOK_Click runs the IsCollect checks, copies the settings into
 * m_db and merges the cache and its records into the project tables between PackStart and PackEnd.
 * The radio and check handlers keep the dependent inputs enabled or disabled to match the chosen
 * options.
 */
namespace DradeVia.Action
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;

    using ObsaTia.Data;
    using ObsaTia.Class;
    using ObsaTia.Controls;
    using APSTEnv;
    using NPJDb;

    /// <summary>
    /// CashEditDialog の概要の説明です。
    /// </summary>
	public class CashEditDialog : Form
	{
        /// <summary>
        /// デバイスキャッシュのデータテーブル
        /// </summary>
        T_DeviceCashe m_db = new T_DeviceCashe();

        /// <summary>
        /// Holds the single local cache row that m_db edits. Its schema is copied from the project
        /// table in InitializeControls, and its rows are cleared on each load.
        /// </summary>
        DataTable m_dtCache = new DataTableEX(StringManager.GetString(SMK.DeviceCache));
        /// <summary>
        /// Local copy of this cache's device records. SetCacheRecords fills it, the Add, Edit and
        /// Delete buttons change it, and btnOK_Click merges it into the project through Marge.
        /// </summary>
        DataTable m_dtCacheRec = new DataTableEX("DeviceCacheRecord");
        private System.Windows.Forms.Label lblCacheName;
        private ObsaTia.Controls.ProhibitionTextBox txtCacheName;
        private System.Windows.Forms.GroupBox gbTiming;
        private System.Windows.Forms.RadioButton rbProServer;
        private System.Windows.Forms.RadioButton rbDeviceRead;
        private System.Windows.Forms.CheckBox checkStop;
        private System.Windows.Forms.NumericUpDown nudStop;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.RadioButton rbNoStart;
        private System.Windows.Forms.Label lblCashDevice;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.DataGrid dgCash;
        private System.Windows.Forms.DataGridTableStyle dgtCash;
        private System.Windows.Forms.DataGridTextBoxColumn dgcNodeMachine;
        private System.Windows.Forms.DataGridTextBoxColumn dgcSymbol;
        private System.Windows.Forms.DataGridTextBoxColumn dgcDataTypeDisplay;
        private System.Windows.Forms.DataGridTextBoxColumn dgcByte;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Caps how many device names btnDelete lists in its confirmation message.
        /// </summary>
        private const int MAX_DELETE_MESSAGE_LINE = 15;
        /// <summary>
        /// Read-only view over m_dtTmp that feeds the grid. Its AllowDelete, AllowEdit and AllowNew
        /// are all false, so grid rows change only through the buttons.
        /// </summary>
        private DataView m_dv;
        /// <summary>
        /// The table name must stay "Display", because dgtCash maps its columns by that name; with
        /// any other name the grid falls back to default columns.
        /// </summary>
        private DataTable m_dtTmp = new DataTableEX("Display");
        private System.Windows.Forms.RadioButton rbAllways;
        private System.Windows.Forms.RadioButton rbCycle;
        private System.Windows.Forms.NumericUpDown nudCycle;
        private System.Windows.Forms.Label lblSecond;
        private System.Windows.Forms.GroupBox gbCycle;

        public CashEditDialog()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            // Runs after InitializeComponent because it sets MaxLength on txtCacheName and the
            // Table on m_dv, and both objects must already exist.
            InitializeControls();

            InitializeString();
            // Binds txtCacheName to m_db.CasheName. Dispose clears this binding again.
            InitializeDataBindings();


            // The designer sets rbDeviceRead and checkStop checked before their handlers are
            // attached, so no event has run yet. This sets the starting enabled state by hand.
            this.nudStop.Enabled = (this.rbDeviceRead.Checked && this.checkStop.Checked);
            this.lblStop.Enabled = (this.rbDeviceRead.Checked && this.checkStop.Checked);
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed cleanup runs only on an explicit Dispose, not from a finalizer.
            if ( disposing ) {
                // データバインディングの解除
                try {
                    // The binding to m_db is removed before disposal. An error here is swallowed
                    // so that the components are still disposed.
                    if ( this.txtCacheName != null ) {
                        this.txtCacheName.DataBindings.Clear();
                    }
                } catch ( Exception ) {
                    // 無視
                }

                if( components != null ) {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CashEditDialog));
            this.lblCacheName = new System.Windows.Forms.Label();
            this.gbTiming = new System.Windows.Forms.GroupBox();
            this.rbNoStart = new System.Windows.Forms.RadioButton();
            this.lblStop = new System.Windows.Forms.Label();
            this.nudStop = new System.Windows.Forms.NumericUpDown();
            this.checkStop = new System.Windows.Forms.CheckBox();
            this.rbDeviceRead = new System.Windows.Forms.RadioButton();
            this.rbProServer = new System.Windows.Forms.RadioButton();
            this.lblCashDevice = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.dgCash = new System.Windows.Forms.DataGrid();
            this.m_dv = new System.Data.DataView();
            this.dgtCash = new System.Windows.Forms.DataGridTableStyle();
            this.dgcNodeMachine = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcSymbol = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDataTypeDisplay = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcByte = new System.Windows.Forms.DataGridTextBoxColumn();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtCacheName = new ObsaTia.Controls.ProhibitionTextBox();
            this.gbCycle = new System.Windows.Forms.GroupBox();
            this.lblSecond = new System.Windows.Forms.Label();
            this.rbAllways = new System.Windows.Forms.RadioButton();
            this.rbCycle = new System.Windows.Forms.RadioButton();
            this.nudCycle = new System.Windows.Forms.NumericUpDown();
            this.gbTiming.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCash)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dv)).BeginInit();
            this.gbCycle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCycle)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCacheName
            // 
            this.lblCacheName.AccessibleDescription = resources.GetString("lblCacheName.AccessibleDescription");
            this.lblCacheName.AccessibleName = resources.GetString("lblCacheName.AccessibleName");
            this.lblCacheName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCacheName.Anchor")));
            this.lblCacheName.AutoSize = ((bool)(resources.GetObject("lblCacheName.AutoSize")));
            this.lblCacheName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCacheName.Dock")));
            this.lblCacheName.Enabled = ((bool)(resources.GetObject("lblCacheName.Enabled")));
            this.lblCacheName.Font = ((System.Drawing.Font)(resources.GetObject("lblCacheName.Font")));
            this.lblCacheName.Image = ((System.Drawing.Image)(resources.GetObject("lblCacheName.Image")));
            this.lblCacheName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheName.ImageAlign")));
            this.lblCacheName.ImageIndex = ((int)(resources.GetObject("lblCacheName.ImageIndex")));
            this.lblCacheName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCacheName.ImeMode")));
            this.lblCacheName.Location = ((System.Drawing.Point)(resources.GetObject("lblCacheName.Location")));
            this.lblCacheName.Name = "lblCacheName";
            this.lblCacheName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCacheName.RightToLeft")));
            this.lblCacheName.Size = ((System.Drawing.Size)(resources.GetObject("lblCacheName.Size")));
            this.lblCacheName.TabIndex = ((int)(resources.GetObject("lblCacheName.TabIndex")));
            this.lblCacheName.Text = resources.GetString("lblCacheName.Text");
            this.lblCacheName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCacheName.TextAlign")));
            this.lblCacheName.Visible = ((bool)(resources.GetObject("lblCacheName.Visible")));
            // 
            // gbTiming
            // 
            this.gbTiming.AccessibleDescription = resources.GetString("gbTiming.AccessibleDescription");
            this.gbTiming.AccessibleName = resources.GetString("gbTiming.AccessibleName");
            this.gbTiming.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbTiming.Anchor")));
            this.gbTiming.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbTiming.BackgroundImage")));
            this.gbTiming.Controls.Add(this.rbNoStart);
            this.gbTiming.Controls.Add(this.lblStop);
            this.gbTiming.Controls.Add(this.nudStop);
            this.gbTiming.Controls.Add(this.checkStop);
            this.gbTiming.Controls.Add(this.rbDeviceRead);
            this.gbTiming.Controls.Add(this.rbProServer);
            this.gbTiming.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbTiming.Dock")));
            this.gbTiming.Enabled = ((bool)(resources.GetObject("gbTiming.Enabled")));
            this.gbTiming.Font = ((System.Drawing.Font)(resources.GetObject("gbTiming.Font")));
            this.gbTiming.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbTiming.ImeMode")));
            this.gbTiming.Location = ((System.Drawing.Point)(resources.GetObject("gbTiming.Location")));
            this.gbTiming.Name = "gbTiming";
            this.gbTiming.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbTiming.RightToLeft")));
            this.gbTiming.Size = ((System.Drawing.Size)(resources.GetObject("gbTiming.Size")));
            this.gbTiming.TabIndex = ((int)(resources.GetObject("gbTiming.TabIndex")));
            this.gbTiming.TabStop = false;
            this.gbTiming.Text = resources.GetString("gbTiming.Text");
            this.gbTiming.Visible = ((bool)(resources.GetObject("gbTiming.Visible")));
            // 
            // rbNoStart
            // 
            this.rbNoStart.AccessibleDescription = resources.GetString("rbNoStart.AccessibleDescription");
            this.rbNoStart.AccessibleName = resources.GetString("rbNoStart.AccessibleName");
            this.rbNoStart.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbNoStart.Anchor")));
            this.rbNoStart.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbNoStart.Appearance")));
            this.rbNoStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbNoStart.BackgroundImage")));
            this.rbNoStart.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbNoStart.CheckAlign")));
            this.rbNoStart.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbNoStart.Dock")));
            this.rbNoStart.Enabled = ((bool)(resources.GetObject("rbNoStart.Enabled")));
            this.rbNoStart.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbNoStart.FlatStyle")));
            this.rbNoStart.Font = ((System.Drawing.Font)(resources.GetObject("rbNoStart.Font")));
            this.rbNoStart.Image = ((System.Drawing.Image)(resources.GetObject("rbNoStart.Image")));
            this.rbNoStart.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbNoStart.ImageAlign")));
            this.rbNoStart.ImageIndex = ((int)(resources.GetObject("rbNoStart.ImageIndex")));
            this.rbNoStart.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbNoStart.ImeMode")));
            this.rbNoStart.Location = ((System.Drawing.Point)(resources.GetObject("rbNoStart.Location")));
            this.rbNoStart.Name = "rbNoStart";
            this.rbNoStart.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbNoStart.RightToLeft")));
            this.rbNoStart.Size = ((System.Drawing.Size)(resources.GetObject("rbNoStart.Size")));
            this.rbNoStart.TabIndex = ((int)(resources.GetObject("rbNoStart.TabIndex")));
            this.rbNoStart.Text = resources.GetString("rbNoStart.Text");
            this.rbNoStart.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbNoStart.TextAlign")));
            this.rbNoStart.Visible = ((bool)(resources.GetObject("rbNoStart.Visible")));
            // 
            // lblStop
            // 
            this.lblStop.AccessibleDescription = resources.GetString("lblStop.AccessibleDescription");
            this.lblStop.AccessibleName = resources.GetString("lblStop.AccessibleName");
            this.lblStop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblStop.Anchor")));
            this.lblStop.AutoSize = ((bool)(resources.GetObject("lblStop.AutoSize")));
            this.lblStop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblStop.Dock")));
            this.lblStop.Enabled = ((bool)(resources.GetObject("lblStop.Enabled")));
            this.lblStop.Font = ((System.Drawing.Font)(resources.GetObject("lblStop.Font")));
            this.lblStop.Image = ((System.Drawing.Image)(resources.GetObject("lblStop.Image")));
            this.lblStop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStop.ImageAlign")));
            this.lblStop.ImageIndex = ((int)(resources.GetObject("lblStop.ImageIndex")));
            this.lblStop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblStop.ImeMode")));
            this.lblStop.Location = ((System.Drawing.Point)(resources.GetObject("lblStop.Location")));
            this.lblStop.Name = "lblStop";
            this.lblStop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblStop.RightToLeft")));
            this.lblStop.Size = ((System.Drawing.Size)(resources.GetObject("lblStop.Size")));
            this.lblStop.TabIndex = ((int)(resources.GetObject("lblStop.TabIndex")));
            this.lblStop.Text = resources.GetString("lblStop.Text");
            this.lblStop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblStop.TextAlign")));
            this.lblStop.Visible = ((bool)(resources.GetObject("lblStop.Visible")));
            // 
            // nudStop
            // 
            this.nudStop.AccessibleDescription = resources.GetString("nudStop.AccessibleDescription");
            this.nudStop.AccessibleName = resources.GetString("nudStop.AccessibleName");
            this.nudStop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudStop.Anchor")));
            this.nudStop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudStop.Dock")));
            this.nudStop.Enabled = ((bool)(resources.GetObject("nudStop.Enabled")));
            this.nudStop.Font = ((System.Drawing.Font)(resources.GetObject("nudStop.Font")));
            this.nudStop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudStop.ImeMode")));
            this.nudStop.Location = ((System.Drawing.Point)(resources.GetObject("nudStop.Location")));
            this.nudStop.Maximum = new System.Decimal(new int[] {
                                                                    86400,
                                                                    0,
                                                                    0,
                                                                    0});
            this.nudStop.Minimum = new System.Decimal(new int[] {
                                                                    1,
                                                                    0,
                                                                    0,
                                                                    0});
            this.nudStop.Name = "nudStop";
            this.nudStop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudStop.RightToLeft")));
            this.nudStop.Size = ((System.Drawing.Size)(resources.GetObject("nudStop.Size")));
            this.nudStop.TabIndex = ((int)(resources.GetObject("nudStop.TabIndex")));
            this.nudStop.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudStop.TextAlign")));
            this.nudStop.ThousandsSeparator = ((bool)(resources.GetObject("nudStop.ThousandsSeparator")));
            this.nudStop.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudStop.UpDownAlign")));
            this.nudStop.Value = new System.Decimal(new int[] {
                                                                  30,
                                                                  0,
                                                                  0,
                                                                  0});
            this.nudStop.Visible = ((bool)(resources.GetObject("nudStop.Visible")));
            this.nudStop.Leave += new System.EventHandler(this.nudStop_Leave);
            // 
            // checkStop
            // 
            this.checkStop.AccessibleDescription = resources.GetString("checkStop.AccessibleDescription");
            this.checkStop.AccessibleName = resources.GetString("checkStop.AccessibleName");
            this.checkStop.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkStop.Anchor")));
            this.checkStop.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkStop.Appearance")));
            this.checkStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkStop.BackgroundImage")));
            this.checkStop.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkStop.CheckAlign")));
            this.checkStop.Checked = true;
            this.checkStop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkStop.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkStop.Dock")));
            this.checkStop.Enabled = ((bool)(resources.GetObject("checkStop.Enabled")));
            this.checkStop.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkStop.FlatStyle")));
            this.checkStop.Font = ((System.Drawing.Font)(resources.GetObject("checkStop.Font")));
            this.checkStop.Image = ((System.Drawing.Image)(resources.GetObject("checkStop.Image")));
            this.checkStop.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkStop.ImageAlign")));
            this.checkStop.ImageIndex = ((int)(resources.GetObject("checkStop.ImageIndex")));
            this.checkStop.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkStop.ImeMode")));
            this.checkStop.Location = ((System.Drawing.Point)(resources.GetObject("checkStop.Location")));
            this.checkStop.Name = "checkStop";
            this.checkStop.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkStop.RightToLeft")));
            this.checkStop.Size = ((System.Drawing.Size)(resources.GetObject("checkStop.Size")));
            this.checkStop.TabIndex = ((int)(resources.GetObject("checkStop.TabIndex")));
            this.checkStop.Text = resources.GetString("checkStop.Text");
            this.checkStop.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkStop.TextAlign")));
            this.checkStop.Visible = ((bool)(resources.GetObject("checkStop.Visible")));
            this.checkStop.CheckStateChanged += new System.EventHandler(this.checkStop_CheckStateChanged);
            // 
            // rbDeviceRead
            // 
            this.rbDeviceRead.AccessibleDescription = resources.GetString("rbDeviceRead.AccessibleDescription");
            this.rbDeviceRead.AccessibleName = resources.GetString("rbDeviceRead.AccessibleName");
            this.rbDeviceRead.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbDeviceRead.Anchor")));
            this.rbDeviceRead.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbDeviceRead.Appearance")));
            this.rbDeviceRead.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbDeviceRead.BackgroundImage")));
            this.rbDeviceRead.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDeviceRead.CheckAlign")));
            this.rbDeviceRead.Checked = true;
            this.rbDeviceRead.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbDeviceRead.Dock")));
            this.rbDeviceRead.Enabled = ((bool)(resources.GetObject("rbDeviceRead.Enabled")));
            this.rbDeviceRead.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbDeviceRead.FlatStyle")));
            this.rbDeviceRead.Font = ((System.Drawing.Font)(resources.GetObject("rbDeviceRead.Font")));
            this.rbDeviceRead.Image = ((System.Drawing.Image)(resources.GetObject("rbDeviceRead.Image")));
            this.rbDeviceRead.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDeviceRead.ImageAlign")));
            this.rbDeviceRead.ImageIndex = ((int)(resources.GetObject("rbDeviceRead.ImageIndex")));
            this.rbDeviceRead.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbDeviceRead.ImeMode")));
            this.rbDeviceRead.Location = ((System.Drawing.Point)(resources.GetObject("rbDeviceRead.Location")));
            this.rbDeviceRead.Name = "rbDeviceRead";
            this.rbDeviceRead.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbDeviceRead.RightToLeft")));
            this.rbDeviceRead.Size = ((System.Drawing.Size)(resources.GetObject("rbDeviceRead.Size")));
            this.rbDeviceRead.TabIndex = ((int)(resources.GetObject("rbDeviceRead.TabIndex")));
            this.rbDeviceRead.TabStop = true;
            this.rbDeviceRead.Text = resources.GetString("rbDeviceRead.Text");
            this.rbDeviceRead.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDeviceRead.TextAlign")));
            this.rbDeviceRead.Visible = ((bool)(resources.GetObject("rbDeviceRead.Visible")));
            this.rbDeviceRead.CheckedChanged += new System.EventHandler(this.rbDeviceRead_CheckedChanged);
            // 
            // rbProServer
            // 
            this.rbProServer.AccessibleDescription = resources.GetString("rbProServer.AccessibleDescription");
            this.rbProServer.AccessibleName = resources.GetString("rbProServer.AccessibleName");
            this.rbProServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbProServer.Anchor")));
            this.rbProServer.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbProServer.Appearance")));
            this.rbProServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbProServer.BackgroundImage")));
            this.rbProServer.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbProServer.CheckAlign")));
            this.rbProServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbProServer.Dock")));
            this.rbProServer.Enabled = ((bool)(resources.GetObject("rbProServer.Enabled")));
            this.rbProServer.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbProServer.FlatStyle")));
            this.rbProServer.Font = ((System.Drawing.Font)(resources.GetObject("rbProServer.Font")));
            this.rbProServer.Image = ((System.Drawing.Image)(resources.GetObject("rbProServer.Image")));
            this.rbProServer.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbProServer.ImageAlign")));
            this.rbProServer.ImageIndex = ((int)(resources.GetObject("rbProServer.ImageIndex")));
            this.rbProServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbProServer.ImeMode")));
            this.rbProServer.Location = ((System.Drawing.Point)(resources.GetObject("rbProServer.Location")));
            this.rbProServer.Name = "rbProServer";
            this.rbProServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbProServer.RightToLeft")));
            this.rbProServer.Size = ((System.Drawing.Size)(resources.GetObject("rbProServer.Size")));
            this.rbProServer.TabIndex = ((int)(resources.GetObject("rbProServer.TabIndex")));
            this.rbProServer.Text = resources.GetString("rbProServer.Text");
            this.rbProServer.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbProServer.TextAlign")));
            this.rbProServer.Visible = ((bool)(resources.GetObject("rbProServer.Visible")));
            // 
            // lblCashDevice
            // 
            this.lblCashDevice.AccessibleDescription = resources.GetString("lblCashDevice.AccessibleDescription");
            this.lblCashDevice.AccessibleName = resources.GetString("lblCashDevice.AccessibleName");
            this.lblCashDevice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCashDevice.Anchor")));
            this.lblCashDevice.AutoSize = ((bool)(resources.GetObject("lblCashDevice.AutoSize")));
            this.lblCashDevice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCashDevice.Dock")));
            this.lblCashDevice.Enabled = ((bool)(resources.GetObject("lblCashDevice.Enabled")));
            this.lblCashDevice.Font = ((System.Drawing.Font)(resources.GetObject("lblCashDevice.Font")));
            this.lblCashDevice.Image = ((System.Drawing.Image)(resources.GetObject("lblCashDevice.Image")));
            this.lblCashDevice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCashDevice.ImageAlign")));
            this.lblCashDevice.ImageIndex = ((int)(resources.GetObject("lblCashDevice.ImageIndex")));
            this.lblCashDevice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCashDevice.ImeMode")));
            this.lblCashDevice.Location = ((System.Drawing.Point)(resources.GetObject("lblCashDevice.Location")));
            this.lblCashDevice.Name = "lblCashDevice";
            this.lblCashDevice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCashDevice.RightToLeft")));
            this.lblCashDevice.Size = ((System.Drawing.Size)(resources.GetObject("lblCashDevice.Size")));
            this.lblCashDevice.TabIndex = ((int)(resources.GetObject("lblCashDevice.TabIndex")));
            this.lblCashDevice.Text = resources.GetString("lblCashDevice.Text");
            this.lblCashDevice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCashDevice.TextAlign")));
            this.lblCashDevice.Visible = ((bool)(resources.GetObject("lblCashDevice.Visible")));
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleDescription = resources.GetString("btnAdd.AccessibleDescription");
            this.btnAdd.AccessibleName = resources.GetString("btnAdd.AccessibleName");
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAdd.Anchor")));
            this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
            this.btnAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAdd.Dock")));
            this.btnAdd.Enabled = ((bool)(resources.GetObject("btnAdd.Enabled")));
            this.btnAdd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAdd.FlatStyle")));
            this.btnAdd.Font = ((System.Drawing.Font)(resources.GetObject("btnAdd.Font")));
            this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
            this.btnAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAdd.ImageAlign")));
            this.btnAdd.ImageIndex = ((int)(resources.GetObject("btnAdd.ImageIndex")));
            this.btnAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAdd.ImeMode")));
            this.btnAdd.Location = ((System.Drawing.Point)(resources.GetObject("btnAdd.Location")));
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAdd.RightToLeft")));
            this.btnAdd.Size = ((System.Drawing.Size)(resources.GetObject("btnAdd.Size")));
            this.btnAdd.TabIndex = ((int)(resources.GetObject("btnAdd.TabIndex")));
            this.btnAdd.Text = resources.GetString("btnAdd.Text");
            this.btnAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAdd.TextAlign")));
            this.btnAdd.Visible = ((bool)(resources.GetObject("btnAdd.Visible")));
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleDescription = resources.GetString("btnEdit.AccessibleDescription");
            this.btnEdit.AccessibleName = resources.GetString("btnEdit.AccessibleName");
            this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnEdit.Anchor")));
            this.btnEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.BackgroundImage")));
            this.btnEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnEdit.Dock")));
            this.btnEdit.Enabled = ((bool)(resources.GetObject("btnEdit.Enabled")));
            this.btnEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnEdit.FlatStyle")));
            this.btnEdit.Font = ((System.Drawing.Font)(resources.GetObject("btnEdit.Font")));
            this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
            this.btnEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEdit.ImageAlign")));
            this.btnEdit.ImageIndex = ((int)(resources.GetObject("btnEdit.ImageIndex")));
            this.btnEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnEdit.ImeMode")));
            this.btnEdit.Location = ((System.Drawing.Point)(resources.GetObject("btnEdit.Location")));
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnEdit.RightToLeft")));
            this.btnEdit.Size = ((System.Drawing.Size)(resources.GetObject("btnEdit.Size")));
            this.btnEdit.TabIndex = ((int)(resources.GetObject("btnEdit.TabIndex")));
            this.btnEdit.Text = resources.GetString("btnEdit.Text");
            this.btnEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEdit.TextAlign")));
            this.btnEdit.Visible = ((bool)(resources.GetObject("btnEdit.Visible")));
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleDescription = resources.GetString("btnDelete.AccessibleDescription");
            this.btnDelete.AccessibleName = resources.GetString("btnDelete.AccessibleName");
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDelete.Anchor")));
            this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
            this.btnDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDelete.Dock")));
            this.btnDelete.Enabled = ((bool)(resources.GetObject("btnDelete.Enabled")));
            this.btnDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDelete.FlatStyle")));
            this.btnDelete.Font = ((System.Drawing.Font)(resources.GetObject("btnDelete.Font")));
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDelete.ImageAlign")));
            this.btnDelete.ImageIndex = ((int)(resources.GetObject("btnDelete.ImageIndex")));
            this.btnDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDelete.ImeMode")));
            this.btnDelete.Location = ((System.Drawing.Point)(resources.GetObject("btnDelete.Location")));
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDelete.RightToLeft")));
            this.btnDelete.Size = ((System.Drawing.Size)(resources.GetObject("btnDelete.Size")));
            this.btnDelete.TabIndex = ((int)(resources.GetObject("btnDelete.TabIndex")));
            this.btnDelete.Text = resources.GetString("btnDelete.Text");
            this.btnDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDelete.TextAlign")));
            this.btnDelete.Visible = ((bool)(resources.GetObject("btnDelete.Visible")));
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // dgCash
            // 
            this.dgCash.AccessibleDescription = resources.GetString("dgCash.AccessibleDescription");
            this.dgCash.AccessibleName = resources.GetString("dgCash.AccessibleName");
            this.dgCash.AllowNavigation = false;
            this.dgCash.AllowSorting = false;
            this.dgCash.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dgCash.Anchor")));
            this.dgCash.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgCash.BackgroundImage")));
            this.dgCash.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgCash.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dgCash.CaptionFont")));
            this.dgCash.CaptionText = resources.GetString("dgCash.CaptionText");
            this.dgCash.CaptionVisible = false;
            this.dgCash.DataMember = "";
            this.dgCash.DataSource = this.m_dv;
            this.dgCash.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dgCash.Dock")));
            this.dgCash.Enabled = ((bool)(resources.GetObject("dgCash.Enabled")));
            this.dgCash.Font = ((System.Drawing.Font)(resources.GetObject("dgCash.Font")));
            this.dgCash.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgCash.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dgCash.ImeMode")));
            this.dgCash.Location = ((System.Drawing.Point)(resources.GetObject("dgCash.Location")));
            this.dgCash.Name = "dgCash";
            this.dgCash.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dgCash.RightToLeft")));
            this.dgCash.Size = ((System.Drawing.Size)(resources.GetObject("dgCash.Size")));
            this.dgCash.TabIndex = ((int)(resources.GetObject("dgCash.TabIndex")));
            this.dgCash.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
                                                                                                this.dgtCash});
            this.dgCash.Visible = ((bool)(resources.GetObject("dgCash.Visible")));
            // 
            // m_dv
            // 
            this.m_dv.AllowDelete = false;
            this.m_dv.AllowEdit = false;
            this.m_dv.AllowNew = false;
            // 
            // dgtCash
            // 
            this.dgtCash.AllowSorting = false;
            this.dgtCash.DataGrid = this.dgCash;
            this.dgtCash.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
                                                                                                       this.dgcNodeMachine,
                                                                                                       this.dgcSymbol,
                                                                                                       this.dgcDataTypeDisplay,
                                                                                                       this.dgcByte});
            this.dgtCash.HeaderFont = ((System.Drawing.Font)(resources.GetObject("dgtCash.HeaderFont")));
            this.dgtCash.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgtCash.MappingName = "Display";
            this.dgtCash.PreferredColumnWidth = ((int)(resources.GetObject("dgtCash.PreferredColumnWidth")));
            this.dgtCash.PreferredRowHeight = ((int)(resources.GetObject("dgtCash.PreferredRowHeight")));
            this.dgtCash.RowHeaderWidth = ((int)(resources.GetObject("dgtCash.RowHeaderWidth")));
            // 
            // dgcNodeMachine
            // 
            this.dgcNodeMachine.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcNodeMachine.Alignment")));
            this.dgcNodeMachine.Format = "";
            this.dgcNodeMachine.FormatInfo = null;
            this.dgcNodeMachine.HeaderText = resources.GetString("dgcNodeMachine.HeaderText");
            this.dgcNodeMachine.MappingName = resources.GetString("dgcNodeMachine.MappingName");
            this.dgcNodeMachine.NullText = resources.GetString("dgcNodeMachine.NullText");
            this.dgcNodeMachine.Width = ((int)(resources.GetObject("dgcNodeMachine.Width")));
            // 
            // dgcSymbol
            // 
            this.dgcSymbol.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcSymbol.Alignment")));
            this.dgcSymbol.Format = "";
            this.dgcSymbol.FormatInfo = null;
            this.dgcSymbol.HeaderText = resources.GetString("dgcSymbol.HeaderText");
            this.dgcSymbol.MappingName = resources.GetString("dgcSymbol.MappingName");
            this.dgcSymbol.NullText = resources.GetString("dgcSymbol.NullText");
            this.dgcSymbol.Width = ((int)(resources.GetObject("dgcSymbol.Width")));
            // 
            // dgcDataTypeDisplay
            // 
            this.dgcDataTypeDisplay.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcDataTypeDisplay.Alignment")));
            this.dgcDataTypeDisplay.Format = "";
            this.dgcDataTypeDisplay.FormatInfo = null;
            this.dgcDataTypeDisplay.HeaderText = resources.GetString("dgcDataTypeDisplay.HeaderText");
            this.dgcDataTypeDisplay.MappingName = resources.GetString("dgcDataTypeDisplay.MappingName");
            this.dgcDataTypeDisplay.NullText = resources.GetString("dgcDataTypeDisplay.NullText");
            this.dgcDataTypeDisplay.Width = ((int)(resources.GetObject("dgcDataTypeDisplay.Width")));
            // 
            // dgcByte
            // 
            this.dgcByte.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcByte.Alignment")));
            this.dgcByte.Format = "#,##0";
            this.dgcByte.FormatInfo = null;
            this.dgcByte.HeaderText = resources.GetString("dgcByte.HeaderText");
            this.dgcByte.MappingName = resources.GetString("dgcByte.MappingName");
            this.dgcByte.NullText = resources.GetString("dgcByte.NullText");
            this.dgcByte.Width = ((int)(resources.GetObject("dgcByte.Width")));
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
            this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
            this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
            this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
            this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
            this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
            this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
            this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
            this.btnOK.Name = "btnOK";
            this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
            this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
            this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
            this.btnOK.Text = resources.GetString("btnOK.Text");
            this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
            this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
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
            // txtCacheName
            // 
            this.txtCacheName.AccessibleDescription = resources.GetString("txtCacheName.AccessibleDescription");
            this.txtCacheName.AccessibleName = resources.GetString("txtCacheName.AccessibleName");
            this.txtCacheName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCacheName.Anchor")));
            this.txtCacheName.AutoSize = ((bool)(resources.GetObject("txtCacheName.AutoSize")));
            this.txtCacheName.BackColor = System.Drawing.SystemColors.Window;
            this.txtCacheName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCacheName.BackgroundImage")));
            this.txtCacheName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCacheName.Dock")));
            this.txtCacheName.Enabled = ((bool)(resources.GetObject("txtCacheName.Enabled")));
            this.txtCacheName.Font = ((System.Drawing.Font)(resources.GetObject("txtCacheName.Font")));
            this.txtCacheName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCacheName.ImeMode")));
            this.txtCacheName.Location = ((System.Drawing.Point)(resources.GetObject("txtCacheName.Location")));
            this.txtCacheName.MaxLength = ((int)(resources.GetObject("txtCacheName.MaxLength")));
            this.txtCacheName.Multiline = ((bool)(resources.GetObject("txtCacheName.Multiline")));
            this.txtCacheName.Name = "txtCacheName";
            this.txtCacheName.PasswordChar = ((char)(resources.GetObject("txtCacheName.PasswordChar")));
            this.txtCacheName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCacheName.RightToLeft")));
            this.txtCacheName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCacheName.ScrollBars")));
            this.txtCacheName.Size = ((System.Drawing.Size)(resources.GetObject("txtCacheName.Size")));
            this.txtCacheName.TabIndex = ((int)(resources.GetObject("txtCacheName.TabIndex")));
            this.txtCacheName.Text = resources.GetString("txtCacheName.Text");
            this.txtCacheName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCacheName.TextAlign")));
            this.txtCacheName.Visible = ((bool)(resources.GetObject("txtCacheName.Visible")));
            this.txtCacheName.WordWrap = ((bool)(resources.GetObject("txtCacheName.WordWrap")));
            // 
            // gbCycle
            // 
            this.gbCycle.AccessibleDescription = resources.GetString("gbCycle.AccessibleDescription");
            this.gbCycle.AccessibleName = resources.GetString("gbCycle.AccessibleName");
            this.gbCycle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbCycle.Anchor")));
            this.gbCycle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbCycle.BackgroundImage")));
            this.gbCycle.Controls.Add(this.lblSecond);
            this.gbCycle.Controls.Add(this.rbAllways);
            this.gbCycle.Controls.Add(this.rbCycle);
            this.gbCycle.Controls.Add(this.nudCycle);
            this.gbCycle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbCycle.Dock")));
            this.gbCycle.Enabled = ((bool)(resources.GetObject("gbCycle.Enabled")));
            this.gbCycle.Font = ((System.Drawing.Font)(resources.GetObject("gbCycle.Font")));
            this.gbCycle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbCycle.ImeMode")));
            this.gbCycle.Location = ((System.Drawing.Point)(resources.GetObject("gbCycle.Location")));
            this.gbCycle.Name = "gbCycle";
            this.gbCycle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbCycle.RightToLeft")));
            this.gbCycle.Size = ((System.Drawing.Size)(resources.GetObject("gbCycle.Size")));
            this.gbCycle.TabIndex = ((int)(resources.GetObject("gbCycle.TabIndex")));
            this.gbCycle.TabStop = false;
            this.gbCycle.Text = resources.GetString("gbCycle.Text");
            this.gbCycle.Visible = ((bool)(resources.GetObject("gbCycle.Visible")));
            // 
            // lblSecond
            // 
            this.lblSecond.AccessibleDescription = resources.GetString("lblSecond.AccessibleDescription");
            this.lblSecond.AccessibleName = resources.GetString("lblSecond.AccessibleName");
            this.lblSecond.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSecond.Anchor")));
            this.lblSecond.AutoSize = ((bool)(resources.GetObject("lblSecond.AutoSize")));
            this.lblSecond.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSecond.Dock")));
            this.lblSecond.Enabled = ((bool)(resources.GetObject("lblSecond.Enabled")));
            this.lblSecond.Font = ((System.Drawing.Font)(resources.GetObject("lblSecond.Font")));
            this.lblSecond.Image = ((System.Drawing.Image)(resources.GetObject("lblSecond.Image")));
            this.lblSecond.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSecond.ImageAlign")));
            this.lblSecond.ImageIndex = ((int)(resources.GetObject("lblSecond.ImageIndex")));
            this.lblSecond.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSecond.ImeMode")));
            this.lblSecond.Location = ((System.Drawing.Point)(resources.GetObject("lblSecond.Location")));
            this.lblSecond.Name = "lblSecond";
            this.lblSecond.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSecond.RightToLeft")));
            this.lblSecond.Size = ((System.Drawing.Size)(resources.GetObject("lblSecond.Size")));
            this.lblSecond.TabIndex = ((int)(resources.GetObject("lblSecond.TabIndex")));
            this.lblSecond.Text = resources.GetString("lblSecond.Text");
            this.lblSecond.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSecond.TextAlign")));
            this.lblSecond.Visible = ((bool)(resources.GetObject("lblSecond.Visible")));
            // 
            // rbAllways
            // 
            this.rbAllways.AccessibleDescription = resources.GetString("rbAllways.AccessibleDescription");
            this.rbAllways.AccessibleName = resources.GetString("rbAllways.AccessibleName");
            this.rbAllways.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbAllways.Anchor")));
            this.rbAllways.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbAllways.Appearance")));
            this.rbAllways.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbAllways.BackgroundImage")));
            this.rbAllways.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbAllways.CheckAlign")));
            this.rbAllways.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbAllways.Dock")));
            this.rbAllways.Enabled = ((bool)(resources.GetObject("rbAllways.Enabled")));
            this.rbAllways.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbAllways.FlatStyle")));
            this.rbAllways.Font = ((System.Drawing.Font)(resources.GetObject("rbAllways.Font")));
            this.rbAllways.Image = ((System.Drawing.Image)(resources.GetObject("rbAllways.Image")));
            this.rbAllways.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbAllways.ImageAlign")));
            this.rbAllways.ImageIndex = ((int)(resources.GetObject("rbAllways.ImageIndex")));
            this.rbAllways.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbAllways.ImeMode")));
            this.rbAllways.Location = ((System.Drawing.Point)(resources.GetObject("rbAllways.Location")));
            this.rbAllways.Name = "rbAllways";
            this.rbAllways.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbAllways.RightToLeft")));
            this.rbAllways.Size = ((System.Drawing.Size)(resources.GetObject("rbAllways.Size")));
            this.rbAllways.TabIndex = ((int)(resources.GetObject("rbAllways.TabIndex")));
            this.rbAllways.Text = resources.GetString("rbAllways.Text");
            this.rbAllways.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbAllways.TextAlign")));
            this.rbAllways.Visible = ((bool)(resources.GetObject("rbAllways.Visible")));
            // 
            // rbCycle
            // 
            this.rbCycle.AccessibleDescription = resources.GetString("rbCycle.AccessibleDescription");
            this.rbCycle.AccessibleName = resources.GetString("rbCycle.AccessibleName");
            this.rbCycle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbCycle.Anchor")));
            this.rbCycle.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbCycle.Appearance")));
            this.rbCycle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbCycle.BackgroundImage")));
            this.rbCycle.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCycle.CheckAlign")));
            this.rbCycle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbCycle.Dock")));
            this.rbCycle.Enabled = ((bool)(resources.GetObject("rbCycle.Enabled")));
            this.rbCycle.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbCycle.FlatStyle")));
            this.rbCycle.Font = ((System.Drawing.Font)(resources.GetObject("rbCycle.Font")));
            this.rbCycle.Image = ((System.Drawing.Image)(resources.GetObject("rbCycle.Image")));
            this.rbCycle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCycle.ImageAlign")));
            this.rbCycle.ImageIndex = ((int)(resources.GetObject("rbCycle.ImageIndex")));
            this.rbCycle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbCycle.ImeMode")));
            this.rbCycle.Location = ((System.Drawing.Point)(resources.GetObject("rbCycle.Location")));
            this.rbCycle.Name = "rbCycle";
            this.rbCycle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbCycle.RightToLeft")));
            this.rbCycle.Size = ((System.Drawing.Size)(resources.GetObject("rbCycle.Size")));
            this.rbCycle.TabIndex = ((int)(resources.GetObject("rbCycle.TabIndex")));
            this.rbCycle.Text = resources.GetString("rbCycle.Text");
            this.rbCycle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCycle.TextAlign")));
            this.rbCycle.Visible = ((bool)(resources.GetObject("rbCycle.Visible")));
            this.rbCycle.CheckedChanged += new System.EventHandler(this.rbCycle_CheckedChanged);
            // 
            // nudCycle
            // 
            this.nudCycle.AccessibleDescription = resources.GetString("nudCycle.AccessibleDescription");
            this.nudCycle.AccessibleName = resources.GetString("nudCycle.AccessibleName");
            this.nudCycle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nudCycle.Anchor")));
            this.nudCycle.DecimalPlaces = 1;
            this.nudCycle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nudCycle.Dock")));
            this.nudCycle.Enabled = ((bool)(resources.GetObject("nudCycle.Enabled")));
            this.nudCycle.Font = ((System.Drawing.Font)(resources.GetObject("nudCycle.Font")));
            this.nudCycle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nudCycle.ImeMode")));
            this.nudCycle.Increment = new System.Decimal(new int[] {
                                                                       1,
                                                                       0,
                                                                       0,
                                                                       65536});
            this.nudCycle.Location = ((System.Drawing.Point)(resources.GetObject("nudCycle.Location")));
            this.nudCycle.Maximum = new System.Decimal(new int[] {
                                                                     10000,
                                                                     0,
                                                                     0,
                                                                     0});
            this.nudCycle.Minimum = new System.Decimal(new int[] {
                                                                     1,
                                                                     0,
                                                                     0,
                                                                     65536});
            this.nudCycle.Name = "nudCycle";
            this.nudCycle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nudCycle.RightToLeft")));
            this.nudCycle.Size = ((System.Drawing.Size)(resources.GetObject("nudCycle.Size")));
            this.nudCycle.TabIndex = ((int)(resources.GetObject("nudCycle.TabIndex")));
            this.nudCycle.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nudCycle.TextAlign")));
            this.nudCycle.ThousandsSeparator = ((bool)(resources.GetObject("nudCycle.ThousandsSeparator")));
            this.nudCycle.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nudCycle.UpDownAlign")));
            this.nudCycle.Value = new System.Decimal(new int[] {
                                                                   1,
                                                                   0,
                                                                   0,
                                                                   0});
            this.nudCycle.Visible = ((bool)(resources.GetObject("nudCycle.Visible")));
            this.nudCycle.Leave += new System.EventHandler(this.nudCycle_Leave);
            // 
            // CashEditDialog
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.txtCacheName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.dgCash);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lblCashDevice);
            this.Controls.Add(this.gbTiming);
            this.Controls.Add(this.lblCacheName);
            this.Controls.Add(this.gbCycle);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "CashEditDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.gbTiming.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgCash)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dv)).EndInit();
            this.gbCycle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudCycle)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Enables the stop checkbox only while the device-read start is chosen. The chained call
        /// then brings the stop-time inputs into line.
        /// </summary>
        private void rbDeviceRead_CheckedChanged(object sender, System.EventArgs e)
        {
            this.checkStop.Enabled = this.rbDeviceRead.Checked;
            // The handler is reused so nudStop and lblStop follow checkStop's new enabled state.
            this.checkStop_CheckStateChanged(sender, e);
        }

        private void checkStop_CheckStateChanged(object sender, System.EventArgs e)
        {
            // The stop time can be edited only when the device-read start is chosen and the stop
            // option is ticked. For example, with device read chosen but checkStop clear, both
            // nudStop and lblStop are disabled.
            this.nudStop.Enabled = (this.rbDeviceRead.Checked && this.checkStop.Checked);
            this.lblStop.Enabled = (this.rbDeviceRead.Checked && this.checkStop.Checked);
        }

        private void rbCycle_CheckedChanged(object sender, System.EventArgs e)
        {
            this.nudCycle.Enabled = this.rbCycle.Checked;
            // With the always option chosen, the dialog forces the pro-server start and blocks
            // device-read and stop-time input. Setting rbProServer also raises
            // rbDeviceRead_CheckedChanged.
            if ( !this.rbCycle.Checked ) {
                // 全時のとき
                this.rbProServer.Checked = true;
                this.rbDeviceRead.Enabled = false;
                this.checkStop.Enabled = false;
                this.nudStop.Enabled = false;
                this.lblStop.Enabled = false;
            } else {
                // Choosing the cycle option undoes the locking above. Device read becomes
                // choosable again, and the stop inputs follow the same rule as
                // checkStop_CheckStateChanged.
                this.rbDeviceRead.Enabled = true;
                this.checkStop.Enabled = this.rbDeviceRead.Checked;
                this.nudStop.Enabled = (this.rbDeviceRead.Checked && this.checkStop.Checked);
                this.lblStop.Enabled = (this.rbDeviceRead.Checked && this.checkStop.Checked);
            }
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            // The new record is created against m_dtCacheRec and takes this cache's ID before the
            // device dialog opens, so the dialog edits that row directly.
            T_DeviceCasheRecord cachedef = new T_DeviceCasheRecord();
            cachedef.AddNew(m_dtCacheRec);
            cachedef.CasheID = m_db.CasheID;

            
            // *** デバイスの編集画面ダイアログの表示 ***
            CashDeviceEditDialogEX dlg = new CashDeviceEditDialogEX();
            dlg.IsEdit = false;
            dlg.Row = cachedef.Row;
            // The dialog is shown with this form as its owner. Only an OK result adds a display
            // row.
            dlg.ShowDialog(this);
            if ( dlg.DialogResult == DialogResult.OK ) {
                // The row is added with only its first column given, and CopyTo then fills the
                // record columns. Column 0 is the key btnEdit and btnDelete pass to SetRow to find
                // the record in m_dtCacheRec again.
                // The grid is unbound while the row comes in and bound again once it is made:
                // Mono's grid moves to a first row before it has made its rows, and then shows
                // none and fails on a click.
                this.dgCash.DataSource = null;
                DataRow newRow = this.m_dtTmp.Rows.Add(new object[1]);
                cachedef.CopyTo(newRow);
                SetDiaplayValue(newRow);
                this.dgCash.DataSource = this.m_dv;
            }
            // The child dialog is disposed after each use, on OK and on cancel.
            dlg.Dispose();
        }

        private void btnEdit_Click(object sender, System.EventArgs e)
        {
            // CurrentRowIndex is -1 when the grid has no current row, so nothing happens then. The
            // index is also used directly as an index into m_dtTmp.Rows.
            if ( this.dgCash.CurrentRowIndex >= 0 ) {
                T_DeviceCasheRecord cachedef = new T_DeviceCasheRecord();
                // When the key finds no record, Row stays null and nothing opens.
                cachedef.SetRow(this.m_dtTmp.Rows[this.dgCash.CurrentRowIndex][0], this.m_dtCacheRec);
                if ( cachedef.Row != null ) {
                    // *** デバイスの編集画面ダイアログの表示 ***
                    CashDeviceEditDialogEX dlg = new CashDeviceEditDialogEX();
                    dlg.IsEdit = true;
                    dlg.Row = cachedef.Row;
                    try  {
                        dlg.ShowDialog();
                    } catch ( Exception err ) {
                        // An Lw is constructed for this dialog's name, and then the exception is
                        // passed on to the caller, so the code after it does not run.
                        APSTLw.Lw lw = new APSTLw.Lw( "CashEditDialog" );

                        throw err;
                    }
                    if ( dlg.DialogResult == DialogResult.OK ) {
                        // Results are copied back into the display row and its display text is
                        // refreshed. Mono's grid is not told of a row changed outside its own
                        // edit, so it is drawn again to match the record.
                        cachedef.CopyTo(this.m_dtTmp.Rows[this.dgCash.CurrentRowIndex]);
                        SetDiaplayValue(this.m_dtTmp.Rows[this.dgCash.CurrentRowIndex]);
                        this.dgCash.Invalidate();
                    }
                    dlg.Dispose();
                }
            }
        
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            // The message collects the names of the devices to delete, one per line, for the
            // confirmation prompt.
            string message = "";

            // An empty grid has nothing to confirm or delete.
            if ( this.dgCash.VisibleRowCount == 0 ) {
                return;
            }

            // cnt counts the names listed so far. With 20 rows selected, the message holds 15
            // names and then the etc. line, and the loop stops there.
            int cnt = 0;
            for ( int i=0; i<this.m_dtTmp.Rows.Count; i++ ) {
                if ( this.dgCash.IsSelected(i) ) {
                    // The message lists at most MAX_DELETE_MESSAGE_LINE device names and then an
                    // "etc." line.
                    if ( cnt == MAX_DELETE_MESSAGE_LINE ) {
                        message += StringManager.GetString(SMK.COMMON_POST_ETC) + "\n";
                        break;
                    }
                    // Column 4 holds the device text that SetDiaplayValue also copies to
                    // DeviceName.
                    message += this.m_dtTmp.Rows[i][4].ToString() + "\n";
                    cnt++;
                }
            }
            // When no row is selected, the current row is the one named and deleted.
            if ( message == "" && this.dgCash.CurrentRowIndex >= 0 ) {
                message = this.m_dtTmp.Rows[this.dgCash.CurrentRowIndex][4].ToString() + "\n";
            }

            // Answering No leaves every record and display row untouched.
            if ( !MessageManager.YesNoMessage(MMK.CACHE_DELETE, MMK.DELETE_MESSAGE, message) ) {
                return;
            }

            // The selected rows are counted again in full, because the message loop above may stop
            // after 15.
            int rowCount = 0;
            for ( int i=0; i<this.m_dtTmp.Rows.Count; i++ ) {
                if ( this.dgCash.IsSelected(i) ) {
					rowCount++;
                }
            }
            // With no selection, only the current row is deleted. Any error, such as a missing
            // current row, is swallowed, and the grid stays as it was.
            if ( rowCount == 0 ) {
                try {
                    T_DeviceCasheRecord cachedef = new T_DeviceCasheRecord();
                    cachedef.SetRow( this.m_dtTmp.Rows[this.dgCash.CurrentRowIndex][0], this.m_dtCacheRec );

                    cachedef.Delete();

                    if ( this.dgCash.CurrentRowIndex >= 0 ) {
                        this.m_dtTmp.Rows.RemoveAt(this.dgCash.CurrentRowIndex);
                    }

                } catch {
                }
            } else {
                // Collects the selected indexes in ascending order. The loop below walks them in
                // reverse.
                int[] delObj = new int[rowCount];
                int objCount = 0;
                for ( int i=0; i<this.m_dtTmp.Rows.Count; i++ ) {
                    if ( this.dgCash.IsSelected(i) ) {
                        delObj[objCount] = i;
                        objCount++;
                    }
                }
                // Deletes run from the highest index down so each RemoveAt leaves the lower
                // indexes valid. With rows 1 and 3 selected, 3 goes first and then 1. Going upward
                // would remove 1 and then hit the old row 4 at index 3. A row whose delete throws
                // stays in the grid and the loop goes on.
                for ( int i=delObj.Length-1; i>=0; i-- ) {
                    try {
                        T_DeviceCasheRecord cachedef = new T_DeviceCasheRecord();
                        cachedef.SetRow( this.m_dtTmp.Rows[delObj[i]][0], this.m_dtCacheRec );

                        cachedef.Delete();
                        this.m_dtTmp.Rows.RemoveAt(delObj[i]);

                    } catch {

                    }
                }
            }
        }

        /// <summary>
        /// Saving writes into the project tables only after every check passes. The dialog closes
        /// only when it succeeds.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // IsCollect shows its own warning, so a failed check just leaves the dialog open.
            if ( !this.IsCollect ) {
                return;
            }

            // Only the flag of the checked option is written, and only with true. The setters are
            // never given false here.
            if ( rbProServer.Checked ) {
                m_db.IsProServer = true;
            }
            if ( rbDeviceRead.Checked ) {
                m_db.IsDeviceRead = true;
            }
            if ( rbNoStart.Checked ) {
                m_db.IsNotStart = true;
            }

            m_db.EndControl = this.checkStop.Checked;
            // nudStop allows whole seconds from 1 to 86400, so the int cast loses nothing.
            m_db.EndTime = (int)nudStop.Value;
            if ( rbAllways.Checked ) {
                m_db.AllwaysCheck = true;
            }
            if ( rbCycle.Checked ) {
                m_db.CycleCheck = true;
            }
            // nudCycle has one decimal place and steps of 0.1, so the stored value is a decimal
            // such as 2.5 and is not truncated. EndTime above is cast to int, and nudStop has no
            // decimals.
            m_db.PollingSpeedSecond= this.nudCycle.Value;

            // デバイスキャッシュ本体の登録
            T_DeviceCashe cacheDef = new T_DeviceCashe();

            ((INPJ)TableManager.NPJTables).PackStart();

            // When no row exists for this ID, it is a new cache and a project row is created for
            // it.
            cacheDef.SetRow( (object)m_db.CasheID );
            // SetRow looks the ID up in the project table. A null Row means no stored cache has
            // this ID yet.
            if ( cacheDef.Row == null ) {
                cacheDef.AddNew();
            }

            // Copies every edited cache value from the local row into the project row.
            m_db.CopyTo(cacheDef.Row);

            // レコードのコミット
            m_db.Marge(this.m_dtCacheRec);

            // Records are counted after the merge, so the count includes this dialog's changes.
            // Past 100 records the user gets a warning, but the save still completes.
            DataRow[] n_rows = TableManager.NPJTables.DeviceCasheRecord.Select(DeviceCasheRecordColumn.CasheID.ToString() + " = " + m_db.CasheID.ToString());
            if ( n_rows.Length > 100 ) {
                MessageManager.WarningMessage( APSTEnv.SMK.DradeVia_Action_CashEditDialog_Text, APSTEnv.SMK.DradeVia_Action_DeviceCache_RegistWarning, 100 );
            }

            ((INPJ)TableManager.NPJTables).PackEnd();

            // Marks the project as changed once the save has finished.
            APSTManager.IsChanged = true;

            // Setting DialogResult on a modal form closes it with OK.
            this.DialogResult = DialogResult.OK;
        }


        /// <summary>
        /// Setting the ID loads that cache into the dialog. Reading it returns m_db.CasheID, which
        /// for a cache that is not yet stored is the ID that AddNew gave the local row.
        /// </summary>
        public int CacheID 
        {
            set {
                // Clears any earlier load, so setting the ID twice leaves only one local cache
                // row.
                this.m_dtCache.Rows.Clear();
                DataTable dtDummy = new DataTableEX("dummy_used_id_table");
                T_UsedIDTable.CreateTmpTable(dtDummy);

                // The cache row and its records live in local tables with a throwaway used-ID
                // table. The project tables change only in btnOK_Click, so Cancel leaves them
                // untouched.
                this.m_db.AddNew(this.m_dtCache, dtDummy);
                T_DeviceCashe cacheDef = new T_DeviceCashe();
                // When no stored cache has this ID, the row keeps what AddNew gave it and
                // SetDefaultValue fills in the rest.
                cacheDef.SetRow((object)value);
                if ( cacheDef.Row != null ) {
                    cacheDef.CopyTo(this.m_db.Row);
                }
                // Stored values are copied in first and then accepted, so the row starts out
                // unchanged.
                this.m_db.Row.AcceptChanges();
                // Fills m_dtCacheRec with the records that belong to m_db's cache.
                this.m_db.SetCacheRecords(m_dtCacheRec);

                // デフォルト値のセット
                SetDefaultValue();

                // コントロールに値を設定
                this.txtCacheName.Text = m_db.CasheName;
                // Each radio button is set only when its flag is true. Setting Checked to false
                // would not select any other button in the group.
                if ( m_db.IsProServer ) {
                    // Setting Checked to true clears the other radio buttons in the group.
                    this.rbProServer.Checked = m_db.IsProServer;
                }
                if ( m_db.IsDeviceRead ) {
                    this.rbDeviceRead.Checked = m_db.IsDeviceRead;
                }
                if ( m_db.IsNotStart ) {
                    this.rbNoStart.Checked = m_db.IsNotStart;
                }
                this.checkStop.Checked = m_db.EndControl;
                // NumericUpDown throws when Value is outside Minimum..Maximum, so EndTime must lie
                // in 1..86400.
                this.nudStop.Value = m_db.EndTime;
                // Checking rbAllways does not raise rbCycle_CheckedChanged when rbCycle was not
                // checked before, so the controls that handler would disable are disabled here
                // directly.
                if ( m_db.AllwaysCheck ) {
                    this.rbAllways.Checked = m_db.AllwaysCheck;
                    this.nudCycle.Enabled = false;
                    this.rbDeviceRead.Enabled = false;
                    this.checkStop.Enabled = false;
                    this.nudStop.Enabled = false;
                }
                if ( m_db.CycleCheck ) {
                    this.rbCycle.Checked = m_db.CycleCheck;
                }
                // The same rule applies here: PollingSpeedSecond must lie in 0.1..10000.
                nudCycle.Value = this.m_db.PollingSpeedSecond;

                // The grid is unbound before its rows are cleared and rebuilt.
                this.dgCash.DataSource = null;
                this.m_dtTmp.Rows.Clear();
                if ( m_db.Row != null ) {
                    for ( int i=0; i<m_dtCacheRec.Rows.Count; i++ ) {
                        // m_dtTmp starts with the record table's columns, so the shorter ItemArray
                        // fills those columns in order. The five display columns stay empty until
                        // SetDiaplayValue fills them.
                        DataRow row = this.m_dtTmp.Rows.Add(m_dtCacheRec.Rows[i].ItemArray);
                        SetDiaplayValue(row);
                    }
                }
                // Accepting changes makes the display rows start out unchanged.
                this.m_dtTmp.AcceptChanges();
                // The grid is bound again once its rows are made (see btnAdd_Click).
                this.dgCash.DataSource = this.m_dv;
            }
            // Returns the ID of the cache currently loaded in m_db.
            get { 
                return this.m_db.CasheID;
            }
        }

        /// <summary>
        /// Runs the checks in this order: empty name, prohibited characters, external name check,
        /// duplicate name, then the node types under the always option. The first failure shows its
        /// message and returns false.
        /// </summary>
        public bool IsCollect{
            get {
                // 名前の値チェック
                if ( this.txtCacheName.Text == "" ) {
                    // 名前が入力されていません。
                    MessageManager.WarningMessage( APSTEnv.MMK.CACHE_EDIT, APSTEnv.MMK.NOT_INPUT, this.lblCacheName.Text );
                    return false;
                }

                // テキスト値チェック
                if ( !this.txtCacheName.IsCorrect() ) {
                    MessageManager.WarningMessage( APSTEnv.MMK.CACHE_EDIT, APSTEnv.MMK.TEXTVALUE_ERROR, this.lblCacheName.Text );
                    return false;
                }
                // The name also has to pass NameCheck from UnManageDLLCaller, which is reported
                // with the same text-value error as the prohibited-character check.
                if ( !UnManageDLLCaller.NameCheck(this.txtCacheName.Text) ) {
                    MessageManager.WarningMessage( APSTEnv.MMK.CACHE_EDIT, APSTEnv.MMK.TEXTVALUE_ERROR, this.lblCacheName.Text );
                    return false;
                }

                // 名前重複チェック
                DataTable dt = TableManager.NPJTables.DeviceCashe;
                // Single quotes are doubled for the DataTable.Select filter, so a'b becomes
                // 'a''b'. This cache's own CasheID is excluded, so saving under its current name
                // is not a duplicate.
                DataRow[] rows = dt.Select( DeviceCasheColumn.CasheDevName.ToString() + " = '" + txtCacheName.Text.Replace("'", "''") + "' AND " +
                    DeviceCasheColumn.CasheID.ToString() + " <> " + m_db.CasheID );

                if ( rows.Length > 0 ) {
                    // XXXX重複しています。
                    MessageManager.InformationMessage( APSTEnv.MMK.CACHE_EDIT, APSTEnv.MMK.DUPLICATION_ERROR, "", this.txtCacheName.Text );
                    this.txtCacheName.Focus();
                    return false;
                }

                if ( this.rbAllways.Checked ) {
                    // An empty filter returns every display row in table order.
                    DataRow[] rows2 = this.m_dtTmp.Select("");
                    T_DeviceCasheRecord cacheRec = new T_DeviceCasheRecord();
                    for ( int i=0; i<rows2.Length; i++ ) {
                        // One record object is reused and pointed at each display row in turn, so
                        // NodeID is read from that row.
                        cacheRec.Row = rows2[i];
                        // Under the always option, a record whose node type is VT or BK rejects
                        // the save. That row is then made current and selected in the grid.
                        if ( T_NodeProperty.GetNodeType(cacheRec.NodeID) == APSTEnv.NodeManager.NodeType.VT ||
                            T_NodeProperty.GetNodeType(cacheRec.NodeID) == APSTEnv.NodeManager.NodeType.BK ) {

                            MessageManager.WarningMessage( APSTEnv.MMK.CACHE_EDIT,  APSTEnv.SMK.DradeVia_Action_DeviceCache_AllwaysError );

                            // The Select index is used as the grid row; sorting is turned off on
                            // both the grid and its style.
                            this.dgCash.CurrentRowIndex = i;
                            this.dgCash.CurrentCell = new DataGridCell( i, 0);
                            this.dgCash.Select(i);

                            return false;
                        }
                    }
                }

                return true;
            }
        }

        /// <summary>
        /// Starts a new cache. It follows the CacheID setter without copying any stored cache. It
        /// also does not unbind the grid or disable the inputs for the always option.
        /// </summary>
        public void AddNew()
        {
            this.m_dtCache.Rows.Clear();
            DataTable dtDummy = new DataTableEX("dummy_used_id_table");
            T_UsedIDTable.CreateTmpTable(dtDummy);

            this.m_db.AddNew(this.m_dtCache, dtDummy);
            // The fresh row is accepted at once, so defaults set later by SetDefaultValue show up
            // as changes made after load.
            this.m_db.Row.AcceptChanges();
            this.m_db.SetCacheRecords(m_dtCacheRec);

            // デフォルト値のセット
            SetDefaultValue();
          
            // コントロールに値を設定
            txtCacheName.Text = m_db.CasheName;
            if ( m_db.IsProServer ) {
                this.rbProServer.Checked = m_db.IsProServer;
            }
            if ( m_db.IsDeviceRead ) {
                this.rbDeviceRead.Checked = m_db.IsDeviceRead;
            }
            if ( m_db.IsNotStart ) {
                this.rbNoStart.Checked = m_db.IsNotStart;
            }
            this.checkStop.Checked = m_db.EndControl;
            // nudStop accepts only values from 1 to 86400, so the new row's EndTime must fall in
            // that range or this assignment throws.
            this.nudStop.Value = m_db.EndTime;
            if ( m_db.AllwaysCheck ) {
                this.rbAllways.Checked = m_db.AllwaysCheck;
            }
            if ( m_db.CycleCheck ) {
                this.rbCycle.Checked = m_db.CycleCheck;
            }
            // nudCycle accepts only values from 0.1 to 10000, so PollingSpeedSecond must fall in
            // that range or this assignment throws.
            nudCycle.Value = this.m_db.PollingSpeedSecond;

            this.m_dtTmp.Rows.Clear();
            if ( m_db.Row != null ) {
                for ( int i=0; i<m_dtCacheRec.Rows.Count; i++ ) {
                    DataRow row = this.m_dtTmp.Rows.Add(m_dtCacheRec.Rows[i].ItemArray);
                    SetDiaplayValue(row);
                }
            }
            this.m_dtTmp.AcceptChanges();
        }

        /// <summary>
        /// For callers that suspended binding on this form. It resumes it only when txtCacheName's
        /// data source row is in a table.
        /// </summary>
        public void ResumeBinding()
        {
            // Binding is resumed only when m_db has a row that belongs to a table, because
            // txtCacheName is bound to it.
            if ( this.m_db.Row != null && this.m_db.Row.RowState != DataRowState.Detached  ) {
                ControlManager.ResumeBinding(this);
            }
        }

		/// <summary> 
		/// 初期化
		/// </summary>
		private void InitializeControls()
        {
            // Schemas and the grid source are set up only when project tables exist.
            if ( TableManager.IsInitialized ) {
                // 最大文字数をセット
                this.txtCacheName.MaxLength = TableManager.NPJTables.DeviceCashe.Columns[2].MaxLength;
                // Adds the shared set of prohibited characters to the name box, which its
                // IsCorrect check then uses.
                this.txtCacheName.AddRange(StringOperator.ProhibitionChar);

                // テーブルスキーマのコピー
                TableManager.CopyTableDef(TableManager.NPJTables.DeviceCashe, m_dtCache);
                TableManager.CopyTableDef(TableManager.NPJTables.DeviceCasheRecord, m_dtCacheRec);

                // The display table is the record schema plus five text columns the grid shows.
                TableManager.CopyTableDef(TableManager.NPJTables.DeviceCasheRecord, m_dtTmp);
                m_dtTmp.Columns.Add("NodeName",         typeof(string) );
                m_dtTmp.Columns.Add("DeviceName",       typeof(string) );
                m_dtTmp.Columns.Add("NodeMachine",      typeof(string) );
                m_dtTmp.Columns.Add("DataTypeDisplay",  typeof(string) );
                m_dtTmp.Columns.Add("CasheCountDisplay",typeof(string) );

                m_dtTmp.AcceptChanges();
                // The grid gets a table only here. Without initialized project tables, m_dv has no
                // table.
                m_dv.Table = m_dtTmp;
            }
		}

        private void InitializeString()
        {
            // Replaces the designer's resource texts with strings from StringManager.
            this.Text = GetLocalString("Text");

            this.lblCacheName.Text = GetLocalString("lblCacheName.Text");
            this.gbTiming.Text = GetLocalString("gbTiming.Text");
            this.rbProServer.Text = GetLocalString("rbProServer.Text");
            this.rbDeviceRead.Text = GetLocalString("rbDeviceRead.Text");
            this.lblStop.Text = GetLocalString("lblStop.Text");
            this.rbNoStart.Text = GetLocalString("rbNoStart.Text");
            this.rbAllways.Text = GetLocalString("rbAllways.Text");
            this.rbCycle.Text = GetLocalString("rbCycle.Text");
            this.lblSecond.Text = GetLocalString("lblSecond.Text");
            this.gbCycle.Text = GetLocalString("gbCycle.Text");
            this.lblCashDevice.Text = GetLocalString("lblCashDevice.Text");
            this.btnAdd.Text = StringManager.GetString( SMK.ADD );
            this.btnEdit.Text = StringManager.GetString( SMK.EDIT );
            this.btnDelete.Text = StringManager.GetString( SMK.DELETE );

            this.dgcNodeMachine.HeaderText = StringManager.GetString( SMK.CommonNodeDotMachine_Text );
            this.dgcSymbol.HeaderText = StringManager.GetString( SMK.Device );
            this.dgcDataTypeDisplay.HeaderText = StringManager.GetString( SMK.CommonDataType_Text );
            // The byte-count header uses the dialog's own key, and the other three headers use
            // shared keys.
            this.dgcByte.HeaderText = GetLocalString("dgcByte.HeaderText");
            this.btnOK.Text = StringManager.GetString( SMK.btnOK_Text );
            this.btnCancel.Text = StringManager.GetString( SMK.btnCancel_Text );
        }

        private string GetLocalString(string keyword)
        {

            // Keys are looked up under the dialog's full type-name prefix.
            return StringManager.GetString("DradeVia.Action.CashEditDialog." + keyword);
        }

        /// <summary>
        /// DataBindingの初期化
        /// </summary>
        private void InitializeDataBindings()
        {
            // The Text property is bound to the CasheName property of m_db.
            txtCacheName.DataBindings.Add("Text", this.m_db, "CasheName" ); 
        }

        /// <summary>
        /// Fills the five display columns of one row from its record values. Add, Edit and both
        /// load paths call it after they place record values into the row.
        /// </summary>
        private void SetDiaplayValue(DataRow row)
        {
            row["DeviceName"] = row[4].ToString();

            T_DeviceCasheRecord cacheRec = new T_DeviceCasheRecord();
            cacheRec.Row = row;
            // These texts are computed by T_DeviceCasheRecord from the values in the same row.
            row["NodeMachine"] = cacheRec.NodeMachine;
            row["DataTypeDisplay"] = cacheRec.DataTypeDisplay;
            row["CasheCountDisplay"] = cacheRec.CasheCountDisplay;
        }

        /// <summary>
        /// 未設定の項目にデフォルト値をセットする。
        /// </summary>
        private void SetDefaultValue()
        {
            // With no loaded row there is nothing to fill, so the method does nothing.
            if ( m_db.Row != null ) {
                // An empty name is replaced by a generated default name.
                if ( m_db.CasheName == "" ) {
                    // An empty name gets a generated default name, so the name box never starts
                    // out empty for a new cache.
                    this.m_db.CasheName = ActionManager.GetDefaultCashName();
                }
                // Assigning a property to itself stores whatever its getter yields into an empty
                // column, so columns 3, 4, 5 and 7 are not left as DBNull.
                if ( this.m_db.Row[3] == System.DBNull.Value || this.m_db.Row[3] == null ) {
                    this.m_db.IsDeviceRead = this.m_db.IsDeviceRead;
                }
                if ( this.m_db.Row[4] == System.DBNull.Value || this.m_db.Row[4] == null ) {
                    this.m_db.EndControl= this.m_db.EndControl;
                }
                if ( this.m_db.Row[5] == System.DBNull.Value || this.m_db.Row[5] == null ) {
                    this.m_db.EndTime = this.m_db.EndTime;
                }
                if ( this.m_db.Row[7] == System.DBNull.Value || this.m_db.Row[7] == null ) {
                    this.m_db.PollingSpeed = this.m_db.PollingSpeed;
                }
            }
        }

        /// <summary>
        /// Resets a negative stop time to 1 when focus leaves the box.
        /// </summary>
        private void nudStop_Leave(object sender, System.EventArgs e)
        {
            if ( nudStop.Value < 0 ) {
                nudStop.Value = 1;
            }
        }

        /// <summary>
        /// Resets a negative cycle time to 1 when focus leaves the box.
        /// </summary>
        private void nudCycle_Leave(object sender, System.EventArgs e)
        {
            if ( nudCycle.Value < 0 ) {
                nudCycle.Value = 1;
            }
        }

	}
}
