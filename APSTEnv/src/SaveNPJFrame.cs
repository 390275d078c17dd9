namespace APSTEnv
{
	/// <summary>
	/// プロジェクトを保存する
	/// </summary>
	public interface SaveNPJFrame
	{

		/// <summary>
		/// プロジェクトを保存する
		/// </summary>
		/// <param name="NewFile">新規ファイル保存するか</param>
		/// <param name="IsHistoryDialogShow">履歴ダイアログを表示するかどうか</param>
		/// <returns>保存したか</returns>
		bool Save(bool NewFile, bool IsHistoryDialogShow);
	}
}
