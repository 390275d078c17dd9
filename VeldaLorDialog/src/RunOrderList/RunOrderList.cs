using System;
using System.Collections;
using System.Data;
using System.Text;
using VeldaLor.Interface;

namespace VeldaLor.RunOrderList
{
	/// <summary>
	/// 起動順の表。起動方法（トリガ、ボタン、コマンド）ごとに 1 つの表を持ち、
	/// 各行は起動元の名前（0 列目）と、その起動で順に動かすアクション（1 列目から ACTION_MAX 個）。
	/// アクションのセルは "エリアID,種類[,操作]"（ROL_VALUE_SEPARATOR 区切り）か、"#" で始まる Excel 操作。
	/// 表のほか、起動元に選べるトリガ名とボタン名、アクションに選べる OCX（エリア）の一覧を持つ。
	/// </summary>
	public class RunOrderList : IRunOrder, ICloneable
	{
		/// <summary>
		/// 起動方法
		/// </summary>
		public enum StartMethodType
		{
			Trigger,
			Button,
			Command,
		}

		/// <summary>
		/// 1 行に並べられるアクションの数
		/// </summary>
		public const int ACTION_MAX = 10;

		// 起動順表のカラム名（アクションは COLNAME_ACTION + 0 .. ACTION_MAX-1）
		public const string COLNAME_TRIGGER = "Trigger";
		public const string COLNAME_BUTTON = "Button";
		public const string COLNAME_COMMAND = "Command";
		public const string COLNAME_ACTION = "Action";

		// 起動順表のテーブル名（ダイアログのテーブルスタイルの MappingName と同じ）
		private const string TABLENAME_TRIGGER = "TriggerRunOrderList";
		private const string TABLENAME_BUTTON = "ButtonRunOrderList";
		private const string TABLENAME_COMMAND = "CommandRunOrderList";

		/// <summary>
		/// Excel の 1 行は 2 セル（名前、アクション）で、アクションのセルは各アクションをこの文字でつないだもの。
		/// アクションの値は ROL_VALUE_SEPARATOR を含むので、ファイル名やシート名に現れない別の文字を使う。
		/// </summary>
		private const char EXCEL_ACTION_SEPARATOR = '|';

		// フィルタ表（TriggerSetupGridCtrl の表示用）
		private const string TABLENAME_FILTERED = "ActionAreaTable";
		private const string COLNAME_FILTERED = "ActionAreaColumn";

		private ArrayList m_alTrigger = new ArrayList();
		private ArrayList m_alButton = new ArrayList();
		// OCX ID -> string[3]{ID, セル範囲, 種類}
		private Hashtable m_htOCX = new Hashtable();

		private DataTable m_dtTrigger;
		private DataTable m_dtButton;
		private DataTable m_dtCommand;

		public RunOrderList()
		{
			m_dtTrigger = CreateRunOrderTable(StartMethodType.Trigger);
			m_dtButton = CreateRunOrderTable(StartMethodType.Button);
			m_dtCommand = CreateRunOrderTable(StartMethodType.Command);
		}

		#region トリガ、ボタン、OCX の一覧

		public ArrayList TriggerList
		{
			get { return m_alTrigger; }
		}

		public ArrayList ButtonList
		{
			get { return m_alButton; }
		}

		public ICollection OCXKeys
		{
			get { return m_htOCX.Keys; }
		}

		public void AddTrigger(string strTriggerName)
		{
			// Names are unique, compared with Equals, so case counts.
			if (!m_alTrigger.Contains(strTriggerName))
			{
				m_alTrigger.Add(strTriggerName);
			}
		}

		public void ClearTrigger()
		{
			m_alTrigger.Clear();
		}

		public void AddButton(string strButtonName)
		{
			if (!m_alButton.Contains(strButtonName))
			{
				m_alButton.Add(strButtonName);
			}
		}

		public void ClearButton()
		{
			m_alButton.Clear();
		}

		/// <summary>
		/// ボタン一覧の名前を変える（起動順表の中の名前は RunOrderListManager が変える）
		/// </summary>
		public void ChangeButtonName(string strOldName, string strNewName)
		{
			int index = m_alButton.IndexOf(strOldName);
			if (index >= 0)
			{
				m_alButton[index] = strNewName;
			}
		}

		/// <summary>
		/// OCX を一覧に加える。同じ ID があれば置き換える。
		/// </summary>
		public void AddOCX(string strID, string strRange, string strFunc1)
		{
			m_htOCX[strID] = new string[] { strID, strRange, strFunc1 };
		}

		public void ClearOCX()
		{
			m_htOCX.Clear();
		}

		public void DeleteOCX(string strID)
		{
			m_htOCX.Remove(strID);
		}

		public void ChangeOCXID(string strOldID, string strNewID)
		{
			string[] data = m_htOCX[strOldID] as string[];
			if (data == null)
			{
				return;
			}
			// The same array is kept under the new ID. An existing entry with strNewID is
			// overwritten.
			m_htOCX.Remove(strOldID);
			data[0] = strNewID;
			m_htOCX[strNewID] = data;
		}

		public void ChangeOCXRange(string strID, string strNewRange)
		{
			string[] data = m_htOCX[strID] as string[];
			if (data != null)
			{
				// The stored array is changed in place, so arrays already returned by GetOCXData
				// see the new range.
				data[1] = strNewRange;
			}
		}

		/// <summary>
		/// OCX の情報 {ID, セル範囲, 種類}。ない ID は null。
		/// </summary>
		public string[] GetOCXData(object objKey)
		{
			return m_htOCX[objKey] as string[];
		}

		public bool ContainsOCXKey(string strID)
		{
			return m_htOCX.ContainsKey(strID);
		}

		/// <summary>
		/// 一覧と起動順表をすべて空にする
		/// </summary>
		public void Initialize()
		{
			m_alTrigger.Clear();
			m_alButton.Clear();
			m_htOCX.Clear();
			m_dtTrigger.Rows.Clear();
			m_dtButton.Rows.Clear();
			m_dtCommand.Rows.Clear();
		}

		#endregion

		#region ICloneable

		/// <summary>
		/// 一覧も表も別のコピーにする（表の行の状態も保つ）
		/// </summary>
		public object Clone()
		{
			RunOrderList clone = new RunOrderList();
			clone.m_alTrigger = new ArrayList(m_alTrigger);
			clone.m_alButton = new ArrayList(m_alButton);
			foreach (DictionaryEntry entry in m_htOCX)
			{
				// Arrays are copied, so in-place changes to one list do not reach the clone.
				clone.m_htOCX[entry.Key] = ((string[])entry.Value).Clone();
			}
			// Copy keeps row states, including Deleted rows.
			clone.m_dtTrigger = m_dtTrigger.Copy();
			clone.m_dtButton = m_dtButton.Copy();
			clone.m_dtCommand = m_dtCommand.Copy();
			return clone;
		}

		#endregion

		#region IRunOrder

		/// <summary>
		/// 起動方法の表そのもの（コピーではない）
		/// </summary>
		public DataTable GetRunOrderTable(StartMethodType smType)
		{
			switch (smType)
			{
				case StartMethodType.Trigger:
					return m_dtTrigger;
				case StartMethodType.Button:
					return m_dtButton;
				default:
					return m_dtCommand;
			}
		}

		/// <summary>
		/// 起動方法の表をこの表のコピーで置き換える
		/// </summary>
		public void SetRunOrderTable(DataTable dt, StartMethodType smType)
		{
			// The caller's table is copied, so later edits to it do not reach the stored table.
			DataTable copy = dt.Copy();
			// The name is reset so the grid's MappingName and SetRunOrderTable(dt) still find this
			// table.
			copy.TableName = GetTableName(smType);
			switch (smType)
			{
				case StartMethodType.Trigger:
					m_dtTrigger = copy;
					break;
				case StartMethodType.Button:
					m_dtButton = copy;
					break;
				default:
					m_dtCommand = copy;
					break;
			}
		}

		/// <summary>
		/// 表の名前で起動方法を決めて置き換える
		/// </summary>
		public void SetRunOrderTable(DataTable dt)
		{
			// A table with any other name is ignored.
			switch (dt.TableName)
			{
				case TABLENAME_TRIGGER:
					SetRunOrderTable(dt, StartMethodType.Trigger);
					break;
				case TABLENAME_BUTTON:
					SetRunOrderTable(dt, StartMethodType.Button);
					break;
				case TABLENAME_COMMAND:
					SetRunOrderTable(dt, StartMethodType.Command);
					break;
			}
		}

		/// <summary>
		/// アクション "actionNumber,actionArea,actionOperation"（空の部分は除く）を含むトリガ行とボタン行の名前の表
		/// </summary>
		public DataTable GetFilteredTable(string actionOperation, string actionArea, long actionNumber)
		{
			// The key is the number, then the area and operation only when they are non-empty. For
			// example, 5 with "A1" and an empty operation gives "5", the separator, then "A1".
			StringBuilder sb = new StringBuilder(actionNumber.ToString());
			if (actionArea != null && actionArea.Length != 0)
			{
				sb.Append(RunOrderListCommon.ROL_VALUE_SEPARATOR);
				sb.Append(actionArea);
			}
			if (actionOperation != null && actionOperation.Length != 0)
			{
				sb.Append(RunOrderListCommon.ROL_VALUE_SEPARATOR);
				sb.Append(actionOperation);
			}
			string action = sb.ToString();

			DataTable filtered = new DataTable(TABLENAME_FILTERED);
			filtered.Columns.Add(COLNAME_FILTERED, typeof(string));
			// Only trigger and button rows are searched. Command rows are never listed.
			foreach (DataTable dt in new DataTable[] { m_dtTrigger, m_dtButton })
			{
				foreach (DataRow row in dt.Rows)
				{
					// Reading a field of a row marked Deleted throws, so such rows are skipped.
					// They stay in the table until AcceptChanges.
					if (row.RowState == DataRowState.Deleted)
					{
						continue;
					}
					for (int j = 1; j <= ACTION_MAX; j++)
					{
						// The whole cell must match the built key exactly. DBNull reads as "", so
						// empty cells never match. A key built without an area or an operation
						// only finds cells that also lack it.
						if (row[j].ToString() == action)
						{
							filtered.Rows.Add(new object[] { row[0] });
							break;
						}
					}
				}
			}
			return filtered;
		}

		#endregion

		#region Excel との受け渡し

		/// <summary>
		/// Excel から読んだ値（1 始まり、行ごとに {名前, アクション}）の start 行から last 行で起動方法の表を置き換える
		/// </summary>
		public void ImportArrayToDataTable(object[,] data, int start, int last, StartMethodType smType)
		{
			DataTable dt = GetRunOrderTable(smType);
			// Clear removes rows outright rather than marking them Deleted, so the import replaces
			// the content without change tracking.
			dt.Rows.Clear();
			// A null data array leaves the table empty. start and last index Excel's 1-based rows,
			// and column 1 is the name.
			for (int i = start; data != null && i <= last; i++)
			{
				object[] items = new object[ACTION_MAX + 1];
				items[0] = data[i, 1] == null ? "" : data[i, 1].ToString();
				if (data[i, 2] != null)
				{
					string[] actions = data[i, 2].ToString().Split(EXCEL_ACTION_SEPARATOR);
					// Actions beyond ACTION_MAX are dropped. Columns past the last action stay
					// empty.
					for (int j = 0; j < actions.Length && j < ACTION_MAX; j++)
					{
						items[j + 1] = actions[j];
					}
				}
				dt.Rows.Add(items);
			}
		}

		/// <summary>
		/// 起動方法の表を Excel に書く値（行ごとに {名前, アクション}）にする
		/// </summary>
		public string[,] ExportDataTableToArray(StartMethodType smType)
		{
			DataTable dt = GetRunOrderTable(smType);
			ArrayList rows = new ArrayList();
			foreach (DataRow row in dt.Rows)
			{
				// Deleted rows would throw on read and must not be written to the sheet.
				if (row.RowState != DataRowState.Deleted)
				{
					rows.Add(row);
				}
			}
			// This array is 0-based, unlike the 1-based array that the import reads.
			string[,] array = new string[rows.Count, 2];
			for (int i = 0; i < rows.Count; i++)
			{
				DataRow row = (DataRow)rows[i];
				array[i, 0] = row[0].ToString();
				ArrayList actions = new ArrayList();
				for (int j = 1; j <= ACTION_MAX; j++)
				{
					// Empty cells are skipped, so gaps close up. Actions in columns 1 and 3 come
					// back in columns 1 and 2 after an import.
					if (row[j].ToString() != "")
					{
						actions.Add(row[j].ToString());
					}
				}
				array[i, 1] = string.Join(EXCEL_ACTION_SEPARATOR.ToString(), (string[])actions.ToArray(typeof(string)));
			}
			return array;
		}

		#endregion

		private static string GetTableName(StartMethodType smType)
		{
			switch (smType)
			{
				case StartMethodType.Trigger:
					return TABLENAME_TRIGGER;
				case StartMethodType.Button:
					return TABLENAME_BUTTON;
				default:
					return TABLENAME_COMMAND;
			}
		}

		private static DataTable CreateRunOrderTable(StartMethodType smType)
		{
			DataTable dt = new DataTable(GetTableName(smType));
			string name = smType == StartMethodType.Trigger ? COLNAME_TRIGGER
				: smType == StartMethodType.Button ? COLNAME_BUTTON : COLNAME_COMMAND;
			dt.Columns.Add(name, typeof(string));
			for (int i = 0; i < ACTION_MAX; i++)
			{
				dt.Columns.Add(COLNAME_ACTION + i.ToString(), typeof(string));
			}
			return dt;
		}
	}
}
