namespace VeldaLor.Util
{
	/// <summary>
	/// 番号と表示文字列の組。コンボボックスの項目にして、DisplayMember に表示文字列、ValueMember に番号を使う。
	/// </summary>
	public class CmbDataWithNum
	{
		/// <summary>
		/// These must match the property names below, because binding looks members up by name.
		/// </summary>
		public const string DisplayMember = "StringData";
		public const string ValueMember = "NumberData";

		private int m_number;
		private string m_string;

		public CmbDataWithNum(int number, string text)
		{
			m_number = number;
			m_string = text;
		}

		public int NumberData
		{
			get { return m_number; }
		}

		public string StringData
		{
			get { return m_string; }
		}

		public override string ToString()
		{
			return m_string;
		}
	}
}
