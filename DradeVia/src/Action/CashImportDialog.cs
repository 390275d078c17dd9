/*
 * Imports a CSV access log into the project as device caches, one per node, with polling and start
 * settings taken from the dialog's controls. btnCreate_Click wraps ImportDeviceCashBuffer between
 * PackStart and PackEnd. That method first has ReadAccessLogFile parse every line through the
 * nested AccessLogFile parser into a staging table. It then walks the staged rows sorted by node,
 * calling SetNewDevCacheName, AddNewDeviceCache and CheckNode whenever the node changes. Failures
 * come back as CACHEIMPORT_* codes, and DispErrorMessage reports them using the line number and
 * offending text left in m_strErrorLine and m_strError. The progress bar fills to 50 during
 * reading and to 100 during cache creation.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ObsaTia;
using ObsaTia.Class;
using ObsaTia.Data;
using APSTEnv;
using NPJDb;

namespace DradeVia.Action
{
	/// <summary>
	/// The form keeps its import results in instance fields, so after it closes a caller can still
	/// read the first created cache through GetImportTopCacheID.
	/// </summary>
	public class CashImportDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// gbTiming holds the three start-mode radios and the stop timeout. AddNewDeviceCache
		/// copies their Checked states and the nudStop value into every cache it creates.
		/// </summary>
		private System.Windows.Forms.GroupBox gbTiming;
        private System.Windows.Forms.RadioButton rbNoStart;
        private System.Windows.Forms.Label lblStop;
        private System.Windows.Forms.NumericUpDown nudStop;
        private System.Windows.Forms.CheckBox checkStop;
        private System.Windows.Forms.RadioButton rbDeviceRead;
        private System.Windows.Forms.RadioButton rbProServer;
        /// <summary>
        /// gbCycle chooses between always-monitoring and cyclic polling at the nudCycle interval.
        /// Its rbCycle handler also locks or unlocks the start-mode controls in gbTiming.
        /// </summary>
        private System.Windows.Forms.GroupBox gbCycle;
		private System.Windows.Forms.Label lblSecond;
		private System.Windows.Forms.RadioButton rbAllways;
		private System.Windows.Forms.RadioButton rbCycle;
		private System.Windows.Forms.NumericUpDown nudCycle;
		private System.Windows.Forms.Button btnRef;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Its text is both the enable trigger for btnCreate and the path that ReadAccessLogFile
		/// opens.
		/// </summary>
		private ObsaTia.Controls.ProhibitionTextBox txtFileName;
		private System.Windows.Forms.Button btnCreate;
		private System.Windows.Forms.Label lblImportMain;
		private System.Windows.Forms.Label lblSetting;
		private System.Windows.Forms.Label lblOutputFile;
		private System.Windows.Forms.ProgressBar ProgressImport;
		private System.Windows.Forms.Label lblImport;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

        private APSTLw.Lw lw = new APSTLw.Lw("CacheImport");

        /// <summary>
        /// Holds the cache ID created for the lowest NodeID in the sorted rows. It is written only
        /// inside the import loop.
        /// </summary>
        private int m_iImportTopCacheID = 0;
        /// <summary>
        /// After reading, this holds the offending node or device text from
        /// AccessLogFile.m_sErrorArgs, which DispErrorMessage places into its messages.
        /// </summary>
        private string m_strError = "";
        /// <summary>
        /// The 1-based number of the failing line, as text, for the line-related error messages.
        /// </summary>
        private string m_strErrorLine = "";
        /// <summary>
        /// Incremented once per staged line and reset only in the constructor, so it accumulates
        /// across imports in the same dialog instance.
        /// </summary>
        private int m_iTotalCount = 0;


        /// <summary>
        /// Limits in order: entries per cache, caches in the project, and the access count of one
        /// entry.
        /// </summary>
        private const int CACHEIMPORT_MAX_RECORD        = 1000;
        private const int CACHEIMPORT_MAX_DEVCACHE      = 1000;
        private const int CACHEIMPORT_MAX_DEVACE_NUM    = 1020;

        /// <summary>
        /// Result codes of the reading and import steps. DispErrorMessage switches on them, and
        /// ANALYSE_OK (0) means success.
        /// </summary>
        private const int CACHEIMPORT_FILE_ACCESS_ERROR         = 1;
        private const int CACHEIMPORT_RECORD_OVER_ERROR         = 2;
        private const int CACHEIMPORT_LOG_FILE_ERROR            = 3;
        private const int CACHEIMPORT_NOT_EXIST_NODE            = 4;
        private const int CACHEIMPORT_NOT_EXIST_DEVNAME         = 5;
        private const int CACHEIMPORT_DEVICECACHE_OVER_ERROR    = 6;
        private const int CACHEIMPORT_DEVICENUM_OVER_ERROR      = 7;

        /// <summary>
        /// CONTINUE means a blank line to skip. Its value 1 overlaps CACHEIMPORT_FILE_ACCESS_ERROR.
        /// </summary>
        private const int CACHEIMPORT_ANALYSE_OK        = 0;
        private const int CACHEIMPORT_ANALYSE_CONTINUE  = 1;
        private const int CACHEIMPORT_ANALYSE_ERROR     = -1;

        private const int MAX_CACHENODE_NAME_LENGTH = 26;

		public CashImportDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Strings and defaults come after InitializeComponent, because they set properties on
			// controls it creates. SetDefaultValue also fires handlers that touch several
			// controls.
			InitializeString();
			SetDefaultValue();
			// The designer sets txtFileName.Text before it attaches the TextChanged handler, so
			// the initial enable state of btnCreate has to be computed here.
			if( txtFileName.Text == "" ){
				btnCreate.Enabled = false;
			}
			else{
				btnCreate.Enabled = true;
			}
			// The progress bar and its label stay hidden until btnCreate_Click shows them for the
			// duration of an import.
			ProgressImport.Hide();
			lblImport.Hide();
            m_iImportTopCacheID = 0;
            m_iTotalCount = 0;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CashImportDialog));
			this.lblOutputFile = new System.Windows.Forms.Label();
			this.gbTiming = new System.Windows.Forms.GroupBox();
			this.rbNoStart = new System.Windows.Forms.RadioButton();
			this.lblStop = new System.Windows.Forms.Label();
			this.nudStop = new System.Windows.Forms.NumericUpDown();
			this.checkStop = new System.Windows.Forms.CheckBox();
			this.rbDeviceRead = new System.Windows.Forms.RadioButton();
			this.rbProServer = new System.Windows.Forms.RadioButton();
			this.gbCycle = new System.Windows.Forms.GroupBox();
			this.lblSecond = new System.Windows.Forms.Label();
			this.rbAllways = new System.Windows.Forms.RadioButton();
			this.rbCycle = new System.Windows.Forms.RadioButton();
			this.nudCycle = new System.Windows.Forms.NumericUpDown();
			this.btnRef = new System.Windows.Forms.Button();
			this.txtFileName = new ObsaTia.Controls.ProhibitionTextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnCreate = new System.Windows.Forms.Button();
			this.lblImportMain = new System.Windows.Forms.Label();
			this.lblSetting = new System.Windows.Forms.Label();
			this.ProgressImport = new System.Windows.Forms.ProgressBar();
			this.lblImport = new System.Windows.Forms.Label();
			this.gbTiming.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudStop)).BeginInit();
			this.gbCycle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudCycle)).BeginInit();
			this.SuspendLayout();
			// 
			// lblOutputFile
			// 
			this.lblOutputFile.AccessibleDescription = resources.GetString("lblOutputFile.AccessibleDescription");
			this.lblOutputFile.AccessibleName = resources.GetString("lblOutputFile.AccessibleName");
			this.lblOutputFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblOutputFile.Anchor")));
			this.lblOutputFile.AutoSize = ((bool)(resources.GetObject("lblOutputFile.AutoSize")));
			this.lblOutputFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblOutputFile.Dock")));
			this.lblOutputFile.Enabled = ((bool)(resources.GetObject("lblOutputFile.Enabled")));
			this.lblOutputFile.Font = ((System.Drawing.Font)(resources.GetObject("lblOutputFile.Font")));
			this.lblOutputFile.Image = ((System.Drawing.Image)(resources.GetObject("lblOutputFile.Image")));
			this.lblOutputFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOutputFile.ImageAlign")));
			this.lblOutputFile.ImageIndex = ((int)(resources.GetObject("lblOutputFile.ImageIndex")));
			this.lblOutputFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblOutputFile.ImeMode")));
			this.lblOutputFile.Location = ((System.Drawing.Point)(resources.GetObject("lblOutputFile.Location")));
			this.lblOutputFile.Name = "lblOutputFile";
			this.lblOutputFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblOutputFile.RightToLeft")));
			this.lblOutputFile.Size = ((System.Drawing.Size)(resources.GetObject("lblOutputFile.Size")));
			this.lblOutputFile.TabIndex = ((int)(resources.GetObject("lblOutputFile.TabIndex")));
			this.lblOutputFile.Text = resources.GetString("lblOutputFile.Text");
			this.lblOutputFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblOutputFile.TextAlign")));
			this.lblOutputFile.Visible = ((bool)(resources.GetObject("lblOutputFile.Visible")));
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
			this.nudStop.Increment = new System.Decimal(new int[] {
																	  10,
																	  0,
																	  0,
																	  0});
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
			// 
			// btnRef
			// 
			this.btnRef.AccessibleDescription = resources.GetString("btnRef.AccessibleDescription");
			this.btnRef.AccessibleName = resources.GetString("btnRef.AccessibleName");
			this.btnRef.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRef.Anchor")));
			this.btnRef.BackColor = System.Drawing.SystemColors.Control;
			this.btnRef.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRef.BackgroundImage")));
			this.btnRef.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRef.Dock")));
			this.btnRef.Enabled = ((bool)(resources.GetObject("btnRef.Enabled")));
			this.btnRef.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRef.FlatStyle")));
			this.btnRef.Font = ((System.Drawing.Font)(resources.GetObject("btnRef.Font")));
			this.btnRef.Image = ((System.Drawing.Image)(resources.GetObject("btnRef.Image")));
			this.btnRef.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRef.ImageAlign")));
			this.btnRef.ImageIndex = ((int)(resources.GetObject("btnRef.ImageIndex")));
			this.btnRef.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRef.ImeMode")));
			this.btnRef.Location = ((System.Drawing.Point)(resources.GetObject("btnRef.Location")));
			this.btnRef.Name = "btnRef";
			this.btnRef.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRef.RightToLeft")));
			this.btnRef.Size = ((System.Drawing.Size)(resources.GetObject("btnRef.Size")));
			this.btnRef.TabIndex = ((int)(resources.GetObject("btnRef.TabIndex")));
			this.btnRef.Text = resources.GetString("btnRef.Text");
			this.btnRef.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRef.TextAlign")));
			this.btnRef.Visible = ((bool)(resources.GetObject("btnRef.Visible")));
			this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
			// 
			// txtFileName
			// 
			this.txtFileName.AccessibleDescription = resources.GetString("txtFileName.AccessibleDescription");
			this.txtFileName.AccessibleName = resources.GetString("txtFileName.AccessibleName");
			this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFileName.Anchor")));
			this.txtFileName.AutoSize = ((bool)(resources.GetObject("txtFileName.AutoSize")));
			this.txtFileName.BackColor = System.Drawing.SystemColors.Window;
			this.txtFileName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFileName.BackgroundImage")));
			this.txtFileName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFileName.Dock")));
			this.txtFileName.Enabled = ((bool)(resources.GetObject("txtFileName.Enabled")));
			this.txtFileName.Font = ((System.Drawing.Font)(resources.GetObject("txtFileName.Font")));
			this.txtFileName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFileName.ImeMode")));
			this.txtFileName.Location = ((System.Drawing.Point)(resources.GetObject("txtFileName.Location")));
			this.txtFileName.MaxLength = ((int)(resources.GetObject("txtFileName.MaxLength")));
			this.txtFileName.Multiline = ((bool)(resources.GetObject("txtFileName.Multiline")));
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.PasswordChar = ((char)(resources.GetObject("txtFileName.PasswordChar")));
			this.txtFileName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFileName.RightToLeft")));
			this.txtFileName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFileName.ScrollBars")));
			this.txtFileName.Size = ((System.Drawing.Size)(resources.GetObject("txtFileName.Size")));
			this.txtFileName.TabIndex = ((int)(resources.GetObject("txtFileName.TabIndex")));
			this.txtFileName.Text = resources.GetString("txtFileName.Text");
			this.txtFileName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFileName.TextAlign")));
			this.txtFileName.Visible = ((bool)(resources.GetObject("txtFileName.Visible")));
			this.txtFileName.WordWrap = ((bool)(resources.GetObject("txtFileName.WordWrap")));
			this.txtFileName.TextChanged += new System.EventHandler(this.txtFileName_TextChanged);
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
			// btnCreate
			// 
			this.btnCreate.AccessibleDescription = resources.GetString("btnCreate.AccessibleDescription");
			this.btnCreate.AccessibleName = resources.GetString("btnCreate.AccessibleName");
			this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCreate.Anchor")));
			this.btnCreate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCreate.BackgroundImage")));
			this.btnCreate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCreate.Dock")));
			this.btnCreate.Enabled = ((bool)(resources.GetObject("btnCreate.Enabled")));
			this.btnCreate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCreate.FlatStyle")));
			this.btnCreate.Font = ((System.Drawing.Font)(resources.GetObject("btnCreate.Font")));
			this.btnCreate.Image = ((System.Drawing.Image)(resources.GetObject("btnCreate.Image")));
			this.btnCreate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCreate.ImageAlign")));
			this.btnCreate.ImageIndex = ((int)(resources.GetObject("btnCreate.ImageIndex")));
			this.btnCreate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCreate.ImeMode")));
			this.btnCreate.Location = ((System.Drawing.Point)(resources.GetObject("btnCreate.Location")));
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCreate.RightToLeft")));
			this.btnCreate.Size = ((System.Drawing.Size)(resources.GetObject("btnCreate.Size")));
			this.btnCreate.TabIndex = ((int)(resources.GetObject("btnCreate.TabIndex")));
			this.btnCreate.Text = resources.GetString("btnCreate.Text");
			this.btnCreate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCreate.TextAlign")));
			this.btnCreate.Visible = ((bool)(resources.GetObject("btnCreate.Visible")));
			this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
			// 
			// lblImportMain
			// 
			this.lblImportMain.AccessibleDescription = resources.GetString("lblImportMain.AccessibleDescription");
			this.lblImportMain.AccessibleName = resources.GetString("lblImportMain.AccessibleName");
			this.lblImportMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblImportMain.Anchor")));
			this.lblImportMain.AutoSize = ((bool)(resources.GetObject("lblImportMain.AutoSize")));
			this.lblImportMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblImportMain.Dock")));
			this.lblImportMain.Enabled = ((bool)(resources.GetObject("lblImportMain.Enabled")));
			this.lblImportMain.Font = ((System.Drawing.Font)(resources.GetObject("lblImportMain.Font")));
			this.lblImportMain.Image = ((System.Drawing.Image)(resources.GetObject("lblImportMain.Image")));
			this.lblImportMain.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblImportMain.ImageAlign")));
			this.lblImportMain.ImageIndex = ((int)(resources.GetObject("lblImportMain.ImageIndex")));
			this.lblImportMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblImportMain.ImeMode")));
			this.lblImportMain.Location = ((System.Drawing.Point)(resources.GetObject("lblImportMain.Location")));
			this.lblImportMain.Name = "lblImportMain";
			this.lblImportMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblImportMain.RightToLeft")));
			this.lblImportMain.Size = ((System.Drawing.Size)(resources.GetObject("lblImportMain.Size")));
			this.lblImportMain.TabIndex = ((int)(resources.GetObject("lblImportMain.TabIndex")));
			this.lblImportMain.Text = resources.GetString("lblImportMain.Text");
			this.lblImportMain.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblImportMain.TextAlign")));
			this.lblImportMain.Visible = ((bool)(resources.GetObject("lblImportMain.Visible")));
			// 
			// lblSetting
			// 
			this.lblSetting.AccessibleDescription = resources.GetString("lblSetting.AccessibleDescription");
			this.lblSetting.AccessibleName = resources.GetString("lblSetting.AccessibleName");
			this.lblSetting.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSetting.Anchor")));
			this.lblSetting.AutoSize = ((bool)(resources.GetObject("lblSetting.AutoSize")));
			this.lblSetting.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSetting.Dock")));
			this.lblSetting.Enabled = ((bool)(resources.GetObject("lblSetting.Enabled")));
			this.lblSetting.Font = ((System.Drawing.Font)(resources.GetObject("lblSetting.Font")));
			this.lblSetting.Image = ((System.Drawing.Image)(resources.GetObject("lblSetting.Image")));
			this.lblSetting.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSetting.ImageAlign")));
			this.lblSetting.ImageIndex = ((int)(resources.GetObject("lblSetting.ImageIndex")));
			this.lblSetting.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSetting.ImeMode")));
			this.lblSetting.Location = ((System.Drawing.Point)(resources.GetObject("lblSetting.Location")));
			this.lblSetting.Name = "lblSetting";
			this.lblSetting.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSetting.RightToLeft")));
			this.lblSetting.Size = ((System.Drawing.Size)(resources.GetObject("lblSetting.Size")));
			this.lblSetting.TabIndex = ((int)(resources.GetObject("lblSetting.TabIndex")));
			this.lblSetting.Text = resources.GetString("lblSetting.Text");
			this.lblSetting.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSetting.TextAlign")));
			this.lblSetting.Visible = ((bool)(resources.GetObject("lblSetting.Visible")));
			// 
			// ProgressImport
			// 
			this.ProgressImport.AccessibleDescription = resources.GetString("ProgressImport.AccessibleDescription");
			this.ProgressImport.AccessibleName = resources.GetString("ProgressImport.AccessibleName");
			this.ProgressImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ProgressImport.Anchor")));
			this.ProgressImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ProgressImport.BackgroundImage")));
			this.ProgressImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ProgressImport.Dock")));
			this.ProgressImport.Enabled = ((bool)(resources.GetObject("ProgressImport.Enabled")));
			this.ProgressImport.Font = ((System.Drawing.Font)(resources.GetObject("ProgressImport.Font")));
			this.ProgressImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ProgressImport.ImeMode")));
			this.ProgressImport.Location = ((System.Drawing.Point)(resources.GetObject("ProgressImport.Location")));
			this.ProgressImport.Name = "ProgressImport";
			this.ProgressImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ProgressImport.RightToLeft")));
			this.ProgressImport.Size = ((System.Drawing.Size)(resources.GetObject("ProgressImport.Size")));
			this.ProgressImport.TabIndex = ((int)(resources.GetObject("ProgressImport.TabIndex")));
			this.ProgressImport.Text = resources.GetString("ProgressImport.Text");
			this.ProgressImport.Visible = ((bool)(resources.GetObject("ProgressImport.Visible")));
			// 
			// lblImport
			// 
			this.lblImport.AccessibleDescription = resources.GetString("lblImport.AccessibleDescription");
			this.lblImport.AccessibleName = resources.GetString("lblImport.AccessibleName");
			this.lblImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblImport.Anchor")));
			this.lblImport.AutoSize = ((bool)(resources.GetObject("lblImport.AutoSize")));
			this.lblImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblImport.Dock")));
			this.lblImport.Enabled = ((bool)(resources.GetObject("lblImport.Enabled")));
			this.lblImport.Font = ((System.Drawing.Font)(resources.GetObject("lblImport.Font")));
			this.lblImport.Image = ((System.Drawing.Image)(resources.GetObject("lblImport.Image")));
			this.lblImport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblImport.ImageAlign")));
			this.lblImport.ImageIndex = ((int)(resources.GetObject("lblImport.ImageIndex")));
			this.lblImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblImport.ImeMode")));
			this.lblImport.Location = ((System.Drawing.Point)(resources.GetObject("lblImport.Location")));
			this.lblImport.Name = "lblImport";
			this.lblImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblImport.RightToLeft")));
			this.lblImport.Size = ((System.Drawing.Size)(resources.GetObject("lblImport.Size")));
			this.lblImport.TabIndex = ((int)(resources.GetObject("lblImport.TabIndex")));
			this.lblImport.Text = resources.GetString("lblImport.Text");
			this.lblImport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblImport.TextAlign")));
			this.lblImport.Visible = ((bool)(resources.GetObject("lblImport.Visible")));
			// 
			// CashImportDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.lblImport);
			this.Controls.Add(this.ProgressImport);
			this.Controls.Add(this.lblSetting);
			this.Controls.Add(this.lblImportMain);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnCreate);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.btnRef);
			this.Controls.Add(this.lblOutputFile);
			this.Controls.Add(this.gbTiming);
			this.Controls.Add(this.gbCycle);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "CashImportDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.gbTiming.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudStop)).EndInit();
			this.gbCycle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nudCycle)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The import runs synchronously on the UI thread. ImportDeviceCashBuffer shows its own
		/// error messages, so this handler only decides whether the dialog stays open or closes.
		/// </summary>
		private void btnCreate_Click(object sender, System.EventArgs e)
		{
			// The form is disabled because Application.DoEvents pumps messages during both loops.
			// Without this, a second click could start another import.
			this.Enabled = false;
			lblImport.Show();
			ProgressImport.Show();

            //書き込み最適化を指定
            ((INPJ)TableManager.NPJTables).PackStart();

            // PackStart and PackEnd bracket every table write made during the import, including
            // cache deletions and creations.
            int iRet = ImportDeviceCashBuffer();

            //最適化を終了
            ((INPJ)TableManager.NPJTables).PackEnd();

			// The value 1 is shared with CACHEIMPORT_FILE_ACCESS_ERROR, and ReadAccessLogFile
			// turns a trailing CONTINUE into OK, so only a file access error keeps the dialog open
			// here. Every other result, including the other errors, closes it and sets IsChanged.
			if( iRet == CACHEIMPORT_ANALYSE_CONTINUE ){
				this.Enabled = true;
				lblImport.Hide();
				ProgressImport.Hide();
				return;
			}
			this.Enabled = true;
			APSTManager.IsChanged = true;
			lblImport.Hide();
			ProgressImport.Hide();
			// After closing, the form's fields remain readable, so GetImportTopCacheID still
			// returns the ID from this import.
			Close();
		}

		/// <summary>
		/// The current path is split into folder and file to seed the file dialog. The text box
		/// changes only when the user confirms a choice.
		/// </summary>
		private void btnRef_Click(object sender, System.EventArgs e)
		{
			string szFolder = "";
			string szFile = "";
			if( txtFileName.Text != "" ){
				// For a bare file name, GetDirectoryName gives an empty folder, so Path.Combine
				// later yields just the file name.
				szFolder = Path.GetDirectoryName( txtFileName.Text );
				szFile = Path.GetFileName( txtFileName.Text );
			}
			if( SetSaveFileName( ref szFolder, ref szFile ) == true ){
				txtFileName.Text = Path.Combine( szFolder, szFile );
			}
		}

		private void rbDeviceRead_CheckedChanged(object sender, System.EventArgs e)
		{
            // The stop check box only applies to the device-read start mode.
            checkStop.Enabled = rbDeviceRead.Checked;
			// This refreshes the stop controls, which depend on both this radio and the check box.
			checkStop_CheckStateChanged( sender, e );
		}

		private void checkStop_CheckStateChanged(object sender, System.EventArgs e)
		{
            // Both the numeric box and its label require the device-read mode and the stop check
            // together.
            nudStop.Enabled   = (rbDeviceRead.Checked && checkStop.Checked);
            lblStop.Enabled   = (rbDeviceRead.Checked && checkStop.Checked);
		}

		private void rbCycle_CheckedChanged(object sender, System.EventArgs e)
		{
			// The interval box is editable only in cyclic mode.
			nudCycle.Enabled = rbCycle.Checked;
			// The always option forces the ProServer start mode and locks out the device-read mode
			// and the stop timeout.
			if( rbCycle.Checked == false ){
				rbProServer.Checked = true;
				rbDeviceRead.Enabled = false;
				checkStop.Enabled = false;
				nudStop.Enabled = false;
				lblStop.Enabled = false;
			}
			else{
				// Leaving the always option restores the enable states from the current radio and
				// check box values, not from the states saved before.
				rbDeviceRead.Enabled = true;
				checkStop.Enabled = rbDeviceRead.Checked;
				nudStop.Enabled   = (rbDeviceRead.Checked && checkStop.Checked);
				lblStop.Enabled   = (rbDeviceRead.Checked && checkStop.Checked);
			}
		}

		/// <summary>
		/// Any non-empty text enables Create, including text made only of spaces.
		/// </summary>
		private void txtFileName_TextChanged(object sender, System.EventArgs e)
		{
			if( txtFileName.Text == "" ){
				btnCreate.Enabled = false;
			}
			else{
				btnCreate.Enabled = true;
			}
		}

		//--------------------------------------------------------------------
		//
		//				内部関数Ｇｒｏｕｐ
		//
		//--------------------------------------------------------------------
		//初期化
		private void InitializeString(){
			// Several controls use the CashEditDialog string keys, so these options share their
			// labels with that dialog.
			this.Text                   = StringManager.GetString(SMK.DradeVia_Action_CacheImportDialog_Text);
			lblImportMain.Text			= StringManager.GetString(SMK.DradeVia_Action_CacheImportDialog_lblImportMain_Text);
			lblSetting.Text				= StringManager.GetString(SMK.DradeVia_Action_CacheImportDialog_lblSetting_Text);
			gbCycle.Text                = StringManager.GetString(SMK.DradeVia_Action_CashEditDialog_gbCycle_Text);
			rbAllways.Text              = StringManager.GetString(SMK.DradeVia_Action_CashEditDialog_rbAllways_Text);
			rbCycle.Text                = StringManager.GetString(SMK.DradeVia_Action_CashEditDialog_rbCycle_Text);
			gbTiming.Text               = StringManager.GetString(SMK.DradeVia_Action_CashEditDialog_gbTiming_Text);
			rbProServer.Text            = StringManager.GetString(SMK.DradeVia_Action_CashEditDialog_rbProServer_Text);
			rbDeviceRead.Text           = StringManager.GetString(SMK.DradeVia_Action_CashEditDialog_rbDeviceRead_Text);
            rbNoStart.Text              = StringManager.GetString(SMK.DradeVia_Action_CashEditDialog_rbNoStart_Text);
			lblStop.Text                = StringManager.GetString(SMK.DradeVia_Action_CashEditDialog_lblStop_Text);
			lblSecond.Text              = StringManager.GetString(SMK.DradeVia_Action_CashEditDialog_lblSecond_Text);
			lblOutputFile.Text			= StringManager.GetString(SMK.DradeVia_Action_CacheImportDialog_lblOutputFile_Text);
			lblImport.Text				= StringManager.GetString(SMK.DradeVia_Action_CacheImportDialog_NowImport);
			btnRef.Text					= StringManager.GetString(SMK.btnRef_Text);
			btnCreate.Text				= StringManager.GetString(SMK.btnCreate_Text);
			btnCancel.Text				= StringManager.GetString(SMK.btnCancel_Text);
		}

		/// <summary>
		/// Setting these radios fires their CheckedChanged handlers, which bring the stop and
		/// device-read controls' Enabled states in line with the defaults.
		/// </summary>
		private void SetDefaultValue(){
			rbAllways.Checked = false;
			rbCycle.Checked = true;
			rbProServer.Checked = true;
			rbDeviceRead.Checked = false;
            rbNoStart.Checked = false;
            // The designer sets checkStop to checked. Clearing it here fires
            // checkStop_CheckStateChanged, which disables nudStop and lblStop.
            checkStop.Checked = false;
		}

		/// <summary>
		/// A SaveFileDialog is used to pick the file that will be read. On OK, the chosen path is
		/// split back into the ref arguments and true is returned. Otherwise the arguments are left
		/// unchanged and false is returned.
		/// </summary>
		private bool SetSaveFileName( ref string szFolder, ref string szFile ){
			DialogResult ret;
			bool bRet = false;

			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = StringManager.GetString(SMK.CSV_FILE_FILTER);
			dlg.FileName = Path.Combine( szFolder, szFile );
			// The chosen file is read, not written, so no overwrite prompt is wanted.
			dlg.OverwritePrompt = false;
			// If showing the dialog with the seeded name throws, it is shown once more with the
			// name cleared. An exception on the second attempt propagates to the caller.
			try{
				ret = dlg.ShowDialog(this);
			}
			catch{
				dlg.FileName = "";
				ret = dlg.ShowDialog(this);
			}
			if( ret == DialogResult.OK ){
				szFolder = Path.GetDirectoryName( dlg.FileName );
				szFile   = Path.GetFileName( dlg.FileName );
				bRet = true;
			}
			dlg.Dispose();
			return( bRet );
		}

		/// <summary>
		/// Returns ANALYSE_OK on success. Otherwise it returns the first error code, whose message
		/// has already been shown. Caches created before a later error in the loop remain in the
		/// project.
		/// </summary>
		private int ImportDeviceCashBuffer(){
			int iRet = 0;
			int iCount = 0;
				    
			ProgressImport.Minimum = 0;
			ProgressImport.Maximum = 100;
			ProgressImport.Value = 0;

			new T_NodeProperty();
			T_DeviceCasheRecord	clRecord = new T_DeviceCasheRecord();

			// This is a staging table with the DeviceCasheRecord schema. The whole file is parsed
			// into it before any cache is created, so a parse error leaves the project tables
			// untouched.
			DataTable dtCacheRec = new DataTableEX("DeviceCacheRecord");
			// CopyTableDef gives the staging table the same columns as DeviceCasheRecord, so
			// T_DeviceCasheRecord can read and write rows in either table.
			TableManager.CopyTableDef( TableManager.NPJTables.DeviceCasheRecord, dtCacheRec );

			iRet = this.ReadAccessLogFile( ref dtCacheRec );
			// Nothing has been written to the project yet at this point, so returning here leaves
			// the cache tables unchanged.
			if( iRet != CACHEIMPORT_ANALYSE_OK ){
                DispErrorMessage( iRet );
				return( iRet );
            }
			T_DeviceCasheRecord clNewRecord = new T_DeviceCasheRecord();
			// Rows are sorted by NodeID so that each node's entries are contiguous. One cache is
			// opened per run of equal NodeID, so this sort order is what groups entries into
			// caches.
			DataRow[] drRecArr = dtCacheRec.Select( "", DeviceCasheRecordColumn.NodeID.ToString() );
            // These carry over between iterations, so every row after the first row of a node
            // reuses that node's cache ID and name.
            int iTgtNode = 0;
            int iCacheID = 0;
            string szDeviceCacheName = "";
			for( int i = 0; i < drRecArr.Length; i++ ){
				clRecord.Row = drRecArr[i];
                // The i == 0 test forces a cache for the first row even when its NodeID equals the
                // initial iTgtNode of 0.
                if( clRecord.NodeID != iTgtNode || i == 0 ){
                    szDeviceCacheName = SetNewDevCacheName( clRecord.NodeID );
                    // A node with no name gets no cache, and its rows are skipped. iTgtNode is not
                    // updated, so the name lookup repeats for every row of that node.
                    if( szDeviceCacheName == "" ){
                        continue;
                    }
                    if( AddNewDeviceCache( szDeviceCacheName, ref iCacheID ) == false ){
                        iRet = CACHEIMPORT_DEVICECACHE_OVER_ERROR;
                        break;
                    }
                    CheckNode( clRecord.NodeID, iCacheID );
                    if( i == 0 ){
                        // This is only set when the very first sorted row opens a cache. If that
                        // row is skipped, the value stays 0.
                        m_iImportTopCacheID = iCacheID;
                    }
                    iTgtNode = clRecord.NodeID;
                    iCount = 0;
                }
				// iCount is reset for each new cache, so the limit of 1000 entries applies per
				// cache, not per file.
				if( iCount >= CACHEIMPORT_MAX_RECORD ){
					iRet = CACHEIMPORT_RECORD_OVER_ERROR;
					break;
				}
				// Each staged row is copied into a new record. CasheID is the link that ties the
				// record to the cache opened for its node.
				clNewRecord.AddNew();
				clNewRecord.NodeID = clRecord.NodeID;
				clNewRecord.CasheDevName = clRecord.CasheDevName;
				clNewRecord.CasheAppKind = clRecord.CasheAppKind;
				clNewRecord.CasheCount = clRecord.CasheCount;
				clNewRecord.MachineID = clRecord.MachineID;
				clNewRecord.CasheSizeType = clRecord.CasheSizeType;
                clNewRecord.CasheID = iCacheID;
				iCount++;

				// This fills the second half of the bar. For 500 rows the step is 500/50+1 = 11,
				// giving 46 ticks (i = 0, 11, ..., 495) on top of the 50 set by ReadAccessLogFile.
				if( drRecArr.Length > 50 && i % ( drRecArr.Length / 50 + 1 ) == 0 ){
					ProgressImport.Value += 1;
				}
				// DoEvents lets the progress bar repaint during the loop. The form stays disabled
				// meanwhile.
				Application.DoEvents();
			}
			if( iRet != CACHEIMPORT_ANALYSE_OK ){
				// On an error the bar is reset to 0 before the message box is shown.
				ProgressImport.Value = 0;
				DispErrorMessage( iRet );
			}
			else{
				ProgressImport.Value = (100);
			}

			return( iRet );
		}

		/// <summary>
		/// Holds the parsed fields of the most recent line. The fields are overwritten by each
		/// successful parse. m_sErrorArgs is set only when a line fails on a node or device lookup.
		/// </summary>
		private class AccessLogFile
		{
			public int m_iNodeID = 0;
			public int m_iMachineID = 0;
			public short m_shAccessKind = 0;
			public short m_shAccessDataCount = 0;
			public string m_sDevice = "";
			public string m_sErrorArgs = "";
			public int m_iErrorCode = 0;
			/// <summary>
			/// Returns ANALYSE_OK with the public fields filled, ANALYSE_CONTINUE for a blank line,
			/// or one of the CACHEIMPORT_* error codes. Any exception during parsing becomes
			/// LOG_FILE_ERROR.
			/// </summary>
			public int Analyzeline( string sColumn ){
				int iRet = 0;
				string[] sLineArgs;
				string[] sNodeArgs;

				// Only tabs and spaces are trimmed, so a line holding other whitespace is not
				// treated as blank.
				string szTrimColumn = sColumn.TrimStart('\t', ' ').TrimEnd('\t', ' ');
				if( szTrimColumn == "" ){ //空行だと抜ける。
					return( CACHEIMPORT_ANALYSE_CONTINUE );
				}

				try{
					sLineArgs = CsvOperator.LineSplit( szTrimColumn );
					// A line needs exactly six fields. Only fields 0 to 3 are read. A non-numeric
					// kind or count throws in Convert.ToInt16 and is caught below as a format
					// error.
					if( CheckReadColumnFormat( sLineArgs ) == false ){
						return( CACHEIMPORT_LOG_FILE_ERROR );
					}
					sNodeArgs = sLineArgs[0].Split( '.' );
					if( sNodeArgs.Length == 0 ){
						return( CACHEIMPORT_LOG_FILE_ERROR );
					}else{
                        // A first field that starts with a dot, such as ".M1", has an empty node
                        // part and is rejected.
                        if( sNodeArgs[0] == "" ){
                            return( CACHEIMPORT_LOG_FILE_ERROR );
                        }

						// GetNodeID returns -1 for a name it does not find, and that name is kept
						// for the error message.
						m_iNodeID = T_NodeProperty.GetNodeID( sNodeArgs[0] );
						if( m_iNodeID == -1 ){
							m_sErrorArgs = sNodeArgs[0];
							return( CACHEIMPORT_NOT_EXIST_NODE );
						}						
						// Field 1 is the device string, field 2 the access kind, and field 3 the
						// access count. Fields 4 and 5 are never read.
						m_sDevice = sLineArgs[1];
						m_shAccessKind = Convert.ToInt16( sLineArgs[2] );
						m_shAccessDataCount = Convert.ToInt16( sLineArgs[3] );
						
						// Field 0 is "node" or "node.machine". More than one dot is a format
						// error.
						sNodeArgs = sLineArgs[0].Split('.');
						if( ( sNodeArgs.Length != 1 &&  sNodeArgs.Length != 2 ) ){
							return( CACHEIMPORT_LOG_FILE_ERROR );
						}
						
						m_iNodeID = T_NodeProperty.GetNodeID( sNodeArgs[0] );
						if( m_iNodeID == -1 ){
							m_sErrorArgs = sNodeArgs[0];
							return( CACHEIMPORT_NOT_EXIST_NODE );
						}
						// When a machine part is present, it selects either the inner device or a
						// connected machine of that node.
						if( sNodeArgs.Length == 2 ){
							// A machine part equal to the localized inner-device string means
							// machine ID -1. Otherwise -2 from GetMachineID means the name is
							// unknown.
							if( sNodeArgs[1].ToString() == StringManager.GetString(SMK.InnerDevice) ){
                                m_iMachineID = -1;
                            }
                            else{
                                m_iMachineID = T_ConnectPLC.GetMachineID( m_iNodeID, sNodeArgs[1] );
                                if( m_iMachineID == -2 ){
                                    m_sErrorArgs = m_sDevice;
                                    return( CACHEIMPORT_NOT_EXIST_DEVNAME );
                                }
                            }
						}else{
                            // With no machine part, the line is first checked against machine -1.
                            m_iMachineID = -1;
                        }
						// IsDeviceString validates the device text for the node, machine and
						// access kind. A false result leads either to the fallback below or to
						// NOT_EXIST_DEVNAME.
						if( T_ConnectPLC.IsDeviceString( m_iNodeID, m_iMachineID, m_shAccessKind, m_sDevice ) == false ){
							// The fallback applies only when no machine part was given and the
							// node type is 1. The device string is then retried against the
							// system-area machine, or against "#MEMLINK" if that ID is 0.
							if( sNodeArgs.Length == 1 && T_NodeProperty.GetNodeType(m_iNodeID) == 1 ){
								T_NodeProperty clProp = new T_NodeProperty();
								clProp.SetRow( m_iNodeID );
								m_iMachineID = clProp.SystemAreaMachineID;
								if( m_iMachineID == 0 ){ //そこまで調査しない
									m_iMachineID = T_ConnectPLC.GetMachineID( m_iNodeID, "#MEMLINK" );
                                    if( m_iMachineID == -2 ){
                                        m_sErrorArgs = m_sDevice;
                                        return( CACHEIMPORT_NOT_EXIST_DEVNAME );
                                    }
								}
								if( T_ConnectPLC.IsDeviceString( m_iNodeID, m_iMachineID, m_shAccessKind, m_sDevice ) == false ){
									m_sErrorArgs = m_sDevice;
									return( CACHEIMPORT_NOT_EXIST_DEVNAME );
								}
							}else{
								m_sErrorArgs = m_sDevice;
								return( CACHEIMPORT_NOT_EXIST_DEVNAME );
							}
						}
					}
				}
				catch{
					return( CACHEIMPORT_LOG_FILE_ERROR );
				}

				// iRet is still 0 here, so reaching this point means ANALYSE_OK.
				return( iRet );
			}


			/// <summary>
			/// Example: "N1,D100,1,10,,". This has six fields, non-empty first and second fields, a
			/// kind of 1 (not above 20) and a count of 10 (not 0), so it passes. A count of 0 fails
			/// here. A negative count passes here and is rejected later in ReadAccessLogFile.
			/// </summary>
			private bool CheckReadColumnFormat( string[] Column ){
				if( Column.Length != 6 ){
					return false;
				}
				if( Column[0] == "" || Column[1] == "" ){
					return false;
				}
                // A negative access kind passes this check; only values above 20 are rejected.
                if( Convert.ToInt16( Column[2] ) > 20 ){
                    return false;
                }
				if( Convert.ToInt16( Column[3] ) == 0 ){
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// Returns FILE_ACCESS_ERROR if the file cannot be opened. Otherwise it returns OK or the
		/// code of the first failing line, and it stages one row in dtCacheRec for each valid line
		/// before the failure.
		/// </summary>
		private int ReadAccessLogFile( ref DataTable dtCacheRec ){
			string szLine;
			int iLine = 0;
			int iReadSize = 0;
            int iRet = 0;
            int iReturn = 0;

            AccessLogFile clAccessLog = new AccessLogFile();
			T_DeviceCasheRecord clRecord = new T_DeviceCasheRecord();

			try{
				// The file length is used only to pace the first half of the progress bar.
				FileInfo fileInfo = new FileInfo(txtFileName.Text);
                // The text encoding comes from EncodeManager, so the same bytes decode to
                // different device strings under a different setting.
                Encoding enc = EncodeManager.GetEncoding();
		        using( StreamReader sr = new StreamReader( txtFileName.Text, enc ) ){
					try{
						while( (szLine = sr.ReadLine() ) != null ){
							iLine++;
							// The byte count excludes line terminators, so it ends slightly short
							// of the file length.
							iReadSize += enc.GetByteCount( szLine );
							iRet = clAccessLog.Analyzeline( szLine );
	                        if( iRet == CACHEIMPORT_ANALYSE_CONTINUE ){
								continue;
							}else if( iRet != CACHEIMPORT_ANALYSE_OK ){
								m_strErrorLine = iLine.ToString();
								break;
							}
							clRecord.AddNew( dtCacheRec );
							clRecord.NodeID = clAccessLog.m_iNodeID;
							clRecord.MachineID = clAccessLog.m_iMachineID;
							clRecord.CasheDevName = clAccessLog.m_sDevice;
							clRecord.CasheAppKind = clAccessLog.m_shAccessKind;
							clRecord.CasheCount = clAccessLog.m_shAccessDataCount;
							// Imported records always get size type 0. The log file has no field
							// for it.
							clRecord.CasheSizeType = 0;
							m_iTotalCount++;

							// The bar advances at most one step per record, once the bytes read
							// pass Value/50 of the file. For a 10,000-byte file that is one step
							// per 200 bytes.
							if( fileInfo.Length / 50 * ( ProgressImport.Value ) < iReadSize ){
								ProgressImport.Value += 1;
							}

							// The row has already been added when this check fails, but the
							// staging table is discarded on any error.
							if( clRecord.CasheCount < 0 || clRecord.CasheCount > CACHEIMPORT_MAX_DEVACE_NUM ){
								iRet = CACHEIMPORT_DEVICENUM_OVER_ERROR;
								break;
							}
							Application.DoEvents();
						}
						// m_sErrorArgs is only set on a failing line, and the loop stops at the
						// first failure, so this names that line's value.
						m_strError = clAccessLog.m_sErrorArgs;
						// A blank last line leaves CONTINUE in iRet. An empty file leaves 0, which
						// is a successful import of nothing.
						if( iRet == CACHEIMPORT_ANALYSE_CONTINUE ){
							iRet = CACHEIMPORT_ANALYSE_OK;
						}
						iReturn = iRet;
					}
					catch{
						// Any exception while reading or storing a line is reported as a log
						// format error at the current line number.
						m_strErrorLine = iLine.ToString();
						iReturn = CACHEIMPORT_LOG_FILE_ERROR;
					}
					sr.Close();
				}
			}
			catch{
				// Returning here skips setting the bar to 50 and leaves m_strError and
				// m_strErrorLine as they were before this read.
				return( CACHEIMPORT_FILE_ACCESS_ERROR );
			}
            // This sets the bar to the midpoint for the second phase, even when an error is
            // returned.
            ProgressImport.Value =50;
            return( iReturn );
		}

        //ノード名からキャッシュ名を作成する。
        private string SetNewDevCacheName( int iNodeID ){
            string szTgtDevName;
            string szNodeName = T_NodeProperty.GetNodeName( iNodeID );
            if( szNodeName == "" ){
                return "";
            }
            // The node name is cut to 26 characters, so a cache name is at most 32: 26 + "_Cache".
            // Two nodes that share their first 26 characters get the same cache name, and the
            // later one replaces the earlier one.
            if( szNodeName.Length > MAX_CACHENODE_NAME_LENGTH ){
                szNodeName = szNodeName.Substring( 0, MAX_CACHENODE_NAME_LENGTH );
            }
            

            szTgtDevName = szNodeName + "_Cache";
            return( szTgtDevName );
        }

        //キャッシュデバイスに同一名が存在したら削除し新規で登録する。
        private bool AddNewDeviceCache( string sDevName, ref int iCacheID ){
            // Single quotes are doubled because the name is embedded in a DataTable.Select filter
            // expression.
            string sDevFilter = DeviceCasheColumn.CasheDevName.ToString() + " = '" + sDevName.ToString().Replace( "'", "''" ) + "'";
            DataRow[] drDRow = TableManager.NPJTables.DeviceCashe.Select( sDevFilter ); //同じ名前のレコードを捜す。
            // Only the first match is removed. The delete is committed before the count below, so
            // re-importing a name does not count against the limit.
            if( drDRow.Length != 0 ){ //既にｷｬｯｼｭ名が存在していたら
                T_DeviceCashe clRecord = new T_DeviceCashe();
                clRecord.Row = drDRow[0];
                int iID = clRecord.CasheID;
                clRecord.Delete();
                TableManager.NPJTables.DeviceCashe.AcceptChanges();
            }

            DataRow[] drRArr = TableManager.NPJTables.DeviceCashe.Select();
            // The limit of 1000 counts every cache in the project, not only the ones created by
            // this import.
            if( drRArr.Length >= CACHEIMPORT_MAX_DEVCACHE ){
                return false; //ｷｬｯｼｭﾃﾞﾊﾞｲｽ数、オーバー
            }
			T_DeviceCashe clNewRecord = new T_DeviceCashe();
			clNewRecord.AddNew(); 
			clNewRecord.CasheName = sDevName;
            // The radios within each group box are mutually exclusive, so one start-mode flag and
            // one monitoring flag are set from the checked radios.
            if( rbProServer.Checked == true ){
                clNewRecord.IsProServer = true;
            }
            if( rbDeviceRead.Checked == true ){
                clNewRecord.IsDeviceRead = true;
            }
            if( rbNoStart.Checked == true ){
                clNewRecord.IsNotStart = true;
            }
            clNewRecord.EndControl = checkStop.Checked;
            // EndTime is copied even when EndControl is false. nudStop keeps it between 1 and
            // 86400.
            clNewRecord.EndTime = (int)nudStop.Value;
            if( rbAllways.Checked == true ){
                clNewRecord.AllwaysCheck = true;
            }
            if( rbCycle.Checked == true ){
                clNewRecord.CycleCheck = true;
            }
            // nudCycle allows 0.1 to 10000 in steps of 0.1.
            clNewRecord.PollingSpeedSecond = nudCycle.Value;
            // The ID is read from the newly added record, and the imported entries are tied to it.
            iCacheID = clNewRecord.CasheID;
			return true;
        }

		/// <summary>
		/// Shows at most one message box per call. The line and text placeholders rely on
		/// m_strErrorLine and m_strError, which ReadAccessLogFile sets.
		/// </summary>
		private void DispErrorMessage( int iErr ){
			string szMessage = "";
			string szName;
			// Only the log, node and device errors show the line number and the offending text. OK
			// and unknown codes show nothing.
			switch( iErr ){
				case CACHEIMPORT_FILE_ACCESS_ERROR:
					MessageManager.ErrorMessage( SMK.DradeVia_Action_CacheImportDialog_Text, SMK.DradeVia_Action_CacheImportDialog_FileAccessError );
					break;

				case CACHEIMPORT_RECORD_OVER_ERROR:
					MessageManager.ErrorMessage( SMK.DradeVia_Action_CacheImportDialog_Text, SMK.DradeVia_Action_CacheImportDialog_CacheOverError );

					break;
				case CACHEIMPORT_LOG_FILE_ERROR:
					// The first argument is the line number and the second is the offending text,
					// both as strings.
					szMessage = StringManager.GetString( SMK.DradeVia_Action_CacheImportDialog_LogfileError, m_strErrorLine, m_strError );
					szMessage += Environment.NewLine;
					szMessage += StringManager.GetString( SMK.DradeVia_Action_CacheImportDialog_Discontinuance );
					MessageBox.Show( szMessage, StringManager.GetString( SMK.DradeVia_Action_CacheImportDialog_Text ), MessageBoxButtons.OK, MessageBoxIcon.Error );
					break;
				case CACHEIMPORT_NOT_EXIST_NODE:
					szMessage = StringManager.GetString( SMK.DradeVia_Action_CacheImportDialog_NotExistNodeError, m_strErrorLine, m_strError );
					szMessage += Environment.NewLine;
					szMessage += StringManager.GetString( SMK.DradeVia_Action_CacheImportDialog_Discontinuance );
					MessageBox.Show( szMessage, StringManager.GetString( SMK.DradeVia_Action_CacheImportDialog_Text ), MessageBoxButtons.OK, MessageBoxIcon.Error );
					break;
				case CACHEIMPORT_NOT_EXIST_DEVNAME:
					szMessage = StringManager.GetString( SMK.DradeVia_Action_CacheImportDialog_NotExistDeviceError, m_strErrorLine, m_strError );
					szMessage += Environment.NewLine;
					szMessage += StringManager.GetString( SMK.DradeVia_Action_CacheImportDialog_Discontinuance );
					MessageBox.Show( szMessage, StringManager.GetString( SMK.DradeVia_Action_CacheImportDialog_Text ), MessageBoxButtons.OK, MessageBoxIcon.Error );
					break;
				case CACHEIMPORT_DEVICECACHE_OVER_ERROR:
					// The message names the device cache item and its limit of 1000.
					szMessage = StringManager.GetString( MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE, StringManager.GetString(SMK.DeviceCache), CACHEIMPORT_MAX_DEVCACHE.ToString() );
					szMessage += Environment.NewLine;
					szMessage += StringManager.GetString( SMK.DradeVia_Action_CacheImportDialog_Discontinuance );
					MessageBox.Show( szMessage, StringManager.GetString( SMK.DradeVia_Action_CacheImportDialog_Text ), MessageBoxButtons.OK, MessageBoxIcon.Error );
					break;

				case CACHEIMPORT_DEVICENUM_OVER_ERROR:
					// The item name is built by concatenating the two localized strings for device
					// and number, and the message shows the 1020 limit.
					szName = StringManager.GetString(SMK.CommonDevice_Text) + StringManager.GetString(SMK.CommonNumber_Text);
					MessageManager.ErrorMessage( SMK.DradeVia_Action_CacheImportDialog_Text, MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE, szName, CACHEIMPORT_MAX_DEVACE_NUM.ToString()	);
					break;

				default:
					break;
			}
		}

        //常時監視で該当するノード種別の場合、キャッシュを１秒周期の監視に切り替える。
        public  bool CheckNode( int iNodeID, int iCacheID ){
            // This is called once per created cache from the import loop, which ignores its return
            // value. It acts only when the always option is selected and the node type is 2 or 0.
            // In that case it sets PollingSpeed to 1000, a different field from the
            // PollingSpeedSecond taken from nudCycle.
            if( rbAllways.Checked == true ){ //常時監視
                T_NodeProperty clProp = new T_NodeProperty();
                clProp.SetRow( iNodeID );
                // This overrides, for this cache only, the always/cycle flags that
                // AddNewDeviceCache copied from the dialog.
                if( clProp.NodeType == 2 || clProp.NodeType == 0 ){
                    T_DeviceCashe clCache = new T_DeviceCashe();
                    clCache.SetRow( iCacheID );
                    clCache.AllwaysCheck = false;
                    clCache.CycleCheck = true;
                    clCache.PollingSpeed = 1000;
                    return true;
                }
            }
            return false;
        
        }

		/// <summary>
		/// Returns 0 when no import has opened a cache for the first sorted row.
		/// </summary>
		public int GetImportTopCacheID(){
			// This reflects the most recent import run by this dialog instance.
			return( m_iImportTopCacheID );
		}

	}
}
