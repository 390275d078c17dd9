/*
 * A NumericUpDown whose UpButton and DownButton overrides are empty, so pressing the spin buttons
 * never changes the value.
 */
using System.Windows.Forms;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// NumericUpDownReadOnly の概要の説明です。
	/// </summary>
	public class NumericUpDownReadOnly : NumericUpDown
	{
		#region コンストラクタ
		public NumericUpDownReadOnly()
		{
		}
		#endregion コンストラクタ

		#region 独自メソッドOverride
		public override void UpButton()
		{
		}

		public override void DownButton(){
		}
		#endregion

	}
}
