/*
 * A COM-visible control that host code configures through set-only properties and then opens with
 * ShowCalcDialog. ShowCalcDialog asks the native server for its run mode and stops with an error
 * code if the server is not running. Otherwise it builds an EasyMultiCalcDialog and passes it the
 * node, machine name, app kind and initial device name. It positions the dialog from an optional
 * state object and shows it with hWndCtl as the window handle. The chosen device address is then
 * stored for the DevName getter, so that value should be read only after a call that returned 0.
 */
using System;
using System.Runtime.InteropServices;

namespace CalcControl
{
	#region 外部インターフェイス

	[Guid("F8BA9169-F9A8-422d-9659-DA6B737E4983")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ICalcControl
	{
		string Node { set; }
		string MachineName { set; }
		string InitDevName { set; }
		UInt32 DialogMode { set; }
		UInt16 AppKind { set; }
		bool CanSelectGroup { set; }
		UInt32 SymbolMode { set; }
		int hWndCtl { set; }

		/// <summary>
		/// Holds the empty string from the constructor until ShowCalcDialog has completed
		/// successfully.
		/// </summary>
		string DevName { get; }
		byte LastShowTab { get; }

		/// <summary>
		/// Optional; when it stays null, ShowCalcDialog sets both start positions to -1.
		/// </summary>
		IEasyCalcDialogState EasyCalcDialogState { set; }
		
		UInt32 ShowCalcDialog();
	}
	#endregion

	#region クラス
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("F69A8B4C-9061-4341-B75C-C3C957EE73FE")]
	[ProgId("PeltetroCalc")] // 外部にリソース名を公開
	public class CalcControl : ICalcControl
	{
		#region 宣言

		// Peltetroサーバー情報取得用構造体定義
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
		internal struct NPX_ServerInfo
		{
			/// <summary>
			/// Sequential layout keeps this field where NPX_GetProServerInfo writes it; its value
			/// is compared against ProServerRunMode.
			/// </summary>
			internal int m_RunMode;
		}

		// インポート関数定義
		[DllImport("ProEasy.dll", CharSet=CharSet.Unicode)]
		private static extern	int NPX_GetProServerInfo(ref NPX_ServerInfo oServerInfo);

		// Peltetroサーバーランタイムモード
		private enum ProServerRunMode
		{
			/// <summary>
			/// E_NonRun has the value 0, which ShowCalcDialog treats as the server not running.
			/// </summary>
			E_NonRun,				// 非起動中
			E_Application,			// アプリケーションモード
			E_Service,				// サービスモード
		}

		private		string	node;						// 比較参照先ローカルファイル名称
		private		string	machineName;				// マシン名
		private		string	initDevName;				// 初期選択状態のデバイス情報
		private		UInt32	dialogmode;					// ダイアログ表示モード
		private		UInt16	appKind;					// 端末型式
		private		bool	canSelectGroup;				// グループ割当の選択可否(true:選択可)
		private		UInt32	symbolMode;					// シンボルモード(余剰なし/余剰アドレスあり)
		private		int		hwndCtl;					// 親ハンドル
		private		string	devName;					// 選択直後のデバイス情報
		private		byte	lastShowTab;				// 直前に表示されていたタブ
		private		IEasyCalcDialogState easyCalcDialogState;	// 関数電卓実行状態情報
		#endregion


		/// <summary>
		/// String fields start empty rather than null, so string properties the client never sets
		/// reach SetParameter as empty strings.
		/// </summary>
		public CalcControl()
		{
			node = string.Empty;
			machineName = string.Empty;
			initDevName = string.Empty;
			dialogmode = 0;
			appKind = 0;
			canSelectGroup = false;
			symbolMode = 0;
			hwndCtl = 0;
			devName = string.Empty;
			lastShowTab = 0;
			easyCalcDialogState = null;
		}

		#region プロパティ
		public string Node
		{
			get
			{
				return node;
			}
			set
			{
				node = value;
			}
		}

		public string MachineName
		{
			get
			{
				return machineName;
			}
			set
			{
				machineName = value;
			}
		}

		public string InitDevName
		{
			get
			{
				return initDevName;
			}
			set
			{
				initDevName = value;
			}
		}

		public UInt32 DialogMode
		{
			get
			{
				return dialogmode;
			}
			set
			{
				dialogmode = value;
			}
		}

		public UInt16 AppKind
		{
			get
			{
				return appKind;
			}
			set
			{
				appKind = value;
			}
		}

		public bool CanSelectGroup
		{
			get
			{
				return canSelectGroup;
			}
			set
			{
				canSelectGroup = value;
			}
		}

		public UInt32 SymbolMode
		{
			get
			{
				return symbolMode;
			}
			set
			{
				symbolMode = value;
			}
		}

		public int hWndCtl
		{
			get
			{
				return hwndCtl;
			}
			set
			{
				hwndCtl = value;
			}
		}

		public string DevName
		{
			get
			{
				return devName;
			}
			set
			{
				devName = value;
			}
		}

		public byte LastShowTab
		{
			get
			{
				return lastShowTab;
			}
			set
			{
				lastShowTab = value;
			}
		}

		public IEasyCalcDialogState EasyCalcDialogState
		{
			get
			{
				return easyCalcDialogState;
			}
			set
			{
				easyCalcDialogState = value;
			}
		}
		#endregion

		/// <summary>
		/// 関数電卓コントロール表示
		/// </summary>
		/// <returns> 0:成功, 0以外:エラーコード</returns>
		public UInt32 ShowCalcDialog()
		{
			// The struct starts zeroed, so if the native call does not write m_RunMode, it reads
			// as E_NonRun and the method returns early.
			NPX_ServerInfo	si = new NPX_ServerInfo();
			NPX_GetProServerInfo(ref si);
			
			if (si.m_RunMode == (int)ProServerRunMode.E_NonRun)
			{
				// Returns this fixed code without creating a dialog.
				return 0xC0F50006;
			}
			EasyCalcDialog.EasyMultiCalcDialog	calcMultiDlg = new EasyCalcDialog.EasyMultiCalcDialog();

			// A non-zero result is handed straight back to the caller, and the dialog is not
			// shown.
			UInt32	ret = calcMultiDlg.SetParameter(Node, MachineName, AppKind, InitDevName);
			if (ret != 0) {
				return ret;
			}

			// Positions come from the client's state object when one is assigned; -1 on both axes
			// matches the EasyCalcDialogState defaults.
			if (easyCalcDialogState != null) {
				calcMultiDlg.start_pos_X = easyCalcDialogState.Start_Position_X;
				calcMultiDlg.start_pos_Y = easyCalcDialogState.Start_Position_Y;
			} else {
				calcMultiDlg.start_pos_X = -1;
				calcMultiDlg.start_pos_Y = -1;
			}

			calcMultiDlg.ShowDialog( (IntPtr)hWndCtl);
			// The selected address is read before Dispose, while the dialog object is still
			// usable.
			devName = calcMultiDlg.DeviceAddress;
			lastShowTab = 1;
			calcMultiDlg.Dispose();
			return 0;
		}
	}
	#endregion
}
