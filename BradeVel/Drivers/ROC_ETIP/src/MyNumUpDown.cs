using System;
using System.Windows.Forms;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// The first array dimension of the tag dialog. For BOOL tags (chosen in the data type combo
	/// given to SetDTCombo) the arrows step in whole Increments (32 bits), landing on multiples of
	/// it, as a BOOL array's size must be.
	/// </summary>
	public class MyNumUpDown : NumericUpDown
	{
		private ComboBox m_DTCombo = null;

		public void SetDTCombo(ComboBox combo)
		{
			m_DTCombo = combo;
		}

		private bool IsBool
		{
			get { return m_DTCombo != null && m_DTCombo.Text == "BOOL" && Increment > 1; }
		}

		public override void UpButton()
		{
			if (IsBool && Value % Increment != 0)
				Value = Math.Min(Maximum, Value - Value % Increment + Increment);
			else
				base.UpButton();
		}

		public override void DownButton()
		{
			if (IsBool && Value % Increment != 0)
				Value = Math.Max(Minimum, Value - Value % Increment);
			else
				base.DownButton();
		}
	}
}
