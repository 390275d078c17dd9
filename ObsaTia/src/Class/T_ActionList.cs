/*
 * Wraps one DataRow of the action list table, exposing its columns as typed properties and adding
 * creation, copying, deletion, comma-separated import and export, and static lookups. Getters and
 * setters act only when IsRowBelongsToTable reports true; otherwise getters return 0 or an empty
 * string and setters do nothing. Most methods default to TableManager.NPJTables.ActionList but
 * also accept another DataTable. In that case the static max-ID and default-name helpers consider
 * both tables, so values stay unique across them. Rows are found by ActionID, not by ID.
 */
using System;
using System.Data;

namespace ObsaTia.Class
{
	/// <summary>
	/// T_ActionList の概要の説明です。
	/// </summary>
	public class T_ActionList:T_BaseTable, ObsaTia.Interface.IRowAccess
	{
		/// <summary>
		/// ActionListの項目（ActionListColumn の値）
		/// </summary>
		public enum ActionListNames
		{
			/// <summary>
			/// Members reuse ActionListColumn values, so casting a member to int gives the same
			/// column index.
			/// </summary>
			ActionName = ActionListColumn.ActionName,
			AttachmentObject = ActionListColumn.AttachmentObject,
		}

		public T_ActionList()
		{}
		public DataRow Row
		{
			set
			{
				// Any row may be assigned here; the column properties check that it belongs to a
				// table before using it.
				m_dr = value;
			}
			get
			{
				return m_dr;
			}
		}

		public int ID
		{
			get
			{
				// ID is the table key, while ActionID is the value that GetRow and the other
				// lookups filter on.
				if(this.IsRowBelongsToTable())
					return TableManager.GetIntValue(m_dr[(int)ActionListColumn.ID]);
				else
					return 0;
			}
			set
			{
				if(this.IsRowBelongsToTable())
					m_dr[(int)ActionListColumn.ID] = value;
			}
		}

		public int ActionID
		{
			get
			{
				if(this.IsRowBelongsToTable())
					return TableManager.GetIntValue(m_dr[(int)ActionListColumn.ActionID]);
				else
					return 0;
			}
			set
			{
				if(this.IsRowBelongsToTable())
					m_dr[(int)ActionListColumn.ActionID] = value;
			}
		}

		public string ActionName
		{
			get
			{
				if(this.IsRowBelongsToTable())
					return TableManager.GetStringValue(m_dr[(int)ActionListColumn.ActionName]);
				else
					return "";
			}
			set
			{
			
				if(this.IsRowBelongsToTable())
				{
					// An empty string is written as DBNull rather than as empty text.
					if(value=="")
						m_dr[(int)ActionListColumn.ActionName] = System.DBNull.Value;
					else
						m_dr[(int)ActionListColumn.ActionName] = value;
				}
			}
		}

		public string AttachmentObject
		{
			get
			{
				if(this.IsRowBelongsToTable())
					return TableManager.GetStringValue(m_dr[(int)ActionListColumn.AttachmentObject]);
				else
					return "";
			}
			set
			{
			
				if(this.IsRowBelongsToTable())
				{
					if(value=="")
						m_dr[(int)ActionListColumn.AttachmentObject] = System.DBNull.Value;
					else
						m_dr[(int)ActionListColumn.AttachmentObject] = value;
				}
			}
		}

		public short ActionNo
		{
			get
			{
				if(this.IsRowBelongsToTable())
					return TableManager.GetShortValue(m_dr[(int)ActionListColumn.ActionNo]);
				else
					return 0;
			}
			set
			{
			
				if(this.IsRowBelongsToTable())
				{
					m_dr[(int)ActionListColumn.ActionNo] = value;
				}
			}
		}

		public string Parameter
		{
			get
			{
				if(this.IsRowBelongsToTable())
					return TableManager.GetStringValue(m_dr[(int)ActionListColumn.Parameter]);
				else
					return "";
			}
			set
			{
			
				if(this.IsRowBelongsToTable())
				{
					if(value=="")
						m_dr[(int)ActionListColumn.Parameter] = System.DBNull.Value;
					else
						m_dr[(int)ActionListColumn.Parameter] = value;
				}
			}
		}

		/// <summary>
		/// 動作コンテンツ
		/// </summary>
		public string ActionContents
		{
			get
			{
				if(this.IsRowBelongsToTable())
				{
					// Resolves AttachmentObject through T_ActionContents.SetRow. An attachment
					// with no matching contents row yields an empty string.
					T_ActionContents t_action_contents = new T_ActionContents();
					t_action_contents.SetRow(this.AttachmentObject);
					if(t_action_contents.Row!=null)
						return t_action_contents.ContentsName;
				}
				return "";
			}
		}
		/// <summary>
		/// パラメータ
		/// </summary>
		public string ParamExplanation
		{
			get
			{
				if(this.IsRowBelongsToTable())
				{
					T_ActionContents t_action_contents = new T_ActionContents();
					t_action_contents.SetRow(this.AttachmentObject);
					// Uses the same lookup, then lets T_ActionContents build the text for this
					// attachment and Parameter.
					if(t_action_contents.Row!=null)
						return t_action_contents.ParamExplanation(this.AttachmentObject, this.Parameter);
				}
				return "";
			}
		}

		/// <summary>
		/// Loads the row whose ActionID matches, or null when none does; see GetRow.
		/// </summary>
		public void SetRow(object ActionID)
		{
			this.SetRow(ActionID, TableManager.NPJTables.ActionList);
		}
		public void SetRow(object ActionID, DataTable table)
		{
 			this.Row = T_ActionList.GetRow(ActionID, table);
		}

		public void AddNew()
		{
			this.AddNew(TableManager.NPJTables.ActionList, TableManager.NPJTables.UsedIDTable);
		}
		/// <summary>
		/// Builds a value array sized by the global ActionList column count, fills in defaults and
		/// adds it to the given table. ID is left null when the first column auto-increments;
		/// otherwise it is GetMaxID(table)+1, for example 8 when the highest ID in either table is
		/// 7.
		/// </summary>
		public void AddNew(DataTable table, DataTable used_id_table)
		{
			//新規行インスタンスの作成
			object[] objItems = new object[TableManager.NPJTables.ActionList.Columns.Count];

			// オートインクリメントのフィールドならNULLをセット
			if(table.Columns[0].AutoIncrement)
				objItems[(int)ActionListColumn.ID] = null;
			else
				objItems[(int)ActionListColumn.ID] = T_ActionList.GetMaxID(table)+1;
			// The ActionID comes from PlusActionID on the used-ID table, not from this table's
			// current maximum.
			T_UsedIDTable t_used_id = new T_UsedIDTable(used_id_table);
			objItems[(int)ActionListColumn.ActionID] = t_used_id.PlusActionID();
			objItems[(int)ActionListColumn.ActionName] = System.DBNull.Value;
			objItems[(int)ActionListColumn.AttachmentObject] = System.DBNull.Value;
			objItems[(int)ActionListColumn.ActionNo] = 0;
			objItems[(int)ActionListColumn.Parameter] = System.DBNull.Value;

			// Rows.Add puts the row into the table at once, so it is live before the caller sets
			// any column.
			this.Row = table.Rows.Add(objItems);
		}


		public bool CopyTo(DataRow target)
		{
			//データをコピー
			if(this.Row!=null && target!=null)
			{
				// Copies column by column up to the shorter of the two rows and skips ID, so the
				// target keeps its own key.
				for(int i=0;i<this.Row.ItemArray.Length && i<target.ItemArray.Length;i++)
				{
					if(i!=(int)ActionListColumn.ID)
						target[i]=this.Row[i];
				}
			}
			return false;
		}


		/// <summary>
		/// テーブルから属性行を削除する(物理削除)
		/// </summary>
		#region Delete()
		public void Delete()
		{
			if(null != m_dr)
			{
				// DataRow.Delete removes a newly added row at once and otherwise marks it Deleted
				// until changes are accepted.
				m_dr.Delete();
			}
		}
		#endregion


		/// <summary>
		/// エクスポート用タイトル取得
		/// </summary>
		/// <returns></returns>
		public string[] GetExportTitle()
		{
			// Titles are in the same order as the values from GetExportValue and the widths from
			// GetExportTitleColumnWidth.
			return new string[]
								   {
								   StringManager.GetString(APSTEnv.SMK.Exp_ActionList_ActionName),
								   StringManager.GetString(APSTEnv.SMK.Exp_ActionList_ActionContents),
								   StringManager.GetString(APSTEnv.SMK.Exp_ActionList_Parameter)
								   };
		}
		public string[] GetExportTitleColumnWidth()
		{
			// Width entries are looked up under each title key with this suffix appended.
			string key = ".ColumnWidth";
			return new string[]
								   {
								   StringManager.GetString(APSTEnv.SMK.Exp_ActionList_ActionName+key),
								   StringManager.GetString(APSTEnv.SMK.Exp_ActionList_ActionContents+key),
								   StringManager.GetString(APSTEnv.SMK.Exp_ActionList_Parameter+key)
								   };
		}


		/// <summary>
		/// エクスポート用データ取得
		/// </summary>
		public object[] GetExportValue()
		{
			return new object[]
							 {
							 this.ActionName,
							 this.ActionContents,
							 this.Parameter
							 };
		}



		/// <summary>
		/// インポート
		/// </summary>
		/// <param name="sz"></param>
		public void Import(string sz)
		{
			// Cleared first, so input with fewer than three comma-separated fields leaves no row
			// and adds nothing.
			this.Row = null;

			object[] obj = new object[3];
			string[] strValues = sz.Split(',');// データを分割する
			if(strValues.Length >= obj.Length)
			{
				try
				{
					obj[0] = strValues[0];
					obj[1] = T_ActionContents.GetDiscriminateName(strValues[1]);
					// Every field from the third on is joined back with commas, so the parameter
					// may contain commas. For example, "Open,Run,a,b" gives the name Open,
					// contents from GetDiscriminateName("Run"), and the parameter "a,b".
					obj[2] = string.Join(",", strValues, 2, strValues.Length-2);

					AddNew();
					this.ActionName = obj[0].ToString();
					this.AttachmentObject = obj[1].ToString();
					this.Parameter = obj[2].ToString();;
				}
				catch
				{
					// Errors are reported as a warning carrying the whole input line and are not
					// rethrown. If GetDiscriminateName fails, no row has been added yet.
					MessageManager.WarningMessage(APSTEnv.MMK.IMPORT, APSTEnv.MMK.IMPORT_ERROR, StringManager.GetString(APSTEnv.SMK.Action), sz);
				}
			}
		}

		#region 静的メソッド
		public static DataRow GetRow(object ActionID)
		{
			return GetRow(ActionID, TableManager.NPJTables.ActionList);
		}
		public static DataRow GetRow(object ActionID, DataTable table)
		{
			// An empty ActionID string returns null without querying. The value goes into the
			// filter unquoted, so it is expected to be numeric.
			if(TableManager.IsInitialized && ActionID.ToString()!="")
			{
				DataRow[] drs = table.Select(ActionListColumn.ActionID.ToString()+" = "+ActionID.ToString());
				if(drs.Length > 0)
				{
					// Only the first match is used if several rows share the ActionID.
					return drs[0];
				}
			}
			return null;
		}


		/// <summary>
		/// 最大ID取得
		/// </summary>
		public static int GetMaxID()
		{
			if(TableManager.IsInitialized)
			{
				// Sorts all rows by ID in descending order and takes the first, giving 0 for an
				// empty or uninitialized table.
				DataRow[] drs = TableManager.NPJTables.ActionList.Select("", ActionListColumn.ID.ToString()+" DESC" );
				if(drs.Length > 0)
				{
					return TableManager.GetIntValue(drs[0][(int)ActionListColumn.ID]);
				}
			}
			return 0;
		}
		public static int GetMaxActionID()
		{
			if(TableManager.IsInitialized)
			{
				DataRow[] drs = TableManager.NPJTables.ActionList.Select("", ActionListColumn.ActionID.ToString()+" DESC" );
				if(drs.Length > 0)
				{
					return TableManager.GetIntValue(drs[0][(int)ActionListColumn.ActionID]);
				}
			}
			return 0;
		}
		/// <summary>
		/// Starts from the global maximum and looks in the other table only for larger values. A
		/// global max of 5 with the table holding 7 gives 7, while passing the global table itself
		/// gives 5.
		/// </summary>
		public static int GetMaxID(DataTable table)
		{
			int max_id = GetMaxID();

			if(null!=table && !TableManager.NPJTables.ActionList.Equals(table))
			{
				DataRow[] drs = table.Select(ActionListColumn.ID.ToString()+" > "+max_id.ToString(), ActionListColumn.ID.ToString()+" DESC" );
				if(drs.Length > 0)
				{
					return TableManager.GetIntValue(drs[0][(int)ActionListColumn.ID]);
				}
			}
			return max_id;
		}
		/// <summary>
		/// Same as GetMaxID(DataTable), but over ActionID.
		/// </summary>
		public static int GetMaxActionID(DataTable table)
		{
			int max_id = GetMaxActionID();

			if(null!=table && !TableManager.NPJTables.ActionList.Equals(table))
			{
				DataRow[] drs = table.Select(ActionListColumn.ActionID.ToString()+" > "+max_id.ToString(), ActionListColumn.ActionID.ToString()+" DESC" );
				if(drs.Length > 0)
				{
					return TableManager.GetIntValue(drs[0][(int)ActionListColumn.ActionID]);
				}
			}
			return max_id;
		}


		/// <summary>
		/// Returns the ActionName text of the first row in the global table with that ActionID, or
		/// an empty string.
		/// </summary>
		public static string GetActionName(object ActionID)
		{
			if(TableManager.IsInitialized && ActionID.ToString()!="")
			{
				DataRow[] drs = TableManager.NPJTables.ActionList.Select(ActionListColumn.ActionID.ToString()+" = "+ActionID.ToString());
				if(drs.Length > 0)
				{
					return drs[0][(int)ActionListColumn.ActionName].ToString();
				}
			}
			return "";
		}


		/// <summary>
		/// デフォルトの動作名取得
		/// </summary>
		public static string GetDefaultName()
		{
			return T_ActionList.GetDefaultName(TableManager.NPJTables.ActionList);
		}
		public static string GetDefaultName(DataTable table)
		{
			// The base name is the fixed text "Action".
			return T_ActionList.GetDefaultName("Action", table);
		}

		public static string GetDefaultName(string basename)
		{
			return T_ActionList.GetDefaultName(basename, TableManager.NPJTables.ActionList);
		}
		/// <summary>
		/// Tries basename followed by 1, 2, and so on until the name is in neither the global table
		/// nor, when it differs, the given table. With Action1 and Action2 taken, it returns
		/// Action3. Single quotes are doubled for the Select filter. If TableManager is not
		/// initialized, the loop is skipped and basename followed by 0 is returned.
		/// </summary>
		public static string GetDefaultName(string basename, DataTable table)
		{
			string name = basename;
			int i=0;
			bool flg = true;
			if(TableManager.IsInitialized)
			{
				while(flg)
				{
					i++;
					if(TableManager.NPJTables.ActionList.Select( ActionListColumn.ActionName.ToString()+" = '"+(name+i.ToString()).Replace("'", "''")+"'").Length==0)
					{
						if(null!=table && !TableManager.NPJTables.ActionList.Equals(table))
						{
							if(table.Select( ActionListColumn.ActionName.ToString()+" = '"+(name+i.ToString()).Replace("'", "''")+"'").Length==0)
							{
								flg = false;
							}
						}
						else
						{
							flg = false;
						}
					}
				}
			}
			return name+i.ToString();
		}
		#endregion
	}
}
