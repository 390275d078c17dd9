using System.Data;

using NPJDb.Table;
using NPJDb.UnManaged;

using NPJDb.Exceptions;

namespace NPJDb.RedoUndo
{
	/// <summary>
	/// REDOスタックから、操作を指定して再生を行います。UndoPlayer の逆です。
	/// </summary>
	public class RedoPlayer
	{
		/// <summary>
		/// Replays one pack from the redo stack. UndoPlayer pushed the pack marker it met last (the
		/// PackStart) on top, so the pack comes back in the order it was first done: PackStart, the
		/// actions, PackEnd. Each action done again is recorded on undo_stack as the action UndoPlayer
		/// takes back, so the pack can be undone once more.
		/// </summary>
		public static void PlayOnePack(DataSet data_set, UndoStack undo_stack, RedoStack redo_stack)
		{
			if (!redo_stack.CanRedo()) return;

			ActionInfo ainfo;
			for (;;)
			{
				if (!redo_stack.CanRedo()) break;

				ainfo = redo_stack.Pop();

				if (ainfo.GetOperation() == ActionInfoOperation.PackStart)
				{
					undo_stack.Push(ainfo);
				}
				else if (ainfo.GetOperation() == ActionInfoOperation.PackEnd)
				{
					undo_stack.Push(ainfo);
					return;
				}
				// 削除の場合
				else if (ainfo.GetOperation() == ActionInfoOperation.Delete)
				{
					PlayDelete(data_set, ainfo, undo_stack);
				}
				// 追加の場合
				else if (ainfo.GetOperation() == ActionInfoOperation.Add)
				{
					PlayAdd(data_set, ainfo, undo_stack);
				}
				// 変更の場合
				else if (ainfo.GetOperation() == ActionInfoOperation.Change)
				{
					PlayChange(data_set, ainfo, undo_stack);
				}
				else
				{
					string emsg =
						"未知の操作情報が含まれています。\n"
						+ ainfo.toString();

					throw new NPJUndoException(emsg);
				}
			}
		}

		/// <summary>
		/// Deletes the row again. The undo record keeps the whole row so that undo can put it back.
		/// </summary>
		private static void PlayDelete(DataSet data_set, ActionInfo ainfo, UndoStack undo_stack)
		{
			try
			{
				string table_name = ainfo.GetTableName();
				DataRow dr = data_set.Tables[table_name].Rows[ainfo.GetPos()];
				undo_stack.Push(new ActionInfo(table_name, dr, ainfo.GetPos()));

				// The row's external file leaves the cache with it; undoing the delete registers it again.
				if (table_name == "ConnectDriver")
				{
					// 11: 外部ファイルポインタ
					int ext_file_ptr = (int)dr[11];
					if (ext_file_ptr != 0)
					{
						SoftPLCCache.RemoveConnectDriverExtFile(ext_file_ptr);
					}
				}

				data_set.Tables[table_name].Rows.RemoveAt(ainfo.GetPos());
			}
			catch (System.Exception e)
			{
				string emsg = "削除操作のREDO再生中に例外が発生しました。\n" + ainfo.toString() + "\n";
				throw new NPJUndoException(emsg, e);
			}
		}

		/// <summary>
		/// Adds the row UndoPlayer took away again, with the values it saved, at the same position.
		/// </summary>
		private static void PlayAdd(DataSet data_set, ActionInfo ainfo, UndoStack undo_stack)
		{
			try
			{
				object[] pre_data = (object[])ainfo.GetPreData();

				// 接続機器外部ファイルポインタの更新
				if (ainfo.GetTableName() == "ConnectDriver")
				{
					// 11: 外部ファイルポインタ
					int ext_file_ptr = (int)pre_data[11];
					if (ext_file_ptr != 0)
					{
						// 10: 外部ファイル内容
						pre_data[11] = SoftPLCCache.RegistConnectDriverExtFileW((string)pre_data[10]);
					}
				}

				NPJ_DataTable dt = (NPJ_DataTable)(data_set.Tables[ainfo.GetTableName()]);
				DataRow dr = dt.NewRow();
				for (int i = 0; i < pre_data.Length; i++)
				{
					dr[i] = pre_data[i];
				}
				dt.Rows.InsertAt(dr, ainfo.GetPos());

				undo_stack.Push(new ActionInfo(ainfo.GetTableName(), ainfo.GetPos()));
			}
			catch (System.Exception e)
			{
				string emsg = "追加操作のREDO再生中に例外が発生しました。\n" + ainfo.toString();
				throw new NPJUndoException(emsg, e);
			}
		}

		/// <summary>
		/// Writes the value undo replaced back into the cell; the value it replaces goes to undo.
		/// </summary>
		private static void PlayChange(DataSet data_set, ActionInfo ainfo, UndoStack undo_stack)
		{
			try
			{
				DataRow dr = data_set.Tables[ainfo.GetTableName()].Rows[ainfo.GetPos()];
				undo_stack.Push(new ActionInfo(
					ainfo.GetOperation(),
					ainfo.GetTableName(),
					ainfo.GetColumnName(),
					ainfo.GetPos(),
					dr[ainfo.GetColumnName()]));

				dr[ainfo.GetColumnName()] = ainfo.GetPreData();
			}
			catch (System.Exception e)
			{
				string emsg = "変更操作のREDO再生中に例外が発生しました。\n" + ainfo.toString();
				throw new NPJUndoException(emsg, e);
			}
		}
	}
}
