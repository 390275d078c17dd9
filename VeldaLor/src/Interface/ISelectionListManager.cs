using System.Windows.Forms;

using VeldaLor.OCXDefine;

namespace VeldaLor.Interface
{
	/// <summary>
	/// ISelectionListManager
	/// </summary>
	public interface ISelectionListManager
	{
		/// <summary>
		/// 外部ExcelファイルのRunOrderList部分を格納したリストを読み込み
		/// </summary>
		void ExcelRead(string strExcelFilePath);

		/// <summary>
		/// リストをExcelファイルのRunOrderList部分に格納
		/// </summary>
		void ExcelWrite(string strExcelFilePath);

		/// <summary>
		/// トリガ選択リストにトリガ名を追加
		/// </summary>
		void AddTrigger(string strTriggerName);

		/// <summary>
		/// トリガ実行ボタンリストにボタン名を追加
		/// </summary>
		void AddButton(string strButtonName);

		/// <summary>
		/// CreateRootList中にOCXを追加
		/// </summary>
		void AddOCX(string strID, string strRange, string strFunc1);


		/// <summary>
		/// トリガ選択リストを破壊する
		/// </summary>
		void ClearTrigger();

		/// <summary>
		/// トリガ実行ボタンリストを破壊する
		/// </summary>
		void ClearButton();

		/// <summary>
		/// トリガのボタン名を変更する
		/// ボタンの参照が変更される
		/// </summary>
		void ChangeButtonName(string strOldName, string strNewName);

		/// <summary>
		/// OCXリストを破壊する
		/// </summary>
		void ClearOCX();

		/// <summary>
		/// OCXリストの各要素(OCXの情報)を消去する
		/// トリガとの参照も消える。
		/// </summary>
		void DeleteOCX(string strID);

		/// <summary>
		/// OCXリストの各要素のIDを変更する
		/// トリガとの参照が変更される。
		/// </summary>
		void ChangeOCXID(string strOldID, string strNewID);

		/// <summary>
		/// OCXリスト中の各要素のセル範囲を変更する
		/// パラメータ変更に使用可能
		/// </summary>
		void ChangeOCXRange(string strID, string strNewRange);

		/// <summary>
		/// OCX、ボタン、トリガのリストをすべて初期化する
		/// </summary>
		void InitRunOrderList();

		/// <summary>
		/// OCXリストを読み込みトリガリストを作る
		/// </summary>
		void LoadTriggerList();

		/// <summary>
		/// OCXリスト中の要素からOCXを消去する
		/// </summary>
		void DeleteOCXInOCXList(string strID);

		/// <summary>
		/// Returns the display name for an OCX ID.
		/// </summary>
		string GetOCXDisplayName(string strID);

	}
}
