/*
 * A base dialog form that keeps two parameter tables: the one handed in through SetParameter, and
 * a response table that is filled as the dialog closes and handed back by GetResponseParameter.
 * Each close path calls ReturnParameterSetUp and then records a DIALOG_RTN code. The OK path asks
 * a derived class to write its control values with SaveDataToParameterTable. Cancel paths replace
 * the response table with a clone of the received one. A private flag set together with the return
 * code lets the Closing handler tell button closes from other closes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Collections;
using System.Resources;
using System.Runtime.InteropServices;
using VeldaLor.Util;
using VeldaLor.CommonIF;
using VeldaLor.UtilStr;
using VeldaLor.Interface;

namespace VeldaLor
{
	public class RBasicForm : Form ,
								ICellRangeCtrl,
								IDialogState,
								IVeldaLorDialogDataExchange
	{
		/// <summary>
		/// Set by SetDialogRetrun and read only by the Closing handler, which then skips recording
		/// Cancel. It is private and nothing here clears it, so once set it stays true for the life
		/// of the form.
		/// </summary>
		bool m_bIsSetReturnParam = false;
		/// <summary>
		/// Passed as uCount to FlashWindowEx when the form loads.
		/// </summary>
		const int MAXFLASHCOUNT = 65535;

		/// <summary>
		/// Received table: its data_table is the Hashtable given to SetParameter. It supplies the
		/// dialog class name and the initial cell ranges, and Cancel paths clone it.
		/// </summary>
		protected ParameterTable paramter_table = new ParameterTable();
		/// <summary>
		/// Filled while the dialog closes and returned by GetResponseParameter. Cancel paths
		/// replace this object with a clone, so a reference taken earlier may no longer be the
		/// table that is returned.
		/// </summary>
		protected ParameterTable response_table = new ParameterTable();

		// ボタンの定義は継承先でShow()が呼ばれる前に定義すること
		protected int ActivePageIndex = 0;
		protected System.Windows.Forms.Button button_OK;
		protected System.Windows.Forms.Button button_Cancel;

		protected string ActivePageCtrlName			= null;

		private System.ComponentModel.Container components = null;

		//RUOCXObjectから、呼ばれる
		//①終了時のReturnのTableに、ソケットのNameを設定
		//②ICBProxyStubのCloseDialogからListenerのRecievemassage()へ「ユーザーから操作あり」を通知
		protected void ReturnParameterSetUp()
		{
			// Runs before any close path reads control values, so the OK path's
			// SaveDataToParameterTable sees numbers that were typed but not yet committed.
			CommitTypedNumbers(this.Controls);
			// The dialog class name is copied from the received table into the response table. A
			// missing key reads as null from the Hashtable, and that null is added as it is.
			object socket_object_name = paramter_table.data_table[ICBProxyStub.DialogClassName];
			response_table.AddParameter(ICBProxyStub.DialogClassName, socket_object_name);
		}
		/// <summary>
		/// A number typed into a spin box becomes its Value here, before the dialog's values are
		/// read, as it does on Windows when the box loses the focus. Mono's box takes the first
		/// edit after its text was set to the same text again for its own and keeps the old
		/// Value; the text is range-checked the way the box does it.
		/// </summary>
		private static void CommitTypedNumbers(Control.ControlCollection controls)
		{
			// Recurses into each child's Controls, so spin boxes inside panels, group boxes or tab
			// pages are reached as well.
			foreach(Control ctl in controls)
			{
				NumericUpDown upDown = ctl as NumericUpDown;
				decimal typed;
				// Read-only boxes are skipped. Text that does not parse as a decimal in the
				// current culture, such as empty text, leaves Value as it was.
				if(upDown != null && !upDown.ReadOnly && decimal.TryParse(upDown.Text, out typed))
				{
					// Clamps to the box's range. With Minimum 0 and Maximum 100, a typed 250
					// becomes 100 and a typed -5 becomes 0.
					upDown.Value = Math.Max(upDown.Minimum, Math.Min(upDown.Maximum, typed));
				}
				CommitTypedNumbers(ctl.Controls);
			}
		}
		/// <summary>
		/// Stores the code in the response table that is current at the time of the call. The OK
		/// failure path calls this a second time to switch the code to CANCEL.
		/// </summary>
		protected void SetDialogRetrun(int dialong_rtn)
		{
			response_table.AddParameter(ICBProxyStub.DialogRtn, dialong_rtn);
			m_bIsSetReturnParam = true;
		}

		public DIALOG_RTN GetDialogReturn()
		{
			return (DIALOG_RTN)this.response_table.GetSystemInt32(ICBProxyStub.DialogRtn);
		}

		//==============================================================================================
		//RBasicForm
		//	Default form for RDB_Remote
		//Arguments
		//	none
		//Return value
		//
		public RBasicForm()
		{
			// InitializeComponent must run first, because it creates both buttons. Their resource
			// texts are then replaced by the strings from RemoteStringManager.
			InitializeComponent();

			button_OK.Text		= RemoteStringManager.GetString("VeldaLor.Dialog.OK");
			button_Cancel.Text	= RemoteStringManager.GetString("VeldaLor.Dialog.Cancel");

			this.Closing += new System.ComponentModel.CancelEventHandler(this.RBasicForm_Closing);
		}
		
		/// <summary>
		/// 元の状態から変更していた場合、元にもどす。
		/// ダイヤログの破棄前に呼ばれることが必要。
		/// </summary>
		/// <returns></returns>
		protected virtual int RevertPreviousState()
		{
			// The base implementation changes nothing and reports OK.
			return VeldaLorErrMgr.VeldaLorOK;
		}

		/// <summary>
		/// Order of steps: the common setup, then code OK, then the derived save. On a
		/// VeldaLorException, setting DialogResult to None cancels the close that the button's
		/// DialogResult would start, and the recorded code becomes CANCEL. The flag stays set.
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			ReturnParameterSetUp();
			
			SetDialogRetrun((int)DIALOG_RTN.OK);
			try
			{
				// The return code of the save is not checked, and only a VeldaLorException stops
				// the close.
				SaveDataToParameterTable(response_table);
			}
			catch (VeldaLorException exx)
			{
				MessageBox.Show(exx.Message);
				this.DialogResult = System.Windows.Forms.DialogResult.None;
				SetDialogRetrun((int)DIALOG_RTN.CANCEL);
				return;
			}
			// OnOK runs only after the save has succeeded, and before Close.
			OnOK();
			Close();
		}

		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			ReturnParameterSetUp();
			// The response table is discarded and replaced by a clone of the received table, so no
			// edits from the dialog are returned.
			response_table = (ParameterTable)paramter_table.Clone();

			// This must come after the clone: if the code were set first, it would land in the
			// table that was just thrown away.
			SetDialogRetrun((int)DIALOG_RTN.CANCEL);
			OnCancel();
			Close();
		}
		private void RBasicForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// A close by the title bar or the keyboard sets no return code, so it is recorded as
			// Cancel. The button paths set the flag first and skip this. Mono raises Closing from
			// the OK button's DialogResult before the button's Click handler, which then records OK.
			if(!m_bIsSetReturnParam && this.DialogResult != System.Windows.Forms.DialogResult.OK)
			{

				ReturnParameterSetUp();
				// Same sequence as the Cancel button: clone first, then record the code.
				response_table = (ParameterTable)paramter_table.Clone();
				SetDialogRetrun((int)DIALOG_RTN.CANCEL);
				OnCancel();
			}
		}
		private void RBasicForm_Load(object sender, System.EventArgs e)
		{
			VeldaLor.Util.W32Adapter.FLASHWINFO fi;
			fi = new W32Adapter.FLASHWINFO();
			// FLASHWINFO requires cbSize to be the marshalled size of the struct.
			fi.cbSize = (uint)Marshal.SizeOf(fi);
			fi.hwnd = this.Handle;
			fi.uCount = MAXFLASHCOUNT;
			// Flashes both the caption and the taskbar button continuously until the window comes
			// to the foreground. The flash count is given as well.
			fi.dwFlags = W32Adapter.FLASHW_ALL | W32Adapter.FLASHW_TIMERNOFG;
			W32Adapter.FlashWindowEx(ref fi);
		}

		/// <summary>
		/// A closing dialog validates the control that has the focus, as on Windows. Mono's Form
		/// validates every child when it closes, also controls never entered, whose Validated
		/// handlers then read the value their Enter handlers had not kept yet.
		/// </summary>
		public override bool ValidateChildren()
		{
			// Validates the control that has the focus. With the argument true, the form's
			// AutoValidate setting decides whether validation runs at all, and false means that
			// validation failed.
			return Validate(true);
		}

		#region 仮想メソッド
		/// <summary>
		/// OK ボタンを押したときの処理
		/// ダイアログボックスデータ→テーブル格納部分ではないので、注意
		/// </summary>
		protected virtual void OnOK(){}
		/// <summary>
		/// Cancel ボタンを押したときの処理
		/// ダイアログボックスデータ→テーブル格納部分ではないので、注意
		/// </summary>
		protected virtual void OnCancel(){}
		/// <summary>
		/// 新規作成ボタン追加(Dialogをクローズして新規作成子供ダイアログを
		/// オープンさせるために、必要な処理)
		/// </summary>
		/// <param name="btnName">新規作成ボタンのボタン名</param>
		protected virtual void CloseDialogForCreateNewBtn(string btnName)
		{
			// Same close sequence as a cell-range close. A VeldaLorException from the save is not
			// caught here, so Close is skipped but CREATENEWCLOSE stays recorded.
			ReturnParameterSetUp();
			SetDialogRetrun((int)DIALOG_RTN.CREATENEWCLOSE);
			response_table.AddParameter(ICBProxyStub.DialogCurrentPage,ActivePageName);
			// The page index is stored as a string. It is the ActivePageIndex that a derived
			// dialog maintains.
			response_table.AddParameter(ICBProxyStub.DialogCurrentPageIndex,ActicePageNumber.ToString());
			SaveDataToParameterTable(response_table);
			response_table.AddParameter(ICBProxyStub.NewButtonName,btnName);
			Close();
		}
		#endregion

		#region ICellRangeCtrl 関連
		/// <summary>
		/// 領域のセット
		/// </summary>
		/// <param name="CellRange">領域</param>
		public void SetCellRangeParameter(string CellRange, ICellRangeSelectCtrl iCellRangeSelectCtrl)
		{
			// Written to the response table under the selector's DataKey.
			response_table.AddParameter(iCellRangeSelectCtrl.DataKey, CellRange);
		}

		/// <summary>
		/// 領域のゲット
		/// </summary>
		/// <returns></returns>
		public string GetCellRangeParameter(ICellRangeSelectCtrl iCellRangeSelectCtrl)
		{
			// Read from the received table, so this is the range the dialog was opened with, not
			// one set by SetCellRangeParameter.
			return paramter_table.GetString(iCellRangeSelectCtrl.DataKey);
		}

		/// <summary>
		/// 領域設定/解除のために、ダイアログをクローズする。
		/// </summary>
		/// <param name="CellRange"></param>
		public void CloseDialogForCellSelect(string CellRange, ICellRangeSelectCtrl iCellRangeSelectCtrl)
		{
			ReturnParameterSetUp();
			SetDialogRetrun((int)DIALOG_RTN.CELLRANGECLOSE);
			response_table.AddParameter(ICBProxyStub.DialogCurrentPage,ActivePageName);
			response_table.AddParameter(ICBProxyStub.DialogCurrentPageIndex,ActicePageNumber.ToString());
			SaveDataToParameterTable(response_table);
			// The SharedCellRange entry holds the selector's DataKey, which tells the receiver
			// which stored range the selection applies to.
			response_table.AddParameter(IOCXBasic.SharedCellRange, iCellRangeSelectCtrl.DataKey);
			Close();
		}
		#endregion

		#region プロパティ
		//制限事項：　フォーカスを持つコントロールの名前を取得できない。
		public string ActiveControlName		
		{
			// Always returns an empty string.
			get{return "";}
		}
		public int ActicePageNumber
		{
			get{return ActivePageIndex;}
		}
		public string ActivePageName	
		{
			// Null unless a derived dialog sets ActivePageCtrlName.
			get{return ActivePageCtrlName;}	
		}

		public DIALOG_RTN DialogState
		{
			get
			{
				return this.GetDialogReturn();			
			}
		}
		#endregion

		#region IVeldaLorDialogDataExchange Members

		public virtual int LoadDataFromParameterTable(ParameterTable paramTbl)
		{
			// Base version reads nothing and returns NG.
			return VeldaLorErrMgr.VeldaLorNG;
		}

		public virtual int SaveDataToParameterTable(ParameterTable paramTbl)
		{
			// Base version writes nothing and returns NG.
			return VeldaLorErrMgr.VeldaLorNG;
		}
		#endregion
		#region object 
		public virtual void SetParameter(Hashtable recv_parameter_table)
		{	
			// A null table is reported through ErrShowThrow with the invalid-table message.
			if (recv_parameter_table == null) 
			{
				VeldaLorErrMgr.ErrShowThrow("VeldaLor.CriticalError", 
					VeldaLorErrMgr.VeldaLorNG,
					RemoteStringManager.GetString("VeldaLor.InvalidOCXTable"));						
			}
			paramter_table.data_table = recv_parameter_table;
		}
		public Hashtable GetResponseParameter()
		{
			// After a cancel, this is the data of the clone, not of the table that was filled
			// during editing.
			return this.response_table.data_table;
		}
		#endregion
		#region 物理削除
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is disposed only if something created it.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RBasicForm));
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// button_OK
			// 
			this.button_OK.AccessibleDescription = ((System.String)(resources.GetObject("button_OK.AccessibleDescription")));
			this.button_OK.AccessibleName = ((System.String)(resources.GetObject("button_OK.AccessibleName")));
			this.button_OK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_OK.Anchor")));
			this.button_OK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_OK.BackgroundImage")));
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button_OK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_OK.Dock")));
			this.button_OK.Enabled = ((System.Boolean)(resources.GetObject("button_OK.Enabled")));
			this.button_OK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_OK.FlatStyle")));
			this.button_OK.Font = ((System.Drawing.Font)(resources.GetObject("button_OK.Font")));
			this.button_OK.Image = ((System.Drawing.Image)(resources.GetObject("button_OK.Image")));
			this.button_OK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_OK.ImageAlign")));
			this.button_OK.ImageIndex = ((System.Int32)(resources.GetObject("button_OK.ImageIndex")));
			this.button_OK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_OK.ImeMode")));
			this.button_OK.Location = ((System.Drawing.Point)(resources.GetObject("button_OK.Location")));
			this.button_OK.Name = "button_OK";
			this.button_OK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_OK.RightToLeft")));
			this.button_OK.Size = ((System.Drawing.Size)(resources.GetObject("button_OK.Size")));
			this.button_OK.TabIndex = ((System.Int32)(resources.GetObject("button_OK.TabIndex")));
			this.button_OK.Text = resources.GetString("button_OK.Text");
			this.button_OK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_OK.TextAlign")));
			this.button_OK.Visible = ((System.Boolean)(resources.GetObject("button_OK.Visible")));
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.AccessibleDescription = ((System.String)(resources.GetObject("button_Cancel.AccessibleDescription")));
			this.button_Cancel.AccessibleName = ((System.String)(resources.GetObject("button_Cancel.AccessibleName")));
			this.button_Cancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button_Cancel.Anchor")));
			this.button_Cancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button_Cancel.BackgroundImage")));
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button_Cancel.Dock")));
			this.button_Cancel.Enabled = ((System.Boolean)(resources.GetObject("button_Cancel.Enabled")));
			this.button_Cancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button_Cancel.FlatStyle")));
			this.button_Cancel.Font = ((System.Drawing.Font)(resources.GetObject("button_Cancel.Font")));
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_Cancel.ImageAlign")));
			this.button_Cancel.ImageIndex = ((System.Int32)(resources.GetObject("button_Cancel.ImageIndex")));
			this.button_Cancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button_Cancel.ImeMode")));
			this.button_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("button_Cancel.Location")));
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button_Cancel.RightToLeft")));
			this.button_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("button_Cancel.Size")));
			this.button_Cancel.TabIndex = ((System.Int32)(resources.GetObject("button_Cancel.TabIndex")));
			this.button_Cancel.Text = resources.GetString("button_Cancel.Text");
			this.button_Cancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button_Cancel.TextAlign")));
			this.button_Cancel.Visible = ((System.Boolean)(resources.GetObject("button_Cancel.Visible")));
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// RBasicForm
			// 
			this.AccessibleDescription = ((System.String)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((System.String)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((System.Boolean)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Enabled = ((System.Boolean)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "RBasicForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Load += new System.EventHandler(this.RBasicForm_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
