/*
 * Keeps a project's tables in one DataSet, loads them from Jet OLE DB adapters, links them with
 * relations and records edits for undo and redo. Each table lives in a field named "m_" plus its
 * table name, and the loading, event and cleanup code finds those fields by reflection. Once
 * hooked by EventSetup, the change handlers push each edit between an opening and a closing marker
 * on the undo stack, so one user change and the related changes its table adds form one pack.
 * Recording stops while replay, a special insert or a self operation is running. The first edit,
 * deletion or special insert after a save raises the revision number in ProjectCommon and fires
 * BuildNumberChanged. Undo and Redo compare that number before and after replay to clear or set
 * the edit flag.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Data;
using Jet.OleDb;
using APSTLw;
using NPJDb.Table;
using NPJDb.RedoUndo;
using NPJDb.Util;
using NPJDb.UnManaged;
using NPJDb.Exceptions;
using System.Runtime.CompilerServices;
using System.Reflection;

namespace NPJDb
{
    /// <summary>
    /// NPJ_API の概要の説明です。
    /// </summary>
	public class NPJ_API : INPJ
	{
		/// <summary>
		/// Raised when the first change after a save sets the edit flag, when an undo lowers or a
		/// redo raises the revision, and by NewNPJ. Synchronized add and remove lock this instance,
		/// the same lock the undo and redo methods take.
		/// </summary>
		public event EventHandler BuildNumberChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _BuildNumberChangedEventHandler += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _BuildNumberChangedEventHandler -= value; }
		}
		private EventHandler _BuildNumberChangedEventHandler;
		/// <summary>
		/// True while a pack is open. A handler that finds it false opens and closes a pack of its
		/// own, so a lone edit still forms one pack.
		/// </summary>
		private bool event_start_flag = false;
		/// <summary>
		/// When true, every recording handler returns at once. Replay and Row_SpecialAdding set it
		/// so their own table changes are not recorded a second time.
		/// </summary>
		private bool not_event_chain = false;
		/// <summary>
		/// When false, changes are neither recorded nor counted. SelfOpStart clears it, and
		/// SelfOpEnd and PackClear set it back to true.
		/// </summary>
		private bool pack_flag = true;
		/// <summary>
		/// Once set, later changes do not raise the revision again. SaveOp clears it, and so does
		/// an undo that lowers the revision.
		/// </summary>
		private bool bSaveDirtyFlag = false;
		/// <summary>
		/// Set by NewNPJ so that the first change on a new project leaves the revision at 1.
		/// </summary>
		private bool bNewProject = false;
		/// <summary>
		/// Opening a new pack clears the redo stack, so redo only works after undos with no new
		/// edit in between.
		/// </summary>
		protected RedoStack m_redostack = new RedoStack();
		protected UndoStack m_undostack = new UndoStack();

		//プロジェクトデーターから個別プロジェクトの仕様そのものに依存しない分のデータベース
		protected System.Data.DataSet m_DataSet = new System.Data.DataSet("NPJ_DataBase");
		/// <summary>
		/// Every table field must be named "m_" plus its name in NPJ_Tables.table_names. Fill,
		/// EventSetup, SetDataTable and the finalizer reach the fields through that name.
		/// </summary>
		private NPJ_DataTable m_NodeProperty = new NodePropertyTable();
		private NPJ_DataTable m_ConnectDriver = new ConnectDriverTable();
		private NPJ_DataTable m_ConnectPLC = new ConnectPLCTable();
        
        //シンボルシートdll
		 private NPJ_DataTable m_SymbolSheet = new SymbolSheetTable();
         private NPJ_DataTable m_Symbol = new NPJ_DataTable("Symbol");
                
		private NPJ_DataTable m_DeviceCashe = new NPJ_DataTable("DeviceCashe");
		private NPJ_DataTable m_DeviceCasheRecord = new NPJ_DataTable("DeviceCasheRecord");

		//独自処理dll
		private NPJ_DataTable m_OrderList = new OrderListTable();
		private NPJ_DataTable m_Trigger = new TriggerTable();
		private NPJ_DataTable m_CommandList = new NPJ_DataTable("CommandList");
		private NPJ_DataTable m_ActionList = new ActionListTable();

        private NPJ_DataTable m_ProjectCommon = new NPJ_DataTable("ProjectCommon");
		private NPJ_DataTable m_ProjectCommonComunication = new NPJ_DataTable("ProjectCommonComunication");
		private NPJ_DataTable m_GlobalDefinition = new NPJ_DataTable("GlobalDefinition");
        private NPJ_DataTable m_NpjLog = new NPJ_DataTable("NpjLog");

        private NPJ_DataTable m_RelationDocument = new NPJ_DataTable("RelationDocument");

        //Version情報
        private NPJ_DataTable m_VersionInfo = new NPJ_DataTable("VersionInfo");

        //NPJシリアル初期化用テーブル
        private NPJ_DataTable m_UsedIDTable = new NPJ_DataTable("UsedIDTable");

        //互換性管理テーブル
        private NPJ_DataTable m_Compatibility = new NPJ_DataTable("Compatibility");

		public NPJ_API()
		{
			// Makes string comparisons in the tables' searches, sorts and filters case-sensitive.
			m_DataSet.CaseSensitive = true;
		}

		/// <summary>
		/// Disposes each table field named in NPJ_Tables.table_names, then the DataSet. A name
		/// without a matching field is skipped, and any exception is only written to debug output.
		/// </summary>
		~NPJ_API()
		{
            try
            {
				for( int i=0; i<NPJ_Tables.table_names.Length; i++ ){
					string table_name = NPJ_Tables.table_names[i];
					FieldInfo fi = this.GetType().GetField( "m_"+table_name,
						BindingFlags.Instance|BindingFlags.NonPublic );
					NPJ_DataTable dt=null;
					if( fi != null ){
						dt = (NPJ_DataTable)fi.GetValue( this );
						if( dt != null ){
							dt.Dispose();
						}
					}
				}
                m_DataSet.Dispose();
            }
            catch (System.Exception ex)
            {
                Debug.WriteLine(ex.Message);
            }
		}

        internal DataSet GetDataSet()
        {
            return m_DataSet;
        }
		//念のためから
		public void AcceptChanges()
		{
			// Commits every table, even those with nothing pending, unlike AcceptChangedTables.
			m_DataSet.AcceptChanges();
		}

		/// <summary>
		/// Uses the field for table_name, or a new table when there is no such field.
		/// DataTableCollection.Add throws for a table already in a DataSet, so each table may be
		/// added through Fill or FillSchema, but not both.
		/// </summary>
		public void Fill( Jet.OleDb.OleDbDataAdapter data_adapter, string table_name )
		{
			FieldInfo fi = this.GetType().GetField( "m_"+table_name,
				BindingFlags.Instance|BindingFlags.NonPublic );
			NPJ_DataTable dt=null;
			if( fi == null ){
				dt = new NPJ_DataTable( table_name );
			}else{
				dt = (NPJ_DataTable)fi.GetValue( this );
			}
			data_adapter.FillSchema( dt, SchemaType.Mapped );
			data_adapter.Fill( dt );
			m_DataSet.Tables.Add(dt);
		}

		/// <summary>
		/// Loads only the columns; rows come later through FillData.
		/// </summary>
		public void FillSchema( Jet.OleDb.OleDbDataAdapter data_adapter, string table_name )
		{
			FieldInfo fi = this.GetType().GetField( "m_"+table_name,
				BindingFlags.Instance|BindingFlags.NonPublic );
			NPJ_DataTable dt=null;
			if( fi == null ){
				dt = new NPJ_DataTable( table_name );
			}else{
				dt = (NPJ_DataTable)fi.GetValue( this );
			}
			data_adapter.FillSchema( dt, SchemaType.Mapped );
			m_DataSet.Tables.Add(dt);
		}

		/// <summary>
		/// Only a table without a field is added here. A table held in a field reaches m_DataSet
		/// only through an earlier Fill or FillSchema call.
		/// </summary>
		public void FillData( Jet.OleDb.OleDbDataAdapter data_adapter, string table_name )
		{
			FieldInfo fi = this.GetType().GetField( "m_"+table_name,
				BindingFlags.Instance|BindingFlags.NonPublic );
			NPJ_DataTable dt=null;
			if( fi == null ){
				dt = new NPJ_DataTable( table_name );
				m_DataSet.Tables.Add(dt);
			}else{
				dt = (NPJ_DataTable)fi.GetValue( this );
			}
			data_adapter.Fill( dt );
		}

		
		/// <summary>
		/// A table name with no matching field leaves dt null, and the resulting exception is
		/// rethrown as NPJDBOperationException naming that table.
		/// </summary>
		public void EventSetup()
		{
            string curTableName = "";
            try
            {
				for( int i=0; i<NPJ_Tables.table_names.Length; i++ ){
					curTableName = NPJ_Tables.table_names[i];
					FieldInfo fi = this.GetType().GetField( "m_"+curTableName,
						BindingFlags.Instance|BindingFlags.NonPublic );
					NPJ_DataTable dt=null;
					if( fi != null ){
						dt = (NPJ_DataTable)fi.GetValue( this );
					}
					// Edits and deletions are caught in the Changing events, while the row still
					// holds its old values and position. Additions are recorded in RowChanged,
					// after the row is in place.
					dt.ColumnChanging+=new DataColumnChangeEventHandler( Column_Changing );
    				dt.ColumnChanged+=new DataColumnChangeEventHandler( Column_Changed );
                    dt.RowChanging += new DataRowChangeEventHandler(    Row_Changing );
					dt.RowChanged  +=new DataRowChangeEventHandler(     Row_Changed );
                    dt.RowDeleting += new DataRowChangeEventHandler( DataTableRowDeleting);
					dt.RowDeleted  += new DataRowChangeEventHandler( DataTableRowDeleted);
					dt.SpecialAdding += new SpecialAddingEventHandler(Row_SpecialAdding);
				}
			}
            catch (System.Exception e)
            {
                throw new NPJDBOperationException("イベントセットアップに失敗しました。TableName:" + curTableName, e);
            }
        }

		/// <summary>
		/// createConstraints is false throughout, so no unique or foreign-key constraints are made
		/// and a child value needs no matching parent row. Columns are looked up by name, so the
		/// schemas must be loaded first. SymbolSheetTable uses the name Symbol_SymbolSheetID.
		/// </summary>
		public void RelationSetup()
		{
			DataColumn dc1,dc2;

			dc1 = m_NodeProperty.Columns["NodeID"];
			dc2 = m_ConnectDriver.Columns["NodeID"];
			m_DataSet.Relations.Add(new
				DataRelation("ConnectDriver_NodeID",dc1,dc2,false));

			dc1 = m_NodeProperty.Columns["NodeID"];
			dc2 = m_ProjectCommonComunication.Columns["Node1"];
			m_DataSet.Relations.Add(new
				DataRelation("ProjectCommonComunication_Node1",dc1,dc2,false));

			dc1 = m_NodeProperty.Columns["NodeID"];
			dc2 = m_ProjectCommonComunication.Columns["Node2"];
			m_DataSet.Relations.Add(new
				DataRelation("ProjectCommonComunication_Node2",dc1,dc2,false));

			dc1 = m_NodeProperty.Columns["NodeID"];
			dc2 = m_SymbolSheet.Columns["NodeID"];
			m_DataSet.Relations.Add(new
				DataRelation("SymbolSheet_NodeID",dc1,dc2,false));

			dc1 = m_NodeProperty.Columns["NodeID"];
			dc2 = m_CommandList.Columns["DestNodeID"];
			m_DataSet.Relations.Add(new
				DataRelation("CommandList_DestNodeID",dc1,dc2,false));

			dc1 = m_NodeProperty.Columns["NodeID"];
			dc2 = m_DeviceCasheRecord.Columns["NodeID"];
			m_DataSet.Relations.Add(new
				DataRelation("DeviceCasheRecord_NodeID",dc1,dc2,false));

			dc1 = m_NodeProperty.Columns["NodeID"];
			dc2 = m_Trigger.Columns["NodeID"];
			m_DataSet.Relations.Add(new
				DataRelation("Trigger_NodeID",dc1,dc2,false));

			dc1 = m_NodeProperty.Columns["NodeID"];
			dc2 = m_Trigger.Columns["n1_ConnectNodeID"];
			m_DataSet.Relations.Add(new
				DataRelation("Trigger_n1_ConnectNodeID",dc1,dc2,false));

			dc1 = m_NodeProperty.Columns["NodeID"];
			dc2 = m_Trigger.Columns["n2_ConnectNodeID"];
			m_DataSet.Relations.Add(new
				DataRelation("Trigger_n2_ConnectNodeID",dc1,dc2,false));



			dc1 = m_ConnectPLC.Columns["MachineID"];
			dc2 = m_SymbolSheet.Columns["MachineID"];
			m_DataSet.Relations.Add(new
				DataRelation("SymbolSheet_MachineID",dc1,dc2,false));
	
			dc1 = m_ConnectPLC.Columns["MachineID"];
			dc2 = m_Trigger.Columns["FinishDevMachineID"];
			m_DataSet.Relations.Add(new
				DataRelation("Trigger_FinishDevMachineID",dc1,dc2,false));

			dc1 = m_ConnectPLC.Columns["MachineID"];
			dc2 = m_Trigger.Columns["ResultDevMachineID"];
			m_DataSet.Relations.Add(new
				DataRelation("Trigger_ResultDevMachineID",dc1,dc2,false));

			dc1 = m_ConnectPLC.Columns["MachineID"];
			dc2 = m_Trigger.Columns["ErrCodeDevMachineID"];
			m_DataSet.Relations.Add(new
				DataRelation("Trigger_ErrCodeDevMachineID",dc1,dc2,false));
	
			dc1 = m_ConnectPLC.Columns["MachineID"];
			dc2 = m_Trigger.Columns["ErrIPAdrDevMachineID"];
			m_DataSet.Relations.Add(new
				DataRelation("Trigger_ErrIPAdrDevMachineID",dc1,dc2,false));

			dc1 = m_ConnectPLC.Columns["MachineID"];
			dc2 = m_Trigger.Columns["n1_Dev1MachineID"];
			m_DataSet.Relations.Add(new
				DataRelation("Trigger_n1_Dev1MachineID",dc1,dc2,false));
	
			dc1 = m_ConnectPLC.Columns["MachineID"];
			dc2 = m_Trigger.Columns["n1_Dev2MachineID"];
			m_DataSet.Relations.Add(new
				DataRelation("Trigger_n1_Dev2MachineID",dc1,dc2,false));

			dc1 = m_ConnectPLC.Columns["MachineID"];
			dc2 = m_Trigger.Columns["n2_Dev1MachineID"];
			m_DataSet.Relations.Add(new
				DataRelation("Trigger_n2_Dev1MachineID",dc1,dc2,false));
	
			dc1 = m_ConnectPLC.Columns["MachineID"];
			dc2 = m_Trigger.Columns["n2_Dev2MachineID"];
			m_DataSet.Relations.Add(new
				DataRelation("Trigger_n2_Dev2MachineID",dc1,dc2,false));

			dc1 = m_ConnectPLC.Columns["MachineID"];
			dc2 = m_CommandList.Columns["SrcDeviceMachineID"];
			m_DataSet.Relations.Add(new
				DataRelation("CommandList_SrcDeviceMachineID",dc1,dc2,false));

			dc1 = m_ConnectPLC.Columns["MachineID"];
			dc2 = m_CommandList.Columns["DestMachineID"];
			m_DataSet.Relations.Add(new
				DataRelation("CommandList_DestMachineID",dc1,dc2,false));

			dc1 = m_ConnectPLC.Columns["MachineID"];
			dc2 = m_CommandList.Columns["ConsumerFinMachineID"];
			m_DataSet.Relations.Add(new
				DataRelation("CommandList_ConsumerFinMachineID",dc1,dc2,false));
            
            //シンボルシート
            dc1 = m_SymbolSheet.Columns["SymbolSheetID"];
            dc2 = m_Symbol.Columns["SymbolSheetID"];
			m_DataSet.Relations.Add(new
				DataRelation("Symbol_SymbolSheetID",dc1,dc2,false));
            
            //独自処理dll
            dc1 = m_OrderList.Columns["OrderID"];
            dc2 = m_CommandList.Columns["OrderID"];
            m_DataSet.Relations.Add(new
                DataRelation("CommandList_OrderID", dc1, dc2, false));


			dc1 = m_Trigger.Columns["TriggerID"];
            dc2 = m_OrderList.Columns["TriggerID"];
 			m_DataSet.Relations.Add(new
                DataRelation("OrderList_TriggerID", dc1, dc2, false));
	
            dc1 = m_ActionList.Columns["ActionName"];
            dc2 = m_OrderList.Columns["OrderName"];
            m_DataSet.Relations.Add(new
                DataRelation("OrderList_OrderName", dc1, dc2, false));
		}

		/// <summary>
		/// Inserts the row at the requested position and records it as one entry made of table name
		/// and position. The row is inserted only while pack_flag is true and not_event_chain is
		/// false.
		/// </summary>
		public void Row_SpecialAdding(object sender, SpecialAddingEventArgs e)
		{
			string table_name = e.TableName;
			DataRow dr=e.InsertData;
			int row_pos=e.InsertPos;
			if( not_event_chain ){
				return;
			}
			// This marks whether this call opened the pack, so only that call closes it. Inside a
			// pack a caller opened with PackStart, the entry joins that pack.
			bool aste_set_flag=false;
			if( pack_flag == true ){
				if( event_start_flag == false ){
					aste_set_flag=true;
					event_start_flag =true;
					m_undostack.Push( new ActionInfo( true ) );
					m_redostack.Clear();
				}
				if( bSaveDirtyFlag==false ){
					bSaveDirtyFlag=true;
					BuildNumberUp();
					if( _BuildNumberChangedEventHandler != null ){
						_BuildNumberChangedEventHandler( this, new EventArgs());
					}
				}
				// The table is looked up through the DataSet, so it must already have been added
				// there.
				NPJ_DataTable table = (NPJ_DataTable)(this[table_name]);
				// Raised around InsertAt so that Row_Changing and Row_Changed skip this row.
				not_event_chain = true;

				table.Rows.InsertAt( dr, row_pos );

				not_event_chain = false;

				ActionInfo Us = new ActionInfo(table.TableName, row_pos );
                m_undostack.Push(Us);
				if( aste_set_flag==true ){
					event_start_flag =false;
					m_undostack.Push( new ActionInfo( false ) );
				}
			}
		}
		
		protected void Row_Changing(object sender, DataRowChangeEventArgs e)
		{
			if( not_event_chain ){
				return;
			}
            if (e.Action == DataRowAction.Add) //行の追加の場合はChangingで切替
            {
				Row_Adding( sender, e );
			}
		}

		protected void Row_Adding(object sender, DataRowChangeEventArgs e)
		{
			if( not_event_chain ){
			}
		}

		protected void Row_Changed(object sender, DataRowChangeEventArgs e)
		{
			if( not_event_chain ){
				return;
			}
            if (e.Action == DataRowAction.Add)  //行の追加
            { 
                Row_Added( sender, e );
            }
		}

		/// <summary>
		/// Records only the new row's position, so undo can find it. It leaves the edit flag and
		/// the revision untouched.
		/// </summary>
		protected void Row_Added( object sender, DataRowChangeEventArgs e )
		{
			if( not_event_chain ){
				return;
			}
			bool aste_set_flag=false;
			if( pack_flag == true ){
				if( event_start_flag == false ){
					aste_set_flag=true;
					event_start_flag =true;
					m_undostack.Push( new ActionInfo( true ) );
					m_redostack.Clear();
				}
				//●　行の新規追加
                NPJ_DataTable table = (NPJ_DataTable)(sender);
                int row_pos = table.GetRowPos(e.Row);
				ActionInfo Us = new ActionInfo(table.TableName, row_pos );
                m_undostack.Push(Us);
				if( aste_set_flag==true ){
					event_start_flag =false;
					m_undostack.Push( new ActionInfo( false ) );
				}
			}
		}

		protected void Column_Changed(object sender, DataColumnChangeEventArgs e)
		{
		}
		//●　行の更新
		protected void Column_Changing(object sender, DataColumnChangeEventArgs e)
		{
			if( not_event_chain ){
				return;
			}
			bool aste_set_flag=false;
			if( pack_flag == true ){
				ActionInfo Us = new ActionInfo(sender, e);
                // A position equal to Rows.Count lies past the last row. Edits to a row that is
                // not yet in the table are therefore neither recorded nor counted.
                if (Us.GetPos() == ((NPJ_DataTable)sender).Rows.Count)
                {
                    return;
                }
				if( event_start_flag == false ){
					aste_set_flag=true;
					event_start_flag =true;
					m_undostack.Push( new ActionInfo( true ) );
					m_redostack.Clear();
				}
				if( bSaveDirtyFlag==false ){
					bSaveDirtyFlag=true;
					BuildNumberUp();
					if( _BuildNumberChangedEventHandler != null ){
						_BuildNumberChangedEventHandler( this, new EventArgs());
					}
				}	
				//編集前の状態を保存
				m_undostack.Push( Us );
				NPJ_DataTable table = (NPJ_DataTable)sender;
				// ChangeRelation receives the undo stack and runs before the closing marker, so
				// anything it pushes lands in the same pack.
				table.ChangeRelation( e, m_undostack, this );

				// A pack this handler closed is committed here. A caller's pack is committed by
				// PackEnd instead.
				if( aste_set_flag==true ){
					event_start_flag =false;
					m_undostack.Push( new ActionInfo( false ) );
                    //フラグ設定
					AcceptChangedTables();
				}
			}
		}

		protected void DataTableRowDeleting(object sender, DataRowChangeEventArgs e)
		{
			if( not_event_chain ){
				return;
			}
			bool aste_set_flag=false;
			if( pack_flag == true ){
				if( event_start_flag == false ){
					aste_set_flag=true;
					event_start_flag =true;
					m_undostack.Push( new ActionInfo( true ) );
					m_redostack.Clear();
				}
				if( bSaveDirtyFlag==false ){
					bSaveDirtyFlag=true;
					BuildNumberUp();
					if( _BuildNumberChangedEventHandler != null ){
						_BuildNumberChangedEventHandler( this, new EventArgs());
					}
				}	
				//●　行の削除
				string table_name = ((NPJ_DataTable)sender).TableName;
				// Position and row are taken while the row still sits in the table.
				int row_pos = ((NPJ_DataTable)sender).GetRowPos(e.Row);

				ActionInfo Us = new ActionInfo( table_name, e.Row, row_pos );
				m_undostack.Push( Us );
				NPJ_DataTable table = (NPJ_DataTable)sender;
				// DeleteRelation gets the same undo stack while the pack is still open.
				table.DeleteRelation( e.Row, m_undostack, this );
				if( aste_set_flag==true ){
					event_start_flag =false;
					m_undostack.Push( new ActionInfo( false ) );
				}
			}
		}

		/// <summary>
		/// When RowDeleting closed its own pack, nothing is open by the time this runs, so a lone
		/// deletion is committed here. Inside a caller's pack, PackEnd commits.
		/// </summary>
		protected void DataTableRowDeleted(object sender, DataRowChangeEventArgs e)
		{
			if( not_event_chain ){
				return;
			}
			if( event_start_flag == false && pack_flag == true ){
				AcceptChangedTables();
			}
		}




	
		// ここからがパブリック　
		public DataTableCollection Tables
		{
			get{
				return m_DataSet.Tables;
			}
		}

		public INPJ_DataTable this[int index]
		{
			get{
				/* テーブルを返す */
				return (INPJ_DataTable)m_DataSet.Tables[index];
			}
		}

		public INPJ_DataTable this[ string table_name ]
		{
			get{
				/* テーブルを返す */
				return GetDataTable( table_name );
			}
		}
		/// <summary>
		/// Replaces only the field; m_DataSet is left as it was. The reflection-based methods see
		/// the new table, but the indexers see it only once it is added to the DataSet.
		/// </summary>
		public void SetDataTable( string table_name, DataTable dt )
		{
			FieldInfo fi = this.GetType().GetField( "m_"+table_name,
				BindingFlags.Instance|BindingFlags.NonPublic );
			if( fi == null ){
				string comment="NPJ_APIクラスには指定したデータテーブルは存在しません。";
				comment += "データテーブル名:"+table_name;
 				throw new NPJDBOperationException( comment );
			}
			fi.SetValue( this, dt );
		}

		/// <summary>
		/// Returns null when the DataSet has no table of that name.
		/// </summary>
		public INPJ_DataTable GetDataTable( string table_name )
		{
			return (INPJ_DataTable)(m_DataSet.Tables[table_name]);
		}

		/// <summary>
		/// Hands replay to UndoPlayer.PlayUntilMark with mark_name. It uses the same lock, reentry
		/// guard and revision check as Undo.
		/// </summary>
		public void UndoUntilMark( string mark_name )
		{
			if(CanUndo()){
                int rev_numb;
				lock(this){
					if( not_event_chain ){
						return;
					}
					not_event_chain = true;
                    rev_numb=(int)(m_ProjectCommon.Rows[0]["NpjRevisionNumber"]);
					UndoPlayer.PlayUntilMark( m_DataSet, m_undostack, 
						m_redostack, mark_name );
		    		AcceptChangedTables();
					not_event_chain = false;
                    if( rev_numb > (int)(m_ProjectCommon.Rows[0]["NpjRevisionNumber"]))
                    {
                        bSaveDirtyFlag = false;
                    if (_BuildNumberChangedEventHandler != null)
                    {
                        _BuildNumberChangedEventHandler(this, new EventArgs());
					}
                }
				}
			}
		}



		//アンドゥースタックに溜まってた奴を一個やる。リドゥーにも積む
		public void Undo()
		{
			Undo( true );
		}

		/// <summary>
		/// With bRedoStack false, the redo stack is not passed to the player.
		/// </summary>
		public void Undo( bool bRedoStack )
		{
			if(CanUndo()){
                int rev_numb; 
				lock(this){
					// Returns if replay or a special insert is already running. Setting the flag
					// for this replay also stops the handlers from recording the replayed changes.
					if( not_event_chain ){
						return;
					}
					not_event_chain = true;
                    // The revision is read before replay and compared after it. If replay lowers
                    // it, say from 6 to 5, the edit flag is cleared. ProjectCommon needs a row 0.
                    rev_numb=(int)(m_ProjectCommon.Rows[0]["NpjRevisionNumber"]);
					if( bRedoStack == true ){
		    			UndoPlayer.PlayOnePack( m_DataSet, m_undostack, m_redostack );
					}else{
		    			UndoPlayer.PlayOnePack( m_DataSet, m_undostack );
					}
		    		AcceptChangedTables();
					not_event_chain = false;

                    if( rev_numb > (int)(m_ProjectCommon.Rows[0]["NpjRevisionNumber"]))
                    {
                        bSaveDirtyFlag = false;
                    if (_BuildNumberChangedEventHandler != null)
                    {
                        _BuildNumberChangedEventHandler(this, new EventArgs());
                    }
                }
			}
		}
        }
		//リドゥースタックに溜まってた奴を一個やる。アンドゥーに積む
		public void Redo()
		{
			// Mirrors Undo. If replay raises the revision, say from 5 back to 6, the edit flag is
			// set again.
			if(CanRedo()){
                int rev_numb; 
				lock(this){
					if( not_event_chain ){
						return;
					}
					not_event_chain = true;
	                rev_numb=(int)(m_ProjectCommon.Rows[0]["NpjRevisionNumber"]);
		    		RedoPlayer.PlayOnePack( m_DataSet, m_undostack, m_redostack );
		    		AcceptChangedTables();
					not_event_chain = false;
                    if( rev_numb < (int)(m_ProjectCommon.Rows[0]["NpjRevisionNumber"]))
                    {
                        bSaveDirtyFlag = true;
                    if (_BuildNumberChangedEventHandler != null)
                    {
                        _BuildNumberChangedEventHandler(this, new EventArgs());
                    }
                }
            }
        }
		}

		//何個も命令がぶら下がっている時はそれをグループ化
		public void PackStartMark( string mark_name )
		{
			// Opens a pack only when none is open. A nested call adds nothing, so the outer
			// PackEnd closes the whole group.
			if( event_start_flag == false && pack_flag==true ){
				event_start_flag =true;
				m_undostack.Push( new ActionInfo( true, mark_name ) );
				m_redostack.Clear();
			}
		}

		public void PackStart()
		{
			PackStartMark( "" );
		}

		/// <summary>
		/// Returns the result of pushing the closing marker. It returns false when no pack was open
		/// or recording is off. On close, the changed tables are committed.
		/// </summary>
		public bool PackEnd()
		{
			bool ret=false;
			
			if( event_start_flag == true && pack_flag==true ){
				event_start_flag =false;
				ret = m_undostack.Push( new ActionInfo( false ) );
				AcceptChangedTables();
			}

			return ret;
		}

		/// <summary>
		/// Empties both stacks and leaves pack_flag true, even if SelfOpStart had turned it off.
		/// </summary>
		public void PackClear()
		{
			pack_flag = false;
			m_undostack.Clear();
			m_redostack.Clear();
			pack_flag = true;
		}
    
		public bool CanUndo()
		{
			return m_undostack.CanUndo();
		}
		public bool CanRedo()
		{
			return m_redostack.CanRedo();
		}

		/// <summary>
		/// Turns recording and revision counting off. SelfOpEnd commits the tables before turning
		/// them back on, so changes made meanwhile are not left pending.
		/// </summary>
		public void SelfOpStart()
        {
			pack_flag = false;
        }

		public void SelfOpEnd()
        {
			AcceptChangedTables();
			pack_flag = true;

        }

		/// <summary>
		/// Commits the tables that hold changes. A commit resets the lists bound to its table:
		/// Windows' combo boxes keep their item quietly, Mono's raise a selection change and then
		/// show none, so a table with nothing to commit is left alone.
		/// </summary>
		private void AcceptChangedTables()
		{
			// One changed row is enough, because AcceptChanges commits the whole table; break then
			// moves on to the next table.
			foreach (DataTable dt in m_DataSet.Tables)
				foreach (DataRow row in dt.Rows)
					if (row.RowState != DataRowState.Unchanged)
					{
						dt.AcceptChanges();
						break;
					}
		}

		private void BuildNumberUp()
		{
			
			// On a new project, the first change only clears bNewProject.
			if( bNewProject == false ){
                int i = (int)(m_ProjectCommon.Rows[0]["NpjRevisionNumber"]);
				// The count wraps before int.MaxValue: 2147483645 becomes 2147483646, and
				// 2147483646 becomes 1.
				if( i <2147483646 ){
					m_ProjectCommon.Rows[0]["NpjRevisionNumber"]= i+1;
				}else{
					m_ProjectCommon.Rows[0]["NpjRevisionNumber"]=1; //　0（オール０）だと三重化エラー起こすので（符合用にしかつかってないけど）
				}
			}else{
				bNewProject=false;
			}
		}

        public bool IsEdit()
        {
            return bSaveDirtyFlag;
        }

        /// <summary>
        /// Clearing both flags makes the next change raise the revision again.
        /// </summary>
        public void SaveOp()
        {
            this.bSaveDirtyFlag = false;
            this.bNewProject = false;
        }

		/// <summary>
		/// Runs as a self operation, so the new ID and revision 1 are neither recorded nor counted.
		/// bNewProject then keeps the revision at 1 on the first change.
		/// </summary>
		public void NewNPJ()
		{
			SelfOpStart();

			uint project_id;
			project_id = ProServerAPI.NewProjectID();
	
			m_ProjectCommon.Rows[0]["ProjectID"] = project_id;
			m_ProjectCommon.Rows[0]["NpjRevisionNumber"] = 1;
			bNewProject = true;
			SelfOpEnd();
			if( _BuildNumberChangedEventHandler != null ){
				_BuildNumberChangedEventHandler( this, new EventArgs());
			}
		}

        /// <summary>
        /// Calls to this method are removed from builds that do not define DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        public void StackLogWrite()
        {
            Debug.WriteLine("{{{{{ ↓↓アンドゥスタック↓↓");
            m_undostack.LogWrite();
            Debug.WriteLine("{{{{{　　リドゥスタック↓↓");
            m_redostack.StackLogWrite();
        }
	}
}
