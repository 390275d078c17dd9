namespace EasyCalcDialog.Define
{
	/// <summary>
	/// 各アイテムの最大値を定義
	/// </summary>
	public class DEF_MAXIMIZE_NUMBER
	{
		#region クラス変数定義

		/// <summary>
		/// Length limit for file paths used by the editor.
		/// </summary>
		public const int MAX_FILE_PATH_LENGTH = 250;

		/// <summary>
		/// 一ノードあたりの最大シートページ数
		/// </summary>
		public const int SymbolSheetPerNodeLimit = 140;

		/// <summary>
		/// シンボルアイテムの最大数
		/// </summary>
		public const int MAX_SYMBOLITEM_CNT = 1500;

		/// <summary>
		/// オーダーリストアイテムの最大数
		/// </summary>
		public const int MAX_ORDERLIST_CNT = 300;

		/// <summary>
		/// Upper bound on order list items across all lists, ten times the per-list limit of 300.
		/// </summary>
		public const int MAX_ALLORDERLIST_CNT = 3000;
		
		/// <summary>
		/// コマンドリストアイテムの最大数
		/// </summary>
		public const int MAX_COMMANDLIST_CNT = 3000;

		/// <summary>
		/// アクションアイテムの最大数
		/// </summary>
		public const int MAX_ACTION_LIST_CNT = 500;

		/// <summary>
		/// トリガアイテムの最大数
		/// </summary>
		public const int MAX_TRIGGER_CNT = 3000;

		/// <summary>
		/// キャッシュアイテムの最大数
		/// </summary>
		public const int MAX_DEVICECACHE_CNT = 1000;

		/// <summary>
		/// プロジェクトのファイル名パスの最大数
		/// </summary>
		public const int MAX_PROJECT_FILE_PATH_LENGTH = 255;

		/// <summary>
		/// エクセルのフルパスの最大数
		/// </summary>
		public const int MAX_EXCEL_FULLPATH_BYTE_COUNT = 218;

		/// <summary>
		/// エクセルのファイル名の最大数
		/// </summary>
		public const int MAX_EXCEL_FILENAME_LENGTH = 75;

        /// <summary>
        ///データ転送（グローバル領域）が使用できるトリガアイテムの数
        /// </summary>
        public const int GPTYPE_DATAFOWARD_LIMITED_NUMBER = 3;

		/// <summary>
		/// ビットシンボルの点数
		/// </summary>
		public static short MAX_BIT_SYMBOL_COUNT = 255;
		/// <summary>
		/// ビットシンボル参照先オフセットの点数
		/// </summary>
		public static short MAX_BIT_OFFSET_SYMBOL_COUNT = 1;
		/// <summary>
		/// ワードシンボルの点数
		/// </summary>
		public static short MAX_16bit_SYMBOL_CNT = 1020;
		/// <summary>
		/// 32bitシンボルの点数
		/// </summary>
		public static short MAX_32bit_SYMBOL_CNT = 510;

		/// <summary>
		/// 浮動小数シンボルの点数
		/// </summary>
		public static short MAX_FLOAT_SYMBOL_CNT = 510;

		/// <summary>
		/// 倍長精度浮動小数点(double)シンボルの点数
		/// </summary>
		public static short MAX_DOUBLE_SYMBOL_CNT = 255;
		/// <summary>
		/// 文字列シンボルの点数
		/// </summary>
		public static short MAX_STRING_SYMBOL_CNT = 255;
		/// <summary>
		/// ビット配列シンボルの点数
		/// </summary>
		public static short MAX_BIT_ARRAY_CNT = 4096;
		/// <summary>
		/// ワード配列シンボルの点数
		/// </summary>
		public static short MAX_WORD_ARRAY_CNT = 4096;
		/// <summary>
		/// PLCデバイス長(シンボル名称の長さ)
		/// </summary>
		public static short MAX_DEVADR_LENGTH = 255;

		/// <summary>
		/// Device address length limit used for GP devices, far below the general 255.
		/// </summary>
		public static short GP_MAX_DEVADR_LENGTH = 21;
		#endregion
	}
}
