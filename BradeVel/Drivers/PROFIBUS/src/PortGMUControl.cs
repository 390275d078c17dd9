/*
 * Port settings panel with three numeric fields: slave ID, timeout and retry count. The
 * constructor sets each field's range and links it to a tag-book key of the form "[gmu],name".
 * When saving, DoDataExchange validates and transfers the fields one at a time in a fixed order,
 * stopping with a message box at the first bad value. When loading, it only transfers them.
 * CheckValueBeforeSave holds the shared range rule, and the default button hands off to the base
 * class.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using System.Resources;
using System.Reflection;
using System.Text;


namespace BradeVel.Drivers.PROFIBUS
{
	/// <summary>
	/// ポート設定画面
	/// </summary>
	public class PortGMUControl : DriverControl
	{
		#region UI部品定義
		private System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.NumericUpDown udSlaveID;
		private System.Windows.Forms.Label lbSlaveID;
		private System.Windows.Forms.GroupBox gbPacketTransfer;
		private System.Windows.Forms.NumericUpDown udTimeout;
		private System.Windows.Forms.Label lbTimeout1;
		private System.Windows.Forms.Label lbTimeout;
		private System.Windows.Forms.Label lbRetry;
		private System.Windows.Forms.NumericUpDown udRetry;
		private System.Windows.Forms.Label lbWarning;
		#endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
	
		// default constructor
		public PortGMUControl()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

            // 使用しないコメント部品を無効にする
            ControlShow("lbComment", false);

			// 拡張DriverControlより、NumericUpDown追加
			udSlaveID.Minimum = 0;
			// These bounds are the only source of each field's range: CheckValueBeforeSave and the
			// error text in DoDataExchange read Minimum and Maximum back, so changing them here
			// changes both.
			udSlaveID.Maximum = 125;
			udTimeout.Minimum = 1;
			udTimeout.Maximum = 127;
			udRetry.Minimum = 0;
			udRetry.Maximum = 255;

			// Tagタイトルとタグブック項目名の対応を設定する
			m_TitleTbl[string.Format("[gmu],{0}", "slaveid")] = lbSlaveID.Text;
			m_TitleTbl[string.Format("[gmu],{0}", "timeout")] = lbTimeout.Text;
			m_TitleTbl[string.Format("[gmu],{0}", "retry")] = lbRetry.Text;

			// 拡張DriverControlより、単位追加
			m_FooterTbl[string.Format("[gmu],{0}", "timeout")] = lbTimeout1.Text;

			// コントロールグループの設定
			this.Group = "guiportgmu";
		}

		/// <summary> 
		/// Clean up any resources being used.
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortGMUControl));
			this.bnDefault = new System.Windows.Forms.Button();
			this.udSlaveID = new System.Windows.Forms.NumericUpDown();
			this.lbSlaveID = new System.Windows.Forms.Label();
			this.gbPacketTransfer = new System.Windows.Forms.GroupBox();
			this.lbWarning = new System.Windows.Forms.Label();
			this.udTimeout = new System.Windows.Forms.NumericUpDown();
			this.lbTimeout1 = new System.Windows.Forms.Label();
			this.lbTimeout = new System.Windows.Forms.Label();
			this.lbRetry = new System.Windows.Forms.Label();
			this.udRetry = new System.Windows.Forms.NumericUpDown();
			((System.ComponentModel.ISupportInitialize)(this.udSlaveID)).BeginInit();
			this.gbPacketTransfer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udRetry)).BeginInit();
			this.SuspendLayout();
			// 
			// bnDefault
			// 
			this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
			this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
			this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
			this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
			this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
			this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
			this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
			this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
			this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
			this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
			this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
			this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
			this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
			this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
			this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
			this.bnDefault.Text = resources.GetString("bnDefault.Text");
			this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
			this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
			this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
			// 
			// udSlaveID
			// 
			this.udSlaveID.AccessibleDescription = resources.GetString("udSlaveID.AccessibleDescription");
			this.udSlaveID.AccessibleName = resources.GetString("udSlaveID.AccessibleName");
			this.udSlaveID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udSlaveID.Anchor")));
			this.udSlaveID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udSlaveID.Dock")));
			this.udSlaveID.Enabled = ((bool)(resources.GetObject("udSlaveID.Enabled")));
			this.udSlaveID.Font = ((System.Drawing.Font)(resources.GetObject("udSlaveID.Font")));
			this.udSlaveID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udSlaveID.ImeMode")));
			this.udSlaveID.Location = ((System.Drawing.Point)(resources.GetObject("udSlaveID.Location")));
			this.udSlaveID.Name = "udSlaveID";
			this.udSlaveID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udSlaveID.RightToLeft")));
			this.udSlaveID.Size = ((System.Drawing.Size)(resources.GetObject("udSlaveID.Size")));
			this.udSlaveID.TabIndex = ((int)(resources.GetObject("udSlaveID.TabIndex")));
			this.udSlaveID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udSlaveID.TextAlign")));
			this.udSlaveID.ThousandsSeparator = ((bool)(resources.GetObject("udSlaveID.ThousandsSeparator")));
			this.udSlaveID.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udSlaveID.UpDownAlign")));
			this.udSlaveID.Visible = ((bool)(resources.GetObject("udSlaveID.Visible")));
			// 
			// lbSlaveID
			// 
			this.lbSlaveID.AccessibleDescription = resources.GetString("lbSlaveID.AccessibleDescription");
			this.lbSlaveID.AccessibleName = resources.GetString("lbSlaveID.AccessibleName");
			this.lbSlaveID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSlaveID.Anchor")));
			this.lbSlaveID.AutoSize = ((bool)(resources.GetObject("lbSlaveID.AutoSize")));
			this.lbSlaveID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSlaveID.Dock")));
			this.lbSlaveID.Enabled = ((bool)(resources.GetObject("lbSlaveID.Enabled")));
			this.lbSlaveID.Font = ((System.Drawing.Font)(resources.GetObject("lbSlaveID.Font")));
			this.lbSlaveID.Image = ((System.Drawing.Image)(resources.GetObject("lbSlaveID.Image")));
			this.lbSlaveID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveID.ImageAlign")));
			this.lbSlaveID.ImageIndex = ((int)(resources.GetObject("lbSlaveID.ImageIndex")));
			this.lbSlaveID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSlaveID.ImeMode")));
			this.lbSlaveID.Location = ((System.Drawing.Point)(resources.GetObject("lbSlaveID.Location")));
			this.lbSlaveID.Name = "lbSlaveID";
			this.lbSlaveID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSlaveID.RightToLeft")));
			this.lbSlaveID.Size = ((System.Drawing.Size)(resources.GetObject("lbSlaveID.Size")));
			this.lbSlaveID.TabIndex = ((int)(resources.GetObject("lbSlaveID.TabIndex")));
			this.lbSlaveID.Text = resources.GetString("lbSlaveID.Text");
			this.lbSlaveID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveID.TextAlign")));
			this.lbSlaveID.Visible = ((bool)(resources.GetObject("lbSlaveID.Visible")));
			// 
			// gbPacketTransfer
			// 
			this.gbPacketTransfer.AccessibleDescription = resources.GetString("gbPacketTransfer.AccessibleDescription");
			this.gbPacketTransfer.AccessibleName = resources.GetString("gbPacketTransfer.AccessibleName");
			this.gbPacketTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbPacketTransfer.Anchor")));
			this.gbPacketTransfer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbPacketTransfer.BackgroundImage")));
			this.gbPacketTransfer.Controls.Add(this.lbWarning);
			this.gbPacketTransfer.Controls.Add(this.udTimeout);
			this.gbPacketTransfer.Controls.Add(this.lbTimeout1);
			this.gbPacketTransfer.Controls.Add(this.lbTimeout);
			this.gbPacketTransfer.Controls.Add(this.lbRetry);
			this.gbPacketTransfer.Controls.Add(this.udRetry);
			this.gbPacketTransfer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbPacketTransfer.Dock")));
			this.gbPacketTransfer.Enabled = ((bool)(resources.GetObject("gbPacketTransfer.Enabled")));
			this.gbPacketTransfer.Font = ((System.Drawing.Font)(resources.GetObject("gbPacketTransfer.Font")));
			this.gbPacketTransfer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbPacketTransfer.ImeMode")));
			this.gbPacketTransfer.Location = ((System.Drawing.Point)(resources.GetObject("gbPacketTransfer.Location")));
			this.gbPacketTransfer.Name = "gbPacketTransfer";
			this.gbPacketTransfer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbPacketTransfer.RightToLeft")));
			this.gbPacketTransfer.Size = ((System.Drawing.Size)(resources.GetObject("gbPacketTransfer.Size")));
			this.gbPacketTransfer.TabIndex = ((int)(resources.GetObject("gbPacketTransfer.TabIndex")));
			this.gbPacketTransfer.TabStop = false;
			this.gbPacketTransfer.Text = resources.GetString("gbPacketTransfer.Text");
			this.gbPacketTransfer.Visible = ((bool)(resources.GetObject("gbPacketTransfer.Visible")));
			// 
			// lbWarning
			// 
			this.lbWarning.AccessibleDescription = resources.GetString("lbWarning.AccessibleDescription");
			this.lbWarning.AccessibleName = resources.GetString("lbWarning.AccessibleName");
			this.lbWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWarning.Anchor")));
			this.lbWarning.AutoSize = ((bool)(resources.GetObject("lbWarning.AutoSize")));
			this.lbWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWarning.Dock")));
			this.lbWarning.Enabled = ((bool)(resources.GetObject("lbWarning.Enabled")));
			this.lbWarning.Font = ((System.Drawing.Font)(resources.GetObject("lbWarning.Font")));
			this.lbWarning.Image = ((System.Drawing.Image)(resources.GetObject("lbWarning.Image")));
			this.lbWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWarning.ImageAlign")));
			this.lbWarning.ImageIndex = ((int)(resources.GetObject("lbWarning.ImageIndex")));
			this.lbWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWarning.ImeMode")));
			this.lbWarning.Location = ((System.Drawing.Point)(resources.GetObject("lbWarning.Location")));
			this.lbWarning.Name = "lbWarning";
			this.lbWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWarning.RightToLeft")));
			this.lbWarning.Size = ((System.Drawing.Size)(resources.GetObject("lbWarning.Size")));
			this.lbWarning.TabIndex = ((int)(resources.GetObject("lbWarning.TabIndex")));
			this.lbWarning.Text = resources.GetString("lbWarning.Text");
			this.lbWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWarning.TextAlign")));
			this.lbWarning.Visible = ((bool)(resources.GetObject("lbWarning.Visible")));
			// 
			// udTimeout
			// 
			this.udTimeout.AccessibleDescription = resources.GetString("udTimeout.AccessibleDescription");
			this.udTimeout.AccessibleName = resources.GetString("udTimeout.AccessibleName");
			this.udTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udTimeout.Anchor")));
			this.udTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udTimeout.Dock")));
			this.udTimeout.Enabled = ((bool)(resources.GetObject("udTimeout.Enabled")));
			this.udTimeout.Font = ((System.Drawing.Font)(resources.GetObject("udTimeout.Font")));
			this.udTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udTimeout.ImeMode")));
			this.udTimeout.Location = ((System.Drawing.Point)(resources.GetObject("udTimeout.Location")));
			this.udTimeout.Name = "udTimeout";
			this.udTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udTimeout.RightToLeft")));
			this.udTimeout.Size = ((System.Drawing.Size)(resources.GetObject("udTimeout.Size")));
			this.udTimeout.TabIndex = ((int)(resources.GetObject("udTimeout.TabIndex")));
			this.udTimeout.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udTimeout.TextAlign")));
			this.udTimeout.ThousandsSeparator = ((bool)(resources.GetObject("udTimeout.ThousandsSeparator")));
			this.udTimeout.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udTimeout.UpDownAlign")));
			this.udTimeout.Visible = ((bool)(resources.GetObject("udTimeout.Visible")));
			// 
			// lbTimeout1
			// 
			this.lbTimeout1.AccessibleDescription = resources.GetString("lbTimeout1.AccessibleDescription");
			this.lbTimeout1.AccessibleName = resources.GetString("lbTimeout1.AccessibleName");
			this.lbTimeout1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTimeout1.Anchor")));
			this.lbTimeout1.AutoSize = ((bool)(resources.GetObject("lbTimeout1.AutoSize")));
			this.lbTimeout1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTimeout1.Dock")));
			this.lbTimeout1.Enabled = ((bool)(resources.GetObject("lbTimeout1.Enabled")));
			this.lbTimeout1.Font = ((System.Drawing.Font)(resources.GetObject("lbTimeout1.Font")));
			this.lbTimeout1.Image = ((System.Drawing.Image)(resources.GetObject("lbTimeout1.Image")));
			this.lbTimeout1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTimeout1.ImageAlign")));
			this.lbTimeout1.ImageIndex = ((int)(resources.GetObject("lbTimeout1.ImageIndex")));
			this.lbTimeout1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTimeout1.ImeMode")));
			this.lbTimeout1.Location = ((System.Drawing.Point)(resources.GetObject("lbTimeout1.Location")));
			this.lbTimeout1.Name = "lbTimeout1";
			this.lbTimeout1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTimeout1.RightToLeft")));
			this.lbTimeout1.Size = ((System.Drawing.Size)(resources.GetObject("lbTimeout1.Size")));
			this.lbTimeout1.TabIndex = ((int)(resources.GetObject("lbTimeout1.TabIndex")));
			this.lbTimeout1.Text = resources.GetString("lbTimeout1.Text");
			this.lbTimeout1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTimeout1.TextAlign")));
			this.lbTimeout1.Visible = ((bool)(resources.GetObject("lbTimeout1.Visible")));
			// 
			// lbTimeout
			// 
			this.lbTimeout.AccessibleDescription = resources.GetString("lbTimeout.AccessibleDescription");
			this.lbTimeout.AccessibleName = resources.GetString("lbTimeout.AccessibleName");
			this.lbTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTimeout.Anchor")));
			this.lbTimeout.AutoSize = ((bool)(resources.GetObject("lbTimeout.AutoSize")));
			this.lbTimeout.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTimeout.Dock")));
			this.lbTimeout.Enabled = ((bool)(resources.GetObject("lbTimeout.Enabled")));
			this.lbTimeout.Font = ((System.Drawing.Font)(resources.GetObject("lbTimeout.Font")));
			this.lbTimeout.Image = ((System.Drawing.Image)(resources.GetObject("lbTimeout.Image")));
			this.lbTimeout.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTimeout.ImageAlign")));
			this.lbTimeout.ImageIndex = ((int)(resources.GetObject("lbTimeout.ImageIndex")));
			this.lbTimeout.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTimeout.ImeMode")));
			this.lbTimeout.Location = ((System.Drawing.Point)(resources.GetObject("lbTimeout.Location")));
			this.lbTimeout.Name = "lbTimeout";
			this.lbTimeout.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTimeout.RightToLeft")));
			this.lbTimeout.Size = ((System.Drawing.Size)(resources.GetObject("lbTimeout.Size")));
			this.lbTimeout.TabIndex = ((int)(resources.GetObject("lbTimeout.TabIndex")));
			this.lbTimeout.Text = resources.GetString("lbTimeout.Text");
			this.lbTimeout.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTimeout.TextAlign")));
			this.lbTimeout.Visible = ((bool)(resources.GetObject("lbTimeout.Visible")));
			// 
			// lbRetry
			// 
			this.lbRetry.AccessibleDescription = resources.GetString("lbRetry.AccessibleDescription");
			this.lbRetry.AccessibleName = resources.GetString("lbRetry.AccessibleName");
			this.lbRetry.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbRetry.Anchor")));
			this.lbRetry.AutoSize = ((bool)(resources.GetObject("lbRetry.AutoSize")));
			this.lbRetry.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbRetry.Dock")));
			this.lbRetry.Enabled = ((bool)(resources.GetObject("lbRetry.Enabled")));
			this.lbRetry.Font = ((System.Drawing.Font)(resources.GetObject("lbRetry.Font")));
			this.lbRetry.Image = ((System.Drawing.Image)(resources.GetObject("lbRetry.Image")));
			this.lbRetry.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRetry.ImageAlign")));
			this.lbRetry.ImageIndex = ((int)(resources.GetObject("lbRetry.ImageIndex")));
			this.lbRetry.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbRetry.ImeMode")));
			this.lbRetry.Location = ((System.Drawing.Point)(resources.GetObject("lbRetry.Location")));
			this.lbRetry.Name = "lbRetry";
			this.lbRetry.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbRetry.RightToLeft")));
			this.lbRetry.Size = ((System.Drawing.Size)(resources.GetObject("lbRetry.Size")));
			this.lbRetry.TabIndex = ((int)(resources.GetObject("lbRetry.TabIndex")));
			this.lbRetry.Text = resources.GetString("lbRetry.Text");
			this.lbRetry.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRetry.TextAlign")));
			this.lbRetry.Visible = ((bool)(resources.GetObject("lbRetry.Visible")));
			// 
			// udRetry
			// 
			this.udRetry.AccessibleDescription = resources.GetString("udRetry.AccessibleDescription");
			this.udRetry.AccessibleName = resources.GetString("udRetry.AccessibleName");
			this.udRetry.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udRetry.Anchor")));
			this.udRetry.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udRetry.Dock")));
			this.udRetry.Enabled = ((bool)(resources.GetObject("udRetry.Enabled")));
			this.udRetry.Font = ((System.Drawing.Font)(resources.GetObject("udRetry.Font")));
			this.udRetry.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udRetry.ImeMode")));
			this.udRetry.Location = ((System.Drawing.Point)(resources.GetObject("udRetry.Location")));
			this.udRetry.Name = "udRetry";
			this.udRetry.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udRetry.RightToLeft")));
			this.udRetry.Size = ((System.Drawing.Size)(resources.GetObject("udRetry.Size")));
			this.udRetry.TabIndex = ((int)(resources.GetObject("udRetry.TabIndex")));
			this.udRetry.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udRetry.TextAlign")));
			this.udRetry.ThousandsSeparator = ((bool)(resources.GetObject("udRetry.ThousandsSeparator")));
			this.udRetry.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udRetry.UpDownAlign")));
			this.udRetry.Visible = ((bool)(resources.GetObject("udRetry.Visible")));
			// 
			// PortGMUControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.gbPacketTransfer);
			this.Controls.Add(this.udSlaveID);
			this.Controls.Add(this.lbSlaveID);
			this.Controls.Add(this.bnDefault);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortGMUControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.udSlaveID)).EndInit();
			this.gbPacketTransfer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udRetry)).EndInit();
			this.ResumeLayout(false);

		}

		#region DoDataExchangeメソッド定義
		/// <summary>
		/// データ交換
		/// </summary>
		/// <param name="bSave">データ交換の方向．trueの場合、GUIがコントロールからタグブックへ保存</param>
		public override uint DoDataExchange(bool bSave)
		{
			string strSlaveBaseName;
			System.Resources.ResourceManager resources;
			string SlaveString;
			string strTimeOutBaseName;
			System.Resources.ResourceManager resources1;
			string TimeOutString;
			string strRetryBaseName;
			System.Resources.ResourceManager resources2;
			string RetryString;
			// 入力された値が、デバイスタイプの範囲内かをチェック
			if (bSave && !CheckValueBeforeSave(udSlaveID))
			{
				// Error text comes from the "<namespace>.String" resource set in the executing
				// assembly, and the range is appended, so the slave ID message reads as the
				// SlaveIDError text followed by " 0-125", titled with the Name resource.
				strSlaveBaseName = string.Format("{0}.String", base.GetType().Namespace);
				resources = new System.Resources.ResourceManager(strSlaveBaseName, System.Reflection.Assembly.GetExecutingAssembly());
				SlaveString = resources.GetString("SlaveIDError");
				object[] msgParts = new object[] { SlaveString, " ", udSlaveID.Minimum, "-", udSlaveID.Maximum };
				MessageBox.Show(string.Concat(msgParts), resources.GetString("Name"));
				udSlaveID.Focus();
				// Returns non-zero at the first failing field; fields earlier in the order have
				// already been exchanged and later ones are left untouched.
				return 65535;
			}
			// Each field is checked and then exchanged before the next one, in the order slave ID,
			// timeout, retry; when bSave is false, every check is skipped.
			DDX_Text(bSave, udSlaveID, string.Format("[gmu],{0}", "slaveid")); // スレーブID
			if (bSave && !CheckValueBeforeSave(udTimeout))
			{
				strTimeOutBaseName = string.Format("{0}.String", base.GetType().Namespace);
				resources1 = new System.Resources.ResourceManager(strTimeOutBaseName, System.Reflection.Assembly.GetExecutingAssembly());
				TimeOutString = resources1.GetString("TimeOutRangeError");
				object[] msgParts = new object[] { TimeOutString, " ", udTimeout.Minimum, "-", udTimeout.Maximum };
				MessageBox.Show(string.Concat(msgParts), resources1.GetString("Name"));
				udTimeout.Focus();
				return 65535;
			}
			DDX_Text(bSave, udTimeout, string.Format("[gmu],{0}", "timeout")); // タイムアウト
			if (bSave && !CheckValueBeforeSave(udRetry))
			{
				strRetryBaseName = string.Format("{0}.String", base.GetType().Namespace);
				resources2 = new System.Resources.ResourceManager(strRetryBaseName, System.Reflection.Assembly.GetExecutingAssembly());
				RetryString = resources2.GetString("RetryRangeError");
				object[] msgParts = new object[] { RetryString, " ", udRetry.Minimum, "-", udRetry.Maximum };
				MessageBox.Show(string.Concat(msgParts), resources2.GetString("Name"));
				udRetry.Focus();
				return 65535;
			}
			DDX_Text(bSave, udRetry, string.Format("[gmu],{0}", "retry")); // リトライ回数

			// Zero is reached only after all three fields have been exchanged.
			return 0;
		}
		#endregion

		#region イベントハンドラ定義
		// ボタンイベントハンドラ
		// 初期値ボタン押下時
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			// Passes true to the base class reset; no range check runs here.
			SetDefaultValue(true);
		}
		#endregion

		#region チェック用メソッド
		/// <summary>
		/// 値妥当性チェック
		/// </summary>
		/// <param name="udCheckItem">Check対象のNumericUpDown</param>
		/// <returns>true:変換成功/false:変換失敗</returns>
		private bool CheckValueBeforeSave(System.Windows.Forms.NumericUpDown udCheckItem)
		{
			uint val = 0;

			// Convert.ToUInt16 throws on empty, non-numeric, negative or over-65535 text, such as
			// "abc" or "-1", and any such exception makes the result false.
			try
			{
				// 文字列が数字以外であれば、変換時にExceptionが発生する
				val = Convert.ToUInt16(udCheckItem.Text);
			}
			catch (System.Exception)
			{
				return false;
			}

			// 変換後、値が以下の場合は、例外
			//  ・変換後の値が、デバイスの取りうる最小値未満
			//  ・変換後の値が、デバイスの取りうる最大値超
			if (val < udCheckItem.Minimum
				|| udCheckItem.Maximum < val
				|| udCheckItem.Value < udCheckItem.Minimum
				|| udCheckItem.Maximum < udCheckItem.Value)
			{
				return false;
			}

			return true;
		}
		#endregion
	}
}
