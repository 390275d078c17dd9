using System.IO;
using APSTEnv;

namespace NPJDb.Util
{
	/// <summary>
	/// Where the installed program keeps its files.
	/// </summary>
	public class NPJRegistryInfo
	{
		/// <summary>
		/// The empty project every new project and every save starts from.
		/// </summary>
		public const string INIT_NPJDB_FILE_NAME = "Init.npx";

		public static string GetInitNPJDBPath()
		{
			return Path.Combine(Path.Combine(APSTApplicationInfo.GetStartUpPath(), APSTDefine.NPXDATABASE_DIR),
				INIT_NPJDB_FILE_NAME);
		}
	}
}
