/*
 * Adds an output file name entry to the inherited action setting page. The designer code places
 * the label and text box from this class's resources; the constructor then swaps in localized
 * label texts, and FileName reads and writes the text box as is.
 */
namespace DradeVia.Thema.Controls
{
	/// <summary>
	/// 報告ウィザードのアクション設定ページ: アクション名、出力フォルダ、出力ファイル名。
	/// </summary>
	public class ReportActionSetting : ActionSettingBase
	{
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox txtFile;

		#region コンストラクタおよび派生管理

		public ReportActionSetting()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			// Runs after InitializeComponent so the localized texts overwrite the texts just
			// loaded from resources.
			InitializeString();
		}
		#endregion


		#region プロパティ

		/// <summary>
		/// 出力ファイル名 (空ならシナリオの既定の名前)
		/// </summary>
		public string FileName
		{
			get	{	return txtFile.Text;					}
			set	{	txtFile.Text = value;					}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ReportActionSetting));
			this.lblFile = new System.Windows.Forms.Label();
			this.txtFile = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblFile
			// 
			this.lblFile.Location = ((System.Drawing.Point)(resources.GetObject("lblFile.Location")));
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = ((System.Drawing.Size)(resources.GetObject("lblFile.Size")));
			this.lblFile.TabIndex = ((int)(resources.GetObject("lblFile.TabIndex")));
			this.lblFile.Text = resources.GetString("lblFile.Text");
			// 
			// txtFile
			// 
			this.txtFile.Location = ((System.Drawing.Point)(resources.GetObject("txtFile.Location")));
			this.txtFile.Name = "txtFile";
			this.txtFile.Size = ((System.Drawing.Size)(resources.GetObject("txtFile.Size")));
			this.txtFile.TabIndex = ((int)(resources.GetObject("txtFile.TabIndex")));
			this.txtFile.Text = resources.GetString("txtFile.Text");
			// 
			// ReportActionSetting
			// 
			this.Controls.Add(this.txtFile);
			this.Controls.Add(this.lblFile);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// ローカル文字列を初期化します。
		/// </summary>
		private void InitializeString()
		{
			lblInfo.Text = GetLocalString("lblInfo.Text");
			lblFolder.Text = GetLocalString("lblFolder.Text");
			lblFile.Text = GetLocalString("lblFile.Text");
		}
		#endregion
	}
}
