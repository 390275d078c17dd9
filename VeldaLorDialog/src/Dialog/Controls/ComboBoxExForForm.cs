/*
 * Keeps no state of its own: InputEnabled reads and writes the inherited DropDownStyle.
 */
using System.Windows.Forms;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// 入力の可否を切り替えられるコンボボックス。
	/// InputEnabled が false の間は一覧から選ぶだけ、true の間は文字も入力できる。
	/// </summary>
	public class ComboBoxExForForm : ComboBox
	{
		public bool InputEnabled
		{
			get
			{
				// A Simple style also reads as true, since only DropDownList counts as disabled.
				return this.DropDownStyle != ComboBoxStyle.DropDownList;
			}
			set
			{
				this.DropDownStyle = value ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
			}
		}
	}
}
