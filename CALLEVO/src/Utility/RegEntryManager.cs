/*
 * Stores and reads named values in per-area subkeys under the current user's hive, below the root
 * path in Key. Reads fall back to the caller's default when the key or value is missing or has the
 * wrong type. It also reads the registered owner and organization from the local machine's Windows
 * NT CurrentVersion key, and returns "" when those values are absent.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace CALLEVO.Utility
{
	public class RegEntryManager
	{
		private static APSTLw.Lw lw = new APSTLw.Lw("RegEntryManager");

		static public string Key
		{
			get
			{
				// Ends with a backslash, so the subkey is appended directly and should not start
				// with one.
				return @"software\Peltetro\Pro-Studio EX\";
			}
		}
		public RegEntryManager()
		{
		}

		static public string GetString(string subkey, string name)
		{
			return GetString(subkey, name, @"");
		}

		static public string GetString(string subkey, string name, string defaultvalue)
		{
			try
			{
				// A value of the wrong type, such as a DWORD, makes the cast throw, and the
				// default is returned instead.
				return (string)GetRegValue(subkey, name, defaultvalue);
			}
			catch (Exception) { }
			return defaultvalue;
		}

		static public int GetInteger(string subkey, string name)
		{
			return GetInteger(subkey, name, 0);
		}

		static public int GetInteger(string subkey, string name, int defaultvalue)
		{
			try
			{
				// A value stored as a string, such as "5", fails the int cast, and the default is
				// returned.
				return (int)GetRegValue(subkey, name, defaultvalue);
			}
			catch (Exception) { }
			return defaultvalue;
		}

		static public void SetValue(string subkey, string name, string Value)
		{
			SetRegValue(subkey, name, Value);

		}

		static public void SetValue(string subkey, string name, int Value)
		{
			SetRegValue(subkey, name, Value);
		}

		static public string GetCompanyName()
		{
			RegistryKey key = Registry.LocalMachine.OpenSubKey(
					@"software\Microsoft\Windows NT\CurrentVersion", false);

			return key.GetValue(@"RegisteredOrganization", @"").ToString();
		}

		static public string GetUserName()
		{
			RegistryKey key = Registry.LocalMachine.OpenSubKey(
					@"software\Microsoft\Windows NT\CurrentVersion", false);

			return key.GetValue(@"RegisteredOwner", @"").ToString();
		}

		static private object GetRegValue(string subkey, string name, object defaultvalue)
		{
			// An empty name returns the default without opening any key.
			if (name != @"")
			{
				RegistryKey basekey = Registry.CurrentUser.OpenSubKey(RegEntryManager.Key + subkey);
				if (basekey != null)
				{
					if (basekey.GetValue(name) == null)
					{
						return defaultvalue;
					}
					else
					{
						return basekey.GetValue(name);
					}
				}
			}
			return defaultvalue;
		}

		static private void SetRegValue(string subkey, string name, object Value)
		{
			if (name != @"")
			{
				RegistryKey basekey;

				// Opened writable; if it is missing, CreateSubKey builds the whole path, including
				// any missing parent keys.
				basekey = Registry.CurrentUser.OpenSubKey(RegEntryManager.Key + subkey, true);
				if (basekey == null)
				{
					basekey = Registry.CurrentUser.CreateSubKey(RegEntryManager.Key + subkey);

				}

				// An int is stored as a DWORD and a string as a string value.
				basekey.SetValue(name, Value);
				basekey.Close();

			}
		}
	}
}
