/*
 * Common form frame for the wizard pages: a title label, a cancel button that returns Cancel, and
 * the form settings. Layout resources are looked up by GetType(), so each derived class's own
 * resources supply positions and sizes, and GetLocalString keys its strings by the derived type's
 * full name.
 */
using ObsaTia.Class;
using APSTEnv;

namespace DradeVia.Thema
{
	/// <summary>
	/// ウィザードの各ページに共通の枠: タイトル、キャンセルボタン、フォームの設定。
	/// 配置は派生クラスのリソース、文字列は DradeVia.Thema.(クラス名).キーワード から読む。
	/// </summary>
	public abstract class WizardDialogBase : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Runs before any derived constructor, so derived pages can overwrite the title and the
		/// strings set here.
		/// </summary>
		protected WizardDialogBase()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();

			// 文字列リソース初期化
			InitializeString();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(GetType());
			this.lblTitle = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblTitle.Location")));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
			this.lblTitle.TabIndex = ((int)(resources.GetObject("lblTitle.TabIndex")));
			this.lblTitle.Text = resources.GetString("lblTitle.Text");
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			// 
			// WizardDialogBase
			// 
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = GetType().Name;
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// ウィザードのタイトル文字をセットする
		/// </summary>
		public void SetTitle(string title)
		{
			lblTitle.Text = title;
		}

		/// <summary>
		/// 文字列を初期化
		/// </summary>
		private void InitializeString()
		{
			btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
		}

		/// <summary>
		/// 指定した文字列をリソースから取得
		/// </summary>
		protected string GetLocalString(string keyword)
		{
			// Example: in ReportTypeSelectDialog the keyword "lblCaution.Text" becomes
			// "DradeVia.Thema.ReportTypeSelectDialog.lblCaution.Text".
			return StringManager.GetString(GetType().FullName + "." + keyword);
		}
	}
}
