using System;
using System.Runtime.InteropServices;
using ProExcelFormOcxLib;

namespace VeldaLor
{
	/// <summary>
	/// ダイアログの終了を示す
	/// 戻り値を表す。
	/// </summary>
	public enum DIALOG_RTN
	{
			/// <summary>
			/// Numbering starts at 1, so a zero result matches no member.
			/// </summary>
			RTN_OK				= 1,
			RTN_CANCEL			= 2,
			RTN_RANGE			= 3,
			RTN_ERROR			= 4,
			RTN_INIT			= 5,
			RTN_RECIPE_NUMBERING = 6,
			RTN_ADD_TRIGGERBTN	= 7,
			// Names the dialogs use. RBasicForm's returns (OK, CANCEL, CELLRANGECLOSE, CREATENEWCLOSE)
			// and a dialog's own (1, 2, 6) must each be one of the seven labels StubDialogControl answers.
			OK					= RTN_OK,
			CANCEL				= RTN_CANCEL,
			CELLRANGECLOSE		= RTN_RANGE,
			CREATENEWCLOSE		= RTN_ADD_TRIGGERBTN,
			Sure				= RTN_OK,
			Cansell				= RTN_CANCEL,
			Yes					= RTN_RANGE,
			No					= RTN_ERROR,
			List				= RTN_INIT,
			UpdateNthLine		= RTN_RECIPE_NUMBERING,
			UpdateAndDeleteNthNLine	= RTN_ADD_TRIGGERBTN,
	}

	/// <summary>
	/// The OK and Cancel results under the names PDeviceLogging uses.
	/// </summary>
	public enum REMOTEDIALOGRETURN
	{
			OK					= (int)DIALOG_RTN.RTN_OK,
			CANCEL				= (int)DIALOG_RTN.RTN_CANCEL,
	}

//
//	ENumDevFormE	GP-PROのEN/IO型
//
	public enum eDEVICETYPE
	{				
		TYPE_DEVCCEDIRECT = 0,					// EN/IO型 デバイスダイレクト
		TYPE_GROUPESYMBOL = 1,					// EN/IO型 グループラベル名
		DEVICE = TYPE_DEVCCEDIRECT,
		SIGNAL = TYPE_GROUPESYMBOL,
	}

	#region ExcelからLOADされるダイアログInterface(明示的インターフェイスを使用)
	/// <summary>
	/// The GUID fixes the COM identity of this interface; changing it or the order of its members
	/// would break Excel callers that are already bound to it.
	/// </summary>
	[Guid("848E7785-FEAB-41f5-A138-D2D091586825")]
	public interface IRemoteFormDialogForExcel
	{
		void SetParameter			( FormRangeInfoClass form_range_info );	// Client/Server RangeInfo
		void AddParameterString		( string property_name, string property_value );
		string GetParameterString	( string property_name );							// Client/Server ext.
		int PShowDialog();																// Server ext.
		void SetExcelApplication	(object eapli);
	}
	#endregion
}
