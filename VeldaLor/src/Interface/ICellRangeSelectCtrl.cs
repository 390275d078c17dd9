using System.Drawing;

namespace VeldaLor.Interface
{
	public interface ICellRangeSelectCtrl
	{
		void SetParentRangeCtrl(ICellRangeCtrl ipCellRangeCtrl);
		/// <summary>
		/// Size is applied along direct, keeping the corner named by option fixed.
		/// </summary>
		int ChangeRange(int Size, RangeChangeDirection direct, RangeBaseOption option);

		string GetRangeString();
		/// <summary>
		/// The range is returned as two corner points via out parameters, together with an int
		/// result.
		/// </summary>
		int GetRangeArea(out Point start, out Point end);

		/// <summary>
		/// セルの選択方法を変更する
		/// </summary>
		void SetCellSelectMode(CellSelectedMode mode);

		string DataKey{get; set;}
		string TitleText{get; set;}
		Color TitleColor{get; set;}
		Color TitleBackColor{get; set;}
		bool IsStaticTitleText{get; set;}
	}

	/// <summary>
	/// 範囲変更の方法
	/// </summary>
	public enum RangeChangeDirection
	{
		Vertical,
		Horizontal,
		Vartical = Vertical,
		DIRECTION_VERTICAL = Vertical,
		DIRECTION_HORIZON = Horizontal,
	}

	/// <summary>
	/// 範囲変更時に基準とするセル
	/// </summary>
	public enum RangeBaseOption
	{
		LeftTop,
		RightTop,
		LeftBottom,
		RightBottom,
		// Growing keeps the top-left corner (LEFT_TOP, Widen), shrinking gives up the bottom row or
		// column (LEFT_BOTTOM, Shrink); the four in CellRangeSelectCtrl.ChangeRange's switch differ.
		LEFT_TOP = LeftTop,
		LEFT_BOTTOM = LeftBottom,
		Widen = LeftTop,
		Single = RightTop,
		Shrink = LeftBottom,
		Paging = RightBottom,
	}

	/// <summary>
	/// セルの範囲の選択方法
	/// </summary>
	public enum CellSelectedMode
	{
		SingleCellSelect,
		RangeCellSelect,
		Single = SingleCellSelect,
		CellSelectedOnly = SingleCellSelect,
		Range = RangeCellSelect,
		OnlyMultipleCell = RangeCellSelect,
	}
}
