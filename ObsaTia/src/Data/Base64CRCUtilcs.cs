using System;
using System.Text;

namespace ObsaTia.Data
{
	/// <summary>
	/// CRC check of Base64 text written to export files: the CRC-32 (CRC32) of the text's
	/// characters, so a changed or cut text no longer matches the code written beside it.
	/// </summary>
	public class Base64CRCUtilcs
	{
		private Base64CRCUtilcs()
		{
		}

		/// <summary>
		/// Base64文字列のCRC32
		/// </summary>
		public static int GetCRC32(string base64_string)
		{
			using (CRC32 crc = new CRC32())
			{
				byte[] hash = crc.ComputeHash(Encoding.ASCII.GetBytes(base64_string));
				return BitConverter.ToInt32(hash, 0);
			}
		}

		/// <summary>
		/// Base64文字列がCRC32のコードと合うか
		/// </summary>
		public static bool VerifyBase64StrByCRCCode(string base64_string, int crc_code)
		{
			return GetCRC32(base64_string) == crc_code;
		}
	}
}
