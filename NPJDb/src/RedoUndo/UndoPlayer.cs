/*
 * Reverts DataSet edits by popping ActionInfo entries from an UndoStack, most recent first, and
 * applying the inverse of each. A recorded Delete re-inserts the saved row, an Add removes the row
 * at its position, and a Change writes the saved value back. PlayUntilMark and the three-argument
 * PlayOnePack also push pack markers and per-step entries onto a RedoStack; the two-argument
 * PlayOnePack keeps nothing for redo. An unknown operation or a failing step throws
 * NPJUndoException, and entries handled before it stay popped and applied.
 */
using System;

using System.Data;

using NPJDb.Table;
using NPJDb.UnManaged;

using NPJDb.Exceptions;


namespace NPJDb.RedoUndo
{
    /// <summary>
    /// UNDOスタックから、操作を指定して再生を行います。
    /// </summary>
    public class UndoPlayer
    {
        private static APSTLw.Lw lw
            = new APSTLw.Lw("UndoPlayer");


        /// <summary>
        /// A PackStart with a different Name does not stop the loop, so several packs can be undone
        /// in one call. For example, with packs A, B and C pushed in that order and MarkName "B",
        /// pack C is undone, then B, and A stays on the undo stack. If no PackStart matches, the
        /// whole undo stack is emptied.
        /// </summary>
        public static void PlayUntilMark(DataSet data_set, UndoStack undo_stack, RedoStack redo_stack
            , string MarkName)
        {
            if (!undo_stack.CanUndo()) return;

            ActionInfo ainfo;
            for (;;)
            {
                if (!undo_stack.CanUndo()) break; // 取り消し可能操作情報がない、

                ainfo = undo_stack.Pop();       // 取り消し操作情報、スタックトップを取り出す

                // 開始パックの場合
                if(ainfo.GetOperation() == ActionInfoOperation.PackStart)
                {
                    // The marker goes to the redo stack before the name test, so the matching
                    // PackStart also ends up there, on top. The comparison is ordinal, so the
                    // names must match exactly, including case.
                    redo_stack.Push(ainfo);
                    // 指定されたマーク名と同じ場合
                    if (ainfo.Name == MarkName)
                    {
                            break; // 実行終了
                    }
                }
                else if(ainfo.GetOperation() == ActionInfoOperation.PackEnd)
                {
                    redo_stack.Push(ainfo);
                }
                // 削除の場合
                else if (ainfo.GetOperation() == ActionInfoOperation.Delete)
                {
                    // Each Play helper applies the inverse and, when given a redo stack, pushes
                    // its own redo entry. Redo entries therefore sit in popped order, with the
                    // last step undone on top.
                    PlayDelete(data_set, ainfo, redo_stack);
                }
                // 追加の場合
                else if (ainfo.GetOperation() == ActionInfoOperation.Add)
                {
                    PlayAdd(data_set, ainfo, redo_stack);
                }
                // 変更の場合
                else if (ainfo.GetOperation() == ActionInfoOperation.Change)
                {
                    PlayChange(data_set, ainfo, redo_stack);
                }
                // 不正な操作
                else
                {
                    // This branch handles any operation other than the five above. The offending
                    // entry has already been popped and is not pushed back.
                    string emsg =
                        "未知の操作情報が含まれています。\n"
                        + ainfo.toString();

                    throw new NPJUndoException(emsg);
                }
            }// End Of For
        }
        
        

        /// <summary>
        /// UNDOスタックから、開始パックから終端パックまでのUNDO操作を行います。
        /// UNDO情報がパック操作を順守していないドキュメントデータが存在する場合、
        /// ドキュメントデータを保証する意味はありません。
        /// </summary>
        /// <param name="undo_stack">対象のUNDOスタック</param>
        public static void PlayOnePack(DataSet data_set, UndoStack undo_stack)
        {
            if (!undo_stack.CanUndo()) return;

            ActionInfo ainfo;
            for (;;)
            {
                if (!undo_stack.CanUndo()) break; // 取り消し可能操作情報がない、

                ainfo = undo_stack.Pop();       // 取り消し操作情報、スタックトップを取り出す

                // The PackStart that opens the pack is consumed and dropped. PackEnd markers met
                // on the way fall into the empty branch next, since there is no redo stack to keep
                // them on.
                if (ainfo.GetOperation() == ActionInfoOperation.PackStart) return;
                else if (ainfo.GetOperation() == ActionInfoOperation.PackEnd){}
               // 削除の場合
               else if (ainfo.GetOperation() == ActionInfoOperation.Delete)
                {
                    PlayDelete(data_set, ainfo, null);
                }
                // 追加の場合
                else if (ainfo.GetOperation() == ActionInfoOperation.Add)
                {
                    PlayAdd(data_set, ainfo, null);
                }
                // 変更の場合
                else if (ainfo.GetOperation() == ActionInfoOperation.Change)
                {
                    PlayChange(data_set, ainfo, null);
                }
                // 不正な操作
                else
                {
                    string emsg =
                        "未知の操作情報が含まれています。\n"
                        + ainfo.toString();

                    throw new NPJUndoException(emsg);
                }
            }// End Of For
        }
        

        /// <summary>
        /// 上記関数のREDO記録付き版
        /// 開始パックから終端パックまでのUNDO操作を行います。
        /// UNDO情報がパック操作を順守していないドキュメントデータが存在する場合、
        /// ドキュメントデータを保証する意味はありません。
        /// </summary>
        /// <param name="undo_stack">対象のUNDOスタック</param>
        public static void PlayOnePack(DataSet data_set, UndoStack undo_stack, RedoStack redo_stack)
        {
            if (!undo_stack.CanUndo()) return;

            ActionInfo ainfo;

            for (;;)
            {
                if (!undo_stack.CanUndo()) break; // 取り消し可能操作情報がない、

                ainfo = undo_stack.Pop();       // 取り消し操作情報、スタックトップを取り出す

                if (ainfo.GetOperation() == ActionInfoOperation.PackStart)
                {
                    // This is the same walk as the two-argument overload, except that PackEnd and
                    // PackStart markers are kept on the redo stack. The PackStart is pushed last,
                    // so it sits on top of the pack's redo entries.
                    redo_stack.Push(ainfo);
                    return;
                }
                else if (ainfo.GetOperation() == ActionInfoOperation.PackEnd)
                {
                    redo_stack.Push(ainfo);
                }
                // 削除の場合
                else if (ainfo.GetOperation() == ActionInfoOperation.Delete)
                {
                    PlayDelete(data_set, ainfo, redo_stack);
                }
                // 追加の場合
                else if (ainfo.GetOperation() == ActionInfoOperation.Add)
                {
                    PlayAdd(data_set, ainfo, redo_stack);
                }
                // 変更の場合
                else if (ainfo.GetOperation() == ActionInfoOperation.Change)
                {
                    PlayChange(data_set, ainfo, redo_stack);
                }
                // 不正な操作
                else
                {
                    string emsg =
                        "未知の操作情報が含まれています。\n"
                        + ainfo.toString();

                    throw new NPJUndoException(emsg);
                }
            }// End Of For
        }

        // UNDO情報を再生します
        private static void PlayDelete(DataSet data_set, ActionInfo ainfo, RedoStack redo_stack)
        {
            try
            {
                // pre_data holds the deleted row's full value array, one element per column in
                // column order; the rebuilt row is filled from it below.
                object[] pre_data = (object[])ainfo.GetPreData();

                // 接続機器外部ファイルポインタの更新
                if (ainfo.GetTableName() == "ConnectDriver")
                {
                    // 11: 外部ファイルポインタ
                    int ext_file_ptr = (int)((object[])(ainfo.GetPreData()))[11];
                    // A pointer of 0 means the row had no external file, so nothing is registered.
                    // Otherwise the content at index 10 is registered in SoftPLCCache again, and
                    // the returned pointer is written over element 11. This pairs with PlayAdd,
                    // which releases the pointer of a ConnectDriver row it removes.
                    if (ext_file_ptr != 0)
                    {
                        // 10: 外部ファイル内容
                        string file_content = (string)((object[])(ainfo.GetPreData()))[10];

                        // 外部ファイル内容をキャッシュへ再登録する
                        ext_file_ptr = SoftPLCCache.RegistConnectDriverExtFileW(file_content);
                        ((object[])ainfo.GetPreData())[11] = ext_file_ptr;
                    }
                }

                // A table name that is not in the DataSet yields null, and NewRow then throws. A
                // table that is not an NPJ_DataTable fails the cast. Either failure is wrapped as
                // NPJUndoException below.
                NPJ_DataTable dt = (NPJ_DataTable)(data_set.Tables[ainfo.GetTableName()]);
                DataRow dr = dt.NewRow();
                // Values are copied by column index, so pre_data must not be longer than the
                // table's column count. A shorter array leaves the remaining columns at their
                // NewRow defaults.
                for (int i = 0; i < pre_data.Length; i++)
                {
                    dr[i] = pre_data[i];
                }
                // Rows.InsertAt is called directly rather than NPJ_DataTable.InsertAt, so a
                // SpecialAdding handler is not invoked during undo. A position past the last row
                // appends the row.
                dt.Rows.InsertAt(dr, ainfo.GetPos());

                // 取り消し操作情報を生成し、REDOスタックに積む
                if (redo_stack != null)
                {
                    // The redo entry keeps the Delete operation, the table and the position but no
                    // row data, unlike PlayAdd's entry, which carries the row values.
                    ActionInfo acinfo = new ActionInfo(ainfo.GetOperation(), ainfo.GetTableName(), null, ainfo.GetPos(), null);
                    redo_stack.Push(acinfo);
                }
            }
            catch (System.Exception e)
            {
                string emsg = "削除操作のUNDO再生中に例外が発生しました。\n" + ainfo.toString() + "\n";
                throw new NPJUndoException(emsg, e);
            }
        }

        // UNDO情報を再生します
        private static void PlayAdd(DataSet data_set, ActionInfo ainfo, RedoStack redo_stack)
        {
            try
            {
                string table_name = ainfo.GetTableName();
                DataRow dr = data_set.Tables[table_name].Rows[ainfo.GetPos()];
                object[] dr_data = new object[dr.ItemArray.Length];
                for (int i = 0; i < dr.ItemArray.Length; i++)
                    dr_data[i] = dr[i];

                // 取り消し操作情報を生成し、REDOスタックに積む
                if (redo_stack != null)
                {
                    ActionInfo acinfo = new ActionInfo(
                        ainfo.GetOperation(),
                        ainfo.GetTableName(),
                        null,
                        ainfo.GetPos(),
                        dr_data);
                    // The redo entry is pushed before the cache release and RemoveAt. If either of
                    // those throws, the entry is already on the redo stack while the row is still
                    // in the table.
                    redo_stack.Push(acinfo);
                }

                if (table_name == "ConnectDriver")
                {
                    // 11: 外部ファイルポインタ
                    int ext_file_ptr = (int)dr[11];
                    if (ext_file_ptr != 0)
                    {
                        // Pairs with PlayDelete, which registers the content again and stores a
                        // fresh pointer when a ConnectDriver row is restored.
                        SoftPLCCache.RemoveConnectDriverExtFile(ext_file_ptr);
                    }
                }

                // Positions are used as recorded. The intended row is found only if every later
                // entry has already been undone in stack order.
                data_set.Tables[table_name].Rows.RemoveAt(ainfo.GetPos());
            }
            catch (System.Exception e)
            {
                string emsg = "追加操作のUNDO再生中に例外が発生しました。\n" + ainfo.toString();
                throw new NPJUndoException(emsg, e);
            }
        }

        // UNDO情報を再生します
        private static void PlayChange(DataSet data_set, ActionInfo ainfo, RedoStack redo_stack)
        {
            try
            {
                DataRow dr = data_set.Tables[ainfo.GetTableName()].Rows[ainfo.GetPos()];
                // The column's current value, the one being undone, becomes the data of the redo
                // entry, just as the undo entry held the value from before the change.
                object pre_data = dr[ainfo.GetColumnName()];

                // 取り消し操作情報を生成し、REDOスタックに積む
                if (redo_stack != null)
                {
                    ActionInfo acinfo = new ActionInfo(
                        ainfo.GetOperation(),
                        ainfo.GetTableName(),
                        ainfo.GetColumnName(),
                        ainfo.GetPos(),
                        pre_data);
                    redo_stack.Push(acinfo);
                }

                dr[ainfo.GetColumnName()] = ainfo.GetPreData();
            }
            catch (System.Exception e)
            {
                string emsg = "変更操作のUNDO再生中に例外が発生しました。\n" + ainfo.toString();
                throw new NPJUndoException(emsg, e);
            }
        }
    }
}
