/*
 * Runs a batch of commands from a DataTable: for each row, the public method of this class named
 * in the CommandName column is called by reflection, with the Command column as its single string
 * argument. Most of those methods split a comma-separated argument and pass the parts on to
 * RunOrderListManager.SelectionListManager. GetOCXDisplayNames writes its results into a response
 * table, which GetResponseDataTable returns. That table is created on the first added row and then
 * kept, so rows from later requests are appended to it.
 */
using System;

using System.Windows.Forms;
using System.Collections;
using System.Data;
using System.Xml.Serialization;

using ProxyStub = VeldaLor.CommonIF.ICBProxyStub;
using RemoteInterface = VeldaLor.Interface;

using System.Reflection;
using VeldaLor.RunOrderList;
using APSTLw;

using Microsoft.Win32;



namespace VeldaLor
{
	/// <summary>
	/// ラン表同時起動用Dllマクロスタブクラス
	/// </summary>
	public class RunOrderListStub : RemoteInterface.ICommandRunOrderList
	{
		// コマンドパラメータ集
		DataTable CommandDataTable;
		/// <summary>
		/// Stays null until the first display name is added, so callers of GetResponseDataTable can
		/// receive null.
		/// </summary>
		DataTable CommandResponseTable;

		Lw lw = new Lw("RunOrderListStub");
		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="commandDataTable">コマンドパラメータ集</param>
		public RunOrderListStub(DataTable commandDataTable)
		{
			// コマンドパラメータ集がNULLの場合は処理を抜けます。
			if (commandDataTable == null)
			{
				// With a null table, CommandDataTable stays unset.
				return;
			}

			// コマンドパラメータ集を取得します。
			this.CommandDataTable = commandDataTable;
		}

		/// <summary>
		/// ランオーダーリスト表示管理起動メソッド
		/// </summary>
		public void InvokeRunOrderListManager()
		{
			// コマンド数分ループします。
			for (int i = 0; i < this.CommandDataTable.Rows.Count; i++)
			{
				// コマンドを取得します。
				DataRow dr = this.CommandDataTable.Rows[i];

				// コマンドとパラメータをセットします。
				string commandName = dr["CommandName"] as string;
				// The as-cast yields null when the cell holds DBNull or a non-string value.
				string commandParam = dr["Command"] as string;

				// コマンドにパラメータがある場合は、パラメータをセットします。
				ArrayList alparameter = null;
				// An empty string invokes the method with no arguments; any other value, including
				// null, is passed as exactly one argument.
				if (commandParam != "")
				{
					// パラメータをセットします。
					alparameter = new ArrayList();
					alparameter.Add(commandParam);
				}

				// コマンドを起動します。
				Type type = this.GetType();
				// This resolves a public instance method by name at run time, so CommandName
				// "LoadRunOrderList" with Command "a.xls" calls LoadRunOrderList("a.xls"). An
				// unknown name raises MissingMethodException, and an exception thrown inside the
				// called method arrives wrapped in TargetInvocationException.
				type.InvokeMember(commandName,
					BindingFlags.Public | BindingFlags.Instance | BindingFlags.InvokeMethod,
					null,
					this,
                    alparameter == null ? null : alparameter.ToArray());
			}
		}

		/// <summary>
		/// ランオーダーリスト表示管理状態取得メソッド
		/// </summary>
		public DataTable GetRtnState()
		{
			// Always returns null; no state is reported.
			return null;
		}

		#region ICommandRunOrderList メンバ

		/// <summary>
		/// ランオーダーリスト読込メソッド
		/// </summary>
		/// <param name="fileName">読込ファイル名</param>
		public void LoadRunOrderList(string fileName)
		{
            RunOrderListManager.SelectionListManager.ExcelRead(fileName);

            // トリガーリストオブジェクト生成
            RunOrderListManager.SelectionListManager.LoadTriggerList();
        }

		/// <summary>
		/// ランオーダーリスト更新メソッド
		/// </summary>
		/// <param name="updattingOCX">更新OCX情報</param>
		public void UpDateOCXToRunOrderList(string updattingOCX)
		{
			// Expects two comma-separated parts, so "X,Y" passes X and Y. Fewer parts throw
			// IndexOutOfRangeException, and extra parts are ignored.
			string[] updattingOCXs = updattingOCX.Split(',');
            // ランオーダーリスト更新を実行します。
            RunOrderListManager.SelectionListManager.ChangeOCXRange(
				updattingOCXs[0], updattingOCXs[1]);
		}

		/// <summary>
		/// ランオーダーリストボタン追加メソッド
		/// </summary>
		/// <param name="buttonName">追加ボタン名文字列</param>
		public void AddButtonToRunOrderList(string buttonName)
		{
            RunOrderListManager.SelectionListManager.AddButton(buttonName);
		}

		/// <summary>
		/// ランオーダーリストOCX削除メソッド
		/// </summary>
		/// <param name="uniqueID">OCX固有ID</param>
		public void DeleteOCXOfRunOrderList(string uniqueID)
		{
            RunOrderListManager.SelectionListManager.DeleteOCX(uniqueID);
		}

		/// <summary>
		/// ランオーダーリストファイルの保存メソッドです。
		/// </summary>
		/// <param name="fileName">ファイル名。</param>
		public void SaveRunOrderList(string fileName)
		{
			// ランオーダーリストの保存
            RunOrderListManager.SelectionListManager.ExcelWrite(fileName);
		}

		/// <summary>
		/// ランオーダーリストOCX追加メソッドです。
		/// </summary>
		/// <param name="ocx_info">OCX情報。</param>
		public void AddOCXToRunOrderList(string ocx_info)
		{
			// Requires at least three comma-separated parts, which are passed in order.
			string[] info = ocx_info.Split(',');
            // オブジェクトの追加を行います。
            RunOrderListManager.SelectionListManager.AddOCX(
                info[0],
                info[1],
                info[2]);
		}

		/// <summary>
		///  ランオーダーリスト先頭にOCXを追加コミットメソッド
		/// </summary>
		public void CommitOCXToRunOrderList()
		{
			// 処理無し
		}

		/// <summary>
		///  ランオーダーリスト先頭にボタンを追加コミットメソッド
		/// </summary>
		public void CommitButtonToRunOrderList()
		{
			// 処理無し
		}

		/// <summary>
		/// ランオーダーリストOCX更新メソッド
		/// </summary>
		/// <param name="updateOcx_Info">Ocx情報</param>
		public void UpdateUniqueID(string updateOcx_Info)
		{
			// The parts are passed in reverse order, so "A,B" calls ChangeOCXID("B", "A").
			string[] ocx_Info = updateOcx_Info.Split(',');
            // UniqueIDを更新します。
            RunOrderListManager.SelectionListManager.ChangeOCXID(
				ocx_Info[1], ocx_Info[0]);
		}

		/// <summary>
		/// ランオーダーリストOCXクリアメソッド
		/// </summary>
		public void ClearOcxOfRunOrderList()
		{
            RunOrderListManager.SelectionListManager.ClearOCX();
		}

		/// <summary>
		/// ランオーダーリストボタンクリアメソッド
		/// </summary>
		public void ClearButtonOfRunOrderList()
		{
            RunOrderListManager.SelectionListManager.ClearButton();
		}

		/// <summary>
		/// ランオーダーリストボタン名更新メソッド
		/// </summary>
		/// <param name="buttonNames">ボタン名対</param>
		public void UpdateButtonName(string buttonNames)
		{
			// Passes the first two comma-separated names in order. Fewer than two throws
			// IndexOutOfRangeException.
			string[] buttonName = buttonNames.Split(',');
			// OCXのボタン名称を更新します。
            RunOrderListManager.SelectionListManager.ChangeButtonName(
				buttonName[0], buttonName[1]);
		}

		/// <summary>
		/// ランオーダーリスト破棄メソッド
		/// </summary>
		public void DisposeOCXForRunOrderList()
		{
            RunOrderListManager.SelectionListManager.InitRunOrderList();
		}

		/// <summary>
		/// ランオーダーリストのOCX表示名取得メソッド
		/// </summary>
		/// <param name="OCXIds">OCXのUniqueID群文字列</param>
		public void GetOCXDisplayNames(string OCXIds)
		{
			// Each ID adds one response row in input order. An empty input still yields one empty
			// ID, and so one row.
			string[] uniqueIDs = OCXIds.Split(',');
			foreach (string id in uniqueIDs)
			{
				// OCXの表示名称を取得します。
				AddOCXDisplayNamesResponse(
                    RunOrderListManager.SelectionListManager.GetOCXDisplayName(id));
			}
		}

		/// <summary>
		/// ランオーダーリストの応答データの初期化メソッド
		/// </summary>
		private void InitOCXDisplayNamesResponse()
		{
			if (this.CommandResponseTable != null)
			{
				// Releases the previous table before it is replaced by a new one.
				this.CommandResponseTable.Dispose();
			}
			// 応答データテーブルを初期化
			this.CommandResponseTable = new DataTable(ProxyStub.OCXDisplayNamesTable);
			// The single string column, named by the ProxyStub constant, is the one
			// AddOCXDisplayNamesResponse fills.
			this.CommandResponseTable.Columns.Add(ProxyStub.OCXDisplayNamesResponse, typeof(string));
		}

		/// <summary>
		/// ランオーダーリストの応答データの追加メソッド
		/// </summary>
		/// <param name="data">応答データ結果</param>
		private void AddOCXDisplayNamesResponse(string data)
		{
			if (this.CommandResponseTable == null)
			{
				// The table is built only when absent, so existing rows are never cleared here.
				InitOCXDisplayNamesResponse();
			}

			// 応答データテーブルにレコードを追加
			DataRow dr = this.CommandResponseTable.NewRow();
			dr[ProxyStub.OCXDisplayNamesResponse] = data;
			this.CommandResponseTable.Rows.Add(dr);
		}

		/// <summary>
		/// ランオーダーリストの応答データ取得メソッド
		/// </summary>
		/// <returns>ランオーダーリストの応答データ</returns>
		public DataTable GetResponseDataTable()
		{
			// Returns the same accumulated table instance, not a copy.
			return this.CommandResponseTable;
		}

		#endregion
	}

}
