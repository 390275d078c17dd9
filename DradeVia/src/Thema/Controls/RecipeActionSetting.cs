/*
 * Extends the shared action page with an extra message label and fills the info, folder and
 * message labels from format strings. The base constructor builds the shared controls first. This
 * constructor then adds lblMessage from RecipeActionSetting's own resources.
 */
namespace DradeVia.Thema.Controls
{
	using ObsaTia.Class;
	using APSTEnv;


	/// <summary>
	/// レシピウィザードのアクション設定ページ: アクション名とレシピファイルのフォルダ。
	/// </summary>
	public class RecipeActionSetting : ActionSettingBase
	{
		private System.Windows.Forms.Label lblMessage;

		#region コンストラクタおよび派生管理

		public RecipeActionSetting()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		}
		#endregion


		#region パブリック メソッド

		/// <summary>
		/// このページが設定するアクション (添付ファイルの内容名) を表示します。
		/// </summary>
		public void SetInfoString(string message)
		{
			lblInfo.Text = StringManager.GetString(SMK.DradeVia_Thema_Controls_RecipeActionSetting_lblInfo_Text, message);
		}
		/// <summary>
		/// フォルダに置くレシピの種類 (Access/CSV/Excel) を表示します。
		/// </summary>
		public void SetIncludeString(string message)
		{
			// The same message fills both labels, so the folder caption and the note below it name
			// the same recipe kind.
			lblFolder.Text = StringManager.GetString(SMK.DradeVia_Thema_Controls_RecipeActionSetting_lblFolder_Text, message);
			lblMessage.Text = StringManager.GetString(SMK.DradeVia_Thema_Controls_RecipeActionSetting_lblMessage_Text, message);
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RecipeActionSetting));
			this.lblMessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblMessage
			// 
			this.lblMessage.Location = ((System.Drawing.Point)(resources.GetObject("lblMessage.Location")));
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.Size = ((System.Drawing.Size)(resources.GetObject("lblMessage.Size")));
			this.lblMessage.TabIndex = ((int)(resources.GetObject("lblMessage.TabIndex")));
			this.lblMessage.Text = resources.GetString("lblMessage.Text");
			// 
			// RecipeActionSetting
			// 
			this.Controls.Add(this.lblMessage);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
