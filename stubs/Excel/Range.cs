// Stand-in for the Excel 2000 interop library (XL2000): Excel's Range, a block of cells of an NPOI
// sheet (rows and columns 1-based, as in Excel).
using System;
using System.Reflection;
using System.Text;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace XL2000
{
	public class Range
	{
		readonly Worksheet worksheet;
		internal readonly int Row, Column, LastRow, LastColumn;

		internal Range(Worksheet worksheet, int row, int column, int last_row, int last_column)
		{
			this.worksheet = worksheet;
			Row = row;
			Column = column;
			LastRow = last_row;
			LastColumn = last_column;
		}

		/// <summary>
		/// The block of RowSize rows and ColumnSize columns that starts at this range's first cell.
		/// </summary>
		public Range get_Resize(object RowSize, object ColumnSize)
		{
			int rows = (RowSize == null || RowSize is Missing) ? LastRow - Row + 1 : Convert.ToInt32(RowSize);
			int columns = (ColumnSize == null || ColumnSize is Missing) ? LastColumn - Column + 1 : Convert.ToInt32(ColumnSize);
			return new Range(worksheet, Row, Column, Row + rows - 1, Column + columns - 1);
		}

		/// <summary>
		/// One cell: its value (a number as double, text, a bool, or null when empty). More cells: a
		/// 1-based object[rows, columns] of those. Setting takes a two-dimensional array laid over
		/// the block from its first cell, or one value for every cell.
		/// </summary>
		public object Value
		{
			get
			{
				if(Row == LastRow && Column == LastColumn)
				{
					return Read(Row, Column);
				}
				object[,] values = (object[,])Array.CreateInstance(typeof(object),
					new int[]{LastRow - Row + 1, LastColumn - Column + 1}, new int[]{1, 1});
				for(int r = Row; r <= LastRow; r++)
				{
					for(int c = Column; c <= LastColumn; c++)
					{
						values[r - Row + 1, c - Column + 1] = Read(r, c);
					}
				}
				return values;
			}
			set
			{
				Array values = value as Array;
				for(int r = Row; r <= LastRow; r++)
				{
					for(int c = Column; c <= LastColumn; c++)
					{
						if(values == null)
						{
							Write(r, c, value);
						}
						else if(values.Rank == 2 && r - Row < values.GetLength(0) && c - Column < values.GetLength(1))
						{
							Write(r, c, values.GetValue(values.GetLowerBound(0) + r - Row, values.GetLowerBound(1) + c - Column));
						}
					}
				}
			}
		}

		/// <summary>
		/// The A1 address, "$B$2" or "$B$2:$C$3"; External adds the book and sheet,
		/// "[Book1.xlsx]Sheet1!$B$2", quoted as Excel quotes it when a name needs it.
		/// </summary>
		public string get_Address(object RowAbsolute, object ColumnAbsolute, XlReferenceStyle ReferenceStyle,
			object External, object RelativeTo)
		{
			bool row_absolute = !(RowAbsolute is bool) || (bool)RowAbsolute;
			bool column_absolute = !(ColumnAbsolute is bool) || (bool)ColumnAbsolute;
			string address = new CellReference(Row - 1, Column - 1, row_absolute, column_absolute).FormatAsString();
			if(LastRow != Row || LastColumn != Column)
			{
				address += ":" + new CellReference(LastRow - 1, LastColumn - 1, row_absolute, column_absolute).FormatAsString();
			}
			if(External is bool && (bool)External)
			{
				string name = "[" + worksheet.Workbook.FileName + "]" + worksheet.Name;
				if(NeedsQuotes(worksheet.Workbook.FileName) || NeedsQuotes(worksheet.Name))
				{
					name = "'" + name.Replace("'", "''") + "'";
				}
				address = name + "!" + address;
			}
			return address;
		}

		static bool NeedsQuotes(string name)
		{
			if(name.Length == 0 || char.IsDigit(name[0]))
			{
				return true;
			}
			foreach(char c in name)
			{
				if(!char.IsLetterOrDigit(c) && c != '_' && c != '.')
				{
					return true;
				}
			}
			return false;
		}

		object Read(int row, int column)
		{
			IRow sheet_row = worksheet.Sheet.GetRow(row - 1);
			ICell cell = sheet_row == null ? null : sheet_row.GetCell(column - 1);
			if(cell == null)
			{
				return null;
			}
			CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
			switch(type)
			{
				case CellType.Numeric:
					return cell.NumericCellValue;
				case CellType.String:
					string text = cell.StringCellValue;
					return text.Length == 0 ? null : text;
				case CellType.Boolean:
					return cell.BooleanCellValue;
				default:
					return null;
			}
		}

		void Write(int row, int column, object value)
		{
			IRow sheet_row = worksheet.Sheet.GetRow(row - 1) ?? worksheet.Sheet.CreateRow(row - 1);
			if(value == null || value is DBNull || (value is string && ((string)value).Length == 0))
			{
				ICell old = sheet_row.GetCell(column - 1);
				if(old != null)
				{
					sheet_row.RemoveCell(old);
				}
				return;
			}
			ICell cell = sheet_row.GetCell(column - 1) ?? sheet_row.CreateCell(column - 1);
			if(value is bool)
			{
				cell.SetCellValue((bool)value);
			}
			else if(value is string)
			{
				cell.SetCellValue((string)value);
			}
			else if(value is IConvertible && !(value is char) && !(value is DateTime))
			{
				cell.SetCellValue(Convert.ToDouble(value));
			}
			else
			{
				cell.SetCellValue(value.ToString());
			}
		}
	}
}
