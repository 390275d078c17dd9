/*
 * Lets a control in the dialog library drive windows owned by the main application, which the
 * constructor obtains as IVeldaLorFrom. The station-add and trigger-edit methods fetch a form from
 * it. They run that form's handler through Control.Invoke on the form's thread, send the main form
 * to the back the same way, and then pump pending messages with Application.DoEvents. Trigger
 * names are read directly from the trigger table.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Data;

using APSTEnv;
using APSTLw;
using ObsaTia.Class;
using DradeVia.Station;
using DradeVia.Action;
using DradeVia.Interfaces;

namespace VeldaLor.Util
{
    /// <summary>
    /// APSTMainのFunctionを呼び出すclass
    /// </summary>
    public class APSTFunctionsCaller
	{
		#region 内部変数定義
		//ランタイム動作
		private static Lw lw = new Lw("APSTFunctionsCaller");

		//実行class
		private System.Windows.Forms.Control owner = null;

		//APSTMain		
		private IVeldaLorFrom mainForm = null;

		#region ThreadOverAccess用のメソッド集
		//threadオーバアクセス用Delegate
		public delegate void ThreadOverAccessDelegate(Object sender,System.EventArgs e);
		/// <summary>
		/// These signatures match SendToBack and TriggerEditWithName, so those methods can be
		/// marshalled through Invoke.
		/// </summary>
		public delegate void ThreadOverAccessDelegateNoArg();
		public delegate void ThreadOverAccessDelegateWithName(IWin32Window parent,string name);
		#endregion

		#endregion

		#region メンバ関数
		/// <summary>
		/// constracta
		/// </summary>
		/// <param name="owner">実行元control</param>
		public APSTFunctionsCaller(System.Windows.Forms.Control owner)
		{
			// Serves as the owner of the search dialog and as the parent passed to
			// TriggerEditWithName.
			this.owner = owner;

			//APSTMain
			mainForm = APSTEnv.theApp.MainForm as IVeldaLorFrom;
			// Only works when the main application's form implements IVeldaLorFrom. Otherwise
			// construction fails.
			if(mainForm == null)
			{
				throw new Exception("");
			}

		}

		~APSTFunctionsCaller()
		{
			owner = null;
			mainForm = null;
		}
		/// <summary>
		/// 自律ステーション検索ダイアログを表示する
		/// </summary>
		public void ShowStationFindDialog()
		{
			StationFindDialog aDialog = new StationFindDialog();
			aDialog.NodeAdded += new EventHandler(FindNodeAddedFromProxy);
			// The dialog is modal on owner and is disposed only after it closes.
			aDialog.ShowDialog(owner);
			aDialog.Dispose();

			Application.DoEvents();
			
		}

		/// <summary>
		/// Handles the search dialog's NodeAdded event by sending the main form behind other
		/// windows on the main form's own thread.
		/// </summary>
		public void FindNodeAddedFromProxy(object sender, EventArgs e){
			ArrayList args = new ArrayList();
			args.Add(sender);
			args.Add(e);

			((Control)mainForm).Invoke(
				new ThreadOverAccessDelegateNoArg( ((Control)mainForm).SendToBack), new ArrayList().ToArray());
			Application.DoEvents();
		}
        /// <summary>
        /// 自律ステーション登録ダイアログを表示する
        /// </summary>
        public void ShowStationAddDialog()
		{
			StationMain aStationMainDlg = mainForm.GetStationMain();
			if(aStationMainDlg == null)
			{
				throw new Exception();
			}

			ArrayList args = new ArrayList();
			args.Add(this);
			args.Add(new EventArgs());
			// The array {this, EventArgs} supplies NodeAdd's sender and e. Invoke blocks until the
			// call completes on the form's thread.
			aStationMainDlg.Invoke(
				new ThreadOverAccessDelegate(aStationMainDlg.NodeAdd), args.ToArray());

			aStationMainDlg.Invoke(
				new ThreadOverAccessDelegateNoArg( ((Control)mainForm).SendToBack), new ArrayList().ToArray());

			Application.DoEvents();
		}

		/// <summary>
		/// トリガリストを取得する
		/// </summary>
		/// <returns>トリガリスト</returns>
		public ArrayList GetTriggerList()
		{
			ArrayList alTmp = new ArrayList();

			// Select() with no filter returns every row. One T_Trigger wrapper is rebound to each
			// row in turn, and its name is copied out immediately.
			DataRow[] arrDr = TableManager.NPJTables.Trigger.Select();
			T_Trigger tTr = new T_Trigger();
			foreach(DataRow dr in arrDr)
			{
				tTr.Row = dr;
				alTmp.Add(tTr.TriggerName);
			}

			return alTmp;
		}

		/// <summary>
		/// トリガー編集ダイアログを開く
		/// </summary>
		/// <param name="Name">トリガ名</param>
		public void ShowTriggerEditDialog(string Name)
		{
			ActionMain2 aTriggerEdit = mainForm.GetActionMain();
			if(aTriggerEdit == null)
			{
				throw new Exception();
			}

			ArrayList args = new ArrayList();
			// An empty name goes to EditTriggerNoScreenUpdate. Any other name, including null,
			// goes to TriggerEditWithName with owner as the parent.
			if(Name == "")
			{
				args.Add(this);
				args.Add(new EventArgs());
				aTriggerEdit.Invoke(
					new ThreadOverAccessDelegate(aTriggerEdit.EditTriggerNoScreenUpdate), args.ToArray());

				aTriggerEdit.Invoke(
					new ThreadOverAccessDelegateNoArg( ((Control)mainForm).SendToBack), new ArrayList().ToArray());
			}
			else
			{
				args.Add(owner);
				args.Add(Name);
				aTriggerEdit.Invoke(
					new ThreadOverAccessDelegateWithName(aTriggerEdit.TriggerEditWithName), args.ToArray());

				aTriggerEdit.Invoke(
					new ThreadOverAccessDelegateNoArg( ((Control)mainForm).SendToBack), new ArrayList().ToArray());

			}

			Application.DoEvents();
		}
		#endregion
	}
}
