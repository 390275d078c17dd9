using System;

namespace VeldaLor.Util
{
	/// <summary>
	/// ダイアログ側のエラー。ErrCode は VeldaLorErrMgr の処理結果。
	/// </summary>
	public class VeldaLorException : ApplicationException
	{
		private int m_errCode;

		/// <summary>
		/// ErrCode is set only here and has no setter.
		/// </summary>
		public VeldaLorException(string message, int errCode) : base(message)
		{
			m_errCode = errCode;
		}

		public int ErrCode
		{
			get { return m_errCode; }
		}
	}
}
