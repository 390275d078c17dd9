using System.Windows.Forms;
using VeldaLor.UtilStr;

namespace VeldaLor.Util
{
	/// <summary>
	/// ダイアログ側の処理結果とエラーの扱い。メッセージは DefaultResource のキーで指定する。
	/// </summary>
	public class VeldaLorErrMgr
	{
		/// <summary>
		/// Only 1 is success; any other value fails VeldaLorISSuccess, not just 0.
		/// </summary>
		public const int VeldaLorOK = 1;
		public const int VeldaLorNG = 0;

		private VeldaLorErrMgr()
		{
		}

		/// <summary>
		/// 処理結果が成功か
		/// </summary>
		public static bool VeldaLorISSuccess(int result)
		{
			return result == VeldaLorOK;
		}

		/// <summary>
		/// エラーメッセージを表示する
		/// </summary>
		public static void ErrShow(string key, int errCode)
		{
			MessageBox.Show(RemoteStringManager.GetString(key),
				RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleError"),
				MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// エラーを表示せずに VeldaLorException で知らせる
		/// </summary>
		public static void ErrThrow(string key, int errCode)
		{
			throw new VeldaLorException(RemoteStringManager.GetString(key), errCode);
		}

		/// <summary>
		/// エラーメッセージ（args で書式化）を表示し、VeldaLorException で知らせる
		/// </summary>
		public static void ErrShowThrow(string key, int errCode, params object[] args)
		{
			// MessageBox.Show waits until the user closes the box, so the exception with the same
			// formatted text is thrown after that.
			string message = RemoteStringManager.GetString(key, args);
			MessageBox.Show(message,
				RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleError"),
				MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			throw new VeldaLorException(message, errCode);
		}
	}
}
