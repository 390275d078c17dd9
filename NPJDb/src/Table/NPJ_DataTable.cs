/*
 * A DataTable subclass that adds cascading edits along named DataRelations and a pluggable row
 * insert. ChangeRelation and DeleteRelation are empty virtual hooks that a table such as
 * ActionListTable overrides. The protected helpers set a column in child rows to 0 or -1, or
 * delete the child rows, committing the child table with AcceptChanges after each row. InsertAt
 * hands the new row to a SpecialAdding handler when one is attached, and otherwise inserts it into
 * Rows.
 */
using System.Data;

using NPJDb.UnManaged;
using NPJDb.RedoUndo;

namespace NPJDb.Table
{
    /// <summary>
    /// リレーション処理を持つDataTableクラスです。
    /// </summary>
    public class NPJ_DataTable : DataTable, INPJ_DataTable
    {
        public event SpecialAddingEventHandler SpecialAdding;

        public NPJ_DataTable()
            : base()
        { }

        public NPJ_DataTable(string table_name)
            : base(table_name)
        { }

        /// <summary>
        /// 値変更による参照の更新を行います。
        /// </summary>
        /// <param name="event_args">値変更された列、行の情報</param>
        /// <param name="us">UNDOスタック</param>
        /// <param name="npj">NPJ</param>
        public virtual void ChangeRelation(DataColumnChangeEventArgs event_args, UndoStack us, INPJ npj)
        {
        }

        ///<summary>
        ///行削除に伴う参照の削除を行います。
        ///</summary>
        ///<param name="dr">元となる行</param>
        ///<param name="us">UNDOスタック</param>
        ///<param name="npj">NPJ</param>
        public virtual void DeleteRelation(DataRow dr, UndoStack us, INPJ npj)
        {
        }

        /// <summary>
        /// Every child row of the named relation gets 0 in target_field_name. AcceptChanges then
        /// commits every pending change in that child table, not only this row, so RejectChanges
        /// can no longer restore the old value.
        /// </summary>
        protected virtual void RelationCutZero(string relation_name, DataRow dr, UndoStack us, INPJ npj, string target_field_name)
        {
            try
            {
                DataRow[] childrows = dr.GetChildRows(relation_name);
                foreach (DataRow r in childrows)
                {
                    r[target_field_name] = 0;
                    r.Table.AcceptChanges();
                }
            }
            catch (System.Exception e)
            {
                string emsg = "リレーション：" + relation_name + "\n";
                emsg += "　参照解除中に例外が発生しました。";
                throw new Exceptions.NPJDBOperationException(emsg, e);
            }
        }

        /// <summary>
        /// Same as RelationCutZero, but writes -1 instead of 0.
        /// </summary>
        protected virtual void RelationCutMinusOne(string relation_name, DataRow dr, UndoStack us, INPJ npj, string target_field_name)
        {
            try
            {
                DataRow[] childrows = dr.GetChildRows(relation_name);
                foreach (DataRow r in childrows)
                {
                    r[target_field_name] = -1;
                    r.Table.AcceptChanges();
                }
            }
            catch (System.Exception e)
            {
                string emsg = "リレーション：" + relation_name + "\n";
                emsg += "　参照解除中に例外が発生しました。";
                throw new Exceptions.NPJDBOperationException(emsg, e);
            }
        }

        #region リレーション削除



        /// <summary>
        /// 指定したリレーションの子行を削除します
        /// </summary>
        protected virtual void DeleteRelationInner(string relation_name, DataRow dr, UndoStack us, INPJ npj)
        {
            try
            {
                // 子テーブルを取得後に行削除で再取得するとテーブルアクセスで例外が発生する。
                DataRow[] drs = dr.GetChildRows(relation_name);
                foreach (DataRow r in drs)
                {
                    // Delete marks the row, and the AcceptChanges that follows removes it from the
                    // child table immediately.
                    r.Delete();
                    r.Table.AcceptChanges();
                }
            }
            catch (System.Exception e)
            {
                string emsg = "リレーション：" + relation_name + "\n";
                emsg += "　連携削除中に例外が発生しました。";
                throw new Exceptions.NPJDBOperationException(emsg, e);
            }
        }

        #endregion

        /// <summary>
        /// 対象テーブルにおける指定した行のテーブル上のインデックスを返します。
        /// </summary>
        /// <param name="target_row"></param>
        /// <returns>指定の行がない場合は行数</returns>
        public int GetRowPos(DataRow target_row)
        {
            // The search matches with Equals, which for DataRow is reference identity. A different
            // row object with equal values is therefore not found, and the caller must compare the
            // result with Rows.Count to detect absence.
            int i = 0;
            foreach (DataRow dr in this.Rows)
            {
                if (dr.Equals(target_row)) return i;
                i++;
            }
            return i;
        }

        public void InsertAt(object[] insert_row_datas, int pos)
        {
            // Columns are filled by index from the array, and the row then goes through the
            // DataRow overload, so a SpecialAdding handler also sees rows built this way.
            DataRow dr = NewRow();
            for (int i = 0; i < insert_row_datas.Length; i++)
            {
                dr[i] = insert_row_datas[i];
            }
            this.InsertAt(dr, pos);
        }

        /// <summary>
        /// 行挿入を行います。SpecialAddingイベントが登録されている場合はそれを呼び出して実行します
        /// </summary>
        /// <param name="row">挿入行</param>
        /// <param name="pos">挿入位置</param>
        public void InsertAt(DataRow row, int pos)
        {
            SpecialAddingEventArgs e = new SpecialAddingEventArgs();
            e.TableName = this.TableName;
            e.InsertData = row;
            e.InsertPos = pos;
            // With a handler attached, this method inserts nothing itself. The handler receives
            // the table name, the row and the position, and must place the row. Without one, a
            // position past the end appends.
            if (SpecialAdding != null)
            {
                SpecialAdding(this, e);
            }
            else
            {
                this.Rows.InsertAt(row, pos);
            }
        }

        /// <summary>
        /// 指定位置の行を削除します。UNDO記録行いません。
        /// </summary>
        /// <param name="index">削除位置</param>
        public void RemoveAt(int index)
        {
            // Calls Rows.RemoveAt directly, so DeleteRelation and any child-row cascade do not
            // run.
            this.Rows.RemoveAt(index);
        }

        public DataRow this[int index]
        {
            get { return Rows[index]; }
        }

        #region INPJ_DataTable メンバ

        DataRow INPJ_DataTable.NewRow()
        {
            return this.NewRow();
        }

        string INPJ_DataTable.TableName
        {
            get { return this.TableName; }
        }

        #endregion
    }

    /// <summary>
    /// 命令リストテーブルクラスです。
    /// 連携関係を確立のために使用します。
    /// </summary>
    public class ActionListTable : NPJ_DataTable
    {
        /// <summary>
        /// Name of the DataRelation whose child rows are renamed or deleted. It must be registered
        /// in the DataSet with this table as parent; otherwise GetChildRows throws, and the error
        /// is wrapped as NPJDBOperationException.
        /// </summary>
        public const string relation_name = "OrderList_OrderName";


        public ActionListTable()
            :
            base("ActionList")
        { }

        public override void ChangeRelation(DataColumnChangeEventArgs event_args, UndoStack us, INPJ npj)
        {
            DataRow dr = event_args.Row;
            // Only edits to ActionName propagate. ProposedValue is the incoming value, and it is
            // what gets written into the children.
            if (event_args.Column.ColumnName != "ActionName") return;

            try
            {
                DataRow[] childrows = dr.GetChildRows(relation_name);
                foreach (DataRow r in childrows)
                {
                    // Only children whose OrderType is CALL_PROCEDURE follow the rename. Renaming
                    // an action from "Init" to "Start" rewrites OrderName to "Start" on its
                    // CALL_PROCEDURE rows and leaves other order types alone. The cast requires
                    // OrderType to be stored as a byte.
                    if ((byte)r["OrderType"] == (byte)OrderType.CALL_PROCEDURE)
                    {
                        r["OrderName"] = event_args.ProposedValue;
                        r.Table.AcceptChanges();
                    }
                }
            }
            catch (System.Exception e)
            {
                string emsg = "リレーション：" + relation_name + "\n";
                emsg += "　連携変更中に例外が発生しました。";
                throw new Exceptions.NPJDBOperationException(emsg, e);
            }
        }



        public override void DeleteRelation(DataRow dr, UndoStack us, INPJ npj)
        {
            try
            {
                // 子テーブルを取得後に行削除で再取得するとテーブルアクセスで例外が発生する。
                DataRow[] childrows = dr.GetChildRows(relation_name);
                foreach (DataRow r in childrows)
                {
                    // Deletion uses the same OrderType filter, so child rows of other order types
                    // stay in the table when their parent action is deleted.
                    if ((byte)r["OrderType"] == (byte)OrderType.CALL_PROCEDURE)
                    {
                        r.Delete();
                        r.Table.AcceptChanges();
                    }
                }
            }
            catch (System.Exception e)
            {
                string emsg = "リレーション：" + relation_name + "\n";
                emsg += "  連携削除中に例外が発生しました。";
                throw new Exceptions.NPJDBOperationException(emsg, e);
            }
        }
    }
}
