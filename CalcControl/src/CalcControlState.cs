/*
 * A COM-visible state object that a client creates and assigns to CalcControl.EasyCalcDialogState.
 * ShowCalcDialog reads its start X and Y to position the dialog.
 */
using System;
using System.Runtime.InteropServices;

namespace CalcControl
{
	#region 外部インターフェイス

	[Guid("B51611F9-CE76-4e3b-807A-F33193817B4E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface IEasyCalcDialogState
	{
		int Start_Position_X { get; set; }
		int Start_Position_Y { get; set; }
		byte ShowTab { get; set; }
		
	}
	#endregion

	#region クラス
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("3E8CD8CF-350E-4d8b-8AE6-835C3072FC02")]
	[ProgId("PeltetroCalcDialogState")] // 外部にリソース名を公開
	public class EasyCalcDialogState : IEasyCalcDialogState
	{
		private int		start_Position_X;	// 画面表示時のX座標
		private int		start_Position_Y;	// 画面表示時のY座標
		private byte	showTab;			// 画面表示時のタブ (0:小数点数設定/1:BCD設定/2:エンジニアリング設定/3:単位個別設定)

		/// <summary>
		/// The defaults of -1 equal the positions ShowCalcDialog uses when no state object is
		/// assigned, so a fresh instance behaves like none. A showTab of 0 selects the first tab
		/// listed in the field comment.
		/// </summary>
		public EasyCalcDialogState()
		{
			start_Position_X = -1;
			start_Position_Y = -1;
			showTab = 0;
		}


		#region プロパティ
		public int Start_Position_X
		{
			get
			{
				return start_Position_X;
			}
			set
			{
				start_Position_X = value;
			}
		}

		public int Start_Position_Y
		{
			get
			{
				return start_Position_Y;
			}
			set
			{
				start_Position_Y = value;
			}
		}

		public byte ShowTab
		{
			get
			{
				return showTab;
			}
			set
			{
				showTab = value;
			}
		}
		#endregion
	}
	#endregion
}
