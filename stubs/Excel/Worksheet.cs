// Stand-in for the Excel 2000 interop library (XL2000): Excel's Worksheet, an NPOI sheet.
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using NPOI.SS.UserModel;

namespace XL2000
{
	public class Worksheet
	{
		internal readonly Workbook Workbook;
		internal readonly ISheet Sheet;

		internal Worksheet(Workbook workbook, ISheet sheet)
		{
			Workbook = workbook;
			Sheet = sheet;
		}

		public string Name
		{
			get { return Sheet.SheetName; }
			set { Workbook.Book.SetSheetName(Workbook.Book.GetSheetIndex(Sheet), value); }
		}

		public XlSheetVisibility Visible
		{
			set
			{
				// xlSheetVeryHidden is the only visibility the program sets.
				Workbook.Book.SetSheetHidden(Workbook.Book.GetSheetIndex(Sheet), SheetState.VeryHidden);
			}
		}

		/// <summary>
		/// The range Cell1 names ("B2", "$B$2", "A2:B4"), or the block from Cell1 to Cell2.
		/// </summary>
		public Range get_Range(object Cell1, object Cell2)
		{
			Range first = Parse(Cell1.ToString());
			if(Cell2 == null || Cell2 is Missing)
			{
				return first;
			}
			Range second = Parse(Cell2.ToString());
			return new Range(this, Math.Min(first.Row, second.Row), Math.Min(first.Column, second.Column),
				Math.Max(first.LastRow, second.LastRow), Math.Max(first.LastColumn, second.LastColumn));
		}

		static readonly Regex A1 = new Regex(@"^\$?([A-Za-z]{1,3})\$?([0-9]+)$");

		/// <summary>
		/// An A1 reference on this sheet, or null when the text is none.
		/// </summary>
		internal Range TryParse(string text)
		{
			string[] parts = text.Split(':');
			if(parts.Length > 2)
			{
				return null;
			}
			int[] rows = new int[parts.Length];
			int[] columns = new int[parts.Length];
			for(int i = 0; i < parts.Length; i++)
			{
				Match m = A1.Match(parts[i].Trim());
				if(!m.Success)
				{
					return null;
				}
				columns[i] = 0;
				foreach(char c in m.Groups[1].Value.ToUpperInvariant())
				{
					columns[i] = columns[i] * 26 + (c - 'A' + 1);
				}
				rows[i] = int.Parse(m.Groups[2].Value);
				if(rows[i] < 1 || rows[i] > Workbook.Book.SpreadsheetVersion.MaxRows || columns[i] > Workbook.Book.SpreadsheetVersion.MaxColumns)
				{
					return null;
				}
			}
			int last = parts.Length - 1;
			return new Range(this, Math.Min(rows[0], rows[last]), Math.Min(columns[0], columns[last]),
				Math.Max(rows[0], rows[last]), Math.Max(columns[0], columns[last]));
		}

		Range Parse(string text)
		{
			Range range = TryParse(text);
			if(range == null)
			{
				throw new ArgumentException("Not a cell reference: " + text);
			}
			return range;
		}
	}
}
