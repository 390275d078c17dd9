/*
 * Sets the current thread's UI culture from a culture name stored in the current user's registry.
 * An empty or missing name leaves the culture unchanged, and an exception from an invalid name is
 * swallowed.
 */
using System.Threading;
using System.Globalization;

namespace APSTEnv
{
	/// <summary>
	/// CultureInfoManagerÇÃäTóvÇÆÇ‹Ç∆ÇﬂÇ‹Ç∑ÅB
	/// </summary>
	public class CultureInfoManager
	{
		public const string CU_REG_ENTRY_BASE = @"software\Peltetro\Pro-Studio EX\";

		public CultureInfoManager()
		{
		}

		public static void SetCultureInfo()
		{
			try
			{
				string ci = RegistryManagerBase.GetString(CU_REG_ENTRY_BASE , "CultureInfo");
				if ( ci != "" )
				{
					Thread.CurrentThread.CurrentUICulture = new CultureInfo(ci);
				}
			}
			catch
			{}
		}
	}
}
