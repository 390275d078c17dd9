/*
 * Holds constants shared across the program: registry key and value names, import markers and
 * result strings, name prefixes for system sheets and symbols, file extensions, size and count
 * limits, and trial timing values. Every member is static, so the type is used without an
 * instance. The one member that is not a const, REPORT_FILE, takes its text from StringManager
 * when the type is initialized.
 */
using System;

using APSTEnv;

namespace ObsaTia.Class
{
	/// <summary>
	/// 共通の定義です。
	/// </summary>
	public class APSTDef
	{
		// レジストリ
		public const string REG_ENTRY = "software\\Peltetro\\Pro-Studio EX\\";
		public const string REG_FILE_ENTRY = "Recent File List";
		public const int REG_FILE_MAX = 5;
		public const string REG_ROOT_ENTRY = "";
		public const string REG_NPJ_NAME = "NPJ Folder";
		public const string REG_TOOLTIP_NAME = "ToolTip";

		public const string PS_DLLNAME = ">PS";
		public const string AGP_DLLNAME = ">AGP";
		public const string GLC_DEVICE = "~GLC";
		public const string SYSTEM_GLC_PREFIX = "#";
		public const string ENDADDRESS_MARK = "~ ";
		public const int CASHE_END_TIME = 30;
		public const char SYMBOL_SEPARATOR = '.';
		public const int NODE_MAX = 1022;
		public const int ORDER_MAX = 9999;
		public const int DEVICECASHE_MAX = 999;
		public const string THEMA_NODE_NAME = "Sample_Node";
		public const string AGP_MTOM = "TELRINIA";
		public const string ENV_SETUPPER = "EnvSetupLoader.exe";

		// オンラインアップデート
		public const string REG_KEY_ONLINEUPDATE = "SOFTWARE\\Peltetro\\Pro-Server EX\\Environment";
		public const string REG_NAME_CHECKUPDATE = "UpdateStartupCheck";
		public const string REG_NAME_DISPALYUPDATE = "UpdateStartupDisplay";

		public const string AGP_MTOM_MACHINE_NAME = "#MEMLINK";
		public const string DEFAULT_TRIGGER_NAME = "Trigger";
		public const string DEFAULT_WIZARD_OUTPUT_FILE_NAME = "%Y%M%D%h%m%s";
		public const string EXCELFILE_EXT = ".xls";

		// シンボルインポート
		public const string IMPORTSYMBOL_BIT = "_BIT";
		public const string IMPORTSYMBOL_WORD = "_WORD";
		public const string IMPORTSYMBOL_GLCSYS = "_GLC_SYS";
		public const string IMPORTSYMBOL_GLC = "_GLC";
		public const string IMPORTSYMBOL_LOGIC = "_LOGIC";
		/// <summary>
		/// The three import results are each padded with spaces to ten characters, so they keep one
		/// width wherever they are written side by side.
		/// </summary>
		public const string IMPORT_RESULT_OK = "OK        ";
		public const string IMPORT_RESULT_ERROR = "ERROR     ";
		public const string IMPORT_RESULT_CANCEL = "CANCEL    ";
		/// <summary>
		/// IMPORT_LANTYPE is a key prefix, and the two values that follow it are kept as the
		/// strings "1" and "2", not as numbers.
		/// </summary>
		public const string IMPORT_LANTYPE = "lantype=";
		public const string IMPORT_LANTYPE_UDP = "1";
		public const string IMPORT_LANTYPE_TCP = "2";

		public const string LABEL_SECOND = " Sec.";
		public const string NPXDATABASE_DIR = "NpxDatabase";
		public const short IP_PORT_OFFSET_APS = 4;
		public const short IP_PORT_OFFSET_HMI = 5;
		public const string EXT_NPX = ".NPX";
		public const string EXT_NPJ = ".NPJ";

		// バージョン
		public const int TRIAL_VERSION = -1;
		public const int PRODUCT_VERSION = 1;
		public const int REMAINDER_TEN_MINUTES_OF_TRIAL_VERSION = 10200000;
		public const int AVAILABLE_TIME_OF_TRIAL_VERSION = 600000;

		/// <summary>
		/// The default group colors are stored as signed int values rather than as Color objects,
		/// which is what lets them be declared const.
		/// </summary>
		public const int DEFAULT_GROUP1_COLOR = -4128769;
		public const int DEFAULT_GROUP2_COLOR = -8000;
		public const int DEVICECACHE_RECOMMENDED_MAXIMUM = 100;
		public const int PROJECTLINK_SYMBOL_IMPORT_TRUE = 1;
		public const int PROJECTLINK_SYMBOL_IMPORT_FALSE = 0;
		public const int NODE_EDITTING = 1;

		// システムシンボル
		public const string HMI_SYSTEM_SHEETNAME = "#HMI_SYSTEM";
		public const string LOGIC_SYSTEM_SHEETNAME = "#LOGIC_SYSTEM";
		public const string PREFIX_HMI_SYMBOL = "#H_";
		public const string PREFIX_LOGIC_SYMBOL = "#L_";

		public const int ADR_TO_SYMBOL_DEVICENAME_MAX = 18;
		public const int TRIGGERNAME_LENGTH_MAX = 32;
		public const int SYMBOLSHEET_REGIST_MAX = 140;
		public const string RESERVE_MACHINE_NAME_INTERNAL = "#INTERNAL";
		public const string RESERVE_MACHINE_NAME_LOGIC = "#LOGIC";

		public APSTDef()
		{
		}

		/// <summary>
		/// This is a static field rather than a const because its text comes from StringManager at
		/// run time. It is set during type initialization, at the latest before REPORT_FILE is
		/// first read, so StringManager must be ready by then. The const members are compiled into
		/// their callers and do not trigger this initialization.
		/// </summary>
		public static string REPORT_FILE = StringManager.GetString( SMK.Theme_Report_collection );
	}
}
