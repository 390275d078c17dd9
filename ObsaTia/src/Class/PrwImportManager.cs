/*
 * Tracks project files linked to stations and imports their symbol data into the project's data
 * tables. Each m_aPRW entry pairs one file name and its FileSystemWatcher with the node IDs linked
 * to it, and Add and Remove maintain that list. A watcher event compares the file's write time
 * with the node's stored import date, flags the entry and raises PrwFileChangedStart.
 * prw_Changed(owner) later walks the flagged entries, asks the user, and either raises
 * GoPrwFileChanged or records CANCEL. The import methods read the file through UnManageDLLCaller,
 * rebuild driver, PLC, sheet and symbol rows, then write the import date that SplitImportDate
 * parses.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using APSTLw;
using APSTEnv;
using ObsaTia;
using ObsaTia.Data;
using ObsaTia.Class;
using ObsaTia.Class.PrwImport;
using ObsaTia.Class.FileIO;
using static ObsaTia.Class.APSTManager;

namespace ObsaTia.Class
{
	/// <summary>
	/// Summary PrwImportManager.
	/// </summary>
	public class PrwImportManager
	{

		// 定数　ここから-------------------------------------------------------
		private const int START_NUMBER_IN_SHEET		= 2;
		private const int TmpIDStart				= 0x7F000000;

		/// <summary>
		/// Return code from RetrievePrxW that ImportAGPTransferSymbol treats as a user-cancelled
		/// transfer rather than an error. The temporary file is deleted and CANCEL is returned
		/// without a message.
		/// </summary>
		private const uint TERRCODE_XFER_ABORTED		= 0xC0B0029C;

		/// <summary>
		/// Cap on the PLC-name part of a generated sheet name in SetSymbolName. The type suffix and
		/// any "_n" duplicate counter are appended after this cut, so the finished name can be
		/// longer than 20.
		/// </summary>
		private const int iNodeNameLength		= 20;
		/// <summary>
		/// Cap applied in SameNameSymbolCheck before a "_n" counter is appended to a colliding
		/// symbol name.
		/// </summary>
		private const int iSymbolNameLength		= 27;
		/// <summary>
		/// Cap on the name body in GetDivideSymbolName. Both the "_n" duplicate counter and the
		/// "_start_end" division tag are added after it.
		/// </summary>
		private const int iDivideSymbolNameLength = 22;

		private const int   iTempConnectNumber  = 3840;

		private const int   STRUCT_GROUP_MAX = 20;            //STRUCT構文の配列を数える構造体の配列数

		/// <summary>
		/// Inclusive COM-number ranges used by ImportAGPSymbol to classify a serial driver. For
		/// example, COM 52 becomes USBSIO232, COM 77 becomes USBSIO422, and COM 3 stays plain COM.
		/// </summary>
		public const ushort	USBSIO232C_COMPORT_START = 50;
		public const ushort	USBSIO232C_COMPORT_END = 59;
		public const ushort	USBSIO422_COMPORT_START = 75;
		public const ushort	USBSIO422_COMPORT_END = 79;
		// 定数　ここまで-------------------------------------------------------

		public PrwImportManager()
		{
		}
		// ファイル変更時
		public void prw_Changed(object sender, FileSystemEventArgs e)
		{
			// Nothing is checked unless someone listens for the start notification.
			if (PrwFileChangedStart != null)
			{
				PrwFileInfo pie;
				// The lookup matches e.FullPath case-insensitively against the name passed to Add.
				// An event for a path spelled differently from that stored name finds no entry and
				// is ignored.
				pie = GetObject(e.FullPath);
				// プロジェクトファイルの変更に合致する取込情報の取得
				if (pie == null)
				{
					return;
				}
				// False is passed, so only a difference in the write-time stamp counts here. A
				// stored CANCEL result does not flag the entry. m_bUpdate is the mark that the
				// later prw_Changed(owner) pass picks up.
				if (CheckUpdateScreenFile(pie, false))
				{
					pie.m_bUpdate = true;
					// リンク通知を行う
					PrwFileChangedStart(sender, e);
				}
				else
				{
					// Clearing the flag keeps an entry whose stamp still matches out of the prompt
					// loop, even if an earlier event had flagged it.
					pie.m_bUpdate = false;
				}
			}
		}

		/// <summary>
		/// Checks every watched file once, for example after a project load. Entries with no change
		/// have their new-registration flag cleared, so a later change check does not raise the
		/// dialog just because the file was newly added.
		/// </summary>
		public void prw_FirstChanged(object sender, bool bChangeStationAfterLoad)
		{
			if (m_aPRW.Count < 1)
			{
				return;
			}
			// bFlg only records whether any entry changed. The start event is then raised once
			// after the loop, not once per changed file.
			bool bFlg = false;
			for (int i = 0; i < m_aPRW.Count; i++)
			{
				if (CheckUpdateScreenFile((PrwFileInfo)m_aPRW[i], bChangeStationAfterLoad))
				{
					((PrwFileInfo)m_aPRW[i]).m_bUpdate = true;
					bFlg = true;
				}
				else
				{
					// PRX最初時に更新がなくてもここに入ってくるので、ここでもう一度「新規」フラグを落としておく。
					// （次の更新確認のダイアログが表示されないようにするため）
					((PrwFileInfo)m_aPRW[i]).m_bNewRegist = false;
					((PrwFileInfo)m_aPRW[i]).m_bUpdate = false;
				}
			}
			if (bFlg)
			{
				// リンク通知を行う
				PrwFileChangedStart(sender, new System.EventArgs());
			}
		}

		/// <summary>
		/// Returns true as soon as one linked node's stored target stamp differs from the file's
		/// write time, or a CANCEL result meets bChangeStationAfterLoad. A missing entry, a missing
		/// file or a node without a NodeProperty row ends the check with false.
		/// </summary>
		private bool CheckUpdateScreenFile(PrwFileInfo prw, bool bChangeStationAfterLoad)
		{
			// ワークスペース側のみ下記のように扱う
			// この場合はダイアログが表示されない
			// (1)取込ファイルの存在チェック(存在しなければ更新ありとする)
			if (prw == null)
			{
				return false;
			}
			//取込日付ゾーン分割
			T_NodeProperty np = new T_NodeProperty();
			FileInfo fi;
			// bMsg is false, so a file that cannot be found just reports "no change" here instead
			// of showing a message.
			fi = GetProjectFileInfo(prw.m_szFile,false);
			if (fi == null)
			{
				return false;
			}
			DataRow[] r;
			string sImportFileStamp = "";
			string sTargetFileStamp = "";
			string sImportResult = "";
			for (int i = 0; i < prw.m_aNodeList.Count; i++)
			{
				// A node ID with no NodeProperty row stops the whole check with false. The later
				// prompt loop instead skips such a node and goes on with the others.
				r = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.NodeID + " = " + prw.m_aNodeList[i].ToString());
				if (r.Length < 1)
				{
					return false;
				}
				np.Row = r[0];
				// SplitImportDate returns empty strings for fields that the stored value is too
				// short to hold. An empty target stamp never equals a formatted write time, so the
				// file counts as changed.
				SplitImportDate(np.ImportDate,out sImportFileStamp, out sTargetFileStamp, out sImportResult);
				// 日付の分割に失敗した場合(同じ現状ではない)は、更新とみなして未使用にならないようにする
				fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss ");
				// A change is reported when the recorded target stamp differs from the file's
				// current write time. It is also reported when the last result was CANCEL and the
				// station was just switched after load, so a declined import is offered again. The
				// stamp format here must match the one ImportDateUpdate writes, trailing space
				// included, or every file looks changed.
				if (sTargetFileStamp != fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss ") || ( (sImportResult == "CANCEL    ") && (bChangeStationAfterLoad == true)) )
				{
					return true;
				}
			}
			return false;
		}

		// ファイル変更検知確認
		public void prw_Changed(IWin32Window owner)
		{
			FileInfo fi;
			T_NodeProperty np = new T_NodeProperty();
			DataRow[] r;
			PrwFileInfo pie;
			string sImportFileStamp = "";
			string sTargetFileStamp = "";
			string sImportResult = "";
			// リンク通知有無
			bool bExecFlag = false;

			// GetObject() returns the first entry still flagged for update, and m_bUpdate is
			// cleared at once. Without that, this loop would return the same entry forever.
			while((pie = GetObject())!=null)
			{
				pie.m_bUpdate = false;
				// プロジェクトファイルの変更に合致する取込情報の取得
				fi = GetProjectFileInfo(pie.m_szFile,false);
				// The update flag was already cleared above. A file that cannot be found is
				// therefore dropped from this pass and only comes back after another change event
				// flags it.
				if (fi == null)
				{
					continue;
				}
				// m_bExec guards an entry that is already being processed. The message box pumps
				// messages, so a file-change event can re-enter this method.
				if (pie.m_bExec)
				{
					continue;
				}

				// m_bExec stays set for the whole node loop, including the modal dialogs and the
				// GoPrwFileChanged call. It is cleared only after every node of this entry has
				// been handled.
				pie.m_bExec = true;
				for (int i = 0 ; i < pie.m_aNodeList.Count ; i++)
				{
					// Nodes whose NodeProperty row is gone are skipped. The other nodes linked to
					// the same file are still checked.
					r = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.NodeID + " = " + pie.m_aNodeList[i].ToString());
					if (r.Length < 1)
					{
						continue;
					}
					np.Row = r[0];

					SplitImportDate(np.ImportDate,out sImportFileStamp, out sTargetFileStamp, out sImportResult);
					fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss ");
					// This uses the entry's own m_bNewRegist rather than a parameter. A CANCEL
					// result forces the prompt only on the first pass after Add, and
					// pie.m_bNewRegist is cleared at the end of that pass.
					if ((sTargetFileStamp != fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss ")) || ((sImportResult == "CANCEL    ") && (pie.m_bNewRegist == true)))
					{
						// bExecFlag becomes true for any node found changed, whichever button the
						// user presses. It is what PrwFileChangedEnd receives.
						bExecFlag = true;
						// 更新有無確認ダイアログ
						DialogResult dr1;
						dr1 = MessageBox.Show(owner,
							StringManager.GetString(SMK.ObsaTia_PrwImportManager_AutoImportMessage,np.My),
							StringManager.GetString(SMK.ObsaTia_PrwImportManager_AutoImportCaption),
							MessageBoxButtons.YesNo,
							MessageBoxIcon.Question);
						//自動インポートを行う
						if (dr1 == DialogResult.Yes)
						{
							// The event arguments carry only the node ID. The file name and Row
							// keep the defaults set by the PrwImportEventArgs constructor.
							PrwImportEventArgs pie0 = new PrwImportEventArgs();
							pie0.m_iNodeID = (int) pie.m_aNodeList[i];
							GoPrwFileChanged(this, pie0);
						}
						// しない場合は、キャンセルとする
						else
						{
							// The import-date write is bracketed by PackStart and PackEnd on the
							// project tables.
							TableManager.NPJTables.PackStart();
							// Declining is still written to the node's import date as CANCEL,
							// together with the current file time.
							np.ImportDate = ImportDateUpdate(pie.m_szFile,0,0,np,dr1);
							TableManager.NPJTables.PackEnd();
						}
					}
				}
				// The new-registration flag only matters on the first check after Add. Once the
				// file has been processed, a CANCEL result no longer forces the prompt.
				pie.m_bNewRegist = false;
				pie.m_bExec = false;
			}

			// The end event is raised even when no entry was flagged, with bExecFlag false in that
			// case.
			if (PrwFileChangedEnd != null)
			{
				PrwFileChangedEnd(this,bExecFlag);
			}
		}
		/// <summary>
		/// MEMLINKPLCのデバイス情報を表示用に書き換える
		/// </summary>
		private void  MEMLINKIn(){
			// Rows whose MachineName is exactly "#MEMLINK" are selected. For example, a PLC named
			// "MEMLINK" without the hash does not match.
			DataRow[] row;	
			row = SelectConnectMEMLINKPLC(TableManager.NPJTables.ConnectPLC);
			if(row.Length>=1){
				T_ConnectPLC cp = new T_ConnectPLC();
				//IP-G以外の時
				DataRow[] row2 =T_ConnectDriver.SelectConnectMTOMDriver(TableManager.NPJTables.ConnectDriver);
				// When an MTOM driver row exists, every MEMLINK PLC row takes that driver's
				// ConnectNumber as its TmpConnectNumber. Otherwise the MEMLINK rows are deleted
				// together with their sheets and symbols.
				if(row2.Length>=1){
					T_ConnectDriver ConnectD = new T_ConnectDriver(row2[0]);
					foreach(DataRow dr in row){
						// cp is one wrapper reused for each row. Assigning Row retargets it, so
						// each iteration edits a different DataRow.
						cp.Row = dr;
						cp.TmpConnectNumber = ConnectD.ConnectNumber;
					}
				}else{	
					//IP-G専用
					foreach(DataRow dr in row){
						cp.Row = dr;
						cp.Delete(TableManager.NPJTables.SymbolSheet,TableManager.NPJTables.Symbol);
					}
				}
				// The four tables are committed with AcceptChanges whichever branch ran. The edits
				// made above become the tables' new baseline.
				TableManager.NPJTables.ConnectDriver.AcceptChanges();
				TableManager.NPJTables.ConnectPLC.AcceptChanges();
				TableManager.NPJTables.SymbolSheet.AcceptChanges();
				TableManager.NPJTables.Symbol.AcceptChanges();
			}
		}

		private FileInfo GetProjectFileInfo(string sFileName,bool bMsg)
		{
			return PrwFile.GetProjectFileInfo(sFileName,bMsg);
		}
		#region PublicMother
		/// <summary>
		/// Builds a DataTable.Select filter on the machine name. It returns an empty array when no
		/// PLC row matches, and callers test the Length.
		/// </summary>
		public static DataRow[] SelectConnectMEMLINKPLC(DataTable table)
		{
			// 中身は文字列なので+にてStringと認識されます
			string sqlQuery = ConnectPLCColumn.MachineName + " = '#MEMLINK'";
			return table.Select(sqlQuery);
		}
		#endregion

		// PRWインポートマネージャークラスのプロパティ ここから-----------------

		public event EventHandler PrwFileChangedStart;
		/// <summary>
		/// The bool passed to PrwFileChangedEnd is true when at least one linked node was found
		/// changed during the prompt pass.
		/// </summary>
		public delegate void ProjectImportEventHandler(object sender, bool bExcecFlag);
		public event ProjectImportEventHandler PrwFileChangedEnd;
		/// <summary>
		/// Handlers return a PRWIMPORTSTATE, so one handler can report NOERROR, ERROR or CANCEL for
		/// the node in the event arguments.
		/// </summary>
		public delegate PRWIMPORTSTATE PrwImportEventHandler(object sender, PrwImportEventArgs e);
		public event PrwImportEventHandler GoPrwFileChanged;
		/// <summary>
		/// Counts watched files, not nodes. Two nodes linked to the same file make one entry.
		/// </summary>
		public int Count
		{
			get
			{
				return (m_aPRW.Count);
			}
		}
		// プロジェクトファイルの追加
		public void Add(object NodeID, string filename, Form ParentForm)
		{
			if (NodeID == null)
			{
				return;
			}
			// An empty file name means the station has no linked file, so no watcher is created.
			if (filename == "")
			{
				return;
			}
			// NodeIDがすでにある場合
			PrwFileInfo pie = GetObject(NodeID);
			// A node already linked to the same name (case-sensitive Equals) is left alone. A
			// different name unlinks it first, which can dispose the old watcher if no other node
			// used that file.
			if (pie != null)
			{
				// 変更のないものはそのまま見送る、変更がある場合は削除して新たに追加する
				if (pie.m_szFile.Equals(filename))
				{
					return;
				}
				Remove(NodeID);
			}

			// ファイル名に合致する情報があった場合はその情報に加える
			pie = GetObject(filename);
			// ない場合は新たに作る
			if (pie == null)
			{
				// プロジェクト（取込）ファイルを取得する
				FileInfo fi;			
			
				// The file is looked up only when no existing entry already watches this name. A
				// node added to an existing entry shares that entry's watcher.
				fi = GetProjectFileInfo(filename,false);
				
			
				// When the file cannot be found, the result field of the station's import date is
				// set to ERROR and both stamps are kept.
				if ((fi == null) || (fi.Exists == false))
				{
					MessageManager.WarningMessage(ParentForm, SMK.DradeVia_Station_Controls_ProjectLink_cbAutoUpdate_Text,MMK.FILE_NOT_EXIST,filename );
					//ファイルが見つからない場合は、日時を右から9文字目をERRORとする
					T_NodeProperty np = new T_NodeProperty();

					DataRow[] RowTemp;
					//工程を検索
					RowTemp = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.NodeID + " = " + NodeID.ToString());
					if(RowTemp.Length >0){
						np.Row = RowTemp[0];
						string tmp = np.ImportDate;
						string ImportFileStamp = "";
						string TargetFileStamp = "";
						string ImportResult = "";
						SplitImportDate(tmp,out ImportFileStamp,out TargetFileStamp,out ImportResult);
						ImportResult = "ERROR     ";
						// The node is not added to any entry on this path, so it has no watcher. A
						// later change to the file raises nothing until Add is called again.
						np.ImportDate = ImportFileStamp + TargetFileStamp + ImportResult;
					}
					return;
				}

				try
				{
					pie = new PrwFileInfo();
					pie.m_szFile = filename;
					// fi.DirectoryName is used as the watched folder, and the file's own name
					// becomes the filter. For example, a file in a folder "proj" gives Path "proj"
					// plus a separator and Filter set to the file name.
					string szFilePath = fi.DirectoryName;
					// ディレクトリにはスラッシュがついていないので、後からつける
					// (the system's separator: Mono watches no folder named with a backslash)
					if(szFilePath.LastIndexOf(Path.DirectorySeparatorChar) < szFilePath.Length - 1){
						szFilePath += Path.DirectorySeparatorChar;
					}
					pie.m_fsw.Path = szFilePath;
					// Only write-time changes raise events, and the filter is the file's own name,
					// so other files in the folder are ignored.
					pie.m_fsw.NotifyFilter = NotifyFilters.LastWrite;
					pie.m_fsw.Filter = fi.Name;
					pie.m_fsw.Changed += new FileSystemEventHandler(prw_Changed);
					// Events start only after Path, NotifyFilter, Filter and the handler are set,
					// so the first event already reaches prw_Changed.
					pie.m_fsw.EnableRaisingEvents = true;
					pie.m_bNewRegist = true;		// Newフラグを立てる
					// リストへ追加
					m_aPRW.Add(pie);
				}
				catch (Exception ex)
				{
					// When setting up the watcher fails, the exception text is shown and the node
					// is not linked. The new entry is only added to m_aPRW after every step above
					// has succeeded.
					MessageBox.Show(ParentForm, ex.Message,
						StringManager.GetString(SMK.DradeVia_Station_Controls_ProjectLink_cbAutoUpdate_Text), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					return;
				}
			}
			// 接続済み工程に追加
			pie.m_aNodeList.Add(NodeID);
		}
		// プロジェクトファイルの削除
		public void Remove(object NodeID)
		{
			PrwFileInfo pie;
			// A node may appear under several entries, so the lookup repeats until no entry holds
			// it. An entry whose node list becomes empty has its watcher unhooked and disposed.
			while((pie = GetObject(NodeID)) != null )
			{
				// The node list is walked backward so that RemoveAt does not shift an unvisited
				// item into an index already passed.
				for (int i = pie.m_aNodeList.Count-1 ; i >= 0; i--)
				{
					if (pie.m_aNodeList[i].Equals(NodeID))
					{
						pie.m_aNodeList.RemoveAt(i);
					}
				}
				
				// 空になったら、ファイル監視を解く
				if (pie.m_aNodeList.Count == 0)
				{
					// ファイル監視破棄
					pie.m_fsw.Changed -= new FileSystemEventHandler(prw_Changed);
					// The handler is detached before Dispose, and the entry is then dropped from
					// m_aPRW. An entry that still holds other nodes keeps its watcher.
					pie.m_fsw.Dispose();
					// リストから消す
					m_aPRW.Remove(pie);
				}
			}
		}
		public void AllRemove()
		{
			PrwFileInfo pie;
			// Every entry is torn down regardless of how many nodes it holds, so Count is 0
			// afterwards.
			int iCount = m_aPRW.Count;
			// Walks backward because entries are removed from m_aPRW during the loop.
			for  (int i = iCount-1; i >= 0; i--)
			{
				pie = (PrwFileInfo)m_aPRW[i];
				for (int j = pie.m_aNodeList.Count-1 ; j >= 0; j--)
				{
					{
						pie.m_aNodeList.RemoveAt(j);
					}
				}
				
				// ファイル監視破棄
				pie.m_fsw.Changed -= new FileSystemEventHandler(prw_Changed);
				pie.m_fsw.Dispose();
				// リストから消す
				m_aPRW.Remove(pie);
			}
		}
		public string GetFileName(int index)
		{
			// Indexes follow m_aPRW order, which is registration order. Any index outside
			// 0..Count-1 returns an empty string instead of throwing.
			if (index >= 0 && index < m_aPRW.Count)
			{
				return ((PrwFileInfo)m_aPRW[index]).m_szFile;
			}
			else
			{
				return ("");
			}
		}
		public void EnableRaisingEvents(string filename, bool raise)
		{
			PrwFileInfo pie;
			// The name is matched case-insensitively. An unknown file name changes nothing.
			// Passing false stops change events for that file until it is set back to true.
			if ((pie = GetObject(filename)) != null)
			{
				pie.m_fsw.EnableRaisingEvents = raise;
			}
		}

        //--------------------------------
        //    G-P用PRWインポート処理
        //--------------------------------
        public PRWIMPORTSTATE ImportGPSymbol(IWin32Window owner,object NodeID,
			string filename,DataTable NodeProperty,DataTable ConnectDriver,
			DataTable SymbolSheet,DataTable Symbol,DataTable UsedID)
		{
			T_NodeProperty     np = new T_NodeProperty();
			T_ConnectDriver    cd = new T_ConnectDriver();
			T_SymbolSheet      ss = new T_SymbolSheet();
			T_Symbol            s = new T_Symbol();	
			DataRow[] r;
			int iSameAdrNum=0;
			int iCount=0;
			short iDllSymTotNum=0;
			short iSymCount=0;
			short iSkipSymbleCnt=0;
			int iNumOfSheet = 1;		// シートの数(隠れシートを含む)

			// SetRow locates the node's row in the supplied NodeProperty table. Without a row, or
			// for a node that is not a GP, nothing is read or changed and CANCEL is returned.
			np.SetRow(NodeID,NodeProperty);
			
			if (np.Row == null)
			{
				return (PRWIMPORTSTATE.PRWIMPORTSTATE_CANCEL);
			}
			if (np.NodeType != (int)NodeTypeNumber.GP)
			{
				return (PRWIMPORTSTATE.PRWIMPORTSTATE_CANCEL);
			}
			string My = np.My;	// MYプロパティ名
            NodeInfoToImport	udNodeInfo;
            CSymData[]          udSymData;                       // デバイスシンボル情報
            CSymData[]          cGLCSymData;                     // ＧＬＣシンボル情報
            DriverInfo			udDriverInfo;
			uint ans;			// エラーコード
            bool bDlgAns;		// ダイアログ結果
			// While the reader reports symbols sharing an address, the user is asked whether to
			// read again. Yes repeats the read and No cancels the whole import.
			do
            {
                // The reader fills every out argument, including iSameAdrNum, the count of symbols
                // sharing an address, which decides whether the loop repeats.
                ans = UnManageDLLCaller.GetGPImportDataEX(filename,   out udNodeInfo,
                                            out udSymData,out cGLCSymData,out udDriverInfo,
                                            out iDllSymTotNum,out iSymCount,out iSkipSymbleCnt,out iSameAdrNum);
				if (iSameAdrNum == 0)
				{
					break;
				}
				bDlgAns = false;
				bDlgAns = MessageManager.YesNoMessage(owner,SMK.PRW_IMPORT,SMK.ObsaTia_PrwImportManager_ExecProPB_Message,MessageBoxDefaultButton.Button1);
				if (bDlgAns == true)
				{
					continue;
				}
				else
				{
					return (PRWIMPORTSTATE.PRWIMPORTSTATE_CANCEL);
				}
			} while (true);
			
			PRWIMPORTSTATE pret;		// 戻り値正常処理種別
			
			// ans 0 means the file was read. Any other value is an error code that
			// ProEasyErrorMessage shows below.
			if (ans == 0)
			{	// シートの数を数える
				// Only the sheets the user made count toward the sheet limit (MadeFrom 0).
				// Imported sheets (MadeFrom 1 or 2) are deleted next and then re-created.
				iNumOfSheet = GetNumberOfSymbolSheet(SymbolSheet,(int)NodeID);
				
				DataRow[] row;
				// ResistSymbolSheetのMadeFromが１以上の行を消す
				row = SymbolSheet.Select(SymbolSheetColumn.NodeID + " = " + NodeID.ToString() + " AND " + SymbolSheetColumn.MadeFrom + " > " + 0.ToString());
				// Only sheets with MadeFrom above 0, the ones an earlier import created, are
				// deleted with their symbols. The user's sheets (MadeFrom 0) stay, and their count
				// was taken just above.
				for (int i = row.Length - 1 ; i >= 0 ; i--)
				{
					ss.Row = row[i];
					ss.Delete(Symbol);
				}
				// コネクトドライバは同じNodeIDの先頭に書き換える
				cd.SetRow(NodeID,0,ConnectDriver);
				cd.ProtoclDriverDLLName = udDriverInfo.m_swDllName;
				cd.EXTENDED_CHG_ASCI = udDriverInfo.m_byEXTENDED_CHG_ASCI;
				cd.SeparateLimit = udDriverInfo.m_iSeparateLimit;

				// シンボル処理
				if (udSymData.Length > 0)
				{
					// For a GP, only symbols carrying the first symbol's machine ID are written.
					// The return value is the number of symbols dropped for an empty name and is
					// added to iDllSymTotNum, while iCount counts the rows written.
					iDllSymTotNum += (short)SetNormalSymbolData((int)NodeID,My,My,-1,udSymData[0].m_iMachineID,udSymData,SymbolSheet,Symbol,UsedID,ref iCount,ref iNumOfSheet);
				}
				// ＧＬＣシンボル処理
				if(cGLCSymData.Length > 0)
				{
					// GLCシンボルをシステム系とそれ以外に分ける
					CSymData[] cGLCSysSymData  = new CSymData[cGLCSymData.Length]; // GLCのシンボルを格納する配列
					CSymData[] cNormalGLCSymData  = new CSymData[cGLCSymData.Length]; // GLCのシンボルを格納する配列
					int iSysNo      = 0;
					int iNormalNo   = 0;
					// GLC symbols whose names begin with "#" go to a separate system sheet first.
					// The rest are sorted by name and written after them.
					for(int j=0; j<cGLCSymData.Length; j++)
					{
						if(cGLCSymData[j].m_uniSymbolName.StartsWith("#"))
							// システム系は最初に格納
						{
							cGLCSysSymData[iSysNo] = cGLCSymData[j];
							iSysNo++;
						}
						else
						{
							cNormalGLCSymData[iNormalNo]  = cGLCSymData[j];
							iNormalNo++;
						}
					}
					// システム系
					if (iSysNo > 0)
					{
						// bSystem true gives the sheet the "_GLC_SYS" suffix. The call below
						// passes false and gets "_GLC", so system and ordinary GLC symbols never
						// share a sheet.
						iDllSymTotNum += (short)SetGLCSymbolData((int)NodeID, My, My, -1, cGLCSysSymData[0].m_iMachineID, cGLCSysSymData
							, SymbolSheet, Symbol, UsedID, ref iCount, true, NodeTypeNumberEx.EX_GP, ref iNumOfSheet);
					}

					// システム系以外をソートしてから書き出す
					if(iNormalNo > 1)
					{
						// Only indexes 0..iNormalNo-1 are sorted, so the null tail stays at the
						// end, where SetGLCSymbolData stops.
						qsort(cNormalGLCSymData, 0, iNormalNo - 1);
					}
					if(iNormalNo > 0)
					{
						iDllSymTotNum += (short)SetGLCSymbolData((int)NodeID, My, My, -1, cNormalGLCSymData[0].m_iMachineID, cNormalGLCSymData
							, SymbolSheet, Symbol, UsedID, ref iCount, false, NodeTypeNumberEx.EX_GP, ref iNumOfSheet);
					}

				}
				// NodePropertyの更新
				np.S100Date    = udNodeInfo.m_dwDateOfFile;
				np.S10002Date  = udNodeInfo.m_dwDateOfS10002File;
				np.S1Date      = udNodeInfo.m_dwDateOfS1File;

				// 140 sheets is the limit. The fill routines set the count to 141 when they stop,
				// so a value over 140 means the import was cut short.
				if (iNumOfSheet > APSTDef.SYMBOLSHEET_REGIST_MAX) 
				{
					MessageManager.InformationMessage(owner, MMK.PRW_IMPORT,
						SMK.ObsaTia_PrwImportManager_SheetOverMessage,My);
				} 
				else 
				{
					if (iSkipSymbleCnt != 0) 
					{
						MessageManager.InformationMessage(owner, MMK.PRW_IMPORT,
							SMK.ObsaTia_PrwImportManager_SkipSymbolMessage,iSkipSymbleCnt);						
					}
					MessageManager.InformationMessage(owner, MMK.PRW_IMPORT,
						SMK.ObsaTia_PrwImportManager_InfomationMessage,iDllSymTotNum,iCount);	
				}
				pret = PRWIMPORTSTATE.PRWIMPORTSTATE_NOERROR;
			}
			else
			{
				
				// The dates from udNodeInfo are stored even when the read failed, before the error
				// message is shown.
				np.S100Date    = udNodeInfo.m_dwDateOfFile;
				np.S10002Date  = udNodeInfo.m_dwDateOfS10002File;
				np.S1Date      = udNodeInfo.m_dwDateOfS1File;
				
				MessageManager.ProEasyErrorMessage(owner,MMK.PRW_IMPORT,(int)ans);
				pret = PRWIMPORTSTATE.PRWIMPORTSTATE_ERROR;
			}

			// DialogResult.None makes ImportDateUpdate record OK when ans is 0 and ERROR
			// otherwise, never CANCEL.
			np.ImportDate = ImportDateUpdate(filename,ans,np.S100Date,np,DialogResult.None);
			
			// All five tables are committed on both the success and the error path.
			NodeProperty.AcceptChanges();
			ConnectDriver.AcceptChanges();
			SymbolSheet.AcceptChanges();
			Symbol.AcceptChanges();
			UsedID.AcceptChanges();
			return (pret);
		}


        //--------------------------------
        //    AGP用PRWインポート処理
        //--------------------------------
        public PRWIMPORTSTATE ImportAGPSymbol(IWin32Window owner,object NodeID,
			string filename,DataTable NodeProperty,DataTable ConnectDriver,
			DataTable ConnectPLC,DataTable SymbolSheet,DataTable Symbol,
			DataTable UsedID,bool bSymbolImport,System.Collections.ArrayList ExtFileIDArrayList
			,System.Collections.ArrayList TagFileIDArrayList)
		{
			T_NodeProperty     np = new T_NodeProperty();
			T_ConnectDriver    cd = new T_ConnectDriver();
			T_ConnectPLC       cp = new T_ConnectPLC();
			T_SymbolSheet      ss = new T_SymbolSheet();
			T_Symbol            s = new T_Symbol();	
			T_UsedIDTable     uit = new T_UsedIDTable();
			int iNumOfSheet = 1; // シートの数(隠れシートを含む)
			int iSymCount   = 0;
			short iDllSymTotNum = 0;
			short iSkipSymbleCnt = 0;   // 取込拒否シンボル件数
			
			np.SetRow(NodeID,NodeProperty);
			string My = np.My;	// MYプロパティ名
			
			if (np.Row == null)
			{
				return (PRWIMPORTSTATE.PRWIMPORTSTATE_CANCEL);
			}
			if (np.NodeType != (int)NodeTypeNumber.AGP)
			{
				return (PRWIMPORTSTATE.PRWIMPORTSTATE_CANCEL);
			}

			NodeInfoToImport            udNodeInfo;
            CSymData[]                  udSymData;                       // デバイスシンボル情報
            CSymData[]                  cGLCSymData;                     // ＧＬＣシンボル情報
			PLCInfo[]                   udPlcInfo;
			DriverInfo[]                udDriverInfo;                     // 機種情報リスト

			// bFlg turns true once a device of the SMK.MtMDevice kind has been kept or added.
			// bFlg2 is reset for each row and says whether the current row found a match.
			bool bFlg = false;
			bool bFlg2 = false;
			int iSameAdrNum = 0;
			byte[] byPrjTagData=null;
			int iPrjTagDataLen=0;
			int iDataChecker = 0;
			// Four slots, one per connection number 0 to 3, used to place drivers whose connection
			// number is above 3.
			bool[] connectStation = new bool[4] {false, false, false, false};

			// 正常の場合全てのデータがはいっている
			uint ans = UnManageDLLCaller.GetAGPImportDataEX(filename,iDataChecker,out udNodeInfo,
				out udSymData,out cGLCSymData,out udDriverInfo,
				out udPlcInfo,out iDllSymTotNum,out iSkipSymbleCnt,out byPrjTagData,out iPrjTagDataLen,bSymbolImport);
			
			// On a read failure only NodeProperty is committed, with the ERROR import date. The
			// driver, PLC and symbol tables have not been touched at this point.
			if (ans != 0)
			{
				// エラーの場合(正常にファイルがない)は、何もしない
				np.S100Date    = udNodeInfo.m_dwDateOfFile;
				//　エラーで帰ってきた場合一時的にNodeにそのエラー情報を格納する

				np.ImportDate = ImportDateUpdate(filename,ans,np.S100Date,np,DialogResult.None);
			
				NodeProperty.AcceptChanges();
				MessageManager.ProEasyErrorMessage(owner,MMK.PRW_IMPORT,(int)ans);
				return (PRWIMPORTSTATE.PRWIMPORTSTATE_ERROR);
			}

			// TAGデータ処理
			if(iPrjTagDataLen != 0 && byPrjTagData != null && byPrjTagData.Length > 0)
			{
				if(!NodeTypeExUtl.CanUseTag((NodeTypeNumberEx)np.NodeTypeEx))
				{
					MessageManager.WarningMessage(owner, MMK.PRW_IMPORT,
						SMK.ObsaTia_PrwImportManager_CannotPrxImportNotSupportTag);
					return (PRWIMPORTSTATE.PRWIMPORTSTATE_ERROR);
				}
				else
				{
					// NODEPROPERITイベント情報、NODE追加
					np.TagData= byPrjTagData; 
					// The registration ID is stored on the node and also appended to
					// TagFileIDArrayList, so the caller receives every ID registered during the
					// import.
					int idata = UnManageDLLCaller.RegistNodePropertyTagData(byPrjTagData);
					np.TagDataID= idata;
					TagFileIDArrayList.Add(idata);
				}
			}
			
			// Maps each PLC entry to the connection number its driver was given. -100 marks an
			// entry that no driver matched.
			int[] iIndexPlcInfoTocd = new int[udPlcInfo.Length];
			for (int i=0;i<iIndexPlcInfoTocd.Length;i++)
			{
				iIndexPlcInfoTocd[i] = -100;
			}

			// 古いシンボルデータを統合機器以外をManagerを使用して削除する
			
			
			// ResistSymbolSheetのMadeFromが１以上の行を消す
			DataRow[] row;
			// Imported sheets are removed before the user-made sheets are counted. The count only
			// includes MadeFrom 0, so the deletion does not change it.
			row = SymbolSheet.Select(SymbolSheetColumn.NodeID + " = " + NodeID.ToString() + " AND " + SymbolSheetColumn.MadeFrom + " > " + 0.ToString());
			for (int i = row.Length - 1 ; i >= 0 ; i--)
			{
				ss.Row = row[i];
				ss.Delete(Symbol);
			}

			// シンボルシートの数を数える
			iNumOfSheet = GetNumberOfSymbolSheet(SymbolSheet,(int)NodeID);
			
			// 古いコネクトドライバを削除する
			DataRow[] tRow;
			// Every existing driver row of the node is deleted, and each driver from the file is
			// then added as a new row.
			tRow = ConnectDriver.Select(ConnectDriverColumn.NodeID + " = " + NodeID.ToString());
			for (int i = 0 ; i < tRow.Length ; i++)
			{
				cd.Row = tRow[i];
				cd.Delete(ConnectPLC,SymbolSheet,Symbol);
			}
			for (int i = 0; i < udDriverInfo.Length; i++)
			{
				// DoEvents lets the window process messages during the loop, so other UI handlers
				// can run between drivers.
				System.Windows.Forms.Application.DoEvents();
				cd.AddNew((int)NodeID,ConnectDriver);

                // Connection numbers above 3 are moved into the first free slot from 0 to 3. The
                // slots in connectStation are claimed only by these moved drivers.
                if(cd.ConnectNumber > 3)
				{
					for (int k=0;k<connectStation.Length;k++)
					{
						if (connectStation[k] == false)
						{
							cd.ConnectNumber = (byte)k;
							connectStation[k] = true;
							break;
						}
					}
				}
				// The driver ID is set equal to the final connection number, after any move into
				// slots 0 to 3.
				cd.ConnectDriverID = cd.ConnectNumber;
				cd.ProtoclDriverDLLName = udDriverInfo[i].m_swDllName;

				
				int iPos = 0;
				string strTemp ="";
				
				// Port type 0 is serial. COM numbers 75–79 count as USB 422, 50–59 as USB 232C,
				// and anything else as plain COM.
				switch (udDriverInfo[i].m_iPortType)
				{
					case 0:
						cd.ComNo = (short)udDriverInfo[i].m_iComNo;
						// USB422
						if (USBSIO422_COMPORT_START <= cd.ComNo 
							&& cd.ComNo <= USBSIO422_COMPORT_END)
						{
							cd.PortType = (int)PortTypeInfo.USBSIO422;
						}
						// USB232C
						else if (USBSIO232C_COMPORT_START <= cd.ComNo 
							&& cd.ComNo <= USBSIO232C_COMPORT_END)
						{
							cd.PortType = (int)PortTypeInfo.USBSIO232;
						}
						else
						{
							cd.PortType = (int)PortTypeInfo.COM;
						}
						break;
					case 1:
						// For a LAN port, the character after "lantype=" decides ETHERNET ("2") or
						// ETHERNETOver. When the key is missing, the port is ETHERNETOver. The
						// length test needs at least one more character beyond the digit.
						iPos = udDriverInfo[i].m_pswDriverInfo.IndexOf("lantype=");
						if (iPos >= 0 && udDriverInfo[i].m_pswDriverInfo.Length > iPos+9)
						{
							strTemp = udDriverInfo[i].m_pswDriverInfo.Substring(iPos+8,1);
							if (strTemp == "2")
							{
								cd.PortType = (int)PortTypeInfo.ETHERNET;
							}
							else
							{
								cd.PortType = (int)PortTypeInfo.ETHERNETOver;
							}
						}
						else
						{
							cd.PortType = (int)PortTypeInfo.ETHERNETOver;
						}
						cd.ComNo = 1;
						break;
					case 2:
						cd.PortType = (int)PortTypeInfo.MPI;
						cd.ComNo = 1;
						break;
					case 3:
						cd.PortType = (int)PortTypeInfo.NETWORK;
						cd.ComNo = 1;
						break;
				}
				cd.EXTENDED_CHG_ASCI = udDriverInfo[i].m_byEXTENDED_CHG_ASCI;
				cd.SeparateLimit = udDriverInfo[i].m_iSeparateLimit;
				cd.ConnectInfo = udDriverInfo[i].m_pswDriverInfo;
				//20050110-ts
				cd.ConnectInfo.Replace("\r\n", "\\r\\n");

				//外部ファイルがある場合はシステムに登録して、そのインデックスを保存する
				cd.ExtFile = udDriverInfo[i].m_pswExtFile;
				if(cd.ExtFile != null  && cd.ExtFile != "")
				{
					// A non-empty external file is registered, and its ID goes both to the driver
					// row and to ExtFileIDArrayList for the caller.
					cd.ExtFileID =UnManageDLLCaller.RegistConnectDriverExtFileW(udDriverInfo[i].m_pswExtFile);
					ExtFileIDArrayList.Add(cd.ExtFileID);
				}
				// The reader's own connection number for this driver links the PLC entries to it.
				// For example, a driver read as 5 and moved to slot 0 gives every PLC entry with
				// m_iConnectNumber 5 the value 0.
				iSameAdrNum = udDriverInfo[i].m_iConnectNumber;

				for (int j=0;j<udPlcInfo.Length;j++)
				{
					if (udPlcInfo[j].m_iConnectNumber == iSameAdrNum)
					{
						iIndexPlcInfoTocd[j] = cd.ConnectNumber;
					}
				}
				
			}
		
			uit.SetRow(UsedID);
			
			DataRow[] plRow;
			
			// The same filter is used both for the update loop and for the fresh selection before
			// the add loop.
			string strQuery = ConnectPLCColumn.NodeID + " = " + NodeID.ToString();

			// 使わないPLCは削除
			plRow = ConnectPLC.Select(strQuery);
			// Existing PLC rows whose machine name matches an imported one are updated and keep
			// their IDs. Rows that match nothing are deleted along with their sheets and symbols.
			for (int i = 0; i < plRow.Length; i++)
			{
				System.Windows.Forms.Application.DoEvents();//20040322-ts
				bFlg2 =false;
				cp.Row = plRow[i];
				// Only the first PLC entry with the same machine name is used for each existing
				// row.
				for (int j = 0; j < udPlcInfo.Length;j++)
				{
					// 登録済み機種と今回取り込んだ機種を比べて同じならばBreak
					if(cp.MachineName == udPlcInfo[j].m_swMachineName)
					{
						if(udPlcInfo[j].m_swMachineName == StringManager.GetString(SMK.MtMDevice))
						{
							// Only one device of the kind named by SMK.MtMDevice is kept. bFlg is
							// set once one has been matched, and later ones are skipped, both here
							// and in the add loop below.
							if (bFlg == true)
							{
								//IPGは一つしか追加しない
								break;
							}
						}
						bFlg2 = true;
						cp.ConnectNumber =(byte)iIndexPlcInfoTocd[j];
						cp.PLCID = (byte)udPlcInfo[j].m_iPLCID;
						cp.MODEL = (int)udPlcInfo[j].m_iModel;
						cp.MachineInfo = udPlcInfo[j].m_pswMachineInfo;
						//20050110-ts
						cp.MachineInfo.Replace("\r\n", "\\r\\n");
						
						// RealTempIDのみの取得
						string strTemp="";
						// The summary is built from the driver row whose connection number was
						// just mapped. GetMachineInfo looks that row up by node and connection
						// number.
						GetMachineInfo((int)NodeID,(int)(iIndexPlcInfoTocd[j]),(int)cp.MODEL,cp.MachineInfo,out strTemp,
							ConnectDriver,np.NodeTypeEx,np.TagDataID);

						// マシンサマリー取得用関数でサマリー取得
						cp.MachineSummary = strTemp;
						if(udPlcInfo[j].m_swMachineName == StringManager.GetString(SMK.MtMDevice))
						{
							// IP-Gの場合TmpIDをぎりぎりの値にする。
							// →強制的に255。
							cp.ConnectNumber = (byte)255;
							bFlg = true;
						}
                      

						//システム系領域デバイス名と機種IDの退避
						if(udPlcInfo[j].m_swMachineName == udNodeInfo.m_swSystemAreaDevice)
						{
							// The machine ID of the PLC named as the system-area device is saved
							// into udNodeInfo and later written to np.SystemAreaMachineID.
							udNodeInfo.m_iSysDevMachineID = cp.MachineID;
						}

						// When symbols are not imported, a matched PLC row is still updated but no
						// symbols are written for it.
						if (bSymbolImport == false)
						{
							break;
						}
						// Symbols whose machine ID equals the imported entry's m_iMachineID go on
						// sheets tied to the existing row's MachineID. That ID is kept because the
						// row is updated, not recreated.
						iDllSymTotNum += (short)SetNormalSymbolData((int)NodeID,My,cp.MachineName,
							cp.MachineID,udPlcInfo[j].m_iMachineID,udSymData,SymbolSheet,Symbol,UsedID,ref iSymCount,ref iNumOfSheet);
						break;
					}
				}
				if (bFlg2 ==false)
				{
					// An existing PLC row that no imported entry matched is deleted together with
					// its sheets and symbols.
					cp.Delete(SymbolSheet,Symbol);
				}
			}

			DataRow[] ssRows;

			// The rows are selected again so the add loop sees the rows left after the deletions
			// above.
			plRow = ConnectPLC.Select(strQuery);

			// 未登録の機種を追加する
			for (int i = 0; i < udPlcInfo.Length; i++)
			{
				System.Windows.Forms.Application.DoEvents();					
				bFlg2 = false;
				// An imported entry counts as already present when any remaining row has the same
				// machine name. Only entries without a match are added below.
				for(int j = 0; j < plRow.Length; j++)
				{
					cp.Row = plRow[j];
					if(udPlcInfo[i].m_swMachineName.ToString() == cp.MachineName)
					{
						bFlg2 = true;
						break;
					}
				}
				 if(bFlg2 == false)
				{
					if(udPlcInfo[i].m_swMachineName == StringManager.GetString(SMK.MtMDevice) && bFlg == true)
					{
						// IP-Gの場合ファイルに２つないと　登録数が一にならない・・・
						continue;
					}
					// The new row receives the connection number mapped from its driver. An entry
					// whose driver was never matched still holds the initial marker in
					// iIndexPlcInfoTocd.
					cp.AddNew((int)NodeID,(byte)iIndexPlcInfoTocd[i],ConnectPLC,UsedID);
					cp.ConnectNumber =(byte)iIndexPlcInfoTocd[i];
					
					cp.PLCID = (byte)udPlcInfo[i].m_iPLCID;
					cp.MachineName = udPlcInfo[i].m_swMachineName;
					cp.MODEL = (int)udPlcInfo[i].m_iModel;
					cp.MachineInfo = udPlcInfo[i].m_pswMachineInfo;
					//20050110-ts
					cp.MachineInfo.Replace("\r\n", "\\r\\n");

					string strTemp="";
					GetMachineInfo((int)NodeID,(int)(iIndexPlcInfoTocd[i]),(int)cp.MODEL,
						cp.MachineInfo,out strTemp,ConnectDriver,np.NodeTypeEx,np.TagDataID);
					cp.MachineSummary = strTemp;


					//システム系領域デバイス名と機種IDの退避
					if(udPlcInfo[i].m_swMachineName == udNodeInfo.m_swSystemAreaDevice)
					{
						udNodeInfo.m_iSysDevMachineID = cp.MachineID;
					}
					if(udPlcInfo[i].m_swMachineName == StringManager.GetString(SMK.MtMDevice))
					{
						cp.ConnectNumber = (byte)255;
						bFlg = true;
					}

					// シート取得
					// 20060906 機種の追加により、機種取込時の同期に失敗しTmpIDとの紐付が+残ったのを、
					// 取得ができない状態とし、取込できないようにした。
					// ResistSymbolSheetのTmpIDを戻す
					ssRows = SymbolSheet.Select(SymbolSheetColumn.MachineID + " = " +
						cp.MachineID.ToString());
					// Any sheet already tied to the new row's MachineID is removed before this
					// row's symbols are written.
					for (int k = 0 ; k < ssRows.Length ; k++)
					{
						ss.Row = ssRows[k];
						ss.Delete();
					}					
					
					if (bSymbolImport == false)
					{
						continue;
					}
					iDllSymTotNum += (short)SetNormalSymbolData((int)NodeID,My,cp.MachineName,
						cp.MachineID,udPlcInfo[i].m_iMachineID,udSymData,SymbolSheet,Symbol,UsedID,ref iSymCount,ref iNumOfSheet);
				}
			}
			
			// シンボル系
			if (bSymbolImport == true)
			{
				// NormalSymDataをソートしてから書き込む
				if(udSymData.Length > 1)
				{
					// Sorting orders the symbols by name before the internal symbols are written.
					qsort(udSymData, 0, udSymData.Length - 1);
				}

				// 内部変数
				iDllSymTotNum += (short)SetInternalSymbolData((int)NodeID,My,udSymData,SymbolSheet,Symbol,UsedID,ref iSymCount,ref iNumOfSheet);
				
				// 旧GLC
				iDllSymTotNum += (short)SetGLCSymbolData((int)NodeID,My,My,-1,0,cGLCSymData,SymbolSheet,Symbol,UsedID,ref iSymCount,false,NodeTypeNumberEx.EX_GP3000,ref iNumOfSheet);
				
			}
			// ファイルバージョンの書き出し
			np.SystemAreaDevice = udNodeInfo.m_swSystemAreaStartDevice;
			np.SystemAreaMachineID = udNodeInfo.m_iSysDevMachineID;
			np.S100Date    = udNodeInfo.m_dwDateOfFile;
			//工程プロパティへのインポート日付更新
			np.ImportDate  = ImportDateUpdate(filename,ans,np.S100Date,np,DialogResult.None);

			NodeProperty.AcceptChanges();
			ConnectDriver.AcceptChanges();
			ConnectPLC.AcceptChanges();
			SymbolSheet.AcceptChanges();
			Symbol.AcceptChanges();
			UsedID.AcceptChanges();
			
			
			// 登録数の警告
			if (iNumOfSheet > APSTDef.SYMBOLSHEET_REGIST_MAX) 
			{
				MessageManager.InformationMessage(owner, MMK.PRW_IMPORT,
					SMK.ObsaTia_PrwImportManager_SheetOverMessage,My);
			} 
			else if (bSymbolImport == true)
			{
				if (iSkipSymbleCnt != 0) 
				{
					MessageManager.InformationMessage(owner, MMK.PRW_IMPORT,
						SMK.ObsaTia_PrwImportManager_SkipSymbolMessage,iSkipSymbleCnt);
				}
				MessageManager.InformationMessage(owner, MMK.PRW_IMPORT,
					SMK.ObsaTia_PrwImportManager_InfomationMessage,iDllSymTotNum,iSymCount);
			}
			else
			{
				MessageManager.InformationMessage(owner, MMK.PRW_IMPORT,
					SMK.ObsaTia_PrwImportManager_ImportEndMessage,My);
			}
			
			return (PRWIMPORTSTATE.PRWIMPORTSTATE_NOERROR);
		}

        //--------------------------------
        //    AGP直接受信用PRWインポート処理
        //--------------------------------
        public PRWIMPORTSTATE ImportAGPTransferSymbol(IWin32Window owner,object NodeID,DataTable NodeProperty,
			DataTable ConnectDriver,DataTable ConnectPLC,DataTable SymbolSheet,DataTable Symbol,
			DataTable UsedID,bool bSymbolImport
			,System.Collections.ArrayList ExtFileIDArrayList,System.Collections.ArrayList TagFileIDArrayList)
		{
			T_NodeProperty     np = new T_NodeProperty();
			np.SetRow(NodeID,NodeProperty);

			// Tells the transfer library whether to fetch device data as well: 1 means also fetch
			// it, 0 means do not.
			int iDLLReadDevice = 0;				// DLLデバイスファイル取得指示。1:デバイスファイルも取得する。

			APSTFileIO io = new APSTFileIO();
			// The unit's project is first written to a temporary .prx file and then run through
			// the ordinary file import. The file is deleted on every path after the transfer
			// returns.
			string sWorkFile = io.GetTempFileName(".prx");
			// Without a temporary file name nothing is transferred, and ERROR is returned after a
			// warning.
			if (sWorkFile == "")
			{
				MessageManager.WarningMessage(owner,MMK.PRW_IMPORT,MMK.NPJDBSourceFileNameException);
				return (PRWIMPORTSTATE.PRWIMPORTSTATE_ERROR);
			}

			if(bSymbolImport == true)
			{
				iDLLReadDevice = 1;					// デバイスデータを取得
			}
			else
			{
				iDLLReadDevice = 0;					// デバイスデータを取得しない
			}

			// The transfer uses the node's name, its IP address and the node type, and gets the
			// owner window's handle. bSymbolImport decides the device flag passed.
			uint ans = LibWrap.RetrievePrxW(sWorkFile,np.My,(uint)np.IPAdr,iDLLReadDevice,owner.Handle,np.NodeTypeEx);
			
			// The owner window is flashed once the transfer returns, whatever the result.
			W32Adapter.FlashWindowEX(owner.Handle);
			
			// An aborted transfer counts as a user cancel, so no error message is shown.
			if (ans == TERRCODE_XFER_ABORTED)
			{
				io.DeleteFile(sWorkFile);
				return (PRWIMPORTSTATE.PRWIMPORTSTATE_CANCEL);
			}
			else if (ans != 0)
			{
				MessageManager.ProEasyErrorMessage(owner,MMK.PRW_IMPORT,(int)ans);
				io.DeleteFile(sWorkFile);
				return (PRWIMPORTSTATE.PRWIMPORTSTATE_ERROR);
			}

			PRWIMPORTSTATE ret = PRWIMPORTSTATE.PRWIMPORTSTATE_NOERROR;
			//ファイル完成後は通常のインポートを行う
			ret = ImportAGPSymbol(owner,NodeID,sWorkFile,NodeProperty,ConnectDriver,ConnectPLC
				,SymbolSheet,Symbol,UsedID,bSymbolImport,ExtFileIDArrayList
				,TagFileIDArrayList);

			io.DeleteFile(sWorkFile);

			return ret;
		}

		// PRWマネージャークラスのプロパティ ここまで-------------------------

		// 非公開関数 ここから------------------------------------------------
		/// <summary>
		/// 更新対象の取得
		/// </summary>
		/// <returns></returns>
		private PrwFileInfo GetObject()
		{
			// Returns the first flagged entry in m_aPRW order. The prompt loop clears each flag
			// before moving on.
			for (int i = 0; i < m_aPRW.Count; i++)
			{
				if (((PrwFileInfo)m_aPRW[i]).m_bUpdate)
				{
					return ((PrwFileInfo)m_aPRW[i]);
				}
			}
			return (null);
		}
		/// <summary>
		/// プロジェクト（取込）ファイルの取得
		/// </summary>
		/// <param name="NodeID"></param>
		/// <returns></returns>
		private PrwFileInfo GetObject(object NodeID)
		{
			for (int i = 0; i < m_aPRW.Count; i++)
			{
				for (int j = 0; j < ((PrwFileInfo)m_aPRW[i]).m_aNodeList.Count; j++) 
				{
					// IDs are compared with object.Equals, so a boxed int matches only another
					// boxed int of the same value. An int never equals a long holding the same
					// number.
					if (((PrwFileInfo)m_aPRW[i]).m_aNodeList[j].Equals(NodeID))
					{
						return ((PrwFileInfo)m_aPRW[i]);
					}
				}
			}
			return (null);
		}
		private PrwFileInfo GetObject(string filename)
		{
			for (int i = 0; i < m_aPRW.Count; i++)
			{
                // 大文字小文字区別しないで比較
				if (string.Compare(((PrwFileInfo)m_aPRW[i]).m_szFile,filename,true) == 0)
				{
					return ((PrwFileInfo)m_aPRW[i]);
				}
			}
			return (null);
		}

		/// <summary>
		/// シンボル名の設定
		/// </summary>
		/// <param name="sNodeName"></param>
		/// <param name="sPLCName"></param>
		/// <param name="sSymbolType"></param>
		/// <param name="SymbolSheet"></param>
		/// <returns></returns>
		
		private string SetSymbolName(string sNodeName,string sPLCName,string sSymbolType,
			DataTable SymbolSheet)
		{
			bool bChangeNameFlg = false;
			T_NodeProperty  np = new T_NodeProperty();
			T_SymbolSheet   ss = new T_SymbolSheet();
			
			int iCount = 1;
			string sSymbolName = "";
			string s = "";

			// The PLC part of the name is capped at 20 characters before the type suffix is added.
			// Duplicates then get "_2", "_3" and so on. For example, "PLC1_BIT" is taken, so the
			// next sheet is "PLC1_BIT_2".
			if (sPLCName.Length > iNodeNameLength)
			{
				sPLCName = sPLCName.Substring(0,iNodeNameLength);
			}
			s = sPLCName + sSymbolType;

			// SymbolSheetの同じものを検索
			DataRow[] r = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.My+" = '"+sNodeName.ToString().Replace("'", "''")+"'");
			DataRow[] r2 = null; // 候補-.EndRow
			DataRow[] r3 = null; // 全部
			if(r.Length > 0)
			{
				np.Row = r[0];

				// Names are checked against the project's sheets, excluding this node's imported
				// ones, which are being rebuilt, and against every sheet in the working table.
				r2= TableManager.NPJTables.SymbolSheet.Select("("+
					SymbolSheetColumn.NodeID +" = "+ np.NodeID.ToString()+" AND "+
					SymbolSheetColumn.MadeFrom+" = "+ ((byte)0).ToString()+") OR "+
					SymbolSheetColumn.NodeID+" <> "+ np.NodeID.ToString());
			}
			else
			{
				// 未登録工程の場合の処理
				r2 = TableManager.NPJTables.SymbolSheet.Select();
			}
			// r3 holds every sheet in the working table, including the sheets added by this
			// import. A name a sheet has just taken is therefore not given to the next one.
			r3 = SymbolSheet.Select(); //+更新前・・・頭を登録しているだけでインクリメントしていない
			
			//// 同じ名前が無くなるまで名前を変更
			do
			{	// 重複シンボルシート名がある場合のみ名称が通常と異なる
				// 1部目
				bChangeNameFlg = false;
				// The first try uses the plain name. Later tries append "_2", "_3" and so on until
				// neither row set contains the name.
				if (iCount == 1) 
				{
					sSymbolName = s;
				}
				// 2～
				else
				{
					sSymbolName = s + "_" + iCount.ToString();
				}
				if(r2 != null)
				{
					foreach(DataRow dr2 in r2)
					{
						ss.Row = dr2;
						if (ss.SymbolSheetName == sSymbolName)
						{
							bChangeNameFlg = true;
							break;
						}
					}
				}
				foreach(DataRow dr in r3)
				{
					ss.Row = dr;
					if (ss.SymbolSheetName == sSymbolName)
					{
						bChangeNameFlg = true;
						break;
					}
				}
				iCount = iCount + 1;
			}while(bChangeNameFlg);
			return (sSymbolName);
		}



		/// <summary>
		/// Import情報のうち、システムデバイス情報をインポートする
		/// ドライバ指定文字以下
		/// </summary>
		/// <param name="iNodeID"></param>
		/// <param name="sNodeName"></param>
		/// <param name="NormalSymData"></param>
		/// <param name="SymbolSheet"></param>
		/// <param name="Symbol"></param>
		/// <returns></returns>
		private int SetInternalSymbolData(int iNodeID,string sNodeName,CSymData[] NormalSymData,
			DataTable SymbolSheet,DataTable Symbol,DataTable UsedID,ref int iCount,ref int iNumOfSheet)
		{
			// 141 is the marker the import methods test against SYMBOLSHEET_REGIST_MAX to show the
			// sheet-limit notice. When the limit has already been reached, nothing is written and
			// 0 is returned.
			if (iNumOfSheet >= APSTDef.SYMBOLSHEET_REGIST_MAX)
			{
				iNumOfSheet = 141;
				return (0);
			}
			T_Symbol   s=new T_Symbol();
			string sSym = "";
			int iImportDropSymbol = 0;	// 取り込み拒否したシンボルの数

			T_SymbolSheet normalSS = new T_SymbolSheet();
			T_SymbolSheet npSS = new T_SymbolSheet();
			DataRow[] normalRows = null;
			DataRow[] npRows = null;
			// シート内のシンボル数
			int npSymbolCount = 0;
			int symbolCount = 0;
			// 最終行番号
			int npSymbolSheetEnd = 0;
			int symbolSheetEnd = 0;
			// Only entries with machine ID -1 are written here. Bit symbols (m_wAppKind 1) and all
			// others fill separate sheets, each with its own count and next-line number.
			for (int i = 0; i < NormalSymData.Length; i++)
			{
				// 同条件のシンボルシートに書き込み
				if (NormalSymData[i].m_iMachineID == -1)
				{
					// ポジション名先頭の禁止文字を削除
					sSym = ChangeProhibitionFromPermission(NormalSymData[i].m_uniSymbolName);
					if (sSym == "")
					{
						// シンボル文字数０のシンボルは数にいれない
						iImportDropSymbol++;
						continue;
					}
					int tmpid = -1;
					// ビット系
					if (NormalSymData[i].m_Property.m_wAppKind == 1)
					{
						// 新規シートを作る(１シート最大1500シンボルまで)
						if (npSS.Row == null || npSymbolCount >= T_SymbolSheet.MAX_SYMBOLITEM_COUNT)
						{
							if (SetSymbolSheet(ref npSS,iNodeID,-1,SymbolSheet,Symbol,
								UsedID,sNodeName,sNodeName,"_BIT",ref iNumOfSheet,out npRows)
								== false)
							{
								// When no sheet can be made, the loop stops. The remaining symbols
								// are neither written nor added to the returned drop count.
								return (iImportDropSymbol);
							}
							npSymbolCount = 0;
							npSymbolSheetEnd = START_NUMBER_IN_SHEET;
						}
						tmpid = npSS.SymbolSheetID;

						npSymbolCount++;
						iCount = iCount + 1;
						s.AddNewRecord(tmpid,Symbol,UsedID,npSymbolSheetEnd);
						npSymbolSheetEnd++;
						// Column 3 of the sheet's End row holds the next free line. It has to be
						// advanced after every symbol, or the next one overwrites the same line.
						npRows[0][3] = npSymbolSheetEnd;
						s.Property = (short)SymbolAppKind.Bit;
					}
						// ビット系以外
					else
					{
						// 新規シートを作る(１シート最大1500シンボルまで)
						if (normalSS.Row == null || symbolCount >= T_SymbolSheet.MAX_SYMBOLITEM_COUNT)
						{
							if (SetSymbolSheet(ref normalSS,iNodeID,-1,SymbolSheet,Symbol,
								UsedID,sNodeName,sNodeName,"_WORD",ref iNumOfSheet,out normalRows)
								== false)
							{
								return (iImportDropSymbol);
							}
							symbolCount = 0;
							symbolSheetEnd = START_NUMBER_IN_SHEET;
						}
						tmpid = normalSS.SymbolSheetID;

						symbolCount++;
						iCount = iCount + 1;

						s.AddNewRecord(tmpid,Symbol,UsedID,symbolSheetEnd);
						symbolSheetEnd++;
						normalRows[0][3] = symbolSheetEnd;
						s.Property = (short)SymbolAppKind.Word;
					}
					s.Attribute =  (int)SymbolPropertyInfo.Device;
					s.SymbolName = sSym;
					s.Device     = NormalSymData[i].m_uniDevName;
					// The fields below are set through s after AddNewRecord, so they apply to the
					// record just added on this pass.
					s.DeviceCountEnd = "0";
				}
			}
			return (iImportDropSymbol);
		}
		/// <summary>
		/// Import情報のうち、登録済みの機種と一致した機種のみをインポートする
		/// </summary>
		/// <param name="iNodeID"></param>
		/// <param name="sNodeName"></param>
		/// <param name="sPLCName"></param>
		/// <param name="iRegistMachineID"></param>
		/// <param name="iImportMachineID"></param>
		/// <param name="NormalSymData"></param>
		/// <param name="SymbolSheet"></param>
		/// <param name="Symbol"></param>
		/// <returns></returns>
		private int SetNormalSymbolData(int iNodeID,string sNodeName,string sPLCName,
			int iRegistMachineID,int iImportMachineID,CSymData[] NormalSymData,
			DataTable SymbolSheet,DataTable Symbol,DataTable UsedID,ref int iCount,ref int iNumOfSheet)
		{
			// Same structure as SetInternalSymbolData, but symbols are filtered by
			// iImportMachineID. The sheets are tied to iRegistMachineID and named from sPLCName.
			if (iNumOfSheet >= APSTDef.SYMBOLSHEET_REGIST_MAX)
			{
				iNumOfSheet = 141;
				return (0);
			}
			T_Symbol   s=new T_Symbol();
			string sSym = "";
			int iImportDropSymbol = 0;	// 取り込み拒否したシンボルの数

			T_SymbolSheet normalSS = new T_SymbolSheet();
			T_SymbolSheet npSS = new T_SymbolSheet();
			DataRow[] normalRows = null;
			DataRow[] npRows = null;
			// シート内のシンボル数
			int npSymbolCount = 0;
			int symbolCount = 0;
			// 最終行番号
			int npSymbolSheetEnd = 0;
			int symbolSheetEnd = 0;


			// BIT系統
			for (int i = 0; i < NormalSymData.Length; i++)
			{
				// Symbols of other machines are skipped silently and are not counted as dropped.
				if (NormalSymData[i].m_iMachineID == iImportMachineID)
				{
					// ポジション名先頭の禁止文字を削除
					sSym = ChangeProhibitionFromPermission(NormalSymData[i].m_uniSymbolName);
					if (sSym == "")
					{
						// シンボル文字数０のシンボルは数にいれない
						iImportDropSymbol++;
						continue;
					}
					int tmpid = -1;
					// ビット系
					if (NormalSymData[i].m_Property.m_wAppKind == 1)
					{
						// 新規シートを作る(１シート最大1500シンボルまで)
						if (npSS.Row == null || npSymbolCount >= T_SymbolSheet.MAX_SYMBOLITEM_COUNT)
						{
							// The sheet name is built from the PLC name plus "_BIT", with a "_n"
							// counter added if that name is taken.
							if (SetSymbolSheet(ref npSS,iNodeID,iRegistMachineID,SymbolSheet,Symbol,
								UsedID,sNodeName,sPLCName,"_BIT",ref iNumOfSheet,out npRows)
								== false)
							{
								return (iImportDropSymbol);
							}
							npSymbolCount = 0;
							npSymbolSheetEnd = START_NUMBER_IN_SHEET;
						}
						tmpid = npSS.SymbolSheetID;

						npSymbolCount++;
						iCount = iCount + 1;
						s.AddNewRecord(tmpid,Symbol,UsedID,npSymbolSheetEnd);
						npSymbolSheetEnd++;
						npRows[0][3] = npSymbolSheetEnd;
					    s.Property = (short)SymbolAppKind.Bit;
					}
					// ビット系以外
					else
					{
						// 新規シートを作る(１シート最大1500シンボルまで)
						if (normalSS.Row == null || symbolCount >= T_SymbolSheet.MAX_SYMBOLITEM_COUNT)
						{
							if (SetSymbolSheet(ref normalSS,iNodeID,iRegistMachineID,SymbolSheet,Symbol,
								UsedID,sNodeName,sPLCName,"_WORD",ref iNumOfSheet,out normalRows)
								== false)
							{
								return (iImportDropSymbol);
							}
							symbolCount = 0;
							symbolSheetEnd = START_NUMBER_IN_SHEET;
						}
						tmpid = normalSS.SymbolSheetID;

						symbolCount++;
						iCount = iCount + 1;

						s.AddNewRecord(tmpid,Symbol,UsedID,symbolSheetEnd);
						symbolSheetEnd++;
						normalRows[0][3] = symbolSheetEnd;
						s.Property = (short)SymbolAppKind.Word;
					}
					s.Attribute =  (int)SymbolPropertyInfo.Device;
					s.SymbolName = sSym;
					s.Device     = NormalSymData[i].m_uniDevName;
					s.DeviceCountEnd = "0";
				}
			}
			return (iImportDropSymbol);
		}

		/// <summary>
		/// Import情報のうち、登録済みの機種と一致した機種のみをインポートする
		/// </summary>
		/// <param name="iNodeID"></param>
		/// <param name="sNodeName"></param>
		/// <param name="sPLCName"></param>
		/// <param name="iRegistMachineID"></param>
		/// <param name="iImportMachineID"></param>
		/// <param name="GLCSymData"></param>
		/// <param name="SymbolSheet"></param>
		/// <param name="Symbol"></param>
		/// <returns></returns>
		private int SetGLCSymbolData(int iNodeID,string sNodeName,string sPLCName,int iRegistMachineID,int iImportMachineID,CSymData[] GLCSymData,
			DataTable SymbolSheet,DataTable Symbol,DataTable UsedID,ref int iCount,bool bSystem,NodeTypeNumberEx NodeType,ref int iNumOfSheet)
		{
			// The GLC writer keeps one current sheet (glc_ws), its End row, the next line number,
			// the open group's name ("" when none) and a flag telling whether a group is open.
			if (iNumOfSheet >= APSTDef.SYMBOLSHEET_REGIST_MAX)
			{
				iNumOfSheet = 141;
				return (0);
			}
			T_Symbol   s=new T_Symbol();
			string sSym = "";
			int iImportDropSymbol = 0;	// 取り込み拒否したシンボルの数

			T_SymbolSheet glc_ws = new T_SymbolSheet();
			DataRow[] glc_EndRows = null;
			int glc_symbolSheetEnd = 0;
			string glc_sGName = "";
			string glc_sMName = "";
			string glc_oldGroupName = "";
			int glc_symbolCount = 0;
			int glc_tmpid = 0;
			bool glc_bFlgGroup = false;

			foreach (CSymData glc in GLCSymData)
			{
				glc_sGName = "";
				glc_sMName = "";

				// シンボル情報が終了
				if (glc == null)
				{
					if (glc_oldGroupName != "")
					{
						s.AddNewRecord(glc_tmpid,Symbol,UsedID,glc_symbolSheetEnd);
						s.Attribute = (int)SymbolPropertyInfo.Group7E;
						s.Property = 0;
						s.DeviceCountEnd = "1";
						s.SymbolCount = 1;
						
						glc_symbolCount++;
						glc_oldGroupName = "";
						glc_symbolSheetEnd = glc_symbolSheetEnd + 1;
						glc_EndRows[0][3] = glc_symbolSheetEnd;
					}
				}
					// シンボル情報が続く場合
				else if(glc.m_iMachineID == iImportMachineID)
				{
					// STRUCT構文のメンバの場合
					if (ChangeProhibitionAndGroupSerch(glc.m_uniSymbolName,out glc_sGName,out glc_sMName))
					{
						if (glc_bFlgGroup)
						{
							// A different group name closes the previous group and clears the
							// flag. The new-group block below then writes this member as the first
							// member of the new group.
							if (glc_oldGroupName != glc_sGName)
							{
								// グループシンボルがかわったら終りの行を書き込む
								s.AddNewRecord(glc_tmpid,Symbol,UsedID,glc_symbolSheetEnd);
								s.Attribute = (int)SymbolPropertyInfo.Group7E;
								s.Property = 0;
								s.DeviceCountEnd = "1";
								s.SymbolCount = 1;

								glc_symbolSheetEnd = glc_symbolSheetEnd + 1;
								glc_EndRows[0][3] = glc_symbolSheetEnd;
								glc_bFlgGroup = false;
							}
							else
							{
								// 同一グループのメンバを書き込む
								s.AddNewRecord(glc_tmpid,Symbol,UsedID,glc_symbolSheetEnd);
								s.Attribute = (int) SymbolPropertyInfo.Device;
								s.SymbolName = glc_sMName;
								s.Device     = glc.m_uniDevName;
								s.Property   = (short)glc.m_Property.m_wAppKind;
								s.DeviceCountEnd = "1";

								glc_symbolSheetEnd = glc_symbolSheetEnd + 1;
								glc_EndRows[0][3] = glc_symbolSheetEnd;
								glc_symbolCount++;
								iCount = iCount + 1;
							}
						}
						
						// 新しいグループシンボルを開始する場合の手続き
						if (!glc_bFlgGroup)
						{
							bool bCompulsory = false;				// 強制インクリメントフラグ
							// A new group opens a fresh sheet once the current one passes 1480
							// symbols. This leaves room for its members under the 1500 limit.
							if(glc_symbolCount > 1480)
							{
								bCompulsory = true;
							}
							if (SetSystemGlcSymbolSheet(ref glc_ws, ref glc_symbolCount, iNodeID, iRegistMachineID,
								SymbolSheet, Symbol, UsedID, sNodeName, sPLCName, bSystem, bCompulsory, NodeType,
								ref iNumOfSheet, ref glc_symbolSheetEnd, ref glc_EndRows) == false)
							{
								return (iImportDropSymbol);
							}

							glc_tmpid = glc_ws.SymbolSheetID;
							
							// Only the group part passes through ChangeProhibitionFromPermission.
							// The member name is written as returned by
							// ChangeProhibitionAndGroupSerch.
							sSym = ChangeProhibitionFromPermission(glc_sGName);

							if (sSym == "")
							{
								// シンボル文字数０のシンボルは数にいれない
								iImportDropSymbol++;
								continue;
							}

							// Each new group writes two rows: the Group header with its fill
							// colour and SymbolCount 0, then the first member with DeviceCountEnd
							// "1".
							s.AddNewRecord(glc_tmpid,Symbol,UsedID,glc_symbolSheetEnd);
							s.Attribute = (int) SymbolPropertyInfo.Group;
							s.SymbolName = sSym;
							s.Property = 0;
							s.DeviceCountEnd = "0";
							s.SymbolCount = 0;
							s.DisplayColor = Color.FromArgb(unchecked((int)0xFFC0FFFF));							
							
							glc_symbolSheetEnd = glc_symbolSheetEnd + 1;
							glc_EndRows[0][3] = glc_symbolSheetEnd;
							glc_symbolCount++;

							s.AddNewRecord(glc_tmpid,Symbol,UsedID,glc_symbolSheetEnd);
							s.Attribute = (int) SymbolPropertyInfo.Device;
							s.SymbolName = glc_sMName;
							s.Device     = glc.m_uniDevName;
							s.Property   = (short)glc.m_Property.m_wAppKind;
							s.DeviceCountEnd = "1";

							glc_symbolSheetEnd = glc_symbolSheetEnd + 1;
							glc_EndRows[0][3] = glc_symbolSheetEnd;
							glc_symbolCount++;
							iCount = iCount + 1;
							glc_bFlgGroup = true;
						}
						glc_oldGroupName = glc_sGName;
					}
					// STRUCT構文を利用しない単独シンボルの場合
					else
					{
						// A symbol without a dot ends any open group. A Group7E row is written
						// before the single symbol when a group name is still held.
						glc_bFlgGroup =false;
						if(glc_oldGroupName != "")
						{
							// 前のグループを閉じる
							s.AddNewRecord(glc_tmpid,Symbol,UsedID,glc_symbolSheetEnd);
							s.Attribute = (int)SymbolPropertyInfo.Group7E;
							s.Property = 0;
							s.DeviceCountEnd = "1";	
							s.SymbolCount = 1;
							
							glc_symbolSheetEnd = glc_symbolSheetEnd + 1;
							glc_EndRows[0][3] = glc_symbolSheetEnd;
						}

						sSym = ChangeProhibitionFromPermission(glc.m_uniSymbolName);
						if (sSym == "")
						{
							// シンボル文字数０のシンボルは数にいれない
							iImportDropSymbol++;
							continue;
						}

						// bCompulsory is false, so a single symbol opens a new sheet only when
						// none exists yet or the current one is full.
						if (SetSystemGlcSymbolSheet(ref glc_ws, ref glc_symbolCount, iNodeID, iRegistMachineID,
							SymbolSheet, Symbol, UsedID, sNodeName, sPLCName, bSystem, false, NodeType,
							ref iNumOfSheet, ref glc_symbolSheetEnd, ref glc_EndRows) == false)
						{
							return (iImportDropSymbol);
						}

						// 単独シンボル書き込み処理
						glc_tmpid = glc_ws.SymbolSheetID;

						s.AddNewRecord(glc_tmpid,Symbol,UsedID,glc_symbolSheetEnd);
						s.Attribute = (int) SymbolPropertyInfo.Device;
						s.SymbolName = sSym;
						s.Device     = glc.m_uniDevName;
						s.Property   = (short)glc.m_Property.m_wAppKind;
						
						glc_symbolSheetEnd = glc_symbolSheetEnd + 1;
						glc_EndRows[0][3] = glc_symbolSheetEnd;
						
						// 配列の処理
						if(glc.m_iArrayCount == 0)
						{
							s.DeviceCountEnd = "1";
						}
						else
						{
							int iDevicePoints = T_Symbol.GetDataTypeNumber((short)glc.m_Property.m_wAppKind);
							// 配列が一度に表示できる数以上ならば
							if(glc.m_iArrayCount > iDevicePoints)
							{
								// シンボルマクロ行に構造体数を書き込む
								s.DeviceCountEnd = iDevicePoints.ToString();
								// The number of rows is the count divided by the points per row,
								// rounded up. For example, 100 elements at 32 points give 3
								// remainder 4, so iMaxroop is 4: this row plus three more.
								int iMaxroop = glc.m_iArrayCount / iDevicePoints;
								if (glc.m_iArrayCount % iDevicePoints != 0)
								{
									iMaxroop++;
								}
					
								// -----------------------------------------------------
								// シンボルシートの二つ目以降の行にデバイス名を書き込む
								// -----------------------------------------------------
								//デバイス名を分割する
								string sDevName  = "";
								string sDevCode  = "";
								string sDevNum   = "";
								string sDevEnd   = "";
								// Only the result of SplitDevice is used here. A non-zero result
								// counts the symbol as dropped and skips the extra rows and the
								// counters below.
								if(UnManageDLLCaller.SplitDevice(">AGP",(byte)NodeType,glc_ws.MachineID,(short)glc.m_Property.m_wAppKind,glc.m_uniDevName,new PDrvConPoint(0,0,0),out sDevName,out sDevCode,out sDevNum,out sDevEnd) != 0)
								{
									iImportDropSymbol++;
									continue;
								}

								int iDiviceNumber = iDevicePoints;//20040322-ts
								
								string glc_sGName_tmp = glc.m_uniDevName;
								string glc_sMName_tmp ="";

								int iDevPointTemp =iDevicePoints;		// its more easy to debug

								// Each extra row counts toward the sheet limit before the rollover
								// check, so a long array can continue on a new sheet.
								for (int k = 1; k < iMaxroop; k++)
								{
									glc_symbolCount++;
									iCount = iCount + 1;

									if (SetSystemGlcSymbolSheet(ref glc_ws, ref glc_symbolCount, iNodeID, iRegistMachineID,
										SymbolSheet, Symbol, UsedID, sNodeName, sPLCName, bSystem, false, NodeType,
										ref iNumOfSheet, ref glc_symbolSheetEnd, ref glc_EndRows) == false)
									{
										return (iImportDropSymbol);
									}
									glc_tmpid = glc_ws.SymbolSheetID;

									// Each extra row's device comes from the previous row's
									// device, offset by the previous row's count.
									uint uiRet = UnManageDLLCaller.GetNextDevice(">AGP",(byte)NodeType,glc_ws.MachineID,(short)glc.m_Property.m_wAppKind,glc_sGName_tmp,iDiviceNumber,glc_ws.InternalModel,out glc_sMName_tmp);
									// When no next device is found, that row is dropped. The start
									// offset and the base device stay unchanged for the next pass.
									if(uiRet != 0)
									{
										iImportDropSymbol++;
									}
									else
									{
										// With 100 elements at 32 points, the extra rows are named
										// body_32_63, body_64_95 and body_96_99, with counts 32,
										// 32 and 4.
										string sDivSym = GetDivideSymbolName(sSym,iDevicePoints,iDevPointTemp,glc.m_iArrayCount,iNodeID,SymbolSheet,Symbol,ref iDiviceNumber);

										s.AddNewRecord(glc_tmpid,Symbol,UsedID,glc_symbolSheetEnd);
										s.Attribute = (int) SymbolPropertyInfo.Device;
										s.SymbolName = sDivSym;
										s.Device     = glc_sMName_tmp;
										s.Property   = (short) glc.m_Property.m_wAppKind;
										s.DeviceCountEnd = iDiviceNumber.ToString();

										glc_symbolSheetEnd = glc_symbolSheetEnd + 1;
										glc_EndRows[0][3] = glc_symbolSheetEnd;

										iDevPointTemp = iDevPointTemp + iDevicePoints;		
										glc_sGName_tmp = glc_sMName_tmp;
									}
								}
							}
							else
							{
								s.DeviceCountEnd = glc.m_iArrayCount.ToString();
							}
						}
						
						glc_symbolCount++;
						iCount = iCount + 1;
						glc_oldGroupName = "";
					}
				}
			}
			// 最後の行に終了を書き込む
			if (glc_oldGroupName != "")
			{
				s.AddNewRecord(glc_tmpid,Symbol,UsedID,glc_symbolSheetEnd);
				s.Attribute = (int)SymbolPropertyInfo.Group7E;
				s.Property = 0;
				s.DeviceCountEnd = "1";				
				s.SymbolCount = 1;
				
				glc_symbolSheetEnd = glc_symbolSheetEnd + 1;
				glc_EndRows[0][3] = glc_symbolSheetEnd;
			}
				
			return (iImportDropSymbol);
		}

		//-----------------------------------------------------------------
		//   シンボルシートに同じ名前があるかどうか検査
		//-----------------------------------------------------------------
		private bool IsSameSymbolName(string strSymbol,DataRow[] workrows,DataTable Symbol)
		{
			T_SymbolSheet ws = new T_SymbolSheet();
			string  sqlQuery= "";
			bool bIsSame = false;

			if (workrows.Length > 0)
			{
				// 検索式
				sqlQuery = SymbolColumn.Symbol + " = '" + strSymbol.Replace("'", "''") + "' AND (";

				// The filter ORs every sheet ID together. For example, sheets 4 and 9 give Symbol
				// = 'name' AND (SymbolSheetID = 4 OR SymbolSheetID = 9). An empty row set returns
				// false without a query.
				for (int i = 0; i < workrows.Length; i++)
				{
					ws.Row = workrows[i];
					sqlQuery = sqlQuery + SymbolColumn.SymbolSheetID + " = " + ws.SymbolSheetID.ToString();
					
					if (i != workrows.Length-1)
					{
						sqlQuery += " OR ";
					}
				}
				sqlQuery += ")";
				
				// 検索実行
				DataRow[] symrows = Symbol.Select(sqlQuery);
				if (symrows.Length > 0)
				{
					bIsSame = true;
				}
			}	
			return bIsSame;
		}
			
		//-----------------------------------------------------------------
		//   重複しないシンボル名のうち、分割タグをつけて名称変更する
		//-----------------------------------------------------------------
		private string GetDivideSymbolName(string strSymbol,int iDataMax,int iDataStart,
			int iLastData,int iNodeID,DataTable SymbolSheet,DataTable Symbol,ref int iDataCount)
		{
			string strNewName;
			string strSymbolBody;
				
			// シンボル名前半生成
			if (strSymbol.Length > iDivideSymbolNameLength)
			{
				strSymbolBody = strSymbol.Substring(0,iDivideSymbolNameLength);
			}
			else
			{
				strSymbolBody = strSymbol;
			}
				
			// 最後の行を超えないように終りの行を計算する
			int iEndOfData = iDataStart + iDataMax - 1;
			// The end index is clipped to the last array element, and iDataCount is set to the
			// number of elements this row actually covers.
			if (iLastData <= iEndOfData)
			{
				iEndOfData = iLastData - 1;
				iDataCount = iLastData - iDataStart;
			}
			else
			{
				iDataCount = iDataMax;
			}
				
			// 分割タグ生成
			string strDivTag = "_" + iDataStart.ToString() + "_" + iEndOfData.ToString();
				
			// 再シンボル生成
			strNewName = strSymbolBody + strDivTag;
				
			// 重複するシンボルがないか検査
			DataRow[] workrows = SymbolSheet.Select(SymbolSheetColumn.NodeID + " = " + iNodeID.ToString());
			// A node without sheets in the working table cannot collide, so the tagged name is
			// returned unchecked.
			if (workrows.Length == 0)
			{
				// 無かったらリターン
				return strNewName;
			}
				
			bool bIsSameNameFlg = true;
			int iNum = 1;
			while (bIsSameNameFlg)
			{
				// Each retry rebuilds the name from the body, so the suffixes go "_2", "_3" and so
				// on rather than piling up.
				iNum++; // ０件目は同じ名前があるので、１から
					
				if (IsSameSymbolName(strNewName,workrows,Symbol))
				{
					string tmpname = "_" + iNum.ToString();
					// The name body is shortened so the "_n" suffix fits within 22 characters in
					// front of the division tag.
					if (strSymbolBody.Length > iDivideSymbolNameLength - tmpname.Length)
					{
						strNewName = strSymbolBody.Substring(0,iDivideSymbolNameLength - tmpname.Length) + tmpname + strDivTag;
					}
					else
					{
						strNewName = strSymbolBody + "_" + iNum.ToString() + strDivTag;
					}
				}
				else
				{
					bIsSameNameFlg = false;
				}
			}
			return strNewName;
		}


		private bool  SetSymbolSheet(ref T_SymbolSheet ss, int iNodeID,int iRegistMachineID,
			DataTable SymbolSheet,DataTable Symbol,DataTable UsedID,string sNodeName,string sPLCName,
			string sSymbolType,ref int iNumOfSheet,out DataRow[] EndRows)
		{
			// When the limit has been reached, no sheet is added, EndRows is null and the 141
			// marker is set for the callers.
			if (iNumOfSheet >= APSTDef.SYMBOLSHEET_REGIST_MAX)
			{
				iNumOfSheet = 141;
				EndRows = null;
				return (false);
			}
			ss.AddNew(iNodeID,iRegistMachineID,SymbolSheet,Symbol,UsedID);
			// MadeFrom 1 marks the sheet as imported. The next import of this node selects
			// MadeFrom above 0 and deletes it.
			ss.MadeFrom =(int)1;//取り込みシンボルの時は１
			ss.SymbolSheetName = SetSymbolName(sNodeName ,sPLCName ,sSymbolType,SymbolSheet); 
				
			iNumOfSheet = iNumOfSheet + 1;	// シートは増える
			// The new sheet's End row is what the callers advance through column 3 as the next
			// free line. Without one, false is returned after the sheet has already been counted.
			EndRows = Symbol.Select(SymbolColumn.SymbolSheetID + " = " +
				ss.SymbolSheetID.ToString() + " AND " +
				SymbolColumn.Attribute + " = " + ((int)SymbolPropertyInfo.End).ToString());
			if (EndRows.Length < 1)
			{
				return (false);
			}
			return (true);
		}

		private bool SetSystemGlcSymbolSheet(ref T_SymbolSheet glc_ws ,ref int iSymbolCount, int iNodeID, int iRegistMachineID
			, DataTable SymbolSheet, DataTable Symbol, DataTable UsedID, string sNodeName, string sPLCName, bool bSystem, bool bCompulsory, NodeTypeNumberEx NodeType, ref int iNumOfSheet, ref int iSymbolSheetEnd, ref DataRow[] EndRows)
		{
			// 条件に関連なく進めばパス
			if (glc_ws.Row != null && iSymbolCount < T_SymbolSheet.MAX_SYMBOLITEM_COUNT && bCompulsory == false)
			{
				return true;
			}

			string strSymbolName;
			// The sheet suffix depends on the node type. GP uses "_GLC_SYS" or "_GLC" depending on
			// bSystem, GP3000 uses "_LOGIC", LT uses none, and any other type fails without
			// creating a sheet.
			switch (NodeType)
			{
				case NodeTypeNumberEx.EX_GP:		// P
					if (bSystem)
					{
						strSymbolName = "_GLC_SYS";
					}
					else
					{
						strSymbolName = "_GLC";
					}
					break;
				case NodeTypeNumberEx.EX_GP3000:	// P3000
					strSymbolName = "_LOGIC";
					break;
				case NodeTypeNumberEx.EX_LT:		// LT
					strSymbolName = "";
					break;
				default:
					strSymbolName = "";
					return false;
			}


			// シート数がMAXより大きいならば、シートを作らない(ワークスペースの見える限界は決まっているので)
			if (iNumOfSheet >= APSTDef.SYMBOLSHEET_REGIST_MAX)
			{
				iNumOfSheet = 141;
				return (false);
			}
			glc_ws.AddNew(iNodeID,iRegistMachineID,SymbolSheet,Symbol,UsedID);
			// MadeFrom 2 marks a GLC sheet. It is above 0, so the next import deletes it along
			// with the other imported sheets.
			glc_ws.MadeFrom =(int)2;//取り込みシンボルの時は２
			
			glc_ws.SymbolSheetName = SetSymbolName(sNodeName ,sPLCName ,strSymbolName,SymbolSheet);
			iSymbolCount = (int)0;
			iNumOfSheet = iNumOfSheet + 1;	// シートは増える
			EndRows = Symbol.Select(SymbolColumn.SymbolSheetID + " = " +
				glc_ws.SymbolSheetID.ToString() + " AND " +
				SymbolColumn.Attribute + " = " + ((int)SymbolPropertyInfo.End).ToString());
			if (EndRows.Length < 1)
			{
				return (false);
			}
			// シンボルシートの二つ目以降の行で開始
			iSymbolSheetEnd = START_NUMBER_IN_SHEET;

			return true;
		}





		//-----------------------------------------------------------------
		//    文字列中の禁止文字を_に置き換える
		//-----------------------------------------------------------------
		private string ChangeProhibitionFromPermission(string sOriginalName)
		{
			string sSymbolName = sOriginalName;
			
			//禁止文字を_に置き換え
			for (int i=0; i<StringOperator.ProhibitionChar.Length; i++)
			{
				// Each prohibited character is replaced one for one with '_', so the length never
				// changes. The result is empty only when the input was empty.
				sSymbolName = sSymbolName.Replace(StringOperator.ProhibitionChar[i],'_');
			}
			return sSymbolName;
		}

		//-----------------------------------------------------------------
		//   最後のピリオドによるグループ名とメンバ名の切り出し
		//-----------------------------------------------------------------
		private bool ChangeProhibitionAndGroupSerch(string sOriginalName,out string sGroupName,out string sMemberName)
		{
			sGroupName = "";
			sMemberName = "";

			// Splits at the last dot. For example, "a.b.c" gives group "a.b" and member "c". A
			// leading or trailing dot is not treated as a member.
			int iPos = sOriginalName.LastIndexOf('.');
			if (iPos == -1)
			{
				return (false);
			}
			sGroupName = sOriginalName.Substring(0,iPos);
			// The member part is everything after the last dot. For example, "a." gives an empty
			// member and "." gives both parts empty, and both return false.
			sMemberName = sOriginalName.Substring(iPos+1,sOriginalName.Length-1-iPos);
			if (sGroupName == "" || sMemberName == "")
			{
				return (false);
			}

			return (true);
		}
		//-----------------------------------------------------------------
		//    同じ名前のシンボルを捜査する
		//-----------------------------------------------------------------
		private string SameNameSymbolCheck(string sOriginalName,int iNodeID,DataTable SymbolSheet,DataTable Symbol)
		{

			string sSymbolName = "";
			bool bIsSameName = true;
			
			// カンマなどの変換済みのものでなければならない

			string sqlQuery= "";
			
			// 検索式
			sqlQuery = SymbolSheetColumn.NodeID + " = " + iNodeID.ToString();
			
			// 検索実行
			DataRow[] workrows = SymbolSheet.Select(sqlQuery);
			// A node with no sheets in the working table returns the name unchanged.
			if (workrows.Length == 0)
			{
				return (sOriginalName);
			}
			
			sSymbolName = sOriginalName;
			int iNum = 1;
			while (bIsSameName)
			{
				iNum++; // ０件目は同じ名前があるので、１から

				if (IsSameSymbolName(sSymbolName,workrows,Symbol))
				{
					//一連番以前の文字列切り出し
					if(sOriginalName.Length > iSymbolNameLength)
					{
						// The first retry yields a name ending in "_2". A name longer than 27
						// characters is cut to 27 before the counter is appended.
						sSymbolName = sOriginalName.Substring(0,iSymbolNameLength) + "_" + iNum.ToString();
					}else
					{
						sSymbolName = sOriginalName + "_" + iNum.ToString();
					}
				}
				else
				{
					bIsSameName = false;	
				}
			}
			return (sSymbolName);
		}

		//-----------------------------------------------------------------
		//    シンボルシートの登録数を割り出す
		//    SymbolSheetで特に難しいことをしていないので、
		//    Dataを直接取ってきて計算したけど・・・いいよね
		//-----------------------------------------------------------------
		private int GetNumberOfSymbolSheet(DataTable SymbolSheet,int iNodeID)
		{
			DataRow[] dr1;
			DataRow[] dr2;
			int iRet;
			
			// Counts this node's user-made sheets in both the project tables and the working
			// table.
			dr1 = TableManager.NPJTables.SymbolSheet.Select(SymbolSheetColumn.NodeID + " = " + iNodeID.ToString() +
				" AND " + SymbolSheetColumn.MadeFrom+" = " + 0.ToString());
			dr2 = SymbolSheet.Select(SymbolSheetColumn.NodeID + " = " + iNodeID.ToString() +
				" AND " + SymbolSheetColumn.MadeFrom+" = " + 0.ToString());
			// The sum is the starting sheet total that the fill routines compare with
			// SYMBOLSHEET_REGIST_MAX. Each user-made sheet leaves one less slot for imported ones.
			iRet = dr1.Length + dr2.Length;
			return (iRet);
		}
		//-----------------------------------------------------------------
		//    機種情報から機種概略を読みだす
		//-----------------------------------------------------------------
		private bool GetMachineInfo(int iNodeID,int iConnectNumber,int iModel,string sMachineInfo,out string osSummary,DataTable ConnectDriver,byte bNodeTypeEx,int iTagDataID)
		{
			bool bRet = false;

			T_ConnectDriver cd = new T_ConnectDriver();
			DataRow[] r;
			
			// The driver row is found by node ID and connection number, so the driver rows must be
			// written before PLC summaries are asked for.
			r = ConnectDriver.Select(ConnectDriverColumn.NodeID + " = " + iNodeID.ToString() +
				" AND " + ConnectDriverColumn.ConnectNumber + " = " + iConnectNumber);
			cd.Row = r[0];
			string sExtFile;
			sExtFile = cd.ExtFile;
			// A driver with PortType -1 gets an empty summary and a false result.
			if(cd.PortType != -1)
			{
				string sDriver = cd.ConnectInfo;
				string sMachine = sMachineInfo;
				// 改行コードを変換
				sDriver = sDriver.Replace("\\r\\n", "\r\n");
				sMachine = sMachine.Replace("\\r\\n", "\r\n");
				
				// 外部ファイルパスを追加で引数に追加 & 外部ファイルを使用している場合は外部ファイルから取得する
				bRet = MDC.MachineInfoToSummary(cd.ProtoclDriverDLLName,cd.PortType,sDriver,out iModel,sMachine,out osSummary,sExtFile,cd.ExtFileID,bNodeTypeEx,iTagDataID);
			}
			else
			{
				osSummary = "";
			}
			return (bRet);
		}
		//-----------------------------------------------------------------
		//    log更新日記載場所
		//    ファイル名　＋　日時を記載する
		//-----------------------------------------------------------------
		private string ImportDateUpdate(string sFileName,uint ans,int iDateOfFile,T_NodeProperty np,DialogResult dr)
		{
			// Builds the fixed-width import-date string that SplitImportDate reads back. It is two
			// 20-character stamps followed by a 10-character result of OK, ERROR or CANCEL.
			// Declining the re-import dialog (DialogResult.No) records CANCEL. It keeps the new
			// file time as the target stamp, so the same file version is not asked about again.
			string sImportFileStamp = "";
			string sTargetFileStamp = "";
			string sImportResult = "";

			// プロジェクトファイル（取込ファイル）の取得
			FileInfo fi = GetProjectFileInfo(sFileName,false);
			// プロジェクトファイル（取込ファイル）がない場合の場合は、SourceFileStampを空白にする
			if (fi == null)
			{
				// With no project file the two stamps are left blank and only the result is
				// recorded.
				sImportFileStamp = "                     ";
				sTargetFileStamp = "                     ";
				if (dr != DialogResult.No)
				{
					if (ans == 0)
					{
						sImportResult = "OK        ";
					}
					else
					{
						sImportResult = "ERROR     ";
					}
				} else
				{
					sImportResult = "CANCEL    ";
				}
				return (sImportFileStamp + sTargetFileStamp + sImportResult);
			}

			// The three outcomes are these. A successful import stamps both fields with the file's
			// write time and records OK. A failed import keeps the old import stamp and records
			// ERROR. A declined one keeps it too and records CANCEL.
			if (dr != DialogResult.No)
			{
				if (ans == 0)
				{
					// プロジェクトVer用
					sImportFileStamp = fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss ");
					// 変換用
					sTargetFileStamp = fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss ");
					sImportResult = "OK        ";
				}
				else
				{
					// ファイルが見つからない場合はエラー・
					if (fi.Exists == false)
					{
						//ファイルが存在しない場合
						if(np.ImportDate =="")
						{
							sImportFileStamp = "                     ";
							sTargetFileStamp = "                     ";
							sImportResult = "ERROR     ";
						}
						else
						{
							SplitImportDate(np.ImportDate,out sImportFileStamp, out sTargetFileStamp, out sImportResult);
							sImportResult = "ERROR     ";
						}
					}
					else 
					{
						// With no earlier import date, the import stamp stays blank and only the
						// target stamp and ERROR are filled.
						if (np.ImportDate == "")
						{
							sImportFileStamp = "                    ";
							sTargetFileStamp = fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss ");
							sImportResult = "ERROR     ";
						}
						else
						{
							// On a failed import the earlier import stamp is kept and only the
							// target stamp and the result are replaced, so the last successful
							// import time survives.
							SplitImportDate(np.ImportDate,out sImportFileStamp, out sTargetFileStamp, out sImportResult);
							sTargetFileStamp = fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss ");
							sImportResult = "ERROR     ";
						}
					}
				}
			}
			else
			{
				if (fi.Exists == false)
				{
					sImportFileStamp = "                    ";
					// 変換用
					sTargetFileStamp = fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss ");
					sImportResult = "CANCEL    ";
				}
				else
				{
					SplitImportDate(np.ImportDate,out sImportFileStamp, out sTargetFileStamp, out sImportResult);
					sTargetFileStamp = fi.LastWriteTime.ToString("yyyy-MM-dd HH:mm:ss ");
					sImportResult = "CANCEL    ";
				}
			}
			return (sImportFileStamp + sTargetFileStamp + sImportResult);
		}
		private void SplitImportDate(string sImportDate,out string sImportFileStamp, out string sTargetFileStamp, out string sImportResult)
		{
			// The outputs start empty, so callers get empty strings, never null, for any field the
			// input is too short to hold.
			sImportFileStamp = "";
			sTargetFileStamp = "";
			sImportResult = "";
			if (sImportDate != "")
			{
				// The stored import date is three fixed-width fields: the import-file stamp at
				// 0–19, the target-file stamp at 20–39 and the result from 40 on. A value of 40
				// characters or fewer yields an empty target stamp, so the comparison against the
				// file's write time reports a change.
				if (sImportDate.Length > 20)
				{
					sImportFileStamp = sImportDate.Substring(0,20);
				}
				if (sImportDate.Length > 40)
				{
					sTargetFileStamp = sImportDate.Substring(20,20);
				}
				if (sImportDate.Length > 41)
				{
					sImportResult = sImportDate.Substring(40);
				}
			}
		}

		/// <summary>
		/// 同じシリーズのPLCドライバであるかどうか
		/// </summary>
		/// <param name="cd"></param>
		/// <param name="drinfo"></param>
		/// <returns></returns>
		private bool CheckSamePLC(T_ConnectDriver cd, DriverInfo drinfo)
		{
			int iPos = 0;
			string strTemp ="";
			// The DLL name must match before any port check. The port rules mirror
			// ImportAGPSymbol's, except that serial matches only plain COM with the same number,
			// so USB port types never match here.
			if (cd.ProtoclDriverDLLName != drinfo.m_swDllName)
			{
				return false;
			}
			switch (drinfo.m_iPortType)
			{
				// COM
				case 0:
					if (cd.PortType == (int)PortTypeInfo.COM && cd.ComNo == (short)drinfo.m_iComNo)
					{
						return (true);
					}
					break;
					// ETHERNET
				case 1:
					iPos = drinfo.m_pswDriverInfo.IndexOf("lantype=");
					if (iPos >= 0 && drinfo.m_pswDriverInfo.Length > iPos+9)
					{
						strTemp = drinfo.m_pswDriverInfo.Substring(iPos+8,1);
						if (strTemp == "2")
						{
							if (cd.PortType == (int)PortTypeInfo.ETHERNET)
							{
								return (true);
							}
						}
						else
						{
							if (cd.PortType == (int)PortTypeInfo.ETHERNETOver)
							{
								return (true);
							}
						}
					}
						// lantypeないということは、マルチ以降
					else
					{
						if (cd.PortType == (int)PortTypeInfo.ETHERNETOver)
						{
							return (true);
						}
					}
					break;
					// MPI
				case 2:
					if (cd.PortType == (int)PortTypeInfo.MPI)
					{
						return (true);
					}
					break;
					// NETWORK
				case 3:
					if (cd.PortType == (int)PortTypeInfo.NETWORK)
					{
						return (true);
					}
					break;
			}
			return (false);
		}



		// データソート（クイックソート）
		private void qsort(CSymData[] data, int first, int last)
		{
			int i, j;
			CSymData x;

			// ピボット(=中央値)作成
			x = data[(first + last) / 2]; 
	
			// 中央値と先頭からの値、中央値と最後からの値をそれぞれ比較し大小位置の整合を行っていく
			for (i = first, j = last; ; i++, j--)
			{
				// 現在位置の値が中央値より小さい間は先へ進む
				while ((string.Compare(data[i].m_uniSymbolName, x.m_uniSymbolName) < 0))
				{
					i++;
				}
				// 現在位置の値が中央値より大きい間は前へ戻る
				while ((string.Compare(x.m_uniSymbolName ,data[j].m_uniSymbolName) < 0))
				{
					j--;
				}
				// The scans stop when the indexes meet or cross. Each side of the split is then
				// sorted recursively, and ranges of one element end the recursion.
				if (i >= j)
				{
					break;
				}

				// 両者の値の交換
				CSymData z = data[i];
				data[i] = data[j];
				data[j] = z;
			}
			// ここから再帰処理：先頭側のソート
			if (first < i - 1)
			{
				qsort (data, first, i -	1);
			}
			
			// ここから再帰処理：最後側のソート
			if (j + 1 < last)
			{
				qsort (data, j + 1, last);
			}
		}
		// 非公開変数　ここから------------------------------------------------
		private ArrayList   m_aPRW = new ArrayList();
		// Lw
		private APSTLw.Lw lw = new Lw("PrwImportManager");

		#region PrwImportEventArgsForEvent
		// イベントのデータ
		public class PrwImportEventArgs : EventArgs
		{
			/// <summary>
			/// Node to import. prw_Changed sets only this field before raising GoPrwFileChanged.
			/// </summary>
			public int	   m_iNodeID;
			public string  m_sFileName;
			public DataRow Row;
			public PrwImportEventArgs()
			{
				m_iNodeID = 0;
				m_sFileName = "";
				Row = null;
			}
		}
		#endregion

	}
}
