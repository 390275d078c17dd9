using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.Drivers.PRIVATO
{
	/// <summary>
	/// Grid column whose cells are edited with a drop-down list (comboBox, filled by the user of
	/// the column). The cell holds the list's value member; the list is shown over the cell while
	/// it is edited.
	/// </summary>
	public class DataGridComboBoxColumn : DataGridTextBoxColumn
	{
		public ComboBox comboBox;
		private CurrencyManager m_Source;
		private int m_iRow;
		private bool m_bEditing;

		public DataGridComboBoxColumn()
		{
			comboBox = new ComboBox();
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Visible = false;
			comboBox.SelectionChangeCommitted += new EventHandler(comboBox_SelectionChangeCommitted);
			comboBox.Leave += new EventHandler(comboBox_Leave);
		}

		private void comboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			m_bEditing = true;
			ColumnStartedEditing(comboBox);
		}

		private void comboBox_Leave(object sender, EventArgs e)
		{
			if (m_bEditing)
			{
				SetColumnValueAtRow(m_Source, m_iRow, comboBox.SelectedValue != null ? comboBox.SelectedValue : comboBox.Text);
				m_bEditing = false;
				Invalidate();
			}
			comboBox.Visible = false;
		}

		protected override void SetDataGridInColumn(DataGrid value)
		{
			base.SetDataGridInColumn(value);
			// The list is placed over the grid's cells.
			comboBox.Parent = value;
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);
			TextBox.Visible = false;
			if (readOnly || !cellIsVisible || !comboBox.Enabled)
			{
				return;
			}
			m_Source = source;
			m_iRow = rowNum;
			object value = GetColumnValueAtRow(source, rowNum);
			comboBox.Bounds = bounds;
			if (value != null && value != DBNull.Value)
			{
				comboBox.SelectedValue = value;
			}
			comboBox.Visible = true;
			comboBox.BringToFront();
			comboBox.Focus();
		}

		protected override bool Commit(CurrencyManager dataSource, int rowNum)
		{
			if (m_bEditing)
			{
				SetColumnValueAtRow(dataSource, rowNum, comboBox.SelectedValue != null ? comboBox.SelectedValue : comboBox.Text);
				m_bEditing = false;
				Invalidate();
			}
			comboBox.Visible = false;
			return true;
		}

		protected override void ConcedeFocus()
		{
			base.ConcedeFocus();
			comboBox.Visible = false;
		}
	}
}
