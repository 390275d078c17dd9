/*
 * A start-page user control whose buttons run wizards, whose labels open information dialogs, and
 * whose HTML pane shows help for the item the pointer enters. Each wizard button asks a new
 * ThemaManager to run its wizard and raises WizardExecute only if the wizard returns true. Each
 * label opens an InfoDialog whose body is read from a file under the start-up folder. All visible
 * text and file paths come from StringManager keys under one prefix. The constructor needs
 * InitializeComponent to run before InitializeString and InitializeControls, because both of those
 * use the controls it creates.
 */
namespace CALLEVO.Start {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	using ObsaTia.Class;

	using MMK = APSTEnv.MMK;
	using SMK = APSTEnv.SMK;


	/// <summary>
	/// This start page has wizard buttons, info labels that open dialogs, and an HTML pane that
	/// shows help for the item under the pointer.
	/// </summary>
	public class StartMenu : System.Windows.Forms.UserControl {
		/// <summary>
		/// Subscribers receive this control as sender, and only after a wizard has returned true; a
		/// cancelled wizard raises nothing.
		/// </summary>
		public event System.EventHandler WizardExecute;
		private System.Windows.Forms.Label	lblInfo;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel pnlMessage;
		private System.Windows.Forms.GroupBox gbEasy;
		private System.Windows.Forms.Button btnReport;
		private System.Windows.Forms.Button btnRecipe;
		private System.Windows.Forms.Button btnLogging;
		private System.Windows.Forms.Button btnMail;
		private System.Windows.Forms.GroupBox gbProgram;
		private System.Windows.Forms.Label lblCommunication;
		private System.Windows.Forms.Label lblWatch;
		private System.Windows.Forms.Label lblApplication;
		private System.Windows.Forms.Label lblDebug;
		private System.Windows.Forms.Button btnGuid;
		private ObsaTia.Controls.DsplayHtml dsplayHtml1;

		/// <summary>
		/// Full path of the HTML file most recently sent to the pane, set by DisplayMessage and
		/// ProserverMessage.
		/// </summary>
		private string BrowseInfo; 
		/// <summary>
		/// Starts as null, which lets ProserverMessage show its default page.
		/// </summary>
		private string proserver_msg = null;

		private static APSTLw.Lw lw = new APSTLw.Lw("StartMenu");
		private System.ComponentModel.Container components = null;

		public StartMenu() {

			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
			// This must run after InitializeComponent, because it overwrites the texts loaded from
			// resources with strings from StringManager.
			InitializeString();
			// Shows the default HTML page, which needs dsplayHtml1 to exist already.
			InitializeControls();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Components are released only on an explicit Dispose, not from the finalizer path;
			// components is never assigned here, so the null check skips it.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StartMenu));
			this.lblInfo = new System.Windows.Forms.Label();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.btnGuid = new System.Windows.Forms.Button();
			this.gbProgram = new System.Windows.Forms.GroupBox();
			this.lblDebug = new System.Windows.Forms.Label();
			this.lblApplication = new System.Windows.Forms.Label();
			this.lblWatch = new System.Windows.Forms.Label();
			this.lblCommunication = new System.Windows.Forms.Label();
			this.gbEasy = new System.Windows.Forms.GroupBox();
			this.btnMail = new System.Windows.Forms.Button();
			this.btnLogging = new System.Windows.Forms.Button();
			this.btnRecipe = new System.Windows.Forms.Button();
			this.btnReport = new System.Windows.Forms.Button();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.pnlMessage = new System.Windows.Forms.Panel();
			this.dsplayHtml1 = new ObsaTia.Controls.DsplayHtml();
			this.pnlMain.SuspendLayout();
			this.gbProgram.SuspendLayout();
			this.gbEasy.SuspendLayout();
			this.pnlMessage.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.AccessibleDescription = ((string)(resources.GetObject("lblInfo.AccessibleDescription")));
			this.lblInfo.AccessibleName = ((string)(resources.GetObject("lblInfo.AccessibleName")));
			this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblInfo.Anchor")));
			this.lblInfo.AutoSize = ((bool)(resources.GetObject("lblInfo.AutoSize")));
			this.lblInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblInfo.Dock")));
			this.lblInfo.Enabled = ((bool)(resources.GetObject("lblInfo.Enabled")));
			this.lblInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblInfo.Font")));
			this.lblInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblInfo.Image")));
			this.lblInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.ImageAlign")));
			this.lblInfo.ImageIndex = ((int)(resources.GetObject("lblInfo.ImageIndex")));
			this.lblInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblInfo.ImeMode")));
			this.lblInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblInfo.Location")));
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblInfo.RightToLeft")));
			this.lblInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblInfo.Size")));
			this.lblInfo.TabIndex = ((int)(resources.GetObject("lblInfo.TabIndex")));
			this.lblInfo.Text = resources.GetString("lblInfo.Text");
			this.lblInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.TextAlign")));
			this.lblInfo.Visible = ((bool)(resources.GetObject("lblInfo.Visible")));
			this.lblInfo.MouseHover += new System.EventHandler(this.ProserverMessage);
			// 
			// pnlMain
			// 
			this.pnlMain.AccessibleDescription = ((string)(resources.GetObject("pnlMain.AccessibleDescription")));
			this.pnlMain.AccessibleName = ((string)(resources.GetObject("pnlMain.AccessibleName")));
			this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlMain.Anchor")));
			this.pnlMain.AutoScroll = ((bool)(resources.GetObject("pnlMain.AutoScroll")));
			this.pnlMain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMargin")));
			this.pnlMain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMinSize")));
			this.pnlMain.BackColor = System.Drawing.Color.Silver;
			this.pnlMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMain.BackgroundImage")));
			this.pnlMain.Controls.Add(this.btnGuid);
			this.pnlMain.Controls.Add(this.gbProgram);
			this.pnlMain.Controls.Add(this.gbEasy);
			this.pnlMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlMain.Dock")));
			this.pnlMain.Enabled = ((bool)(resources.GetObject("pnlMain.Enabled")));
			this.pnlMain.Font = ((System.Drawing.Font)(resources.GetObject("pnlMain.Font")));
			this.pnlMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlMain.ImeMode")));
			this.pnlMain.Location = ((System.Drawing.Point)(resources.GetObject("pnlMain.Location")));
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlMain.RightToLeft")));
			this.pnlMain.Size = ((System.Drawing.Size)(resources.GetObject("pnlMain.Size")));
			this.pnlMain.TabIndex = ((int)(resources.GetObject("pnlMain.TabIndex")));
			this.pnlMain.Text = resources.GetString("pnlMain.Text");
			this.pnlMain.Visible = ((bool)(resources.GetObject("pnlMain.Visible")));
			this.pnlMain.MouseHover += new System.EventHandler(this.ProserverMessage);
			// 
			// btnGuid
			// 
			this.btnGuid.AccessibleDescription = ((string)(resources.GetObject("btnGuid.AccessibleDescription")));
			this.btnGuid.AccessibleName = ((string)(resources.GetObject("btnGuid.AccessibleName")));
			this.btnGuid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnGuid.Anchor")));
			this.btnGuid.BackColor = System.Drawing.SystemColors.Control;
			this.btnGuid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGuid.BackgroundImage")));
			this.btnGuid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnGuid.Dock")));
			this.btnGuid.Enabled = ((bool)(resources.GetObject("btnGuid.Enabled")));
			this.btnGuid.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnGuid.FlatStyle")));
			this.btnGuid.Font = ((System.Drawing.Font)(resources.GetObject("btnGuid.Font")));
			this.btnGuid.Image = ((System.Drawing.Image)(resources.GetObject("btnGuid.Image")));
			this.btnGuid.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGuid.ImageAlign")));
			this.btnGuid.ImageIndex = ((int)(resources.GetObject("btnGuid.ImageIndex")));
			this.btnGuid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnGuid.ImeMode")));
			this.btnGuid.Location = ((System.Drawing.Point)(resources.GetObject("btnGuid.Location")));
			this.btnGuid.Name = "btnGuid";
			this.btnGuid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnGuid.RightToLeft")));
			this.btnGuid.Size = ((System.Drawing.Size)(resources.GetObject("btnGuid.Size")));
			this.btnGuid.TabIndex = ((int)(resources.GetObject("btnGuid.TabIndex")));
			this.btnGuid.Text = resources.GetString("btnGuid.Text");
			this.btnGuid.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGuid.TextAlign")));
			this.btnGuid.Visible = ((bool)(resources.GetObject("btnGuid.Visible")));
			this.btnGuid.Click += new System.EventHandler(this.btnGuid_Click);
			this.btnGuid.MouseEnter += new System.EventHandler(this.ProserverMessage);
			// 
			// gbProgram
			// 
			this.gbProgram.AccessibleDescription = ((string)(resources.GetObject("gbProgram.AccessibleDescription")));
			this.gbProgram.AccessibleName = ((string)(resources.GetObject("gbProgram.AccessibleName")));
			this.gbProgram.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbProgram.Anchor")));
			this.gbProgram.BackColor = System.Drawing.Color.Silver;
			this.gbProgram.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbProgram.BackgroundImage")));
			this.gbProgram.Controls.Add(this.lblDebug);
			this.gbProgram.Controls.Add(this.lblApplication);
			this.gbProgram.Controls.Add(this.lblWatch);
			this.gbProgram.Controls.Add(this.lblCommunication);
			this.gbProgram.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbProgram.Dock")));
			this.gbProgram.Enabled = ((bool)(resources.GetObject("gbProgram.Enabled")));
			this.gbProgram.Font = ((System.Drawing.Font)(resources.GetObject("gbProgram.Font")));
			this.gbProgram.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbProgram.ImeMode")));
			this.gbProgram.Location = ((System.Drawing.Point)(resources.GetObject("gbProgram.Location")));
			this.gbProgram.Name = "gbProgram";
			this.gbProgram.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbProgram.RightToLeft")));
			this.gbProgram.Size = ((System.Drawing.Size)(resources.GetObject("gbProgram.Size")));
			this.gbProgram.TabIndex = ((int)(resources.GetObject("gbProgram.TabIndex")));
			this.gbProgram.TabStop = false;
			this.gbProgram.Text = resources.GetString("gbProgram.Text");
			this.gbProgram.Visible = ((bool)(resources.GetObject("gbProgram.Visible")));
			// 
			// lblDebug
			// 
			this.lblDebug.AccessibleDescription = ((string)(resources.GetObject("lblDebug.AccessibleDescription")));
			this.lblDebug.AccessibleName = ((string)(resources.GetObject("lblDebug.AccessibleName")));
			this.lblDebug.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDebug.Anchor")));
			this.lblDebug.AutoSize = ((bool)(resources.GetObject("lblDebug.AutoSize")));
			this.lblDebug.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDebug.Dock")));
			this.lblDebug.Enabled = ((bool)(resources.GetObject("lblDebug.Enabled")));
			this.lblDebug.Font = ((System.Drawing.Font)(resources.GetObject("lblDebug.Font")));
			this.lblDebug.ForeColor = System.Drawing.Color.Green;
			this.lblDebug.Image = ((System.Drawing.Image)(resources.GetObject("lblDebug.Image")));
			this.lblDebug.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDebug.ImageAlign")));
			this.lblDebug.ImageIndex = ((int)(resources.GetObject("lblDebug.ImageIndex")));
			this.lblDebug.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDebug.ImeMode")));
			this.lblDebug.Location = ((System.Drawing.Point)(resources.GetObject("lblDebug.Location")));
			this.lblDebug.Name = "lblDebug";
			this.lblDebug.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDebug.RightToLeft")));
			this.lblDebug.Size = ((System.Drawing.Size)(resources.GetObject("lblDebug.Size")));
			this.lblDebug.TabIndex = ((int)(resources.GetObject("lblDebug.TabIndex")));
			this.lblDebug.Text = resources.GetString("lblDebug.Text");
			this.lblDebug.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDebug.TextAlign")));
			this.lblDebug.Visible = ((bool)(resources.GetObject("lblDebug.Visible")));
			this.lblDebug.Click += new System.EventHandler(this.lblDebug_Click);
			this.lblDebug.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// lblApplication
			// 
			this.lblApplication.AccessibleDescription = ((string)(resources.GetObject("lblApplication.AccessibleDescription")));
			this.lblApplication.AccessibleName = ((string)(resources.GetObject("lblApplication.AccessibleName")));
			this.lblApplication.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblApplication.Anchor")));
			this.lblApplication.AutoSize = ((bool)(resources.GetObject("lblApplication.AutoSize")));
			this.lblApplication.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblApplication.Dock")));
			this.lblApplication.Enabled = ((bool)(resources.GetObject("lblApplication.Enabled")));
			this.lblApplication.Font = ((System.Drawing.Font)(resources.GetObject("lblApplication.Font")));
			this.lblApplication.ForeColor = System.Drawing.Color.Green;
			this.lblApplication.Image = ((System.Drawing.Image)(resources.GetObject("lblApplication.Image")));
			this.lblApplication.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblApplication.ImageAlign")));
			this.lblApplication.ImageIndex = ((int)(resources.GetObject("lblApplication.ImageIndex")));
			this.lblApplication.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblApplication.ImeMode")));
			this.lblApplication.Location = ((System.Drawing.Point)(resources.GetObject("lblApplication.Location")));
			this.lblApplication.Name = "lblApplication";
			this.lblApplication.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblApplication.RightToLeft")));
			this.lblApplication.Size = ((System.Drawing.Size)(resources.GetObject("lblApplication.Size")));
			this.lblApplication.TabIndex = ((int)(resources.GetObject("lblApplication.TabIndex")));
			this.lblApplication.Text = resources.GetString("lblApplication.Text");
			this.lblApplication.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblApplication.TextAlign")));
			this.lblApplication.Visible = ((bool)(resources.GetObject("lblApplication.Visible")));
			this.lblApplication.Click += new System.EventHandler(this.lblApplication_Click);
			this.lblApplication.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// lblWatch
			// 
			this.lblWatch.AccessibleDescription = ((string)(resources.GetObject("lblWatch.AccessibleDescription")));
			this.lblWatch.AccessibleName = ((string)(resources.GetObject("lblWatch.AccessibleName")));
			this.lblWatch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblWatch.Anchor")));
			this.lblWatch.AutoSize = ((bool)(resources.GetObject("lblWatch.AutoSize")));
			this.lblWatch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblWatch.Dock")));
			this.lblWatch.Enabled = ((bool)(resources.GetObject("lblWatch.Enabled")));
			this.lblWatch.Font = ((System.Drawing.Font)(resources.GetObject("lblWatch.Font")));
			this.lblWatch.ForeColor = System.Drawing.Color.Green;
			this.lblWatch.Image = ((System.Drawing.Image)(resources.GetObject("lblWatch.Image")));
			this.lblWatch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWatch.ImageAlign")));
			this.lblWatch.ImageIndex = ((int)(resources.GetObject("lblWatch.ImageIndex")));
			this.lblWatch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblWatch.ImeMode")));
			this.lblWatch.Location = ((System.Drawing.Point)(resources.GetObject("lblWatch.Location")));
			this.lblWatch.Name = "lblWatch";
			this.lblWatch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblWatch.RightToLeft")));
			this.lblWatch.Size = ((System.Drawing.Size)(resources.GetObject("lblWatch.Size")));
			this.lblWatch.TabIndex = ((int)(resources.GetObject("lblWatch.TabIndex")));
			this.lblWatch.Text = resources.GetString("lblWatch.Text");
			this.lblWatch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblWatch.TextAlign")));
			this.lblWatch.Visible = ((bool)(resources.GetObject("lblWatch.Visible")));
			this.lblWatch.Click += new System.EventHandler(this.lblWatch_Click);
			this.lblWatch.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// lblCommunication
			// 
			this.lblCommunication.AccessibleDescription = ((string)(resources.GetObject("lblCommunication.AccessibleDescription")));
			this.lblCommunication.AccessibleName = ((string)(resources.GetObject("lblCommunication.AccessibleName")));
			this.lblCommunication.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCommunication.Anchor")));
			this.lblCommunication.AutoSize = ((bool)(resources.GetObject("lblCommunication.AutoSize")));
			this.lblCommunication.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCommunication.Dock")));
			this.lblCommunication.Enabled = ((bool)(resources.GetObject("lblCommunication.Enabled")));
			this.lblCommunication.Font = ((System.Drawing.Font)(resources.GetObject("lblCommunication.Font")));
			this.lblCommunication.ForeColor = System.Drawing.Color.Green;
			this.lblCommunication.Image = ((System.Drawing.Image)(resources.GetObject("lblCommunication.Image")));
			this.lblCommunication.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCommunication.ImageAlign")));
			this.lblCommunication.ImageIndex = ((int)(resources.GetObject("lblCommunication.ImageIndex")));
			this.lblCommunication.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCommunication.ImeMode")));
			this.lblCommunication.Location = ((System.Drawing.Point)(resources.GetObject("lblCommunication.Location")));
			this.lblCommunication.Name = "lblCommunication";
			this.lblCommunication.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCommunication.RightToLeft")));
			this.lblCommunication.Size = ((System.Drawing.Size)(resources.GetObject("lblCommunication.Size")));
			this.lblCommunication.TabIndex = ((int)(resources.GetObject("lblCommunication.TabIndex")));
			this.lblCommunication.Text = resources.GetString("lblCommunication.Text");
			this.lblCommunication.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCommunication.TextAlign")));
			this.lblCommunication.Visible = ((bool)(resources.GetObject("lblCommunication.Visible")));
			this.lblCommunication.Click += new System.EventHandler(this.lblCommunication_Click);
			this.lblCommunication.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// gbEasy
			// 
			this.gbEasy.AccessibleDescription = ((string)(resources.GetObject("gbEasy.AccessibleDescription")));
			this.gbEasy.AccessibleName = ((string)(resources.GetObject("gbEasy.AccessibleName")));
			this.gbEasy.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbEasy.Anchor")));
			this.gbEasy.BackColor = System.Drawing.Color.Silver;
			this.gbEasy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbEasy.BackgroundImage")));
			this.gbEasy.Controls.Add(this.btnMail);
			this.gbEasy.Controls.Add(this.btnLogging);
			this.gbEasy.Controls.Add(this.btnRecipe);
			this.gbEasy.Controls.Add(this.btnReport);
			this.gbEasy.Controls.Add(this.lblInfo);
			this.gbEasy.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbEasy.Dock")));
			this.gbEasy.Enabled = ((bool)(resources.GetObject("gbEasy.Enabled")));
			this.gbEasy.Font = ((System.Drawing.Font)(resources.GetObject("gbEasy.Font")));
			this.gbEasy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbEasy.ImeMode")));
			this.gbEasy.Location = ((System.Drawing.Point)(resources.GetObject("gbEasy.Location")));
			this.gbEasy.Name = "gbEasy";
			this.gbEasy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbEasy.RightToLeft")));
			this.gbEasy.Size = ((System.Drawing.Size)(resources.GetObject("gbEasy.Size")));
			this.gbEasy.TabIndex = ((int)(resources.GetObject("gbEasy.TabIndex")));
			this.gbEasy.TabStop = false;
			this.gbEasy.Text = resources.GetString("gbEasy.Text");
			this.gbEasy.Visible = ((bool)(resources.GetObject("gbEasy.Visible")));
			// 
			// btnMail
			// 
			this.btnMail.AccessibleDescription = ((string)(resources.GetObject("btnMail.AccessibleDescription")));
			this.btnMail.AccessibleName = ((string)(resources.GetObject("btnMail.AccessibleName")));
			this.btnMail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnMail.Anchor")));
			this.btnMail.BackColor = System.Drawing.SystemColors.Control;
			this.btnMail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMail.BackgroundImage")));
			this.btnMail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnMail.Dock")));
			this.btnMail.Enabled = ((bool)(resources.GetObject("btnMail.Enabled")));
			this.btnMail.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnMail.FlatStyle")));
			this.btnMail.Font = ((System.Drawing.Font)(resources.GetObject("btnMail.Font")));
			this.btnMail.Image = ((System.Drawing.Image)(resources.GetObject("btnMail.Image")));
			this.btnMail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnMail.ImageAlign")));
			this.btnMail.ImageIndex = ((int)(resources.GetObject("btnMail.ImageIndex")));
			this.btnMail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnMail.ImeMode")));
			this.btnMail.Location = ((System.Drawing.Point)(resources.GetObject("btnMail.Location")));
			this.btnMail.Name = "btnMail";
			this.btnMail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnMail.RightToLeft")));
			this.btnMail.Size = ((System.Drawing.Size)(resources.GetObject("btnMail.Size")));
			this.btnMail.TabIndex = ((int)(resources.GetObject("btnMail.TabIndex")));
			this.btnMail.Text = resources.GetString("btnMail.Text");
			this.btnMail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnMail.TextAlign")));
			this.btnMail.Visible = ((bool)(resources.GetObject("btnMail.Visible")));
			this.btnMail.Click += new System.EventHandler(this.btnMail_Click);
			this.btnMail.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// btnLogging
			// 
			this.btnLogging.AccessibleDescription = ((string)(resources.GetObject("btnLogging.AccessibleDescription")));
			this.btnLogging.AccessibleName = ((string)(resources.GetObject("btnLogging.AccessibleName")));
			this.btnLogging.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnLogging.Anchor")));
			this.btnLogging.BackColor = System.Drawing.SystemColors.Control;
			this.btnLogging.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnLogging.BackgroundImage")));
			this.btnLogging.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnLogging.Dock")));
			this.btnLogging.Enabled = ((bool)(resources.GetObject("btnLogging.Enabled")));
			this.btnLogging.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnLogging.FlatStyle")));
			this.btnLogging.Font = ((System.Drawing.Font)(resources.GetObject("btnLogging.Font")));
			this.btnLogging.Image = ((System.Drawing.Image)(resources.GetObject("btnLogging.Image")));
			this.btnLogging.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnLogging.ImageAlign")));
			this.btnLogging.ImageIndex = ((int)(resources.GetObject("btnLogging.ImageIndex")));
			this.btnLogging.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnLogging.ImeMode")));
			this.btnLogging.Location = ((System.Drawing.Point)(resources.GetObject("btnLogging.Location")));
			this.btnLogging.Name = "btnLogging";
			this.btnLogging.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnLogging.RightToLeft")));
			this.btnLogging.Size = ((System.Drawing.Size)(resources.GetObject("btnLogging.Size")));
			this.btnLogging.TabIndex = ((int)(resources.GetObject("btnLogging.TabIndex")));
			this.btnLogging.Text = resources.GetString("btnLogging.Text");
			this.btnLogging.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnLogging.TextAlign")));
			this.btnLogging.Visible = ((bool)(resources.GetObject("btnLogging.Visible")));
			this.btnLogging.Click += new System.EventHandler(this.btnLogging_Click);
			this.btnLogging.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// btnRecipe
			// 
			this.btnRecipe.AccessibleDescription = ((string)(resources.GetObject("btnRecipe.AccessibleDescription")));
			this.btnRecipe.AccessibleName = ((string)(resources.GetObject("btnRecipe.AccessibleName")));
			this.btnRecipe.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRecipe.Anchor")));
			this.btnRecipe.BackColor = System.Drawing.SystemColors.Control;
			this.btnRecipe.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRecipe.BackgroundImage")));
			this.btnRecipe.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRecipe.Dock")));
			this.btnRecipe.Enabled = ((bool)(resources.GetObject("btnRecipe.Enabled")));
			this.btnRecipe.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRecipe.FlatStyle")));
			this.btnRecipe.Font = ((System.Drawing.Font)(resources.GetObject("btnRecipe.Font")));
			this.btnRecipe.Image = ((System.Drawing.Image)(resources.GetObject("btnRecipe.Image")));
			this.btnRecipe.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRecipe.ImageAlign")));
			this.btnRecipe.ImageIndex = ((int)(resources.GetObject("btnRecipe.ImageIndex")));
			this.btnRecipe.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRecipe.ImeMode")));
			this.btnRecipe.Location = ((System.Drawing.Point)(resources.GetObject("btnRecipe.Location")));
			this.btnRecipe.Name = "btnRecipe";
			this.btnRecipe.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRecipe.RightToLeft")));
			this.btnRecipe.Size = ((System.Drawing.Size)(resources.GetObject("btnRecipe.Size")));
			this.btnRecipe.TabIndex = ((int)(resources.GetObject("btnRecipe.TabIndex")));
			this.btnRecipe.Text = resources.GetString("btnRecipe.Text");
			this.btnRecipe.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRecipe.TextAlign")));
			this.btnRecipe.Visible = ((bool)(resources.GetObject("btnRecipe.Visible")));
			this.btnRecipe.Click += new System.EventHandler(this.btnRecipe_Click);
			this.btnRecipe.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// btnReport
			// 
			this.btnReport.AccessibleDescription = ((string)(resources.GetObject("btnReport.AccessibleDescription")));
			this.btnReport.AccessibleName = ((string)(resources.GetObject("btnReport.AccessibleName")));
			this.btnReport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnReport.Anchor")));
			this.btnReport.BackColor = System.Drawing.SystemColors.Control;
			this.btnReport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnReport.BackgroundImage")));
			this.btnReport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnReport.Dock")));
			this.btnReport.Enabled = ((bool)(resources.GetObject("btnReport.Enabled")));
			this.btnReport.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnReport.FlatStyle")));
			this.btnReport.Font = ((System.Drawing.Font)(resources.GetObject("btnReport.Font")));
			this.btnReport.Image = ((System.Drawing.Image)(resources.GetObject("btnReport.Image")));
			this.btnReport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnReport.ImageAlign")));
			this.btnReport.ImageIndex = ((int)(resources.GetObject("btnReport.ImageIndex")));
			this.btnReport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnReport.ImeMode")));
			this.btnReport.Location = ((System.Drawing.Point)(resources.GetObject("btnReport.Location")));
			this.btnReport.Name = "btnReport";
			this.btnReport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnReport.RightToLeft")));
			this.btnReport.Size = ((System.Drawing.Size)(resources.GetObject("btnReport.Size")));
			this.btnReport.TabIndex = ((int)(resources.GetObject("btnReport.TabIndex")));
			this.btnReport.Text = resources.GetString("btnReport.Text");
			this.btnReport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnReport.TextAlign")));
			this.btnReport.Visible = ((bool)(resources.GetObject("btnReport.Visible")));
			this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
			this.btnReport.MouseEnter += new System.EventHandler(this.DisplayMessage);
			// 
			// splitter1
			// 
			this.splitter1.AccessibleDescription = ((string)(resources.GetObject("splitter1.AccessibleDescription")));
			this.splitter1.AccessibleName = ((string)(resources.GetObject("splitter1.AccessibleName")));
			this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
			this.splitter1.BackColor = System.Drawing.SystemColors.WindowFrame;
			this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
			this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
			this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
			this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
			this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
			this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
			this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
			this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
			this.splitter1.Name = "splitter1";
			this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
			this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
			this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
			this.splitter1.TabStop = false;
			this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
			// 
			// pnlMessage
			// 
			this.pnlMessage.AccessibleDescription = ((string)(resources.GetObject("pnlMessage.AccessibleDescription")));
			this.pnlMessage.AccessibleName = ((string)(resources.GetObject("pnlMessage.AccessibleName")));
			this.pnlMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlMessage.Anchor")));
			this.pnlMessage.AutoScroll = ((bool)(resources.GetObject("pnlMessage.AutoScroll")));
			this.pnlMessage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlMessage.AutoScrollMargin")));
			this.pnlMessage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlMessage.AutoScrollMinSize")));
			this.pnlMessage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMessage.BackgroundImage")));
			this.pnlMessage.Controls.Add(this.dsplayHtml1);
			this.pnlMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlMessage.Dock")));
			this.pnlMessage.Enabled = ((bool)(resources.GetObject("pnlMessage.Enabled")));
			this.pnlMessage.Font = ((System.Drawing.Font)(resources.GetObject("pnlMessage.Font")));
			this.pnlMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlMessage.ImeMode")));
			this.pnlMessage.Location = ((System.Drawing.Point)(resources.GetObject("pnlMessage.Location")));
			this.pnlMessage.Name = "pnlMessage";
			this.pnlMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlMessage.RightToLeft")));
			this.pnlMessage.Size = ((System.Drawing.Size)(resources.GetObject("pnlMessage.Size")));
			this.pnlMessage.TabIndex = ((int)(resources.GetObject("pnlMessage.TabIndex")));
			this.pnlMessage.Text = resources.GetString("pnlMessage.Text");
			this.pnlMessage.Visible = ((bool)(resources.GetObject("pnlMessage.Visible")));
			// 
			// dsplayHtml1
			// 
			this.dsplayHtml1.AccessibleDescription = ((string)(resources.GetObject("dsplayHtml1.AccessibleDescription")));
			this.dsplayHtml1.AccessibleName = ((string)(resources.GetObject("dsplayHtml1.AccessibleName")));
			this.dsplayHtml1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dsplayHtml1.Anchor")));
			this.dsplayHtml1.AutoScroll = ((bool)(resources.GetObject("dsplayHtml1.AutoScroll")));
			this.dsplayHtml1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("dsplayHtml1.AutoScrollMargin")));
			this.dsplayHtml1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("dsplayHtml1.AutoScrollMinSize")));
			this.dsplayHtml1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dsplayHtml1.BackgroundImage")));
			this.dsplayHtml1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dsplayHtml1.Dock")));
			this.dsplayHtml1.Enabled = ((bool)(resources.GetObject("dsplayHtml1.Enabled")));
			this.dsplayHtml1.Font = ((System.Drawing.Font)(resources.GetObject("dsplayHtml1.Font")));
			this.dsplayHtml1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dsplayHtml1.ImeMode")));
			this.dsplayHtml1.Location = ((System.Drawing.Point)(resources.GetObject("dsplayHtml1.Location")));
			this.dsplayHtml1.Name = "dsplayHtml1";
			this.dsplayHtml1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dsplayHtml1.RightToLeft")));
			this.dsplayHtml1.Size = ((System.Drawing.Size)(resources.GetObject("dsplayHtml1.Size")));
			this.dsplayHtml1.TabIndex = ((int)(resources.GetObject("dsplayHtml1.TabIndex")));
			this.dsplayHtml1.Visible = ((bool)(resources.GetObject("dsplayHtml1.Visible")));
			// 
			// StartMenu
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlMessage);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnlMain);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "StartMenu";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.pnlMain.ResumeLayout(false);
			this.gbProgram.ResumeLayout(false);
			this.gbEasy.ResumeLayout(false);
			this.pnlMessage.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region Event handler
		/// <summary>
		/// The help key is built from the sender's Name, so renaming a control changes which
		/// resource entry is used. For btnMail the full key becomes
		/// "APST.Start.StartMenu.htmlMessage.Html.btnMail", and its value is combined with the
		/// start-up path. The sender must be a Control, or the cast throws.
		/// </summary>
		private void DisplayMessage(object sender, System.EventArgs e){
			this.BrowseInfo = this.GetHtmlFileName(
				GetLocalString("htmlMessage.Html." + ((System.Windows.Forms.Control)sender).Name)
			);
			this.dsplayHtml1.DisplayHtmlFile(this.BrowseInfo);
		}

		private	void ProserverMessage(object sender, System.EventArgs e){
			// The default page is shown only while proserver_msg is null; any other value leaves
			// the pane showing whatever was last displayed.
			if(proserver_msg == null){
				BrowseInfo = GetHtmlFileName(GetLocalString("htmlMessage.Html.ProServer"));
				dsplayHtml1.DisplayHtmlFile(BrowseInfo);
			}
		}
		#endregion


		#region event handler
		/// <summary>
		/// A new ThemaManager is created on every click, and this control is passed to the wizard.
		/// </summary>
		private void btnReport_Click(object sender, System.EventArgs e) {
			DradeVia.Thema.ThemaManager tManager = new DradeVia.Thema.ThemaManager();
			// The WizardExecute event is raised only when the wizard returns true, with this
			// control as sender and the button's click arguments passed on.
			if(tManager.ReportWizard(this) == true){
				if(WizardExecute != null)
					WizardExecute(this,e);
			}
		}

		/// <summary>
		/// Same flow as the report button; only the wizard that runs differs.
		/// </summary>
		private void btnRecipe_Click(object sender, System.EventArgs e) {
			DradeVia.Thema.ThemaManager tManager = new DradeVia.Thema.ThemaManager();
			if(tManager.RecipeWizard(this) == true){
				if(WizardExecute != null)
					WizardExecute(this,e);
			}
		}

		/// <summary>
		/// Same flow as the report button, running the logging wizard.
		/// </summary>
		private void btnLogging_Click(object sender, System.EventArgs e) {
			DradeVia.Thema.ThemaManager tManager = new DradeVia.Thema.ThemaManager();
			if(tManager.LoggingWizard(this) == true){
				if(WizardExecute != null)
					WizardExecute(this,e);
			}
		}

		/// <summary>
		/// Same flow as the report button, running the mail wizard.
		/// </summary>
		private void btnMail_Click(object sender, System.EventArgs e) {
			DradeVia.Thema.ThemaManager tManager = new DradeVia.Thema.ThemaManager();
			if(tManager.MailWizard(this) == true){
				if(WizardExecute != null)
					WizardExecute(this,e);
			}
		}

		/// <summary>
		/// The dialog title is the label's current localized text, and the body is read from the
		/// file whose relative path is stored under the "InfoDialog.Communication" key.
		/// </summary>
		private void lblCommunication_Click(object sender, System.EventArgs e)
		{
			InfoDialog dialog = new InfoDialog();
			dialog.Text = lblCommunication.Text;
			dialog.InfoString = LoadRTFStr(GetLocalString("InfoDialog.Communication"));
			dialog.ShowDialog(this);
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			dialog.Dispose();
		}

		/// <summary>
		/// Same flow as the communication label, using the watch text key.
		/// </summary>
		private void lblWatch_Click(object sender, System.EventArgs e)
		{
			InfoDialog dialog = new InfoDialog();
			dialog.Text = lblWatch.Text;
			dialog.InfoString = LoadRTFStr(GetLocalString("InfoDialog.Watch"));
			dialog.ShowDialog(this);
			dialog.Dispose();
		}

		/// <summary>
		/// Same flow as the communication label, using the application text key.
		/// </summary>
		private void lblApplication_Click(object sender, System.EventArgs e)
		{
			InfoDialog dialog = new InfoDialog();
			dialog.Text = lblApplication.Text;
			dialog.InfoString = LoadRTFStr(GetLocalString("InfoDialog.Application"));
			dialog.ShowDialog(this);
			dialog.Dispose();
		}

		/// <summary>
		/// Same flow as the communication label, using the debug text key.
		/// </summary>
		private void lblDebug_Click(object sender, System.EventArgs e)
		{
			InfoDialog dialog = new InfoDialog();
			dialog.Text = lblDebug.Text;
			dialog.InfoString = LoadRTFStr(GetLocalString("InfoDialog.Debug"));
			dialog.ShowDialog(this);
			dialog.Dispose();
		}

		/// <summary>
		/// The file name is looked up with an SMK key passed straight to StringManager, without the
		/// StartMenu prefix that GetLocalString adds.
		/// </summary>
		private void btnGuid_Click(object sender, System.EventArgs e)
		{
			string path = System.IO.Path.Combine(
				APSTEnv.APSTApplicationInfo.GetStartUpPath()
				,StringManager.GetString(SMK.REFERENCEFILENAME));
			try{
				// This opens the file with the shell's associated program. Any failure, such as a
				// missing file or no associated program, shows an error naming the full path.
				System.Diagnostics.Process.Start(path);
			}catch(Exception){
				MessageManager.ErrorMessage(MMK.PROSTUDIO,MMK.FILE_OPEN_ERROR,path);
			}
		}
		#endregion


		#region public methods
		/// <summary>
		/// Reads the shared NodeProperty table, so callers should call it after that table changes
		/// to keep the label in step.
		/// </summary>
		public void Reset(){
			// An empty NodeProperty table selects text 1, and any rows select text 2.
			if(TableManager.NPJTables.NodeProperty.Rows.Count == 0){
				this.lblInfo.Text = GetLocalString("lblInfo.Text.1");
			} else {
				this.lblInfo.Text = GetLocalString("lblInfo.Text.2");
			}
		}
		#endregion

		#region local methods
		private void InitializeString(){
			
			// The label starts with the same text Reset gives for an empty node table.
			this.lblInfo.Text	= this.GetLocalString("lblInfo.Text.1");
			gbEasy.Text	= this.GetLocalString("gbEasy.Text");
			btnReport.Text	= this.GetLocalString("btnReport.Text");
			btnRecipe.Text	= this.GetLocalString("btnRecipe.Text");
			btnLogging.Text	= this.GetLocalString("btnLogging.Text");
			btnMail.Text	= this.GetLocalString("btnMail.Text");

			gbProgram.Text	= this.GetLocalString("gbProgram.Text");

			lblCommunication.Text	= this.GetLocalString("lblCommunication.Text");
			lblWatch.Text	= this.GetLocalString("lblWatch.Text");
			lblApplication.Text	= this.GetLocalString("lblApplication.Text");
			lblDebug.Text	= this.GetLocalString("lblDebug.Text");
			btnGuid.Text	= this.GetLocalString("btnGuid.Text");

		}

		private string GetLocalString(string keyword){
			// All keys share this prefix; for example "btnMail.Text" becomes
			// "APST.Start.StartMenu.btnMail.Text".
			return StringManager.GetString("APST.Start.StartMenu." + keyword);
		}

		private void InitializeControls(){
			// This shows the default help page at start-up, so the pane is not blank before the
			// pointer first enters an item.
			this.ProserverMessage(this,new System.EventArgs());
		}

		/// <summary>
		/// Reads the whole file as a string and returns it unchanged; InfoDialog decides how to
		/// render it. The relative path is resolved against the start-up folder.
		/// </summary>
		private string LoadRTFStr(string filepath){
			string e = System.IO.Path.Combine(
				APSTEnv.APSTApplicationInfo.GetStartUpPath(),filepath);
			try{
				System.IO.StreamReader sr = new System.IO.StreamReader(e);
				string text = sr.ReadToEnd();
				sr.Close();
				return text;
			}catch(Exception){
				MessageManager.ErrorMessage(MMK.PROSTUDIO,MMK.APPLICATION_CANNOT_EXECUTE,e);
				// On failure the user sees an error naming the path, and the dialog still opens
				// with empty text.
				return "";
			}
		}
		/// <summary>
		/// Existence is not checked, so DisplayHtmlFile receives the combined path whether or not a
		/// file is there.
		/// </summary>
		private string GetHtmlFileName(string	rtf_file_path){
			string FileName =	"";
			// The path is taken relative to the start-up folder. If the resource gives a rooted
			// path, Path.Combine returns that path unchanged.
			FileName = System.IO.Path.Combine(
				APSTEnv.APSTApplicationInfo.GetStartUpPath(),rtf_file_path);
			return FileName;
		}
		#endregion
	}
}
