/*
 * Declares the pair of calls that move values between a dialog's controls and a ParameterTable,
 * each returning an int.
 */
using VeldaLor.Util;

namespace VeldaLor.Interface
{
	public interface IVeldaLorDialogDataExchange
	{
		/// <summary>
		/// ダイアログのコントロールにパラメータを取り込む
		/// </summary>
		int LoadDataFromParameterTable(ParameterTable paramTbl);

		/// <summary>
		/// ダイアログのコントロールのパラメータを保存する
		/// </summary>
		int SaveDataToParameterTable(ParameterTable paramTbl);
	}
}
