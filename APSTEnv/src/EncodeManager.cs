/*
 * Reads the text-encoding name stored in a registry value and turns it into a System.Text.Encoding
 * object for callers.
 */
using System;

namespace APSTEnv
{
	/// <summary>
	/// エンコードを管理するクラスです
	/// </summary>
	public class EncodeManager : RegistryManagerBase
	{
		/// <summary>
		/// エンコードを取得する
		/// </summary>
		/// <returns>エンコード</returns>
		public static string GetEncodingString()
		{
			return RegistryManagerBase.GetString("software\\Peltetro\\Pro-Studio EX\\", "Encode");
		}


		/// <summary>
		/// エンコーディングを取得します。
		/// </summary>
		/// <returns>エンコーディング情報</returns>
		public static System.Text.Encoding GetEncoding()
		{
			string encodestring = GetEncodingString();
			try
			{
				return System.Text.Encoding.GetEncoding(encodestring);
			}
			catch (Exception)
			{
				// Any exception from the lookup, such as an unknown name, yields the system
				// default encoding instead.
				return System.Text.Encoding.Default;
			}
		}
	}
}
