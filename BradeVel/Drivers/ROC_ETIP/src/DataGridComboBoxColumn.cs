/*
 * Lets a DataGrid cell be edited with one shared drop-down that Edit moves over the cell and
 * shows, and that Commit or Abort hides again. A committed selection sets an editing flag and
 * tells the grid that an edit started. Commit writes to the row only while that flag is set, so
 * passing through a cell without picking anything leaves the row untouched. Painting draws the
 * cell's value as text, so the combo is visible only during an edit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// A DataGrid column whose cells are edited with a drop-down list (comboBox). The caller
	/// fills the list and may parent the combo to its form; the combo is moved over the cell
	/// being edited and the chosen value is written back to the row.
	/// </summary>
	public class DataGridComboBoxColumn : DataGridColumnStyle
	{
		public DataGridComboBox comboBox;
		/// <summary>
		/// Set only by a committed selection and cleared by Commit and Abort; it decides whether
		/// Commit writes anything back.
		/// </summary>
		private bool m_bEditing = false;

		public DataGridComboBoxColumn()
		{
			comboBox = new DataGridComboBox();
			comboBox.Visible = false;
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.SelectionChangeCommitted += new EventHandler(comboBox_SelectionChangeCommitted);
		}

		private void comboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
			m_bEditing = true;
			// Tells the grid that this cell is now being edited, so that leaving it leads to
			// Commit.
			base.ColumnStartedEditing(comboBox);
		}

		protected override void Abort(int rowNum)
		{
			m_bEditing = false;
			comboBox.Hide();
			Invalidate();
		}

		protected override bool Commit(CurrencyManager source, int rowNum)
		{
			comboBox.Hide();
			if (!m_bEditing)
				return true;
			m_bEditing = false;
			try
			{
				object value = comboBox.SelectedValue;
				// SelectedValue is null when no list item holds the value, and then the combo's
				// text is stored instead; a write the row refuses is undone through Abort and
				// reported as false.
				SetColumnValueAtRow(source, rowNum, value != null ? value : comboBox.Text);
			}
			catch
			{
				Abort(rowNum);
				return false;
			}
			Invalidate();
			return true;
		}

		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			// A hidden, read-only or disabled cell gets no combo and stays as painted.
			if (!cellIsVisible || readOnly || ReadOnly || !comboBox.Enabled)
			{
				comboBox.Hide();
				return;
			}
			DataGrid grid = DataGridTableStyle.DataGrid;
			if (comboBox.Parent == null)
				comboBox.Parent = grid;
			// The cell's bounds are in grid coordinates; the combo may sit on another parent.
			comboBox.Bounds = comboBox.Parent.RectangleToClient(grid.RectangleToScreen(bounds));
			object value = GetColumnValueAtRow(source, rowNum);
			if (value != null && value != DBNull.Value)
				comboBox.SelectedValue = value;
			comboBox.Visible = true;
			comboBox.BringToFront();
			comboBox.Focus();
		}

		protected override int GetMinimumHeight()
		{
			return comboBox.PreferredHeight;
		}

		protected override int GetPreferredHeight(Graphics g, object value)
		{
			return comboBox.PreferredHeight;
		}

		protected override Size GetPreferredSize(Graphics g, object value)
		{
			return new Size(Width, comboBox.PreferredHeight);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum)
		{
			Paint(g, bounds, source, rowNum, false);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight)
		{
			Paint(g, bounds, source, rowNum, new SolidBrush(DataGridTableStyle.BackColor), new SolidBrush(DataGridTableStyle.ForeColor), alignToRight);
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, Brush backBrush, Brush foreBrush, bool alignToRight)
		{
			object value = GetColumnValueAtRow(source, rowNum);
			g.FillRectangle(backBrush, bounds);
			Rectangle textBounds = bounds;
			// A 20-pixel-high cell draws its text in 18 pixels, starting 2 pixels below its top.
			textBounds.Offset(0, 2);
			textBounds.Height -= 2;
			g.DrawString(value == null ? "" : value.ToString(), DataGridTableStyle.DataGrid.Font, foreBrush, textBounds);
		}
	}
}
