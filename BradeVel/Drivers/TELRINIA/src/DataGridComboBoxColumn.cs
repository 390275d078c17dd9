using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace BradeVel.Drivers.TELRINIA
{
    /// <summary>
    /// Grid column style that edits a cell through a drop-down list: the cell stores the value
    /// member and shows the display member.
    /// </summary>
    public class DataGridComboBoxColumn : DataGridTextBoxColumn
    {
        private DataGridComboBox _comboBox;
        private CurrencyManager _sorce;
        private int _rowNumber;
        private bool _editing;
        private bool _isportcolumn;
        private bool _isTcp;
        private FrmOption_E _frmParent;

        public DataGridComboBoxColumn(bool isportcolumn,FrmOption_E frmParent,bool isTcp)
            : base()
        {
            // Create an in-memory DataTable with a display column and a value column
            // used to fill the ComboBox menu.
            DataTable _table = new DataTable("ComboBox");
            _table.Columns.Add("DisplayMember", typeof(string));
	    _table.Columns.Add("ValueMember", typeof(string));
            // The list starts with a single row whose display text and value are both the form's
            // keyUnused.
            _table.Rows.Add(frmParent.keyUnused, frmParent.keyUnused);

            _sorce = null;
            _editing = false;
	    _isportcolumn = isportcolumn;
            _isTcp = isTcp;
	    _frmParent = frmParent;

            // Initialize the ComboBox.
            this._comboBox = new DataGridComboBox();

            // DropDown style lets the user type text that is not in the list; Leave and Commit
            // write that text as it stands.
            this._comboBox.DropDownStyle = ComboBoxStyle.DropDown;
            this.ComboBoxVisible = false;

            // Set the data binding properties to associate the ComboBox with
            // the table.
            this._comboBox.DataSource = _table.DefaultView;
            this._comboBox.DisplayMember = "DisplayMember";
            this._comboBox.ValueMember = "ValueMember";

            // Assign event handlers.
            this._comboBox.Leave += new EventHandler(_comboBox_Leave);
            this._comboBox.SelectionChangeCommitted += new EventHandler(_comboBox_SelectionChangeCommitted);
        }

        public DataGridComboBox ComboBox
        {
            get { return this._comboBox; }
        }

	/// <summary>
	/// Visibility is mirrored to the parent form so the form can tell when the editor is showing.
	/// </summary>
	public bool ComboBoxVisible
	{
		get { return this.ComboBox.Visible;}
		set
		{
			_frmParent.ComboBoxVisible = value;
			ComboBox.Visible = value;
		}
	}
	    
        private void _comboBox_Leave(object sender, EventArgs e)
        {
            _editing = false;
            // Set the column value of the cell to the String value displayed
            // by the ComboBox.
            // Uses the base class's SetColumnValueAtRow method.
            this.SetColumnValueAtRow(_sorce, _rowNumber, _comboBox.Text);
            this.Invalidate();
            this.ComboBoxVisible = false;
            // Each Leave and each Edit adds another Scroll handler without removing one, so the
            // handler can run several times per scroll; it only hides the list.
            this.DataGridTableStyle.DataGrid.Scroll+=new EventHandler(DataGrid_Scroll);
        }

        private void DataGrid_Scroll(object sender, EventArgs e)
        {
            if (_comboBox.Visible)
            {
                this.ComboBoxVisible = false;
            }
        }

        private void _comboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //Keep track of the fact that the editing has changed so
            // that the column value in the table can now be changed.
            _editing = true;

            // Have the base class column begin an edit operation.
            // Uses the base class's ColumnStartedEditing method.
            this.ColumnStartedEditing(sender as Control);
        }

        /// <summary>
        /// The row is sized to fit the ComboBox so the editor never spills out of a short row.
        /// </summary>
        protected override int GetMinimumHeight()
        {
            // Return the height of the ComboBox so that it can be sized 
            // when the row of the cell it is editing is given new bounds,
            // for example after a row is deleted.
            return _comboBox.PreferredHeight;
        }

        protected override void SetDataGridInColumn(DataGrid value)
        {
            // Sets the DataGrid that the DataGridColumnStyle belongs to.
            base.SetDataGridInColumn(value);

            // Assign the ComboBox to the new owning DataGrid control.
            this._comboBox.Parent = value;
        }

        protected override void ConcedeFocus()
        {
            base.ConcedeFocus();

            // Called when the DataGrid is scrolled using the scroll bar.  The
            // ComboBox must not be visible if the DataGrid is scrolled.
            this.ComboBoxVisible = false;
        }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
        {
            // Port cells the form reports as read-only are forced read-only here, so the list is
            // never shown for them.
            if (_isportcolumn && _frmParent.IsReadOnlyCulomn(_isTcp,rowNum)) { readOnly = true; }
            // Prepare to edit a cell.
            base.Edit(source, rowNum, bounds, readOnly, instantText, cellIsVisible);

            // Set the inherited TextBox to not be visible.
            this.TextBox.Visible = false;

            // Row and source are kept for the Leave handler, which writes the cell without
            // receiving them.
            _rowNumber = rowNum;
            _sorce = source;

	    this._comboBox.Bounds = bounds;
            // Align the ComboBox to the right to left layout setting of the DataGrid.
            this._comboBox.RightToLeft = this.DataGridTableStyle.DataGrid.RightToLeft;

            // For read-only or off-screen cells the list stays hidden, but its selection is still
            // synced below.
            if (cellIsVisible && !readOnly)
            {
                ComboBoxVisible = true;
                //Bring the ComboBox to the front of the z-order and
                // set focus to it.
                this._comboBox.BringToFront();
                this._comboBox.Focus();
            }

            // Search the ComboBox for a value matching the String displayed
            // in the cell so the ComboBox can jump to the String when the
            // ComboBox is dropped-down.
            this._comboBox.SelectedIndex = _comboBox.FindStringExact(this.TextBox.Text);
            // If a text in cell is not avalilable as the combo box list element, then we should enterd this text into combo box. 
            if (this._comboBox.SelectedIndex == -1)
            {
                // Typed or stored text that is not in the list is copied as it stands so it is not
                // lost.
                this._comboBox.Text = this.TextBox.Text;
            }
            _comboBox.SelectAll();
            
            this.DataGridTableStyle.DataGrid.Scroll+=new EventHandler(DataGrid_Scroll);
        }

        // This method is used to commit the result of the editing session to
        // the DataGridcell.
        protected override bool Commit(CurrencyManager dataSource, int rowNum)
        {
            // If the user changed the ComboBox selection, the data in the cell
            // must be updated to reflect the new selection.
            if (_editing)
            {
                // Reset first so that a later Commit without a new selection does not rewrite the
                // cell.
                _editing = false;
                // Set the column value of the cell to the string value
                // displayed by the ComboBox.
                this.SetColumnValueAtRow(dataSource, rowNum, _comboBox.Text);
            }

            // Always reports success, even when nothing was written or the write failed.
            return true;
        }

        protected override void SetColumnValueAtRow(CurrencyManager source, int rowNum, object value)
        {
	   //* if the value isn't presented in the combo box, (for example  it has entered manualy) an exception may raise.
            try
            {
		// the displayed text is replaced by its value from the combo box list, if there is one.
                    base.SetColumnValueAtRow(source, rowNum, _comboBox.FindValueMember(value));
            }
            catch { ;}
        }
	
        protected override object GetColumnValueAtRow(CurrencyManager source, int rowNum)
        {
            // Get the value of the cell from the data source.
            object value = base.GetColumnValueAtRow(source, rowNum);
            // The stored value is shown as its display text, or as it stands if the list has no
            // match.
            return _comboBox.FindDisplayMember(value);
        }
}
}
