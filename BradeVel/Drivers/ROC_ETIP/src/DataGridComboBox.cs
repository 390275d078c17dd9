/*
 * Extends ComboBox so callers can read an item's value or display text by index or by value
 * without a visible selection change: each getter selects the item, reads it, then restores the
 * earlier selection inside BeginUpdate/EndUpdate.
 */
using System;
using System.Windows.Forms;

namespace BradeVel.Drivers.ROC_ETIP 
{
	/// <summary>
	/// Summary description for DataGridComboBox.
	/// </summary>
	public class DataGridComboBox : ComboBox
	{
		/// <summary>
		/// Win32 WM_KEYUP message number; WndProc drops these messages before the base ComboBox
		/// sees them.
		/// </summary>
		const int WM_KEYUP = 257;

		protected override void WndProc(ref Message message)
		{
			// Wierd control.  Sometimes does not like selection by key.
			if (message.Msg == WM_KEYUP)
			{
				return;
			}
			base.WndProc (ref message);
		}

		public string GetValueText(int index)
		{
			if (index < 0 && index >= Items.Count)
				throw new IndexOutOfRangeException("Invalid index.");

			string retVal = string.Empty;
            int selectedIndex =  -1;
			// Any failure, such as a null SelectedValue, leaves the result as an empty string, and
			// finally still restores the earlier selection.
			try
			{
				BeginUpdate();
				selectedIndex = SelectedIndex;
				SelectedIndex = index;
				retVal = SelectedValue.ToString();

			} catch {}
			finally
			{
				SelectedIndex = selectedIndex;
				EndUpdate();
			}
			return retVal;
		}

		public string GetDisplayText(int index)
		{
			if (index < 0 && index >= Items.Count)
				throw new IndexOutOfRangeException("Invalid index.");

			string retVal = string.Empty;
			int selectedIndex =  -1;
			try
			{
				BeginUpdate();
				selectedIndex = SelectedIndex;
				SelectedIndex = index;
				// Display text is read by reflection from the public property named by
				// DisplayMember on the selected item.
				retVal = SelectedItem.GetType().GetProperty(DisplayMember).GetValue(SelectedItem,null).ToString();
			} 
			catch 
			{
				// On any failure, the value text of the requested item is returned instead.
				return GetValueText(index);
			}
			finally
			{
				// The fallback in the catch runs while the requested item is still selected; this
				// finally then puts back the selection saved at the start.
				SelectedIndex = selectedIndex;
				EndUpdate();
			}
			return retVal;
		}

		public string GetDisplayText(object value)
		{
			string retVal = string.Empty;
			int selectedIndex =  -1;
			try
			{
				BeginUpdate();
				selectedIndex = SelectedIndex;
				SelectedValue = value;
				retVal = SelectedItem.GetType().GetProperty(DisplayMember).GetValue(SelectedItem,null).ToString();

			} catch {}
			finally
			{
				SelectedIndex = selectedIndex;
				EndUpdate();
			}
			return retVal;
		}

		public string[] GetDisplayText()
		{
			// One entry per item in list order; if reading any item fails, that entry and all
			// entries after it stay null.
			string[] retVal = new string[this.Items.Count];
			int selectedIndex =  -1;
			try
			{
				BeginUpdate();
				selectedIndex = SelectedIndex;
				for (int i = 0; i < this.Items.Count; i++)
				{
					SelectedIndex = i;
					retVal[i] = SelectedItem.GetType().GetProperty(DisplayMember).GetValue(SelectedItem,null).ToString();
				}
			} 
			catch {}
			finally
			{
				SelectedIndex = selectedIndex;
				EndUpdate();
			}
			return retVal;
		}
	}
}
