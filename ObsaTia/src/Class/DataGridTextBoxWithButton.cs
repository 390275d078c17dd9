using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using ObsaTia.Controls;
using APSTEnv;

namespace ObsaTia.Class {
	/// <summary>
	/// Summary description for DataGridTextBoxWithButton.
	/// </summary>
	public class DataGridTextBoxWithButton : DataGridColumnStyle {

		private bool isEditing;
		private bool isNewRow;

		private Container components = null;

		// control for displaying text
		private TextBoxWithButton myTextButton = new TextBoxWithButton();
		public DataGridTextBoxWithButton() : base() {
			// by default visible = false
			myTextButton.Visible = false;
		}
	
		protected override void Dispose(bool disposing ) {
			if( disposing ) {
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}


		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}
		#region Overridden methods of DataGridColumnStyle
		protected override void Abort(int rowNum) {
			isEditing = false;
			// Detached before the edit ends so later text changes are no longer treated as user
			// edits.
			myTextButton.TextChanged -= new EventHandler(TextButtonTextChange);
			Invalidate();
		}

		protected override bool Commit(CurrencyManager dataSource,
			int rowNum) {
			// Hides the editor by giving it empty bounds before the value is written back.
			myTextButton.Bounds = Rectangle.Empty;
			myTextButton.TextChanged -= new EventHandler(TextButtonTextChange);
			if (!isEditing) 
				return true;
			isEditing = false;
			try {
				string valueEntered = myTextButton.Text;
				SetColumnValueAtRow(dataSource, rowNum,
					valueEntered);
			} catch (Exception) {
				// A value the column rejects rolls the edit back instead of leaving a half-written
				// cell.
				Abort(rowNum);
				return false;
			}

			// force repaint of column
			Invalidate();

			return true;
		}

		protected override void Edit(CurrencyManager source, int
			rowNum, Rectangle bounds, bool readOnly, string
			instantText, bool cellIsVisible) {

			//initial text
			string initialText = "";

			if(	GetColumnValueAtRow(source, rowNum) != System.DBNull.Value &&
				GetColumnValueAtRow(source, rowNum) != null ) {
				initialText = GetColumnValueAtRow(source, rowNum).ToString();

				// Begin editing existing row cell by clicking on it
				isNewRow = false;
			}else {
				// Begin editing NEW row (row with asterisk *) 
				isNewRow = true;
			}

			if (cellIsVisible) {
				isEditing = false;
				// Removing before adding keeps exactly one handler attached, so repeated Edit
				// calls do not fire the handler twice.
				myTextButton.TextChanged -= new EventHandler(TextButtonTextChange);
				
				myTextButton.Bounds = new Rectangle(bounds.X,
				    bounds.Y,
					bounds.Width,
					bounds.Height);

				// Set while the handler is detached so loading the initial text does not count as
				// a user edit.
				myTextButton.Text = initialText;
				
				// show control for text editing
				myTextButton.Visible = true;
				myTextButton.InnerButton.Visible = true;
				
				myTextButton.TextChanged += new EventHandler(TextButtonTextChange);
			} else {
				myTextButton.Text = initialText;
				// hide control for text editing
				myTextButton.Visible = false;
			}

			if (myTextButton.Visible)
				DataGridTableStyle.DataGrid.Invalidate(bounds);
		}
		#endregion Overridden methods of DataGridColumnStyle

		#region Required for every inherited class of DataGridColumnStyle
		protected override Size GetPreferredSize(Graphics g, object
			value) {
			return new Size(100, myTextButton.PreferredHeight);
		}

		protected override int GetMinimumHeight() {
			return myTextButton.PreferredHeight;
		}

		protected override int GetPreferredHeight(Graphics g, object
			value) {
			return myTextButton.PreferredHeight;
		}

		protected override void Paint(Graphics g, Rectangle bounds,
			CurrencyManager source, int rowNum) {
			Paint(g, bounds, source, rowNum, false);
		}

		protected override void Paint(Graphics g, Rectangle bounds,
			CurrencyManager source, int rowNum, bool alignToRight) {
			Paint(g, bounds, source, rowNum, Brushes.Red, Brushes.Blue, alignToRight);
		}

		protected override void Paint(Graphics g, Rectangle  bounds,
			CurrencyManager source, int rowNum, Brush backBrush,
			Brush foreBrush, bool alignToRight) {
			string myText = "";
			if ((GetColumnValueAtRow(source, rowNum) != System.DBNull.Value) && (GetColumnValueAtRow(source, rowNum) != null))
				myText = GetColumnValueAtRow(source, rowNum).ToString();

			Rectangle textBounds = bounds;

			g.FillRectangle(backBrush, textBounds);
			g.DrawString(myText, DataGridTableStyle.DataGrid.Font,
				foreBrush, textBounds);
		}

		/// <summary>
		/// Moves the editor control into the new grid's control list so it is drawn over this
		/// column's cells.
		/// </summary>
		protected override void SetDataGridInColumn(DataGrid value) {
			base.SetDataGridInColumn (value);

			// delete old
			if (myTextButton.Parent != null)
				myTextButton.Parent.Controls.Remove(myTextButton);

			if (value != null)
				value.Controls.Add(myTextButton);
		}
		#endregion Required for every inherited class of DataGridColumnStyle

		public TextBoxWithButton TextButton {
			get { return myTextButton; }
		}

		/// <summary>
		/// The first text change after Edit marks the column as edited, so Commit writes the value.
		/// </summary>
		private void TextButtonTextChange(object sender, EventArgs e) {
			if (!isEditing) {
				//save old text
				string oldString= myTextButton.Text;

				isEditing = true;
				ColumnStartedEditing(myTextButton);

				// Begin editing NEW row (row with asterisk *) 
				if (isNewRow) {
					// Adding new rows with NULL values for columns causes
					// bugs when you try to edit a row from a null column
					// because pressing a key in DataGridTextBoxWithButton.Edit
					// generates an event (probably TextChanged) when setting
					// the text to ""

					// restore old text to avoid inserting NULL 
					// and prevent bugs 
					myTextButton.Text = oldString; // restore original text

					// set cursor back at the end
					myTextButton.SelectionStart = myTextButton.Text.Length;
				}
			}
		}
	}
}
