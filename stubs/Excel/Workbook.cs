// Stand-in for the Excel 2000 interop library (XL2000): Excel's Workbook, an NPOI workbook and the
// file it came from.
using System;
using System.IO;
using NPOI.SS.UserModel;

namespace XL2000
{
	public class Workbook
	{
		readonly Workbooks workbooks;
		readonly string path;
		readonly bool read_only;
		readonly Sheets sheets;
		internal readonly IWorkbook Book;

		internal Workbook(Workbooks workbooks, IWorkbook book, string path, bool read_only)
		{
			this.workbooks = workbooks;
			this.Book = book;
			this.path = path;
			this.read_only = read_only;
			sheets = new Sheets(this);
		}

		internal string FileName
		{
			get { return Path.GetFileName(path); }
		}

		public Sheets Worksheets
		{
			get { return sheets; }
		}

		/// <summary>
		/// Writes the workbook back to its file, in the format it was read in.
		/// </summary>
		public void Save()
		{
			if(read_only)
			{
				throw new IOException(FileName + " is read-only");
			}
			using(FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
			{
				Book.Write(stream, false);
			}
		}

		/// <summary>
		/// Closes the workbook, saving it first when SaveChanges is true.
		/// </summary>
		public void Close(object SaveChanges, object Filename, object RouteWorkbook)
		{
			if(SaveChanges is bool && (bool)SaveChanges)
			{
				Save();
			}
			workbooks.Closed(this);
			Book.Close();
		}
	}
}
