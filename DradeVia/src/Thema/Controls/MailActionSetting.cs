/*
 * A wizard page that gathers the settings for a mail action: an action name, an SMTP server and
 * sender, one of three delivery modes with its address and message, and an output folder. The
 * constructor builds the controls from resources, then replaces their texts with localized
 * strings, then applies the name-input restrictions. The properties read and write the text boxes
 * directly, while SelectedIndex is derived from the radio buttons and decides what MailAddress,
 * MailMessage and IsCollect see. IsCollect validates the inputs against the file system and the
 * shared action table, and CanUNC must be set before it is read for the drive rule to apply.
 */
namespace DradeVia.Thema.Controls
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Text;
	using System.IO;
	using System.Windows.Forms;

	using ObsaTia.Class;
	using ObsaTia.Data;
	using APSTEnv;


	/// <summary>
	/// MailActionSetting の概要の説明です。
	/// </summary>
	public class MailActionSetting : System.Windows.Forms.UserControl,
		DradeVia.Thema.Interface.IWizardAction, DradeVia.Thema.Interface.IWizardControl
	{
		private System.Windows.Forms.Label lblInfo;
		private ObsaTia.Controls.ProhibitionTextBox txtName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblSetting;
		private System.Windows.Forms.GroupBox gbServer;
		private System.Windows.Forms.Label lblSMTP;
		private System.Windows.Forms.TextBox txtSMTP;
		private System.Windows.Forms.GroupBox gbMail;
		/// <summary>
		/// The three mode buttons sit in the same group box, so checking one unchecks the others;
		/// SelectedIndex maps them to 0, 1 and 2.
		/// </summary>
		private System.Windows.Forms.RadioButton rbMail0;
		private System.Windows.Forms.Label lblAddress0;
		private System.Windows.Forms.TextBox txtAddress0;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.TextBox txtMessage;
		private System.Windows.Forms.RadioButton rbMail1;
		private System.Windows.Forms.Label lblAddress1;
		private System.Windows.Forms.TextBox txtAddress1;
		private System.Windows.Forms.Label lblExcel;
		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.TextBox txtFolder;
		private System.Windows.Forms.Button btnRef;
		private System.Windows.Forms.RadioButton rbMail2;
		private System.Windows.Forms.Label lblSender;
		private System.Windows.Forms.TextBox txtSender;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Defaults to true, so any existing folder, including a network path, is accepted unless
		/// the caller sets CanUNC to false before validating.
		/// </summary>
		private bool m_bCanUNC = true;

		#region コンストラクタおよび派生管理

		public MailActionSetting()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// Localized texts run after InitializeComponent and replace the resource texts it
			// assigned.
			InitializeString();
			// Must follow InitializeComponent, because it configures txtName, which only exists
			// after the designer code runs.
			InitializeControls();
		}


		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// On the finalizer path (disposing false) the designer components are left alone and
			// only the base class cleans up.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion


		#region プロパティ

		/// <summary>
		/// スケジュール名
		/// </summary>
		public string ActionName
		{
			// The text is returned as typed, without trimming, so a name made only of spaces is
			// not caught by the empty check in IsCollect.
			get	{	return txtName.Text;					}
			set	{	txtName.Text	= value;				}
		}
		/// <summary>
		/// サーバー名
		/// </summary>
		public string ServerName
		{
			get	{	return txtSMTP.Text;						}
			set	{	txtSMTP.Text	= value;					}
		}
		/// <summary>
		/// 送信者
		/// </summary>
		public string SenderAddress
		{
			get	{	return txtSender.Text;						}
			set	{	txtSender.Text	= value;					}
		}
		/// <summary>
		/// 選択中であるメール呼び出し用インデックス
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				if (rbMail0.Checked)		return 0;
				if (rbMail1.Checked)		return 1;
				if (rbMail2.Checked)		return 2;
				// -1 is returned only when no radio button is checked; rbMail0 starts checked, so
				// the designer state gives 0.
				return -1;
			}
		}
		/// <summary>
		/// メールアドレス
		/// </summary>
		public string MailAddress
		{
			get
			{
				// Modes other than 0 and 1, including no selection, yield an empty address even if
				// the text boxes hold text.
				if (SelectedIndex == 0)		return txtAddress0.Text;
				if (SelectedIndex == 1)		return txtAddress1.Text;
				return "";
			}
			set
			{
				// Both address boxes get the same value, so whichever mode is selected later reads
				// back the value that was set.
				txtAddress0.Text = value;
				txtAddress1.Text = value;
			}
		}
		/// <summary>
		/// メール本文
		/// </summary>
		public string MailMessage
		{
			get
			{
				// The message text applies only to mode 0; other modes read an empty string.
				if (SelectedIndex == 0)		return txtMessage.Text;
				return "";
			}
			// The setter writes even when another mode is selected, so the text reappears once
			// mode 0 is chosen.
			set{	txtMessage.Text = value;		}
		}
		/// <summary>
		/// 出力パス
		/// </summary>
		public string Folder
		{
			get	{	return txtFolder.Text;					}
			set	{	txtFolder.Text = value;					}
		}
		/// <summary>
		/// UNC 有効フラグ
		/// </summary>
		public bool CanUNC
		{
			// Only IsCollect reads this flag; changing it has no effect until the next validation.
			get	{	return m_bCanUNC;						}
			set	{	m_bCanUNC = value;						}
		}

		/// <summary>
		/// 収集可能なら true それ以外 false を返します。
		/// </summary>
		public bool IsCollect
		{
			// Each read can show a message box, so reading the property repeatedly shows repeated
			// prompts for the same fault.
			get
			{
				// Checks run in a fixed order and stop at the first failure, so the user sees one
				// message at a time. The name is checked for emptiness before the name check and
				// the duplicate lookup run.
				if (ActionName == "")
				{
					MessageManager.InformationMessage(MMK.THEMA_WIZARD,
						MMK.NOT_INPUT, StringManager.GetString(SMK.Exp_ActionList_ActionName));
					return false;
				}
				if (!UnManageDLLCaller.NameCheck(ActionName))
				{
					MessageManager.InformationMessage(MMK.THEMA_WIZARD,
						MMK.TEXTVALUE_ERROR, StringManager.GetString(SMK.Exp_ActionList_ActionName));
					return false;
				}
				// Quotes are doubled so a name containing an apostrophe still forms a valid filter
				// expression for the DataTable select; without this a name like O'Brien would
				// break the filter syntax.
				if (TableManager.NPJTables.ActionList.Select(ActionListColumn.ActionName + " = '" + ActionName.Replace("'", "''") + "'").Length > 0)
				{
					MessageManager.InformationMessage(MMK.THEMA_WIZARD,
						SMK.APSTTolls_Thema_DuplicationErrorOnly, StringManager.GetString(SMK.Exp_ActionList_ActionName), ActionName);
					return false;
				}
				// The sender address is never validated, so an empty SenderAddress passes.
				if (txtSMTP.Text == "")
				{
					MessageManager.InformationMessage(MMK.THEMA_WIZARD,
						MMK.NOT_INPUT, lblSMTP.Text);
					return false;
				}
				// Only the address box of the selected mode is required; mode 2 needs no address,
				// and the message text is never required.
				if (SelectedIndex == 0 && txtAddress0.Text == "")
				{
					MessageManager.InformationMessage(MMK.THEMA_WIZARD,
						MMK.NOT_INPUT, lblAddress0.Text);
					return false;
				}
				if (SelectedIndex == 1 && txtAddress1.Text == "")
				{
					MessageManager.InformationMessage(MMK.THEMA_WIZARD,
						MMK.NOT_INPUT, lblAddress1.Text);
					return false;
				}
				// An empty folder string fails here, so no separate empty check is needed.
				if (!Directory.Exists(Folder))
				{
					MessageManager.InformationMessage(MMK.THEMA_WIZARD,
						MMK.FOLDER_NOT_EXIST);
					return false;
				}
				// When UNC paths are not allowed, the folder must start with a logical drive root
				// such as "C:\"; the comparison is case-insensitive, so "c:\out" matches "C:\". A
				// path like "\\server\share" matches no drive and is rejected.
				if (!m_bCanUNC)
				{
					bool bExist = false;
					string [] stDrives = Directory.GetLogicalDrives();
					for (int i = 0;i < stDrives.Length;i++)
					{
						// Example: with drives "C:\" and "D:\", the folder "d:\out" becomes
						// "D:\OUT", matches "D:\" on the second pass, and the loop stops.
						if (Folder.ToUpper().StartsWith(stDrives[i].ToUpper()))
						{
							bExist = true;
							break;
						}
					}
					if (!bExist)
					{
						MessageManager.InformationMessage(MMK.THEMA_WIZARD,
							MMK.CANNOT_UNCFOLDER);
						return false;
					}
				}
				// All checks passed for the current control values; nothing is stored, so callers
				// read the properties afterwards.
				return true;
			}
		}
		#endregion


		#region パブリック メソッド

		/// <summary>
		/// 再描画メソッド
		/// </summary>
		public void Reset()
		{
			// Only repaints the control; the entered values are kept.
			Refresh();
		}
		/// <summary>
		/// 動作の名称を指定します。
		/// </summary>
		/// <param name="message0"></param>
		/// <param name="message1"></param>
		/// <param name="message2"></param>
		public void SetKindString(string message0, string message1, string message2)
		{
			// InitializeString leaves the radio buttons alone, so their captions stay as the
			// resource texts until this is called.
			rbMail0.Text = message0;
			rbMail1.Text = message1;
			rbMail2.Text = message2;
		}
		#endregion


		#region プライベート メソッド

		/// <summary>
		/// デザイナサポートに必要なメソッドです。
		/// このメソッドの内容をエディタで変更しないでください。
		/// </summary>
		#region InitializeComponent
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MailActionSetting));
			this.lblInfo = new System.Windows.Forms.Label();
			this.txtName = new ObsaTia.Controls.ProhibitionTextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblSetting = new System.Windows.Forms.Label();
			this.gbServer = new System.Windows.Forms.GroupBox();
			this.txtSender = new System.Windows.Forms.TextBox();
			this.lblSender = new System.Windows.Forms.Label();
			this.txtSMTP = new System.Windows.Forms.TextBox();
			this.lblSMTP = new System.Windows.Forms.Label();
			this.gbMail = new System.Windows.Forms.GroupBox();
			this.lblExcel = new System.Windows.Forms.Label();
			this.rbMail2 = new System.Windows.Forms.RadioButton();
			this.txtAddress1 = new System.Windows.Forms.TextBox();
			this.lblAddress1 = new System.Windows.Forms.Label();
			this.rbMail1 = new System.Windows.Forms.RadioButton();
			this.txtMessage = new System.Windows.Forms.TextBox();
			this.lblMessage = new System.Windows.Forms.Label();
			this.txtAddress0 = new System.Windows.Forms.TextBox();
			this.lblAddress0 = new System.Windows.Forms.Label();
			this.rbMail0 = new System.Windows.Forms.RadioButton();
			this.lblFolder = new System.Windows.Forms.Label();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.btnRef = new System.Windows.Forms.Button();
			this.gbServer.SuspendLayout();
			this.gbMail.SuspendLayout();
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
			// txtName
			// 
			this.txtName.AccessibleDescription = resources.GetString("txtName.AccessibleDescription");
			this.txtName.AccessibleName = resources.GetString("txtName.AccessibleName");
			this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtName.Anchor")));
			this.txtName.AutoSize = ((bool)(resources.GetObject("txtName.AutoSize")));
			this.txtName.BackColor = System.Drawing.SystemColors.Window;
			this.txtName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtName.BackgroundImage")));
			this.txtName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtName.Dock")));
			this.txtName.Enabled = ((bool)(resources.GetObject("txtName.Enabled")));
			this.txtName.Font = ((System.Drawing.Font)(resources.GetObject("txtName.Font")));
			this.txtName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtName.ImeMode")));
			this.txtName.Location = ((System.Drawing.Point)(resources.GetObject("txtName.Location")));
			this.txtName.MaxLength = ((int)(resources.GetObject("txtName.MaxLength")));
			this.txtName.Multiline = ((bool)(resources.GetObject("txtName.Multiline")));
			this.txtName.Name = "txtName";
			this.txtName.PasswordChar = ((char)(resources.GetObject("txtName.PasswordChar")));
			this.txtName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtName.RightToLeft")));
			this.txtName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtName.ScrollBars")));
			this.txtName.Size = ((System.Drawing.Size)(resources.GetObject("txtName.Size")));
			this.txtName.TabIndex = ((int)(resources.GetObject("txtName.TabIndex")));
			this.txtName.Text = resources.GetString("txtName.Text");
			this.txtName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtName.TextAlign")));
			this.txtName.Visible = ((bool)(resources.GetObject("txtName.Visible")));
			this.txtName.WordWrap = ((bool)(resources.GetObject("txtName.WordWrap")));
			// 
			// lblName
			// 
			this.lblName.AccessibleDescription = resources.GetString("lblName.AccessibleDescription");
			this.lblName.AccessibleName = resources.GetString("lblName.AccessibleName");
			this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblName.Anchor")));
			this.lblName.AutoSize = ((bool)(resources.GetObject("lblName.AutoSize")));
			this.lblName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblName.Dock")));
			this.lblName.Enabled = ((bool)(resources.GetObject("lblName.Enabled")));
			this.lblName.Font = ((System.Drawing.Font)(resources.GetObject("lblName.Font")));
			this.lblName.Image = ((System.Drawing.Image)(resources.GetObject("lblName.Image")));
			this.lblName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblName.ImageAlign")));
			this.lblName.ImageIndex = ((int)(resources.GetObject("lblName.ImageIndex")));
			this.lblName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblName.ImeMode")));
			this.lblName.Location = ((System.Drawing.Point)(resources.GetObject("lblName.Location")));
			this.lblName.Name = "lblName";
			this.lblName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblName.RightToLeft")));
			this.lblName.Size = ((System.Drawing.Size)(resources.GetObject("lblName.Size")));
			this.lblName.TabIndex = ((int)(resources.GetObject("lblName.TabIndex")));
			this.lblName.Text = resources.GetString("lblName.Text");
			this.lblName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblName.TextAlign")));
			this.lblName.Visible = ((bool)(resources.GetObject("lblName.Visible")));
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
			// gbServer
			// 
			this.gbServer.AccessibleDescription = resources.GetString("gbServer.AccessibleDescription");
			this.gbServer.AccessibleName = resources.GetString("gbServer.AccessibleName");
			this.gbServer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbServer.Anchor")));
			this.gbServer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbServer.BackgroundImage")));
			this.gbServer.Controls.Add(this.txtSender);
			this.gbServer.Controls.Add(this.lblSender);
			this.gbServer.Controls.Add(this.txtSMTP);
			this.gbServer.Controls.Add(this.lblSMTP);
			this.gbServer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbServer.Dock")));
			this.gbServer.Enabled = ((bool)(resources.GetObject("gbServer.Enabled")));
			this.gbServer.Font = ((System.Drawing.Font)(resources.GetObject("gbServer.Font")));
			this.gbServer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbServer.ImeMode")));
			this.gbServer.Location = ((System.Drawing.Point)(resources.GetObject("gbServer.Location")));
			this.gbServer.Name = "gbServer";
			this.gbServer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbServer.RightToLeft")));
			this.gbServer.Size = ((System.Drawing.Size)(resources.GetObject("gbServer.Size")));
			this.gbServer.TabIndex = ((int)(resources.GetObject("gbServer.TabIndex")));
			this.gbServer.TabStop = false;
			this.gbServer.Text = resources.GetString("gbServer.Text");
			this.gbServer.Visible = ((bool)(resources.GetObject("gbServer.Visible")));
			// 
			// txtSender
			// 
			this.txtSender.AccessibleDescription = resources.GetString("txtSender.AccessibleDescription");
			this.txtSender.AccessibleName = resources.GetString("txtSender.AccessibleName");
			this.txtSender.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSender.Anchor")));
			this.txtSender.AutoSize = ((bool)(resources.GetObject("txtSender.AutoSize")));
			this.txtSender.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSender.BackgroundImage")));
			this.txtSender.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSender.Dock")));
			this.txtSender.Enabled = ((bool)(resources.GetObject("txtSender.Enabled")));
			this.txtSender.Font = ((System.Drawing.Font)(resources.GetObject("txtSender.Font")));
			this.txtSender.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSender.ImeMode")));
			this.txtSender.Location = ((System.Drawing.Point)(resources.GetObject("txtSender.Location")));
			this.txtSender.MaxLength = ((int)(resources.GetObject("txtSender.MaxLength")));
			this.txtSender.Multiline = ((bool)(resources.GetObject("txtSender.Multiline")));
			this.txtSender.Name = "txtSender";
			this.txtSender.PasswordChar = ((char)(resources.GetObject("txtSender.PasswordChar")));
			this.txtSender.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSender.RightToLeft")));
			this.txtSender.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSender.ScrollBars")));
			this.txtSender.Size = ((System.Drawing.Size)(resources.GetObject("txtSender.Size")));
			this.txtSender.TabIndex = ((int)(resources.GetObject("txtSender.TabIndex")));
			this.txtSender.Text = resources.GetString("txtSender.Text");
			this.txtSender.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSender.TextAlign")));
			this.txtSender.Visible = ((bool)(resources.GetObject("txtSender.Visible")));
			this.txtSender.WordWrap = ((bool)(resources.GetObject("txtSender.WordWrap")));
			// 
			// lblSender
			// 
			this.lblSender.AccessibleDescription = resources.GetString("lblSender.AccessibleDescription");
			this.lblSender.AccessibleName = resources.GetString("lblSender.AccessibleName");
			this.lblSender.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSender.Anchor")));
			this.lblSender.AutoSize = ((bool)(resources.GetObject("lblSender.AutoSize")));
			this.lblSender.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSender.Dock")));
			this.lblSender.Enabled = ((bool)(resources.GetObject("lblSender.Enabled")));
			this.lblSender.Font = ((System.Drawing.Font)(resources.GetObject("lblSender.Font")));
			this.lblSender.Image = ((System.Drawing.Image)(resources.GetObject("lblSender.Image")));
			this.lblSender.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSender.ImageAlign")));
			this.lblSender.ImageIndex = ((int)(resources.GetObject("lblSender.ImageIndex")));
			this.lblSender.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSender.ImeMode")));
			this.lblSender.Location = ((System.Drawing.Point)(resources.GetObject("lblSender.Location")));
			this.lblSender.Name = "lblSender";
			this.lblSender.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSender.RightToLeft")));
			this.lblSender.Size = ((System.Drawing.Size)(resources.GetObject("lblSender.Size")));
			this.lblSender.TabIndex = ((int)(resources.GetObject("lblSender.TabIndex")));
			this.lblSender.Text = resources.GetString("lblSender.Text");
			this.lblSender.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSender.TextAlign")));
			this.lblSender.Visible = ((bool)(resources.GetObject("lblSender.Visible")));
			// 
			// txtSMTP
			// 
			this.txtSMTP.AccessibleDescription = resources.GetString("txtSMTP.AccessibleDescription");
			this.txtSMTP.AccessibleName = resources.GetString("txtSMTP.AccessibleName");
			this.txtSMTP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtSMTP.Anchor")));
			this.txtSMTP.AutoSize = ((bool)(resources.GetObject("txtSMTP.AutoSize")));
			this.txtSMTP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtSMTP.BackgroundImage")));
			this.txtSMTP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtSMTP.Dock")));
			this.txtSMTP.Enabled = ((bool)(resources.GetObject("txtSMTP.Enabled")));
			this.txtSMTP.Font = ((System.Drawing.Font)(resources.GetObject("txtSMTP.Font")));
			this.txtSMTP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtSMTP.ImeMode")));
			this.txtSMTP.Location = ((System.Drawing.Point)(resources.GetObject("txtSMTP.Location")));
			this.txtSMTP.MaxLength = ((int)(resources.GetObject("txtSMTP.MaxLength")));
			this.txtSMTP.Multiline = ((bool)(resources.GetObject("txtSMTP.Multiline")));
			this.txtSMTP.Name = "txtSMTP";
			this.txtSMTP.PasswordChar = ((char)(resources.GetObject("txtSMTP.PasswordChar")));
			this.txtSMTP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtSMTP.RightToLeft")));
			this.txtSMTP.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtSMTP.ScrollBars")));
			this.txtSMTP.Size = ((System.Drawing.Size)(resources.GetObject("txtSMTP.Size")));
			this.txtSMTP.TabIndex = ((int)(resources.GetObject("txtSMTP.TabIndex")));
			this.txtSMTP.Text = resources.GetString("txtSMTP.Text");
			this.txtSMTP.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtSMTP.TextAlign")));
			this.txtSMTP.Visible = ((bool)(resources.GetObject("txtSMTP.Visible")));
			this.txtSMTP.WordWrap = ((bool)(resources.GetObject("txtSMTP.WordWrap")));
			// 
			// lblSMTP
			// 
			this.lblSMTP.AccessibleDescription = resources.GetString("lblSMTP.AccessibleDescription");
			this.lblSMTP.AccessibleName = resources.GetString("lblSMTP.AccessibleName");
			this.lblSMTP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSMTP.Anchor")));
			this.lblSMTP.AutoSize = ((bool)(resources.GetObject("lblSMTP.AutoSize")));
			this.lblSMTP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSMTP.Dock")));
			this.lblSMTP.Enabled = ((bool)(resources.GetObject("lblSMTP.Enabled")));
			this.lblSMTP.Font = ((System.Drawing.Font)(resources.GetObject("lblSMTP.Font")));
			this.lblSMTP.Image = ((System.Drawing.Image)(resources.GetObject("lblSMTP.Image")));
			this.lblSMTP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSMTP.ImageAlign")));
			this.lblSMTP.ImageIndex = ((int)(resources.GetObject("lblSMTP.ImageIndex")));
			this.lblSMTP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSMTP.ImeMode")));
			this.lblSMTP.Location = ((System.Drawing.Point)(resources.GetObject("lblSMTP.Location")));
			this.lblSMTP.Name = "lblSMTP";
			this.lblSMTP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSMTP.RightToLeft")));
			this.lblSMTP.Size = ((System.Drawing.Size)(resources.GetObject("lblSMTP.Size")));
			this.lblSMTP.TabIndex = ((int)(resources.GetObject("lblSMTP.TabIndex")));
			this.lblSMTP.Text = resources.GetString("lblSMTP.Text");
			this.lblSMTP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSMTP.TextAlign")));
			this.lblSMTP.Visible = ((bool)(resources.GetObject("lblSMTP.Visible")));
			// 
			// gbMail
			// 
			this.gbMail.AccessibleDescription = resources.GetString("gbMail.AccessibleDescription");
			this.gbMail.AccessibleName = resources.GetString("gbMail.AccessibleName");
			this.gbMail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbMail.Anchor")));
			this.gbMail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbMail.BackgroundImage")));
			this.gbMail.Controls.Add(this.lblExcel);
			this.gbMail.Controls.Add(this.rbMail2);
			this.gbMail.Controls.Add(this.txtAddress1);
			this.gbMail.Controls.Add(this.lblAddress1);
			this.gbMail.Controls.Add(this.rbMail1);
			this.gbMail.Controls.Add(this.txtMessage);
			this.gbMail.Controls.Add(this.lblMessage);
			this.gbMail.Controls.Add(this.txtAddress0);
			this.gbMail.Controls.Add(this.lblAddress0);
			this.gbMail.Controls.Add(this.rbMail0);
			this.gbMail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbMail.Dock")));
			this.gbMail.Enabled = ((bool)(resources.GetObject("gbMail.Enabled")));
			this.gbMail.Font = ((System.Drawing.Font)(resources.GetObject("gbMail.Font")));
			this.gbMail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbMail.ImeMode")));
			this.gbMail.Location = ((System.Drawing.Point)(resources.GetObject("gbMail.Location")));
			this.gbMail.Name = "gbMail";
			this.gbMail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbMail.RightToLeft")));
			this.gbMail.Size = ((System.Drawing.Size)(resources.GetObject("gbMail.Size")));
			this.gbMail.TabIndex = ((int)(resources.GetObject("gbMail.TabIndex")));
			this.gbMail.TabStop = false;
			this.gbMail.Text = resources.GetString("gbMail.Text");
			this.gbMail.Visible = ((bool)(resources.GetObject("gbMail.Visible")));
			// 
			// lblExcel
			// 
			this.lblExcel.AccessibleDescription = resources.GetString("lblExcel.AccessibleDescription");
			this.lblExcel.AccessibleName = resources.GetString("lblExcel.AccessibleName");
			this.lblExcel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblExcel.Anchor")));
			this.lblExcel.AutoSize = ((bool)(resources.GetObject("lblExcel.AutoSize")));
			this.lblExcel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblExcel.Dock")));
			this.lblExcel.Enabled = ((bool)(resources.GetObject("lblExcel.Enabled")));
			this.lblExcel.Font = ((System.Drawing.Font)(resources.GetObject("lblExcel.Font")));
			this.lblExcel.Image = ((System.Drawing.Image)(resources.GetObject("lblExcel.Image")));
			this.lblExcel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExcel.ImageAlign")));
			this.lblExcel.ImageIndex = ((int)(resources.GetObject("lblExcel.ImageIndex")));
			this.lblExcel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblExcel.ImeMode")));
			this.lblExcel.Location = ((System.Drawing.Point)(resources.GetObject("lblExcel.Location")));
			this.lblExcel.Name = "lblExcel";
			this.lblExcel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblExcel.RightToLeft")));
			this.lblExcel.Size = ((System.Drawing.Size)(resources.GetObject("lblExcel.Size")));
			this.lblExcel.TabIndex = ((int)(resources.GetObject("lblExcel.TabIndex")));
			this.lblExcel.Text = resources.GetString("lblExcel.Text");
			this.lblExcel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExcel.TextAlign")));
			this.lblExcel.Visible = ((bool)(resources.GetObject("lblExcel.Visible")));
			// 
			// rbMail2
			// 
			this.rbMail2.AccessibleDescription = resources.GetString("rbMail2.AccessibleDescription");
			this.rbMail2.AccessibleName = resources.GetString("rbMail2.AccessibleName");
			this.rbMail2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbMail2.Anchor")));
			this.rbMail2.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbMail2.Appearance")));
			this.rbMail2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbMail2.BackgroundImage")));
			this.rbMail2.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbMail2.CheckAlign")));
			this.rbMail2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbMail2.Dock")));
			this.rbMail2.Enabled = ((bool)(resources.GetObject("rbMail2.Enabled")));
			this.rbMail2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbMail2.FlatStyle")));
			this.rbMail2.Font = ((System.Drawing.Font)(resources.GetObject("rbMail2.Font")));
			this.rbMail2.Image = ((System.Drawing.Image)(resources.GetObject("rbMail2.Image")));
			this.rbMail2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbMail2.ImageAlign")));
			this.rbMail2.ImageIndex = ((int)(resources.GetObject("rbMail2.ImageIndex")));
			this.rbMail2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbMail2.ImeMode")));
			this.rbMail2.Location = ((System.Drawing.Point)(resources.GetObject("rbMail2.Location")));
			this.rbMail2.Name = "rbMail2";
			this.rbMail2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbMail2.RightToLeft")));
			this.rbMail2.Size = ((System.Drawing.Size)(resources.GetObject("rbMail2.Size")));
			this.rbMail2.TabIndex = ((int)(resources.GetObject("rbMail2.TabIndex")));
			this.rbMail2.Text = resources.GetString("rbMail2.Text");
			this.rbMail2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbMail2.TextAlign")));
			this.rbMail2.Visible = ((bool)(resources.GetObject("rbMail2.Visible")));
			// 
			// txtAddress1
			// 
			this.txtAddress1.AccessibleDescription = resources.GetString("txtAddress1.AccessibleDescription");
			this.txtAddress1.AccessibleName = resources.GetString("txtAddress1.AccessibleName");
			this.txtAddress1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtAddress1.Anchor")));
			this.txtAddress1.AutoSize = ((bool)(resources.GetObject("txtAddress1.AutoSize")));
			this.txtAddress1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtAddress1.BackgroundImage")));
			this.txtAddress1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtAddress1.Dock")));
			this.txtAddress1.Enabled = ((bool)(resources.GetObject("txtAddress1.Enabled")));
			this.txtAddress1.Font = ((System.Drawing.Font)(resources.GetObject("txtAddress1.Font")));
			this.txtAddress1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtAddress1.ImeMode")));
			this.txtAddress1.Location = ((System.Drawing.Point)(resources.GetObject("txtAddress1.Location")));
			this.txtAddress1.MaxLength = ((int)(resources.GetObject("txtAddress1.MaxLength")));
			this.txtAddress1.Multiline = ((bool)(resources.GetObject("txtAddress1.Multiline")));
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.PasswordChar = ((char)(resources.GetObject("txtAddress1.PasswordChar")));
			this.txtAddress1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtAddress1.RightToLeft")));
			this.txtAddress1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtAddress1.ScrollBars")));
			this.txtAddress1.Size = ((System.Drawing.Size)(resources.GetObject("txtAddress1.Size")));
			this.txtAddress1.TabIndex = ((int)(resources.GetObject("txtAddress1.TabIndex")));
			this.txtAddress1.Text = resources.GetString("txtAddress1.Text");
			this.txtAddress1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtAddress1.TextAlign")));
			this.txtAddress1.Visible = ((bool)(resources.GetObject("txtAddress1.Visible")));
			this.txtAddress1.WordWrap = ((bool)(resources.GetObject("txtAddress1.WordWrap")));
			// 
			// lblAddress1
			// 
			this.lblAddress1.AccessibleDescription = resources.GetString("lblAddress1.AccessibleDescription");
			this.lblAddress1.AccessibleName = resources.GetString("lblAddress1.AccessibleName");
			this.lblAddress1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAddress1.Anchor")));
			this.lblAddress1.AutoSize = ((bool)(resources.GetObject("lblAddress1.AutoSize")));
			this.lblAddress1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAddress1.Dock")));
			this.lblAddress1.Enabled = ((bool)(resources.GetObject("lblAddress1.Enabled")));
			this.lblAddress1.Font = ((System.Drawing.Font)(resources.GetObject("lblAddress1.Font")));
			this.lblAddress1.Image = ((System.Drawing.Image)(resources.GetObject("lblAddress1.Image")));
			this.lblAddress1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAddress1.ImageAlign")));
			this.lblAddress1.ImageIndex = ((int)(resources.GetObject("lblAddress1.ImageIndex")));
			this.lblAddress1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAddress1.ImeMode")));
			this.lblAddress1.Location = ((System.Drawing.Point)(resources.GetObject("lblAddress1.Location")));
			this.lblAddress1.Name = "lblAddress1";
			this.lblAddress1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAddress1.RightToLeft")));
			this.lblAddress1.Size = ((System.Drawing.Size)(resources.GetObject("lblAddress1.Size")));
			this.lblAddress1.TabIndex = ((int)(resources.GetObject("lblAddress1.TabIndex")));
			this.lblAddress1.Text = resources.GetString("lblAddress1.Text");
			this.lblAddress1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAddress1.TextAlign")));
			this.lblAddress1.Visible = ((bool)(resources.GetObject("lblAddress1.Visible")));
			// 
			// rbMail1
			// 
			this.rbMail1.AccessibleDescription = resources.GetString("rbMail1.AccessibleDescription");
			this.rbMail1.AccessibleName = resources.GetString("rbMail1.AccessibleName");
			this.rbMail1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbMail1.Anchor")));
			this.rbMail1.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbMail1.Appearance")));
			this.rbMail1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbMail1.BackgroundImage")));
			this.rbMail1.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbMail1.CheckAlign")));
			this.rbMail1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbMail1.Dock")));
			this.rbMail1.Enabled = ((bool)(resources.GetObject("rbMail1.Enabled")));
			this.rbMail1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbMail1.FlatStyle")));
			this.rbMail1.Font = ((System.Drawing.Font)(resources.GetObject("rbMail1.Font")));
			this.rbMail1.Image = ((System.Drawing.Image)(resources.GetObject("rbMail1.Image")));
			this.rbMail1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbMail1.ImageAlign")));
			this.rbMail1.ImageIndex = ((int)(resources.GetObject("rbMail1.ImageIndex")));
			this.rbMail1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbMail1.ImeMode")));
			this.rbMail1.Location = ((System.Drawing.Point)(resources.GetObject("rbMail1.Location")));
			this.rbMail1.Name = "rbMail1";
			this.rbMail1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbMail1.RightToLeft")));
			this.rbMail1.Size = ((System.Drawing.Size)(resources.GetObject("rbMail1.Size")));
			this.rbMail1.TabIndex = ((int)(resources.GetObject("rbMail1.TabIndex")));
			this.rbMail1.Text = resources.GetString("rbMail1.Text");
			this.rbMail1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbMail1.TextAlign")));
			this.rbMail1.Visible = ((bool)(resources.GetObject("rbMail1.Visible")));
			this.rbMail1.CheckedChanged += new System.EventHandler(this.rbMail1_CheckedChanged);
			// 
			// txtMessage
			// 
			this.txtMessage.AccessibleDescription = resources.GetString("txtMessage.AccessibleDescription");
			this.txtMessage.AccessibleName = resources.GetString("txtMessage.AccessibleName");
			this.txtMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtMessage.Anchor")));
			this.txtMessage.AutoSize = ((bool)(resources.GetObject("txtMessage.AutoSize")));
			this.txtMessage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtMessage.BackgroundImage")));
			this.txtMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtMessage.Dock")));
			this.txtMessage.Enabled = ((bool)(resources.GetObject("txtMessage.Enabled")));
			this.txtMessage.Font = ((System.Drawing.Font)(resources.GetObject("txtMessage.Font")));
			this.txtMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtMessage.ImeMode")));
			this.txtMessage.Location = ((System.Drawing.Point)(resources.GetObject("txtMessage.Location")));
			this.txtMessage.MaxLength = ((int)(resources.GetObject("txtMessage.MaxLength")));
			this.txtMessage.Multiline = ((bool)(resources.GetObject("txtMessage.Multiline")));
			this.txtMessage.Name = "txtMessage";
			this.txtMessage.PasswordChar = ((char)(resources.GetObject("txtMessage.PasswordChar")));
			this.txtMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtMessage.RightToLeft")));
			this.txtMessage.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtMessage.ScrollBars")));
			this.txtMessage.Size = ((System.Drawing.Size)(resources.GetObject("txtMessage.Size")));
			this.txtMessage.TabIndex = ((int)(resources.GetObject("txtMessage.TabIndex")));
			this.txtMessage.Text = resources.GetString("txtMessage.Text");
			this.txtMessage.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtMessage.TextAlign")));
			this.txtMessage.Visible = ((bool)(resources.GetObject("txtMessage.Visible")));
			this.txtMessage.WordWrap = ((bool)(resources.GetObject("txtMessage.WordWrap")));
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
			this.lblMessage.Visible = ((bool)(resources.GetObject("lblMessage.Visible")));
			// 
			// txtAddress0
			// 
			this.txtAddress0.AccessibleDescription = resources.GetString("txtAddress0.AccessibleDescription");
			this.txtAddress0.AccessibleName = resources.GetString("txtAddress0.AccessibleName");
			this.txtAddress0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtAddress0.Anchor")));
			this.txtAddress0.AutoSize = ((bool)(resources.GetObject("txtAddress0.AutoSize")));
			this.txtAddress0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtAddress0.BackgroundImage")));
			this.txtAddress0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtAddress0.Dock")));
			this.txtAddress0.Enabled = ((bool)(resources.GetObject("txtAddress0.Enabled")));
			this.txtAddress0.Font = ((System.Drawing.Font)(resources.GetObject("txtAddress0.Font")));
			this.txtAddress0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtAddress0.ImeMode")));
			this.txtAddress0.Location = ((System.Drawing.Point)(resources.GetObject("txtAddress0.Location")));
			this.txtAddress0.MaxLength = ((int)(resources.GetObject("txtAddress0.MaxLength")));
			this.txtAddress0.Multiline = ((bool)(resources.GetObject("txtAddress0.Multiline")));
			this.txtAddress0.Name = "txtAddress0";
			this.txtAddress0.PasswordChar = ((char)(resources.GetObject("txtAddress0.PasswordChar")));
			this.txtAddress0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtAddress0.RightToLeft")));
			this.txtAddress0.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtAddress0.ScrollBars")));
			this.txtAddress0.Size = ((System.Drawing.Size)(resources.GetObject("txtAddress0.Size")));
			this.txtAddress0.TabIndex = ((int)(resources.GetObject("txtAddress0.TabIndex")));
			this.txtAddress0.Text = resources.GetString("txtAddress0.Text");
			this.txtAddress0.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtAddress0.TextAlign")));
			this.txtAddress0.Visible = ((bool)(resources.GetObject("txtAddress0.Visible")));
			this.txtAddress0.WordWrap = ((bool)(resources.GetObject("txtAddress0.WordWrap")));
			// 
			// lblAddress0
			// 
			this.lblAddress0.AccessibleDescription = resources.GetString("lblAddress0.AccessibleDescription");
			this.lblAddress0.AccessibleName = resources.GetString("lblAddress0.AccessibleName");
			this.lblAddress0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAddress0.Anchor")));
			this.lblAddress0.AutoSize = ((bool)(resources.GetObject("lblAddress0.AutoSize")));
			this.lblAddress0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAddress0.Dock")));
			this.lblAddress0.Enabled = ((bool)(resources.GetObject("lblAddress0.Enabled")));
			this.lblAddress0.Font = ((System.Drawing.Font)(resources.GetObject("lblAddress0.Font")));
			this.lblAddress0.Image = ((System.Drawing.Image)(resources.GetObject("lblAddress0.Image")));
			this.lblAddress0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAddress0.ImageAlign")));
			this.lblAddress0.ImageIndex = ((int)(resources.GetObject("lblAddress0.ImageIndex")));
			this.lblAddress0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAddress0.ImeMode")));
			this.lblAddress0.Location = ((System.Drawing.Point)(resources.GetObject("lblAddress0.Location")));
			this.lblAddress0.Name = "lblAddress0";
			this.lblAddress0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAddress0.RightToLeft")));
			this.lblAddress0.Size = ((System.Drawing.Size)(resources.GetObject("lblAddress0.Size")));
			this.lblAddress0.TabIndex = ((int)(resources.GetObject("lblAddress0.TabIndex")));
			this.lblAddress0.Text = resources.GetString("lblAddress0.Text");
			this.lblAddress0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAddress0.TextAlign")));
			this.lblAddress0.Visible = ((bool)(resources.GetObject("lblAddress0.Visible")));
			// 
			// rbMail0
			// 
			this.rbMail0.AccessibleDescription = resources.GetString("rbMail0.AccessibleDescription");
			this.rbMail0.AccessibleName = resources.GetString("rbMail0.AccessibleName");
			this.rbMail0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbMail0.Anchor")));
			this.rbMail0.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbMail0.Appearance")));
			this.rbMail0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbMail0.BackgroundImage")));
			this.rbMail0.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbMail0.CheckAlign")));
			this.rbMail0.Checked = true;
			this.rbMail0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbMail0.Dock")));
			this.rbMail0.Enabled = ((bool)(resources.GetObject("rbMail0.Enabled")));
			this.rbMail0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbMail0.FlatStyle")));
			this.rbMail0.Font = ((System.Drawing.Font)(resources.GetObject("rbMail0.Font")));
			this.rbMail0.Image = ((System.Drawing.Image)(resources.GetObject("rbMail0.Image")));
			this.rbMail0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbMail0.ImageAlign")));
			this.rbMail0.ImageIndex = ((int)(resources.GetObject("rbMail0.ImageIndex")));
			this.rbMail0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbMail0.ImeMode")));
			this.rbMail0.Location = ((System.Drawing.Point)(resources.GetObject("rbMail0.Location")));
			this.rbMail0.Name = "rbMail0";
			this.rbMail0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbMail0.RightToLeft")));
			this.rbMail0.Size = ((System.Drawing.Size)(resources.GetObject("rbMail0.Size")));
			this.rbMail0.TabIndex = ((int)(resources.GetObject("rbMail0.TabIndex")));
			this.rbMail0.TabStop = true;
			this.rbMail0.Text = resources.GetString("rbMail0.Text");
			this.rbMail0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbMail0.TextAlign")));
			this.rbMail0.Visible = ((bool)(resources.GetObject("rbMail0.Visible")));
			this.rbMail0.CheckedChanged += new System.EventHandler(this.rbMail0_CheckedChanged);
			// 
			// lblFolder
			// 
			this.lblFolder.AccessibleDescription = resources.GetString("lblFolder.AccessibleDescription");
			this.lblFolder.AccessibleName = resources.GetString("lblFolder.AccessibleName");
			this.lblFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFolder.Anchor")));
			this.lblFolder.AutoSize = ((bool)(resources.GetObject("lblFolder.AutoSize")));
			this.lblFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFolder.Dock")));
			this.lblFolder.Enabled = ((bool)(resources.GetObject("lblFolder.Enabled")));
			this.lblFolder.Font = ((System.Drawing.Font)(resources.GetObject("lblFolder.Font")));
			this.lblFolder.Image = ((System.Drawing.Image)(resources.GetObject("lblFolder.Image")));
			this.lblFolder.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFolder.ImageAlign")));
			this.lblFolder.ImageIndex = ((int)(resources.GetObject("lblFolder.ImageIndex")));
			this.lblFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFolder.ImeMode")));
			this.lblFolder.Location = ((System.Drawing.Point)(resources.GetObject("lblFolder.Location")));
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFolder.RightToLeft")));
			this.lblFolder.Size = ((System.Drawing.Size)(resources.GetObject("lblFolder.Size")));
			this.lblFolder.TabIndex = ((int)(resources.GetObject("lblFolder.TabIndex")));
			this.lblFolder.Text = resources.GetString("lblFolder.Text");
			this.lblFolder.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFolder.TextAlign")));
			this.lblFolder.Visible = ((bool)(resources.GetObject("lblFolder.Visible")));
			// 
			// txtFolder
			// 
			this.txtFolder.AccessibleDescription = resources.GetString("txtFolder.AccessibleDescription");
			this.txtFolder.AccessibleName = resources.GetString("txtFolder.AccessibleName");
			this.txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFolder.Anchor")));
			this.txtFolder.AutoSize = ((bool)(resources.GetObject("txtFolder.AutoSize")));
			this.txtFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFolder.BackgroundImage")));
			this.txtFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFolder.Dock")));
			this.txtFolder.Enabled = ((bool)(resources.GetObject("txtFolder.Enabled")));
			this.txtFolder.Font = ((System.Drawing.Font)(resources.GetObject("txtFolder.Font")));
			this.txtFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFolder.ImeMode")));
			this.txtFolder.Location = ((System.Drawing.Point)(resources.GetObject("txtFolder.Location")));
			this.txtFolder.MaxLength = ((int)(resources.GetObject("txtFolder.MaxLength")));
			this.txtFolder.Multiline = ((bool)(resources.GetObject("txtFolder.Multiline")));
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.PasswordChar = ((char)(resources.GetObject("txtFolder.PasswordChar")));
			this.txtFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFolder.RightToLeft")));
			this.txtFolder.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFolder.ScrollBars")));
			this.txtFolder.Size = ((System.Drawing.Size)(resources.GetObject("txtFolder.Size")));
			this.txtFolder.TabIndex = ((int)(resources.GetObject("txtFolder.TabIndex")));
			this.txtFolder.Text = resources.GetString("txtFolder.Text");
			this.txtFolder.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFolder.TextAlign")));
			this.txtFolder.Visible = ((bool)(resources.GetObject("txtFolder.Visible")));
			this.txtFolder.WordWrap = ((bool)(resources.GetObject("txtFolder.WordWrap")));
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
			// MailActionSetting
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.SystemColors.Window;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnRef);
			this.Controls.Add(this.txtFolder);
			this.Controls.Add(this.lblFolder);
			this.Controls.Add(this.gbMail);
			this.Controls.Add(this.gbServer);
			this.Controls.Add(this.lblSetting);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblInfo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MailActionSetting";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.gbServer.ResumeLayout(false);
			this.gbMail.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// CheckedChanged also fires on the button being unchecked, so choosing mode 1 or 2
		/// disables address 0 and the message. The handler is attached after Checked is set in
		/// InitializeComponent, so it does not run during construction, and the initial Enabled
		/// states come from the resources.
		/// </summary>
		private void rbMail0_CheckedChanged(object sender, System.EventArgs e)
		{
			// The address and message boxes follow their radio button, so only the inputs of the
			// active mode can be edited.
			txtAddress0.Enabled = rbMail0.Checked;
			txtMessage.Enabled = rbMail0.Checked;
		}

		/// <summary>
		/// In mode 2 both handlers leave their boxes disabled, so that mode has no editable address
		/// or message.
		/// </summary>
		private void rbMail1_CheckedChanged(object sender, System.EventArgs e)
		{
			txtAddress1.Enabled = rbMail1.Checked;
		}
		#endregion

		/// <summary>
		/// Browsing only fills the text box; whether the folder exists and is on a drive is checked
		/// later by IsCollect.
		/// </summary>
		private void btnRef_Click(object sender, EventArgs e)
		{
			// フォルダー指定ダイアログ
			FolderBrowserDialog frmFolder = new FolderBrowserDialog();

			// 初期値の設定
			frmFolder.SelectedPath = txtFolder.Text;

			// ダイアログの表示
			frmFolder.ShowDialog(this);

			// 結果をテキストボックスに設定
			txtFolder.Text = frmFolder.SelectedPath;
			// The dialog's result is not checked, so on cancel the box gets back the initial path
			// that was passed in.
			frmFolder.Dispose();
		}

		/// <summary>
		/// ローカル文字列を初期化します。
		/// </summary>
		private void InitializeString()
		{
			// Each key is prefixed by GetLocalString, while the button caption uses a shared key
			// that is not specific to this control.
			lblInfo.Text = GetLocalString("lblInfo.Text");
			lblName.Text = GetLocalString("lblName.Text");
			lblSetting.Text = GetLocalString("lblSetting.Text");
			gbServer.Text = GetLocalString("gbServer.Text");
			lblSMTP.Text = GetLocalString("lblSMTP.Text");
			lblSender.Text = GetLocalString("lblSender.Text");
			gbMail.Text = GetLocalString("gbMail.Text");
			lblAddress0.Text = GetLocalString("lblAddress0.Text");
			lblMessage.Text = GetLocalString("lblMessage.Text");
			lblAddress1.Text = GetLocalString("lblAddress1.Text");
			lblExcel.Text = GetLocalString("lblExcel.Text");
			lblFolder.Text = GetLocalString("lblFolder.Text");
			btnRef.Text = StringManager.GetString(SMK.btnRef_Text);
		}
		/// <summary>
		/// キーワードからローカル文字列を取得します。
		/// </summary>
		/// <param name="keyword"></param>
		/// <returns></returns>
		private string GetLocalString(string keyword)
		{
			// Example: "lblInfo.Text" becomes
			// "DradeVia.Thema.Controls.MailActionSetting.lblInfo.Text".
			return StringManager.GetString("DradeVia.Thema.Controls.MailActionSetting." + keyword);
		}
		/// <summary>
		/// コントロールの初期内容を設定します。
		/// </summary>
		private void InitializeControls()
		{
			// 禁則文字を登録
			txtName.AddRange(StringOperator.ProhibitionChar);
			if (TableManager.IsInitialized)
			{
				// The name length limit comes from the action table column, and only once the
				// tables are loaded; otherwise the designer's MaxLength stays.
				txtName.MaxLength = TableManager.NPJTables.ActionList.Columns[(int)ActionListColumn.ActionName].MaxLength;
			}
		}
		#endregion
	}
}
