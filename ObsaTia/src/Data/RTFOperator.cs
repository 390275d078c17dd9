/*
 * Reads an RTF help file into one string. A KeyString is resolved through StringManager to a path
 * relative to the start-up directory. Any failure to open or read shows an error message and
 * yields an empty string.
 */
using System;
using System.Text;
using System.IO;
using ObsaTia.Class;
using NPJDb;
using APSTEnv;

namespace ObsaTia.Data
{
	/// <summary>
	/// RTFOperator の概要の説明です。
	/// </summary>
	public class RTFOperator
	{
		public RTFOperator()
		{
		}


		public static string LoadDhelpRTFStr(KeyString filepath_key_string)
		{
			return LoadDhelpRTFStr(StringManager.GetString(filepath_key_string));
		}
		private static string LoadDhelpRTFStr(string filepath)
		{
			string path = Path.Combine(APSTEnv.APSTApplicationInfo.GetStartUpPath(),filepath );
			try
			{
				using(StreamReader sr = new StreamReader(path))
				{
					string result = sr.ReadToEnd();
					sr.Close();
					return result;
				}
			}
			catch(System.Exception) 
			{
				MessageManager.ErrorMessage(MMK.PROSTUDIO,MMK.APPLICATION_CANNOT_EXECUTE,path);
			}
			return "";
		}

	}
}
