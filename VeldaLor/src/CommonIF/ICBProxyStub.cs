/*
 * Collects string keys for dialog class, result, page, page index, control and new-button entries,
 * plus two OCX display-name keys. They are static fields without readonly, so an assignment
 * anywhere changes the key for every reader.
 */
namespace VeldaLor.CommonIF
{
	public class ICBProxyStub
	{
		public ICBProxyStub()
		{
		}

		public static string DialogClassName = "DIALOG_CLASS_NAME";
		public static string DialogRtn = "DIALOG_RTN";
		public static string DialogCurrentPage = "DIALOG_CURRENT_PAGE"; 
		public static string DialogCurrentPageIndex = "DIALOG_CURRENT_PAGE_INDEX"; 
		public static string DialogCurrentCtrl = "DIALOG_CURRENT_CTRL"; 
		public static string NewButtonName = "NEW_BUTTON_NAME";

		// OCX総名ハッシュテーブル、変更通知メッセージ
		public static string OCXDisplayNamesTable = "OCX_DISPLAYNAMES_TABLE";
		public static string OCXDisplayNamesResponse = "OCXDisplayNamesResponse";
	}
}
