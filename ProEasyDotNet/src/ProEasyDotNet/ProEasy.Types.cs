using System;
using System.Collections;


namespace ProEasyDotNet
{
	public partial class ProEasy
	{
		//汎用データ変換クラス
		public class EasyObject
		{
			/// <summary>
			/// コンストラクタ
			/// </summary>
			/// <param name="in_Object">代入変数</param>
			public EasyObject(object in_Object)
			{
				// Stores the reference as given; nothing is copied or converted until a getter is
				// called.
				this.m_obData = in_Object;
			}

			/// <summary>
			/// コンストラクタ
			/// </summary>
			public EasyObject()
			{
			}

			/// <summary>
			/// メンバー変数に値を代入
			/// </summary>
			/// <param name="in_Object">代入変数</param>
			public void SetObject(Object in_Object)
			{
				this.m_obData = in_Object;
			}

			/// <summary>
			/// メンバー変数の値を取得
			/// </summary>
			/// <returns>メンバー変数の値</returns>
			public object GetObjectA()
			{
				return this.m_obData;
			}
			/// <summary>
			/// メンバー変数に値を代入したものをstring型にして値渡し
			/// </summary>
			/// <returns>string型にして値渡ししたもの</returns>
			public string GetStringData()
			{
				string temp_string = null;
				try
				{
					// A failed cast or a null value yields null, so callers cannot tell a missing
					// value from one that is not a string.
					temp_string = (string)this.m_obData;
				}
				catch (Exception)
				{
					temp_string = null;
				}
				return temp_string;
			}

			/// <summary>
			/// Null until set; the parameterless constructor leaves it so, and both getters then
			/// return null.
			/// </summary>
			private object m_obData;
			/// <summary>
			/// メンバー変数に値を代入したものを配列型にして値渡し
			/// </summary>
			/// <returns>配列型にして値渡ししたもの</returns>
			public Array GetArray()
			{
				Array temp_array = null;
				try
				{
					// Any array type passes, whatever its element type; anything else, or null,
					// gives null.
					temp_array = (Array)this.m_obData;
				}
				catch (Exception)
				{
					temp_array = null;
				}
				return temp_array;
			}
		}

		#region シンボル値取得での引数アプリケーションの種類
		/// <summary>
		/// シンボル値取得での引数アプリケーションの種類
		/// </summary>
		public enum eEASY_AppKind : short
		{
			/// <summary>
			///デフォルト (READ時のみ使用可能、指定できる値はありません)
			/// </summary>
			Default = 0x00,

			/// <summary>
			/// BOOL型（4バイト）
			/// </summary>
			BOOL = 0x201,//D_INT32

			/// <summary>
			/// シンボルシート
			/// </summary>
			SymbolSheet = unchecked((short)0x9000),

			/// <summary>
			///ASCII
			/// </summary>
			Str = 0x0C,//D_STR

			/// <summary>
			///倍精度浮動小数点型(Double)
			/// </summary>
			Real = 0x0B,//D_DOUBLE

			/// <summary>
			///単精度浮動小数点型(Float)
			/// </summary>
			Float = 0x0A,//D_FLOAT

			/// <summary>
			///BCD時刻
			/// </summary>
			BCDDWord = 0x09,

			/// <summary>
			///H型
			/// </summary>
			HexDWord = 0x08,

			/// <summary>
			///U型
			/// </summary>
			UnsignedDWord = 0x07,

			/// <summary>
			///S型
			/// </summary>
			SignedDWord = 0x06,//D_INT32

			/// <summary>
			///BCD
			/// </summary>
			BCDWord = 0x05,

			/// <summary>
			///H型
			/// </summary>
			HexWord = 0x04,

			/// <summary>
			///U型
			/// </summary>
			UnsignedWord = 0x03,

			/// <summary>
			///S型
			/// </summary>
			SignedWord = 0x02,//D_INT16

			/// <summary>
			///Bit型
			/// </summary>
			Bit = 0x01, //D_Bit

			/// <summary>
			///グループ
			/// </summary>
			Group = unchecked((short)0x8000),

		}
		#endregion

		#region バックアップデータ収集での引数EASY_BackupDataType共用体の取りうる値
		/// <summary>
		/// バックアップデータ収集での引数EASY_BackupDataType共用体の取りうる値
		/// </summary>
		public enum eEASY_BackupDataType : short
		{
			/// <summary>
			/// サンプリングデータ(グループ指定であるもの)
			/// </summary>
			SAMPLING_With_Group = unchecked((short)0x8002),
			/// <summary>
			/// アラーム8 (T14Easy版のみ)
			/// </summary>
			ALARMBLOCK8 = 0x0C,
			/// <summary>
			/// アラーム7 (T14Easy版のみ)
			/// </summary>
			ALARMBLOCK7 = 0x0B,
			/// <summary>
			/// アラーム6 (T14Easy版のみ)
			/// </summary>
			ALARMBLOCK6 = 0x0A,
			/// <summary>
			/// アラーム5 (T14Easy版のみ)
			/// </summary>
			ALARMBLOCK5 = 0x09,
			/// <summary>
			/// アラーム4 (T14Easy版のみ)
			/// </summary>
			ALARMBLOCK4 = 0x08,
			/// <summary>
			/// アラーム3 (T14Easy版のみ)
			/// </summary>
			ALARMBLOCK3 = 0x07,
			/// <summary>
			/// アラーム2 (T14Easy版のみ)
			/// </summary>
			ALARMBLOCK2 = 0x06,
			/// <summary>
			/// アラーム1 (T14Easy版のみ)
			/// </summary>
			ALARMBLOCK1 = 0x05,
			/// <summary>
			/// アラーム情報
			/// </summary>
			ALARMLOG = 0x07,
			/// <summary>
			/// アラーム履歴
			/// </summary>
			ALARMHISTRY = 0x06,
			/// <summary>
			/// サンプリングデータ 
			/// </summary>
			SAMPLING = 0x04,
			/// <summary>
			/// トレンドデータ
			/// </summary>
			TREND = 0x03,
			/// <summary>
			/// ログデータ
			/// </summary>
			LOG = 0x02,
			/// <summary>
			/// ファイリングデータ
			/// </summary>
			FILING = 0x01,
		}
		#endregion
		#region バックアップデータ保存モードの取りうる値
		/// <summary>
		/// バックアップデータ保存モードの取りうる値
		/// </summary>
		public enum eEASY_BackupData_SaveMode : short
		{
			/// <summary>
			/// 追加モード
			/// </summary>
			SaveMode_Append = 0x01,
			/// <summary>
			/// 上書きモード
			/// </summary>
			SaveMode_Rewrite = 0x00,
		}
		#endregion

		#region ステータス管理用構造体
		/// <summary>
		/// One card per server handle in the shared table; CellArray holds the QueuingTblCell
		/// entries gathered while queuing.
		/// </summary>
		private class QueuingStatusCard
		{
			public eQueingStatus STATUS;//空き状況確認フラグ
			public ArrayList CellArray;//セル配列
		}
		/// <summary>
		/// DataPtr and GcHndl carry unmanaged handles, so whoever removes a cell is responsible for
		/// releasing them.
		/// </summary>
		private class QueuingTblCell
		{
			public eD_KIND DataKind;	//データ種別
			public int DataSize;	//データ・サイズ
			public IntPtr DataPtr;	//データ・ポインタ
			public IntPtr GcHndl;    //データのハンドル
		}
		#endregion
	}
}
