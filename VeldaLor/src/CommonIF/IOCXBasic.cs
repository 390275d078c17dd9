/*
 * Maps an OCX basic-setting name to the way cells are picked. The five names listed in the switch
 * give SingleCellSelect. Every other string, including SharedCellRange, unknown names and null,
 * gives RangeCellSelect. The static fields repeat the switch labels, so callers can pass a field
 * instead of a literal.
 */
using VeldaLor.Interface;

namespace VeldaLor.CommonIF
{
	/// <summary>
	/// OCXの基本的言語
	/// </summary>
	public class IOCXBasic
	{
		public static CellSelectedMode GetCellSelectedMode(string ocxBasic)
		{
			// Starting from RangeCellSelect makes the AreaCellRange case and the default case give
			// the same result.
			CellSelectedMode mode = CellSelectedMode.RangeCellSelect;

			switch(ocxBasic)
			{
				case "AreaCellRange":
					mode = CellSelectedMode.RangeCellSelect;
					break;
				case "WriteRecCellRange":
				case "ReadRecCellRange":
				case "SPFuncDataAxisRange":
				case "SPFuncFirstDataCell":
				case "SPFuncEndDataCell":
					mode = CellSelectedMode.SingleCellSelect;
					break;
				default:
					break;
			}

			return mode;
		}

		public static string AreaCellRanage = "AreaCellRange";
		public static string WriteRecCellRange = "WriteRecCellRange";
		public static string ReadRecCellRange = "ReadRecCellRange";
		public static string SharedCellRange = "SharedCellRange";
		public static string SPFuncDataAxisRange = "SPFuncDataAxisRange";
		public static string SPFuncFirstDataCell = "SPFuncFirstDataCell";
		public static string SPFuncEndDataCell = "SPFuncEndDataCell";
	}
}
