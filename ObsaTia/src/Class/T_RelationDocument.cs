using System;
using System.Data;
using System.IO;

namespace ObsaTia.Class
{
	/// <summary>
	/// The documents linked to the project (RelationDocument table): one row per file, its folder
	/// and name apart.
	/// </summary>
	public class T_RelationDocument
	{
		private T_RelationDocument()
		{
		}

		/// <summary>
		/// Adds a row for the file at path and returns it; a file that already has a row is not
		/// added again (null).
		/// </summary>
		public static DataRow AddNew(string path)
		{
			DataTable table = TableManager.NPJTables.RelationDocument;
			string folder = Path.GetDirectoryName(path);
			string name = Path.GetFileName(path);

			foreach(DataRow row in table.Rows)
			{
				if(row.RowState == DataRowState.Deleted) continue;
				if(row[(int)RelationDocumentColumn.FileFolder].ToString() == folder
					&& row[(int)RelationDocumentColumn.FileName].ToString() == name)
				{
					return null;
				}
			}

			DataRow dr = table.Rows.Add(new object[1]);
			dr[(int)RelationDocumentColumn.FileFolder] = folder;
			dr[(int)RelationDocumentColumn.FileName] = name;
			return dr;
		}
	}
}
