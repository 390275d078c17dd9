namespace APSTEnv
{
	/// <summary>
	/// PROSTUDIOにプログレスバーの表示を命令します
	/// </summary>
	public class ProgressReporter
	{
		/// <summary>
		/// メインフォーム
		/// </summary>
		private static FormWithFooterProgressBar m_main;

		/// <summary>
		/// 初期設定
		/// </summary>
		/// <param name="mainform">メインフォーム</param>		
		public static void SetUp(FormWithFooterProgressBar mainform)
		{
			 // The form must be registered here before any progress call, because every call below
			 // dereferences m_main with no null check.
			 m_main = mainform;
		}

		/// <summary>
		/// 後始末
		/// </summary>
		public static void Release()
		{
			 // After Release, any further progress call throws NullReferenceException until SetUp
			 // runs again.
			 m_main = null;
		}

		/// <summary>
		/// プログレスバーを開く
		/// </summary>
		/// <param name="comment">プログレスバーに表示したい文字表</param>		
		public static void OpenProgressBar(string comment)
		{
			m_main.ShowStatusBar(comment);
		}

		/// <summary>
		/// プログレスバーを閉じる
		/// </summary>
		public static void CloseProgressBar()
		{
			m_main.UnShowStatusBar();
		}

		/// <summary>
		/// プログレスバーの数字を変更
		/// </summary>
		/// <param name="percent">変更したい数字</param>
		public static void StateProgress(int percent)
		{
			// Values above 100 are silently ignored, but negative values are still passed on to
			// the form.
			if (percent <= 100)
			{
				m_main.RunProgress(percent);
			}
		}
	}
}
