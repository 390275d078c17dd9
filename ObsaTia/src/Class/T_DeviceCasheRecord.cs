/*
 * Wraps one row of the device cache record table so callers can read and write its columns as
 * typed properties instead of indexing the DataRow. A row is attached in one of three ways: by
 * assigning Row, by SetRow, which looks the row up by its ID column, or by AddNew, which appends a
 * fresh row with default values. The column accessors check the row before touching it. Word,
 * symbol and group are three exclusive views of the single CasheSizeType value. The static members
 * search TableManager.NPJTables.DeviceCasheRecord unless another table with the same layout is
 * passed, and GetMaxID(table) keeps IDs handed out in such a table above those already in the
 * shared one.
 */
using System;
using System.Windows.Forms;
using System.Data;

using ObsaTia.Interface;

namespace ObsaTia.Class
{
	/// <summary>
	/// T_DeviceCasheRecord の概要の説明です。
	/// </summary>
	public class T_DeviceCasheRecord :  T_BaseTable, IRowAccess
	{
		public	T_DeviceCasheRecord()
		{
		}

		/// <summary>
		/// Row is the instance's only state, and every property below goes through it, so
		/// reassigning Row makes the same instance address a different record.
		/// </summary>
		public	DataRow	Row
		{
			set{m_dr	= value;}
			get{return	m_dr;}
		}

		public	int	ID
		{
			get	
			{
				// The guard yields 0 for a missing, detached or deleted row rather than throwing;
				// reading a column of a deleted DataRow would otherwise raise
				// DeletedRowInaccessibleException. The setters use the same test and ignore the
				// write when it fails.
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetIntValue(m_dr[(int)DeviceCasheRecordColumn.ID]);
				else	
					return 0;
			}
			set
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					m_dr[(int)DeviceCasheRecordColumn.ID]	= value;
			}
		}

		public int CasheID
		{
			get	
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetIntValue(m_dr[(int)DeviceCasheRecordColumn.CasheID]);
				else	
					return 0;
			}
			set
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					m_dr[(int)DeviceCasheRecordColumn.CasheID]	= value;
			}
		}

		public int NodeID
		{
			get	
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetIntValue(m_dr[(int)DeviceCasheRecordColumn.NodeID]);
				else	
					return 0;
			}
			set
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					m_dr[(int)DeviceCasheRecordColumn.NodeID]	= value;
			}
		}

		public int MachineID
		{
			get	
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetIntValue(m_dr[(int)DeviceCasheRecordColumn.MachineID]);
				else	
					return 0;
			}
			set
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					m_dr[(int)DeviceCasheRecordColumn.MachineID]	= value;
			}
		}

		public	string	CasheDevName
		{
			get	
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetStringValue(m_dr[(int)DeviceCasheRecordColumn.CasheDevName]);
				else	
					return	"";
			}
			set
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
				{
					// An empty name is stored as DBNull rather than as an empty string.
					if(value == "")
						m_dr[(int)DeviceCasheRecordColumn.CasheDevName]	= System.DBNull.Value;
					else
						m_dr[(int)DeviceCasheRecordColumn.CasheDevName]	= value;
				}
			}
		}

		/// <summary>
		/// CasheSizeType is the one column behind IsWord, IsSymbol and IsGroup: 0 means word, 1
		/// symbol and 2 group, so at most one of the three flags reads true.
		/// </summary>
		public	byte	CasheSizeType
		{
			get	
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetByteValue(m_dr[(int)DeviceCasheRecordColumn.CasheSizeType], 0);
				else	
					return	0;
			}
			set
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					m_dr[(int)DeviceCasheRecordColumn.CasheSizeType]	= value;
			}
		}

		// 機能　：　はワード
		//
		// パラメータ
		//	なし
		// 戻り値
		//	bool
		// 引数
		//	なし
		public	bool	IsWord
		{
			get	
			{	//	ワードタイプがワード型である時
				return	( this.IsRowBelongsToTable()
						  && TableManager.GetByteValue( m_dr[(int)DeviceCasheRecordColumn.CasheSizeType] ) == 0 );
			}
			set
			{
				if( this.IsRowBelongsToTable() )
				{
					// Assigning false is ignored, so a flag is only cleared by setting another
					// one; for example, IsSymbol = true writes 1, after which IsWord reads false.
					if(value)
					{
						m_dr[(int)DeviceCasheRecordColumn.CasheSizeType]	= (byte)0;
					}
				}
			}
		}

		/// <summary>
		/// Device検索機能追加に伴って。シンボル化可能かどうかを判断するのに、
		/// 「StringOperator.IsNumeric」ではなく、Symbol化可能ならば 「IsSymbol＝true」に
		/// していかないと条件が複雑になり、かつ拡張が困難になると判断したために追加実施
		/// </summary>
		public	bool	IsSymbol
		{
			get	
			{	//	シンボルタイプがシンボル型である時
				return	m_dr != null
						&& m_dr.RowState != DataRowState.Deleted
						&& m_dr.RowState != DataRowState.Detached
						&& TableManager.GetByteValue( m_dr[(int)DeviceCasheRecordColumn.CasheSizeType] ) == 1;
			}
			set
			{
				if(m_dr != null)
				{
					if(value 
						&& m_dr.RowState != DataRowState.Deleted
						&& m_dr.RowState != DataRowState.Detached)
					{
						m_dr[(int)DeviceCasheRecordColumn.CasheSizeType]	= (byte)1;
					}
				}
			}
		}

		/// <summary>
		/// グループ化したように対応
		/// </summary>
		public	bool	IsGroup
		{
			get	
			{	//	グループタイプがグループ型である時
				return	m_dr != null
						&& m_dr.RowState != DataRowState.Deleted
						&& m_dr.RowState != DataRowState.Detached
						&& TableManager.GetByteValue( m_dr[(int)DeviceCasheRecordColumn.CasheSizeType] ) == 2;
			}
			set
			{
				if(m_dr != null)
				{
					// As with IsWord and IsSymbol, only true writes, here the value 2; IsGroup =
					// false leaves the current kind in place.
					if(value 
						&& m_dr.RowState != DataRowState.Deleted
						&& m_dr.RowState != DataRowState.Detached)
					{
						m_dr[(int)DeviceCasheRecordColumn.CasheSizeType]	= (byte)2;
					}
				}
			}
		}

		public	short	CasheCount
		{
			get	
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetShortValue(m_dr[(int)DeviceCasheRecordColumn.CasheCount]);
				else	
					return	0;
			}
			set
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					m_dr[(int)DeviceCasheRecordColumn.CasheCount]	= value;
			}
		}

		/// <summary>
		/// グループ化したように対応
		/// </summary>
		public	string	CasheCountDisplay
		{
			get	
			{
				// Groups display an empty count, and every other kind shows CasheCount as digits.
				if(this.IsGroup)
					return	"";
				else
					return	this.CasheCount.ToString();
			}
			set
			{
				// short.Parse throws FormatException on text such as "" or "abc" and
				// OverflowException above 32767, so anything bound to this setter must supply
				// valid digits.
				this.CasheCount	= short.Parse(value);
			}
		}

		public	short	CasheAppKind
		{
			get	
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetShortValue(m_dr[(int)DeviceCasheRecordColumn.CasheAppKind]);
				else	
					return	0;
			}
			set
			{
				if(	(m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					m_dr[(int)DeviceCasheRecordColumn.CasheAppKind]	= value;
			}
		}

		// 機能　：　T_NodePropertyへのアクセス
		//
		// パラメータ
		//	なし
		// 戻り値
		//	string	ノード名
		// 引数
		//	なし
		public	string	NodeName
		{
			get
			{
				return	T_NodeProperty.GetNodeName(this.NodeID);
			}
		}

		// 機能　：　T_ConnectPLCへのアクセス
		//
		// パラメータ
		//	なし
		// 戻り値
		//	string	PLC名
		// 引数
		//	なし
		public	string	MachineName
		{
			get
			{
				// A MachineID of -1 is shown as the localized inner-device caption instead of
				// being looked up in T_ConnectPLC.
				return ( this.MachineID == -1) ? 
						StringManager.GetString(APSTEnv.SMK.InnerDevice) :
						ObsaTia.Class.T_ConnectPLC.GetMachineName(this.MachineID);
			}
		}

		/// <summary>
		/// ノード名・PLC名を使ったコンボボックス表示用
		/// </summary>
		public string NodeMachine
		{
			get
			{
				// The two names are joined with a dot; for example, node "N1" and machine "M1"
				// give "N1.M1".
				return this.NodeName + "." + this.MachineName;
			}
		}

		//==========================================================
		//	機能	:	データタイプのDisplay
		//	戻り値	:	
		//==========================================================
		public	string	DataTypeDisplay
		{
			get
			{
				// Groups take a fixed caption. Otherwise CasheAppKind indexes
				// T_Symbol.DataTypeName, and a kind at or beyond the array length displays as
				// empty.
				if(this.IsGroup)
					return	StringManager.GetString(APSTEnv.SMK.CommonGroup_Text);
				else
					if(T_Symbol.DataTypeName.Length > this.CasheAppKind)
						return	T_Symbol.DataTypeName[this.CasheAppKind];
					else
						return	"";
			}
		}

		// 機能　：　このクラスにデータをセットする
		// パラメータ
		//	DataRow	使用するデータ行は　はないかも分からない
		public	void	SetRow(object ID)
		{
			SetRow(ID, TableManager.NPJTables.DeviceCasheRecord);
		}

		// 機能　：　このクラスにデータをセットする
		// パラメータ
		//	DataRow	使用するデータ行は　はないかも分からない
		//	DataTable	検索するテーブル
		public	void	SetRow(object ID, DataTable table)
		{
			// GetRow returns null when nothing matches, so after a failed SetRow every property
			// falls back to its default instead of keeping the previous row.
			Row = GetRow(ID, table);
		}

		// 機能　：　このクラスのインスタンスを元に内部テーブルに行を追加する
		// パラメータ
		//	なし
		public	void	AddNew()
		{
			AddNew(TableManager.NPJTables.DeviceCasheRecord);
		}

		// 機能　：　このクラスのインスタンスを元に内部テーブルに行を追加する
		// パラメータ
		//	なし
		public	void	AddNew(DataTable table)
		{
			// The value array is sized from the shared table's column count even when another
			// table is passed, so that table needs at least as many columns; DataRowCollection.Add
			// throws when it is given more values than there are columns.
			object[]	obj = new object[TableManager.NPJTables.DeviceCasheRecord.Columns.Count];

			// The new ID is one above GetMaxID(table). For example, it is 8 when the shared
			// table's highest ID is 7 and the given table holds nothing above 7.
			obj[0] = GetMaxID(table) + 1;
			obj[1] = 0;
			obj[2] = 0;
			obj[3] = -2;
			obj[4] = System.DBNull.Value;
			obj[5] = (byte)0;
			obj[6] = 1;
			obj[7] = DataTypeNumber.NONE;

			// Rows.Add inserts the row in Added state and also returns it, so the instance is
			// attached to the new record at once.
			Row = table.Rows.Add(obj);
		}

		//==========================================================
		//	機能	:	指定された行にこのクラスのデータをコピーする
		//
		//==========================================================
		public bool	CopyTo(DataRow target)
		{
			if((this.Row != null) && (target != null))
			{
				// Values are copied by column position up to the shorter row, ID included, so the
				// target also takes this row's ID. T_OrderList.CopyTo, by contrast, skips ID.
				for(int i = 0; i < Row.ItemArray.Length
							&& i < target.ItemArray.Length; i++)
				{
					target[i]	= Row[i];
				}
			}

			return	false;
		}

		public	void Delete()
		{
			if(m_dr != null)
			{
				// DataRow.Delete marks an existing row Deleted until AcceptChanges, but removes a
				// row still in Added state outright. In either case the accessors return defaults
				// afterwards.
				m_dr.Delete();
			}
		}

		#region Export & Import 用


		public	string[]	GetExportTitle()
		{
			// The four titles line up by index with the four values of GetExportValue, so adding
			// or reordering a column means changing both methods together.
			string[]	val = new string[4];

			val[0] = StringManager.GetString(APSTEnv.SMK.Exp_DeviceCasheRecord_NodeName);
			val[1] = StringManager.GetString(APSTEnv.SMK.Exp_DeviceCasheRecord_MachineName);
			val[2] = StringManager.GetString(APSTEnv.SMK.Exp_DeviceCasheRecord_CasheDevName);
			val[3] = StringManager.GetString(APSTEnv.SMK.Exp_DeviceCasheRecord_CasheCount);

			return	val;
		}


		public	object[]	GetExportValue()
		{
			object[]	val = new object[4];

			val[0] = this.NodeName;
			val[1] = this.MachineName;
			val[2] = this.CasheDevName;
			val[3] = this.CasheCount;

			return	val;
		}

		#endregion



		#region 静的メンバ　...　TableManager依存

		//==========================================================
		//	機能	:	指定IDのRowオブジェクトを返却
		//	戻り値	:	指定IDのRowオブジェクト
		//	注意	:	TableManager使用
		//==========================================================
		public static DataRow GetRow(object ID)
		{
			return GetRow(ID, TableManager.NPJTables.DeviceCasheRecord);
		}

		//==========================================================
		//	機能	:	指定IDのRowオブジェクトを返却
		//	引数	:	ID	テーブルID(iD)
		//				table	検索対象のデータテーブル
		//	戻り値	:	指定IDのRowオブジェクト
		//	注意	:	TableManager使用
		//==========================================================
		public static DataRow GetRow(object ID, DataTable table)
		{
			// The filter is built by concatenation, so ID.ToString() must form a valid numeric
			// literal, and the enum member's name, not its number, becomes the column name. An
			// empty ID or an uninitialized TableManager returns null without searching.
			if(TableManager.IsInitialized && ID.ToString() != "")
			{
				DataRow[] drs = table.Select((DeviceCasheRecordColumn.ID) + " = " + ID.ToString());
				if(drs.Length > 0)
					return drs[0];
			}
			return null;
		}

		public	static	int	GetMaxID()
		{
			if(TableManager.IsInitialized)
			{
				// An empty filter sorted by ID descending puts the largest ID first. An empty
				// table or an uninitialized TableManager gives 0, so the first AddNew produces ID
				// 1.
				DataRow[] drs = TableManager.NPJTables.DeviceCasheRecord.Select("", DeviceCasheRecordColumn.ID + " DESC");
				if(drs.Length > 0)
					return	TableManager.GetIntValue(drs[0][(int)DeviceCasheRecordColumn.ID]);
			}
			return	0;
		}

		public static int GetMaxID(DataTable table)
		{
			int now_id = GetMaxID();

			// Only a table other than the shared one is searched, and only for IDs above the
			// shared maximum. With a shared maximum of 7, a scratch table holding 5 and 9 yields
			// 9, while one holding only 5 yields 7.
			if(table != null && TableManager.NPJTables.DeviceCasheRecord.Equals(table) == false)
			{
				DataRow[] drs = table.Select((DeviceCasheRecordColumn.ID) + " > " + now_id, DeviceCasheRecordColumn.ID + " DESC");
				if(drs.Length > 0)
					return	TableManager.GetIntValue(drs[0][(int)DeviceCasheRecordColumn.ID]);
			}
			return now_id;
		}

		#endregion

	}
}
