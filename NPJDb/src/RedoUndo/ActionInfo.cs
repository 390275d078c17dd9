/*
 * Records one undoable change to a project table: the kind of operation, the table and column
 * names, the row position and the data needed to reverse it. It can instead record a marker that
 * opens or closes a group of changes.
 */
using System.Data;
using NPJDb.Table;
using NPJDb.Exceptions;

namespace NPJDb.RedoUndo
{
	public class ActionInfo
	{
		/// <summary>
		/// Editボタン等を押下した際にまとめて戻すときに--
		///  Undo StackにPackStart～PackEndまでまとめて入る
		/// </summary>
		private string m_Name = "";
		public string Name
		{
			set{m_Name = value;}
			get{return m_Name;}
		}

		private ActionInfoOperation m_Operation = ActionInfoOperation.None;
		private string m_TableName;
		private string m_ColumnName;
		private int m_pos;
		private object m_PreData;

		public ActionInfo(ActionInfoOperation operation, string table_name, string column_name, int pos, object pre_data)
		{
			m_Operation = operation;
			m_TableName = table_name;
			m_ColumnName = column_name;
			m_pos = pos;
			m_PreData = pre_data;
		}

		/// <summary>
		/// Builds a Change entry from a column change event, keeping the value the row holds for
		/// that column at the moment the event is raised. Any sender other than an NPJ_DataTable
		/// throws NPJDBOperationException.
		/// </summary>
		public ActionInfo(object sender, DataColumnChangeEventArgs e)
		{
			if(sender is NPJ_DataTable)
			{
				m_Operation = ActionInfoOperation.Change;
				m_TableName = ((NPJ_DataTable)sender).TableName;
				m_ColumnName = e.Column.ColumnName;
				m_pos = ((NPJ_DataTable)sender).GetRowPos(e.Row);
				m_PreData = e.Row[e.Column];
			}
			else
			{
				throw new Exceptions.NPJDBOperationException("未知のオブジェクトからイベントが発行されました");
			}

		}

		public ActionInfo(bool pack_start)
		{
			if(pack_start == true)
				m_Operation = ActionInfoOperation.PackStart;
			else
				m_Operation = ActionInfoOperation.PackEnd;
		}

		/// <summary>
		/// A named pack marker; UndoStack keeps a named PackStart even when a PackEnd follows it
		/// straight away.
		/// </summary>
		public ActionInfo(bool pack_start, string mark_name)
		{
			m_Name = mark_name;
			if(pack_start == true)
				m_Operation = ActionInfoOperation.PackStart;
			else
				m_Operation = ActionInfoOperation.PackEnd;
		}

		/// <summary>
		/// Delete entry: copies each of the row's values into a new array while the row can still
		/// be read, so they stay available for restoring the row at pos.
		/// </summary>
		public ActionInfo(
			string table_name, DataRow delete_row, int pos)
		{
			m_Operation = ActionInfoOperation.Delete;
			m_TableName = table_name;
			m_pos = pos;
			object[] objColum = new object[delete_row.ItemArray.Length];
			for (int i=0;i<delete_row.ItemArray.Length;i++)
			{
				objColum[i] = delete_row[i];
			}
			m_PreData = objColum;
		}

		/// <summary>
		/// An Add entry keeps only the table and the position, with no previous data.
		/// </summary>
		public ActionInfo(string table_name, int pos)
		{
			m_Operation = ActionInfoOperation.Add;
			m_TableName = table_name;
			m_pos = pos;
		}


		public ActionInfoOperation GetOperation()
		{
			return m_Operation;
		}

		/// <summary>
		/// Pack markers have no table, so an empty string is returned for them instead of null.
		/// </summary>
		public string GetTableName()
		{
			if(m_TableName == null)
				return "";
			else
				return m_TableName;
		}

		public string GetColumnName()
		{
			if(m_ColumnName == null)
				return "";
			else
				return m_ColumnName;
		}

		public int GetPos()
		{
			return m_pos;
		}

		public object GetPreData()
		{
			return m_PreData;
		}

		public string toString()
		{
			string to_str = " ActionInfo:\t";
			to_str += " Op: " + m_Operation.ToString() + "\t";
			if(m_TableName != null)
				to_str += "TableName: " + m_TableName + "\t";
			if(m_ColumnName != null)
				to_str += "ColumnName: " + m_ColumnName + "\t";
			to_str += "Pos: " + m_pos + "\t";
			if(m_PreData != null)
				to_str += " PData: " + m_PreData.ToString();
			if(m_Name != null && m_Name != "")
				to_str += " m_Name:" + m_Name.ToString();
			

			return to_str;
		}
	}
}
