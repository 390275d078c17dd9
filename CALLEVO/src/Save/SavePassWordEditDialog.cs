/*
 * A modal password dialog that compares the typed current password with PassWord, then the new
 * password with its confirmation. The caller sets PassWord, and optionally IsNew, before showing
 * the dialog. On a mismatch it shows a message and stays open; on success it stores the new text
 * in PassWord and closes with OK. Cancel closes through the button's DialogResult.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ObsaTia.Class;
using APSTEnv;

namespace CALLEVO.Save
{
	/// <summary>
	/// Dialog that checks the typed current password against PassWord and the new one against its
	/// confirmation, then hands the new password back through PassWord.
	/// </summary>
	public class SavePassWordEditDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Changed only through IsNew; when true, the current-password label and box are disabled.
		/// </summary>
		private bool m_isNewFlag = false;

		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblNowPassWord;
		private System.Windows.Forms.TextBox txtNowPassWord;
		private System.Windows.Forms.Label lblNewPassWord;
		private System.Windows.Forms.TextBox txtNewPassWord;
		private System.Windows.Forms.Label lblSurePassWord;
		private System.Windows.Forms.TextBox txtSurePassWord;
		private System.Windows.Forms.Button btnChange;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// 設計工具所需的變數。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Holds the caller's password on entry and the accepted new one after OK; it starts empty,
		/// so if PassWord is never set it matches an empty current box.
		/// </summary>
		private string m_szPassWord = "";

		public SavePassWordEditDialog()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();
			// Must follow InitializeComponent, or the resource texts set there would overwrite
			// these strings.
			InitializeString();
		}

		/// <summary>
		/// 清除任何使用中的資源。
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

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SavePassWordEditDialog));
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblNowPassWord = new System.Windows.Forms.Label();
			this.txtNowPassWord = new System.Windows.Forms.TextBox();
			this.lblNewPassWord = new System.Windows.Forms.Label();
			this.txtNewPassWord = new System.Windows.Forms.TextBox();
			this.lblSurePassWord = new System.Windows.Forms.Label();
			this.txtSurePassWord = new System.Windows.Forms.TextBox();
			this.btnChange = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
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
			// 
			// lblNowPassWord
			// 
			this.lblNowPassWord.AccessibleDescription = ((string)(resources.GetObject("lblNowPassWord.AccessibleDescription")));
			this.lblNowPassWord.AccessibleName = ((string)(resources.GetObject("lblNowPassWord.AccessibleName")));
			this.lblNowPassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNowPassWord.Anchor")));
			this.lblNowPassWord.AutoSize = ((bool)(resources.GetObject("lblNowPassWord.AutoSize")));
			this.lblNowPassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNowPassWord.Dock")));
			this.lblNowPassWord.Enabled = ((bool)(resources.GetObject("lblNowPassWord.Enabled")));
			this.lblNowPassWord.Font = ((System.Drawing.Font)(resources.GetObject("lblNowPassWord.Font")));
			this.lblNowPassWord.Image = ((System.Drawing.Image)(resources.GetObject("lblNowPassWord.Image")));
			this.lblNowPassWord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNowPassWord.ImageAlign")));
			this.lblNowPassWord.ImageIndex = ((int)(resources.GetObject("lblNowPassWord.ImageIndex")));
			this.lblNowPassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNowPassWord.ImeMode")));
			this.lblNowPassWord.Location = ((System.Drawing.Point)(resources.GetObject("lblNowPassWord.Location")));
			this.lblNowPassWord.Name = "lblNowPassWord";
			this.lblNowPassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNowPassWord.RightToLeft")));
			this.lblNowPassWord.Size = ((System.Drawing.Size)(resources.GetObject("lblNowPassWord.Size")));
			this.lblNowPassWord.TabIndex = ((int)(resources.GetObject("lblNowPassWord.TabIndex")));
			this.lblNowPassWord.Text = resources.GetString("lblNowPassWord.Text");
			this.lblNowPassWord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNowPassWord.TextAlign")));
			this.lblNowPassWord.Visible = ((bool)(resources.GetObject("lblNowPassWord.Visible")));
			// 
			// txtNowPassWord
			// 
			this.txtNowPassWord.AccessibleDescription = ((string)(resources.GetObject("txtNowPassWord.AccessibleDescription")));
			this.txtNowPassWord.AccessibleName = ((string)(resources.GetObject("txtNowPassWord.AccessibleName")));
			this.txtNowPassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtNowPassWord.Anchor")));
			this.txtNowPassWord.AutoSize = ((bool)(resources.GetObject("txtNowPassWord.AutoSize")));
			this.txtNowPassWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtNowPassWord.BackgroundImage")));
			this.txtNowPassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtNowPassWord.Dock")));
			this.txtNowPassWord.Enabled = ((bool)(resources.GetObject("txtNowPassWord.Enabled")));
			this.txtNowPassWord.Font = ((System.Drawing.Font)(resources.GetObject("txtNowPassWord.Font")));
			this.txtNowPassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtNowPassWord.ImeMode")));
			this.txtNowPassWord.Location = ((System.Drawing.Point)(resources.GetObject("txtNowPassWord.Location")));
			this.txtNowPassWord.MaxLength = ((int)(resources.GetObject("txtNowPassWord.MaxLength")));
			this.txtNowPassWord.Multiline = ((bool)(resources.GetObject("txtNowPassWord.Multiline")));
			this.txtNowPassWord.Name = "txtNowPassWord";
			this.txtNowPassWord.PasswordChar = ((char)(resources.GetObject("txtNowPassWord.PasswordChar")));
			this.txtNowPassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtNowPassWord.RightToLeft")));
			this.txtNowPassWord.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtNowPassWord.ScrollBars")));
			this.txtNowPassWord.Size = ((System.Drawing.Size)(resources.GetObject("txtNowPassWord.Size")));
			this.txtNowPassWord.TabIndex = ((int)(resources.GetObject("txtNowPassWord.TabIndex")));
			this.txtNowPassWord.Text = resources.GetString("txtNowPassWord.Text");
			this.txtNowPassWord.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtNowPassWord.TextAlign")));
			this.txtNowPassWord.Visible = ((bool)(resources.GetObject("txtNowPassWord.Visible")));
			this.txtNowPassWord.WordWrap = ((bool)(resources.GetObject("txtNowPassWord.WordWrap")));
			// 
			// lblNewPassWord
			// 
			this.lblNewPassWord.AccessibleDescription = ((string)(resources.GetObject("lblNewPassWord.AccessibleDescription")));
			this.lblNewPassWord.AccessibleName = ((string)(resources.GetObject("lblNewPassWord.AccessibleName")));
			this.lblNewPassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNewPassWord.Anchor")));
			this.lblNewPassWord.AutoSize = ((bool)(resources.GetObject("lblNewPassWord.AutoSize")));
			this.lblNewPassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNewPassWord.Dock")));
			this.lblNewPassWord.Enabled = ((bool)(resources.GetObject("lblNewPassWord.Enabled")));
			this.lblNewPassWord.Font = ((System.Drawing.Font)(resources.GetObject("lblNewPassWord.Font")));
			this.lblNewPassWord.Image = ((System.Drawing.Image)(resources.GetObject("lblNewPassWord.Image")));
			this.lblNewPassWord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNewPassWord.ImageAlign")));
			this.lblNewPassWord.ImageIndex = ((int)(resources.GetObject("lblNewPassWord.ImageIndex")));
			this.lblNewPassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNewPassWord.ImeMode")));
			this.lblNewPassWord.Location = ((System.Drawing.Point)(resources.GetObject("lblNewPassWord.Location")));
			this.lblNewPassWord.Name = "lblNewPassWord";
			this.lblNewPassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNewPassWord.RightToLeft")));
			this.lblNewPassWord.Size = ((System.Drawing.Size)(resources.GetObject("lblNewPassWord.Size")));
			this.lblNewPassWord.TabIndex = ((int)(resources.GetObject("lblNewPassWord.TabIndex")));
			this.lblNewPassWord.Text = resources.GetString("lblNewPassWord.Text");
			this.lblNewPassWord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNewPassWord.TextAlign")));
			this.lblNewPassWord.Visible = ((bool)(resources.GetObject("lblNewPassWord.Visible")));
			// 
			// txtNewPassWord
			// 
			this.txtNewPassWord.AccessibleDescription = ((string)(resources.GetObject("txtNewPassWord.AccessibleDescription")));
			this.txtNewPassWord.AccessibleName = ((string)(resources.GetObject("txtNewPassWord.AccessibleName")));
			this.txtNewPassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtNewPassWord.Anchor")));
			this.txtNewPassWord.AutoSize = ((bool)(resources.GetObject("txtNewPassWord.AutoSize")));
			this.txtNewPassWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtNewPassWord.BackgroundImage")));
			this.txtNewPassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtNewPassWord.Dock")));
			this.txtNewPassWord.Enabled = ((bool)(resources.GetObject("txtNewPassWord.Enabled")));
			this.txtNewPassWord.Font = ((System.Drawing.Font)(resources.GetObject("txtNewPassWord.Font")));
			this.txtNewPassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtNewPassWord.ImeMode")));
			this.txtNewPassWord.Location = ((System.Drawing.Point)(resources.GetObject("txtNewPassWord.Location")));
			this.txtNewPassWord.MaxLength = ((int)(resources.GetObject("txtNewPassWord.MaxLength")));
			this.txtNewPassWord.Multiline = ((bool)(resources.GetObject("txtNewPassWord.Multiline")));
			this.txtNewPassWord.Name = "txtNewPassWord";
			this.txtNewPassWord.PasswordChar = ((char)(resources.GetObject("txtNewPassWord.PasswordChar")));
			this.txtNewPassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtNewPassWord.RightToLeft")));
			this.txtNewPassWord.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtNewPassWord.ScrollBars")));
			this.txtNewPassWord.Size = ((System.Drawing.Size)(resources.GetObject("txtNewPassWord.Size")));
			this.txtNewPassWord.TabIndex = ((int)(resources.GetObject("txtNewPassWord.TabIndex")));
			this.txtNewPassWord.Text = resources.GetString("txtNewPassWord.Text");
			this.txtNewPassWord.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtNewPassWord.TextAlign")));
			this.txtNewPassWord.Visible = ((bool)(resources.GetObject("txtNewPassWord.Visible")));
			this.txtNewPassWord.WordWrap = ((bool)(resources.GetObject("txtNewPassWord.WordWrap")));
			// 
			// lblSurePassWord
			// 
			this.lblSurePassWord.AccessibleDescription = ((string)(resources.GetObject("lblSurePassWord.AccessibleDescription")));
			this.lblSurePassWord.AccessibleName = ((string)(resources.GetObject("lblSurePassWord.AccessibleName")));
			this.lblSurePassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSurePassWord.Anchor")));
			this.lblSurePassWord.AutoSize = ((bool)(resources.GetObject("lblSurePassWord.AutoSize")));
			this.lblSurePassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSurePassWord.Dock")));
			this.lblSurePassWord.Enabled = ((bool)(resources.GetObject("lblSurePassWord.Enabled")));
			this.lblSurePassWord.Font = ((System.Drawing.Font)(resources.GetObject("lblSurePassWord.Font")));
			this.lblSurePassWord.Image = ((System.Drawing.Image)(resources.GetObject("lblSurePassWord.Image")));
			this.lblSurePassWord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSurePassWord.ImageAlign")));
			this.lblSurePassWord.ImageIndex = ((int)(resources.GetObject("lblSurePassWord.ImageIndex")));
			this.lblSurePassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSurePassWord.ImeMode")));
			this.lblSurePassWord.Location = ((System.Drawing.Point)(resources.GetObject("lblSurePassWord.Location")));
			this.lblSurePassWord.Name = "lblSurePassWord";
			this.lblSurePassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSurePassWord.RightToLeft")));
			this.lblSurePassWord.Size = ((System.Drawing.Size)(resources.GetObject("lblSurePassWord.Size")));
			this.lblSurePassWord.TabIndex = ((int)(resources.GetObject("lblSurePassWord.TabIndex")));
			this.lblSurePassWord.Text = resources.GetString("lblSurePassWord.Text");
			this.lblSurePassWord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSurePassWord.TextAlign")));
			this.lblSurePassWord.Visible = ((bool)(resources.GetObject("lblSurePassWord.Visible")));
			// 
			// txtSurePassWord
			// 
			this.txtSurePassWord.AccessibleDescription = ((string)(resources.GetObject("txtSurePassWord.AccessibleDescription")));
			this.txtSurePassWord.AccessibleName = ((string)(resources.GetObject("txtSurePassWord.AccessibleName")));
			this.txtSurePassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSurePassWord.Anchor")));
			this.txtSurePassWord.AutoSize = ((bool)(resources.GetObject("txtSurePassWord.AutoSize")));
			this.txtSurePassWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSurePassWord.BackgroundImage")));
			this.txtSurePassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSurePassWord.Dock")));
			this.txtSurePassWord.Enabled = ((bool)(resources.GetObject("txtSurePassWord.Enabled")));
			this.txtSurePassWord.Font = ((System.Drawing.Font)(resources.GetObject("txtSurePassWord.Font")));
			this.txtSurePassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSurePassWord.ImeMode")));
			this.txtSurePassWord.Location = ((System.Drawing.Point)(resources.GetObject("txtSurePassWord.Location")));
			this.txtSurePassWord.MaxLength = ((int)(resources.GetObject("txtSurePassWord.MaxLength")));
			this.txtSurePassWord.Multiline = ((bool)(resources.GetObject("txtSurePassWord.Multiline")));
			this.txtSurePassWord.Name = "txtSurePassWord";
			this.txtSurePassWord.PasswordChar = ((char)(resources.GetObject("txtSurePassWord.PasswordChar")));
			this.txtSurePassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSurePassWord.RightToLeft")));
			this.txtSurePassWord.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSurePassWord.ScrollBars")));
			this.txtSurePassWord.Size = ((System.Drawing.Size)(resources.GetObject("txtSurePassWord.Size")));
			this.txtSurePassWord.TabIndex = ((int)(resources.GetObject("txtSurePassWord.TabIndex")));
			this.txtSurePassWord.Text = resources.GetString("txtSurePassWord.Text");
			this.txtSurePassWord.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSurePassWord.TextAlign")));
			this.txtSurePassWord.Visible = ((bool)(resources.GetObject("txtSurePassWord.Visible")));
			this.txtSurePassWord.WordWrap = ((bool)(resources.GetObject("txtSurePassWord.WordWrap")));
			// 
			// btnChange
			// 
			this.btnChange.AccessibleDescription = ((string)(resources.GetObject("btnChange.AccessibleDescription")));
			this.btnChange.AccessibleName = ((string)(resources.GetObject("btnChange.AccessibleName")));
			this.btnChange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnChange.Anchor")));
			this.btnChange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnChange.BackgroundImage")));
			this.btnChange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnChange.Dock")));
			this.btnChange.Enabled = ((bool)(resources.GetObject("btnChange.Enabled")));
			this.btnChange.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnChange.FlatStyle")));
			this.btnChange.Font = ((System.Drawing.Font)(resources.GetObject("btnChange.Font")));
			this.btnChange.Image = ((System.Drawing.Image)(resources.GetObject("btnChange.Image")));
			this.btnChange.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChange.ImageAlign")));
			this.btnChange.ImageIndex = ((int)(resources.GetObject("btnChange.ImageIndex")));
			this.btnChange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnChange.ImeMode")));
			this.btnChange.Location = ((System.Drawing.Point)(resources.GetObject("btnChange.Location")));
			this.btnChange.Name = "btnChange";
			this.btnChange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnChange.RightToLeft")));
			this.btnChange.Size = ((System.Drawing.Size)(resources.GetObject("btnChange.Size")));
			this.btnChange.TabIndex = ((int)(resources.GetObject("btnChange.TabIndex")));
			this.btnChange.Text = resources.GetString("btnChange.Text");
			this.btnChange.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnChange.TextAlign")));
			this.btnChange.Visible = ((bool)(resources.GetObject("btnChange.Visible")));
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = ((string)(resources.GetObject("btnCancel.AccessibleDescription")));
			this.btnCancel.AccessibleName = ((string)(resources.GetObject("btnCancel.AccessibleName")));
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
			// SavePassWordEditDialog
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.btnCancel,
																		  this.btnChange,
																		  this.txtSurePassWord,
																		  this.txtNewPassWord,
																		  this.txtNowPassWord,
																		  this.lblSurePassWord,
																		  this.lblNewPassWord,
																		  this.lblNowPassWord,
																		  this.lblInfo});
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
			this.Name = "SavePassWordEditDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		private void btnChange_Click(object sender, System.EventArgs e)
		{
			// PassWord has to be set before the dialog is shown, because this check runs in both
			// modes.
			if( m_szPassWord != txtNowPassWord.Text )
			{
				// No DialogResult is set here, so the dialog stays open for another try.
				MessageManager.InformationMessage(MMK.PASSWORD_CHANGE,MMK.NOW_PASSWORD_ERROR);
				return;
			}

			// Exact, case-sensitive match; two empty boxes also match.
			if( txtNewPassWord.Text != txtSurePassWord.Text )
			{
				MessageManager.InformationMessage(MMK.PASSWORD_SURE,MMK.PASSWORD_SURE_ERROR);
				return;
			}

			// PassWord is replaced only after both checks pass, so on Cancel it keeps the caller's
			// value.
			m_szPassWord = txtNewPassWord.Text;
			// Setting DialogResult on a modal form closes it, and ShowDialog then returns OK.
			DialogResult =	DialogResult.OK;
		}

		public string PassWord
		{
			get{return m_szPassWord;}
			set{m_szPassWord = value;}
		}

		public bool IsNew
		{
			get{return m_isNewFlag;}
			set
			{
				// Setting false leaves the controls as they are.
				m_isNewFlag = value;
				if( m_isNewFlag )
				{
					lblNowPassWord.Enabled = false;
					txtNowPassWord.Enabled = false;
					// This repeats the OK text that InitializeString already set on this button.
					btnChange.Text = StringManager.GetString(SMK.btnOK_Text);
				}
			}
		}

		#region 初始化顯示資訊
		private void InitializeString()
		{
			this.Text = GetLocalString("Text");
			
			lblInfo.Text				= GetLocalString("lblInfo.Text");
			lblNowPassWord.Text			= GetLocalString("lblNowPassWord.Text");
			lblNewPassWord.Text			= GetLocalString("lblNewPassWord.Text");
			lblSurePassWord.Text		= GetLocalString("lblSurePassWord.Text");

			// Both buttons use shared SMK keys instead of dialog-specific keys built by
			// GetLocalString.
			btnChange.Text				= StringManager.GetString(SMK.btnOK_Text);
			btnCancel.Text				= StringManager.GetString(SMK.btnCancel_Text);
		}

		private string GetLocalString(string keyword)
		{
			// For example, "lblInfo.Text" gives the key
			// "APST.Save.SavePassWordEditDialog.lblInfo.Text".
			return StringManager.GetString("APST.Save.SavePassWordEditDialog."+keyword);
		}
		#endregion
	}
}
