// Stand-in for the Excel 2000 interop library (XL2000): Excel's Sheets collection of a workbook
// (1-based, by number or by name).
using System;
using NPOI.SS.UserModel;

namespace XL2000
{
	public class Sheets
	{
		readonly Workbook workbook;

		internal Sheets(Workbook workbook)
		{
			this.workbook = workbook;
		}

		public int Count
		{
			get { return workbook.Book.NumberOfSheets; }
		}

		public object this[object Index]
		{
			get
			{
				if(Index is string)
				{
					int index = workbook.Book.GetSheetIndex((string)Index);
					if(index < 0)
					{
						throw new ArgumentException("No sheet " + Index);
					}
					return new Worksheet(workbook, workbook.Book.GetSheetAt(index));
				}
				int number = Convert.ToInt32(Index);
				if(number < 1 || number > Count)
				{
					throw new ArgumentOutOfRangeException("Index", number, null);
				}
				return new Worksheet(workbook, workbook.Book.GetSheetAt(number - 1));
			}
		}

		/// <summary>
		/// Adds one worksheet named "SheetN" (the first N not in use) before Before or after After,
		/// or before the first sheet when neither is given.
		/// </summary>
		public object Add(object Before, object After, object Count, object Type)
		{
			IWorkbook book = workbook.Book;
			int position = 0;
			if(Before is Worksheet)
			{
				position = book.GetSheetIndex(((Worksheet)Before).Sheet);
			}
			else if(After is Worksheet)
			{
				position = book.GetSheetIndex(((Worksheet)After).Sheet) + 1;
			}
			int n = 1;
			while(book.GetSheetIndex("Sheet" + n) >= 0)
			{
				n++;
			}
			ISheet sheet = book.CreateSheet("Sheet" + n);
			book.SetSheetOrder(sheet.SheetName, position);
			return new Worksheet(workbook, sheet);
		}
	}
}
