/*
 * Wraps one row of a table of running ID counters, reading and writing ten int columns by position
 * 0 to 9. New ids are handed out by incrementing a counter in place. The row is the table's first
 * row, which SetRow creates filled with zeros when the table is empty. CreateTmpTable and
 * UpdateFromTmpTable copy the counters between TableManager.NPJTables.UsedIDTable and a separate
 * temporary table, one in each direction.
 */
using System.Data;
using System.Diagnostics;

namespace ObsaTia.Class
{
	public class T_UsedIDTable : T_BaseTable
	{
		/// <summary>
		/// No row is bound until Row or SetRow is used.
		/// </summary>
		public T_UsedIDTable()
		{
		}
		public T_UsedIDTable(DataTable table)
		{
			SetRow(table);
		}
		public T_UsedIDTable(DataRow row)
		{
			Row=row;
		}

		#region プロパティ
		public DataRow Row
		{
			get{return m_dr;}
			set{m_dr=value;}
		}
		public int ID
		{
			get{
				// When IsRowBelongsToTable fails, every getter here gives 0 and every setter does
				// nothing, so a missing row reads as all-zero counters instead of raising.
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[0]);
				}
				else
				{
					return 0;
				}
			}
			set{
				if(IsRowBelongsToTable())
				{
					m_dr[0]=value;
				}
			}
		}
		public int NodeID
		{
			get{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[1]);	
				}
				else
				{
					return 0;
				}
			}
			set{
				if(IsRowBelongsToTable())
				{
					m_dr[1]=value;	
				}
			}
		}
		public int MachineID
		{
			get{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[2]);			
				}
				else
				{
					return 0;
				}
			}
			set{
				if(IsRowBelongsToTable())
				{
					m_dr[2]=value;			
				}
			}
		}
		public int SymbolSheetID
		{
			get{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[3]);
				}
				else
				{
					return 0;
				}
			}
			set{
				if(IsRowBelongsToTable())
				{
					m_dr[3]=value;
				}
			}
		}
		public int SymbolID
		{
			get{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[4]);
				}
				else
				{
					return 0;
				}
			}
			set{
				if(IsRowBelongsToTable())
				{
					m_dr[4]=value;
				}
			}
		}
		public int TriggerID
		{
			get{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[5]);
				}
				else
				{
					return 0;
				}
			}
			set{
				if(IsRowBelongsToTable())
				{
					m_dr[5]=value;
				}
			}
		}
		public int OrderID
		{
			get{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[6]);
				}
				else
				{
					return 0;
				}
			}
			set{
				if(IsRowBelongsToTable())
				{
					m_dr[6]=value;
				}
			}
		}
		public int CommnadTblID
		{
			get{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[7]);
				}
				else
				{
					return 0;
				}
			}
			set{
				if(IsRowBelongsToTable())
				{
					m_dr[7]=value;
				}
			}
		}
		public int ActionID
		{
			get{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[8]);
				}
				else
				{
					return 0;
				}
			}
			set{
				if(IsRowBelongsToTable())
				{
					m_dr[8]=value;
				}
			}
		}
		public int CasheID
		{
			get{
				if(IsRowBelongsToTable())
				{
					return TableManager.GetIntValue(m_dr[9]);
				}
				else
				{
					return 0;
				}
			}
			set{
				if(IsRowBelongsToTable())
				{
					m_dr[9]=value;
				}
			}
		}
		#endregion


		#region メソッド

		/// <summary>
		/// Binds the main table's first row. Unlike SetRow(DataTable), an empty main table adds
		/// nothing and leaves the current row unchanged.
		/// </summary>
		public void SetRow()
		{
			if(TableManager.NPJTables.UsedIDTable.Rows.Count>0)
			{
				m_dr=TableManager.NPJTables.UsedIDTable.Rows[0];
			}
		}

		public void SetRow(DataTable used_id_table)
		{
			// Before TableManager is initialized, nothing is bound and no row is added.
			if(TableManager.IsInitialized==false)
			{
				return;
			}

			if(used_id_table.Rows.Count>0)
			{
				m_dr=used_id_table.Rows[0];
				return;
			}
			else
			{
				// A table with no columns first takes the main table's column definitions. The
				// table must have at least ten columns, since items 0 to 9 are written.
				if(used_id_table.Columns.Count==0)
				{
					TableManager.CopyTableDef(TableManager.NPJTables.UsedIDTable,used_id_table);
				}
				object[] item=new object[used_id_table.Columns.Count];

				item[0]=0;
				item[1]=0;
				item[2]=0;
				item[3]=0;
				item[4]=0;
				item[5]=0;
				item[6]=0;
				item[7]=0;
				item[8]=0;
				item[9]=0;

				m_dr=used_id_table.Rows.Add(item);
			}
		}

		public static void CreateTmpTable(DataTable tmp_used_id_table)
		{
			if(tmp_used_id_table.Columns.Count==0)
			{
				TableManager.CopyTableDef(TableManager.NPJTables.UsedIDTable,tmp_used_id_table);
			}
			if(tmp_used_id_table.Rows.Count==0)
			{
				// SetRow on the main table also adds a zero row to it when it is empty, so the new
				// temporary row then starts from all-zero counters.
				T_UsedIDTable item=new T_UsedIDTable();
				item.SetRow(TableManager.NPJTables.UsedIDTable);
				object[] val=new object[tmp_used_id_table.Columns.Count];
				val[0]=item.ID;
				val[1]=item.NodeID;
				val[2]=item.MachineID;
				val[3]=item.SymbolSheetID;
				val[4]=item.SymbolID;
				val[5]=item.TriggerID;
				val[6]=item.OrderID;
				val[7]=item.CommnadTblID;
				val[8]=item.ActionID;
				val[9]=item.CasheID;
				tmp_used_id_table.Rows.Add(val);
			}
			else
			{
				// When a row is already present, its counters are overwritten from the main
				// table's first row instead of a second row being added.
				T_UsedIDTable item=new T_UsedIDTable(tmp_used_id_table);
				T_UsedIDTable def=new T_UsedIDTable(TableManager.NPJTables.UsedIDTable);
				item.ID=def.ID;
				item.NodeID=def.NodeID;
				item.MachineID=def.MachineID;
				item.SymbolSheetID=def.SymbolSheetID;
				item.SymbolID=def.SymbolID;
				item.TriggerID=def.TriggerID;
				item.OrderID=def.OrderID;
				item.CommnadTblID=def.CommnadTblID;
				item.ActionID=def.ActionID;
				item.CasheID=def.CasheID;
			}
		}

		/// <summary>
		/// 各IDにプラス１する
		/// </summary>
		/// <returns></returns>
		public int PlusNodeId()
		{
			// Example: NodeID 41 becomes 42, and 42 is returned. Without a bound row this returns
			// 0.
			if(IsRowBelongsToTable())
			{
				// NODE_ID
				NodeID+=1;
				return NodeID;
			}
			else
			{
				return 0;
			}
		}
		
		/// <summary>
		/// 各IDにプラス１する
		/// </summary>
		/// <returns></returns>
		public int PlusMachineID()
		{
			// Unlike PlusNodeId, there is no row check here. Without a row, the setter ignores the
			// new value and the getter then returns 0, so the result is 0 as well.
			MachineID+=1;
			return MachineID;
		}
		
		/// <summary>
		/// 各IDにプラス１する
		/// </summary>
		/// <returns></returns>
		public int PlusSymbolSheetID()
		{
			SymbolSheetID+=1;
			return SymbolSheetID;
		}
		
		/// <summary>
		/// 各IDにプラス１する
		/// </summary>
		/// <returns></returns>
		public int PlusSymbolID()
		{
			SymbolID+=1;
			return SymbolID;
		}
		
		/// <summary>
		/// 各IDにプラス１する
		/// </summary>
		/// <returns></returns>
		public int PlusTriggerID()
		{
			TriggerID+=1;
			return TriggerID;
		}
		
		/// <summary>
		/// 各IDにプラス１する
		/// </summary>
		/// <returns></returns>
		public int PlusOrderID()
		{
			OrderID+=1;
			return OrderID;
		}
		
		/// <summary>
		/// 各IDにプラス１する
		/// </summary>
		/// <returns></returns>
		public int PlusCommnadTblID()
		{
			CommnadTblID+=1;
			return CommnadTblID;
		}
		
		/// <summary>
		/// 各IDにプラス１する
		/// </summary>
		/// <returns></returns>
		public int PlusActionID()
		{
			ActionID+=1;
			return ActionID;
		}
		
		/// <summary>
		/// 各IDにプラス１する
		/// </summary>
		/// <returns></returns>
		public int PlusCasheID()
		{
			CasheID+=1;
			return CasheID;
		}

		public bool CopyTo(DataRow target)
		{
			if(this.Row!=null && target!=null)
			{
				int i;
				// 格納テーブルの列の数分
				for (i = 0; i < this.Row.ItemArray.Length && 
					i < target.ItemArray.Length; i++)
				{
					// Column 0, the ID column, is skipped, and only the columns both rows share
					// are copied. The result is false whether or not anything was copied.
					if(i!=0)
					{
						target[i] = this.Row[i];
					}
				}
			}

			return false;
		}

		public static void UpdateFromTmpTable(DataTable tmp_user_id_table)
		{
			// Runs only when the temporary table has the same column count as the main table and
			// at least one row. Each counter in the temporary table's first row then replaces the
			// value in the main table's first row.
			if(tmp_user_id_table.Columns.Count==TableManager.NPJTables.UsedIDTable.Columns.Count
				&& tmp_user_id_table.Rows.Count > 0)
			{
				T_UsedIDTable source=new T_UsedIDTable(tmp_user_id_table);
				T_UsedIDTable target=new T_UsedIDTable(TableManager.NPJTables.UsedIDTable);
				target.ID=source.ID;
				target.NodeID=source.NodeID;
				target.MachineID=source.MachineID;
				target.SymbolSheetID=source.SymbolSheetID;
				target.SymbolID=source.SymbolID;
				target.TriggerID=source.TriggerID;
				target.OrderID=source.OrderID;
				target.CommnadTblID=source.CommnadTblID;
				target.ActionID=source.ActionID;
				target.CasheID=source.CasheID;
			}
		}


		/// <summary>
		/// テーブルの情報をデバッグ出力する
		/// </summary>
		[Conditional("DEBUG")]
		public static void DumpTable(DataTable table,string msg)
		{
			// Conditional("DEBUG") removes calls to this method from builds without DEBUG. The
			// table needs at least one row, and columns 0 to 9 must each hold an int, because the
			// values are unboxed with direct casts.
			DataRow[] dr_list=table.Select();
			DataRow dr=dr_list[0];
			int id=(int)dr[0];
			int node_id=(int)dr[1];
			int machine_id=(int)dr[2];
			int sysmbol_sheet_id=(int)dr[3];
			int symbol_id=(int)dr[4];
			int trigger_id=(int)dr[5];
			int order_id=(int)dr[6];
			int command_id=(int)dr[7];
			int action_id=(int)dr[8];
			int cash_id=(int)dr[9];
		}

		#endregion

	}
}
