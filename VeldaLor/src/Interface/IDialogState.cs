/*
 * A read-only view of a dialog's active page, active control and result code. It has getters only,
 * so callers cannot change that state.
 */
namespace VeldaLor.Interface
{
	public interface IDialogState
	{
		// ダイアログのコントロールに変更があった場合、
		// 現在activeになった、コントロールの名前
		string ActiveControlName{get;}

		// ダイアログのactiveとなっているページのIndex
		int ActicePageNumber{get;}

		// ダイアログのactiveとなっているページの名前
		// 無かった場合はstring.Emptyが入ります
		string ActivePageName{get;}

		// activeになっているコントロールがaccept、cancel
		// またダイアログ閉じられる時にRTN_INITにアップデートされます。
		DIALOG_RTN DialogState{get;}
	}
}
