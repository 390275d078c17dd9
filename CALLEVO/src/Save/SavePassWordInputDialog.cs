/*
 * Shows a modal dialog that asks for a password and checks it against an expected value.
 * InitializeComponent lays out the controls from resources, then one of two caption methods
 * overwrites the title and texts through StringManager. The caller sets PassWord before showing
 * the dialog. OK closes with DialogResult.OK only when the typed text matches, and Cancel always
 * closes with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObsaTia.Class;
using APSTLw;
using APSTEnv;

namespace CALLEVO.Save
{
	/// <summary>
	/// SavePassWordInputDialog の概要の説明です。
	/// </summary>
	public class SavePassWordInputDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblPassWord;
		private System.Windows.Forms.TextBox txtPassWord;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Starts empty, so if the caller never sets PassWord, OK accepts only an empty text box.
		/// </summary>
		private string m_szPassWord = "";

		/// <summary>
		/// This is the save prompt. Its captions come from resource keys under this class's name.
		/// </summary>
		public SavePassWordInputDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// This must run after InitializeComponent so that these captions replace the resource
			// texts set there. In the other order, the resource texts would win.
			InitializeString();
		}
		/// <summary>
		/// Pass true to build the removal prompt with its own fixed caption keys.
		/// </summary>
		public SavePassWordInputDialog( bool isRelese )
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Passing false gives the same captions as the parameterless constructor.
			if( isRelese )
			{
				InitializeStringforRelese();
			}
			else
			{
				InitializeString();
			}
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components are released only on an explicit Dispose call. When disposing
			// is false, only the base form is disposed.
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SavePassWordInputDialog));
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblPassWord = new System.Windows.Forms.Label();
			this.txtPassWord = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.AccessibleDescription = resources.GetString("lblInfo.AccessibleDescription");
			this.lblInfo.AccessibleName = resources.GetString("lblInfo.AccessibleName");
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
			// lblPassWord
			// 
			this.lblPassWord.AccessibleDescription = resources.GetString("lblPassWord.AccessibleDescription");
			this.lblPassWord.AccessibleName = resources.GetString("lblPassWord.AccessibleName");
			this.lblPassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblPassWord.Anchor")));
			this.lblPassWord.AutoSize = ((bool)(resources.GetObject("lblPassWord.AutoSize")));
			this.lblPassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblPassWord.Dock")));
			this.lblPassWord.Enabled = ((bool)(resources.GetObject("lblPassWord.Enabled")));
			this.lblPassWord.Font = ((System.Drawing.Font)(resources.GetObject("lblPassWord.Font")));
			this.lblPassWord.Image = ((System.Drawing.Image)(resources.GetObject("lblPassWord.Image")));
			this.lblPassWord.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPassWord.ImageAlign")));
			this.lblPassWord.ImageIndex = ((int)(resources.GetObject("lblPassWord.ImageIndex")));
			this.lblPassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblPassWord.ImeMode")));
			this.lblPassWord.Location = ((System.Drawing.Point)(resources.GetObject("lblPassWord.Location")));
			this.lblPassWord.Name = "lblPassWord";
			this.lblPassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblPassWord.RightToLeft")));
			this.lblPassWord.Size = ((System.Drawing.Size)(resources.GetObject("lblPassWord.Size")));
			this.lblPassWord.TabIndex = ((int)(resources.GetObject("lblPassWord.TabIndex")));
			this.lblPassWord.Text = resources.GetString("lblPassWord.Text");
			this.lblPassWord.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblPassWord.TextAlign")));
			this.lblPassWord.Visible = ((bool)(resources.GetObject("lblPassWord.Visible")));
			// 
			// txtPassWord
			// 
			this.txtPassWord.AccessibleDescription = resources.GetString("txtPassWord.AccessibleDescription");
			this.txtPassWord.AccessibleName = resources.GetString("txtPassWord.AccessibleName");
			this.txtPassWord.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtPassWord.Anchor")));
			this.txtPassWord.AutoSize = ((bool)(resources.GetObject("txtPassWord.AutoSize")));
			this.txtPassWord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtPassWord.BackgroundImage")));
			this.txtPassWord.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtPassWord.Dock")));
			this.txtPassWord.Enabled = ((bool)(resources.GetObject("txtPassWord.Enabled")));
			this.txtPassWord.Font = ((System.Drawing.Font)(resources.GetObject("txtPassWord.Font")));
			this.txtPassWord.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtPassWord.ImeMode")));
			this.txtPassWord.Location = ((System.Drawing.Point)(resources.GetObject("txtPassWord.Location")));
			this.txtPassWord.MaxLength = ((int)(resources.GetObject("txtPassWord.MaxLength")));
			this.txtPassWord.Multiline = ((bool)(resources.GetObject("txtPassWord.Multiline")));
			this.txtPassWord.Name = "txtPassWord";
			this.txtPassWord.PasswordChar = ((char)(resources.GetObject("txtPassWord.PasswordChar")));
			this.txtPassWord.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtPassWord.RightToLeft")));
			this.txtPassWord.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtPassWord.ScrollBars")));
			this.txtPassWord.Size = ((System.Drawing.Size)(resources.GetObject("txtPassWord.Size")));
			this.txtPassWord.TabIndex = ((int)(resources.GetObject("txtPassWord.TabIndex")));
			this.txtPassWord.Text = resources.GetString("txtPassWord.Text");
			this.txtPassWord.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtPassWord.TextAlign")));
			this.txtPassWord.Visible = ((bool)(resources.GetObject("txtPassWord.Visible")));
			this.txtPassWord.WordWrap = ((bool)(resources.GetObject("txtPassWord.WordWrap")));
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
			// SavePassWordInputDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.txtPassWord);
			this.Controls.Add(this.lblPassWord);
			this.Controls.Add(this.lblInfo);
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
			this.Name = "SavePassWordInputDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The typed text must equal PassWord exactly, so PassWord has to be set before the
			// dialog is shown. On mismatch the dialog stays open for another try.
			if( m_szPassWord != txtPassWord.Text )
			{
				//パスワードが間違っていると表示
				MessageManager.InformationMessage( MMK.PROSTUDIO , MMK.PASSWORD_ERROR );
				return;
			}
			// Setting DialogResult closes the modal dialog. Cancel closes it through the button's
			// own DialogResult, with no check.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// This is the expected password the input is compared against, not the text the user
		/// typed.
		/// </summary>
		public string PassWord
		{
			get
			{
				return m_szPassWord;
			}
			set
			{
				m_szPassWord = value;
			}
		}

		
		/// <summary>
		/// The title and both labels use keys under the class prefix. The two buttons use shared
		/// keys, the same ones the other caption method uses.
		/// </summary>
		private void InitializeString()
		{
			// The keyword "Text" becomes the key "APST.Save.SavePassWordInputDialog.Text".
			this.Text								= GetLocalString( "Text" ) ;



			lblInfo.Text							= GetLocalString( "lblInfo.Text" ) ;
			lblPassWord.Text						= GetLocalString( "lblPassWord.Text" ) ;
			btnOK.Text								= StringManager.GetString( SMK.btnOK_Text ) ;
			btnCancel.Text							= StringManager.GetString( SMK.btnCancel_Text ) ;
		}

		///		<summary>
		///			Stringの初期化をします。
		///		</summary>
		private void InitializeStringforRelese()
		{
			// Every caption here comes from a fixed key with no class prefix. Only the title and
			// the two labels differ from InitializeString.
			this.Text								= StringManager.GetString( SMK.PASSWORD_DELETEDLG_CAPTION ) ;
			lblInfo.Text							= StringManager.GetString( SMK.PASSWORD_DELETE ) ;
			lblPassWord.Text						= StringManager.GetString( SMK.NOW_DEL_PASSWORD ) ;
			btnOK.Text								= StringManager.GetString( SMK.btnOK_Text ) ;
			btnCancel.Text							= StringManager.GetString( SMK.btnCancel_Text ) ;
		}

		/// <summary>
		/// The keyword is appended to the class prefix. For example, "lblInfo.Text" becomes
		/// "APST.Save.SavePassWordInputDialog.lblInfo.Text".
		/// </summary>
		private string GetLocalString( string keyword )
		{
			//
			//既存のリソース(*.txt)から名前の解決
			//
			return StringManager.GetString("APST.Save.SavePassWordInputDialog." + keyword);
		}

	}
}
