/*
 * Wraps one DataRow of the global definition table and exposes its ID, Definition, ConstValue and
 * Comment as typed properties. The static lookups search either the project table or, when IsTmp
 * is true, the temporary work table. Every accessor ignores a null, detached or deleted row:
 * getters return 0 or an empty string and setters do nothing. The export methods produce a header
 * array and a value array in matching column order. Import adds a new project-table row built from
 * an imported record, using the next ID above the current maximum.
 */
using APSTEnv;
using System;
using System.Data;
using System.Text;

namespace ObsaTia.Class
{
    public class T_GlobalDefinition:Interface.IRowAccess 
    {
        /// <summary>
        /// Set directly through Row; nothing in this class looks the row up on its own.
        /// </summary>
        private DataRow m_dr;

        public T_GlobalDefinition()
        {

        }

        #region Property

        //--------------------------------------------------------------------
        //  Define
        //--------------------------------------------------------------------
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

        #endregion

        #region Feild

        //--------------------------------------------------------------------
        //  ID
        //--------------------------------------------------------------------
        public int ID
        {
            get
            {
                // Reading a deleted or detached row's fields would throw, so the guard returns a
                // default instead.
                if (this.m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    return TableManager.GetIntValue(m_dr[(int)GlobalDefinitionColumn.ID]);
                }
                return 0;
            }
            set
            {
                if (this.m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    m_dr[(int)GlobalDefinitionColumn.ID] = value;
                }
            }
        }

        //--------------------------------------------------------------------
        //  Definition
        //--------------------------------------------------------------------
        public string Definition
        {
            get
            {
                if (this.m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    return TableManager.GetStringValue(m_dr[(int)GlobalDefinitionColumn.Definition]);
                }
                return "";
            }
            set
            {
                if (this.m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    // An empty string is stored as DBNull rather than as empty text.
                    if (value == "")
                        m_dr[(int)GlobalDefinitionColumn.Definition] = System.DBNull.Value;
                    else
                        m_dr[(int)GlobalDefinitionColumn.Definition] = value;
                }
            }
        }

        //--------------------------------------------------------------------
        //  ConstValue
        //--------------------------------------------------------------------
        public int ConstValue
        {
            get
            {
                if (this.m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    return TableManager.GetIntValue(m_dr[(int)GlobalDefinitionColumn.ConstValue]);
                }
                return 0;
            }
            set
            {
                if (this.m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                    m_dr[(int)GlobalDefinitionColumn.ConstValue] = value;
            }
        }

        //--------------------------------------------------------------------
        //  Comment
        //--------------------------------------------------------------------
        public string Comment
        {
            get
            {
                if (this.m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    return TableManager.GetStringValue(m_dr[(int)GlobalDefinitionColumn.Comment]);
                }
                return "";
            }
            set
            {
                if (this.m_dr != null && m_dr.RowState != DataRowState.Detached && m_dr.RowState != DataRowState.Deleted)
                {
                    // An empty comment is stored as DBNull, the same rule as Definition.
                    if (value == "")
                        m_dr[(int)GlobalDefinitionColumn.Comment] = System.DBNull.Value;
                    else
                        m_dr[(int)GlobalDefinitionColumn.Comment] = value;
                }
            }
        }

        #endregion

        #region Method

        /// <summary>
        /// Searches the project table, not the temporary work table.
        /// </summary>
        public static DataRow GetRowFromDefinition(Object Definition)
        {
            return GetRowFromDefinition(Definition, false);
        }
        /// <summary>
        /// 行を取得する
        /// </summary>
        /// <param name="Definition"></param>
        /// <returns></returns>
        public static DataRow GetRowFromDefinition(Object Definition, bool IsTmp)
        {
            //初期化チェック
            if (!TableManager.IsInitialized)
                return null;
            // An empty definition returns null without querying the table.
            if (Definition.ToString() == "")
                return null;

            DataTable table;
            if (IsTmp == true)
                table = TableManager.WorkTables.GlobalDefinition_Tmp;
            else
                table = TableManager.NPJTables.GlobalDefinition;
            // Matches the exact text of the Definition column. If several rows match, the first
            // one returned by Select is used.
            DataRow[] rows = table.Select(GlobalDefinitionColumn.Definition.ToString() + " = '" + Definition.ToString() + "'");
            if (rows.Length > 0)
                return rows[0];
            return null;
            
        }

        public static DataRow GetRow(Object ID, bool IsTmp)
        {
            //初期化チェック
            if (!TableManager.IsInitialized)
                return null;
            if (ID.ToString() == "")
                return null;

            DataTable table;
            if (IsTmp == true)
                table = TableManager.WorkTables.GlobalDefinition_Tmp;
            else
                table = TableManager.NPJTables.GlobalDefinition;
            // Same lookup as GetRowFromDefinition, but filtered on the ID column.
            DataRow[] rows = table.Select(GlobalDefinitionColumn.ID.ToString() + " = '" + ID.ToString() + "'");
            if (rows.Length > 0)
                return rows[0];
            return null;

        }

        public static int GetMaxID()
        {
            return GetMaxID(false);
        }
        public static int GetMaxID(bool IsTmp)
        {
            //ソートして取得する
            DataTable table;
            if (IsTmp)
                table = TableManager.WorkTables.GlobalDefinition_Tmp;
            else
                table = TableManager.NPJTables.GlobalDefinition;

            // Sorting by ID in descending order puts the highest ID first, and column index 0 of
            // that row is read as the ID. An empty table gives 0, so the first imported row gets
            // ID 1.
            DataRow[] rows = table.Select("", GlobalDefinitionColumn.ID.ToString() + " DESC");
            if (rows.Length > 0)
                return TableManager.GetIntValue(rows[0][0]);
            return 0;
        }

        /// <summary>
        /// タイトル行を取得する
        /// </summary>
        /// <returns></returns>
        public string[] GetExportTitle()
        {
            //<TableName>＝＞画面に表示されているグリッドカラムヘッダーから取得、論理名は手動で追加
            string[] title_line = { "<" + TableManager.NPJTables.GlobalDefinition.TableName + ">"
                                  , StringManager.GetString(SMK.DradeVia_Symbol_GlobalDefEdit_dgcDefinition_HeaderText)
                                  , StringManager.GetString(SMK.DradeVia_Symbol_GlobalDefEdit_dgcValue_HeaderText)
                                  ,StringManager.GetString(SMK.DradeVia_Symbol_GlobalDefEdit_dgcComment_HeaderText)};

            // The first entry is the table name in angle brackets. The remaining three headers
            // line up with GetExportValue's Definition, ConstValue and Comment order.
            return title_line;
        }

        /// <summary>
        /// データ行を取得する
        /// </summary>
        /// <returns></returns>
        public Object[] GetExportValue()
        {
            // Same order as the last three entries of GetExportTitle.
            object[] export_data = { this.Definition,
                                     this.ConstValue,
                                     this.Comment
                                   };

            return export_data;
        }

        /// <summary>
        /// Reads the definition from sz[1], the value from sz[2] and the comment from sz[3]; sz[0]
        /// is not read. The line number is used only in the warning text.
        /// </summary>
        public bool Import(object[] sz, bool IsPrint, int line)
        {
            DataRow dr;
            int nextid = 0;
            int num = 0;
            String def = null;
            int const_value = 0;
            String comment = null;


            try
            {
                // A definition name that already exists throws, so a duplicate gets the same
                // warning as a malformed record.
                dr = T_GlobalDefinition.GetRowFromDefinition(sz[1].ToString());
                if (dr != null)//処理を抜けて例外を送出し処理を終わる
                {
                    throw new System.Exception();
                }
                num = TableManager.NPJTables.GlobalDefinition.Rows.Count;
                // The new ID is GetMaxID + 1, one above the highest existing ID. For example, with
                // IDs 1, 2 and 5 (3 rows) the next ID is 6.
                nextid = T_GlobalDefinition.GetMaxID() + 1;

                def = sz[1].ToString();                                   //グローバル定義値
                // Converting through Int16 means values outside -32768 to 32767, or non-integer
                // text, throw and fail the record. For example, "40000" is rejected even though
                // ConstValue is an int.
                const_value = System.Convert.ToInt16(sz[2].ToString(), 10);    //定数
                comment = sz[3].ToString();                               //コメント
                // Values are given in column order: ID, Definition, ConstValue, Comment. Add is
                // the last step in the try block, so a failure earlier never leaves a partial row.
                TableManager.NPJTables.GlobalDefinition.Rows.Add(new object[] { nextid, def, const_value, comment });
            }
            catch
            {
                // Any failure, including a record with fewer than four fields, shows an import
                // warning with the line number and returns false.
                MessageManager.WarningMessage(MMK.IMPORT
                                             ,MMK.IMPORT_ERROR
                                             ,StringManager.GetString(SMK.GLOBALDEFINITION)
                                             ,StringManager.GetString(SMK.ERROR_LINE, line.ToString())
                                             );
                return false;
            }

            return true;
        }

        #endregion




    }
}
