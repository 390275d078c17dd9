namespace APSTEnv
{
	/// <summary>
	/// フォームのフッターのプログレスバーを操作する
	/// </summary>
	public interface FormWithFooterProgressBar
	{
		/// <summary>
		/// プログレスバーを開けて、表示文字を変更する。
		/// </summary>
		/// <param name="comment">フッター左端に表示する文字</param>
		void ShowStatusBar(string comment);

		/// <summary>
		/// プログレスバーを閉じる
		/// </summary>
		void UnShowStatusBar();

		/// <summary>
		/// プログレスバーの値を変更する。
		/// </summary>
		/// <param name="percent">プログレスバーの値</param>
		void RunProgress(int percent);
	}
}
