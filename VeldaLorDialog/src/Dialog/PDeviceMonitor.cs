/*
 * A two-tab Windows Forms dialog that edits device monitor settings held in a ParameterTable. The
 * constructor builds the controls, sets localized texts and wires extra events, and the Load
 * handler then restores the saved tab, copies the table into the controls and draws the sample
 * image. After that, most user edits (device, direction, layout pattern, spacing, alias) call
 * SetSampleViewByThisSetup to pick a new sample picture, and a direction change or the add-address
 * checkbox also resizes the cell range. OK writes the controls back into the response table and
 * returns 1, while Cancel returns 2 without saving. Pattern_Enter and PatternBtn_Click share the
 * m_bPatternChange flag to tell a real direction change from a click on the button that is already
 * checked.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

//---------------------------------------
using VeldaLor.Interface;
using VeldaLor.CommonIF;
using VeldaLor.Util;
using VeldaLor.UtilStr;
using VeldaLor.OCXDefine;
using VeldaLor.Dialog.Controls;
//---------------------------------------


namespace VeldaLor.Dialog
{
	/// <summary>
	/// デバイスモニタ設定ダイアログ
	/// </summary>
	public class PDeviceMonitor : VeldaLor.RBasicForm
											  , IVeldaLorDialogInit
	{
		/// <summary>
		/// Holds the function page and the invoke-condition page; the handler for a tab change
		/// stores the selected page's name and index.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage FuncSetup;
		private System.Windows.Forms.TabPage InvokeCondSetup;
		private System.Windows.Forms.GroupBox LayoutSetupgroupBox;
		private System.Windows.Forms.RadioButton VerticalBtn;
		private System.Windows.Forms.RadioButton HorizontalBtn;
		private System.Windows.Forms.Label GrupLayoutAttentionLabel;
		/// <summary>
		/// Only one of the two layout controls is visible at a time, and SetStateByPattern copies
		/// the pattern between them.
		/// </summary>
		private GRLayoutForVertical grLayoutForVertical1;
		private GRLayoutForHorizontal grLayoutForHorizontal1;
		private System.Windows.Forms.Label CellSplitExplainlabel;
		private System.Windows.Forms.Label Rawlabel;
		private System.Windows.Forms.Label Columnlabel;
		/// <summary>
		/// Row spacing runs from the NumericUpDown default minimum of 0 to the designer maximum of
		/// 1498, and column spacing runs from 0 to 253.
		/// </summary>
		private System.Windows.Forms.NumericUpDown RawUpDown;
		private System.Windows.Forms.NumericUpDown ColumnUpDown;
		/// <summary>
		/// Raises SymbolTextChanged and SymbolAddCheckedChanged, and both of these refresh the
		/// sample view.
		/// </summary>
		private VeldaLor.Dialog.Controls.DeviceSetupCtrl deviceSetupCtrl;
		/// <summary>
		/// Resized one line at a time by ChangeRange when the direction or the add-address state
		/// changes.
		/// </summary>
		private VeldaLor.Dialog.Controls.CellRangeSelectCtrl cellRangeSelectCtrl;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label Patternlabel;
		private System.Windows.Forms.Label SampleImgExpalinLabel;
		/// <summary>
		/// Reparented into SampleViewlabel in InitializeControls, and after that it is resized and
		/// centred on every sample refresh.
		/// </summary>
		private VeldaLor.Dialog.Controls.ZNArrowLabel znArrowLabel1;
		private System.Windows.Forms.Label SampleViewlabel;
		private System.Windows.Forms.GroupBox CellRangeGRBox;
		private System.Windows.Forms.CheckBox CellClearChkBox;
		/// <summary>
		/// Holds the book and cell that are saved, while AliasTextBox only shows them.
		/// </summary>
		private AliasCheckBox AliaschkBox;
		private System.Windows.Forms.TextBox AliasTextBox;
		private TriggerSetupCtrl triggerSetupCtrl1;
		private System.Windows.Forms.Label SampleImgLabel;
        /// <summary>
        /// Indexed as [device type, direction (0 vertical, 1 horizontal), layout pattern,
        /// add-address flag, spacing flag], so each of the five inputs must be 0 or 1 or the lookup
        /// throws IndexOutOfRangeException.
        /// </summary>
        private int[,,,,] SampleViewArray = new int[2, 2, 2, 2, 2] 
		{

			{
				{
					{
						{3,4},{1,2}
					},  
					{
						{3,4},{1,2}
					}
				},
				{
					{
						{7,8},{5,6}
					},  
					{
						{7,8},{5,6}
					}
				}
			},

			{
				{
					{	
						{11,12},{9,10}
					},
					{	
						{15,16},{13,14}
					}
				},
				{
					{	
						{19,20},{17,18}
					},
					{	
						{23,24},{21,22}
					}
				}
			}
		};
		private APSTLw.Lw lw = new APSTLw.Lw( "PDeviceMonitor" );
        /// <summary>
        /// Set by Pattern_Enter when an unchecked direction button gets focus, then read and
        /// cleared by PatternBtn_Click.
        /// </summary>
        private bool m_bPatternChange;

		/// <summary>
		/// InitializeComponent must run first because InitializeString and InitializeControls both
		/// use the controls it creates.
		/// </summary>
		public PDeviceMonitor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			InitializeString();
			// Runs after the designer has placed the controls, because it turns the arrow label's
			// designer position into one relative to the sample label.
			InitializeControls();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed objects are released only when disposing is true, and the base class is
			// called in either case.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// The radio button images are disposed here by hand, apart from the components
				// container.
				if ( VerticalBtn != null )
				{
					if ( VerticalBtn.Image != null )
					{
						VerticalBtn.Image.Dispose();
					}
					VerticalBtn.Dispose();
				}
				if ( HorizontalBtn != null )
				{
					if ( HorizontalBtn.Image != null )
					{
						HorizontalBtn.Image.Dispose();
					}
					HorizontalBtn.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region IVeldaLorDialogInit メンバ
		/// <summary>
		/// オーダから渡されたレスポンステーブルをMY側に対して初期化する。
		/// </summary>
		/// <param name="recv_parameter_table">OCX情報</param>
		public override void SetParameter(Hashtable recv_parameter_table)
		{
			// The base class runs first, and the table is then kept in paramter_table, which the
			// Load handler reads later.
			base.SetParameter(recv_parameter_table);
			paramter_table.data_table = recv_parameter_table;
			cellRangeSelectCtrl.SetParentRangeCtrl(this);
		}
		/// <summary>
		/// パラメータテーブルからダイアログのデータを読み込む
		/// </summary>
		/// <param name="paramTbl">パラメータテーブル</param>
		/// <returns>処理結果 = { 0:OK 9:ERR }</returns>
		public override int LoadDataFromParameterTable( ParameterTable paramTbl )
		{
			// デバイス設定
			try
			{
				// Failures while restoring device settings are swallowed, so the rest of the
				// dialog still loads with the control's defaults.
				deviceSetupCtrl.SetInitParameter(paramTbl.NodeName,
					                             paramTbl.MachineName,
												 paramTbl.DeviceName,
												 (short)paramTbl.DeviceType);
				// The number is set after SetInitParameter so that the control already has its
				// node, machine, name and type.
				deviceSetupCtrl.DeviceNumber = paramTbl.DeviceNumber;
                deviceSetupCtrl.AddDeviceAddress = paramTbl.AddDeviceAddress;
                deviceSetupCtrl.AddNodeName = paramTbl.AddNodeName;
			}
			catch (Exception )
			{
			}

			// グループ定義方法 (縦／横)        
			VerticalBtn.Checked   = (paramTbl.PaveDirection == tagPaveDirectionEnum.VERTICAL);
			// If PaveDirection matches neither value, both buttons stay unchecked and the next
			// call reaches SetStateByPattern's error branch.
			HorizontalBtn.Checked = (paramTbl.PaveDirection == tagPaveDirectionEnum.HORIZONTAL);

			// グループ定義方法 図
			SetStateByPattern();

			// Both layout controls get the stored pattern, so whichever direction is shown later
			// starts from the saved value.
			grLayoutForHorizontal1.Pattern = paramTbl.GRSymLayout;
			// These assignments come after SetStateByPattern, so its copy between the controls is
			// overwritten by the stored value.
			grLayoutForVertical1.Pattern = paramTbl.GRSymLayout;

			// グループ定義方法 セル間隔
			RawUpDown.Value    = paramter_table.RawSpace;
			// Assigning Value outside the control's range throws ArgumentOutOfRangeException, and
			// a changed value fires CellSpace_ValueChanged, which redraws the sample.
			ColumnUpDown.Value = paramTbl.ColumnSpace;

			// The book and cell below are restored only when the alias is in use.
			AliaschkBox.Checked = paramTbl.AliasUse;
			// The alias text is built as "Book!" plus the cell. The book part is left out when the
			// book name is empty.
			if ( paramTbl.AliasUse )
			{
				// Sheet 名
				if ( paramTbl.ReplaceRefBook != "" )
				{
					AliasTextBox.Text = paramTbl.ReplaceRefBook + "!";
					AliaschkBox.ReplaceRefBook   = paramTbl.ReplaceRefBook;
				}
				// セル番地
				AliasTextBox.Text = AliasTextBox.Text + paramTbl.ReplaceRefCell;
				AliaschkBox.ReplaceRefCell   = paramTbl.ReplaceRefCell;
			}

			// セルクリア
			CellClearChkBox.Checked  = paramTbl.CellClear;

			// 取込対象上の位置子ボタン起動条件
			triggerSetupCtrl1.SetParameter( paramTbl );

			// Returns OK in all cases, because device errors are swallowed above.
			return VeldaLorErrMgr.VeldaLorOK;
		}
		/// <summary>
		/// ダイアログのデータをパラメータテーブルに書き込む
		/// </summary>
		/// <param name="paramTbl">パラメータテーブル</param>
		/// <returns>処理結果 = { 0:OK 9:ERR }</returns>
		public override int SaveDataToParameterTable( ParameterTable paramTbl )
		{
			// デバイス設定
			paramTbl.NodeName     = deviceSetupCtrl.NodeName;
			// Device settings are read from the device control, whether or not they were restored
			// at load.
			paramTbl.MachineName  = deviceSetupCtrl.MachineName;
			paramTbl.DeviceName   = deviceSetupCtrl.DeviceName;

			// Type and number are combined into one value by ParameterTable.CreateDeviceProperty
			// and are not stored separately.
			paramTbl.DevieProperty = ParameterTable.CreateDeviceProperty( deviceSetupCtrl.DeviceType,
												                          deviceSetupCtrl.DeviceNumber );
            paramTbl.AddDeviceAddress = deviceSetupCtrl.AddDeviceAddress;
            paramTbl.AddNodeName = deviceSetupCtrl.AddNodeName;

			// グループ定義方法 (縦／横)
			if ( VerticalBtn.Checked )
			{
				// The pattern is taken from the layout control of the checked direction, and if
				// neither button is checked, GRSymLayout and PaveDirection keep their previous
				// values.
				paramTbl.GRSymLayout    = grLayoutForVertical1.Pattern;
				paramTbl.PaveDirection  = tagPaveDirectionEnum.VERTICAL;
			}
			else if ( HorizontalBtn.Checked )
			{
				paramTbl.GRSymLayout    = grLayoutForHorizontal1.Pattern;
				paramTbl.PaveDirection  = tagPaveDirectionEnum.HORIZONTAL;
			}

			// グループ定義方法 セル間隔
			paramTbl.RawSpace    = (int)RawUpDown.Value;
			// The decimal values are cast to int.
			paramTbl.ColumnSpace = (int)ColumnUpDown.Value;

			paramTbl.AliasUse   = AliaschkBox.Checked;
			// Book and cell are written even when the alias is unchecked.
			paramTbl.ReplaceRefBook   = AliaschkBox.ReplaceRefBook;
			paramTbl.ReplaceRefCell   = AliaschkBox.ReplaceRefCell;

			// セルクリア
			paramTbl.CellClear = CellClearChkBox.Checked;

			// 取込対象上の位置子ボタン起動条件
			triggerSetupCtrl1.SetRunOrderList();
			// SetRunOrderList is called on the trigger control first, and the ID is read from it
			// afterwards.
			paramTbl.UniqueID = triggerSetupCtrl1.GetUniqueID();

			// Returns OK in all cases.
			return VeldaLor.Util.VeldaLorErrMgr.VeldaLorOK;
		}


		/// <summary>
		/// ダイアログ起動時の初期設定を行う
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PDeviceMonitor_Load(object sender, System.EventArgs e)
		{
			// 遷移直前の状態にする。
			VeldaLorErrMgr.VeldaLorISSuccess( RevertPreviousState() );

			// EXCELに入力されているデータ状態
			LoadDataFromParameterTable( paramter_table );

			// サンプルイメージの表示※グループ定義方法の初期値により、表示する画像を決める。
			SetSampleViewByThisSetup();	
		}


		/// <summary>
		/// ＯＫボタンが押された処理
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			// 自分が持っているデータを保存
			ReturnParameterSetUp();

			// 1 is returned for OK and 2 for Cancel; the caller tells the two apart by this value.
			SetDialogRetrun( 1 );		//OKが押された場合処理：戻り値を1にする

			// EXCELに入力されているデータ状態
			SaveDataToParameterTable( response_table );

			// Close runs only after the response table has been written.
			Close();
		}

		/// <summary>
		/// キャンセルボタンが押された操作。
		/// </summary>
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			// 自分が持っているデータを保存
			ReturnParameterSetUp();

			// The response table is not written on Cancel, so the caller only gets the return code
			// of 2.
			SetDialogRetrun( 2 );		//Cancelが押された場合処理：戻り値を2にする

			// ReturnParameterSetUp runs on Cancel too, just as it does for OK.
			Close();
		}

		/// <summary>
		/// グループ定義方法の選択のラジオボタンが押された時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void PatternBtn_Click(object sender, System.EventArgs e)
		{
			//Patternが変更された場合
			if( m_bPatternChange )
			{
				// SetStateByPattern runs first because it copies the pattern into the newly shown
				// layout control, which SetSampleViewByThisSetup then reads.
				SetStateByPattern();

				// サンプルイメージの表示
				SetSampleViewByThisSetup();

				// 機器アドレスを追加する場合
				if ( deviceSetupCtrl.AddDeviceAddress == true )
				{
					// By this point the click has already moved the check to the new button, so
					// VerticalBtn.Checked shows the new direction.
					if ( VerticalBtn.Checked == true )
					{
						// With a device address added the range holds one extra line; it is moved
						// from one axis to the other so the total size stays the same when the
						// direction changes.
						cellRangeSelectCtrl.ChangeRange( 1, RangeChangeDirection.DIRECTION_VERTICAL, RangeBaseOption.LEFT_BOTTOM );
						cellRangeSelectCtrl.ChangeRange(-1, RangeChangeDirection.DIRECTION_HORIZON, RangeBaseOption.LEFT_TOP );
					}
					else
					{
						cellRangeSelectCtrl.ChangeRange( 1, RangeChangeDirection.DIRECTION_HORIZON, RangeBaseOption.LEFT_BOTTOM );
						cellRangeSelectCtrl.ChangeRange(-1, RangeChangeDirection.DIRECTION_VERTICAL, RangeBaseOption.LEFT_TOP );
					}
				}
			}
			// The flag is cleared on every click, so clicking the already checked button does
			// nothing and the cell range is not resized a second time.
			m_bPatternChange = false;
		}

		/// <summary>
		/// アドレス追加チエック　ＩＯＣ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void deviceSetupCtrl_SymbolAddCheckedChanged(object sender, System.EventArgs e)
		{
			RangeChangeDirection direction;
			// An explicit cast, so a sender that is not a CheckBox throws InvalidCastException.
			CheckBox ctrl = (CheckBox) sender;

			// The direction that grows or shrinks is taken from the currently checked button.
			if ( VerticalBtn.Checked == true )
			{
				direction = RangeChangeDirection.DIRECTION_VERTICAL;
			}
			else if ( HorizontalBtn.Checked == true )
			{
				direction = RangeChangeDirection.DIRECTION_HORIZON;
			}
			else
			{
				// Falls back to horizontal so that direction is always assigned, even though
				// ErrShowThrow follows.
				direction = RangeChangeDirection.DIRECTION_HORIZON;
				VeldaLorErrMgr.ErrShowThrow( "VeldaLor.SelectedInvalidPatternBtn", VeldaLorErrMgr.VeldaLorNG);
			}

			// Checking adds one line kept from the top-left corner; unchecking takes one line away
			// from the bottom-left, so the two steps undo each other.
			if ( ctrl.Checked == true )
			{
				cellRangeSelectCtrl.ChangeRange( 1, direction, RangeBaseOption.LEFT_TOP );
			}
			else
			{
				cellRangeSelectCtrl.ChangeRange(-1, direction, RangeBaseOption.LEFT_BOTTOM );
			}

			//サンプルビューの表示
			SetSampleViewByThisSetup();
		}

		/// <summary>
		/// タブページ変更
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The index is read from the sender, so the handler only works for the tab control it
			// is wired to.
			TabControl tctrl = (TabControl) sender;

			// 表示タブを保存
			ActivePageCtrlName = tctrl.TabPages[ tctrl.SelectedIndex ].Name;
			// Both values go into base-class properties, so the form keeps which page is showing.
			ActivePageIndex    = tctrl.SelectedIndex;
		}




		/// <summary>
		/// グループ定義方法に合わせてレイアウト図を切り替える。
		/// </summary>
		private int SetStateByPattern()
		{
			// Shows the layout control for the checked direction and hides the other.
			if ( VerticalBtn.Checked == true )
			{
				grLayoutForVertical1.Visible = true;
				grLayoutForHorizontal1.Visible = false;
				// The two layout controls each hold their own pattern, so the visible one copies
				// from the hidden one to keep the user's choice when the direction changes.
				grLayoutForVertical1.Pattern = grLayoutForHorizontal1.Pattern;
			}
			else if ( HorizontalBtn.Checked == true )
			{
				grLayoutForVertical1.Visible = false;
				grLayoutForHorizontal1.Visible = true;
				grLayoutForHorizontal1.Pattern = grLayoutForVertical1.Pattern;
			}
			else
			{
				// Reached only when neither direction button is checked.
				VeldaLorErrMgr.ErrShowThrow("SelectedInvalidPatternBtn", VeldaLorErrMgr.VeldaLorNG );
			}

			// Returns OK whenever the error call above does not interrupt it.
			return VeldaLorErrMgr.VeldaLorOK;
		}

		/// <summary>
		/// サンプルビューを表示する。
		/// </summary>
		private int SetSampleViewByThisSetup()
		{
			// For example type 1, vertical (0), pattern index 1, address added (1) and no spacing
			// (0) read SampleViewArray[1,0,1,1,0], which is 13.
			int iType = (int) deviceSetupCtrl.DEVICETYPE;
			int iDirection;
			int iPattern;
			if ( VerticalBtn.Checked == true )
			{
				// Vertical uses direction index 0, and horizontal below uses 1.
				iDirection = (int) 0;
				iPattern   = (int) grLayoutForVertical1.Pattern;

			}
			else if ( HorizontalBtn.Checked == true )
			{
				iDirection = (int) 1;
				iPattern   = (int) grLayoutForHorizontal1.Pattern;
			}
			else
			{
				// If neither button is checked, the vertical indices are used so that a lookup can
				// still be made.
				iDirection = (int) 0;
				iPattern   = (int) grLayoutForVertical1.Pattern;
			}

			// For type 0 the layout pickers and their note are hidden, and in the table both
			// pattern entries for type 0 hold the same numbers, so the pattern does not change its
			// image.
			if (iType == 0)
			{	//入出力リレーの場合
				grLayoutForHorizontal1.VisibleSet = false;
				grLayoutForVertical1.VisibleSet = false;
				GrupLayoutAttentionLabel.Visible = false;
			}
			else
			{
				grLayoutForHorizontal1.VisibleSet = true;
				grLayoutForVertical1.VisibleSet = true;
				GrupLayoutAttentionLabel.Visible = true;
			}

			//アドレスを追加するかしないかのチエック状態に合わせて画像を決める
			int	iAddress = Convert.ToInt32( deviceSetupCtrl.AddDeviceAddress );
			int	iSpace;

			// Both spacings below 0.5 means no gap at all. For example Raw 0 and Column 0 give
			// iSpace 0, while Raw 0 and Column 3 give iSpace 1.
			if (RawUpDown.Value  < (decimal)0.5 && ColumnUpDown.Value < (decimal)0.5)
			{
				iSpace = 0;
			}
			else
			{
				iSpace = 1;
			}

			// iType comes straight from the device type, so any type other than 0 or 1 falls
			// outside the table and throws here.
			SampleViewlabel.Image = (Image)SampleImageManager.GetSampleImage(SampleViewArray[iType,iDirection,iPattern,iAddress,iSpace]);

			//位置矢印ラベルの大きさをサンプルビュー画像に合わせる。
			znArrowLabel1.Size  = SampleViewlabel.Image.Size;
			// Example: label width 200 and image width 160 give Left = (200 - 160) / 2 = 20.
			znArrowLabel1.Left = ( SampleViewlabel.Width  - znArrowLabel1.Width ) / 2;
			// Integer division truncates, for example (101 - 60) / 2 = 20, and the offset is
			// negative when the image is larger than the label.
			znArrowLabel1.Top  = ( SampleViewlabel.Height - znArrowLabel1.Height ) / 2;

			//トリガパターンが垂直･･･上側に矢印表示
			if ( VerticalBtn.Checked == true )
			{
				// Type 0 is used for vertical, and type 1 for horizontal or when no button is
				// checked.
				znArrowLabel1.ZNType = 0;
			}
			//トリガパターンが垂直境界・・・左側に矢印表示
			else
			{
				znArrowLabel1.ZNType = 1;
			}



			// Returns OK, while an index outside the table throws before it gets here.
			return VeldaLorErrMgr.VeldaLorOK;
		}



		/// <summary>
		/// 機器アドレスを追加するかしないかを選択の時サンプルビューを切り替え
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void deviceSetupCtrl_SymbolTextChanged(object sender, EventArgs e)
		{
			//サンプルビューの表示
			SetSampleViewByThisSetup();
		}

		//チェックボックスを押された時にもアドレスを載せるか載せないかを画像から確認できるようにする
		private void AliaschkBox_Click(object sender, System.EventArgs e)
		{
			// サンプルイメージの表示
			SetSampleViewByThisSetup();

		}

		//縦横指定図を選択後サンプルビューを表示する
		private void GroupLayoutChange(object sender, System.EventArgs e)
		{
			//サンプルビューの表示
			SetSampleViewByThisSetup();
		}

		/// <summary>
		/// セル間隔の値が変更された場合、サンプル図を表示する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CellSpace_ValueChanged(object sender, System.EventArgs e)
		{
			// サンプルイメージの表示
			SetSampleViewByThisSetup();
		}

		/// <summary>
		/// セル選択ダイアログが閉じられた時、別名のテキストを更新する。
		/// </summary>
		/// <param name="result"></param>
		private void AliaschkBox_OnSelectxlscellClose(System.Windows.Forms.DialogResult result)
		{
			//OKが押された場合
			if ( result == DialogResult.OK )
			{
				//Sheet 名
				if ( AliaschkBox.ReplaceRefBook != "" ) 
				{
					// The box is read-only and is always rebuilt from the checkbox's book and
					// cell; Abort from the cell picker means Clear.
					AliasTextBox.Text = AliaschkBox.ReplaceRefBook + "!";
				}
				else
				{
					// The box is cleared so that an earlier "Book!" prefix does not stay when the
					// new book name is empty.
					AliasTextBox.Text = "";
				}
				//セル番地
				AliasTextBox.Text = AliasTextBox.Text + AliaschkBox.ReplaceRefCell;
			}	
			//Clearが押された場合
			else if ( result == DialogResult.Abort )
			{
				// Only the displayed text is cleared here, and the checkbox's book and cell are
				// not changed by this handler.
				AliasTextBox.Text = "";
			}
		}

		/// <summary>
		/// 遷移前の状態に変更する
		/// </summary>
		/// <returns></returns>
		protected override int RevertPreviousState()
		{
			//＜状態を遷移前にする＞
 			string temp = paramter_table.GetString( ICBProxyStub.DialogCurrentPageIndex );
			//あるかどうかを判断
			if ( temp != "" )
			{
				//タブの個数が入っている数よりも大きくなっていたらエラー
				if (tabControl1.TabCount < Int32.Parse(temp))
				{
					// A stored index larger than the tab count returns NG without changing the
					// selected tab, and Int32.Parse throws FormatException on text that is not an
					// integer.
					return VeldaLorErrMgr.VeldaLorNG;
				}
				// Changing SelectedIndex here fires tabControl1_SelectedIndexChanged, which saves
				// the page again.
				tabControl1.SelectedIndex = Int32.Parse(temp);
			}

			return VeldaLorErrMgr.VeldaLorOK;
		}

		/// <summary>
		/// 新規登録からのダイアログをクローズ
		/// </summary>
		/// <param name="Name"></param>
		protected override void CloseDialogForCreateNewBtn( string Name )
		{
			// Wired to the trigger control's NewButton_Click event, and it only forwards the name
			// to the base class.
			base.CloseDialogForCreateNewBtn( Name );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer supported method - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		/// <summary>
		/// 画面項目の初期化
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PDeviceMonitor));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.FuncSetup = new System.Windows.Forms.TabPage();
			this.AliasTextBox = new System.Windows.Forms.TextBox();
			this.AliaschkBox = new VeldaLor.Dialog.Controls.AliasCheckBox();
			this.CellClearChkBox = new System.Windows.Forms.CheckBox();
			this.deviceSetupCtrl = new VeldaLor.Dialog.Controls.DeviceSetupCtrl();
			this.LayoutSetupgroupBox = new System.Windows.Forms.GroupBox();
			this.grLayoutForVertical1 = new VeldaLor.Dialog.Controls.GRLayoutForVertical();
			this.RawUpDown = new System.Windows.Forms.NumericUpDown();
			this.grLayoutForHorizontal1 = new VeldaLor.Dialog.Controls.GRLayoutForHorizontal();
			this.GrupLayoutAttentionLabel = new System.Windows.Forms.Label();
			this.VerticalBtn = new System.Windows.Forms.RadioButton();
			this.Patternlabel = new System.Windows.Forms.Label();
			this.HorizontalBtn = new System.Windows.Forms.RadioButton();
			this.CellSplitExplainlabel = new System.Windows.Forms.Label();
			this.Rawlabel = new System.Windows.Forms.Label();
			this.Columnlabel = new System.Windows.Forms.Label();
			this.ColumnUpDown = new System.Windows.Forms.NumericUpDown();
			this.CellRangeGRBox = new System.Windows.Forms.GroupBox();
			this.SampleImgLabel = new System.Windows.Forms.Label();
			this.SampleImgExpalinLabel = new System.Windows.Forms.Label();
			this.znArrowLabel1 = new VeldaLor.Dialog.Controls.ZNArrowLabel();
			this.SampleViewlabel = new System.Windows.Forms.Label();
			this.cellRangeSelectCtrl = new VeldaLor.Dialog.Controls.CellRangeSelectCtrl();
			this.InvokeCondSetup = new System.Windows.Forms.TabPage();
			this.triggerSetupCtrl1 = new VeldaLor.Dialog.Controls.TriggerSetupCtrl();
			this.tabControl1.SuspendLayout();
			this.FuncSetup.SuspendLayout();
			this.LayoutSetupgroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.RawUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ColumnUpDown)).BeginInit();
			this.CellRangeGRBox.SuspendLayout();
			this.InvokeCondSetup.SuspendLayout();
			this.SuspendLayout();
			// 
			// button_OK
			// 
			this.button_OK.Location = ((System.Drawing.Point)(resources.GetObject("button_OK.Location")));
			this.button_OK.Name = "button_OK";
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("button_Cancel.Location")));
			this.button_Cancel.Name = "button_Cancel";
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = resources.GetString("tabControl1.AccessibleDescription");
			this.tabControl1.AccessibleName = resources.GetString("tabControl1.AccessibleName");
			this.tabControl1.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabControl1.Alignment")));
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabControl1.Anchor")));
			this.tabControl1.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabControl1.Appearance")));
			this.tabControl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabControl1.BackgroundImage")));
			this.tabControl1.Controls.Add(this.FuncSetup);
			this.tabControl1.Controls.Add(this.InvokeCondSetup);
			this.tabControl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabControl1.Dock")));
			this.tabControl1.Enabled = ((bool)(resources.GetObject("tabControl1.Enabled")));
			this.tabControl1.Font = ((System.Drawing.Font)(resources.GetObject("tabControl1.Font")));
			this.tabControl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabControl1.ImeMode")));
			this.tabControl1.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabControl1.ItemSize")));
			this.tabControl1.Location = ((System.Drawing.Point)(resources.GetObject("tabControl1.Location")));
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Padding = ((System.Drawing.Point)(resources.GetObject("tabControl1.Padding")));
			this.tabControl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabControl1.RightToLeft")));
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.ShowToolTips = ((bool)(resources.GetObject("tabControl1.ShowToolTips")));
			this.tabControl1.Size = ((System.Drawing.Size)(resources.GetObject("tabControl1.Size")));
			this.tabControl1.TabIndex = ((int)(resources.GetObject("tabControl1.TabIndex")));
			this.tabControl1.Text = resources.GetString("tabControl1.Text");
			this.tabControl1.Visible = ((bool)(resources.GetObject("tabControl1.Visible")));
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// FuncSetup
			// 
			this.FuncSetup.AccessibleDescription = resources.GetString("FuncSetup.AccessibleDescription");
			this.FuncSetup.AccessibleName = resources.GetString("FuncSetup.AccessibleName");
			this.FuncSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FuncSetup.Anchor")));
			this.FuncSetup.AutoScroll = ((bool)(resources.GetObject("FuncSetup.AutoScroll")));
			this.FuncSetup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("FuncSetup.AutoScrollMargin")));
			this.FuncSetup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("FuncSetup.AutoScrollMinSize")));
			this.FuncSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FuncSetup.BackgroundImage")));
			this.FuncSetup.Controls.Add(this.AliasTextBox);
			this.FuncSetup.Controls.Add(this.AliaschkBox);
			this.FuncSetup.Controls.Add(this.CellClearChkBox);
			this.FuncSetup.Controls.Add(this.deviceSetupCtrl);
			this.FuncSetup.Controls.Add(this.LayoutSetupgroupBox);
			this.FuncSetup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FuncSetup.Dock")));
			this.FuncSetup.Enabled = ((bool)(resources.GetObject("FuncSetup.Enabled")));
			this.FuncSetup.Font = ((System.Drawing.Font)(resources.GetObject("FuncSetup.Font")));
			this.FuncSetup.ImageIndex = ((int)(resources.GetObject("FuncSetup.ImageIndex")));
			this.FuncSetup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FuncSetup.ImeMode")));
			this.FuncSetup.Location = ((System.Drawing.Point)(resources.GetObject("FuncSetup.Location")));
			this.FuncSetup.Name = "FuncSetup";
			this.FuncSetup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("FuncSetup.RightToLeft")));
			this.FuncSetup.Size = ((System.Drawing.Size)(resources.GetObject("FuncSetup.Size")));
			this.FuncSetup.TabIndex = ((int)(resources.GetObject("FuncSetup.TabIndex")));
			this.FuncSetup.Text = resources.GetString("FuncSetup.Text");
			this.FuncSetup.ToolTipText = resources.GetString("FuncSetup.ToolTipText");
			this.FuncSetup.Visible = ((bool)(resources.GetObject("FuncSetup.Visible")));
			// 
			// AliasTextBox
			// 
			this.AliasTextBox.AccessibleDescription = resources.GetString("AliasTextBox.AccessibleDescription");
			this.AliasTextBox.AccessibleName = resources.GetString("AliasTextBox.AccessibleName");
			this.AliasTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AliasTextBox.Anchor")));
			this.AliasTextBox.AutoSize = ((bool)(resources.GetObject("AliasTextBox.AutoSize")));
			this.AliasTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AliasTextBox.BackgroundImage")));
			this.AliasTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AliasTextBox.Dock")));
			this.AliasTextBox.Enabled = ((bool)(resources.GetObject("AliasTextBox.Enabled")));
			this.AliasTextBox.Font = ((System.Drawing.Font)(resources.GetObject("AliasTextBox.Font")));
			this.AliasTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AliasTextBox.ImeMode")));
			this.AliasTextBox.Location = ((System.Drawing.Point)(resources.GetObject("AliasTextBox.Location")));
			this.AliasTextBox.MaxLength = ((int)(resources.GetObject("AliasTextBox.MaxLength")));
			this.AliasTextBox.Multiline = ((bool)(resources.GetObject("AliasTextBox.Multiline")));
			this.AliasTextBox.Name = "AliasTextBox";
			this.AliasTextBox.PasswordChar = ((char)(resources.GetObject("AliasTextBox.PasswordChar")));
			this.AliasTextBox.ReadOnly = true;
			this.AliasTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AliasTextBox.RightToLeft")));
			this.AliasTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("AliasTextBox.ScrollBars")));
			this.AliasTextBox.Size = ((System.Drawing.Size)(resources.GetObject("AliasTextBox.Size")));
			this.AliasTextBox.TabIndex = ((int)(resources.GetObject("AliasTextBox.TabIndex")));
			this.AliasTextBox.Text = resources.GetString("AliasTextBox.Text");
			this.AliasTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("AliasTextBox.TextAlign")));
			this.AliasTextBox.Visible = ((bool)(resources.GetObject("AliasTextBox.Visible")));
			this.AliasTextBox.WordWrap = ((bool)(resources.GetObject("AliasTextBox.WordWrap")));
			// 
			// AliaschkBox
			// 
			this.AliaschkBox.AccessibleDescription = resources.GetString("AliaschkBox.AccessibleDescription");
			this.AliaschkBox.AccessibleName = resources.GetString("AliaschkBox.AccessibleName");
			this.AliaschkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("AliaschkBox.Anchor")));
			this.AliaschkBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("AliaschkBox.Appearance")));
			this.AliaschkBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("AliaschkBox.BackgroundImage")));
			this.AliaschkBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AliaschkBox.CheckAlign")));
			this.AliaschkBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("AliaschkBox.Dock")));
			this.AliaschkBox.Enabled = ((bool)(resources.GetObject("AliaschkBox.Enabled")));
			this.AliaschkBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("AliaschkBox.FlatStyle")));
			this.AliaschkBox.Font = ((System.Drawing.Font)(resources.GetObject("AliaschkBox.Font")));
			this.AliaschkBox.Image = ((System.Drawing.Image)(resources.GetObject("AliaschkBox.Image")));
			this.AliaschkBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AliaschkBox.ImageAlign")));
			this.AliaschkBox.ImageIndex = ((int)(resources.GetObject("AliaschkBox.ImageIndex")));
			this.AliaschkBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("AliaschkBox.ImeMode")));
			this.AliaschkBox.Location = ((System.Drawing.Point)(resources.GetObject("AliaschkBox.Location")));
			this.AliaschkBox.Name = "AliaschkBox";
			this.AliaschkBox.ReplaceRefBook = "";
			this.AliaschkBox.ReplaceRefCell = "Sheet1!A1";
			this.AliaschkBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("AliaschkBox.RightToLeft")));
			this.AliaschkBox.Size = ((System.Drawing.Size)(resources.GetObject("AliaschkBox.Size")));
			this.AliaschkBox.TabIndex = ((int)(resources.GetObject("AliaschkBox.TabIndex")));
			this.AliaschkBox.Text = resources.GetString("AliaschkBox.Text");
			this.AliaschkBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("AliaschkBox.TextAlign")));
			this.AliaschkBox.Visible = ((bool)(resources.GetObject("AliaschkBox.Visible")));
			// 
			// CellClearChkBox
			// 
			this.CellClearChkBox.AccessibleDescription = resources.GetString("CellClearChkBox.AccessibleDescription");
			this.CellClearChkBox.AccessibleName = resources.GetString("CellClearChkBox.AccessibleName");
			this.CellClearChkBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellClearChkBox.Anchor")));
			this.CellClearChkBox.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("CellClearChkBox.Appearance")));
			this.CellClearChkBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CellClearChkBox.BackgroundImage")));
			this.CellClearChkBox.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellClearChkBox.CheckAlign")));
			this.CellClearChkBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellClearChkBox.Dock")));
			this.CellClearChkBox.Enabled = ((bool)(resources.GetObject("CellClearChkBox.Enabled")));
			this.CellClearChkBox.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("CellClearChkBox.FlatStyle")));
			this.CellClearChkBox.Font = ((System.Drawing.Font)(resources.GetObject("CellClearChkBox.Font")));
			this.CellClearChkBox.Image = ((System.Drawing.Image)(resources.GetObject("CellClearChkBox.Image")));
			this.CellClearChkBox.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellClearChkBox.ImageAlign")));
			this.CellClearChkBox.ImageIndex = ((int)(resources.GetObject("CellClearChkBox.ImageIndex")));
			this.CellClearChkBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellClearChkBox.ImeMode")));
			this.CellClearChkBox.Location = ((System.Drawing.Point)(resources.GetObject("CellClearChkBox.Location")));
			this.CellClearChkBox.Name = "CellClearChkBox";
			this.CellClearChkBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellClearChkBox.RightToLeft")));
			this.CellClearChkBox.Size = ((System.Drawing.Size)(resources.GetObject("CellClearChkBox.Size")));
			this.CellClearChkBox.TabIndex = ((int)(resources.GetObject("CellClearChkBox.TabIndex")));
			this.CellClearChkBox.Text = resources.GetString("CellClearChkBox.Text");
			this.CellClearChkBox.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellClearChkBox.TextAlign")));
			this.CellClearChkBox.Visible = ((bool)(resources.GetObject("CellClearChkBox.Visible")));
			// 
			// deviceSetupCtrl
			// 
			this.deviceSetupCtrl.AccessibleDescription = resources.GetString("deviceSetupCtrl.AccessibleDescription");
			this.deviceSetupCtrl.AccessibleName = resources.GetString("deviceSetupCtrl.AccessibleName");
			this.deviceSetupCtrl.AddDeviceAddress = false;
			this.deviceSetupCtrl.AddNodeName = false;
			this.deviceSetupCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("deviceSetupCtrl.Anchor")));
			this.deviceSetupCtrl.AutoScroll = ((bool)(resources.GetObject("deviceSetupCtrl.AutoScroll")));
			this.deviceSetupCtrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl.AutoScrollMargin")));
			this.deviceSetupCtrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl.AutoScrollMinSize")));
			this.deviceSetupCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("deviceSetupCtrl.BackgroundImage")));
			this.deviceSetupCtrl.DeviceNumberReadOnly = false;
			this.deviceSetupCtrl.DeviceType = VeldaLor.OCXDefine.tagDeviceTypeEnum.DataRegister;
			this.deviceSetupCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("deviceSetupCtrl.Dock")));
			this.deviceSetupCtrl.Enabled = ((bool)(resources.GetObject("deviceSetupCtrl.Enabled")));
			this.deviceSetupCtrl.Font = ((System.Drawing.Font)(resources.GetObject("deviceSetupCtrl.Font")));
			this.deviceSetupCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("deviceSetupCtrl.ImeMode")));
			this.deviceSetupCtrl.Location = ((System.Drawing.Point)(resources.GetObject("deviceSetupCtrl.Location")));
			this.deviceSetupCtrl.Name = "deviceSetupCtrl";
			this.deviceSetupCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("deviceSetupCtrl.RightToLeft")));
			this.deviceSetupCtrl.Size = ((System.Drawing.Size)(resources.GetObject("deviceSetupCtrl.Size")));
			this.deviceSetupCtrl.TabIndex = ((int)(resources.GetObject("deviceSetupCtrl.TabIndex")));
			this.deviceSetupCtrl.Visible = ((bool)(resources.GetObject("deviceSetupCtrl.Visible")));
			this.deviceSetupCtrl.SymbolTextChanged += new System.EventHandler(this.deviceSetupCtrl_SymbolTextChanged);
			this.deviceSetupCtrl.SymbolAddCheckedChanged += new System.EventHandler(this.deviceSetupCtrl_SymbolAddCheckedChanged);
			// 
			// LayoutSetupgroupBox
			// 
			this.LayoutSetupgroupBox.AccessibleDescription = resources.GetString("LayoutSetupgroupBox.AccessibleDescription");
			this.LayoutSetupgroupBox.AccessibleName = resources.GetString("LayoutSetupgroupBox.AccessibleName");
			this.LayoutSetupgroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("LayoutSetupgroupBox.Anchor")));
			this.LayoutSetupgroupBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("LayoutSetupgroupBox.BackgroundImage")));
			this.LayoutSetupgroupBox.Controls.Add(this.grLayoutForVertical1);
			this.LayoutSetupgroupBox.Controls.Add(this.RawUpDown);
			this.LayoutSetupgroupBox.Controls.Add(this.grLayoutForHorizontal1);
			this.LayoutSetupgroupBox.Controls.Add(this.GrupLayoutAttentionLabel);
			this.LayoutSetupgroupBox.Controls.Add(this.VerticalBtn);
			this.LayoutSetupgroupBox.Controls.Add(this.Patternlabel);
			this.LayoutSetupgroupBox.Controls.Add(this.HorizontalBtn);
			this.LayoutSetupgroupBox.Controls.Add(this.CellSplitExplainlabel);
			this.LayoutSetupgroupBox.Controls.Add(this.Rawlabel);
			this.LayoutSetupgroupBox.Controls.Add(this.Columnlabel);
			this.LayoutSetupgroupBox.Controls.Add(this.ColumnUpDown);
			this.LayoutSetupgroupBox.Controls.Add(this.CellRangeGRBox);
			this.LayoutSetupgroupBox.Controls.Add(this.cellRangeSelectCtrl);
			this.LayoutSetupgroupBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("LayoutSetupgroupBox.Dock")));
			this.LayoutSetupgroupBox.Enabled = ((bool)(resources.GetObject("LayoutSetupgroupBox.Enabled")));
			this.LayoutSetupgroupBox.Font = ((System.Drawing.Font)(resources.GetObject("LayoutSetupgroupBox.Font")));
			this.LayoutSetupgroupBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("LayoutSetupgroupBox.ImeMode")));
			this.LayoutSetupgroupBox.Location = ((System.Drawing.Point)(resources.GetObject("LayoutSetupgroupBox.Location")));
			this.LayoutSetupgroupBox.Name = "LayoutSetupgroupBox";
			this.LayoutSetupgroupBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("LayoutSetupgroupBox.RightToLeft")));
			this.LayoutSetupgroupBox.Size = ((System.Drawing.Size)(resources.GetObject("LayoutSetupgroupBox.Size")));
			this.LayoutSetupgroupBox.TabIndex = ((int)(resources.GetObject("LayoutSetupgroupBox.TabIndex")));
			this.LayoutSetupgroupBox.TabStop = false;
			this.LayoutSetupgroupBox.Text = resources.GetString("LayoutSetupgroupBox.Text");
			this.LayoutSetupgroupBox.Visible = ((bool)(resources.GetObject("LayoutSetupgroupBox.Visible")));
			// 
			// grLayoutForVertical1
			// 
			this.grLayoutForVertical1.AccessibleDescription = resources.GetString("grLayoutForVertical1.AccessibleDescription");
			this.grLayoutForVertical1.AccessibleName = resources.GetString("grLayoutForVertical1.AccessibleName");
			this.grLayoutForVertical1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grLayoutForVertical1.Anchor")));
			this.grLayoutForVertical1.AutoScroll = ((bool)(resources.GetObject("grLayoutForVertical1.AutoScroll")));
			this.grLayoutForVertical1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grLayoutForVertical1.AutoScrollMargin")));
			this.grLayoutForVertical1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grLayoutForVertical1.AutoScrollMinSize")));
			this.grLayoutForVertical1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grLayoutForVertical1.BackgroundImage")));
			this.grLayoutForVertical1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grLayoutForVertical1.Dock")));
			this.grLayoutForVertical1.Enabled = ((bool)(resources.GetObject("grLayoutForVertical1.Enabled")));
			this.grLayoutForVertical1.Font = ((System.Drawing.Font)(resources.GetObject("grLayoutForVertical1.Font")));
			this.grLayoutForVertical1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grLayoutForVertical1.ImeMode")));
			this.grLayoutForVertical1.Location = ((System.Drawing.Point)(resources.GetObject("grLayoutForVertical1.Location")));
			this.grLayoutForVertical1.Name = "grLayoutForVertical1";
			this.grLayoutForVertical1.Pattern = VeldaLor.OCXDefine.tagGroupSymbolLayoutEnum.TWO;
			this.grLayoutForVertical1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grLayoutForVertical1.RightToLeft")));
			this.grLayoutForVertical1.Size = ((System.Drawing.Size)(resources.GetObject("grLayoutForVertical1.Size")));
			this.grLayoutForVertical1.TabIndex = ((int)(resources.GetObject("grLayoutForVertical1.TabIndex")));
			this.grLayoutForVertical1.Visible = ((bool)(resources.GetObject("grLayoutForVertical1.Visible")));
			this.grLayoutForVertical1.GroupLayoutChange += new System.EventHandler(this.GroupLayoutChange);
			// 
			// RawUpDown
			// 
			this.RawUpDown.AccessibleDescription = resources.GetString("RawUpDown.AccessibleDescription");
			this.RawUpDown.AccessibleName = resources.GetString("RawUpDown.AccessibleName");
			this.RawUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("RawUpDown.Anchor")));
			this.RawUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("RawUpDown.Dock")));
			this.RawUpDown.Enabled = ((bool)(resources.GetObject("RawUpDown.Enabled")));
			this.RawUpDown.Font = ((System.Drawing.Font)(resources.GetObject("RawUpDown.Font")));
			this.RawUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("RawUpDown.ImeMode")));
			this.RawUpDown.Location = ((System.Drawing.Point)(resources.GetObject("RawUpDown.Location")));
			this.RawUpDown.Maximum = new System.Decimal(new int[] {
																	  1498,
																	  0,
																	  0,
																	  0});
			this.RawUpDown.Name = "RawUpDown";
			this.RawUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("RawUpDown.RightToLeft")));
			this.RawUpDown.Size = ((System.Drawing.Size)(resources.GetObject("RawUpDown.Size")));
			this.RawUpDown.TabIndex = ((int)(resources.GetObject("RawUpDown.TabIndex")));
			this.RawUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("RawUpDown.TextAlign")));
			this.RawUpDown.ThousandsSeparator = ((bool)(resources.GetObject("RawUpDown.ThousandsSeparator")));
			this.RawUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("RawUpDown.UpDownAlign")));
			this.RawUpDown.Visible = ((bool)(resources.GetObject("RawUpDown.Visible")));
			this.RawUpDown.ValueChanged += new System.EventHandler(this.CellSpace_ValueChanged);
			this.RawUpDown.Leave += new System.EventHandler(this.ColumnAndRowUpDown_Leave);
			// 
			// grLayoutForHorizontal1
			// 
			this.grLayoutForHorizontal1.AccessibleDescription = resources.GetString("grLayoutForHorizontal1.AccessibleDescription");
			this.grLayoutForHorizontal1.AccessibleName = resources.GetString("grLayoutForHorizontal1.AccessibleName");
			this.grLayoutForHorizontal1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grLayoutForHorizontal1.Anchor")));
			this.grLayoutForHorizontal1.AutoScroll = ((bool)(resources.GetObject("grLayoutForHorizontal1.AutoScroll")));
			this.grLayoutForHorizontal1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("grLayoutForHorizontal1.AutoScrollMargin")));
			this.grLayoutForHorizontal1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("grLayoutForHorizontal1.AutoScrollMinSize")));
			this.grLayoutForHorizontal1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grLayoutForHorizontal1.BackgroundImage")));
			this.grLayoutForHorizontal1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grLayoutForHorizontal1.Dock")));
			this.grLayoutForHorizontal1.Enabled = ((bool)(resources.GetObject("grLayoutForHorizontal1.Enabled")));
			this.grLayoutForHorizontal1.Font = ((System.Drawing.Font)(resources.GetObject("grLayoutForHorizontal1.Font")));
			this.grLayoutForHorizontal1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grLayoutForHorizontal1.ImeMode")));
			this.grLayoutForHorizontal1.Location = ((System.Drawing.Point)(resources.GetObject("grLayoutForHorizontal1.Location")));
			this.grLayoutForHorizontal1.Name = "grLayoutForHorizontal1";
			this.grLayoutForHorizontal1.Pattern = VeldaLor.OCXDefine.tagGroupSymbolLayoutEnum.TWO;
			this.grLayoutForHorizontal1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grLayoutForHorizontal1.RightToLeft")));
			this.grLayoutForHorizontal1.Size = ((System.Drawing.Size)(resources.GetObject("grLayoutForHorizontal1.Size")));
			this.grLayoutForHorizontal1.TabIndex = ((int)(resources.GetObject("grLayoutForHorizontal1.TabIndex")));
			this.grLayoutForHorizontal1.Visible = ((bool)(resources.GetObject("grLayoutForHorizontal1.Visible")));
			this.grLayoutForHorizontal1.GroupLayoutChange += new System.EventHandler(this.GroupLayoutChange);
			// 
			// GrupLayoutAttentionLabel
			// 
			this.GrupLayoutAttentionLabel.AccessibleDescription = resources.GetString("GrupLayoutAttentionLabel.AccessibleDescription");
			this.GrupLayoutAttentionLabel.AccessibleName = resources.GetString("GrupLayoutAttentionLabel.AccessibleName");
			this.GrupLayoutAttentionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("GrupLayoutAttentionLabel.Anchor")));
			this.GrupLayoutAttentionLabel.AutoSize = ((bool)(resources.GetObject("GrupLayoutAttentionLabel.AutoSize")));
			this.GrupLayoutAttentionLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("GrupLayoutAttentionLabel.Dock")));
			this.GrupLayoutAttentionLabel.Enabled = ((bool)(resources.GetObject("GrupLayoutAttentionLabel.Enabled")));
			this.GrupLayoutAttentionLabel.Font = ((System.Drawing.Font)(resources.GetObject("GrupLayoutAttentionLabel.Font")));
			this.GrupLayoutAttentionLabel.Image = ((System.Drawing.Image)(resources.GetObject("GrupLayoutAttentionLabel.Image")));
			this.GrupLayoutAttentionLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GrupLayoutAttentionLabel.ImageAlign")));
			this.GrupLayoutAttentionLabel.ImageIndex = ((int)(resources.GetObject("GrupLayoutAttentionLabel.ImageIndex")));
			this.GrupLayoutAttentionLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("GrupLayoutAttentionLabel.ImeMode")));
			this.GrupLayoutAttentionLabel.Location = ((System.Drawing.Point)(resources.GetObject("GrupLayoutAttentionLabel.Location")));
			this.GrupLayoutAttentionLabel.Name = "GrupLayoutAttentionLabel";
			this.GrupLayoutAttentionLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("GrupLayoutAttentionLabel.RightToLeft")));
			this.GrupLayoutAttentionLabel.Size = ((System.Drawing.Size)(resources.GetObject("GrupLayoutAttentionLabel.Size")));
			this.GrupLayoutAttentionLabel.TabIndex = ((int)(resources.GetObject("GrupLayoutAttentionLabel.TabIndex")));
			this.GrupLayoutAttentionLabel.Text = resources.GetString("GrupLayoutAttentionLabel.Text");
			this.GrupLayoutAttentionLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("GrupLayoutAttentionLabel.TextAlign")));
			this.GrupLayoutAttentionLabel.Visible = ((bool)(resources.GetObject("GrupLayoutAttentionLabel.Visible")));
			// 
			// VerticalBtn
			// 
			this.VerticalBtn.AccessibleDescription = resources.GetString("VerticalBtn.AccessibleDescription");
			this.VerticalBtn.AccessibleName = resources.GetString("VerticalBtn.AccessibleName");
			this.VerticalBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("VerticalBtn.Anchor")));
			this.VerticalBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("VerticalBtn.Appearance")));
			this.VerticalBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("VerticalBtn.BackgroundImage")));
			this.VerticalBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("VerticalBtn.CheckAlign")));
			this.VerticalBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("VerticalBtn.Dock")));
			this.VerticalBtn.Enabled = ((bool)(resources.GetObject("VerticalBtn.Enabled")));
			this.VerticalBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("VerticalBtn.FlatStyle")));
			this.VerticalBtn.Font = ((System.Drawing.Font)(resources.GetObject("VerticalBtn.Font")));
			this.VerticalBtn.Image = ((System.Drawing.Image)(resources.GetObject("VerticalBtn.Image")));
			this.VerticalBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("VerticalBtn.ImageAlign")));
			this.VerticalBtn.ImageIndex = ((int)(resources.GetObject("VerticalBtn.ImageIndex")));
			this.VerticalBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("VerticalBtn.ImeMode")));
			this.VerticalBtn.Location = ((System.Drawing.Point)(resources.GetObject("VerticalBtn.Location")));
			this.VerticalBtn.Name = "VerticalBtn";
			this.VerticalBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("VerticalBtn.RightToLeft")));
			this.VerticalBtn.Size = ((System.Drawing.Size)(resources.GetObject("VerticalBtn.Size")));
			this.VerticalBtn.TabIndex = ((int)(resources.GetObject("VerticalBtn.TabIndex")));
			this.VerticalBtn.Text = resources.GetString("VerticalBtn.Text");
			this.VerticalBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("VerticalBtn.TextAlign")));
			this.VerticalBtn.Visible = ((bool)(resources.GetObject("VerticalBtn.Visible")));
			this.VerticalBtn.Click += new System.EventHandler(this.PatternBtn_Click);
			this.VerticalBtn.Enter += new System.EventHandler(this.Pattern_Enter);
			// 
			// Patternlabel
			// 
			this.Patternlabel.AccessibleDescription = resources.GetString("Patternlabel.AccessibleDescription");
			this.Patternlabel.AccessibleName = resources.GetString("Patternlabel.AccessibleName");
			this.Patternlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Patternlabel.Anchor")));
			this.Patternlabel.AutoSize = ((bool)(resources.GetObject("Patternlabel.AutoSize")));
			this.Patternlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Patternlabel.Dock")));
			this.Patternlabel.Enabled = ((bool)(resources.GetObject("Patternlabel.Enabled")));
			this.Patternlabel.Font = ((System.Drawing.Font)(resources.GetObject("Patternlabel.Font")));
			this.Patternlabel.Image = ((System.Drawing.Image)(resources.GetObject("Patternlabel.Image")));
			this.Patternlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Patternlabel.ImageAlign")));
			this.Patternlabel.ImageIndex = ((int)(resources.GetObject("Patternlabel.ImageIndex")));
			this.Patternlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Patternlabel.ImeMode")));
			this.Patternlabel.Location = ((System.Drawing.Point)(resources.GetObject("Patternlabel.Location")));
			this.Patternlabel.Name = "Patternlabel";
			this.Patternlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Patternlabel.RightToLeft")));
			this.Patternlabel.Size = ((System.Drawing.Size)(resources.GetObject("Patternlabel.Size")));
			this.Patternlabel.TabIndex = ((int)(resources.GetObject("Patternlabel.TabIndex")));
			this.Patternlabel.Text = resources.GetString("Patternlabel.Text");
			this.Patternlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Patternlabel.TextAlign")));
			this.Patternlabel.Visible = ((bool)(resources.GetObject("Patternlabel.Visible")));
			// 
			// HorizontalBtn
			// 
			this.HorizontalBtn.AccessibleDescription = resources.GetString("HorizontalBtn.AccessibleDescription");
			this.HorizontalBtn.AccessibleName = resources.GetString("HorizontalBtn.AccessibleName");
			this.HorizontalBtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("HorizontalBtn.Anchor")));
			this.HorizontalBtn.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("HorizontalBtn.Appearance")));
			this.HorizontalBtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("HorizontalBtn.BackgroundImage")));
			this.HorizontalBtn.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HorizontalBtn.CheckAlign")));
			this.HorizontalBtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("HorizontalBtn.Dock")));
			this.HorizontalBtn.Enabled = ((bool)(resources.GetObject("HorizontalBtn.Enabled")));
			this.HorizontalBtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("HorizontalBtn.FlatStyle")));
			this.HorizontalBtn.Font = ((System.Drawing.Font)(resources.GetObject("HorizontalBtn.Font")));
			this.HorizontalBtn.Image = ((System.Drawing.Image)(resources.GetObject("HorizontalBtn.Image")));
			this.HorizontalBtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HorizontalBtn.ImageAlign")));
			this.HorizontalBtn.ImageIndex = ((int)(resources.GetObject("HorizontalBtn.ImageIndex")));
			this.HorizontalBtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("HorizontalBtn.ImeMode")));
			this.HorizontalBtn.Location = ((System.Drawing.Point)(resources.GetObject("HorizontalBtn.Location")));
			this.HorizontalBtn.Name = "HorizontalBtn";
			this.HorizontalBtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("HorizontalBtn.RightToLeft")));
			this.HorizontalBtn.Size = ((System.Drawing.Size)(resources.GetObject("HorizontalBtn.Size")));
			this.HorizontalBtn.TabIndex = ((int)(resources.GetObject("HorizontalBtn.TabIndex")));
			this.HorizontalBtn.Text = resources.GetString("HorizontalBtn.Text");
			this.HorizontalBtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("HorizontalBtn.TextAlign")));
			this.HorizontalBtn.Visible = ((bool)(resources.GetObject("HorizontalBtn.Visible")));
			this.HorizontalBtn.Click += new System.EventHandler(this.PatternBtn_Click);
			this.HorizontalBtn.Enter += new System.EventHandler(this.Pattern_Enter);
			// 
			// CellSplitExplainlabel
			// 
			this.CellSplitExplainlabel.AccessibleDescription = resources.GetString("CellSplitExplainlabel.AccessibleDescription");
			this.CellSplitExplainlabel.AccessibleName = resources.GetString("CellSplitExplainlabel.AccessibleName");
			this.CellSplitExplainlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellSplitExplainlabel.Anchor")));
			this.CellSplitExplainlabel.AutoSize = ((bool)(resources.GetObject("CellSplitExplainlabel.AutoSize")));
			this.CellSplitExplainlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellSplitExplainlabel.Dock")));
			this.CellSplitExplainlabel.Enabled = ((bool)(resources.GetObject("CellSplitExplainlabel.Enabled")));
			this.CellSplitExplainlabel.Font = ((System.Drawing.Font)(resources.GetObject("CellSplitExplainlabel.Font")));
			this.CellSplitExplainlabel.Image = ((System.Drawing.Image)(resources.GetObject("CellSplitExplainlabel.Image")));
			this.CellSplitExplainlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellSplitExplainlabel.ImageAlign")));
			this.CellSplitExplainlabel.ImageIndex = ((int)(resources.GetObject("CellSplitExplainlabel.ImageIndex")));
			this.CellSplitExplainlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellSplitExplainlabel.ImeMode")));
			this.CellSplitExplainlabel.Location = ((System.Drawing.Point)(resources.GetObject("CellSplitExplainlabel.Location")));
			this.CellSplitExplainlabel.Name = "CellSplitExplainlabel";
			this.CellSplitExplainlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellSplitExplainlabel.RightToLeft")));
			this.CellSplitExplainlabel.Size = ((System.Drawing.Size)(resources.GetObject("CellSplitExplainlabel.Size")));
			this.CellSplitExplainlabel.TabIndex = ((int)(resources.GetObject("CellSplitExplainlabel.TabIndex")));
			this.CellSplitExplainlabel.Text = resources.GetString("CellSplitExplainlabel.Text");
			this.CellSplitExplainlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("CellSplitExplainlabel.TextAlign")));
			this.CellSplitExplainlabel.Visible = ((bool)(resources.GetObject("CellSplitExplainlabel.Visible")));
			// 
			// Rawlabel
			// 
			this.Rawlabel.AccessibleDescription = resources.GetString("Rawlabel.AccessibleDescription");
			this.Rawlabel.AccessibleName = resources.GetString("Rawlabel.AccessibleName");
			this.Rawlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Rawlabel.Anchor")));
			this.Rawlabel.AutoSize = ((bool)(resources.GetObject("Rawlabel.AutoSize")));
			this.Rawlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Rawlabel.Dock")));
			this.Rawlabel.Enabled = ((bool)(resources.GetObject("Rawlabel.Enabled")));
			this.Rawlabel.Font = ((System.Drawing.Font)(resources.GetObject("Rawlabel.Font")));
			this.Rawlabel.Image = ((System.Drawing.Image)(resources.GetObject("Rawlabel.Image")));
			this.Rawlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Rawlabel.ImageAlign")));
			this.Rawlabel.ImageIndex = ((int)(resources.GetObject("Rawlabel.ImageIndex")));
			this.Rawlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Rawlabel.ImeMode")));
			this.Rawlabel.Location = ((System.Drawing.Point)(resources.GetObject("Rawlabel.Location")));
			this.Rawlabel.Name = "Rawlabel";
			this.Rawlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Rawlabel.RightToLeft")));
			this.Rawlabel.Size = ((System.Drawing.Size)(resources.GetObject("Rawlabel.Size")));
			this.Rawlabel.TabIndex = ((int)(resources.GetObject("Rawlabel.TabIndex")));
			this.Rawlabel.Text = resources.GetString("Rawlabel.Text");
			this.Rawlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Rawlabel.TextAlign")));
			this.Rawlabel.Visible = ((bool)(resources.GetObject("Rawlabel.Visible")));
			// 
			// Columnlabel
			// 
			this.Columnlabel.AccessibleDescription = resources.GetString("Columnlabel.AccessibleDescription");
			this.Columnlabel.AccessibleName = resources.GetString("Columnlabel.AccessibleName");
			this.Columnlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Columnlabel.Anchor")));
			this.Columnlabel.AutoSize = ((bool)(resources.GetObject("Columnlabel.AutoSize")));
			this.Columnlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Columnlabel.Dock")));
			this.Columnlabel.Enabled = ((bool)(resources.GetObject("Columnlabel.Enabled")));
			this.Columnlabel.Font = ((System.Drawing.Font)(resources.GetObject("Columnlabel.Font")));
			this.Columnlabel.Image = ((System.Drawing.Image)(resources.GetObject("Columnlabel.Image")));
			this.Columnlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Columnlabel.ImageAlign")));
			this.Columnlabel.ImageIndex = ((int)(resources.GetObject("Columnlabel.ImageIndex")));
			this.Columnlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Columnlabel.ImeMode")));
			this.Columnlabel.Location = ((System.Drawing.Point)(resources.GetObject("Columnlabel.Location")));
			this.Columnlabel.Name = "Columnlabel";
			this.Columnlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Columnlabel.RightToLeft")));
			this.Columnlabel.Size = ((System.Drawing.Size)(resources.GetObject("Columnlabel.Size")));
			this.Columnlabel.TabIndex = ((int)(resources.GetObject("Columnlabel.TabIndex")));
			this.Columnlabel.Text = resources.GetString("Columnlabel.Text");
			this.Columnlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Columnlabel.TextAlign")));
			this.Columnlabel.Visible = ((bool)(resources.GetObject("Columnlabel.Visible")));
			// 
			// ColumnUpDown
			// 
			this.ColumnUpDown.AccessibleDescription = resources.GetString("ColumnUpDown.AccessibleDescription");
			this.ColumnUpDown.AccessibleName = resources.GetString("ColumnUpDown.AccessibleName");
			this.ColumnUpDown.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ColumnUpDown.Anchor")));
			this.ColumnUpDown.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ColumnUpDown.Dock")));
			this.ColumnUpDown.Enabled = ((bool)(resources.GetObject("ColumnUpDown.Enabled")));
			this.ColumnUpDown.Font = ((System.Drawing.Font)(resources.GetObject("ColumnUpDown.Font")));
			this.ColumnUpDown.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ColumnUpDown.ImeMode")));
			this.ColumnUpDown.Location = ((System.Drawing.Point)(resources.GetObject("ColumnUpDown.Location")));
			this.ColumnUpDown.Maximum = new System.Decimal(new int[] {
																		 253,
																		 0,
																		 0,
																		 0});
			this.ColumnUpDown.Name = "ColumnUpDown";
			this.ColumnUpDown.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ColumnUpDown.RightToLeft")));
			this.ColumnUpDown.Size = ((System.Drawing.Size)(resources.GetObject("ColumnUpDown.Size")));
			this.ColumnUpDown.TabIndex = ((int)(resources.GetObject("ColumnUpDown.TabIndex")));
			this.ColumnUpDown.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ColumnUpDown.TextAlign")));
			this.ColumnUpDown.ThousandsSeparator = ((bool)(resources.GetObject("ColumnUpDown.ThousandsSeparator")));
			this.ColumnUpDown.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("ColumnUpDown.UpDownAlign")));
			this.ColumnUpDown.Visible = ((bool)(resources.GetObject("ColumnUpDown.Visible")));
			this.ColumnUpDown.ValueChanged += new System.EventHandler(this.CellSpace_ValueChanged);
			this.ColumnUpDown.Leave += new System.EventHandler(this.ColumnAndRowUpDown_Leave);
			// 
			// CellRangeGRBox
			// 
			this.CellRangeGRBox.AccessibleDescription = resources.GetString("CellRangeGRBox.AccessibleDescription");
			this.CellRangeGRBox.AccessibleName = resources.GetString("CellRangeGRBox.AccessibleName");
			this.CellRangeGRBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("CellRangeGRBox.Anchor")));
			this.CellRangeGRBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("CellRangeGRBox.BackgroundImage")));
			this.CellRangeGRBox.Controls.Add(this.SampleImgLabel);
			this.CellRangeGRBox.Controls.Add(this.SampleImgExpalinLabel);
			this.CellRangeGRBox.Controls.Add(this.znArrowLabel1);
			this.CellRangeGRBox.Controls.Add(this.SampleViewlabel);
			this.CellRangeGRBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("CellRangeGRBox.Dock")));
			this.CellRangeGRBox.Enabled = ((bool)(resources.GetObject("CellRangeGRBox.Enabled")));
			this.CellRangeGRBox.Font = ((System.Drawing.Font)(resources.GetObject("CellRangeGRBox.Font")));
			this.CellRangeGRBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("CellRangeGRBox.ImeMode")));
			this.CellRangeGRBox.Location = ((System.Drawing.Point)(resources.GetObject("CellRangeGRBox.Location")));
			this.CellRangeGRBox.Name = "CellRangeGRBox";
			this.CellRangeGRBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("CellRangeGRBox.RightToLeft")));
			this.CellRangeGRBox.Size = ((System.Drawing.Size)(resources.GetObject("CellRangeGRBox.Size")));
			this.CellRangeGRBox.TabIndex = ((int)(resources.GetObject("CellRangeGRBox.TabIndex")));
			this.CellRangeGRBox.TabStop = false;
			this.CellRangeGRBox.Text = resources.GetString("CellRangeGRBox.Text");
			this.CellRangeGRBox.Visible = ((bool)(resources.GetObject("CellRangeGRBox.Visible")));
			// 
			// SampleImgLabel
			// 
			this.SampleImgLabel.AccessibleDescription = resources.GetString("SampleImgLabel.AccessibleDescription");
			this.SampleImgLabel.AccessibleName = resources.GetString("SampleImgLabel.AccessibleName");
			this.SampleImgLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleImgLabel.Anchor")));
			this.SampleImgLabel.AutoSize = ((bool)(resources.GetObject("SampleImgLabel.AutoSize")));
			this.SampleImgLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleImgLabel.Dock")));
			this.SampleImgLabel.Enabled = ((bool)(resources.GetObject("SampleImgLabel.Enabled")));
			this.SampleImgLabel.Font = ((System.Drawing.Font)(resources.GetObject("SampleImgLabel.Font")));
			this.SampleImgLabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleImgLabel.Image")));
			this.SampleImgLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgLabel.ImageAlign")));
			this.SampleImgLabel.ImageIndex = ((int)(resources.GetObject("SampleImgLabel.ImageIndex")));
			this.SampleImgLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleImgLabel.ImeMode")));
			this.SampleImgLabel.Location = ((System.Drawing.Point)(resources.GetObject("SampleImgLabel.Location")));
			this.SampleImgLabel.Name = "SampleImgLabel";
			this.SampleImgLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleImgLabel.RightToLeft")));
			this.SampleImgLabel.Size = ((System.Drawing.Size)(resources.GetObject("SampleImgLabel.Size")));
			this.SampleImgLabel.TabIndex = ((int)(resources.GetObject("SampleImgLabel.TabIndex")));
			this.SampleImgLabel.Text = resources.GetString("SampleImgLabel.Text");
			this.SampleImgLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgLabel.TextAlign")));
			this.SampleImgLabel.Visible = ((bool)(resources.GetObject("SampleImgLabel.Visible")));
			// 
			// SampleImgExpalinLabel
			// 
			this.SampleImgExpalinLabel.AccessibleDescription = resources.GetString("SampleImgExpalinLabel.AccessibleDescription");
			this.SampleImgExpalinLabel.AccessibleName = resources.GetString("SampleImgExpalinLabel.AccessibleName");
			this.SampleImgExpalinLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleImgExpalinLabel.Anchor")));
			this.SampleImgExpalinLabel.AutoSize = ((bool)(resources.GetObject("SampleImgExpalinLabel.AutoSize")));
			this.SampleImgExpalinLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleImgExpalinLabel.Dock")));
			this.SampleImgExpalinLabel.Enabled = ((bool)(resources.GetObject("SampleImgExpalinLabel.Enabled")));
			this.SampleImgExpalinLabel.Font = ((System.Drawing.Font)(resources.GetObject("SampleImgExpalinLabel.Font")));
			this.SampleImgExpalinLabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleImgExpalinLabel.Image")));
			this.SampleImgExpalinLabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgExpalinLabel.ImageAlign")));
			this.SampleImgExpalinLabel.ImageIndex = ((int)(resources.GetObject("SampleImgExpalinLabel.ImageIndex")));
			this.SampleImgExpalinLabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleImgExpalinLabel.ImeMode")));
			this.SampleImgExpalinLabel.Location = ((System.Drawing.Point)(resources.GetObject("SampleImgExpalinLabel.Location")));
			this.SampleImgExpalinLabel.Name = "SampleImgExpalinLabel";
			this.SampleImgExpalinLabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleImgExpalinLabel.RightToLeft")));
			this.SampleImgExpalinLabel.Size = ((System.Drawing.Size)(resources.GetObject("SampleImgExpalinLabel.Size")));
			this.SampleImgExpalinLabel.TabIndex = ((int)(resources.GetObject("SampleImgExpalinLabel.TabIndex")));
			this.SampleImgExpalinLabel.Text = resources.GetString("SampleImgExpalinLabel.Text");
			this.SampleImgExpalinLabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleImgExpalinLabel.TextAlign")));
			this.SampleImgExpalinLabel.Visible = ((bool)(resources.GetObject("SampleImgExpalinLabel.Visible")));
			// 
			// znArrowLabel1
			// 
			this.znArrowLabel1.AccessibleDescription = resources.GetString("znArrowLabel1.AccessibleDescription");
			this.znArrowLabel1.AccessibleName = resources.GetString("znArrowLabel1.AccessibleName");
			this.znArrowLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("znArrowLabel1.Anchor")));
			this.znArrowLabel1.ArrowRateOfCtrl = 20;
			this.znArrowLabel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(255)));
			this.znArrowLabel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("znArrowLabel1.BackgroundImage")));
			this.znArrowLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("znArrowLabel1.Dock")));
			this.znArrowLabel1.Enabled = ((bool)(resources.GetObject("znArrowLabel1.Enabled")));
			this.znArrowLabel1.Font = ((System.Drawing.Font)(resources.GetObject("znArrowLabel1.Font")));
			this.znArrowLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("znArrowLabel1.ImeMode")));
			this.znArrowLabel1.Location = ((System.Drawing.Point)(resources.GetObject("znArrowLabel1.Location")));
			this.znArrowLabel1.Name = "znArrowLabel1";
			this.znArrowLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("znArrowLabel1.RightToLeft")));
			this.znArrowLabel1.Size = ((System.Drawing.Size)(resources.GetObject("znArrowLabel1.Size")));
			this.znArrowLabel1.TabIndex = ((int)(resources.GetObject("znArrowLabel1.TabIndex")));
			this.znArrowLabel1.Text = resources.GetString("znArrowLabel1.Text");
			this.znArrowLabel1.Visible = ((bool)(resources.GetObject("znArrowLabel1.Visible")));
			this.znArrowLabel1.ZNType = 0;
			// 
			// SampleViewlabel
			// 
			this.SampleViewlabel.AccessibleDescription = resources.GetString("SampleViewlabel.AccessibleDescription");
			this.SampleViewlabel.AccessibleName = resources.GetString("SampleViewlabel.AccessibleName");
			this.SampleViewlabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("SampleViewlabel.Anchor")));
			this.SampleViewlabel.AutoSize = ((bool)(resources.GetObject("SampleViewlabel.AutoSize")));
			this.SampleViewlabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.SampleViewlabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("SampleViewlabel.Dock")));
			this.SampleViewlabel.Enabled = ((bool)(resources.GetObject("SampleViewlabel.Enabled")));
			this.SampleViewlabel.Font = ((System.Drawing.Font)(resources.GetObject("SampleViewlabel.Font")));
			this.SampleViewlabel.Image = ((System.Drawing.Image)(resources.GetObject("SampleViewlabel.Image")));
			this.SampleViewlabel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleViewlabel.ImageAlign")));
			this.SampleViewlabel.ImageIndex = ((int)(resources.GetObject("SampleViewlabel.ImageIndex")));
			this.SampleViewlabel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("SampleViewlabel.ImeMode")));
			this.SampleViewlabel.Location = ((System.Drawing.Point)(resources.GetObject("SampleViewlabel.Location")));
			this.SampleViewlabel.Name = "SampleViewlabel";
			this.SampleViewlabel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("SampleViewlabel.RightToLeft")));
			this.SampleViewlabel.Size = ((System.Drawing.Size)(resources.GetObject("SampleViewlabel.Size")));
			this.SampleViewlabel.TabIndex = ((int)(resources.GetObject("SampleViewlabel.TabIndex")));
			this.SampleViewlabel.Text = resources.GetString("SampleViewlabel.Text");
			this.SampleViewlabel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("SampleViewlabel.TextAlign")));
			this.SampleViewlabel.Visible = ((bool)(resources.GetObject("SampleViewlabel.Visible")));
			// 
			// cellRangeSelectCtrl
			// 
			this.cellRangeSelectCtrl.AccessibleDescription = resources.GetString("cellRangeSelectCtrl.AccessibleDescription");
			this.cellRangeSelectCtrl.AccessibleName = resources.GetString("cellRangeSelectCtrl.AccessibleName");
			this.cellRangeSelectCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cellRangeSelectCtrl.Anchor")));
			this.cellRangeSelectCtrl.AutoScroll = ((bool)(resources.GetObject("cellRangeSelectCtrl.AutoScroll")));
			this.cellRangeSelectCtrl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("cellRangeSelectCtrl.AutoScrollMargin")));
			this.cellRangeSelectCtrl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("cellRangeSelectCtrl.AutoScrollMinSize")));
			this.cellRangeSelectCtrl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cellRangeSelectCtrl.BackgroundImage")));
			this.cellRangeSelectCtrl.DataKey = null;
			this.cellRangeSelectCtrl.DialogCloseWhenCellSelecting = true;
			this.cellRangeSelectCtrl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cellRangeSelectCtrl.Dock")));
			this.cellRangeSelectCtrl.Enabled = ((bool)(resources.GetObject("cellRangeSelectCtrl.Enabled")));
			this.cellRangeSelectCtrl.Font = ((System.Drawing.Font)(resources.GetObject("cellRangeSelectCtrl.Font")));
			this.cellRangeSelectCtrl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cellRangeSelectCtrl.ImeMode")));
			this.cellRangeSelectCtrl.IsStaticTitleText = false;
			this.cellRangeSelectCtrl.Location = ((System.Drawing.Point)(resources.GetObject("cellRangeSelectCtrl.Location")));
			this.cellRangeSelectCtrl.Name = "cellRangeSelectCtrl";
			this.cellRangeSelectCtrl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cellRangeSelectCtrl.RightToLeft")));
			this.cellRangeSelectCtrl.Size = ((System.Drawing.Size)(resources.GetObject("cellRangeSelectCtrl.Size")));
			this.cellRangeSelectCtrl.TabIndex = ((int)(resources.GetObject("cellRangeSelectCtrl.TabIndex")));
			this.cellRangeSelectCtrl.TitleBackColor = System.Drawing.SystemColors.Control;
			this.cellRangeSelectCtrl.TitleColor = System.Drawing.SystemColors.ControlText;
			this.cellRangeSelectCtrl.TitleText = "";
			this.cellRangeSelectCtrl.Visible = ((bool)(resources.GetObject("cellRangeSelectCtrl.Visible")));
			// 
			// InvokeCondSetup
			// 
			this.InvokeCondSetup.AccessibleDescription = resources.GetString("InvokeCondSetup.AccessibleDescription");
			this.InvokeCondSetup.AccessibleName = resources.GetString("InvokeCondSetup.AccessibleName");
			this.InvokeCondSetup.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("InvokeCondSetup.Anchor")));
			this.InvokeCondSetup.AutoScroll = ((bool)(resources.GetObject("InvokeCondSetup.AutoScroll")));
			this.InvokeCondSetup.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("InvokeCondSetup.AutoScrollMargin")));
			this.InvokeCondSetup.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("InvokeCondSetup.AutoScrollMinSize")));
			this.InvokeCondSetup.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("InvokeCondSetup.BackgroundImage")));
			this.InvokeCondSetup.Controls.Add(this.triggerSetupCtrl1);
			this.InvokeCondSetup.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("InvokeCondSetup.Dock")));
			this.InvokeCondSetup.Enabled = ((bool)(resources.GetObject("InvokeCondSetup.Enabled")));
			this.InvokeCondSetup.Font = ((System.Drawing.Font)(resources.GetObject("InvokeCondSetup.Font")));
			this.InvokeCondSetup.ImageIndex = ((int)(resources.GetObject("InvokeCondSetup.ImageIndex")));
			this.InvokeCondSetup.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("InvokeCondSetup.ImeMode")));
			this.InvokeCondSetup.Location = ((System.Drawing.Point)(resources.GetObject("InvokeCondSetup.Location")));
			this.InvokeCondSetup.Name = "InvokeCondSetup";
			this.InvokeCondSetup.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("InvokeCondSetup.RightToLeft")));
			this.InvokeCondSetup.Size = ((System.Drawing.Size)(resources.GetObject("InvokeCondSetup.Size")));
			this.InvokeCondSetup.TabIndex = ((int)(resources.GetObject("InvokeCondSetup.TabIndex")));
			this.InvokeCondSetup.Text = resources.GetString("InvokeCondSetup.Text");
			this.InvokeCondSetup.ToolTipText = resources.GetString("InvokeCondSetup.ToolTipText");
			this.InvokeCondSetup.Visible = ((bool)(resources.GetObject("InvokeCondSetup.Visible")));
			// 
			// triggerSetupCtrl1
			// 
			this.triggerSetupCtrl1.AccessibleDescription = resources.GetString("triggerSetupCtrl1.AccessibleDescription");
			this.triggerSetupCtrl1.AccessibleName = resources.GetString("triggerSetupCtrl1.AccessibleName");
			this.triggerSetupCtrl1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("triggerSetupCtrl1.Anchor")));
			this.triggerSetupCtrl1.AutoScroll = ((bool)(resources.GetObject("triggerSetupCtrl1.AutoScroll")));
			this.triggerSetupCtrl1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrl1.AutoScrollMargin")));
			this.triggerSetupCtrl1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrl1.AutoScrollMinSize")));
			this.triggerSetupCtrl1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("triggerSetupCtrl1.BackgroundImage")));
			this.triggerSetupCtrl1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("triggerSetupCtrl1.Dock")));
			this.triggerSetupCtrl1.Enabled = ((bool)(resources.GetObject("triggerSetupCtrl1.Enabled")));
			this.triggerSetupCtrl1.Font = ((System.Drawing.Font)(resources.GetObject("triggerSetupCtrl1.Font")));
			this.triggerSetupCtrl1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("triggerSetupCtrl1.ImeMode")));
			this.triggerSetupCtrl1.Location = ((System.Drawing.Point)(resources.GetObject("triggerSetupCtrl1.Location")));
			this.triggerSetupCtrl1.Name = "triggerSetupCtrl1";
			this.triggerSetupCtrl1.PrimaryFunctionText = "";
			this.triggerSetupCtrl1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("triggerSetupCtrl1.RightToLeft")));
			this.triggerSetupCtrl1.SecondlyFunctionText = "";
			this.triggerSetupCtrl1.Size = ((System.Drawing.Size)(resources.GetObject("triggerSetupCtrl1.Size")));
			this.triggerSetupCtrl1.TabIndex = ((int)(resources.GetObject("triggerSetupCtrl1.TabIndex")));
			this.triggerSetupCtrl1.Visible = ((bool)(resources.GetObject("triggerSetupCtrl1.Visible")));
			this.triggerSetupCtrl1.NewButton_Click += new VeldaLor.Dialog.Controls.TriggerEditEventHandler(this.CloseDialogForCreateNewBtn);
			// 
			// PDeviceMonitor
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScale = false;
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.tabControl1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "PDeviceMonitor";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.TopMost = true;
			this.Load += new System.EventHandler(this.PDeviceMonitor_Load);
			this.Controls.SetChildIndex(this.button_OK, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.tabControl1, 0);
			this.tabControl1.ResumeLayout(false);
			this.FuncSetup.ResumeLayout(false);
			this.LayoutSetupgroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.RawUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ColumnUpDown)).EndInit();
			this.CellRangeGRBox.ResumeLayout(false);
			this.InvokeCondSetup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// 画面の言語表示
		/// </summary>
		public void InitializeString()
		{
			// ダイアログタイトル
			this.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.DeviceMonitor" );

			// レイアウト設定
			LayoutSetupgroupBox.Text = RemoteStringManager.GetString("VeldaLor.Dialog.LayoutSetup");

			// Every text comes from RemoteStringManager by key, which replaces the designer
			// resource text.
			FuncSetup.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.FucnSetup" );

			// This sets the title of the invoke-condition page.
			InvokeCondSetup.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.InvokeCondSetup" );

			// グループ定義方法の選択
			Patternlabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.Patern" );

			// グループシンボルの配置方法についての説明
			GrupLayoutAttentionLabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.GRLayoutAttenstion" );

			// セル間隔指定の説明
			CellSplitExplainlabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.CellSplitExplain" );

			//縦間隔
			Rawlabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.Raw" );

			//横間隔
			Columnlabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.Column" );

			// グループ定義方法の選択
			AliaschkBox.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.AliasUse" );

			// サンプルビュー
			SampleImgLabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.SampleViewTitle" );
			// This sets the text that explains the sample view.
			SampleImgExpalinLabel.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.SampleViewExplain" );

			//セルクリア
			CellClearChkBox.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.CellClear" );

			// 取り込み対象先
			cellRangeSelectCtrl.TitleText = RemoteStringManager.GetString( "VeldaLor.Dialog.Controls.CellIndication" );
			// 取り込み対象先の位置子ボタン起動条件
			triggerSetupCtrl1.PrimaryFunctionText = RemoteStringManager.GetString( "VeldaLor.Dialog.ReadTrigger" );
			// The primary trigger text is for reading and the secondary one is for writing.
			triggerSetupCtrl1.SecondlyFunctionText = RemoteStringManager.GetString( "VeldaLor.Dialog.WriteTrigger" );
			// Uses the same key as TitleText above.
			cellRangeSelectCtrl.Text = RemoteStringManager.GetString( "VeldaLor.Dialog.Controls.CellIndication" );
			// Called last, so the trigger control sets its own inner texts after its two function
			// texts are assigned.
			triggerSetupCtrl1.InitializeString();
		}

		/// <summary>
		/// 初期化を行う
		/// </summary>
		public void InitializeControls()
		{
			// データ受け渡しキーの紐づけ
			cellRangeSelectCtrl.DataKey              = IOCXBasic.AreaCellRanage;

			// 位置表示の矢印のを最前面へ
			SampleViewlabel.Controls.Add( znArrowLabel1 );
			// 位置を設定画像に対応させるため差分値をセットする。
			znArrowLabel1.Top  = znArrowLabel1.Top -SampleViewlabel.Top;
			// After reparenting, the location is relative to the label, so the label's location is
			// subtracted, for example an arrow at (120, 80) with the label at (100, 50) moves to
			// (20, 30).
			znArrowLabel1.Left = znArrowLabel1.Left-SampleViewlabel.Left;

			// Subscribed after InitializeComponent so the alias text refreshes whenever the cell
			// picker closes.
			AliaschkBox.OnSelectxlscellClose += new OnSelectxlscellCloseEvent(AliaschkBox_OnSelectxlscellClose);

			//取込対象先の位置子ボタン起動条件の初期化
			triggerSetupCtrl1.InitializeControls();
			// The owner is set after the trigger control has set up its own controls.
			triggerSetupCtrl1.SetOwner(this);

			// 編集画面のタイトル文字列セット
			triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionOperation = "Read";
			// The primary grid is set to read and the secondary grid to write, and both get the
			// same action type.
			triggerSetupCtrl1.triggerSetupGridCtrlPrimary.ActionType      = "OS";
			// The secondary grid gets the same action type as the primary one.
			triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionOperation= "Write";
			// The trigger grids' settings are complete after this line.
			triggerSetupCtrl1.triggerSetupGridCtrlSecondly.ActionType     = "OS";

			// ノード名追加のチェックボックスを非表示にする
			deviceSetupCtrl.IsShowAddNodeNameChkBox = false;
			// Marks the device control as used by the device monitor, with the node-name checkbox
			// hidden.
			deviceSetupCtrl.FuncKind = tagFunctionKindEnum.DeviceMonitor;

		}

		/// <summary>
		/// Has an empty body, so no data bindings are set up.
		/// </summary>
		public void InitializeDataBindings()
		{
		}

		/// <summary>
		/// ColumnAndRowUpDown_Leave
		/// </summary>
		private void ColumnAndRowUpDown_Leave(object sender, System.EventArgs e)
		{
			// The "as" cast gives null for any other sender, and the next line would then throw
			// NullReferenceException; both spacing controls share this handler.
			System.Windows.Forms.NumericUpDown ctrl = sender as System.Windows.Forms.NumericUpDown;

			// Validated イベントの発生を促すため、値を再セットする
			ctrl.Value = ctrl.Value;
		}

		/// <summary>
		/// RadioButton Enter Event
		/// </summary>
		private void Pattern_Enter(object sender, EventArgs e)
		{
			// Enter fires before Click when the user picks a radio button that is not yet checked,
			// so Checked is still false here and the flag marks a real change of pattern.
			RadioButton ctrl = (RadioButton)sender;

			//Patternが変更される場合
			if( !ctrl.Checked )
			{
				//フラグをたてる：Click(選択前)⇒Enter(選択)
				//⇒変更後処理(ダイアログの表示処理)⇒Click(選択後)
				m_bPatternChange = true;
			}
		}
	}
}
