/*
 * Win32 profile (INI) functions exposed through P/Invoke, plus an instance wrapper.
 * GetPrivateProfileStringEx reads one value into a 1024-character buffer and returns lpDefault if
 * the call throws.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

using APSTLw;

namespace ObsaTia.Data
{
	/// <summary>
	/// INIファイルに関する処理を集約したクラス
	/// </summary>
	public class INIFileAccesser
	{
		//GetPrivateProfileStringWならUNICODE版
		[DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileString")]
		public static extern uint GetPrivateProfileString(
			string lpAppName,
			string lpKeyName,
			string lpDefault,
			StringBuilder lpReturnedString,
			uint nSize,
			string lpFileName);

		//GetPrivateProfileStringA	//バイト数を受け取る型
		[DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileStringA")]
		public static extern uint GetPrivateProfileStringByByteArray(
			string lpAppName,
			string lpKeyName,
			string lpDefault,
			byte[]  lpReturnedString,
			uint nSize,
			string lpFileName);
		//GetPrivateProfileInt
		[DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileInt")]
		public static extern uint GetPrivateProfileInt(
			string lpAppName,
			string lpKeyName,
			int nDefault,
			string lpFileName);

		[DllImport("KERNEL32.DLL", EntryPoint = "WritePrivateProfileString")]
		public static extern uint WritePrivateProfileString(
			string lpAppName,
			string lpKeyName,
			string lpString,
			string lpFileName
			);
		/// <summary>
		/// GetPrivateProfileStringをよりラップしたメソッド
		/// </summary>
		/// <returns></returns>

		public string GetPrivateProfileStringEx(string lpAppName,
			string lpKeyName,
			string lpDefault,
			string lpFileName)
		{
			// The API copies at most nSize-1 characters, so longer values come back cut to 1023
			// characters.
			StringBuilder buf = new StringBuilder(1024);
			string rtn = "";
			try
			{
				// The character-count result is ignored. A missing key or file gives lpDefault,
				// which the API itself copies into the buffer.
				GetPrivateProfileString(lpAppName,
					lpKeyName,
					lpDefault,
					buf,
					(uint)buf.Capacity,
					lpFileName);
				rtn = buf.ToString();
			}
			catch(Exception ex)
			{
				Lw.Dummy(ex);
				// On any exception the default is returned in place of whatever the buffer holds.
				rtn = lpDefault;
			}
			return rtn;
		}
	}
}
