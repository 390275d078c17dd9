using System;
using System.Data;
using System.Windows.Forms;
using NPJDb.Exceptions;
using APSTLw;

namespace ObsaTia.Class
{
	/// <summary>
	/// テーブルを管理するクラス
	/// </summary>
	public class TableManager
	{
        static Lw lw = new Lw("TableManager");

        #region フィールド
        /// <summary>NPJファイルテーブル</summary>
        private static ProjectData m_npj = null;

		/// <summary>ワークテーブル管理オブジェクト</summary>
		private static WorkTableManager m_work = new WorkTableManager();

		#endregion

		#region プロパティ
		/// <summary>
		/// ワークテーブルインスタンス返却プロパティ
		/// </summary>
        public static WorkTableManager WorkTables
        {
            get
            {
                return m_work;
            }
        }

        /// <summary>
        /// True from the first OpenProjectData call until CloseProjectData.
        /// </summary>
        public static bool IsInitialized
        {
            get
            {
                return !(m_npj == null); 
            }
        }

        /// <summary>
		/// NPJテーブルインスタンス返却プロパティ
		/// </summary>
		public static ProjectData NPJTables
		{
			get{return m_npj;}
		}

		#endregion

        /// <summary>
        /// Services are told before the data closes and again after it closes. Both calls run even
        /// when no project is open.
        /// </summary>
        public static void CloseProjectData()
        {
            ObsaTia.Services.CloseService.PrePareCloseServices();

            if (m_npj != null)
            {
                m_npj.Close();
                m_npj = null;
            }
            ObsaTia.Services.CloseService.ClosedServices();
        }

        /// <summary>
        /// 指定したパスのNPJテーブルを開きます。
        /// </summary>
        /// <param name="file_path">存在しないファイルパスを指定した場合、rDimへのNPJファイル作成処理は行われず、空のNPJデータインスタンスを生成する。</param>
        /// <param name="openingMessageForm"></param>
        /// <returns></returns>
        public static ProjectData OpenProjectData(string file_path, Form openingMessageForm)
        {
            // A project that is already open is returned as it is and file_path is ignored.
            // CloseProjectData must run first to switch files.
            if (m_npj == null)
            {
                NPJDBImCompatibilityException openMessage = null;
                m_npj = new V5ConcreateProjectData(file_path, openingMessageForm, ref openMessage);
                // An empty path skips reading T_ProjectCommon and leaves the diff-transfer flag
                // false.
                if (file_path != "")
                {
                    T_ProjectCommon tProjectCommon = new T_ProjectCommon();
                    tProjectCommon.SetRow();
                    m_npj.NPXDiffTranserModeInitFlag = tProjectCommon.NPXDiffTransferMode;
                }
                else
                {
                    m_npj.NPXDiffTranserModeInitFlag = false;
                }

                // The incompatibility is thrown only after m_npj is assigned and its flag set. The
                // project stays open, and IsInitialized stays true, after the throw.
                if (openMessage != null)
                {
                    throw openMessage;
                }
            }

            return m_npj;
        }

        #region テーブル検索系

        /// <summary>
        /// 指定番目のフィールドが指定値を含んでいるならば返値をTrueとする
        /// </summary>
        public static bool IsContainValue(DataTable table, int FieldNo, object Value)
        {
            // Values are compared as strings, so 1 and "1" match. No value (a bound box with
            // nothing chosen) is in no table.
            if (table == null || Value == null) return false;
            if (FieldNo < 0 || FieldNo >= table.Columns.Count) return false;

            for (int i = 0; i < table.Rows.Count; i++)
            {
                if (table.Rows[i][FieldNo].ToString().Equals(Value.ToString())) return true;
            }

            return false;
        }

        /// <summary>
        /// 指定のフィールドが指定値を含んでいるならば返値をTrueとする
        /// </summary>
        public static bool IsContainValue(DataView view, int FieldNo, object Value)
        {
            //	2003.07.24 

            if (view == null) return false;
            if (FieldNo < 0 || FieldNo >= view.Table.Columns.Count) return false;

            for (int i = 0; i < view.Count; i++)
            {
                // Uses object Equals, so the boxed type must match. Int32 1 does not match Int64 1
                // or "1".
                if (view[i][FieldNo].Equals(Value)) return true;
            }

            return false;
        }

        #endregion
		#region 値取得系
		/// <summary>
		/// 指定のフィールドから整数値を返す
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <returns>指定フィールドから整数値</returns>
		public static int GetIntValue(object field)
		{
			return TableManager.GetIntValue(field, 0);
		}
		/// <summary>
		/// 指定のフィールドから整数値を返す ２重定義
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <param name="defaultvalue">標準値を指定 NULLならば規定値が返される 2003.09.29 </param>
		/// <returns>指定フィールドから整数値</returns>
		public static int GetIntValue(object field, int defaultvalue)
		{
			// null and DBNull give the default. Any other value must be a boxed Int32, because an
			// unboxing cast of another type throws InvalidCastException.
			if (field != DBNull.Value && field != null)
			{
				return (int)field;
			}
			else
			{
				return defaultvalue;
			}
		}
		/// <summary>
		/// 指定のフィールドから符号なし整数値を返す
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <returns>指定フィールドから整数値</returns>
		public static uint GetUIntValue(object field)
		{
			return TableManager.GetUIntValue(field, 0);
		}
		/// <summary>
		/// 指定のフィールドから符号なし整数値を返す ２重定義
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <param name="defaultvalue">標準値を指定 NULLならば規定値が返される 2004.05.29 </param>
		/// <returns>指定フィールドから符号なし整数値</returns>
		public static uint GetUIntValue(object field, uint defaultvalue)
		{
			if (field != DBNull.Value && field != null)
			{
				// The field must hold a boxed UInt32. An Int32 throws here.
				return (uint)field;
			}
			else
			{
				return defaultvalue;
			}
		}
		/// <summary>
		/// 指定のフィールドから文字列を返す
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <returns>指定フィールドから文字列</returns>
		public static string GetStringValue(object field)
		{
			return TableManager.GetStringValue(field, "");
		}
		/// <summary>
		/// 指定のフィールドから文字列を返す ２重定義
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <param name="defaultvalue">標準値を指定 NULLならば規定値が返される 2003.09.29 </param>
		/// <returns>指定フィールドから文字列</returns>
		public static string GetStringValue(object field, string defaultvalue)
		{
			if (field != DBNull.Value && field != null)
			{
				// This is a reference cast, so a non-string field throws. Only null and DBNull
				// give the default.
				return (string)field;
			}
			else
			{
				return defaultvalue;
			}
		}
		/// <summary>
		/// 指定のフィールドからブールを返す
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <returns>指定フィールドからブール</returns>
		public static bool GetBoolValue(object field)
		{
			return TableManager.GetBoolValue(field, false);
		}
		/// <summary>
		/// 指定のフィールドからブールを返す ２重定義
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <param name="defaultvalue">標準値を指定 NULLならば規定値が返される 2003.09.29 </param>
		/// <returns>指定フィールドからブール</returns>
		public static bool GetBoolValue(object field, bool defaultvalue)
		{
			if (field != DBNull.Value && field != null)
			{
				// The field must hold a boxed Boolean.
				return (bool)field;
			}
			else
			{
				return defaultvalue;
			}
		}
		/// <summary>
		/// 指定のフィールドからバイトを返す
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <returns>指定フィールドからバイト</returns>
		public static byte GetByteValue(object field)
		{
			return TableManager.GetByteValue(field, 0);
		}
		/// <summary>
		/// 指定のフィールドからバイトを返す ２重定義
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <param name="defaultvalue">標準値を指定 NULLならば規定値が返される 2003.09.29 </param>
		/// <returns>指定フィールドからバイト</returns>
		public static byte GetByteValue(object field, byte defaultvalue)
		{
			if (field != DBNull.Value && field != null)
			{
				// The field must hold a boxed Byte. An Int32 that fits in a byte still throws.
				return (byte)field;
			}
			else
			{
				return defaultvalue;
			}
		}
		/// <summary>
		/// 指定のフィールドからショートを返す
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <returns>指定フィールドからショート</returns>
		public static short GetShortValue(object field)
		{
			return TableManager.GetShortValue(field, 0);
		}
		/// <summary>
		/// 指定のフィールドからショートを返す ２重定義
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <param name="defaultvalue">標準値を指定 NULLならば規定値が返される 2003.09.29 </param>
		/// <returns>指定フィールドからショート</returns>
		public static short GetShortValue(object field, short defaultvalue)
		{
			if (field != DBNull.Value && field != null)
			{
				// The field must hold a boxed Int16.
				return (System.Int16)field;
			}
			else
			{
				return defaultvalue;
			}
		}
		/// <summary>
		/// 指定のフィールドからユーショートを返す
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <returns>指定フィールドからユーショート</returns>
		public static ushort GetUShortValue(object field)
		{
			return TableManager.GetUShortValue(field, 0);
		}
		/// <summary>
		/// 指定のフィールドからユーショートを返す ２重定義
		/// </summary>
		/// <param name="field">指定テーブルレコードのフィールド</param>
		/// <param name="defaultvalue">標準値を指定 NULLならば規定値が返される 2003.09.29 </param>
		/// <returns>指定フィールドからユーショート</returns>
		public static ushort GetUShortValue(object field, ushort defaultvalue)
		{
			if (field != DBNull.Value && field != null)
			{
				// The field must hold a boxed UInt16.
				return (ushort)field;
			}
			else
			{
				return defaultvalue;
			}
		}
		#endregion

		#region 削除系

        /// <summary>
        /// 指定フィルタにより指定テーブル内データ削除を行う　複数テーブル2003.04.16
        /// </summary>
        /// <param name="filter"></param>
        /// <param name="tablearray"></param>
        public static void DeleteRecords(string filter, DataTable[] tablearray)
        {
            // A null array throws, while null entries are skipped. Select returns a copy, so
            // deleting while looping is fine. Rows are only marked Deleted until AcceptChanges,
            // except Added rows, which go at once.
            for (int i = 0; i < tablearray.Length; i++)
            {
                if (tablearray[i] != null)
                {
                    DataRow[] drs = tablearray[i].Select(filter);
                    foreach (DataRow dr in drs)
                    {
                        dr.Delete();
                    }
                }
            }
        }

		#endregion

		#region 複写
		/// <summary>
		/// テーブルのレイアウトをコピーする
		/// </summary>
		///	<remarks>
		///	
		///		ターゲットテーブルに列が存在していないならば、ソーステーブルの
		///		定義を持ってくる
		///		
		///</remarks>
		public static void CopyTableDef(DataTable source, DataTable target)
		{
			// Runs only when the target has no columns. Existing columns are left as they are.
			// Only names, types and string MaxLength are copied.
			if (target.Columns.Count == 0)
			{
				for (int i = 0; i < source.Columns.Count; i++)
				{
					DataColumn myCol = target.Columns.Add(source.Columns[i].ColumnName, source.Columns[i].DataType);
					if (myCol.DataType.Equals(typeof(string))) myCol.MaxLength = source.Columns[i].MaxLength;
				}
				// Commits the new layout so it carries no pending changes.
				target.AcceptChanges();
			}
		}

		#endregion
	}
}
