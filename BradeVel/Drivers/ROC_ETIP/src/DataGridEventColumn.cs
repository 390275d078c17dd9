using System.Windows.Forms;
using System.Drawing;

namespace BradeVel.Drivers.ROC_ETIP 
{
	/// <summary>
	/// Summary description for DataGridEventColumn.
	/// </summary>
	public class DataGridEventColumn : DataGridColumnStyle
	{
		private DataGridEventColumnEvent eGetText = null;

		public DataGridEventColumn()
		{
		}

		public event DataGridEventColumnEvent EventGetText
		{
			add
			{
				eGetText += value;
			}
			remove 
			{
				eGetText -= value;
			}
		}

		/// <summary>
		/// Without a handler the call throws and is caught, as are handler exceptions. Painting
		/// then shows empty text instead of failing.
		/// </summary>
		private string OnGetText(CurrencyManager rowSource, int rowNum, object rowData)
		{
			try
			{
				return eGetText(rowSource,rowNum,rowData);
			} 
			catch 
			{
				return string.Empty;
			}
		}

		protected override void Abort(int rowNum)
		{
			// Don't need to do anything
		}

		/// <summary>
		/// The column is read-only, so no editing control is ever shown.
		/// </summary>
		protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string instantText, bool cellIsVisible)
		{
			// Don't support editing this cell.
		}

		protected override bool Commit(CurrencyManager source, int rowNum) 
		{
			// Nothing to commit, return true.
			return true;
		}
		
		protected override int GetMinimumHeight()
		{
			return 2; 
		}

		protected override int GetPreferredHeight(Graphics g, object val)
		{
			// The extra 2 pixels match the 2-pixel top offset in Paint. For example, a font height
			// of 13 gives a row of 15.
			return base.FontHeight + 2;
		}

		protected override Size GetPreferredSize(Graphics g, object val)
		{
			// Fixed preferred width of 50 pixels. The height follows the same rule as
			// GetPreferredHeight.
			return new Size(50, base.FontHeight + 2); 
		}

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum) 
		{
			// Without an alignment flag, text is drawn left-to-right.
			Paint(g, bounds, source, rowNum, false);		
		}		

		protected override void Paint(Graphics g, Rectangle bounds, CurrencyManager source, int rowNum, bool alignToRight) 
		{			
			// Determine the right display value.
			string val = OnGetText(source,rowNum, GetColumnValueAtRow(source, rowNum));
					
			// Prepare the drawing style based on selection state.
			Brush cellBrush = new SolidBrush( this.DataGridTableStyle.BackColor );
			Brush textBrush = new SolidBrush( this.DataGridTableStyle.ForeColor );
            
			Rectangle textBounds = bounds;

			StringFormat format = new StringFormat();

			// Selected rows swap in the table's selection colours for both background and text.
			if( this.DataGridTableStyle.DataGrid.IsSelected( rowNum ) ) 
			{
				cellBrush = new SolidBrush( this.DataGridTableStyle.SelectionBackColor );
				textBrush = new SolidBrush( this.DataGridTableStyle.SelectionForeColor );
			}

			if( alignToRight ) 
				format.FormatFlags = StringFormatFlags.DirectionRightToLeft;

			switch( this.Alignment ) 
			{
				case HorizontalAlignment.Left:
					format.Alignment = StringAlignment.Near;
					break;
				case HorizontalAlignment.Center:
					format.Alignment = StringAlignment.Center;
					break;
				case HorizontalAlignment.Right:
					format.Alignment = StringAlignment.Far;
					break;
			}
			// OR-ed in so an earlier DirectionRightToLeft flag is kept.
			format.FormatFlags |= StringFormatFlags.NoWrap; 

			// Erase the backgound to avoid painting the underlying dbGrid 
			//  because it doesn't give the correct color.
			g.FillRectangle(cellBrush, textBounds);
			
			// Overwrite bounds as a smaller rectangle. We want the cell contents
			textBounds.Offset(0, 2);
			// Offset moves the top down 2 pixels, and the smaller height keeps the bottom edge
			// fixed. For example, y=10, h=16 becomes y=12, h=14.
			textBounds.Height -= 2;
						
			// Draw the text.
			g.DrawString( val,((Control)DataGridTableStyle.DataGrid).Font, textBrush, textBounds, format );
			
			// dispose created objects to save system resources  
			format.Dispose();
		}//Paint
	}
}
