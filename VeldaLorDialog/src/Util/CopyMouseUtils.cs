using VeldaLor.Dialog.Controls;

namespace VeldaLor.Util
{
	/// <summary>
	/// CopyMouseUtils Summary
	/// </summary>
	public class CopyMouseUtils
	{
		/// <summary>
		/// Selects the combo box row whose data matches the combo box text
		/// </summary>
		/// Tools1.0:Create method
		public static bool Copy_Mouse(ComboBoxExForForm cb, object objcb, System.Data.DataTable dt)
		{
			bool isChange    = false;		    //Return value:argues whether it is change
			int nominateRow  = -1;              //Setting line investigation
			// An empty table clears the text and reports no change.
			int rowTotal  = dt.Rows.Count;      //Total line
			//Boarding in obtain data group not sky
			if (rowTotal > 0)
			{
				int columnTotal  = dt.Rows[0].ItemArray.Length;    //Total of column
				//All settings are tested whether ComboBox is coincident in target decision.
				for(int row = 0;row < rowTotal;row++)
				{
					for(int column = 0;column < columnTotal;column++)
					{
						//Decide that the same item exists
						if (cb.Text ==  dt.Rows[row].ItemArray[column].ToString())
						{
							nominateRow = row;
						}
					}
				}
			
				if (nominateRow != -1)
				{
					//Change index
					if (cb.SelectedIndex !=nominateRow)
					{
						isChange               = true;
					}
					// SelectedValue is set first, and the SelectedIndex that follows decides the
					// final selection.
					cb.SelectedValue =objcb;
					cb.SelectedIndex = nominateRow;
				} else {
					//Decreeing selected value
					cb.SelectedValue      = objcb;
				}
			} else {
				cb.Text = "";
			}
			return isChange;
		}
	}
}
