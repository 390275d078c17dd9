// Stand-in for the Excel 2000 interop library (XL2000): Excel's Workbooks collection. Open reads a
// real workbook file with NPOI.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using NPOI.SS.UserModel;

namespace XL2000
{
	public class Workbooks
	{
		readonly Application application;
		readonly List<Workbook> open = new List<Workbook>();

		internal Workbooks(Application application)
		{
			this.application = application;
		}

		/// <summary>
		/// The last workbook opened and still open (Excel's ActiveWorkbook).
		/// </summary>
		internal Workbook Active
		{
			get { return open.Count == 0 ? null : open[open.Count - 1]; }
		}

		/// <summary>
		/// Opens the file (xls, xlt, xlsx, xlsm). Of Excel's options only ReadOnly is used.
		/// </summary>
		public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format,
			object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin,
			object Delimiter, object Editable, object Notify, object Converter, object AddToMru)
		{
			string path = Path.GetFullPath(Filename);
			IWorkbook book;
			using(MemoryStream stream = new MemoryStream(File.ReadAllBytes(path)))
			{
				book = WorkbookFactory.Create(stream);
			}
			bool read_only = ReadOnly is bool && (bool)ReadOnly;
			Workbook workbook = new Workbook(this, book, path, read_only);
			open.Add(workbook);
			return workbook;
		}

		internal void Closed(Workbook workbook)
		{
			open.Remove(workbook);
		}

		internal void CloseAll()
		{
			foreach(Workbook workbook in open.ToArray())
			{
				workbook.Close(false, Missing.Value, Missing.Value);
			}
		}
	}
}
