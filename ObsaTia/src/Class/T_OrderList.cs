/*
 * Wraps one row of the order list and ties it to two other tables: TriggerID points at a trigger
 * row read through T_Trigger, and OrderID is the key that command list rows refer to. SetRow and
 * GetRow match on OrderID, while ID is a separate row number that AddNew assigns from the table
 * maximum. For editing, SetCommandRecords copies this order's commands into a caller's table.
 * Marge later applies that table back to the shared command list, deleting commands that have
 * disappeared and adding or overwriting the rest. Deleting an order deletes its commands first.
 */
using System;
using System.Windows.Forms;
using System.Data;

using ObsaTia.Interface;


namespace ObsaTia.Class
{
	/// <summary>
	/// Order（制御）クラス
	/// </summary>
	public class T_OrderList : IRowAccess
	{
		private DataRow	m_dr;

		/// <summary>
		/// オーダーの種類（OrderType カラムの値）
		/// </summary>
		public enum OrderListType
		{
			OTHER = OrderTypeNumber.Action,
			DISTRIBUTE = OrderTypeNumber.DistributeDataForward,
			COLLECT = OrderTypeNumber.CollectDataForward,
		}

		public	T_OrderList()
		{
		}

		public	DataRow	Row
		{
			set{m_dr = value;}
			get{return m_dr;}
		}

		public	int	ID
		{
			get	
			{
				if((m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetIntValue(m_dr[(int)OrderListColumn.ID]);
				else	
					return	0;

			}
			set
			{
				if((m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
				{
					m_dr[(int)OrderListColumn.ID]	= value;
				}
			}
		}

		public	int	OrderID
		{
			get	
			{
				if((m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetIntValue(m_dr[(int)OrderListColumn.OrderID]);
				else	
					return	0;

			}
			set
			{
				if((m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
				{
					m_dr[(int)OrderListColumn.OrderID]	= value;
				}
			}
		}

		public	string	OrderName
		{
			get	
			{
				if((m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetStringValue(m_dr[(int)OrderListColumn.OrderName]);
				else	
					return	"";

			}
			set
			{
				if((m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
				{
					if(value == "")
						m_dr[(int)OrderListColumn.OrderName]	= System.DBNull.Value;
					else
						m_dr[(int)OrderListColumn.OrderName]	= value;
				}
			}
		}

		public	int	TriggerID
		{
			get	
			{
				if((m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetIntValue(m_dr[(int)OrderListColumn.TriggerID]);
				else	
					return	0;

			}
			set
			{
				if((m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
				{
					m_dr[(int)OrderListColumn.TriggerID]	= value;
				}
			}
		}

		public	byte	OrderType
		{
			get	
			{
				// A missing row and GetByteValue's fallback both give 255, which is neither 1 nor
				// 2, so IsDistribute and IsCollect both read false in that case.
				if((m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetByteValue(m_dr[(int)OrderListColumn.OrderType], 255);
				else	
					return	255;

			}
			set
			{
				if((m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
				{
					m_dr[(int)OrderListColumn.OrderType]	= value;
				}
			}
		}

		/// <summary>
		/// 同期の限定メソッド
		/// getで同期かどうか、setでセットする
		/// </summary>
		public	bool	IsDistribute
		{
			get	
			{
				// Distribute means OrderType 1. The row guard runs first, and OrderType would
				// report 255 for a missing row anyway.
				if(	this.m_dr != null	&& 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted)
					&& this.OrderType == 1)
					return	true;
				else
					return	false;
			}
			set
			{
				// Only true is written. Assigning false leaves OrderType unchanged, so switching
				// kinds means setting the other flag (IsCollect writes 2).
				if(value)
					if((m_dr != null) && 
						(m_dr.RowState != DataRowState.Detached) && 
						(m_dr.RowState != DataRowState.Deleted))
					{
						m_dr[(int)OrderListColumn.OrderType]	= (byte)1;
					}
			}
		}

		/// <summary>
		/// 回収の限定メソッド
		/// getで回収かどうか、setでセットする
		/// </summary>
		public	bool	IsCollect
		{
			get	
			{
				if(	this.m_dr != null	&& 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted)
					&& this.OrderType == 2)
					return	true;
				else
					return	false;
			}
			set
			{
				if(value)
					if((m_dr != null) && 
						(m_dr.RowState != DataRowState.Detached) && 
						(m_dr.RowState != DataRowState.Deleted))
					{
						m_dr[(int)OrderListColumn.OrderType]	= (byte)2;
					}
			}
		}
		public	int	Sequence
		{
			get	
			{
				if((m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
					return	TableManager.GetIntValue(m_dr[(int)OrderListColumn.Sequence]);
				else	
					return	0;

			}
			set
			{
				if((m_dr != null) && 
					(m_dr.RowState != DataRowState.Detached) && 
					(m_dr.RowState != DataRowState.Deleted))
				{
					m_dr[(int)OrderListColumn.Sequence]	= value;
				}
			}
		}
		public	int	TriggerNodeID
		{	//	TriggerNodeする前にTriggerIDを設定しておく必要性あり
			get
			{
				// Each trigger-based property builds a fresh T_Trigger and looks up TriggerID on
				// every read, so TriggerID must already be stored in this row. With no row or no
				// matching trigger, the node ID reads -1.
				if(m_dr != null)
				{
					T_Trigger	trigger = new T_Trigger();
					trigger.SetRow(TriggerID);
					if(trigger.Row != null)
						return trigger.TriggerNodeID;
				}
				return	-1;
			}
			set
			{
				// The setter writes the node ID into the trigger row, not into this order row, and
				// does nothing when the trigger is not found.
				if(m_dr != null)
				{
					T_Trigger	trigger = new T_Trigger();
					trigger.SetRow(TriggerID);
					if(trigger.Row != null)
					{	//	TriggerNodeする前に
						trigger.TriggerNodeID = value;
					}
				}
			}
		}

		public	string	TriggerNodeName		//	TriggerIDTo使用してるノード名を取〜
		{	
			get
			{
				if(m_dr != null)
				{
					T_Trigger	trigger = new T_Trigger();
					trigger.SetRow(TriggerID);
					if(trigger.Row != null)
						return trigger.TriggerNodeName;
				}
				return	"";
			}
		}

		public	string	TriggerName		//	TriggerIDを使用して『条件』の名前を取得
		{	
			get
			{
				if(m_dr != null)
				{
					T_Trigger	trigger = new T_Trigger();
					trigger.SetRow(TriggerID);		//	TriggerIDで条件テーブルから該当する行を取得
					if(trigger.Row != null)
						return trigger.TriggerName;
				}
				return	"";
			}
		}

		public	string	SourceNodeName	// 制御同送→発動指定ノード・回収→送信元指定ノードの名称を取得
		{
			// The source node is the trigger's node only for OrderType 1, and RecieveNodeName
			// gives that same node only for OrderType 2, so at most one of the two is non-empty.
			get{if(m_dr != null) 
					if(this.OrderType == 1) 
						return this.TriggerNodeName;		//同送だったらTriggerNodeNameを返す
					return	"";}	//なければ空白を返す
		}

		public	string	RecieveNodeName	//	制御同送→送信先指定ノード
		{
			get{if(m_dr != null) 
					if(this.OrderType == 2) 
						return this.TriggerNodeName; 
					return	"";}
		}

		public	string	ConditionString1
		{
			get
			{
				if(m_dr != null)
				{
					ObsaTia.Class.T_Trigger	trigger = new ObsaTia.Class.T_Trigger();
					trigger.SetRow(TriggerID);
					return trigger.ConditionString1;
				}
				return	"";
			}
		}

		public	string	ConditionString2
		{
			get
			{
				if(m_dr != null)
				{
					ObsaTia.Class.T_Trigger	trigger = new ObsaTia.Class.T_Trigger();
					trigger.SetRow(TriggerID);
					return trigger.ConditionString2;
				}
				return	"";
			}
		}

		/// <summary>
		/// ReportFlashできるかするか表示用
		/// ReportFlashに第二条件を使用しているのならばtrueが表示される
		/// </summary>
		public	string	TriggerFlashFormulaCaption
		{
			get
			{
				if(m_dr != null)
				{
					T_Trigger	trigger = new T_Trigger();
					trigger.SetRow(TriggerID);
					return trigger.TriggerFlashFormulaCaption; 
				}
				return	"";
			}
		}

		// 機能　：　このクラスにデータをセットする
		// パラメータ
		//	DataRow	使用するデータ行は　はないかも分からない
		public	void	SetRow(object OrderID)
		{
			SetRow(OrderID, TableManager.NPJTables.OrderList);
		}

		// 機能　：　このクラスにデータをセットする
		// パラメータ
		//	DataRow	使用するデータ行は　はないかも分からない
		//	DataTable	検索するテーブル
		public	void	SetRow(object OrderID, DataTable table)
		{
			// Matching is on the OrderID column, not on ID, so the argument must be an order ID.
			Row = GetRow(OrderID, table);
		}

		// 機能　：　このクラスのインスタンスを元に内部テーブルに行を追加する
		// パラメータ
		//	なし
		public	void	AddNew()
		{
			AddNew(TableManager.NPJTables.OrderList, TableManager.NPJTables.UsedIDTable);
		}

		// 機能　：　このクラスのインスタンスを元に内部テーブルに行を追加する
		// パラメータ
		//	なし
		public	void	AddNew(DataTable table, DataTable used_id_table)
		{
			// Values are placed by position, and the array is sized from the shared OrderList, so
			// the given table must share its column layout.
			object[]	obj = new object[TableManager.NPJTables.OrderList.Columns.Count];

			obj[0] = GetMaxID(table) + 1;	//	くりあげ
			T_UsedIDTable	usedid = new T_UsedIDTable();
			// OrderID is drawn from the T_UsedIDTable row over used_id_table, not from
			// GetMaxOrderID, so it follows that table rather than the order rows.
			usedid.SetRow(used_id_table);
			obj[1] = usedid.PlusOrderID();	//	UsedIDが対象
			obj[2] = System.DBNull.Value;
			obj[3] = 0;
			obj[4] = 255;
			obj[5] = 0;

			Row = table.Rows.Add(obj);
		}

		//==========================================================
		//	機能：	指定された行にこのクラスのデータをコピーする
		//
		//==========================================================
		public bool	CopyTo(DataRow target)
		{
			if((this.Row != null) && (target != null))
			{
				for(int i = 0; i < Row.ItemArray.Length
					&& i < target.ItemArray.Length; i++)
				{
					if(i != (int)OrderListColumn.ID)		//	複写に関からず、IDはそのままなので対象外
						target[i]	= Row[i];
				}
			}
			return	false;
		}

		public	void Delete()
		{
			this.Delete(TableManager.NPJTables.CommandList);
		}

		public	void Delete(DataTable table)
		{
			if(m_dr != null)
			{
				T_CommandList commandlist	= new T_CommandList();

				// The command rows are found through OrderID before m_dr.Delete runs; after the
				// delete, OrderID would read 0 and this order's commands could no longer be
				// matched.
				DataRow[]	CommandListRows = table.Select(CommandListColumn.OrderID + " = " + this.OrderID);

				for(int	i = 0; i < CommandListRows.Length; i++)
				{
					commandlist.Row	= CommandListRows[i];
					commandlist.Delete();
				}

				m_dr.Delete();
			}
		}

		//	機能	:	CommandONの情報をセットする
		//	注意	:	draw.Tableに情報をセットする
		//				Insert Commandでのみ使用
		//
		//		m_drはコマンドで使われているものとする
		//	UploadAndInsert		?
		//	SelectAndUpload		SelectOne
		//	UploadAndEdit		?
		//	UploadAndDelete		?
		//	
		public	void	SetCommandRecords(DataTable table)
		{
			//	クリア
			table.Rows.Clear();

			// The table has already been cleared at this point, so an uninitialized TableManager
			// or a missing row leaves the caller with an empty table.
			if(TableManager.IsInitialized && m_dr != null)
			{
				T_CommandList	command = new T_CommandList();
				T_CommandList	newcommand = new T_CommandList();

				//	コマンドテーブルからm_drのOrderTableに対応したデータを取ってくる
				DataTable	used_id_table	= new DataTable("UsedIdTable_dummy");

				//	UsedIDに依存させない
				DataRow[]	CommandListRows = TableManager.NPJTables.CommandList.Select(CommandListColumn.OrderID + " = " + this.OrderID);
				// Each shared command of this order gets a new row in table, numbered from that
				// table, and its values are then copied onto that row.
				for(int	i = 0; i < CommandListRows.Length; i++)
				{
					command.Row	= CommandListRows[i];
					newcommand.AddNew(table, used_id_table);				//	用意したコマンドテーブルにAddNew
					command.CopyTo(newcommand.Row);		//	コマンドテーブルにデータをCopy
				}
			}

			// AcceptChanges marks every copied row Unchanged, so later edits in the table show up
			// as Modified, Added or Deleted rather than every row looking new.
			table.AcceptChanges();
		}
		

		//	機能	:	OrderTableの情報を更新する
		//	注意	:	table.Tableに情報をセットする
		//				UpdateOrderで使うぶん
		//
		//		m_drはコマンドで使われているものとする
		//	UploadAndInsert		?
		//	SelectAndUpload		SelectOne
		//	UploadAndEdit		?
		//	UploadAndDelete		?
		//	
		public	void	Marge(DataTable table)
		{

			if(TableManager.IsInitialized && m_dr != null)
			{
				T_CommandList	command = new T_CommandList();
				T_CommandList	targetcommand = new T_CommandList();

				//	コマンドの削除
				DataRow[]	CommandListRows = TableManager.NPJTables.CommandList.Select(CommandListColumn.OrderID + " = " + this.OrderID);
				for(int	i = 0; i < CommandListRows.Length; i++)
				{
					//	比較対象の行を出してみる
					command.Row	= CommandListRows[i];
					// First pass: a shared command whose CommandTblID has no row in the edited
					// table is treated as removed during editing.
					targetcommand.SetRow(command.CommandTblID, table);
					if(targetcommand.Row == null)
					{	//	削除されていたので、削除フラグ立てて
						//	複写（こうしないとデータベースにぶつかっちゃうため）
						command.Delete();						//	これでDeleteFlagが立った
						// AcceptChanges commits every pending change in the whole shared command
						// table, not only this delete, and leaves the deleted row Detached.
						command.Row.Table.AcceptChanges();		//	Deleteを確定
					}
				}


				//	探したい行のOrderIDを取得
				CommandListRows = TableManager.NPJTables.CommandList.Select(CommandListColumn.OrderID + " = " + this.OrderID);

				//	コマンドの追加・更新
				for(int	i = 0; i < table.Rows.Count; i++)
				{
					//	比較対象の行を出してみる
					command.Row	= table.Rows[i];
					// Second pass: each edited row is looked up by CommandTblID with the
					// one-argument SetRow. An ID that is not found means the command was added
					// during editing, so AddNew creates a target first. In every case the edited
					// values are then copied onto the target.
					targetcommand.SetRow(command.CommandTblID);		//	比較対象の行を出してみる

					if(targetcommand.Row == null)	//	コマンドを増やしてもらう
					{	//	見つからなかった=>追加されたフラグ
						targetcommand.AddNew();
					}

					command.CopyTo(targetcommand.Row);		//	コマンドテーブルにデータをCopy
				}
			}
		}

		///--------------
		///	[static]
		///--------------
		// 機能　：　静的な関数。テーブルから指定された行を取得する
		// 注意　：　メンバ変数は無視
		//
		// パラメータ
		//	object	OrderID
		// 戻り値
		//	DataRow	見付からなければ null
		// 引数
		//	

		public	static	DataRow	GetRow(object OrderID)
		{
			return	GetRow(OrderID, TableManager.NPJTables.OrderList);
		}

		public	static	DataRow	GetRow(object OrderID, DataTable table)
		{
			if(TableManager.IsInitialized && OrderID.ToString() != "")
			{
				// The filter on OrderID is built by concatenation, so the value must be a numeric
				// literal. The first match is returned, or null when there is none or TableManager
				// is not initialized.
				DataRow[] drs = table.Select((OrderListColumn.OrderID) + " = " + OrderID.ToString());
				if(drs.Length > 0)
					return	drs[0];
			}
			return	null;
		}

		public	static	int	GetMaxID()
		{
			if(TableManager.IsInitialized)
			{
				// The largest ID comes first in the descending sort; an empty table gives 0.
				DataRow[]	drs = TableManager.NPJTables.OrderList.Select("", OrderListColumn.ID + " DESC");
				if(drs.Length > 0)
					return	TableManager.GetIntValue(drs[0][(int)OrderListColumn.ID]);
			}
			return	0;
		}

		/// <summary>
		/// IDの最大値を取得する
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		public static int GetMaxID(DataTable table)
		{
			int now_id = GetMaxID();

			if(table != null && TableManager.NPJTables.OrderList.Equals(table) == false)
			{
				DataRow[] drs = table.Select((OrderListColumn.ID) + " > " + now_id, OrderListColumn.ID + " DESC");
				if(drs.Length > 0)
					return	TableManager.GetIntValue(drs[0][(int)OrderListColumn.ID]);
			}
			return now_id;
		}

		public	static	int	GetMaxOrderID()
		{
			if(TableManager.IsInitialized)
			{
				DataRow[]	drs = TableManager.NPJTables.OrderList.Select("", OrderListColumn.OrderID + " DESC");
				if(drs.Length > 0)
					return	TableManager.GetIntValue(drs[0][(int)OrderListColumn.OrderID]);
			}
			return	0;
		}

		/// <summary>
		/// OrderIDの最大値を取得する
		/// </summary>
		/// <param name="table"></param>
		/// <returns></returns>
		public static int GetMaxOrderID(DataTable table)
		{
			int now_id = GetMaxOrderID();

			if(table != null && TableManager.NPJTables.OrderList.Equals(table) == false)
			{
				// Same rule as GetMaxID(table), applied to OrderID: a shared maximum of 4 and a
				// scratch table holding 6 give 6, while a scratch table holding only 3 gives 4.
				DataRow[] drs = table.Select((OrderListColumn.OrderID) + " > " + now_id, OrderListColumn.OrderID + " DESC");
				if(drs.Length > 0)
					return	TableManager.GetIntValue(drs[0][(int)OrderListColumn.OrderID]);
			}
			return now_id;
		}

		public	static	string	GetDefaultName()
		{
			return	GetDefaultName(TableManager.NPJTables.OrderList);
		}

		public	static	string	GetDefaultName(DataTable table)
		{
			// Without an explicit base, candidates are "Copy1", "Copy2" and so on.
			return	GetDefaultName("Copy", table);
		}

		public	static	string	GetDefaultName(string basename)
		{
			return	GetDefaultName(basename, TableManager.NPJTables.OrderList);
		}

		public	static	string	GetDefaultName(string basename, DataTable table)
		{
			string	strBase	= basename;		//	返すアドレス
			int		nWork	= 0;			//	連番

			bool	flag			= true;					//	カウントの終了フラグ


			// Without an initialized TableManager the loop is skipped and nWork stays 0, so the
			// result is the base name followed by 0, such as "Copy0".
			if(TableManager.IsInitialized)
			{
				//	「basenameXX」における
				//	　基本となる文字列「basename」と、
				//　　数字列「XX」とに分ける
				
				while(flag)
				{
					//	数値を一つ進める
					nWork++;

					//	↑で進めた数値により、
					//　　「basenameXX」を作っての検索
					if(TableManager.NPJTables.OrderList.Select( OrderListColumn.OrderName + " = '" + (strBase + nWork.ToString()).Replace("'", "''") + "'").Length == 0)
					{	//	テーブル中に該当が無い
						// A candidate is accepted only when it is free in both tables. With
						// "Copy1" and "Copy2" already used, "Copy3" is returned, but if only the
						// given table has "Copy3", the loop moves on to "Copy4". Single quotes in
						// the candidate are doubled so the filter literal stays valid.
						if(table != null && TableManager.NPJTables.OrderList.Equals(table) == false)
						{	// 検索テーブルが指定されているのならそちらもチェック
							if(table.Select( OrderListColumn.OrderName + " = '" + (strBase + nWork.ToString()).Replace("'", "''") + "'").Length == 0)
							{
								//	テーブル中に該当が無い
								flag = false;			//	カウント終了
							}
						}
						else
						{	// 検索テーブルが未指定なのでそのまま
							flag = false;			//	カウント終了
						}
					}
				}
			}

			//	採用する名称を返す
			return	strBase + nWork.ToString();	//	基本文字列
		}
	}
}
