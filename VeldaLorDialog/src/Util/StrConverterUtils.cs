namespace VeldaLor.Util
{
	/// <summary>
	/// 文字列の変換
	/// </summary>
	public class StrConverterUtils
	{
		private StrConverterUtils()
		{
		}

		/// <summary>
		/// 小文字にする（null は空文字列）
		/// </summary>
		public static string ToLowerCase(string str)
		{
			return str == null ? string.Empty : str.ToLower();
		}
	}
}
