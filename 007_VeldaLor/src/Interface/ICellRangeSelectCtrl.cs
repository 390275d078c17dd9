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
	}

	/// <summary>
	/// セルの範囲の選択方法
	/// </summary>
	public enum CellSelectedMode
	{
		SingleCellSelect,
		RangeCellSelect,
	}
}
