/*
 * Reads and writes named values under a subkey of HKEY_CURRENT_USER. Reads go through GetRegValue,
 * which returns the supplied default when the name is empty or the subkey or value is absent. The
 * typed getters then cast the result, and a value of the wrong type is caught and replaced by the
 * default. Writes go through SetRegValue, which opens the subkey for writing or creates it, and
 * lets exceptions reach the caller.
 */
using Microsoft.Win32;

namespace APSTEnv
{
	/// <summary>
	/// RegistryManagerBaseÇÃäTóvÇÆÇ‹Ç∆ÇﬂÇ‹Ç∑ÅB
	/// </summary>
	public class RegistryManagerBase
	{
		//*****************
		//	ï∂éöóÒéÊìæ
		//*****************
		public static string GetString(string subkey, string name)
		{
			return GetString(subkey, name, "");
		}
		public static string GetString(string subkey, string name, string defaultvalue)
		{
			try
			{
				return (string)GetRegValue(subkey, name, defaultvalue);
			}
			catch
			{
			}
			return defaultvalue;
		}

		//********************
		//	êîíléÊìæ
		//********************
		public static int GetInteger(string subkey, string name)
		{
			return GetInteger(subkey, name, 0);
		}
		public static int GetInteger(string subkey, string name, int defaultvalue)
		{
			try
			{
				// A string stored under the name makes this cast throw, so the default is returned
				// instead.
				return (int)GetRegValue(subkey, name, defaultvalue);
			}
			catch
			{
			}
			return defaultvalue;
		}

		//********************
		//	value setting
		//********************
		public static void SetValue(string subkey, string name, string Value)
		{
			SetRegValue(subkey, name, Value);
		}
		public static void SetValue(string subkey, string name, int Value)
		{
			SetRegValue(subkey, name, Value);
		}

		//************************
		//	ÉåÉWÉXÉgÉäì«Ç›çûÇ›
		//************************
		private static object GetRegValue(string key, string name, object defaultvalue)
		{
			// An empty name skips the lookup entirely rather than reading the key's unnamed
			// default value.
			if (name != "" )
			{
				// É⁄Å[ÉUê›íË
				RegistryKey UserKey = Registry.CurrentUser.OpenSubKey(key);
				if ( UserKey != null )
				{
					try
					{
						if (UserKey.GetValue(name)==null)
						{
							return defaultvalue;
						}
						else
						{
							return UserKey.GetValue(name);
						}
					}
					finally
					{
						// Runs on both return paths, so the key is closed whether or not the value
						// exists.
						UserKey.Close();
					}
				}
			}
			return defaultvalue;
		}

		private static void SetRegValue(string key, string name, object Value)
		{
			if ( name != "" )
			{
				// É⁄Å[ÉUê›íË
				RegistryKey UserKey = Registry.CurrentUser.OpenSubKey(key, true);
				if ( UserKey == null )
				{
					// The write only proceeds after this point; a failing CreateSubKey or SetValue
					// propagates to the caller.
					UserKey = Registry.CurrentUser.CreateSubKey(key);	// UserÇÃît
				}
				UserKey.SetValue(name, Value);
				UserKey.Close();
			}
		}
	}
}
