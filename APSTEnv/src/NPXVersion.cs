namespace APSTEnv
{
	/// <summary>
	/// データ形式のバージョンを管理するクラス
	/// </summary>
	public class NPXVersion
	{
		/// <summary>
		/// npj ファイルのバージョン定義
		/// ・使用して良い定義は１つだけ。
		/// （とファイルをセーブするとき（フルオープン）に、古い定義をここから削除し実際のバージョンに変更）
		/// （例：npj ファイルのバージョンが Ver5.6で、メモリ上のデータを保存する際にはNPX56に変更する）
		/// </summary>
		public enum Number
		{
			/// <summary>
			/// Each value is the major version shifted left by 8 plus the minor, the same packing
			/// that MakeNumber and the Split methods use, so 0x506 is 5.6.
			/// </summary>
			NPX50   = 0x500,
			NPX51   = 0x501,
			NPX52   = 0x502,
			NPX53   = 0x503,
			NPX54   = 0x504,
			NPX55   = 0x505,
			NPX56   = 0x506,

			/// <summary>
			/// The same versions under the names NPJDb uses: N1280 (0x500 = 1280) is 5.0 ... N1286 is
			/// 5.6, and Ver500 ... Ver560.
			/// </summary>
			N1280   = NPX50,
			N1281   = NPX51,
			N1282   = NPX52,
			N1283   = NPX53,
			N1284   = NPX54,
			N1285   = NPX55,
			N1286   = NPX56,
			Ver500  = NPX50,
			Ver520  = NPX52,
			Ver530  = NPX53,
			Ver540  = NPX54,
			Ver550  = NPX55,
			Ver560  = NPX56,

			/// <summary>
			/// The versions ObsaTia asks the user about before saving: NPX_VER21 for the node types that
			/// need runtime 1.22 (GetNPXOfAppropriateVersion gives N1284 for them), NPX_VER25 for tag data
			/// (runtime 1.31, N1286).
			/// </summary>
			NPX_VER21 = NPX54,
			NPX_VER25 = NPX56,
		};

		// 現在のバージョン
		/// <summary>
		/// npj ファイルのバージョンの元
		/// </summary>
		public const Number BaseNPXVerNo = Number.NPX56;

		/// <summary>
		/// npj ファイルのバージョンのメジャーバージョン
		/// </summary>
		public const int	BaseNPXMajor = 5;

		/// <summary>
		/// npj ファイルのバージョンのマイナーバージョン
		/// </summary>
		public const int	BaseNPXMinor = 6;

		/// <summary>
		/// メジャーバージョンとマイナーバージョンからNPX番号を作成する
		/// </summary>
		/// <param name="Major"></param>
		/// <param name="Minor"></param>
		/// <returns></returns>
		static public NPXVersion.Number MakeNumber(int Major, int Minor)
		{
			// The minor must lie between 0 and 255, or it spills into the major byte. A pair with
			// no matching member is still cast and becomes an unnamed enum value: (5,7) gives
			// 0x507.
			return (NPXVersion.Number)((Major << 8) + Minor);
		}

		/// <summary>
		/// NPX番号からメジャーバージョンを分割する
		/// </summary>
		/// <param name="eNPXVerNo">NPX番号</param>
		/// <returns>メジャーバージョン</returns>
		static public int SplitMajor(NPXVersion.Number eNPXVerNo)
		{
			// NPX56 is 0x506, and 0x506 >> 8 gives 5.
			return (int)eNPXVerNo >> 8;
		}

		/// <summary>
		/// NPX番号からマイナーバージョンを分割する
		/// </summary>
		/// <param name="eNPXVerNo">NPX番号</param>
		/// <returns>マイナーバージョン</returns>
		static public int SplitMinor(NPXVersion.Number eNPXVerNo)
		{
			// NPX56 is 0x506, and 0x506 & 0xff gives 6.
			return ((int)eNPXVerNo & 0xff);
		}
	}
}
