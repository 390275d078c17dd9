/*
 * Holds a single shared RunOrderList with the trigger, button and OCX lists and the run-order
 * tables for the Trigger, Button and Command start methods. ExcelRead and ExcelWrite move this
 * data to and from the "#PROCESS" sheet: a 3×2 count block at A2, then consecutive trigger, button
 * and command sections from A7. Callers edit through CurrentRunOrderList. Its getter returns a
 * working copy pushed with PushCurrentRunOrderList, or else a fresh clone purged of rows and cells
 * that no longer match the lists. Its setter compacts each table, commits it and drops the cached
 * copy. Renames and deletions rewrite the tables before changing the lists, because the clone's
 * consistency check would otherwise discard the affected rows.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using System.Text;
using VeldaLor.UtilStr;
using VeldaLor.Interface;
using ExcelManager = DradeVia.Action.ExcelManager;
using VeldaLor.Util;

namespace VeldaLor.RunOrderList
{
	/// <summary>
	/// 起動順の管理用クラス。
	/// </summary>
	public sealed class RunOrderListManager : ISelectionListManager
	{
		#region Singleton パターン

		private static	RunOrderListManager			instance = new RunOrderListManager();
		/// <summary>
		/// Both properties expose the same instance, one typed as ISelectionListManager.
		/// </summary>
		public static	ISelectionListManager		SelectionListManager{ get{ return RunOrderListManager.instance; } }
		public static	RunOrderListManager			Instance{ get{ return RunOrderListManager.instance; } }

		#endregion

		#region 定数の定義

		// Excelシート名
		private const string	EXCEL_SHEET_NAME	= "#PROCESS";
		/// <summary>
		/// Top-left cell of the count block, read and written as 3 rows by 2 columns: a title, then
		/// a count for trigger, button and command.
		/// </summary>
		private const string	EXCEL_CELL_COUNT_COL = "A";
		private const int		EXCEL_CELL_COUNT_ROW = 2;

		private	const string	EXCEL_CELL_ACTION_COL	= "A";
		/// <summary>
		/// First row of the run-order block. Sections follow each other with no gap rows.
		/// </summary>
		private const int		EXCEL_CELL_ACTION_ROW	= 7;


		// 起動方法ごとにテーブル名を分けます。
		private const string	TABLENAME_TRIGGER	= "TriggerSelectList";
		private const string	TABLENAME_BUTTON	= "ButtonSelectList";
		private const string	TABLENAME_COMMAND	= "CommandSelectList";
		private const string	TABLENAME_OCX		= "OCXSelectList";

		// トリガ選択テーブルのカラム名
		public const string		COLNAME_TRIGGER_ID = "id";

		// ボタン選択テーブルのカラム名
		public const string		COLNAME_BUTTON_ID = "id";

		// アクション選択テーブルのカラム名
		public const string		COLNAME_ACTION_ID = "id";
		public const string		COLNAME_ACTION_DISP = "disp";
		public const string		COLNAME_ACTION_FLG = "flg";
		public const string		ACTION_FLG_BASE = "base";
		public const string		ACTION_FLG_DETAIL = "detail";

		// 各種選択テーブルのカラム名（[Excel書込み ≡ 全体の書込み]の場合があるので、別途ここで定義。）
		public const string		TABLENAME_TRIGGERANDBUTTON = "TriggerAndButtonSelectList";
		public const string		COLNAME_TRIGGERANDBUTTON = "id";

		#endregion

		/// <summary>
		/// The committed run-order state that every list and table operation works on.
		/// </summary>
		RunOrderList	m_RunOrderList;

		/// <summary>
		/// Working copy set by PushCurrentRunOrderList. When null, the getter builds a clone
		/// instead.
		/// </summary>
		IRunOrder		m_infRunOrder;


		//getKeyメソッド用変数
		public System.Collections.ICollection OCXKeys
		{
			get 
			{
				return m_RunOrderList.OCXKeys;
			}
		}

		//ExcelCellNames作成用
		private string ExcelCellNameForCount
		{
			get
			{
				return EXCEL_CELL_COUNT_COL + EXCEL_CELL_COUNT_ROW.ToString();
			}
		}

		private string ExcelCellNameForAction
		{
			get
			{
				return EXCEL_CELL_ACTION_COL + EXCEL_CELL_ACTION_ROW.ToString();
			}
		}

		/// <summary>
		/// プライベートコンストラクタ
		/// </summary>
		private RunOrderListManager()
		{
			m_RunOrderList = new RunOrderList();
		}
		/// <summary>
		/// Excelの起動順行に従い起動順リストの登録を行なう
		/// </summary>
		/// <param name="strExcelPath">excelファイルのPATH</param>
		public void ExcelRead(string strExcelFilePath)
		{
			object[,] objResultdata = null;
			int intTriggerCount = 0;
			int intButtonCount = 0;
			int intCommandCount = 0;

			// A return inside try still runs the finally block, so the cached copy is cleared even
			// when opening or reading fails.
			using( ExcelManager excelManager = new ExcelManager() )
			{
				try
				{
					// Excelオープン
					if (excelManager.Open(strExcelFilePath, true) == false)
					{
						return;
					}

					// 必要な行数の取得
					object[,] objRowCount = excelManager.GetValue(EXCEL_SHEET_NAME, ExcelCellNameForCount, 3, 2);

					// Stops without importing if the count block could not be read.
					if (objRowCount == null)
					{
						return;
					}

					// trigger
					intTriggerCount = (int)((double)objRowCount[1,2]);
					// Button
					intButtonCount = (int)((double)objRowCount[2,2]);
					//Command
					intCommandCount = (int)((double)objRowCount[3,2]);
					// EXCELの行数取得
					int intNum = intTriggerCount + intButtonCount + intCommandCount;

					// 起動順の取得
					objResultdata = excelManager.GetValue(EXCEL_SHEET_NAME, ExcelCellNameForAction, intNum, 2);

					// Splits the block into consecutive row ranges. Counts 2, 3 and 1 give trigger
					// rows 1–2, button rows 3–5 and command row 6.
					int intStartindex = 1;
					int intLastindex = intStartindex + intTriggerCount - 1;
					m_RunOrderList.ImportArrayToDataTable(objResultdata, intStartindex, intLastindex, RunOrderList.StartMethodType.Trigger);

					intStartindex = intLastindex + 1;
					intLastindex = intStartindex + intButtonCount - 1;
					m_RunOrderList.ImportArrayToDataTable(objResultdata, intStartindex, intLastindex, RunOrderList.StartMethodType.Button);

					intStartindex = intLastindex + 1;
					intLastindex = intStartindex + intCommandCount - 1;
					m_RunOrderList.ImportArrayToDataTable(objResultdata, intStartindex, intLastindex, RunOrderList.StartMethodType.Command);
				}
				catch
				{
					MessageBox.Show("Excelからの読込み中にエラーが発生しました");
				}
				finally
				{
					// Clearing the cache makes the next CurrentRunOrderList read rebuild from the
					// imported data.
					m_infRunOrder = null;
				}
			}
		}

		//Excelへの起動順line書込み
		public void ExcelWrite(string strExcelFilePath)
		{
			using( ExcelManager excelManager = new ExcelManager() )
			{
				try
				{
					// The tables are exported before the workbook is opened, so an export failure
					// leaves the file untouched.
					string[,] strRunOrderTrigger = m_RunOrderList.ExportDataTableToArray(RunOrderList.StartMethodType.Trigger);
					string[,] strRunOrderButton	= m_RunOrderList.ExportDataTableToArray(RunOrderList.StartMethodType.Button);
					string[,] strRunOrderCommand = m_RunOrderList.ExportDataTableToArray(RunOrderList.StartMethodType.Command);

					if (excelManager.Open(strExcelFilePath, false) == false)
					{
						return;
					}

					// トリガ数等の書込み
					object[,] countValue = new object[3,2];
					countValue[0,0] = RemoteStringManager.GetString("VeldaLor.Excel.RowTitleTriggerCnt");
					countValue[1,0] = RemoteStringManager.GetString("VeldaLor.Excel.RowTitleButtonCnt");
					countValue[2,0] = RemoteStringManager.GetString("VeldaLor.Excel.RowTitleCommandCnt");
					// Each count is the row count of its exported array, which ExcelRead later
					// uses to split the block.
					countValue[0,1] = strRunOrderTrigger.GetLength(0);
					countValue[1,1] = strRunOrderButton.GetLength(0);
					countValue[2,1] = strRunOrderCommand.GetLength(0);
					excelManager.SetValue(EXCEL_SHEET_NAME, this.ExcelCellNameForCount, countValue);

					// 起動順表ブロックの書込み
					int intInputPosition = EXCEL_CELL_ACTION_ROW;
					excelManager.SetValue(EXCEL_SHEET_NAME, GetExcelCellNameForAction(intInputPosition), strRunOrderTrigger);
					intInputPosition += (int)countValue[0,1];
					excelManager.SetValue(EXCEL_SHEET_NAME, GetExcelCellNameForAction(intInputPosition), strRunOrderButton);
					intInputPosition += (int)countValue[1,1];
					excelManager.SetValue(EXCEL_SHEET_NAME, GetExcelCellNameForAction(intInputPosition), strRunOrderCommand);

					if (excelManager.Save() == false)
					{
						MessageBox.Show("保存に失敗しました");
					}
				}
				catch
				{
					MessageBox.Show("Excelへの書込み中にエラーが発生しました");
				}
			}
		}

		private string GetExcelCellNameForAction(int intStartRowIndex)
		{
			return EXCEL_CELL_ACTION_COL + intStartRowIndex.ToString();
		}


		//Triggerに関する行

		//triggerリストの取得
		private System.Collections.ArrayList GetTriggerList()
		{
			return m_RunOrderList.TriggerList;
		}
		//triggerリストに要素を追加
		public void AddTrigger(string strTriggerName)
		{
			m_RunOrderList.AddTrigger(strTriggerName);
		}
		//triggerリストをクリア
		public void ClearTrigger()
		{
			m_RunOrderList.ClearTrigger();
		}

		/// <summary>
		/// UPDX経由でリーコンからトリガー名称一覧を取得し、トリガーリストを更新する
		/// </summary>
		public void LoadTriggerList()
		{
			// The list is cleared first, so it ends up holding only the names that GetTriggerList
			// returns.
			this.m_RunOrderList.ClearTrigger();
			APSTFunctionsCaller callUPDXCommand = new APSTFunctionsCaller(null);
			System.Collections.ArrayList triggerList = callUPDXCommand.GetTriggerList();

			foreach(string triggerName in triggerList)
			{
				// 起動順一覧の登録
				m_RunOrderList.AddTrigger(triggerName);
			}
		}

		/// <summary>
		/// トリガ起動順選択用テーブルを取得
		/// </summary>
		/// <returns>トリガ起動順選択用テーブル</returns>
		public DataTable GetTriggerSelectionTable()
		{
			DataTable selectionTable = new DataTable(TABLENAME_TRIGGER);
			selectionTable.Columns.Add(COLNAME_TRIGGER_ID, typeof(string));

			// Rows keep the list's order. No sorting or duplicate removal happens here.
			string[] triggerNameArray = m_RunOrderList.TriggerList.ToArray(typeof(string)) as string[];
			for (int i = 0; i < triggerNameArray.Length; i++)
			{
				selectionTable.Rows.Add(new object[] { triggerNameArray[i] });
			}

			return selectionTable;
		}

		//特定のトリガ名を起動順に含むかどうか
		public bool IsIncludeTrigger(string target)
		{
			// Exact, case-sensitive comparison of each trigger name.
			string[] triggerNameArray = m_RunOrderList.TriggerList.ToArray(typeof(string)) as string[];
			foreach (string trName in triggerNameArray)
			{
				if (trName == target)
				{
					return true;
				}
			}
			return false;
		}

		//ボタンに関する行

		//buttonリストの取得
		private System.Collections.ArrayList GetButtonList()
		{
			return m_RunOrderList.ButtonList;
		}
		//buttonリストに要素を追加
		public void AddButton(string strButtonName)
		{
			m_RunOrderList.AddButton(strButtonName);
		}
		//buttonリストをクリア
		public void ClearButton()
		{
			m_RunOrderList.ClearButton();
		}

		//ボタン起動順選択用テーブルを取得
		public DataTable GetButtonSelectionTable()
		{
			DataTable selectionTable = new DataTable(TABLENAME_BUTTON);
			selectionTable.Columns.Add(COLNAME_BUTTON_ID, typeof(string));

			string[] buttonNameArray = m_RunOrderList.ButtonList.ToArray(typeof(string)) as string[];
			for (int i = 0; i < buttonNameArray.Length; i++)
			{
				selectionTable.Rows.Add(new object[] { buttonNameArray[i] });
			}

			return selectionTable;
		}

		//特定のボタン名を起動順に含むかどうか
		public bool IsIncludeButton(string target)
		{
			string[] buttonNameArray = m_RunOrderList.ButtonList.ToArray(typeof(string)) as string[];
			foreach (string btnName in buttonNameArray)
			{
				if (btnName == target)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The table is renamed before the list. If the list changed first, the clone built by
		/// CurrentRunOrderList would drop rows still carrying the old name, because it is no longer
		/// a known button.
		/// </summary>
		public void ChangeButtonName(string strOldName, string strNewName)
		{
			ChangeButtonNameinRunOrderList(strOldName, strNewName);
			m_RunOrderList.ChangeButtonName(strOldName, strNewName);
		}

		private void ChangeButtonNameinRunOrderList(string strOldName, string strNewName)
		{
			// Column 0 of the Button table holds the button name. Assigning CurrentRunOrderList at
			// the end commits the change and clears the cache.
			RunOrderList.StartMethodType smType = RunOrderList.StartMethodType.Button;
			IRunOrder infRunOrder = this.CurrentRunOrderList;
			DataTable dataTable = infRunOrder.GetRunOrderTable(smType);
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				string strName = dataTable.Rows[i][0].ToString();
				if (strName == strOldName)
					dataTable.Rows[i][0] = strNewName;
			}
			infRunOrder.SetRunOrderTable(dataTable, smType);

			this.CurrentRunOrderList = infRunOrder;
		}


		//OCX(アクション単位）に関する行
		//OCXリストに要素を追加
		/// <summary>
		/// OCXリストに要素を追加する
		/// </summary>
		/// <param name="strID">OCXの任意の名称</param>
		/// <param name="strRange">OCXの座標</param>
		/// <param name="strFunc1">OCXの種類（base:基本　detail:詳細）</param>
		public void AddOCX(string strID, string strRange, string strFunc1)
		{
			m_RunOrderList.AddOCX(strID, strRange, strFunc1);
		}

		//OCXリストをクリア
		public void ClearOCX()
		{
			m_RunOrderList.ClearOCX();
		}

		//OCXリストから要素を削除
		public void DeleteOCX(string strID)
		{
			// Cells referencing the ID are blanked in every start-method table before the OCX
			// entry itself is removed. Removing it first would let the consistency check clear
			// those cells anyway.
			IRunOrder infRunOrder = this.CurrentRunOrderList;
			ChangeOCXIDinRunOrderList(strID, string.Empty, infRunOrder, RunOrderList.StartMethodType.Trigger);
			ChangeOCXIDinRunOrderList(strID, string.Empty, infRunOrder, RunOrderList.StartMethodType.Button);
			ChangeOCXIDinRunOrderList(strID, string.Empty, infRunOrder, RunOrderList.StartMethodType.Command);
			this.CurrentRunOrderList = infRunOrder;

			m_RunOrderList.DeleteOCX(strID);
		}

		/// <summary>
		/// OCXのIDを変更する
		/// </summary>
		/// <param name="strOldID">変更前のOCXのID名称</param>
		/// <param name="strNewID">変更後のOCXのID名称</param>
		public void ChangeOCXID(string strOldID, string strNewID)
		{
			// The tables are updated before the list, so the old ID is still a valid key while the
			// clone is checked.
			IRunOrder infRunOrder = this.CurrentRunOrderList;
			ChangeOCXIDinRunOrderList(strOldID, strNewID, infRunOrder, RunOrderList.StartMethodType.Trigger);
			ChangeOCXIDinRunOrderList(strOldID, strNewID, infRunOrder, RunOrderList.StartMethodType.Button);
			ChangeOCXIDinRunOrderList(strOldID, strNewID, infRunOrder, RunOrderList.StartMethodType.Command);
			this.CurrentRunOrderList = infRunOrder;

			m_RunOrderList.ChangeOCXID(strOldID, strNewID);
		}

		/// <summary>
		/// 起動順表内のOCXのIDを変更する
		/// </summary>
		/// <param name="strOldID">変更前のOCXのID名称</param>
		/// <param name="strNewID">変更後のOCXのID名称</param>
		private void ChangeOCXIDinRunOrderList(string strOldID, string strNewID, IRunOrder infRunOrder, RunOrderList.StartMethodType smType)
		{
			DataTable dataTable = infRunOrder.GetRunOrderTable(smType);
			for (int i = 0; i < dataTable.Rows.Count; i++)
			{
				// Column 0 holds the trigger or button name, so only columns from 1 on hold OCX
				// references. The ID is the part before the first separator character.
				for (int j = 1; j < dataTable.Columns.Count; j++)
				{
					object obj = dataTable.Rows[i][j];
					string str = obj.ToString();
					string[] arStr = str.Split(RunOrderListCommon.ROL_VALUE_SEPARATOR.ToCharArray());
					if (arStr[0] == strOldID)
					{
						// An empty new ID clears the whole cell. Otherwise only the ID part is
						// replaced and the parts are rejoined with the separator.
						if (strNewID == string.Empty)
						{
							dataTable.Rows[i][j] = strNewID;
						}
						else
						{
							arStr[0] = strNewID;
							str = string.Join(RunOrderListCommon.ROL_VALUE_SEPARATOR, arStr);
							obj = str;
							dataTable.Rows[i][j] = obj;
						}
					}
				}
			}
			infRunOrder.SetRunOrderTable(dataTable, smType);
		}

		//OCXレンジを変更する
		public void ChangeOCXRange(string strID, string strNewRange)
		{
			m_RunOrderList.ChangeOCXRange(strID, strNewRange);
		}

		public object[] GetOCXData(object objKey)
		{
			return m_RunOrderList.GetOCXData(objKey);
		}

		/// <summary>
		/// 起動順の管理用テーブルを作成
		/// </summary>
		public DataTable GetOCXSelectionTable()
		{
			// Two tables share one schema. targetTable collects the OCX rows so they can be sorted
			// by id, and selectionTable receives the fixed "excel" entry first and then the sorted
			// rows.
			DataTable selectionTable = new DataTable(TABLENAME_OCX);
			selectionTable.Columns.Add(COLNAME_ACTION_ID, typeof(string));
			selectionTable.Columns.Add(COLNAME_ACTION_DISP, typeof(string));
			selectionTable.Columns.Add(COLNAME_ACTION_FLG, typeof(string));

			// 指定した行に順序を指定して表を作成する
			DataTable targetTable = selectionTable.Clone();
	
			foreach (object key in m_RunOrderList.OCXKeys)
			{
				string id = GetOCXSelectionID(key);
				string disp = GetOCXSelectionDisp(key);
				targetTable.Rows.Add(new object[] { id, disp, RunOrderListManager.ACTION_FLG_BASE });
			}

			// An empty filter selects every row, sorted by the id column.
			DataRow[] targetRows = targetTable.Select(string.Empty, COLNAME_ACTION_ID);

			// for excel
			selectionTable.Rows.Add(new object[] { "excel", RemoteStringManager.GetString("VeldaLor.Data.Excel"), /* flg */RunOrderListManager.ACTION_FLG_BASE });

			// 上記で指定した行の順に行を取得し、選択テーブルに反映させる
			// targetTableへの行の追加時に存在しないコントロールを指定した場合（具体的に存在しないエリア名）、予期していない例外が発生する
			// 事前チェックを実施しない限り例外が発生するので、ここで処理
			try
			{
				// If adding a row throws, the rows already added stay and the remaining ones are
				// skipped.
				for (int i = 0; i < targetRows.Length; i++)
				{
					selectionTable.Rows.Add(targetRows[i].ItemArray);
				}
			}
			catch
			{
			}

			return selectionTable;
		}

		/// <summary>
		/// Builds the id from data elements 0 and 2 joined by the separator, the same "ID,
		/// separator, rest" form that the table cells are matched against.
		/// </summary>
		private string GetOCXSelectionID(object objKey)
		{
			string[] s = m_RunOrderList.GetOCXData(objKey) as string[];
			return s[0] + RunOrderListCommon.ROL_VALUE_SEPARATOR + s[2];
		}

		/// <summary>
		/// For data {"3", "B2:C4", "base"} the result is "AREA3(B2:C4) " followed by the localized
		/// text for "VeldaLor.Data.base".
		/// </summary>
		public string GetOCXSelectionDisp(object objKey)
		{
			string[] s = m_RunOrderList.GetOCXData(objKey) as string[];
			string result = string.Format(
				"AREA{0}({1}) {2}",
				s[0],
				s[1],
				RemoteStringManager.GetString("VeldaLor.Data." + s[2])
			);
			return result;
		}

		public void DeleteOCXInOCXList(string strID)
		{
			m_RunOrderList.DeleteOCX(strID);
		}

		/// <summary>
		/// The loop does not stop at a match, so the last matching key wins. An ID with no match
		/// gives an empty string.
		/// </summary>
		public string GetOCXDisplayName(string strID)
		{
			string name = string.Empty;
			foreach(object key in m_RunOrderList.OCXKeys)
			{
				if ((string)key == strID)
				{
					name = GetOCXSelectionDisp(key);
				}
			}

			return name;
		}

		//ボタン・トリガリストをクリアー
		public void InitRunOrderList()
		{
			m_RunOrderList.Initialize();
		}

		//起動順表の取得,返却

		public IRunOrder CurrentRunOrderList
		{
			get
			{
				return GetCurrentRunOrderList();
			}
			set
			{
				SetCurrentRunOrderList(value);
			}
		}
		
		/// <summary>
		/// The clone is not stored, so each read without a pushed copy returns a new, independently
		/// checked clone. Changes to it persist only when assigned back.
		/// </summary>
		private IRunOrder GetCurrentRunOrderList()
		{
			IRunOrder infRunOrder = null;
			
			//1度でも取得していないか（ロードしていないか）、設定を行っていない場合はクローンを返す
			if (m_infRunOrder == null)
			{
				infRunOrder = m_RunOrderList.Clone() as IRunOrder;
				RunOrderList.StartMethodType aa = RunOrderList.StartMethodType.Trigger;
				RunOrderTableConsistencyCheck(infRunOrder.GetRunOrderTable(aa), aa);
				aa = RunOrderList.StartMethodType.Button;
				RunOrderTableConsistencyCheck(infRunOrder.GetRunOrderTable(aa), aa);
				aa = RunOrderList.StartMethodType.Command;
				RunOrderTableConsistencyCheck(infRunOrder.GetRunOrderTable(aa), aa);
			//設定を行った場合（PushCurrentRunOrderList）
			//起動順表配列で値を返す
			}
			else
			{
				infRunOrder = m_infRunOrder;
			}
		
			return infRunOrder;
		}

		/// <summary>
		/// The tables are trimmed in place, so the caller's object is modified too. Clearing the
		/// cache afterwards makes later reads reflect the committed state.
		/// </summary>
		private void SetCurrentRunOrderList(IRunOrder infRunOrder)
		{
			DataTable targetTable = null;

			RunOrderList.StartMethodType startMethodType = RunOrderList.StartMethodType.Trigger;
			targetTable = infRunOrder.GetRunOrderTable(startMethodType);
			TrimTableRow(targetTable);
			m_RunOrderList.SetRunOrderTable(targetTable, startMethodType);

			startMethodType = RunOrderList.StartMethodType.Button;
			targetTable = infRunOrder.GetRunOrderTable(startMethodType);
			TrimTableRow(targetTable);
			m_RunOrderList.SetRunOrderTable(targetTable, startMethodType);

			startMethodType = RunOrderList.StartMethodType.Command;
			targetTable = infRunOrder.GetRunOrderTable(startMethodType);
			TrimTableRow(targetTable);
			m_RunOrderList.SetRunOrderTable(targetTable, startMethodType);

			m_infRunOrder = null;
		}

		/// <summary>
		/// Trigger and Button rows are removed when their name is missing from the current list.
		/// Command has no list, so only its OCX cells are checked.
		/// </summary>
		private void RunOrderTableConsistencyCheck(
			DataTable dt,
			RunOrderList.StartMethodType smType
		){
			DataRowCollection rows = dt.Rows;
			int intRowCount = rows.Count;
			ArrayList arlList = null;
			string strColName = string.Empty;
			switch (smType)
			{
				case RunOrderList.StartMethodType.Trigger:
					arlList = GetTriggerList();
					strColName = RunOrderList.COLNAME_TRIGGER;
					break;
				case RunOrderList.StartMethodType.Button:
					arlList = GetButtonList();
					strColName = RunOrderList.COLNAME_BUTTON;
					break;
			}
			if (arlList != null)
			{
				for (int i = 0; i < intRowCount; i++)
				{
					// After a Delete, both i and the row count step back, so the row that then
					// sits at i is checked next.
					if (!arlList.Contains(rows[i][strColName].ToString()))
					{
						rows[i].Delete();
						i--;
						intRowCount--;
					}
				}
			}

			OCXConsistencyCheck(dt);
		}

		/// <summary>
		/// Keeps only rows whose "ActionAreaColumn" value is a known trigger or button name, taken
		/// from both lists together.
		/// </summary>
		public void RunOrderListConsistencyCheckForOCX(DataTable dt)
		{
			DataRowCollection rows = dt.Rows;
			int intRowCount = rows.Count;
			ArrayList arlList = new ArrayList(GetTriggerList());
			arlList.AddRange(GetButtonList());
			string strColName = "ActionAreaColumn";
			if (arlList != null)
			{
				for (int i = 0; i < intRowCount; i++)
				{
					if (!arlList.Contains(rows[i][strColName].ToString()))
					{
						rows[i].Delete();
						i--;
						intRowCount--;
					}
				}
			}
		}

		/// <summary>
		/// 起動順表を正しく認識させるために、不当な歯抜け部分を上詰めして正常化する
		/// 1行（起動順）の先頭文字から走査し、空欄の後もデータが存在したら上詰めを行い正常化する。空欄が続いたら次に進む
		/// </summary>
		/// <param name="dt">RunOrderTable</param>
		public void TrimTableRow(DataTable dt)
		{
			// Shifts each row's non-empty cells left over the gaps. ["T1", "", "a", "", "b"]
			// becomes ["T1", "a", "b", null, null]. A row whose first column is empty is deleted
			// whatever else it holds.
			int intRow = dt.Rows.Count;
			for (int i = 0; i < intRow; i++)
			{
				int blank = 0;
				for (int j = 0; j < (RunOrderList.ACTION_MAX + 1); j++)
				{
					object objCell = dt.Rows[i][j];
					// A DBNull cell converts to an empty string, so cleared cells count as blank.
					if (objCell.ToString() != "")
					{
						if (j != blank)
						{
							dt.Rows[i][blank] = objCell;
							dt.Rows[i][j] = DBNull.Value;
						}
						blank++;
					}
					else if (j == 0)
					{
						dt.Rows[i].Delete();
						intRow--;
						--i;
						break;
					}
				}
			}
		}

		/// <summary>
		/// Starting at column 1, keeps a cell only if its ID part begins with "#" or is a known OCX
		/// key, clears the rest and compacts the survivors left. Unknown, "#y", known becomes "#y",
		/// known, null.
		/// </summary>
		private void OCXConsistencyCheck(DataTable dt)
		{
			int intRow = dt.Rows.Count;
			for (int i = 0; i < intRow; i++)
			{
				int blank = 1;
				for (int j = 1; j < (RunOrderList.ACTION_MAX + 1); j++)
				{
					object objCell = dt.Rows[i][j];
					string strCell = objCell.ToString();
					if (strCell != "")
					{
						strCell = strCell.Split(RunOrderListCommon.ROL_VALUE_SEPARATOR.ToCharArray())[0];
						if (strCell.Substring(0, 1) == "#" || this.m_RunOrderList.ContainsOCXKey(strCell))
						{
							if (j != blank)
							{
								dt.Rows[i][blank] = objCell;
								dt.Rows[i][j] = DBNull.Value;
							}
							blank++;
						}
						else
						{
							dt.Rows[i][j] = DBNull.Value;
						}
					}
				}
			}
		}

		/// <summary>
		/// 起動順表を一時保管領域にコピーを格納する。
		/// 設定前に修正を行うと、現行の情報を修正するため使用
		/// </summary>
		/// <param name="dt">起動順表</param>
		public void PushCurrentRunOrderList(IRunOrder infRunOrder)
		{
			// Trims the working copy before caching it. Until the cache is cleared or committed,
			// reads return this same object with no consistency check.
			TrimTableRow(infRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Trigger));
			TrimTableRow(infRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Button));
			TrimTableRow(infRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Command));

			m_infRunOrder = infRunOrder;
		}

		/// <summary>
		/// 起動順のインスタンス保存領域をクリアーする
		/// </summary>
		public void ClearCacheRunOrderList()
		{
			m_infRunOrder = null;
		}

		/// <summary>
		/// [Excel書込み ≡ 全体の書込み]の場合があるので、別途ここで定義。  
		/// </summary>
		public DataTable GetTriggerAndButtonSelectionTable()
		{
			// Triggers come first, sorted by name, then buttons, sorted by name. Both source
			// tables name their column "id", so one column name serves all three tables.
			DataTable dTable = null;
			DataTable table_trigger = this.GetTriggerSelectionTable();
			DataTable table_button = this.GetButtonSelectionTable();
			dTable = new DataTable(RunOrderListManager.TABLENAME_TRIGGERANDBUTTON);
			dTable.Columns.Add(RunOrderListManager.COLNAME_TRIGGERANDBUTTON, typeof(string));
			DataRow[] targetRows = table_trigger.Select(string.Empty, RunOrderListManager.COLNAME_TRIGGERANDBUTTON);
			for (int i = 0; i < targetRows.Length; i++)
			{
				DataRow row = dTable.NewRow();
				row[RunOrderListManager.COLNAME_TRIGGERANDBUTTON] = targetRows[i][RunOrderListManager.COLNAME_TRIGGERANDBUTTON];
				dTable.Rows.Add(row);
			}
			DataRow[] targetRows2 = table_button.Select(string.Empty, RunOrderListManager.COLNAME_TRIGGERANDBUTTON);
			for (int i = 0; i < targetRows2.Length; i++)
			{
				DataRow row = dTable.NewRow();
				row[RunOrderListManager.COLNAME_TRIGGERANDBUTTON] = targetRows2[i][RunOrderListManager.COLNAME_TRIGGERANDBUTTON];
				dTable.Rows.Add(row);
			}
			return dTable;
		}

	}
}
