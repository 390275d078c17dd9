/*
 * Publishes the grid's protected vertical scroll bar visibility and list manager row count for
 * sizing the combo box column.
 */
using System.Windows.Forms;

namespace VeldaLor.RunOrderList.Dialog.Controls
{
	/// <summary>
	/// Derived class for extended DataGrid.
	/// </summary>
	internal class ExtDataGrid: DataGrid
	{
		public ExtDataGrid(): base()
		{
		}

		public bool VertScrollBarVisible
		{
			get{return VertScrollBar.Visible;}
		}

		public int ListManagerCount
		{
			get{return ListManager.Count;}
		}
	}
}
