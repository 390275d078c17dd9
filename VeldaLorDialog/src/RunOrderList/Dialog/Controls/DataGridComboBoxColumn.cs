/*
 * Lets a grid cell be filled only from a pick list: while a cell is edited it shows a read-only
 * text box plus a drop button, and clicking either opens a popup list placed beside the button.
 * The raw stored value is shown through its display text, and a pick passes through SetValue,
 * which records it in the hosted combo box and sets a pending flag. Commit then writes it to the
 * row and widens the column to fit. The overridden Edit must run first, since it records the
 * currency manager and row that SetValue, the action checks and the popup use. Action-type columns
 * also validate picks and can open a detail dialog through the public Edit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace VeldaLor.RunOrderList.Dialog.Controls
{
	/// <summary>
	/// This class is the DataGridColumnStyle
	/// hosting DataGridComboBox.
	/// </summary>
	public class DataGridComboBoxColumn: DataGridTextBoxColumn
	{
		/// <summary>
		/// Holds the lookup list and, through SelectedValue, the pending pick between SetValue and
		/// Commit; it also converts between value and display members.
		/// </summary>
		private DataGridComboBox	m_DataGridComboBox;
		/// <summary>
		/// Drop button sitting right of the text box during an edit; it is hidden when focus leaves
		/// the cell or the grid scrolls.
		/// </summary>
		private Button				m_Button;
		/// <summary>
		/// Set by the overridden Edit; SetValue compares m_intRowNumber with its Count to decide
		/// whether the new-row line needs a row added.
		/// </summary>
		private CurrencyManager     m_cmSource;
		private int					m_intRowNumber;
		
		/// <summary>
		/// Set by SetValue and cleared by Commit and Abort; Commit writes back only while it is
		/// true.
		/// </summary>
		private bool				m_bEditing;
		/// <summary>
		/// A ColumnType value as int; it picks the validation, the detail dialog and the member
		/// GetSelectionWidth measures.
		/// </summary>
		private int					m_intColumnType;
		/// <summary>
		/// Grid column index of this column, used to measure its cells and to skip its own cell in
		/// the duplicate check.
		/// </summary>
		private int					m_intColumnIndex;

		private APSTLw.Lw			lw = new APSTLw.Lw("DataGridComboBoxColumn");

		/// <summary>
		/// Triangle points are static, so they are computed once from the first painted button and
		/// every later button reuses them.
		/// </summary>
		private static PointF[]		sPoint = new PointF[3];
		private static bool			sIsInitPoints = false;

		public enum	ColumnType
		{
			Trigger			= 0,
			Button			= 1,
			Command			= 2,
			TriggerAction	= 3,
			ButtonAction	= 4,
			CommandAction	= 5,
		}

		/// <summary>
		/// Create instance of DataGridComboBoxColumn.
		/// </summary>
		/// <param name="dvSource">Source data view of combo box</param>
		public DataGridComboBoxColumn(
			DataView dvSource,
			string	strDisplayMember,
			string	strValueMember,
			int		intColumnType,
		    int     intColumnIndex): base()
		{
			m_cmSource    = null;
			m_bEditing		= false;
			m_DataGridComboBox		= new DataGridComboBox
				(
					dvSource,
				    strDisplayMember,
					strValueMember
				);
			m_intColumnType = intColumnType;
			m_intColumnIndex = intColumnIndex;
			m_Button		= new Button();
			m_Button.BackColor	= Color.LightGray;
			m_Button.Visible	= false;
			m_Button.Click	+= new EventHandler(Button_Click);
		
			m_Button.Paint	+= new PaintEventHandler(Button_Paint);
		
	
			// Event comes when clicked text box

            TextBox.MouseDown += new MouseEventHandler(TextBox_MouseDown);
		}
		


		/// <summary>
		/// Internal method to get current row number
		/// </summary>
		public int CurrentRowIndex
		{
			get{return m_intRowNumber;}
		}

		/// <summary>
		/// Indicate Minimum height of this Control.
		/// </summary>
		/// <returns></returns>
		override protected int GetMinimumHeight()
		{
			// Matching the combo box height keeps rows tall enough for the edit controls.
			return m_DataGridComboBox.PreferredHeight;
		}

		/// <summary>
		/// Indicate Manimum height of this Control.
		/// </summary>
		/// <returns></returns>
		override protected int GetPreferredHeight(Graphics g, object value)
		{
			return m_DataGridComboBox.PreferredHeight;
		}

		override protected void SetDataGridInColumn(DataGrid value)
		{
			base.SetDataGridInColumn (value);

			// The button is placed with the same grid coordinates as the text box, so it must be a
			// child of the grid.
			if (m_Button.Parent == null ||
				m_Button.Parent != value)
			{
				m_Button.Parent = value;
			}
		}

		override protected void ConcedeFocus()
		{
			base.ConcedeFocus();
			m_Button.Visible = false;
		}

		override protected void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);

			m_intRowNumber			= rowNum;
			m_cmSource				= source;

			// Read-only, so the text changes only through SetValue from the popup or a dialog.
			TextBox.ReadOnly		= true;
			TextBox.BackColor		= Color.White;
			TextBox.BorderStyle		= BorderStyle.Fixed3D;

			// Example: grid width 500 gives 462, or 448 with the scroll bar; a 120-wide cell gives
			// a 100-wide text box and the 20-wide button at X+100.
			int intGridWidth		= this.DataGridTableStyle.DataGrid.Bounds.Width;
			int intMaxWidth			= intGridWidth - 38;
			if ((this.DataGridTableStyle.DataGrid as ExtDataGrid).VertScrollBarVisible)
			{
				intMaxWidth -= 14;
			}
			Rectangle tb = new Rectangle(bounds.X, bounds.Y, Math.Min(bounds.Width, intMaxWidth) - 20, bounds.Height);
			TextBox.Bounds			= tb;

			m_Button.Bounds		= new Rectangle(TextBox.Bounds.Right, bounds.Y, 20, bounds.Height);
			m_Button.Visible	= true;
			m_Button.BringToFront();

			// The base call returns the raw stored value, bypassing this class's display
			// translation, so the combo box selects by value member.
			m_DataGridComboBox.SelectedValue = base.GetColumnValueAtRow(source, rowNum);

			// Scrolling would leave the button away from its cell, so DataGrid_Scroll hides it.
			this.DataGridTableStyle.DataGrid.Scroll += new EventHandler(DataGrid_Scroll);

		}



		override protected bool Commit(CurrencyManager dataSource, int rowNum)
		{
			// Focus moves to the grid before ConcedeFocus hides the focused button.
			if(m_Button.Focused)
			{
				this.DataGridTableStyle.DataGrid.Focus();
			}
			ConcedeFocus();
			// If value is changed
			if(m_bEditing)
			{
				m_bEditing = false;
				// The base call stores SelectedValue as is, without the FindValueMember lookup
				// done by this class's override.
				base.SetColumnValueAtRow(dataSource, rowNum, m_DataGridComboBox.SelectedValue);
				this.Invalidate();
				// The new display text is passed in because the cell may still hold the old one.
				UpdateWidth(rowNum, m_DataGridComboBox.FindDisplayMember(true).ToString());
			}

			// Remove event handler
			this.DataGridTableStyle.DataGrid.Scroll -=
				new EventHandler(DataGrid_Scroll);

			return true;
		}

		/// <summary>
		/// Column width is the widest of every row's text and the header plus 32, at least 100;
		/// widest 150.4 gives 182, widest 40 gives 100.
		/// </summary>
		private void UpdateWidth(int intRow, string strNew)
		{
			DataGrid grid				= this.DataGridTableStyle.DataGrid;
			Graphics graph				= Graphics.FromHwnd(grid.Handle);
			StringFormat format			= new StringFormat (StringFormat.GenericTypographic);
			DataTable dt				= (DataTable)grid.DataSource;

			// Row count comes from the grid's list manager through ExtDataGrid.
			int intCount				= (grid as ExtDataGrid).ListManagerCount;
			float width					= 0;

			for(int intCt = 0; intCt < intCount; intCt++)
			{
				string str				= (intCt == intRow) ? strNew : grid[intCt, m_intColumnIndex].ToString();
				SizeF sz				= graph.MeasureString (str, grid.Font, grid.Width, format);
				width					= Math.Max(sz.Width, width);
			}
			width						= Math.Max(graph.MeasureString(this.HeaderText, grid.Font, grid.Width, format).Width, width);

			graph.Dispose ();
			this.Width					= Math.Max((int)width + 32, 100);
		}
		
		override protected void Abort(int rowNum)
		{
			base.Abort(rowNum);
			m_bEditing = false;
		}
		

		/// <summary>
		/// Converts the incoming value to its value member before the base stores it.
		/// </summary>
		override protected void SetColumnValueAtRow(CurrencyManager source, int rowNum, object value)
		{
			base.SetColumnValueAtRow(source, rowNum, m_DataGridComboBox.FindValueMember(value));
		}

		/// <summary>
		/// Shows the display member for the stored value, so the grid paints readable text.
		/// </summary>
		override protected object GetColumnValueAtRow(CurrencyManager source, int rowNum)
		{
			object objValue = base.GetColumnValueAtRow(source, rowNum);
			return m_DataGridComboBox.FindDisplayMember(objValue, true);
		}

		private void DataGrid_Scroll(object sender, EventArgs e)
		{
			if (m_Button.Visible)
			{
				m_Button.Visible = false;
			}
		}

		private void Button_Click(object sender, EventArgs e)
		{
			Select(sender);
		}

		private void Button_Paint(object sender, PaintEventArgs e)
		{
			if (!sIsInitPoints)
			{
				Rectangle rClip		= e.ClipRectangle;
				// For a clip of 0,0,20,20 the center is (9,9), and side 20 gives radius 20*4/7 =
				// 11 by integer division, halved to 5.5.
				PointF center		= new PointF((float)(rClip.Width / 2) + rClip.X, (float)(rClip.Height / 2) + rClip.Y);
				center.X			-= 1f;
				center.Y			-= 1f;

				int intSide			= (rClip.Width <= rClip.Height) ? rClip.Width : rClip.Height;
				float radius		= intSide * 4 / 7 / 2f;

				// Vertices at 30, 150 and 270 degrees form a downward triangle: with the values
				// above, (13.76,6.25), (4.24,6.25) and (9,14.5).
				sPoint[0].X			= center.X + radius * (float)Math.Cos(Math.PI / 6);
				sPoint[0].Y			= center.Y - radius * (float)Math.Sin(Math.PI / 6);
				sPoint[1].X			= center.X + radius * (float)Math.Cos(Math.PI * 5 / 6);
				sPoint[1].Y			= center.Y - radius * (float)Math.Sin(Math.PI * 5 / 6);
				sPoint[2].X			= center.X;
				sPoint[2].Y			= center.Y + radius;
				sIsInitPoints		= true;
			}

			SolidBrush brush = new SolidBrush(Color.Black);
			e.Graphics.FillPolygon(brush, sPoint);
			brush.Dispose();
		}

		/// <summary>
		/// Only the three action types open a detail dialog for the current pick; other types do
		/// nothing.
		/// </summary>
		public void Edit()
		{
			string strSelectedValue = m_DataGridComboBox.SelectedValue.ToString();
			switch(m_intColumnType)
			{
				case (int)DataGridComboBoxColumn.ColumnType.TriggerAction:
				case (int)DataGridComboBoxColumn.ColumnType.ButtonAction:
				case (int)DataGridComboBoxColumn.ColumnType.CommandAction:
					EditAction(strSelectedValue);
					break;

				default:
					break;
			}
		}

		private void EditAction(string strSelectedValue)
		{
			if (strSelectedValue.Equals(string.Empty))
			{
				return;
			}

			// "excel" or a leading "#" opens the Excel dialog; otherwise the second
			// separator-split part is the kind, and only OS, LG, RP and GP open the area dialog.
			if (strSelectedValue.Equals("excel") || strSelectedValue.Substring(0, 1).Equals("#"))
			{
				strSelectedValue = OpenExcelDialog(strSelectedValue);
			}
			else
			{
				string strKind = strSelectedValue.Split(RunOrderListCommon.ROL_VALUE_SEPARATOR.ToCharArray())[1];
				if (strKind != null)
				{
					if (strKind == "OS" || strKind == "LG" || strKind == "RP" || strKind == "GP")
					{
						strSelectedValue = OpenActionAreaDialog(strSelectedValue);
					}
				}
			}

			// Only a changed result is stored, with a null sender, so no row is added and the grid
			// is not told editing started.
			if (m_DataGridComboBox.SelectedValue.ToString() != strSelectedValue)
			{
				SetValue(null, strSelectedValue);
			}
		}

		/// <summary>
		/// Returns the dialog's string on OK, else the value passed in; OpenActionAreaDialog works
		/// the same way.
		/// </summary>
		private string OpenExcelDialog(string strSelectedValue)
		{
			using (ExcelOpeFuncDlg dlg = new ExcelOpeFuncDlg(m_intColumnType))
			{
				dlg.ForcusString = strSelectedValue;
				dlg.TopMost = true;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return dlg.ForcusString;
				}
				return strSelectedValue;
			}
		}

		private string OpenActionAreaDialog(string strSelectedValue)
		{
			using (ActionAreaDlg dlg = new ActionAreaDlg())
			{
				dlg.ForcusString = strSelectedValue;
				dlg.TopMost = true;
				if (dlg.ShowDialog() == DialogResult.OK)
				{
					return dlg.ForcusString;
				}
				return strSelectedValue;
			}
		}

		public void Select(object sender)
		{
			m_DataGridComboBox.RefreshSelection();

			// With an empty list, a message is shown instead of the popup.
			if (m_DataGridComboBox.DataSource.Count < 1)
			{
				string strMessage	= string.Empty;
				string strTitle		= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleInfo");
				if (m_intColumnType == (int)DataGridComboBoxColumn.ColumnType.Trigger)
				{
					strMessage = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.ROLDialog.ErrTriggerSelectionNothing");
				}
				else if (m_intColumnType == (int)DataGridComboBoxColumn.ColumnType.Button)
				{
					strMessage = VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.ROLDialog.ErrButtonSelectionNothing");
				}
				MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}

			DataGridComboBoxDlg dlg = new DataGridComboBoxDlg(m_DataGridComboBox, m_intColumnType);
			try
			{
				Rectangle rTbScrn	= this.DataGridTableStyle.DataGrid.RectangleToScreen(TextBox.Bounds);
				Rectangle rBnScrn	= this.DataGridTableStyle.DataGrid.RectangleToScreen(m_Button.Bounds);
				
				
				Screen myScreen				= Screen.FromControl(m_Button);
				Rectangle rScrn				= myScreen.Bounds;
				
				// The popup opens right of the button at its top. Example: screen right 1920,
				// button right 1850, width 200 overflows, so left becomes min(1720, text box left)
				// and top drops below the button.
				int intSelectionLeft		= rBnScrn.Right;
				int intSelectionTop			= rBnScrn.Top;
				int intSelectionWidth		= GetSelectionWidth();
				int intSelectionHeight		= dlg.Size.Height;


				if (intSelectionLeft + intSelectionWidth > rScrn.Right)
				{
					intSelectionLeft = Math.Min(rScrn.Right - intSelectionWidth, rTbScrn.Left);
					intSelectionTop = rBnScrn.Bottom;
				}

				// If overflow under Screen
				if (intSelectionTop + intSelectionHeight > rScrn.Bottom)
				{
					// In case overflow under selection
					if (intSelectionTop == rBnScrn.Top)
					{
						// Open upward
						intSelectionTop = rScrn.Bottom - intSelectionHeight;
					}
					// In case overflow above selection
					else
					{
						// Open downward
						intSelectionTop = rBnScrn.Top - intSelectionHeight;
					}
				}

				dlg.Location = new Point(intSelectionLeft, intSelectionTop);
				dlg.Size = new Size(intSelectionWidth, intSelectionHeight);
				dlg.TopMost = true;
				// Owned by the grid's parent; OK applies the pick with the sender, so the grid is
				// told editing started.
				if(dlg.ShowDialog(this.DataGridTableStyle.DataGrid.Parent) == DialogResult.OK)
				{
					SetValue(sender, dlg.SelectedValue.ToString());
				}

			}
			finally
			{
				if (dlg != null)
				{
					dlg.Dispose();
				}
			}
		}

		/// <summary>
		/// Widest "disp" text for action types or "id" text otherwise, plus 32, with no minimum.
		/// </summary>
		private int GetSelectionWidth()
		{
			DataGrid grid				= this.DataGridTableStyle.DataGrid;
			Graphics selectedIndexGraph = Graphics.FromHwnd(grid.Handle);
			StringFormat format			= new StringFormat (StringFormat.GenericTypographic);
			DataTable dt				= m_DataGridComboBox.DataSource.Table;

			int intRow					= dt.Rows.Count;
			float width					= 0;

			string strMember = string.Empty;
			switch(m_intColumnType)
			{
				case (int)DataGridComboBoxColumn.ColumnType.TriggerAction:
				case (int)DataGridComboBoxColumn.ColumnType.ButtonAction:
                case (int)DataGridComboBoxColumn.ColumnType.CommandAction:
					strMember = "disp";
					break;

				default:
					strMember = "id";
					break;
			}

			for(int intCt = 0; intCt < intRow; intCt++)
			{
				string str				= dt.Rows[intCt][strMember].ToString();
				SizeF sz				= selectedIndexGraph.MeasureString (str, grid.Font, grid.Width, format);
				width					= Math.Max(sz.Width, width);	
			}

			selectedIndexGraph.Dispose ();
			return (int)width + 32;
		}

		/// <summary>
		/// Clears the cell by picking DBNull, with the empty-value rules of SetValue and
		/// IsValidateAction; Commit then stores it.
		/// </summary>
		public void Delete()
		{
			SetValue(null, DBNull.Value);
		}


		private void SetValue(object sender, object objSelectedValue)
		{
			string displayMember		= m_DataGridComboBox.FindDisplayMember(objSelectedValue, true).ToString();
			switch(m_intColumnType)
			{
                case (int)DataGridComboBoxColumn.ColumnType.TriggerAction:
				case (int)DataGridComboBoxColumn.ColumnType.ButtonAction:
				case (int)DataGridComboBoxColumn.ColumnType.CommandAction:
				{
					// A rejected action pick returns early, leaving the selection and pending flag
					// unchanged.
					if (!IsValidateAction(objSelectedValue.ToString(), displayMember))
				{
						return;
					}
					break;
				}
			}

			// A pick on the grid's new-row line needs its row: Windows' grid adds it as the edit starts,
			// Mono's only when the line becomes the current cell, so a line current from the start has
			// none yet. It is added before the edit starts, as the grid commits the cell when it adds.
			if (sender != null && m_intRowNumber >= m_cmSource.Count)
			{
				m_cmSource.AddNew();
			}
			// Marks the pick so the next Commit writes it.
			m_bEditing					= true;
			if (sender != null)
			{
				base.ColumnStartedEditing((Control)sender);
			}
			m_DataGridComboBox.SelectedValue	= objSelectedValue;
			m_DataGridComboBox.RefreshSelection ();
			TextBox.Text				= displayMember;
		}

		/// <summary>
		/// An action pick needs a non-empty cell at grid column 0 (the Trigger value used as index)
		/// in this row. Values not empty and not starting with "#" also fail if any other column
		/// from 1 to ACTION_MAX shows the same display text.
		/// </summary>
		private bool IsValidateAction(string strSelectedValue, string strDispText)
		{	
			DataGrid grid = DataGridTableStyle.DataGrid;
			if (grid[m_intRowNumber, (int)DataGridComboBoxColumn.ColumnType.Trigger].ToString() == string.Empty)
			{
				string strMessage	= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.ROLDialog.ErrTriggerSelect");
				string strTitle		= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleInfo");
				MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return false;
			}

			if (strSelectedValue != string.Empty && 
				strSelectedValue.Substring(0, 1) != "#")
			{
				for (int intCt = 1; intCt <= RunOrderList.ACTION_MAX; intCt++)
				{
					if (intCt != m_intColumnIndex)
					{
						string strSet = grid[m_intRowNumber, intCt].ToString();

						if (strSet != string.Empty && strSet == strDispText)
						{
							string strMessage	= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.ROLDialog.ErrSameAction");
							string strTitle		= VeldaLor.UtilStr.RemoteStringManager.GetString("VeldaLor.Dialog.ErrTitleInfo");
							MessageBox.Show(strMessage, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							return false;
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Clicking the text box during an edit opens the popup as the button does.
		/// </summary>
		private void TextBox_MouseDown(object sender, MouseEventArgs e)
		{
			if (m_Button.Visible)
			{
				Select(sender);
			}
		}
	}
}
