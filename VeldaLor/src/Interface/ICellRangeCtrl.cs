/*
 * Implemented by a control that holds a cell-range entry. Each method receives the
 * ICellRangeSelectCtrl involved, and that control can be handed this one through
 * SetParentRangeCtrl.
 */
namespace VeldaLor.Interface
{
	public interface ICellRangeCtrl
	{
		/// <summary>
		/// セルの範囲入力のコントロールに設定する。
		/// </summary>
		void SetCellRangeParameter(string CellRange, ICellRangeSelectCtrl iCellRangeSelectCtrl);
		
		/// <summary>
		/// セルの範囲入力のコントロールに設定している値を取得する。
		/// </summary>
		string GetCellRangeParameter(ICellRangeSelectCtrl iCellRangeSelectCtrl);

		/// <summary>
		/// ダイアログが閉じられるときに自動的に呼ばされる
		/// </summary>
		void CloseDialogForCellSelect(string CellRange, ICellRangeSelectCtrl iCellRangeSelectCtrl);
	}
}
