namespace VeldaLor.RunOrderList.ExcelManage
{
	/// <summary>
	/// Excel のバージョンに依らないシートの大きさとセル参照の書式。
	/// 大きさは Excel 2007 以降のシート（1048576 行、16384 列 = XFD）。
	/// </summary>
	public class ExcelVersionAbsolution
	{
		public const int RowMax = 1048576;
		public const int ColumnMax = 16384;

		/// <summary>
		/// A1 形式のセル（$A$1, A1）。列は column、行は raw
		/// </summary>
		public const string A1RefMethodRegEx = @"\$?(?<column>[A-Za-z]{1,3})\$?(?<raw>[0-9]{1,7})";

		/// <summary>
		/// R1C1 形式のセル（R1C1）。列は column、行は raw
		/// </summary>
		public const string R1C1RefMethodRegEx = @"[Rr](?<raw>[0-9]{1,7})[Cc](?<column>[0-9]{1,5})";

		/// <summary>
		/// 行全体（$1:$3 の $1）
		/// </summary>
		public const string A1RefNumMethodRegEx = @"^\$?[0-9]{1,7}$";

		/// <summary>
		/// 列全体（$A:$C の $A）。列は column
		/// </summary>
		public const string A1RefNumOneMethodRegEx = @"^\$?(?<column>[A-Za-z]{1,3})$";

		private ExcelVersionAbsolution()
		{
		}
	}
}
