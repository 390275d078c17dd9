namespace APSTEnv
{
	/// <summary>
	/// Pro-Studioでの名称を定義します
	/// </summary>
	public class APSTDefine
	{
		/// <summary>
		/// NPXデータベースを格納するフォルダー名
		/// </summary>
		public const string NPXDATABASE_DIR = "NpxDatabase";

		/// <summary>
		/// インストーラAIの設定と同期を取る必要があります（配布物更新リストExcelも）。
		/// </summary>
		public const byte ProStudio_Program_Major_Ver = 5;

		/// <summary>
		/// インストーラAIの設定と同期を取る必要があります（配布物更新リストExcelも）。
		/// </summary>
		public const byte ProStudio_Program_Minor_Ver = 31; //41の場合、0x29

		/// <summary>
		/// インストーラAIの設定と同期を取る必要があります（配布物更新リストExcelも）。
		/// </summary>
		public const byte ProStudio_Program_Provisional = 0; //0の場合、0x00（※４桁にしてはいけない。仮リリースだった場合の対応だから４桁なくてよい。）
		
		/// <summary>
		/// プロスタのバージョン
		/// </summary>
		public static string ProStudioVer
		{
			// This yields, for example, "Pro-Studio EX V1.31.000" with the current constants.
			get { return string.Format("Pro-Studio EX V{0}", ProStudioVerNumber); }
		}

		/// <summary>
		/// プロスタのバージョンの数字
		/// </summary>
		public static string ProStudioVerNumber
		{
			// The major digit is the literal 1, not ProStudio_Program_Major_Ver, so editing the
			// major constant does not change this text. The minor is padded to two digits and the
			// provisional to three: minor 31 and provisional 0 give "1.31.000".
			get { return string.Format("{0:0}.{1:00}.{2:000}", 1, ProStudio_Program_Minor_Ver, ProStudio_Program_Provisional); }
		}
	}
}
