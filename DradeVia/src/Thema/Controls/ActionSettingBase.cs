/*
 * Provides a wizard page with an action name box, an output folder box and a browse button, for
 * derived pages to extend. Layout and label text are read from resources keyed by the runtime
 * type, so each derived class supplies its own resource set and string keys. The constructor
 * builds the controls, sets their strings and limits the name box before any derived constructor
 * runs. IsCollect checks the inputs in order, stops at the first failure after showing a message,
 * and returns true only when every check passes.
 */
namespace DradeVia.Thema.Controls
{
	using System;
	using System.IO;
	using System.Windows.Forms;

	using ObsaTia.Class;
	using ObsaTia.Data;
	using APSTEnv;


	/// <summary>
	/// 報告・レシピ・ロギングウィザードのアクション設定ページに共通の部分: アクション名と出力フォルダ。
	/// 配置と文字列は派生クラスのリソース (DradeVia.Thema.Controls.(クラス名)) から読みます。
	/// </summary>
	public abstract class ActionSettingBase : System.Windows.Forms.UserControl,
		DradeVia.Thema.Interface.IWizardAction, DradeVia.Thema.Interface.IWizardControl
	{
		protected System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Label lblName;
		private ObsaTia.Controls.ProhibitionTextBox txtName;
		protected System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.TextBox txtFolder;
		private System.Windows.Forms.Button btnRef;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// When false, IsCollect also requires the folder to start with a local drive root. It
		/// defaults to true, which skips that check.
		/// </summary>
		private bool m_bCanUNC = true;

		#region コンストラクタおよび派生管理

		protected ActionSettingBase()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			InitializeString();
			InitializeControls();
		}


		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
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
		/// アクション名
		/// </summary>
		public string ActionName
		{
			get	{	return txtName.Text;					}
			set	{	txtName.Text	= value;				}
		}
		/// <summary>
		/// 出力フォルダ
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
			get	{	return m_bCanUNC;						}
			set	{	m_bCanUNC = value;						}
		}

		/// <summary>
		/// 入力がそろっていれば true、そうでなければ理由を表示して false を返します。
		/// </summary>
		public bool IsCollect
		{
			get
			{
				// The same checks, in the same order, as the mail action page: the action name,
				// then the output folder.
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
				// Quotes are doubled for the filter expression, and a match in any row of
				// ActionList counts as a duplicate.
				if (TableManager.NPJTables.ActionList.Select(ActionListColumn.ActionName + " = '" + ActionName.Replace("'", "''") + "'").Length > 0)
				{
					MessageManager.InformationMessage(MMK.THEMA_WIZARD,
						SMK.APSTTolls_Thema_DuplicationErrorOnly, StringManager.GetString(SMK.Exp_ActionList_ActionName), ActionName);
					return false;
				}
				// An empty folder fails here too, because Directory.Exists returns false for an
				// empty string. A UNC path that does not exist is reported here, before the drive
				// check is reached.
				if (!Directory.Exists(Folder))
				{
					MessageManager.InformationMessage(MMK.THEMA_WIZARD,
						MMK.FOLDER_NOT_EXIST);
					return false;
				}
				if (!m_bCanUNC)
				{
					bool bExist = false;
					// Each drive root, such as C:\, is compared with the folder as an upper-cased
					// prefix. A path like \\server\share matches no drive root and is rejected.
					string [] stDrives = Directory.GetLogicalDrives();
					for (int i = 0;i < stDrives.Length;i++)
					{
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
			Refresh();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(GetType());
			this.lblInfo = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.txtName = new ObsaTia.Controls.ProhibitionTextBox();
			this.lblFolder = new System.Windows.Forms.Label();
			this.txtFolder = new System.Windows.Forms.TextBox();
			this.btnRef = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblInfo
			// 
			this.lblInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblInfo.Location")));
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblInfo.Size")));
			this.lblInfo.TabIndex = ((int)(resources.GetObject("lblInfo.TabIndex")));
			this.lblInfo.Text = resources.GetString("lblInfo.Text");
			// 
			// lblName
			// 
			this.lblName.Location = ((System.Drawing.Point)(resources.GetObject("lblName.Location")));
			this.lblName.Name = "lblName";
			this.lblName.Size = ((System.Drawing.Size)(resources.GetObject("lblName.Size")));
			this.lblName.TabIndex = ((int)(resources.GetObject("lblName.TabIndex")));
			this.lblName.Text = resources.GetString("lblName.Text");
			// 
			// txtName
			// 
			this.txtName.BackColor = System.Drawing.SystemColors.Window;
			this.txtName.Location = ((System.Drawing.Point)(resources.GetObject("txtName.Location")));
			this.txtName.Name = "txtName";
			this.txtName.Size = ((System.Drawing.Size)(resources.GetObject("txtName.Size")));
			this.txtName.TabIndex = ((int)(resources.GetObject("txtName.TabIndex")));
			this.txtName.Text = resources.GetString("txtName.Text");
			// 
			// lblFolder
			// 
			this.lblFolder.Location = ((System.Drawing.Point)(resources.GetObject("lblFolder.Location")));
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = ((System.Drawing.Size)(resources.GetObject("lblFolder.Size")));
			this.lblFolder.TabIndex = ((int)(resources.GetObject("lblFolder.TabIndex")));
			this.lblFolder.Text = resources.GetString("lblFolder.Text");
			// 
			// txtFolder
			// 
			this.txtFolder.Location = ((System.Drawing.Point)(resources.GetObject("txtFolder.Location")));
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.Size = ((System.Drawing.Size)(resources.GetObject("txtFolder.Size")));
			this.txtFolder.TabIndex = ((int)(resources.GetObject("txtFolder.TabIndex")));
			this.txtFolder.Text = resources.GetString("txtFolder.Text");
			// 
			// btnRef
			// 
			this.btnRef.BackColor = System.Drawing.SystemColors.Control;
			this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
			this.btnRef.Location = ((System.Drawing.Point)(resources.GetObject("btnRef.Location")));
			this.btnRef.Name = "btnRef";
			this.btnRef.Size = ((System.Drawing.Size)(resources.GetObject("btnRef.Size")));
			this.btnRef.TabIndex = ((int)(resources.GetObject("btnRef.TabIndex")));
			this.btnRef.Text = resources.GetString("btnRef.Text");
			// 
			// ActionSettingBase
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.btnRef);
			this.Controls.Add(this.txtFolder);
			this.Controls.Add(this.lblFolder);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.lblInfo);
			this.Name = GetType().Name;
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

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
			frmFolder.Dispose();
		}

		/// <summary>
		/// ローカル文字列を初期化します。
		/// </summary>
		private void InitializeString()
		{
			lblName.Text = GetLocalString("lblName.Text");
			btnRef.Text = StringManager.GetString(SMK.btnRef_Text);
		}
		/// <summary>
		/// キーワードからローカル文字列 (DradeVia.Thema.Controls.(クラス名).キーワード) を取得します。
		/// </summary>
		protected string GetLocalString(string keyword)
		{
			// The key is built from the runtime type, so in LoggingActionSetting the keyword
			// lblName.Text resolves to DradeVia.Thema.Controls.LoggingActionSetting.lblName.Text.
			return StringManager.GetString(GetType().FullName + "." + keyword);
		}
		/// <summary>
		/// コントロールの初期内容を設定します。
		/// </summary>
		private void InitializeControls()
		{
			// 禁則文字を登録
			txtName.AddRange(StringOperator.ProhibitionChar);
			// The name length limit follows the ActionName column only once the tables exist.
			// Otherwise the text box keeps its default limit.
			if (TableManager.IsInitialized)
			{
				txtName.MaxLength = TableManager.NPJTables.ActionList.Columns[(int)ActionListColumn.ActionName].MaxLength;
			}
		}
		#endregion
	}
}
