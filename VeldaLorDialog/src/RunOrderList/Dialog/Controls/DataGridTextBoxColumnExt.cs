/*
 * A grid text column that records the row of the most recent Edit call, so other code can ask
 * which row is being edited.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VeldaLor.RunOrderList.Dialog.Controls
{
	/// <summary>
	/// 編集中の行番号（CurrentRowIndex）を持つテキストボックス列。DataGridComboBoxColumn と並べて使う。
	/// </summary>
	public class DataGridTextBoxColumnExt : DataGridTextBoxColumn
	{
		/// <summary>
		/// Stays 0 until the first Edit call.
		/// </summary>
		private int m_intRowNumber;
		private int m_intColumnIndex;

		/// <param name="intColumnIndex">グリッドでの列の位置</param>
		public DataGridTextBoxColumnExt(int intColumnIndex) : base()
		{
			m_intColumnIndex = intColumnIndex;
		}

		/// <summary>
		/// 最後に編集を始めた行
		/// </summary>
		public int CurrentRowIndex
		{
			get { return m_intRowNumber; }
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
			// Recorded only after base.Edit returns, so it is left unchanged if that call throws.
			m_intRowNumber = rowNum;
		}
	}
}
