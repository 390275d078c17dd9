namespace APSTEnv
{
	/// <summary>
	/// 各テーブルの値の定数（テーブルごとのクラス）
	/// </summary>
	public class ConstStrings
	{
		/// <summary>
		/// CommandList の値
		/// </summary>
		public class T_CommandList
		{
			/// <summary>
			/// サイズの決め方（SrcSizeType）
			/// </summary>
			public enum SizeType : byte
			{
				Device = 0,
				Symbol = 1,
				Group = 2,
			}

			/// <summary>
			/// デバイスの種類
			/// </summary>
			public enum DeviceKind : byte
			{
				Data = 0,
			}
		}

		/// <summary>
		/// ConnectPLC の値
		/// </summary>
		public class T_ConnectPLC
		{
			/// <summary>
			/// データ型が空
			/// </summary>
			public const short EmptyNumber = 0;

			/// <summary>
			/// デバイスの種類（データ型番号）
			/// </summary>
			public enum DeviceType : short
			{
				WORD = 2,
			}

			/// <summary>
			/// データ型番号
			/// </summary>
			public enum DataType : short
			{
				WORD = 2,
				UNKNOWN = 512,
			}
		}

		/// <summary>
		/// NodeProperty の値
		/// </summary>
		public class T_NodeProperty
		{
			/// <summary>
			/// ノードの種類（NodeType カラム）：ProServer、PLCを内蔵する機器、ドライバでPLCをつなぐ機器
			/// </summary>
			public enum NodeType : byte
			{
				PS = 0,
				PLC = 1,
				Driver = 2,
			}
		}

		/// <summary>
		/// ConnectDriver の値
		/// </summary>
		public class T_ConnectDriver
		{
			/// <summary>
			/// 接続番号
			/// </summary>
			public class ChannelNo
			{
				public const byte Primary = 0;
			}
		}
	}

	/// <summary>
	/// ノードの管理
	/// </summary>
	public class NodeManager
	{
		/// <summary>
		/// The node kinds of an earlier product: no node of this product has them.
		/// </summary>
		public class NodeType
		{
			public const byte VT = 0x12;
			public const byte BK = 0x13;
		}
	}

	/// <summary>
	/// 定数
	/// </summary>
	public class Constants
	{
		/// <summary>
		/// シンボルシートの作成元：GLC のシート（SymbolSheet.MadeFrom）
		/// </summary>
		public const byte GP2000_GLC = 2;
	}
}
