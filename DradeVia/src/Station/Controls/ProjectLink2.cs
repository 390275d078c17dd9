/*
 * A user control for choosing how a project link is made, either through a definition file picked
 * with a browse dialog or online, and for showing the link's status text and date. The host sets
 * the node type through NodeTypeEx, and ControlsEnableSet then picks which controls show and which
 * are enabled; every option change reruns that layout. Public setters and the constructor wrap
 * their changes in Lock/Unlock on lckResumeBinding. The CheckedChanged and Click handlers act only
 * when CheckLock returns true. Changes reach the host through DataEdited, UpdateButtonClick and
 * PrxFileReference, and the host reports back through SetLinkMessage. Copy, cut, paste and undo
 * from IEditOperate all act on the path text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using APSTEnv;
using ObsaTia.Class;
using ObsaTia.Interface;

namespace DradeVia.Station.Controls
{
	/// <summary>
	/// プロジェクトリンク設定コントロールです。
	/// </summary>
	public class ProjectLink2 : System.Windows.Forms.UserControl, ObsaTia.Interface.IEditOperate
	{
        #region 宣言

        // 更新ボタン押下イベント
		public event System.EventHandler UpdateButtonClick;

        // データ編集発生イベント
        public event System.EventHandler DataEdited;

        // 定義ファイル参照イベント
		public event System.EventHandler PrxFileReference;

		/// <summary>
		/// Status text written by SetLinkMessage, and rewritten by cbAutoUpdate_Click when the
		/// check box is toggled.
		/// </summary>
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnUpdate;
		/// <summary>
		/// Both option buttons share RadioButtonCheckedChanged and sit in the same group box, so
		/// checking one unchecks the other.
		/// </summary>
		private System.Windows.Forms.RadioButton rbProjectFile;
		private System.Windows.Forms.RadioButton rbOnline;
        
        /// <summary>
        /// rb : RadioButton
        /// </summary>
        private System.Windows.Forms.RadioButton[] rb = new RadioButton[2];

        /// <summary>
        /// イベント発生制御
        /// </summary>
        private ReqestSemaphore lckResumeBinding = new ReqestSemaphore();

		/// <summary>
		/// Set read-only by the designer, so its text changes through the browse dialog,
		/// LinkFileName or the edit operations below.
		/// </summary>
		private System.Windows.Forms.TextBox txtProjectLinkFile;
		private System.Windows.Forms.Button btnRef;

        /// <summary>
        /// ツールチップコントロール
        /// </summary>
		private System.Windows.Forms.ToolTip tt;
		private System.Windows.Forms.GroupBox ucProjectLinkGB;

        /// <summary>
        /// m_NodeTypeEx : ノード種別
        /// </summary>
		private ObsaTia.Class.NodeTypeNumberEx m_NodeTypeEx;

        /// <summary>
        /// 自動更新 CheckBox
        /// </summary>
		private System.Windows.Forms.CheckBox cbAutoUpdate;

        /// <summary>
        /// 定義・プロジェクトリンク定義ファイル表示 Label
        /// </summary>
        private System.Windows.Forms.Label m_DisplayProjectFilePathLabel;
        
        /// <summary>
        /// プロジェクト定義ファイルのリンク年月日 Label
        /// </summary>
		private System.Windows.Forms.Label lblLinkDate;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
		private System.ComponentModel.IContainer components;

		#endregion

		/// <summary>
		/// Everything from designer setup to localized text runs between Lock and Unlock, so the
		/// Checked and Text changes made while building the control are bracketed the same way as
		/// the public setters.
		/// </summary>
		public ProjectLink2()
		{
            // リソースとシリアライズコード制御使用宣言 [LckResumeBinding: True]
            lckResumeBinding.Lock();

			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

            // This must run before InitializeString, which writes through rb[0] and rb[1] and
            // would fail on empty slots.
            InitializeControls();
            // The designer has already loaded texts and tooltips from resources; these two calls
            // replace some of them with StringManager strings and newer tooltips.
            InitializeString();
            InitializeToolTip();

            // リソース、シリアライズコード制御使用解除  [lckResumeBinding: False]
            lckResumeBinding.Unlock();
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released here, and only when disposing is true; the
			// tooltip was created on the components container, so it goes with it.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

        #region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ProjectLink2));
            this.ucProjectLinkGB = new System.Windows.Forms.GroupBox();
            this.lblLinkDate = new System.Windows.Forms.Label();
            this.m_DisplayProjectFilePathLabel = new System.Windows.Forms.Label();
            this.cbAutoUpdate = new System.Windows.Forms.CheckBox();
            this.btnRef = new System.Windows.Forms.Button();
            this.txtProjectLinkFile = new System.Windows.Forms.TextBox();
            this.rbOnline = new System.Windows.Forms.RadioButton();
            this.rbProjectFile = new System.Windows.Forms.RadioButton();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.ucProjectLinkGB.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucProjectLinkGB
            // 
            this.ucProjectLinkGB.AccessibleDescription = resources.GetString("ucProjectLinkGB.AccessibleDescription");
            this.ucProjectLinkGB.AccessibleName = resources.GetString("ucProjectLinkGB.AccessibleName");
            this.ucProjectLinkGB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucProjectLinkGB.Anchor")));
            this.ucProjectLinkGB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucProjectLinkGB.BackgroundImage")));
            this.ucProjectLinkGB.Controls.Add(this.lblLinkDate);
            this.ucProjectLinkGB.Controls.Add(this.m_DisplayProjectFilePathLabel);
            this.ucProjectLinkGB.Controls.Add(this.cbAutoUpdate);
            this.ucProjectLinkGB.Controls.Add(this.btnRef);
            this.ucProjectLinkGB.Controls.Add(this.txtProjectLinkFile);
            this.ucProjectLinkGB.Controls.Add(this.rbOnline);
            this.ucProjectLinkGB.Controls.Add(this.rbProjectFile);
            this.ucProjectLinkGB.Controls.Add(this.btnUpdate);
            this.ucProjectLinkGB.Controls.Add(this.lblMessage);
            this.ucProjectLinkGB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucProjectLinkGB.Dock")));
            this.ucProjectLinkGB.Enabled = ((bool)(resources.GetObject("ucProjectLinkGB.Enabled")));
            this.ucProjectLinkGB.Font = ((System.Drawing.Font)(resources.GetObject("ucProjectLinkGB.Font")));
            this.ucProjectLinkGB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucProjectLinkGB.ImeMode")));
            this.ucProjectLinkGB.Location = ((System.Drawing.Point)(resources.GetObject("ucProjectLinkGB.Location")));
            this.ucProjectLinkGB.Name = "ucProjectLinkGB";
            this.ucProjectLinkGB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucProjectLinkGB.RightToLeft")));
            this.ucProjectLinkGB.Size = ((System.Drawing.Size)(resources.GetObject("ucProjectLinkGB.Size")));
            this.ucProjectLinkGB.TabIndex = ((int)(resources.GetObject("ucProjectLinkGB.TabIndex")));
            this.ucProjectLinkGB.TabStop = false;
            this.ucProjectLinkGB.Text = resources.GetString("ucProjectLinkGB.Text");
            this.tt.SetToolTip(this.ucProjectLinkGB, resources.GetString("ucProjectLinkGB.ToolTip"));
            this.ucProjectLinkGB.Visible = ((bool)(resources.GetObject("ucProjectLinkGB.Visible")));
            // 
            // lblLinkDate
            // 
            this.lblLinkDate.AccessibleDescription = resources.GetString("lblLinkDate.AccessibleDescription");
            this.lblLinkDate.AccessibleName = resources.GetString("lblLinkDate.AccessibleName");
            this.lblLinkDate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLinkDate.Anchor")));
            this.lblLinkDate.AutoSize = ((bool)(resources.GetObject("lblLinkDate.AutoSize")));
            this.lblLinkDate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLinkDate.Dock")));
            this.lblLinkDate.Enabled = ((bool)(resources.GetObject("lblLinkDate.Enabled")));
            this.lblLinkDate.Font = ((System.Drawing.Font)(resources.GetObject("lblLinkDate.Font")));
            this.lblLinkDate.Image = ((System.Drawing.Image)(resources.GetObject("lblLinkDate.Image")));
            this.lblLinkDate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLinkDate.ImageAlign")));
            this.lblLinkDate.ImageIndex = ((int)(resources.GetObject("lblLinkDate.ImageIndex")));
            this.lblLinkDate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLinkDate.ImeMode")));
            this.lblLinkDate.Location = ((System.Drawing.Point)(resources.GetObject("lblLinkDate.Location")));
            this.lblLinkDate.Name = "lblLinkDate";
            this.lblLinkDate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLinkDate.RightToLeft")));
            this.lblLinkDate.Size = ((System.Drawing.Size)(resources.GetObject("lblLinkDate.Size")));
            this.lblLinkDate.TabIndex = ((int)(resources.GetObject("lblLinkDate.TabIndex")));
            this.lblLinkDate.Text = resources.GetString("lblLinkDate.Text");
            this.lblLinkDate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLinkDate.TextAlign")));
            this.tt.SetToolTip(this.lblLinkDate, resources.GetString("lblLinkDate.ToolTip"));
            this.lblLinkDate.Visible = ((bool)(resources.GetObject("lblLinkDate.Visible")));
            // 
            // m_DisplayProjectFilePathLabel
            // 
            this.m_DisplayProjectFilePathLabel.AccessibleDescription = resources.GetString("m_DisplayProjectFilePathLabel.AccessibleDescription");
            this.m_DisplayProjectFilePathLabel.AccessibleName = resources.GetString("m_DisplayProjectFilePathLabel.AccessibleName");
            this.m_DisplayProjectFilePathLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_DisplayProjectFilePathLabel.Anchor")));
            this.m_DisplayProjectFilePathLabel.AutoSize = ((bool)(resources.GetObject("m_DisplayProjectFilePathLabel.AutoSize")));
            this.m_DisplayProjectFilePathLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_DisplayProjectFilePathLabel.Dock")));
            this.m_DisplayProjectFilePathLabel.Enabled = ((bool)(resources.GetObject("m_DisplayProjectFilePathLabel.Enabled")));
            this.m_DisplayProjectFilePathLabel.Font = ((System.Drawing.Font)(resources.GetObject("m_DisplayProjectFilePathLabel.Font")));
            this.m_DisplayProjectFilePathLabel.Image = ((System.Drawing.Image)(resources.GetObject("m_DisplayProjectFilePathLabel.Image")));
            this.m_DisplayProjectFilePathLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_DisplayProjectFilePathLabel.ImageAlign")));
            this.m_DisplayProjectFilePathLabel.ImageIndex = ((int)(resources.GetObject("m_DisplayProjectFilePathLabel.ImageIndex")));
            this.m_DisplayProjectFilePathLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_DisplayProjectFilePathLabel.ImeMode")));
            this.m_DisplayProjectFilePathLabel.Location = ((System.Drawing.Point)(resources.GetObject("m_DisplayProjectFilePathLabel.Location")));
            this.m_DisplayProjectFilePathLabel.Name = "m_DisplayProjectFilePathLabel";
            this.m_DisplayProjectFilePathLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_DisplayProjectFilePathLabel.RightToLeft")));
            this.m_DisplayProjectFilePathLabel.Size = ((System.Drawing.Size)(resources.GetObject("m_DisplayProjectFilePathLabel.Size")));
            this.m_DisplayProjectFilePathLabel.TabIndex = ((int)(resources.GetObject("m_DisplayProjectFilePathLabel.TabIndex")));
            this.m_DisplayProjectFilePathLabel.Text = resources.GetString("m_DisplayProjectFilePathLabel.Text");
            this.m_DisplayProjectFilePathLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("m_DisplayProjectFilePathLabel.TextAlign")));
            this.tt.SetToolTip(this.m_DisplayProjectFilePathLabel, resources.GetString("m_DisplayProjectFilePathLabel.ToolTip"));
            this.m_DisplayProjectFilePathLabel.Visible = ((bool)(resources.GetObject("m_DisplayProjectFilePathLabel.Visible")));
            // 
            // cbAutoUpdate
            // 
            this.cbAutoUpdate.AccessibleDescription = resources.GetString("cbAutoUpdate.AccessibleDescription");
            this.cbAutoUpdate.AccessibleName = resources.GetString("cbAutoUpdate.AccessibleName");
            this.cbAutoUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbAutoUpdate.Anchor")));
            this.cbAutoUpdate.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("cbAutoUpdate.Appearance")));
            this.cbAutoUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbAutoUpdate.BackgroundImage")));
            this.cbAutoUpdate.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbAutoUpdate.CheckAlign")));
            this.cbAutoUpdate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbAutoUpdate.Dock")));
            this.cbAutoUpdate.Enabled = ((bool)(resources.GetObject("cbAutoUpdate.Enabled")));
            this.cbAutoUpdate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("cbAutoUpdate.FlatStyle")));
            this.cbAutoUpdate.Font = ((System.Drawing.Font)(resources.GetObject("cbAutoUpdate.Font")));
            this.cbAutoUpdate.Image = ((System.Drawing.Image)(resources.GetObject("cbAutoUpdate.Image")));
            this.cbAutoUpdate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbAutoUpdate.ImageAlign")));
            this.cbAutoUpdate.ImageIndex = ((int)(resources.GetObject("cbAutoUpdate.ImageIndex")));
            this.cbAutoUpdate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbAutoUpdate.ImeMode")));
            this.cbAutoUpdate.Location = ((System.Drawing.Point)(resources.GetObject("cbAutoUpdate.Location")));
            this.cbAutoUpdate.Name = "cbAutoUpdate";
            this.cbAutoUpdate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbAutoUpdate.RightToLeft")));
            this.cbAutoUpdate.Size = ((System.Drawing.Size)(resources.GetObject("cbAutoUpdate.Size")));
            this.cbAutoUpdate.TabIndex = ((int)(resources.GetObject("cbAutoUpdate.TabIndex")));
            this.cbAutoUpdate.Text = resources.GetString("cbAutoUpdate.Text");
            this.cbAutoUpdate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("cbAutoUpdate.TextAlign")));
            this.tt.SetToolTip(this.cbAutoUpdate, resources.GetString("cbAutoUpdate.ToolTip"));
            this.cbAutoUpdate.Visible = ((bool)(resources.GetObject("cbAutoUpdate.Visible")));
            this.cbAutoUpdate.Click += new System.EventHandler(this.cbAutoUpdate_Click);
            // 
            // btnRef
            // 
            this.btnRef.AccessibleDescription = resources.GetString("btnRef.AccessibleDescription");
            this.btnRef.AccessibleName = resources.GetString("btnRef.AccessibleName");
            this.btnRef.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRef.Anchor")));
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
            this.tt.SetToolTip(this.btnRef, resources.GetString("btnRef.ToolTip"));
            this.btnRef.Visible = ((bool)(resources.GetObject("btnRef.Visible")));
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // txtProjectLinkFile
            // 
            this.txtProjectLinkFile.AccessibleDescription = resources.GetString("txtProjectLinkFile.AccessibleDescription");
            this.txtProjectLinkFile.AccessibleName = resources.GetString("txtProjectLinkFile.AccessibleName");
            this.txtProjectLinkFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtProjectLinkFile.Anchor")));
            this.txtProjectLinkFile.AutoSize = ((bool)(resources.GetObject("txtProjectLinkFile.AutoSize")));
            this.txtProjectLinkFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtProjectLinkFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtProjectLinkFile.BackgroundImage")));
            this.txtProjectLinkFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtProjectLinkFile.Dock")));
            this.txtProjectLinkFile.Enabled = ((bool)(resources.GetObject("txtProjectLinkFile.Enabled")));
            this.txtProjectLinkFile.Font = ((System.Drawing.Font)(resources.GetObject("txtProjectLinkFile.Font")));
            this.txtProjectLinkFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtProjectLinkFile.ImeMode")));
            this.txtProjectLinkFile.Location = ((System.Drawing.Point)(resources.GetObject("txtProjectLinkFile.Location")));
            this.txtProjectLinkFile.MaxLength = ((int)(resources.GetObject("txtProjectLinkFile.MaxLength")));
            this.txtProjectLinkFile.Multiline = ((bool)(resources.GetObject("txtProjectLinkFile.Multiline")));
            this.txtProjectLinkFile.Name = "txtProjectLinkFile";
            this.txtProjectLinkFile.PasswordChar = ((char)(resources.GetObject("txtProjectLinkFile.PasswordChar")));
            this.txtProjectLinkFile.ReadOnly = true;
            this.txtProjectLinkFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtProjectLinkFile.RightToLeft")));
            this.txtProjectLinkFile.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtProjectLinkFile.ScrollBars")));
            this.txtProjectLinkFile.Size = ((System.Drawing.Size)(resources.GetObject("txtProjectLinkFile.Size")));
            this.txtProjectLinkFile.TabIndex = ((int)(resources.GetObject("txtProjectLinkFile.TabIndex")));
            this.txtProjectLinkFile.Text = resources.GetString("txtProjectLinkFile.Text");
            this.txtProjectLinkFile.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtProjectLinkFile.TextAlign")));
            this.tt.SetToolTip(this.txtProjectLinkFile, resources.GetString("txtProjectLinkFile.ToolTip"));
            this.txtProjectLinkFile.Visible = ((bool)(resources.GetObject("txtProjectLinkFile.Visible")));
            this.txtProjectLinkFile.WordWrap = ((bool)(resources.GetObject("txtProjectLinkFile.WordWrap")));
            // 
            // rbOnline
            // 
            this.rbOnline.AccessibleDescription = resources.GetString("rbOnline.AccessibleDescription");
            this.rbOnline.AccessibleName = resources.GetString("rbOnline.AccessibleName");
            this.rbOnline.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbOnline.Anchor")));
            this.rbOnline.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbOnline.Appearance")));
            this.rbOnline.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbOnline.BackgroundImage")));
            this.rbOnline.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbOnline.CheckAlign")));
            this.rbOnline.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbOnline.Dock")));
            this.rbOnline.Enabled = ((bool)(resources.GetObject("rbOnline.Enabled")));
            this.rbOnline.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbOnline.FlatStyle")));
            this.rbOnline.Font = ((System.Drawing.Font)(resources.GetObject("rbOnline.Font")));
            this.rbOnline.Image = ((System.Drawing.Image)(resources.GetObject("rbOnline.Image")));
            this.rbOnline.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbOnline.ImageAlign")));
            this.rbOnline.ImageIndex = ((int)(resources.GetObject("rbOnline.ImageIndex")));
            this.rbOnline.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbOnline.ImeMode")));
            this.rbOnline.Location = ((System.Drawing.Point)(resources.GetObject("rbOnline.Location")));
            this.rbOnline.Name = "rbOnline";
            this.rbOnline.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbOnline.RightToLeft")));
            this.rbOnline.Size = ((System.Drawing.Size)(resources.GetObject("rbOnline.Size")));
            this.rbOnline.TabIndex = ((int)(resources.GetObject("rbOnline.TabIndex")));
            this.rbOnline.Text = resources.GetString("rbOnline.Text");
            this.rbOnline.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbOnline.TextAlign")));
            this.tt.SetToolTip(this.rbOnline, resources.GetString("rbOnline.ToolTip"));
            this.rbOnline.Visible = ((bool)(resources.GetObject("rbOnline.Visible")));
            this.rbOnline.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // rbProjectFile
            // 
            this.rbProjectFile.AccessibleDescription = resources.GetString("rbProjectFile.AccessibleDescription");
            this.rbProjectFile.AccessibleName = resources.GetString("rbProjectFile.AccessibleName");
            this.rbProjectFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbProjectFile.Anchor")));
            this.rbProjectFile.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbProjectFile.Appearance")));
            this.rbProjectFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbProjectFile.BackgroundImage")));
            this.rbProjectFile.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbProjectFile.CheckAlign")));
            this.rbProjectFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbProjectFile.Dock")));
            this.rbProjectFile.Enabled = ((bool)(resources.GetObject("rbProjectFile.Enabled")));
            this.rbProjectFile.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbProjectFile.FlatStyle")));
            this.rbProjectFile.Font = ((System.Drawing.Font)(resources.GetObject("rbProjectFile.Font")));
            this.rbProjectFile.Image = ((System.Drawing.Image)(resources.GetObject("rbProjectFile.Image")));
            this.rbProjectFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbProjectFile.ImageAlign")));
            this.rbProjectFile.ImageIndex = ((int)(resources.GetObject("rbProjectFile.ImageIndex")));
            this.rbProjectFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbProjectFile.ImeMode")));
            this.rbProjectFile.Location = ((System.Drawing.Point)(resources.GetObject("rbProjectFile.Location")));
            this.rbProjectFile.Name = "rbProjectFile";
            this.rbProjectFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbProjectFile.RightToLeft")));
            this.rbProjectFile.Size = ((System.Drawing.Size)(resources.GetObject("rbProjectFile.Size")));
            this.rbProjectFile.TabIndex = ((int)(resources.GetObject("rbProjectFile.TabIndex")));
            this.rbProjectFile.Text = resources.GetString("rbProjectFile.Text");
            this.rbProjectFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbProjectFile.TextAlign")));
            this.tt.SetToolTip(this.rbProjectFile, resources.GetString("rbProjectFile.ToolTip"));
            this.rbProjectFile.Visible = ((bool)(resources.GetObject("rbProjectFile.Visible")));
            this.rbProjectFile.CheckedChanged += new System.EventHandler(this.RadioButtonCheckedChanged);
            // 
            // btnUpdate
            // 
            this.btnUpdate.AccessibleDescription = resources.GetString("btnUpdate.AccessibleDescription");
            this.btnUpdate.AccessibleName = resources.GetString("btnUpdate.AccessibleName");
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnUpdate.Anchor")));
            this.btnUpdate.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnUpdate.BackgroundImage")));
            this.btnUpdate.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnUpdate.Dock")));
            this.btnUpdate.Enabled = ((bool)(resources.GetObject("btnUpdate.Enabled")));
            this.btnUpdate.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnUpdate.FlatStyle")));
            this.btnUpdate.Font = ((System.Drawing.Font)(resources.GetObject("btnUpdate.Font")));
            this.btnUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnUpdate.Image")));
            this.btnUpdate.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUpdate.ImageAlign")));
            this.btnUpdate.ImageIndex = ((int)(resources.GetObject("btnUpdate.ImageIndex")));
            this.btnUpdate.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnUpdate.ImeMode")));
            this.btnUpdate.Location = ((System.Drawing.Point)(resources.GetObject("btnUpdate.Location")));
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnUpdate.RightToLeft")));
            this.btnUpdate.Size = ((System.Drawing.Size)(resources.GetObject("btnUpdate.Size")));
            this.btnUpdate.TabIndex = ((int)(resources.GetObject("btnUpdate.TabIndex")));
            this.btnUpdate.Text = resources.GetString("btnUpdate.Text");
            this.btnUpdate.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnUpdate.TextAlign")));
            this.tt.SetToolTip(this.btnUpdate, resources.GetString("btnUpdate.ToolTip"));
            this.btnUpdate.Visible = ((bool)(resources.GetObject("btnUpdate.Visible")));
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.AccessibleDescription = resources.GetString("lblMessage.AccessibleDescription");
            this.lblMessage.AccessibleName = resources.GetString("lblMessage.AccessibleName");
            this.lblMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblMessage.Anchor")));
            this.lblMessage.AutoSize = ((bool)(resources.GetObject("lblMessage.AutoSize")));
            this.lblMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblMessage.Dock")));
            this.lblMessage.Enabled = ((bool)(resources.GetObject("lblMessage.Enabled")));
            this.lblMessage.Font = ((System.Drawing.Font)(resources.GetObject("lblMessage.Font")));
            this.lblMessage.Image = ((System.Drawing.Image)(resources.GetObject("lblMessage.Image")));
            this.lblMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMessage.ImageAlign")));
            this.lblMessage.ImageIndex = ((int)(resources.GetObject("lblMessage.ImageIndex")));
            this.lblMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblMessage.ImeMode")));
            this.lblMessage.Location = ((System.Drawing.Point)(resources.GetObject("lblMessage.Location")));
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblMessage.RightToLeft")));
            this.lblMessage.Size = ((System.Drawing.Size)(resources.GetObject("lblMessage.Size")));
            this.lblMessage.TabIndex = ((int)(resources.GetObject("lblMessage.TabIndex")));
            this.lblMessage.Text = resources.GetString("lblMessage.Text");
            this.lblMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblMessage.TextAlign")));
            this.tt.SetToolTip(this.lblMessage, resources.GetString("lblMessage.ToolTip"));
            this.lblMessage.Visible = ((bool)(resources.GetObject("lblMessage.Visible")));
            // 
            // $this
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ucProjectLinkGB);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ProjectLink2";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ucProjectLinkGB.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		#endregion

		//*****************************************************
		//イベントハンドラー
		//*****************************************************
        #region RadioButton選択変更時のイベント
        private void RadioButtonCheckedChanged(object sender, System.EventArgs e)
        {
            // リソース、シリアライズコード制御使用が True ならばイベントを発生させる
            if (lckResumeBinding.CheckLock() == true)
            {
                // enable  disable  設定
                ControlsEnableSet();

                // 他への通知
                if (DataEdited != null)
                {
                    // Switching options raises CheckedChanged on both radio buttons, one
                    // unchecking and one checking. Listeners can therefore see DataEdited twice
                    // for a single switch, whenever the gate lets both through.
                    DataEdited(this, e);
                }
                
                // リソース、シリアライズコード制御使用解除
                lckResumeBinding.Unlock();
            }
        }
        #endregion

        #region cbAutoUpdate_Click
        /// <summary>
        /// Handlers act only when CheckLock returns true, and then call Unlock. The setters below
        /// wrap their changes in Lock/Unlock, so changes made through them go through the same gate
        /// as user clicks.
        /// </summary>
        private void cbAutoUpdate_Click(object sender, System.EventArgs e)
        {
            // リソース、シリアライズコード制御使用が True ならばイベントを発生させる
            if (lckResumeBinding.CheckLock() == true)
            {
                // 他への通知
                if (DataEdited != null)
                {
                    // DataEdited is raised before the message label is rewritten, so listeners
                    // still see the old status text.
                    DataEdited(this, e);
                }

                // By the time Click is raised the check box has already toggled, so Checked here
                // is the new state.
                if (cbAutoUpdate.Checked)
                {
                    // With auto update on, the message shows blue when no link date has been set
                    // yet. Otherwise it takes the link date's color, so both labels look alike.
                    lblMessage.Text = "***************";
                    // For example, after SetLinkMessage set a date in red, turning auto update on
                    // gives a red message; with no date set it is blue.
                    if (lblLinkDate.Text == "")
                    {
                        lblMessage.ForeColor = Color.Blue;
                    }
                    else
                    {
                        lblMessage.ForeColor = lblLinkDate.ForeColor;
                    }
                }
                else
                {
                    // Turning auto update off only clears the message. The link date label keeps
                    // its text and color.
                    lblMessage.Text = "";
                }

                // リソース、シリアライズコード制御使用解除
                lckResumeBinding.Unlock();
            }
        }
        #endregion

        #region btnUpdate_Click
        /// <summary>
        /// Unlike the other handlers, this one does not consult lckResumeBinding, so the event is
        /// raised on every click.
        /// </summary>
        private void btnUpdate_Click(object sender, System.EventArgs e)
        {
            // 更新ボタン押下を通知する
			if (UpdateButtonClick != null)
			{
				UpdateButtonClick(this, e);
			}
		}
        #endregion

        /// <summary>
        /// Project言語定義ファイルの参照ボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void btnRef_Click(object sender, System.EventArgs e)
		{
			// A new dialog is created for each click, so no folder or filter carries over from one
			// browse to the next.
			OpenFileDialog	ofd = new OpenFileDialog();

			// The filter is set only for GPW and AGPW. Other node types open the dialog with no
			// filter.
			switch ( NodeTypeExUtl.NodeTypeNumberExToNodeType( m_NodeTypeEx ) )
			{
				// The extended node type is first reduced to its basic type, and only that decides
				// the filter.
				case NodeTypeNumber.GP:
                    ofd.Filter		= StringManager.GetString( SMK.DradeVia_Station_Controls_ProjectLink_btnRef_FilterGP);
					break;
				case NodeTypeNumber.AGP:
                    ofd.Filter		= StringManager.GetString(SMK.DradeVia_Station_Controls_ProjectLink_btnRef_FilterAGP);
					break;
				default:
					break;
			}
			// The current path is preselected in the dialog. An empty box opens it without a file
			// name.
			ofd.FileName = this.txtProjectLinkFile.Text;

			// ShowDialog is modal and blocks until the user closes the dialog.
			DialogResult    dr		= ofd.ShowDialog();
			if (dr == DialogResult.OK)
			{
				// The chosen path replaces the box text even if the check below rejects it, so
				// LinkFileName then returns the rejected path.
				txtProjectLinkFile.Text		= ofd.FileName;
                // The path is checked after it is written into the box. Paths longer than 255
                // characters show an error and do not raise PrxFileReference.
                if (txtProjectLinkFile.Text.Length > 255)
                {
                    // For example, a 256-character path shows this error and keeps all 256
                    // characters in the box.
                    MessageManager.ErrorMessage(MMK.PRW_IMPORT, SMK.FILE_OPEN_FAILED_BECAUSE_PATH_TOO_LONG_EX_LIMIT, txtProjectLinkFile.Text);
                    return;
                }
                
				// 定義ファイル参照イベント
				if (PrxFileReference != null)
				{
					// Listeners get empty event arguments and must read LinkFileName for the
					// chosen path.
					PrxFileReference(this, new System.EventArgs());
				}
			}
			ofd.Dispose();
		}

        #region インデックス指定の RadioButton
        /// <summary>
        /// For example, index 1 gives rbOnline, while index 2 or -1 gives null.
        /// </summary>
        public RadioButton this[int index]
        {
			get
			{
				// Returns null for an out-of-range index rather than throwing.
				if( 0 <= index && index < rb.Length )
				{
					return rb[index];
				}
				return null;
			}
		}
        #endregion


        #region ContainRadioButton
        public int ContainRadioButton
		{
			get
			{
				// The array is created with two slots, so this is 2.
				return rb.Length;
			}
		}
        #endregion

        #region SelectedIndex
        public int SelectedIndex
		{
			get
			{
				// The first checked slot wins; with both buttons in one group box at most one is
				// normally checked.
				for( int i=0; i<rb.Length; i++ )
				{
					if( rb[i].Checked )
					{
						return i;
					}
				}
				// Returns -1 when neither option is checked.
				return -1;
			}
			set
			{
                // Out-of-range values are ignored and change nothing. Setting an index that is
                // already checked raises no CheckedChanged.
                lckResumeBinding.Lock();
				if( 0 <= value && value < rb.Length )
				{
					// For example, value 1 checks rbOnline and unchecks rbProjectFile. The setter
					// itself does not call ControlsEnableSet; the layout follows only if the
					// handlers get through the gate.
					rb[value].Checked = true;
				}
                lckResumeBinding.Unlock();
            }
		}
        #endregion

        #region LinkFileName
        public string LinkFileName
		{
			get
			{
				return txtProjectLinkFile.Text;
			}
			set
			{
                lckResumeBinding.Lock();
                // This control attaches no handler to the text box, so writing here raises none of
                // its own events.
                txtProjectLinkFile.Text = value;
                lckResumeBinding.Unlock();
            }
		}
        #endregion

        #region AutoUpdate
        public bool AutoUpdate
		{
			get
			{
				return cbAutoUpdate.Checked; 
			}
			set
			{
                lckResumeBinding.Lock();
                // Setting Checked from code does not raise Click, so cbAutoUpdate_Click does not
                // run and the message label is left unchanged.
                cbAutoUpdate.Checked = value;
                lckResumeBinding.Unlock();
            }
		}
        #endregion

        #region NodeTypeEx
        /// <summary>
        /// Hidden from the property grid and from designer serialization, so the node type has to
        /// be set in code at run time.
        /// </summary>
        [
		System.ComponentModel.Browsable(false),
		System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)
        ]
		public NodeTypeNumberEx NodeTypeEx
		{
			get
			{
				return m_NodeTypeEx;
			}
			set
			{
                // The visible layout depends on the node type, so controls are rearranged right
                // away inside the lock.
                lckResumeBinding.Lock();
                // btnRef_Click also reads this field to choose the file filter.
                m_NodeTypeEx = value;
                
                // ProjectLink領域の設定
                ControlsEnableSet();

                lckResumeBinding.Unlock();
            }
		}
        #endregion

        #region ToolTipActive 
        public bool ToolTipActive
		{
            get { return tt.Active; }
			// Turns all tooltips on this control on or off together.
			set { tt.Active = value; }
		}
        #endregion

        #region MoveFocus
        /// <summary>
        /// The comparison is exact and case-sensitive, so "filename" does nothing.
        /// </summary>
        public void MoveFocus( string szName )
		{
			// "FileName" is the only name recognized. Any other name leaves the focus where it is.
			if( szName == "FileName" )
			{
				// フォーカスの移動
                txtProjectLinkFile.Focus();
			}
		}
        #endregion


        /// <summary>
        /// プロジェクト定義ファイル・リンク状態 文字列と fore色
        /// </summary>
        /// <param name="szMessage">状態文字列</param>
        /// <param name="szLinkDate">年月日</param>
        /// <param name="cForeColor">色</param>
		public void SetLinkMessage(string szMessage, string szLinkDate, Color cForeColor)
		{
			// Both labels get the same color; cbAutoUpdate_Click later copies that color from
			// lblLinkDate to lblMessage.
			lblMessage.Text = szMessage;

            lblLinkDate.Text = szLinkDate;

			lblMessage.ForeColor = cForeColor;

            lblLinkDate.ForeColor = cForeColor;

			// 再表示
			this.UpdateStyles();
			// Update repaints at once instead of waiting for the message loop, so the new status
			// appears even if the caller keeps the UI thread busy.
			this.Update();
		}

        /// <summary>
        /// ラジオボタン
        /// </summary>
        private void InitializeControls()
        {
            // Slot order sets the meaning of SelectedIndex and the indexer: 0 is the
            // definition-file option and 1 is the online option.
            rb[0] = rbProjectFile;
            rb[1] = rbOnline;
        }

        #region TooltipStringの初期化
        private void InitializeToolTip()
        {
            // 更新ボタン
            tt.SetToolTip( this.btnUpdate, StringManager.GetString( SMK.DradeVia_Station_Controls_ProjectLink_btnUpdate_ToolTip ) );

            // 自動更新チェックボックス
            tt.SetToolTip( this.cbAutoUpdate, StringManager.GetString( SMK.DradeVia_Station_Controls_ProjectLink_cbAutoUpdate_ToolTip ) );
        }
        #endregion


        #region StringManagerで言語取得
        /// <summary>
        /// StringManagerで言語取得
        /// </summary>
		private void InitializeString()
		{
            // The label gets the same text as rb[0] because the GP layout shows the label where
            // rb[0] is hidden.
            rb[0].Text = StringManager.GetString( SMK.DradeVia_Station_Controls_ProjectLink_rbFile_Text);
            m_DisplayProjectFilePathLabel.Text = StringManager.GetString(SMK.DradeVia_Station_Controls_ProjectLink_rbFile_Text);

            rb[1].Text = StringManager.GetString( SMK.DradeVia_Station_Controls_ProjectLink_rbOnLine_Text);
            cbAutoUpdate.Text = StringManager.GetString(SMK.DradeVia_Station_Controls_ProjectLink_cbAutoUpdate_Text);
            // The two buttons use general text keys rather than ones specific to this control.
            btnRef.Text = StringManager.GetString( SMK.btnRef_Text );
            btnUpdate.Text = StringManager.GetString(SMK.btnUpdate_Text);
		}
        #endregion
        #region LinkTypeを設定することでコントロールのイネーブルを行う
        /// <summary>
        /// LinkTypeを設定することでコントロールのイネーブルを行う
        /// </summary>
		private void ControlsEnableSet()
		{
			// For GPW only the file path, browse and auto-update controls show, with no choice of
			// option. For AGPW the file controls follow rb[0] and the update button follows rb[1];
			// because this also runs on every option change, they stay in step. Other node types
			// leave the controls as they are.
			switch( NodeTypeExUtl.NodeTypeNumberExToNodeType( m_NodeTypeEx ) )
			{
				// With both option buttons hidden and disabled, this layout offers no choice of
				// link type.
				case NodeTypeNumber.GP:
                    m_DisplayProjectFilePathLabel.Visible = true;
                    rb[0].Enabled = false;
					rb[0].Visible = false;
					cbAutoUpdate.Visible = true;
					cbAutoUpdate.Enabled = true;
					txtProjectLinkFile.Visible = true;
					txtProjectLinkFile.Enabled = true;
					btnRef.Visible = true;
					btnRef.Enabled = true;
					rb[1].Enabled = false;
					rb[1].Visible = false;
					btnUpdate.Enabled = false;
					btnUpdate.Visible = false;
					break;
				case NodeTypeNumber.AGP:
                    // Here the option buttons take over the role of the file path label, so the
                    // label is hidden.
                    m_DisplayProjectFilePathLabel.Visible = false;
                    rb[0].Enabled = true;
					rb[0].Visible = true;
					cbAutoUpdate.Visible = true;
					// While rb[0] is unchecked these stay visible but disabled.
					cbAutoUpdate.Enabled = rb[0].Checked;
					txtProjectLinkFile.Visible = true;
					txtProjectLinkFile.Enabled = rb[0].Checked;
					btnRef.Visible = true;
					btnRef.Enabled = rb[0].Checked;
					rb[1].Enabled = true;
					rb[1].Visible = true;
					btnUpdate.Visible = true;
					// For example, checking rb[1] enables the update button and disables the path
					// box, browse button and check box; checking rb[0] reverses this.
					btnUpdate.Enabled = rb[1].Checked;
					break;
				default:
					break;
			}
		}
		#endregion
        #region IEditOperate メンバ

        /// <summary>
        /// IEditOperate.CanCopy
        /// </summary>
        /// <returns></returns>
        public bool CanCopy()
		{
            // Copy and cut are offered only while the path box has focus and some text is
            // selected. An empty selection gives false.
            if (this.txtProjectLinkFile.Focused == true &&
                this.txtProjectLinkFile.SelectedText != "")
			{
				return true;
			}

			return false;
		}

        /// <summary>
        /// IEditOperate.CanCut
        /// </summary>
        /// <returns></returns>
        public bool CanCut()
		{
			// Cut follows exactly the same condition as copy.
			return this.CanCopy();
		}

        /// <summary>
        /// IEditOperate.CanPaste
        /// </summary>
        /// <returns></returns>
        public bool CanPaste()
		{
			// Focus is checked first, so the clipboard is read only while the path box has focus.
			if (this.txtProjectLinkFile.Focused == true)
			{
				// Paste is offered only while the path box has focus and the clipboard holds text.
				if (CopyManager.CheckClipboard() == ClipDataType.TEXT)
				{
					return true;
				}
			}

			return false;
		}

        /// <summary>
        /// IEditOperate.CanUndo
        /// </summary>
        /// <returns></returns>
        public bool CanUndo()
		{
            // Undo needs focus as well as the box's own undo buffer, so undo stays disabled when
            // focus is elsewhere.
            return (this.txtProjectLinkFile.Focused == true && txtProjectLinkFile.CanUndo == true);
        }
		/// <summary>
		/// Redo is never offered. The Redo method does nothing.
		/// </summary>
		public bool CanRedo() { return false; }

		public void Copy()
		{
			// Each operation checks its own guard again, so a menu call made while focus is
			// elsewhere does nothing.
			if (this.CanCopy() == true)
			{
                this.txtProjectLinkFile.Copy();
			}
		}

		public void Cut()
		{
			// CanCopy is used directly, which gives the same result as CanCut.
			if (this.CanCopy() == true)
			{
                this.txtProjectLinkFile.Cut();
			}
		}

		public void Paste() 
		{
			if (this.CanPaste() == true)
			{
                this.txtProjectLinkFile.Paste();
			}
		}

		public void Undo()
		{
			if (this.CanUndo() == true)
			{
                this.txtProjectLinkFile.Undo();
			}
		}
		/// <summary>
		/// Left empty to match CanRedo, which always returns false.
		/// </summary>
		public void Redo() { }
        #endregion
    }
}
