using System;
using System.Data;

namespace ObsaTia.Class
{
    /// <summary>
    /// アクション内容定義を管理するクラスです。
    /// </summary>
    public class T_ActionContents : T_BaseTable
    {

        /// <summary>
        /// Bit flags tested against ContentsFlags: 1 save before parameter set, 2 separate thread,
        /// 4 no copy.
        /// </summary>
        private const uint uMaskBeforeParameterSet = 1u;

        private const uint uMaskUseSeparateThread = 2u;

        private const uint uMaskCannotCopy = 4u;

        /// <summary>
        /// T_ActionContents コンストラクタ
        /// </summary>
        public T_ActionContents()
        {
            ;
        }

        /// <summary>
        /// T_ActionContents へ DataRow をセット or DataRow 取得
        /// </summary>
        public DataRow Row
        {
            get
            {
                return m_dr;
            }
            set
            {
                m_dr = value;
            }
        }

        /// <summary>
        /// T_ActionContents の ID プロパティです。
        /// </summary>
        public int ID
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetIntValue(m_dr[0]);
                }
                return 0;
            }
            set
            {
                if (IsRowBelongsToTable())
                {
                    m_dr[0] = value;
                }
            }
        }

        /// <summary>
        /// T_ActionContents の Name プロパティです。
        /// コマンドから呼び出すためのキーとして使用されます。50 文字以下の任意の文字列（空文字を含む）です。
        /// </summary>
        public string Name
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetStringValue(m_dr[1]);
                }
                return "";
            }
            set    // 50文字以下
            {
                if (IsRowBelongsToTable())
                {
                    // An empty name is stored as DBNull, so it is not found by an equality search
                    // on Name.
                    if (value == "")
                        m_dr[1] = System.DBNull.Value;
                    else
                        m_dr[1] = value;
                }
            }
        }

        /// <summary>
        /// T_ActionContents の ContentsName プロパティです。
        /// アクション内容表示用の文字列です。
        /// </summary>
        public string ContentsName
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    return TableManager.GetStringValue(m_dr[2]);
                }
                return "";
            }
            set    // 20文字以下
            {
                if (IsRowBelongsToTable())
                {
                    if (value == "")
                        m_dr[2] = System.DBNull.Value;
                    else
                        m_dr[2] = value;
                }
            }
        }

        /// <summary>
        /// Flags（ビット値）と AND などの演算をして、含有チェックなどを行うと良い
        /// </summary>
        public uint ContentsFlags
        {
            get
            {
                if (IsRowBelongsToTable())
                {
                    // Read-only; a missing row or no table gives 0, so every flag reads as clear.
                    return TableManager.GetUIntValue(m_dr[3]);
                }
                return 0;
            }
        }

        /// <summary>
        /// アクション内容のパラメータ解説を返します。
        /// </summary>
        /// <param name="atachment_ob">パラメータ種別</param>
        /// <param name="parameter">パラメータ</param>
        public string ParamExplanation(string atachment_ob, string parameter)
        {
            string sz = "";
			if (UnManageDLLCaller.GetActionParamExplanation(atachment_ob, parameter, out sz) == true)
            {
                return sz;
            }
            // Returns an empty string when the native call reports failure, whatever it wrote to
            // the output.
            return "";
        }

        /// <summary>
        /// メンバの DataRow を取得する
        /// </summary>
        /// <param name="Name">検索キーとなる、コマンド利用名</param>
        public void SetRow(object Name)
        {
            m_dr = GetRow(Name);
        }

        /// <summary>
        /// 指定された Name に関する DataRow を返す
        /// </summary>
        /// <param name="Name">検索キーとなる、コマンド利用名</param>
        public static DataRow GetRow(object Name)
        {
            if (TableManager.IsInitialized)
            {
                if (Name.ToString() != "")
                {
                    // Searches the work table, not the project table; the name is quoted as a
                    // string literal in the filter.
                    DataRow[] rows = TableManager.WorkTables.ActionContents.Select(
                        ActionContentsColumn.Name + " = '" + Name.ToString() + "'");
                    if (rows.Length > 0)
                    {
                        return rows[0];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 指定された Name に関するアクション内容名を返す
        /// </summary>
        /// <param name="Name">検索キーとなる、コマンド利用名</param>
        public static string GetContentsName(object Name)
        {
            T_ActionContents record = new T_ActionContents();
            record.SetRow(Name);
            return record.ContentsName;
        }

        /// <summary>
        /// 指定された ContentsName を持つレコードの Name を返す
        /// </summary>
        /// <param name="szContentsName">ContentsName</param>
        /// <returns>Name属性の値</returns>
        public static string GetDiscriminateName(string szContentsName)
        {
            DataRow[] rows = TableManager.WorkTables.ActionContents.Select(
                        ActionContentsColumn.ContentsName + " = '" + szContentsName + "'");
            if (rows.Length > 0)
            {
                // Returns the first match's Name column; an empty result means no record has that
                // ContentsName.
                return rows[0][1].ToString();
            }
            return "";
        }

        /// <summary>
        /// Flags（ビット値）と AND などの演算をして、含有チェックなどを行うと良い
        /// </summary>
        /// <param name="Name">検索キーとなる、コマンド利用名</param>
        public static uint GetContentsFlags(string Name)
        {
            T_ActionContents record = new T_ActionContents();
            record.SetRow(Name);
            return record.ContentsFlags;
        }

        /// <summary>
        /// パラメータ セット前に保存するか判定し結果を返す
        /// </summary>
        /// <param name="Name">検索キーとなる、コマンド利用名</param>
        public static bool IsSavingBeforeParameterSet(string Name)
        {
            T_ActionContents record = new T_ActionContents();
            record.SetRow(Name);
            return ((record.ContentsFlags & uMaskBeforeParameterSet) == uMaskBeforeParameterSet);
        }

        /// <summary>
        /// 別スレッドを使用するか判定し結果を返す
        /// </summary>
        /// <param name="Name">検索キーとなる、コマンド利用名</param>
        public static bool IsUseSeparateThread(string Name)
        {
            T_ActionContents record = new T_ActionContents();
            record.SetRow(Name);
            return ((record.ContentsFlags & uMaskUseSeparateThread) != 0);
        }

        /// <summary>
        /// アクション内容にある、パラメータ等をコピー可能か判定し結果を返す。
        /// </summary>
        /// <param name="Name">検索キーとなる、コマンド利用名</param>
        public static bool CanCopy(string Name)
        {
            T_ActionContents record = new T_ActionContents();
            record.SetRow(Name);
            // Returns true when flag 4 is clear, so an unknown name with flags 0 counts as
            // copyable.
            return ((record.ContentsFlags & uMaskCannotCopy) != uMaskCannotCopy);
        }
    }
}
