/*
 * Adds to the shared action page a folder label and an info label worded for logging. The base
 * constructor runs first, so the folder text set here replaces whatever the base layout loaded.
 */
namespace DradeVia.Thema.Controls
{
	using ObsaTia.Class;
	using APSTEnv;


	/// <summary>
	/// ロギングウィザードのアクション設定ページ: アクション名とログの出力フォルダ。
	/// </summary>
	public class LoggingActionSetting : ActionSettingBase
	{
		#region コンストラクタおよび派生管理

		public LoggingActionSetting()
		{
			InitializeString();
		}
		#endregion


		#region パブリック メソッド

		/// <summary>
		/// このページが設定するアクション (添付ファイルの内容名) を表示します。
		/// </summary>
		public void SetInfoString(string message)
		{
			lblInfo.Text = StringManager.GetString(SMK.DradeVia_Thema_Controls_LoggingActionSetting_lblInfo_Text, message);
		}
		#endregion


		#region プライベート メソッド

		/// <summary>
		/// ローカル文字列を初期化します。
		/// </summary>
		private void InitializeString()
		{
			lblFolder.Text = GetLocalString("lblFolder.Text");
		}
		#endregion
	}
}
