/*
 * Wraps one row of the project's symbol sheet table and exposes its columns as properties, most
 * guarded by IsRowBelongsToTable. AddNew builds a sheet row from generated IDs and defaults, then
 * adds two symbol rows that point back to it through SymbolSheetID. Static helpers find sheets for
 * a node and machine: local sheets match both IDs, and global sheets (SheetKind 1) elsewhere are
 * filtered by node type, driver DLL name and model. Symbol lookups search local sheets before
 * global ones. Import and export turn a sheet into a CSV line and back, using the two name arrays
 * for SheetKind and MadeFrom.
 */
using System;
using System.Text;
using System.Collections;
using System.Data;
using System.Windows.Forms;

using APSTLw;

using ObsaTia.Interface;
using ObsaTia.Data;

using SMK = APSTEnv.SMK;
using MMK = APSTEnv.MMK;

namespace ObsaTia.Class
{
	/// <summary>
	/// The properties index m_dr by the literal positions 0 to 10, while AddNew and CopyTo index by
	/// SymbolSheetColumn casts, so the enum order and the table's column order have to stay
	/// aligned.
	/// </summary>
	public class T_SymbolSheet : ObsaTia.Class.T_BaseTable , ObsaTia.Interface.IRowAccess
	{
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public T_SymbolSheet()
		{
		}

		/// <summary>
		/// Takes the given row as is, with no lookup or validation.
		/// </summary>
		public T_SymbolSheet(DataRow row) : this()
		{
			this.Row = row;
		}

		/// <summary>
		/// The setter only replaces the row reference; subscribers to NameChanged and GlobalChanged
		/// stay attached when the row changes.
		/// </summary>
		public System.Data.DataRow Row	 //IRowAccessメンバ
		{
			set
			{
				this.m_dr = value;
			}
			get
			{
				return this.m_dr;
			}
		}
		#region IRowAccessメンバ
		/// <summary>
		/// Looks up by the SymbolSheetID column, not the ID column, in the project table; Row
		/// becomes null when no row matches or the tables aren't initialized.
		/// </summary>
		public void SetRow(object SymbolSheetID)
		{
			this.Row = T_SymbolSheet.GetRow(SymbolSheetID);
		}

		/// <summary>
		/// Same lookup against another table, such as one used in SetSymbolRecords or Marge.
		/// </summary>
		public void SetRow(object SymbolSheetID,DataTable table)
		{
			this.Row = T_SymbolSheet.GetRow(SymbolSheetID,table);
		}

		public void AddNew(int NodeID,int MachineID)
		{
			AddNew(NodeID,MachineID,TableManager.NPJTables.SymbolSheet,TableManager.NPJTables.Symbol,TableManager.NPJTables.UsedIDTable);
		}

		/// <summary>
		/// ID is one more than the largest ID across the project table and this table, so project
		/// max 4 and table max 6 gives 7. SymbolSheetID comes from the used-ID counter, which is
		/// separate from ID.
		/// </summary>
		public void AddNew(int NodeID,int MachineID,DataTable table,DataTable SymbolTable,DataTable UsedIDTable)
		{
			Object[] newrow = new Object[table.Columns.Count];
			newrow[(int)SymbolSheetColumn.ID] = T_SymbolSheet.GetMaxID(table) + 1;
			T_UsedIDTable usedidtable = new T_UsedIDTable();
			usedidtable.SetRow(UsedIDTable);
			newrow[(int)SymbolSheetColumn.SymbolSheetID] = usedidtable.PlusSymbolSheetID();
			// The default name is "Sheet" plus the first number free in both tables, e.g. "Sheet3"
			// when Sheet1 and Sheet2 exist.
			newrow[(int)SymbolSheetColumn.SymbolSheetName] = T_SymbolSheet.GetDefaultName(table);
			newrow[(int)SymbolSheetColumn.NodeID] = NodeID;		//ノード
			newrow[(int)SymbolSheetColumn.MachineID] = MachineID;	//PLC
			// New sheets start with build info 1, SheetKind 0 (Local), MadeFrom 0 (None), and one
			// user field named UserDef_CommentFieldName of type "text".
			newrow[(int)SymbolSheetColumn.BuildInfo] = 1;			//ビルド情報
			newrow[(int)SymbolSheetColumn.SheetKind] = (byte)0;		
			newrow[(int)SymbolSheetColumn.MadeFrom] = (byte)0;
			newrow[(int)SymbolSheetColumn.UserFieldCount] = 1;
			newrow[(int)SymbolSheetColumn.UserFieldName]  = T_SymbolSheet.UserDef_CommentFieldName;
			newrow[(int)SymbolSheetColumn.UserFieldType]  = "text";
			//SymbolSheetの行を追加
			this.m_dr = table.Rows.Add(newrow);
			//エリアの追加
			T_Symbol hTSymbol = new T_Symbol();
			// Each new sheet gets two symbol rows, attribute 3 for the area and 4 for the block
			// per the comments, both created with the same used-ID table.
			hTSymbol.AddNew(this.SymbolSheetID,SymbolTable,UsedIDTable);
			hTSymbol.Attribute = 3;		//0x03
			//ブロックの追加
			T_Symbol hTSymbol2 = new T_Symbol();
			hTSymbol2.AddNew(this.SymbolSheetID,SymbolTable,UsedIDTable);
			hTSymbol2.Attribute = 4;					//0x04
		}

		/// <summary>
		/// Copies every column except the ID position, up to the shorter of the two rows, so the
		/// target keeps its own ID but takes this sheet's SymbolSheetID and name. Returns false on
		/// every path, and does nothing when either row is null.
		/// </summary>
		public bool CopyTo(System.Data.DataRow target)
		{
			if(this.Row != null && target != null)
			{
				for(int i=0; i<this.Row.ItemArray.Length && i<target.ItemArray.Length; i++)
				{
					if(i != (int)SymbolSheetColumn.ID)
						target[i] = this.Row[i];
				}
			}
			return false;
		}

		/// <summary>
		/// Passing the project Symbol table selects the second branch below: only this sheet's row
		/// is deleted and committed, and no Symbol rows are touched.
		/// </summary>
		public void Delete()
		{
			Delete(TableManager.NPJTables.Symbol);
		}

		/// <summary>
		/// For any other table, the symbols in it that carry this SymbolSheetID are deleted one by
		/// one, that table is committed, and then this sheet's row is deleted and committed.
		/// </summary>
		public void Delete(DataTable table)
		{
			if(!table.Equals(TableManager.NPJTables.Symbol))
			{
				if(m_dr != null )
				{
					int i;
					T_Symbol hTSymbol = new T_Symbol();
					// SymbolSheetID is read here, before m_dr.Delete, because ADO.NET throws when
					// a deleted row's current values are read.
					DataRow[] rows = table.Select( SymbolColumn.SymbolSheetID.ToString()+" = "
													+this.SymbolSheetID.ToString() );
					for( i=0; i<rows.Length; i++ )
					{
						hTSymbol.Row = rows[i];
						hTSymbol.Delete();
					}
					// AcceptChanges commits the symbol deletions, so the deleted rows leave the
					// table.
					table.AcceptChanges();
					// Any exception from deleting this row is caught; an Lw is constructed with
					// the table name, and the method returns normally.
					try
					{
						m_dr.Delete();
						m_dr.AcceptChanges();
					}
					catch (Exception)
					{
						new Lw("SymbolSheet"); 
					}
				}
			}
			else
			{
				this.m_dr.Delete();
				this.m_dr.AcceptChanges();
			}
		}
		#endregion

		/// <summary>
		/// Copies each symbol of this sheet from the project Symbol table into table. Each copy
		/// gets a new row for this SymbolSheetID through AddNew with used_id_table, and CopyTo then
		/// fills it from the source symbol. table.AcceptChanges runs even when nothing was copied.
		/// </summary>
		public void SetSymbolRecords(DataTable table, DataTable used_id_table)
		{
			if(TableManager.IsInitialized && m_dr != null)
			{
				T_Symbol hSymbolFrom = new T_Symbol();
				T_Symbol hSymbolTo = new T_Symbol();
				DataRow[] rows = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString()+" = "+this.SymbolSheetID.ToString());
				for( int i=0; i<rows.Length; i++ )
				{
					hSymbolFrom.Row = rows[i];
					hSymbolTo.AddNew(this.SymbolSheetID,table,used_id_table);
					hSymbolFrom.CopyTo(hSymbolTo.Row);
				}
			}			
			table.AcceptChanges();
		}

		/// <summary>
		/// Makes this sheet's symbols in the project table mirror those in table, matching on
		/// SymbolID. The first pass deletes project symbols that table lacks. The second pass adds
		/// project rows for symbols only in table and copies every table symbol's values onto its
		/// project row.
		/// </summary>
		public void Marge(DataTable table)
		{
			if(TableManager.IsInitialized && m_dr != null)
			{
				T_Symbol hSymbolFrom = new T_Symbol();
				T_Symbol hSymbolTo = new T_Symbol();
				DataRow[] rows = TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString()+" = "+this.SymbolSheetID.ToString());
				for( int i=0; i<rows.Length; i++ )
				{
					hSymbolFrom.Row = rows[i];
					hSymbolTo.SetRow(hSymbolFrom.SymbolID,table);
					if(hSymbolTo.Row == null) hSymbolFrom.Delete();
				}
				// Deletions run first, so the second pass only sees rows that survive or are
				// added.
				rows = table.Select(SymbolColumn.SymbolSheetID.ToString()+" = "+this.SymbolSheetID.ToString());
				for( int i=0; i<rows.Length; i++ )
				{
					hSymbolFrom.Row = rows[i];
					hSymbolTo.SetRow(hSymbolFrom.SymbolID);
					if(hSymbolTo.Row == null) hSymbolTo.AddNew(hSymbolFrom.SymbolSheetID);
					hSymbolFrom.CopyTo(hSymbolTo.Row);
				}
			}
		}

		/// <summary>
		/// Cell 0 is the table name in angle brackets, which marks the section. Cells 1 to 5 are
		/// localized titles in the order GetExportValue writes and Import reads them as items[1] to
		/// items[5].
		/// </summary>
		public string[] GetExportTitle()
		{
			string[] title = new string[6];
			title[0] = "<"+TableManager.NPJTables.SymbolSheet.TableName+">";
			title[1] = StringManager.GetString(SMK.Exp_SymbolSheet_SymbolSheetName);
			title[2] = StringManager.GetString(SMK.Exp_SymbolSheet_SheetKind);
			title[3] = StringManager.GetString(SMK.Exp_SymbolSheet_NodeName);
			title[4] = StringManager.GetString(SMK.Exp_SymbolSheet_MachineName);
			title[5] = StringManager.GetString(SMK.Exp_SymbolSheet_MadeFrom);
			return title;
		}
		/// <summary>
		/// Widths come from string resources keyed by each title key plus ".ColumnWidth". There are
		/// five entries, aligned with title[1] to title[5] and with the five export values.
		/// </summary>
		public string[] GetExportTitleColumnWidth()
		{
			string ColumnWidth = ".ColumnWidth";
			string[] title = new string[5];
			title[0] = StringManager.GetString(SMK.Exp_SymbolSheet_SymbolSheetName + ColumnWidth);
			title[1] = StringManager.GetString(SMK.Exp_SymbolSheet_SheetKind + ColumnWidth);
			title[2] = StringManager.GetString(SMK.Exp_SymbolSheet_NodeName + ColumnWidth);
			title[3] = StringManager.GetString(SMK.Exp_SymbolSheet_MachineName + ColumnWidth);
			title[4] = StringManager.GetString(SMK.Exp_SymbolSheet_MadeFrom + ColumnWidth);
			return title;
		}
		/// <summary>
		/// SheetKind and MadeFrom go out as their names, e.g. 1 becomes "Global". MachineName gives
		/// the inner-device string for MachineID -1.
		/// </summary>
		public Object[] GetExportValue()
		{
			Object[] value = new Object[5];
			value[0] = this.SymbolSheetName;
			value[1] = ConvertSheetKind(this.SheetKind);
			value[2] = this.NodeName;
			value[3] = this.MachineName;
			value[4] = ConvertMadeFrom(this.MadeFrom);
			return value;
		}
		/// <summary>
		/// sz2 is one CSV line and line is used only in the error message. Row is cleared first, so
		/// after a rejected line the object holds no row.
		/// </summary>
		public bool Import(string sz2,int line)
		{
			this.Row = null;
			Object[] Val = new Object[5];
			//Object型の値：CSVファイルで書き込む値
			string[] items = CsvOperator.LineSplit(sz2);
			// Every failed check throws. The exception type doesn't matter, because the bare catch
			// below handles them all the same way: one import warning naming the line, then false.
			try
			{
				//各値（シンボルシート名、シートの種類、ノード名、PLC名）が取れるか
				T_NodeProperty hTNode = new T_NodeProperty();
				T_ConnectPLC   hTConnectPLC = new T_ConnectPLC();

				//シンボルシート名の入力ミスor空白
				if(items[1] == "" || !UnManageDLLCaller.NameCheck(items[1]) )
					throw new Exception();
				
				//同名のシンボルシート名が存在していないか確認
				if(TableManager.NPJTables.SymbolSheet.Select(SymbolSheetColumn.SymbolSheetName.ToString()+ "= " + "'" + items[1].Replace("'","''") + "'").Length>0)
					throw new Exception();
				Val[0] = items[1];
				Val[1] = ConvertSheetKind(items[2]);
				// 255 is the no-match value from ConvertSheetKind; a match is case-insensitive, so
				// "global" gives 1.
				if((byte)Val[1] == 255) throw new NullReferenceException();


				//ノード名、PLC名、メイドから（に）必要な値を取り出す
				hTNode.SetRow(T_NodeProperty.GetNodeID(items[3]));
				if(hTNode.Row == null) throw new NullReferenceException();
				Val[2] = hTNode.NodeID;
				
				// The inner-device display string maps to MachineID -1, the same value that
				// MachineName, DLLName and MODEL treat as the inner device. Other names are looked
				// up as PLCs under that node.
				if(items[4].ToString() == StringManager.GetString(SMK.InnerDevice))
				{
					Val[3] = -1;
				}
				else
				{
					hTConnectPLC.SetRow(T_ConnectPLC.GetMachineID(hTNode.NodeID,items[4]));
					if(hTConnectPLC.Row == null)
					{
						throw new NullReferenceException();
					}
					Val[3] = hTConnectPLC.MachineID;
				}
				Val[4] = ConvertMadeFrom(items[5]);
				if((byte)Val[4] == 255) throw new Exception();

				// AddNew creates the row, and the two default symbols, with a default name and
				// kind 0. The imported name, kind and MadeFrom then overwrite those values,
				// raising NameChanged and GlobalChanged if anything is subscribed.
				this.AddNew((int)(Val[2]),(int)(Val[3]));
				this.SymbolSheetName = Val[0].ToString();
				this.SheetKind = (byte)Val[1];
				this.MadeFrom = (byte)Val[4];
			}
			//エラー時
			catch
			{
				//エラーメッセージ
				MessageManager.WarningMessage(MMK.IMPORT,MMK.IMPORT_ERROR,
								StringManager.GetString(SMK.SYMBOLSHEET),
								StringManager.GetString(SMK.ERROR_LINE,line.ToString()));
				return false;
			}
			return true;
		}

		/// <summary>
		/// Indexes the name array by the stored byte, so 1 gives "Global"; values past the array
		/// give "".
		/// </summary>
		private string ConvertSheetKind(byte bySheetKind)
		{
			if(bySheetKind >= 0 && bySheetKind < m_szSheetKind.Length)
				return m_szSheetKind[bySheetKind];
			else
				return "";
		}
		/// <summary>
		/// Case-insensitive reverse lookup; 255 means no match.
		/// </summary>
		private byte ConvertSheetKind(string SheetKindString)
		{
			for(int i=0; i<m_szSheetKind.Length; i++)
				if(m_szSheetKind[i].ToUpper() == SheetKindString.ToUpper())
					return (byte)i;
			return 255;

		}
		/// <summary>
		/// Same mapping for MadeFrom, e.g. 2 gives "Control" and 7 gives "".
		/// </summary>
		private string ConvertMadeFrom(byte byMadeFrom)
		{
			if(byMadeFrom >= 0 && byMadeFrom < m_szProjectLink.Length)
				return m_szProjectLink[byMadeFrom];
			else
				return "";
		}

		/// <summary>
		/// Case-insensitive; 255 means no match, and Import rejects the line on that value.
		/// </summary>
		private byte ConvertMadeFrom(string szMadeFrom)
		{
			for(int i=0; i<m_szProjectLink.Length; i++)
				if(m_szProjectLink[i].ToUpper() == szMadeFrom.ToUpper())
					return (byte)i;
			return 255;

		}

		/// <summary>
		/// The array index is the stored SheetKind byte. Index 1 is what IsGlobalSheet and the
		/// SheetKind = 1 filter in GetGlobalSymbolRowArray treat as global, so reordering this
		/// array changes stored meanings and CSV round-trips.
		/// </summary>
		private string[] m_szSheetKind = {"Local",			//0
										   "Global"};		//1
		/// <summary>
		/// The index is the stored MadeFrom byte; IsMadeFormPROPBorGLCSheet is true for indexes 1
		/// and 2.
		/// </summary>
		private string[] m_szProjectLink = {"None",		//0
											 "HMI",			//1
											 "Control"};	//2

		public const int MAX_SYMBOLITEM_COUNT = 1500;

		/// <summary>
		/// Raised by the SymbolSheetName setter. The sender is the DataRow, not this wrapper.
		/// </summary>
		public event EventHandler NameChanged;

		/// <summary>
		/// Raised by the SheetKind setter, and so by IsGlobalSheet, on every write, even when the
		/// value is unchanged. The sender is the DataRow.
		/// </summary>
		public event EventHandler GlobalChanged;

		public static System.Data.DataRow GetRow(object SymbolSheetID)
		{
			return GetRow(SymbolSheetID,TableManager.NPJTables.SymbolSheet);
		}

		/// <summary>
		/// The ID is pasted into the filter unquoted, so it must be numeric text. An empty ID or
		/// uninitialized tables give null, and a null argument throws on ToString. When several
		/// rows match, the first is returned.
		/// </summary>
		public static System.Data.DataRow GetRow(object SymbolSheetID,DataTable table)
		{
			if(TableManager.IsInitialized && SymbolSheetID.ToString() != "")
			{
				DataRow[] rows = table.Select( SymbolSheetColumn.SymbolSheetID.ToString()+" = "+SymbolSheetID.ToString() );
				if(rows.Length > 0)
					return rows[0];
			}
			return null;
		}

		public static string GetDefaultName()  //デフォルトの名称取得
		{
			return GetDefaultName("Sheet",TableManager.NPJTables.SymbolSheet);
		}

		public static string GetDefaultName(DataTable table)  //デフォルトの名称取得
		{
			return GetDefaultName("Sheet",table);
		}

		public static string GetDefaultName(string basename)  //デフォルトの名称取得
		{
			return GetDefaultName(basename,TableManager.NPJTables.SymbolSheet);
		}

		/// <summary>
		/// Tries basename1, basename2 and so on until the name is free in the project table and,
		/// when a different table is given, in that table as well. With Sheet1 and Sheet2 in the
		/// project and Sheet3 in table, the result is Sheet4. When TableManager isn't initialized,
		/// the loop never runs and the result is basename plus "0".
		/// </summary>
		public static string GetDefaultName(string basename,DataTable table)  //デフォルトの名称取得
		{
			string NewName = basename; //新規名称
			int i = 0;
			bool flag = true;
			while(TableManager.IsInitialized && flag)
			{
				i++;
				if(TableManager.NPJTables.SymbolSheet.Select(
								SymbolSheetColumn.SymbolSheetName.ToString() + " = '"
								+NewName + i.ToString() + "'").Length == 0)
					if(table != null && !TableManager.NPJTables.SymbolSheet.Equals(table))
					{
						if(table.Select(SymbolSheetColumn.SymbolSheetName.ToString() + " = '"
										+NewName + i.ToString() + "'").Length == 0)
							flag = false;
					}
					else
						flag = false;
			}
			return NewName+i.ToString();
		}

		/// <summary>
		/// Sorts by ID, descending, and reads the first row. An empty or uninitialized table gives
		/// 0, so the first sheet created gets ID 1.
		/// </summary>
		public static int GetMaxID()	//シンボルシートIDの最大値を取得
		{
			if(TableManager.IsInitialized)
			{
				DataRow[] rows = TableManager.NPJTables.SymbolSheet.Select("",
															SymbolSheetColumn.ID.ToString() + " DESC");
				if(rows.Length > 0)
					return TableManager.GetIntValue(rows[0][(int)SymbolSheetColumn.ID]);
			}
			return 0;
		}

		/// <summary>
		/// Only rows of the other table above the project maximum are considered, so the result is
		/// the larger of the two maxima. Project 4 with table max 6 gives 6; with table max 3 it
		/// gives 4.
		/// </summary>
		public static int GetMaxID(DataTable table)	//シンボルシートIDの最大値を取得
		{
			int maxID = GetMaxID();
			if(table != null && !TableManager.NPJTables.SymbolSheet.Equals(table))
			{
				DataRow[] rows = table.Select(SymbolSheetColumn.ID.ToString() + " > " + maxID.ToString(),
															SymbolSheetColumn.ID.ToString() + " DESC");
				if(rows.Length > 0)
					return TableManager.GetIntValue(rows[0][(int)SymbolSheetColumn.ID]);
			}
			return maxID;
		}

		public static int GetMaxSymbolSheetID()	//シンボルシートIDの最大値を取得
		{
			if(TableManager.IsInitialized)
			{
				DataRow[] rows = TableManager.NPJTables.SymbolSheet.Select("",
														   SymbolSheetColumn.SymbolSheetID.ToString() + " DESC");
				if(rows.Length > 0)
					return TableManager.GetIntValue(rows[0][(int)SymbolSheetColumn.SymbolSheetID]);
			}
			return 0;
		}

		/// <summary>
		/// Same combination as GetMaxID(table), applied to the SymbolSheetID column.
		/// </summary>
		public static int GetMaxSymbolSheetID(DataTable table)	//シンボルシートIDの最大値を取得
		{
			int maxID = GetMaxSymbolSheetID();
			if(table != null && !TableManager.NPJTables.SymbolSheet.Equals(table))
			{
				DataRow[] rows = table.Select(SymbolSheetColumn.SymbolSheetID.ToString() + " > " + maxID.ToString(),
													   SymbolSheetColumn.SymbolSheetID.ToString() + " DESC");
				if(rows.Length > 0)
					return TableManager.GetIntValue(rows[0][(int)SymbolSheetColumn.SymbolSheetID]);
			}
			return maxID;
		}

		/// <summary>
		/// Counts the sheets of a node across all machines. An empty ID gives 0, and unlike GetRow
		/// this method doesn't check IsInitialized.
		/// </summary>
		public static int GetSheetCount(object NodeID)	//シンボルシートの個数を取得
		{
			if(NodeID.ToString() != "")
			{
				DataRow[] rows = TableManager.NPJTables.SymbolSheet.Select(SymbolSheetColumn.NodeID.ToString()
													+" = "+NodeID.ToString());
				return rows.Length;
			}
			return 0;
		}

		/// <summary>
		/// Stops at the first sheet of the node whose symbols T_Symbol.HasGroup reports as
		/// containing a group.
		/// </summary>
		public static bool HasGroup(object NodeID)	//グループシンボルを持つかどうかを取得
		{
			if(NodeID.ToString() != "")
			{
				DataRow[] rows = TableManager.NPJTables.SymbolSheet.Select(SymbolSheetColumn.NodeID.ToString()
														+" = "+NodeID.ToString());
				foreach(DataRow row in rows)
				{
					if(T_Symbol.HasGroup(row[(int)SymbolSheetColumn.SymbolSheetID]))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same check, limited to one machine of the node. A null or empty ID gives false.
		/// </summary>
		public static bool HasGroup(object NodeID,object MachineID)	//グループシンボルを持つかどうかを取得
		{
			if(NodeID != null && MachineID != null && NodeID.ToString() != "" && MachineID.ToString() != "")
			{
				DataRow[] rows = TableManager.NPJTables.SymbolSheet.Select(SymbolSheetColumn.NodeID.ToString()+" = "+NodeID.ToString()+" AND "
														+SymbolSheetColumn.MachineID.ToString()+" = "+MachineID.ToString());
				foreach(DataRow row in rows)
				{
					if(T_Symbol.HasGroup(row[(int)SymbolSheetColumn.SymbolSheetID]))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Local sheets come before global sheets in the list, and the first sheet holding
		/// SymbolName wins, so a local symbol shadows a global one with the same name. The (int)
		/// casts need boxed ints; any other boxed type throws InvalidCastException.
		/// </summary>
		public static DataRow GetSymbolRow(object NodeID,object MachineID,string SymbolName)	//ローカルシートとグローバルシートから
																//シンボルの行を取得してくる
		{
			if(NodeID != null && MachineID != null && NodeID.ToString() != "" && MachineID.ToString() != "")
			{
				T_SymbolSheet hTSymbolSheet = new T_SymbolSheet();
				T_Symbol hTSymbol = new T_Symbol();
				T_NodeProperty hTNP = new T_NodeProperty();
				T_ConnectPLC hTCP = new T_ConnectPLC();
				hTNP.SetRow(NodeID);
				hTCP.SetRow(MachineID);

				ArrayList hSymbolSheetList = GetLocalSymbolRowArray((int)NodeID,(int)MachineID);
				hSymbolSheetList.AddRange(GetGlobalSymbolRowArray((int)NodeID,(int)MachineID));

				DataRow[] rows = new DataRow[hSymbolSheetList.Count];
				for(int i=0; i<hSymbolSheetList.Count; i++)
					rows[i] = (DataRow)hSymbolSheetList[i];
				for(int i=0; i<rows.Length; i++)
				{
 					hTSymbolSheet.Row = rows[i];
					hTSymbol.Row = T_Symbol.GetSymbolRow(hTSymbolSheet.SymbolSheetID,SymbolName);
					if(hTSymbol.Row != null)
					{
						return hTSymbol.Row;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Names that are empty or contain either quote character give null before any lookup. The
		/// local sheet IDs are searched in a single call; if nothing is found, the global IDs are
		/// appended to the same list and the search runs again over both.
		/// </summary>
		public static DataRow GetOriginalSymbolRow(object NodeID,object MachineID,string SymbolName)
									//記号シート内のオリジナルのシンボルのDataRowを返す。
		{
			if( SymbolName == "" || SymbolName.IndexOf("'") != -1 || SymbolName.IndexOf("\"") != -1 )
				return null;

			if( NodeID != null && MachineID != null && NodeID.ToString() != "" && MachineID.ToString() != "")
			{
				T_SymbolSheet hTSymbolSheet = new T_SymbolSheet();
				T_Symbol hTSymbol = new T_Symbol();
				T_NodeProperty hTNP = new T_NodeProperty();
				T_ConnectPLC hTCP = new T_ConnectPLC();
				hTNP.SetRow(NodeID);
				hTCP.SetRow(MachineID);
				//ローカルシートを見つける
				ArrayList hSymbolSheetList = GetLocalSymbolRowArray((int)NodeID,(int)MachineID);
				ArrayList hSymbolIDList = new ArrayList(hSymbolSheetList.Count);

				if(hSymbolSheetList.Count != 0)
				{
					for(int i=0; i<hSymbolSheetList.Count; i++)
					{
 						hTSymbolSheet.Row = (DataRow)hSymbolSheetList[i];
						hSymbolIDList.Add(hTSymbolSheet.SymbolSheetID);
					}
					hTSymbol.Row = T_Symbol.GetOriginalSymbolRowEX(hSymbolIDList,SymbolName);
					if(hTSymbol.Row != null) return hTSymbol.Row;
				}
				//なければグローバルシートを見つける
				hSymbolSheetList.Clear();
				hSymbolSheetList = GetGlobalSymbolRowArray((int)NodeID,(int)MachineID);
				if(hSymbolSheetList.Count != 0)
				{
					for(int i=0; i<hSymbolSheetList.Count; i++)
					{
 						hTSymbolSheet.Row = (DataRow)hSymbolSheetList[i];
						// hSymbolIDList isn't cleared, so the second search covers the local IDs
						// together with the global ones.
						hSymbolIDList.Add(hTSymbolSheet.SymbolSheetID);
					}
					hTSymbol.Row = T_Symbol.GetOriginalSymbolRowEX(hSymbolIDList,SymbolName);
					if(hTSymbol.Row != null) return hTSymbol.Row;
				}
				//それでも見つからなければ、null
			}
			return null;
		}

		/// <summary>
		/// Uses the same local-then-global search as GetSymbolRow.
		/// </summary>
		public static bool ExistSymbol(object NodeID,object MachineID,string SymbolName)
								//シンボルが存在するかどうかを返す
		{
			if(GetSymbolRow(NodeID,MachineID,SymbolName) != null)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Attributes 5 and 7 count as group symbols; a symbol that isn't found gives false.
		/// </summary>
		public static bool IsGroupSymbol(object NodeID,object MachineID,string SymbolName)
											//変数がグループ変数かどうかを確認する
		{
			T_Symbol hTSymbol = new T_Symbol();
			hTSymbol.Row = GetSymbolRow(NodeID,MachineID,SymbolName);
			if(hTSymbol.Row != null)
				if(hTSymbol.Attribute == 5 ||
					hTSymbol.Attribute == 7 )
					return true;
			return false;
		}

		/// <summary>
		/// This and the following getters return 0 or "" when the symbol isn't found, so a caller
		/// can't tell that case from a stored zero or empty value.
		/// </summary>
		public static short GetDataType(object NodeID,object MachineID,string SymbolName)
							//変数のタイプを取得する
		{
			T_Symbol hTSymbol = new T_Symbol();
			hTSymbol.Row = GetSymbolRow(NodeID,MachineID,SymbolName);
			if(hTSymbol.Row != null)
				return hTSymbol.Property;
			return 0;
		}

		public static string GetDevice(object NodeID,object MachineID,string SymbolName)
										//変数（シンボル）のアドレスを取得する
		{
			T_Symbol hTSymbol = new T_Symbol();
			hTSymbol.Row = GetSymbolRow(NodeID,MachineID,SymbolName);
			if(hTSymbol.Row != null)
				return hTSymbol.StartDevice;
			return "";
		}

		public static string GetEndDevice(object NodeID,object MachineID,string SymbolName)
										//変数（シンボル）の末尾アドレスを取得する
		{
			T_Symbol hTSymbol = new T_Symbol();
			hTSymbol.Row = GetSymbolRow(NodeID,MachineID,SymbolName);
			if(hTSymbol.Row != null)
				return hTSymbol.EndDevice();
			return "";
		}

		public static short GetSymbolCount(object NodeID,object MachineID,string SymbolName)
										//変数（シンボル）が指し示してるアドレスの数を取得する
		{
			T_Symbol hTSymbol = new T_Symbol();
			hTSymbol.Row = GetSymbolRow(NodeID,MachineID,SymbolName);
			if(hTSymbol.Row != null)
				return hTSymbol.SymbolCount;
			return 0;
		}

		/// <summary>
		/// Searches only sheets of this exact node and machine, with no global sheets, and returns
		/// the group from the first sheet that holds GroupName. Returns null when no sheet holds
		/// it.
		/// </summary>
		public static T_Symbol[] GetGroup(object NodeID,object MachineID,string GroupName)
										//グループ名から対応するSymbol配列を作る
		{
			if(NodeID.ToString() != "" && MachineID.ToString() != "")
			{
				DataRow[] rows = TableManager.NPJTables.SymbolSheet.Select(SymbolSheetColumn.NodeID.ToString()
															+" = "+NodeID.ToString()+" AND "
															+SymbolSheetColumn.MachineID.ToString()
															+" = "+MachineID.ToString());
				for(int i=0; i<rows.Length; i++)
				{
					if(T_Symbol.ExistSymbol( rows[i][(int)SymbolSheetColumn.SymbolSheetID],GroupName ))
							return T_Symbol.GetGroup( rows[i][(int)SymbolSheetColumn.SymbolSheetID],GroupName );
				}
			}
			return null;
		}

		/// <summary>
		/// 接続する記号シート内の記号シートの内容を返す
		/// </summary>
		/// <param name="SymbolSheetID"></param>
		/// <returns></returns>
		public static DataRow[] GetMachineSheet(object SymbolSheetID)
		{
			// Returns every sheet that shares the given sheet's node and machine, including that
			// sheet itself, or null when the sheet ID isn't found.
			T_SymbolSheet hTSymbolSheet = new T_SymbolSheet();
			hTSymbolSheet.Row = T_SymbolSheet.GetRow(SymbolSheetID);

			if(hTSymbolSheet.Row != null)
			{
				DataRow[] rows = TableManager.NPJTables.SymbolSheet.Select(
					SymbolSheetColumn.NodeID.ToString()+" = "+hTSymbolSheet.NodeID.ToString() +" AND "
					+SymbolSheetColumn.MachineID.ToString()+" = "+hTSymbolSheet.MachineID.ToString());
				return rows;
			}
			return null;
		}

		/// <summary>
		/// Exact match on node and machine. The list is returned so that callers can AddRange the
		/// global sheets onto it.
		/// </summary>
		public static ArrayList GetLocalSymbolRowArray(int iNodeID,int iMachineID)
		{
			DataRow[] rows = TableManager.NPJTables.SymbolSheet.Select(
				SymbolSheetColumn.NodeID.ToString()+" = "+iNodeID.ToString()+" And "
				+SymbolSheetColumn.MachineID.ToString()+" = "+iMachineID.ToString());

			ArrayList hList = new ArrayList(rows.Length+1);
			for(int i=0; i<rows.Length; i++)
				hList.Add(rows[i]);
			return hList;
		}
		
		/// <summary>
		/// For node 3 and machine 2 the filter is "(NodeID &lt;&gt; 3 Or MachineID &lt;&gt; 2) And
		/// SheetKind = 1": a global sheet on node 3, machine 5 is a candidate, while one on node 3,
		/// machine 2 is left out because it is already local. Candidates must then share the node
		/// type.
		/// </summary>
		public static ArrayList GetGlobalSymbolRowArray(int iNodeID,int iMachineID)
		{
			T_NodeProperty hTNP = new T_NodeProperty();
			T_ConnectPLC hTCP = new T_ConnectPLC();
			hTNP.SetRow(iNodeID);
			hTCP.SetRow(iMachineID);

			DataRow[] rows = TableManager.NPJTables.SymbolSheet.Select(
							"(" +SymbolSheetColumn.NodeID.ToString() + " <> "+iNodeID.ToString()+" Or "
								+SymbolSheetColumn.MachineID.ToString() + " <> "+iMachineID.ToString()+ ")" + " And "
								+SymbolSheetColumn.SheetKind.ToString() + " = "
								+(1).ToString());
			ArrayList hList = new ArrayList(rows.Length+1);
           
			for(int i=0; i<rows.Length; i++)
			{
				// A new wrapper per row lets NodeType, DLLName and MODEL be looked up for that
				// sheet.
				T_SymbolSheet hSymbolSheet = new T_SymbolSheet();
				hSymbolSheet.Row = rows[i];
				if(hTNP.NodeType == hSymbolSheet.NodeType)
				{
					// Type 0 keeps every candidate. Type 2 needs the same driver DLL name. Type 1
					// needs the same internal model when both sides use machine -1, and otherwise
					// an existing PLC with the same DLL name and MODEL.
					if(hTNP.NodeType == 0)
					{
						hList.Add(rows[i]);
					}
					else if(hTNP.NodeType == 2)
					{
						if( T_ConnectDriver.GetDLLName( hTNP.NodeID )==
							hSymbolSheet.DLLName )
							hList.Add(rows[i]);
					}
					else if(hTNP.NodeType == 1)
					{
						if(iMachineID == -1 && hSymbolSheet.MachineID == -1)
						{
							if(hTNP.InternalModel == hSymbolSheet.MODEL)
								hList.Add(rows[i]);
						}
						else if(hTCP.Row != null && hTCP.DLLName == hSymbolSheet.DLLName
								&& hTCP.MODEL == hSymbolSheet.MODEL)
						{
							hList.Add(rows[i]);
						}
					}
				}
			}
			return hList;
		}

		/// <summary>
		/// Uses this sheet's node and machine, so this sheet appears among the local rows, which
		/// are placed before the global ones.
		/// </summary>
		public DataRow[] GetMachineSheetAndGlobalSheet()
		{
			T_NodeProperty hTNP = new T_NodeProperty();
			T_ConnectPLC hTCP = new T_ConnectPLC();
			hTNP.SetRow(NodeID);
			hTCP.SetRow(MachineID);

			ArrayList hSheets = GetLocalSymbolRowArray(NodeID,MachineID);
			hSheets.AddRange(GetGlobalSymbolRowArray(NodeID,MachineID));

			DataRow[] rows = new DataRow[hSheets.Count];
			for(int i=0; i<hSheets.Count; i++)
				rows[i] = (DataRow)hSheets[i];

			return rows;

		}


		//記号用ID
		public int ID
		{
			// Column 0 holds ID; without a row in the table the getter gives 0 and the setter does
			// nothing.
			get{ return this.IsRowBelongsToTable() ? TableManager.GetIntValue(m_dr[0]) : 0; }
			set{ if(this.IsRowBelongsToTable()) m_dr[0] = value; }
		}
		//記号用シートID
		public int SymbolSheetID
		{
			get { return this.IsRowBelongsToTable() ? TableManager.GetIntValue(m_dr[1]) : 0; }
			set { if(this.IsRowBelongsToTable()) m_dr[1] = value; }
		}
		//記号用シート名
		public string SymbolSheetName
		{
			get { return this.IsRowBelongsToTable() ? TableManager.GetStringValue(m_dr[2]) : ""; }
			set
			{
				if(this.IsRowBelongsToTable())
				{
					// An empty name is stored as DBNull, and NameChanged still fires after the
					// write.
					if(value == "")	m_dr[2] = System.DBNull.Value;
					else			m_dr[2] = value;

					//イベント発生
					if(NameChanged != null)
						NameChanged( m_dr, new System.EventArgs() );
				}
			}
		}
		//ノードID
		public int NodeID
		{
			get { return IsRowBelongsToTable() ? TableManager.GetIntValue(m_dr[3]) : 0; }
			set{ if(this.IsRowBelongsToTable()) m_dr[3] = value; }
		}
		//ノード名
		public string NodeName
		{
			get
			{
				// Looked up from the node table on every read, so renaming a node shows here at
				// once.
				return T_NodeProperty.GetNodeName(NodeID);
			}
		}
		//PLCID
		public int MachineID
		{
			get { return this.IsRowBelongsToTable() ? TableManager.GetIntValue(m_dr[4]) : 0; }
			set{ if(this.IsRowBelongsToTable()) m_dr[4] = value; }
		}
		//PLC名
		public string MachineName
		{
			get
			{
				// MachineID -1 means the inner device, and its name comes from string resources
				// rather than the PLC table.
				if(MachineID == -1) return StringManager.GetString(SMK.InnerDevice);
				return T_ConnectPLC.GetMachineName(MachineID);
			}
		}
		//ビルド情報
		public int BuildInfo
		{
			get
			{
				if( this.IsRowBelongsToTable() )
				{
					// Detached and deleted rows give 0, since ADO.NET throws when the current
					// values of a deleted row are read.
					if(m_dr.RowState != System.Data.DataRowState.Detached && m_dr.RowState != System.Data.DataRowState.Deleted)
					{
						return TableManager.GetIntValue(m_dr[5]);
					}
				}
				return 0;
			}
			set
			{
				if( this.IsRowBelongsToTable() )
				{
					m_dr[5] = value;
				}
			}
		}
		//シートの種類
		public byte SheetKind
		{
			get 
			{ 
				// A null or unreadable value falls back to 0, i.e. Local.
				return this.IsRowBelongsToTable() ? TableManager.GetByteValue(m_dr[6],(byte)0) : (byte)0; 
			}
			set 
			{ 
				if(this.IsRowBelongsToTable()) 
				{
					m_dr[6] = value;
					if(GlobalChanged != null) GlobalChanged(m_dr,new EventArgs());
				}
			}
		}

		/// <summary>
		/// True only for 1. The setter writes 1 or 0 through SheetKind, so GlobalChanged fires.
		/// </summary>
		public bool IsGlobalSheet
		{
			get
			{
				return SheetKind == 1;
			}
			set
			{
				if(value)
					SheetKind = 1;
				else
					SheetKind = 0;
			}
		}

		//Project連携情報
		public byte MadeFrom
		{
			get
			{
				return this.IsRowBelongsToTable() ? TableManager.GetByteValue(m_dr[7],(byte)0) : (byte)0; 
			}
			set 
			{
				if(this.IsRowBelongsToTable())
					m_dr[7] = value;
			}
		}
		/// <summary>
		/// True for MadeFrom 1 or 2 (HMI, Control); 0 and out-of-range values give false.
		/// </summary>
		public bool IsMadeFormPROPBorGLCSheet
		{
			get
			{
				if(MadeFrom == 0)
					return false;
				else if(MadeFrom == 1 || MadeFrom == 2)
					return true;
				return false;
			}
		}
		//ユーザ定義フィールド数
		public short UserFieldCount
		{
			get
			{ 
				if( this.IsRowBelongsToTable() )
				{
					return TableManager.GetShortValue(m_dr[8],(short)0);
				}
				return 0;
			}
			set{ if(this.IsRowBelongsToTable()) m_dr[8] = value; }
		}
		//ユーザ定義フィールド名
		public string UserFieldName
		{
			get 
			{ 
				return this.IsRowBelongsToTable() ? TableManager.GetStringValue(m_dr[9]) : ""; 
			}
			set
			{
				if(this.IsRowBelongsToTable())
				{
					if(value == "")	m_dr[9] = System.DBNull.Value;
					else			m_dr[9] = value;
				}
			}
		}
		//ユーザ定義フィールドタイプ
		public string UserFieldType
		{
			get 
			{ 
				return this.IsRowBelongsToTable() ? TableManager.GetStringValue(m_dr[10]) : ""; 
			}
			set
			{
				if(this.IsRowBelongsToTable())
				{
					if(value == "")	m_dr[10] = System.DBNull.Value;
					else			m_dr[10] = value;
				}
			}
		}

		//ノードタイプ
		public byte NodeType
		{
			// Gives 255 when there is no row; otherwise the type comes from the node table.
			get
			{
				if(m_dr != null)
					return T_NodeProperty.GetNodeType(this.NodeID);
				else
					return 255;
			}
		}

		//ノードタイプＥＸ
		public byte NodeTypeEx
		{
			get
			{
				if(m_dr != null)
					return T_NodeProperty.GetNodeTypeEx(this.NodeID);
				else
					return 255;
			}
		}
		//使用するＤＬＬの名前
		public string DLLName
		{
			// Type 0 gives ">PS" and type 2 the node's driver DLL. Type 1 gives ">AGP" for machine
			// -1, otherwise the DLL for the PLC's node and connect number. Every other case gives
			// "".
			get
			{
				if( this.IsRowBelongsToTable() )
				{
					if( this.NodeType == 0 )
					{
						return ">PS";
					}
					else if( this.NodeType == 2 )
					{
						return T_ConnectDriver.GetDLLName(this.NodeID);
					}
					else if( this.NodeType == 1 )
					{
						if(this.MachineID == -1)
							return ">AGP";
						T_ConnectPLC hTConnectPLC = new T_ConnectPLC();
						hTConnectPLC.Row = T_ConnectPLC.GetRow(this.MachineID);
						if( hTConnectPLC.Row != null )
						{
							return T_ConnectDriver.GetDLLName(hTConnectPLC.NodeID,hTConnectPLC.ConnectNumber);
						}
					}
				}
				return "";
			}
		}
		//ネットワークモジュールの機種コード
		public int MODEL
		{
			// With a PLC, the model comes from the PLC row. With machine -1, it is the node's
			// internal model. A missing PLC or missing row gives 0.
			get
			{
				if(this.IsRowBelongsToTable() )
				{
					T_ConnectPLC hTConnectPLC = new T_ConnectPLC();
					//PLC接続の場合
					if(this.MachineID != -1 )
					{
						hTConnectPLC.Row = T_ConnectPLC.GetRow(this.MachineID);
						if(hTConnectPLC.Row != null)
						{
							return hTConnectPLC.MODEL;
						}
					}
					//ＳＹＳドライバ、シリアル通信ドライバ等の場合
					else
					{
						return this.InternalModel;
					}
				}
				return 0;
			}
		}

		//接続先のノードＩＤ、モジュール機種、物理ポート
		public PDrvConPoint DriverConnectPoint
		{
			get
			{
				if(this.IsRowBelongsToTable() )
				{
					T_ConnectPLC hTConnectPLC = new T_ConnectPLC();
					//PLC接続の場合
					if(this.MachineID != -1 )
					{
						hTConnectPLC.Row = T_ConnectPLC.GetRow(this.MachineID);
						if(hTConnectPLC.Row != null)
						{
							return hTConnectPLC.DriverConnectPoint;
						}
					}
					//ＳＹＳドライバ、シリアル通信ドライバ等の場合
					else
					{
						// The (ushort) cast keeps only the low 16 bits of the internal model.
						return new PDrvConPoint(0,(ushort)this.InternalModel,0);
					}
				}
				return new PDrvConPoint(0,0,0);
			}
		}

		/// <summary>
		/// シンボルシート内から、ドライバIDとアドレス（文字コード）を取り出す。
		/// </summary>
		public SymbolSheetDriverInfo SymbolSheetDriverInfo
		{
			// Follows the same node-type branches as DLLName, but takes the protocol driver DLL
			// name from the connect-driver row. When a lookup fails, the break falls through to an
			// empty name and the point (0,0,0).
			get
			{
				SymbolSheetDriverInfo info = new SymbolSheetDriverInfo();

				//条件：レコードが存在していること。
				if(this.IsRowBelongsToTable()==true)
				{

					T_ConnectPLC hTConnectPLC = new T_ConnectPLC();
					T_NodeProperty hTNodeProp = new T_NodeProperty();
					T_ConnectDriver  hTConnectDriver  = new T_ConnectDriver();
	
					hTNodeProp.SetRow(this.NodeID);
					
					if(hTNodeProp.Row!=null)
					{
						switch(hTNodeProp.NodeType)
						{
								//PROPモードの場合
							case 0:
								info.dll_name = ">PS";

								info.driver_connect_point = new PDrvConPoint(0,(ushort)(this.InternalModel),0);
								return info;

								//プロトコルドライバの場合
							case 2:
								// Protocol-driver nodes are looked up with connect number 0.
								hTConnectDriver.SetRow(this.NodeID,0);
								
								if(hTConnectDriver.Row!=null)
								{
									info.dll_name = hTConnectDriver.ProtoclDriverDLLName;

									info.driver_connect_point = new PDrvConPoint(0,(ushort)(this.InternalModel),0);
									return info;
								}
								break;

								//シーケンサ通信モジュールの場合
							case 1:
								//AGPの時
								if(this.MachineID == -1)
								{
									info.dll_name = ">AGP";
									info.driver_connect_point = new PDrvConPoint(0,(ushort)(this.InternalModel),0);
									return info;
								}
								

								hTConnectPLC.SetRow(this.MachineID);
								hTConnectDriver.SetRow(hTConnectPLC.NodeID,hTConnectPLC.ConnectNumber);
							
								if(hTConnectDriver.Row!=null)
								{
									info.dll_name = hTConnectDriver.ProtoclDriverDLLName;
									
									// A PLC connection builds its point from the driver's
									// ExtFileID, the PLC model and the node's TagDataID, unlike
									// the other branches, which use (0, model, 0).
									info.driver_connect_point = new PDrvConPoint(hTConnectDriver.ExtFileID,(ushort)(hTConnectPLC.MODEL),hTNodeProp.TagDataID);
									return info;
								}
								break;
						}
					}
				}
				info.dll_name = "";

				info.driver_connect_point = new PDrvConPoint(0,0,0);
				
				return info;
			}
		}
		/// <summary>
		/// 機種コード
		/// </summary>
		public int InternalModel
		{
			// Read from the node table on every call; a missing node gives 0.
			get
			{
				T_NodeProperty hTNodeProp = new T_NodeProperty();
				hTNodeProp.SetRow(this.NodeID);
				if(hTNodeProp.Row != null)
				{
					return hTNodeProp.InternalModel;
				}
				return 0;
			}
		}

		//このシートにエリアのシンボルがあるかどうか
		public bool ExistArea
		{
			get
			{
				if(this.IsRowBelongsToTable())
				{
					// Counts rows with attribute 7 in the project Symbol table only.
					if(TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + this.SymbolSheetID.ToString() + " AND " + SymbolColumn.Attribute.ToString() + " = " + "7").Length > 0)
						return true;
				}
				return false;
			}
		}

		//このシートにブロックのシンボルがあるかどうか
		public bool ExistBlock
		{
			get
			{
				if(this.IsRowBelongsToTable())
				{
					// Counts rows with attribute 5 in the project Symbol table only.
					if(TableManager.NPJTables.Symbol.Select(SymbolColumn.SymbolSheetID.ToString() + " = " + this.SymbolSheetID.ToString() + " AND " + SymbolColumn.Attribute.ToString() + " = " + "5").Length > 0)
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// A static, writable field rather than a constant; AddNew reads it for each new sheet, so
		/// changing it affects sheets created afterwards.
		/// </summary>
		public static string UserDef_CommentFieldName = "Comment";
	}
}
