/*
 * Declares two callback types: a parameterless notifier and one receiving a WinForms DialogResult.
 */
namespace VeldaLor.Dialog.Controls
{
	using System.Windows.Forms;

	/// <summary>
	/// NodeListUpdateDelegate の概要の説明です。
	/// </summary>
	public delegate void NodeListUpdateDelegate(); 

	public delegate void OnSelectxlscellCloseEvent(DialogResult result);
}
