/*
 * Wraps an NPJDb.INPJ project object obtained from NPJFactory, exposing its named DataTables as
 * properties. It passes the INPJ members, such as undo and redo, pack marks and edit state,
 * straight through to that object. The constructor must obtain the wrapped object, and the
 * delegating members use it afterwards. Close releases it through the factory and nulls the field.
 * Save and SaveAs first bring the stored NPX version to the one the factory reports as
 * appropriate, asking the user before raising it in some cases, and return an integer status.
 */
using System;
using System.Windows.Forms;
using System.Data;

using NPJDb;
using APSTLw;
using NPJDb.Exceptions;
using NPJDb.Table;
using APSTEnv;

namespace ObsaTia.Class
{
	public class V5ConcreateProjectData : ProjectData, NPJDb.INPJ
	{
		/// <summary>
		/// Raised from the wrapped object's BuildNumberChanged through UpBuildNumberChanged,
		/// keeping the original sender.
		/// </summary>
		public event System.EventHandler BuildNumberChanged = null;

		private NPJDb.INPJ m_inpj;

		private APSTLw.Lw lw = new Lw("V5ConcreateProjectData");

		private void UpBuildNumberChanged(object sender, System.EventArgs e)
		{
			if (BuildNumberChanged != null) BuildNumberChanged(sender, e);
		}

		bool	m_NPXDiffTranserModeInitFlag = false;
		public bool NPXDiffTranserModeInitFlag{
			get{return m_NPXDiffTranserModeInitFlag;}
			set{m_NPXDiffTranserModeInitFlag = value;}
		}
		#region Constructor
		/// <summary>
		/// 新規Projectの作成を行います
		/// </summary>
		/// <param name="file_path"></param>
		/// <param name="openingMessageForm"></param>
		/// <param name="compati_info_exception"></param>
		public V5ConcreateProjectData(string file_path, System.Windows.Forms.Form openingMessageForm, 
			ref NPJDBImCompatibilityException compati_info_exception)
		{
			try
			{
				m_inpj = NPJFactory.GetNPJ(file_path, openingMessageForm);
			}
			catch(NPJDBImCompatibilityException e)
			{
				// A compatibility problem that did not abort loading falls back to the factory's
				// current project and hands the exception back through the ref parameter, so the
				// caller must check that parameter after construction. An aborted load is
				// rethrown, and no object is built.
				if(e.LoadAborted == false)
				{
					m_inpj = NPJFactory.NowNPJ();
					compati_info_exception = e;
				}
				else
				{
					throw e;
				}
			}
			// Subscribed after either path, so build-number changes from whichever object was
			// obtained reach this class's event.
			m_inpj.BuildNumberChanged += new EventHandler(this.UpBuildNumberChanged);
		}
		#endregion

		#region Property etc..

		/// <summary>
		/// Each table property looks up its table by name in the wrapped collection on every
		/// access.
		/// </summary>
		public DataTable NodeProperty
		{
			get{ return m_inpj.Tables["NodeProperty"]; }
		}
		public DataTable ConnectDriver
		{
			get{ return m_inpj.Tables["ConnectDriver"]; }
		}		
		public DataTable ConnectPLC
		{
			get{ return m_inpj.Tables["ConnectPLC"]; }
		}

		public DataTable Symbol 
		{
			get{ return m_inpj.Tables["Symbol"]; }
		}		
		public DataTable SymbolSheet
		{
			get{ return m_inpj.Tables["SymbolSheet"]; }
		}

		public DataTable GlobalDefinition 
		{
			get{ return m_inpj.Tables["GlobalDefinition"]; }
		}		
		public DataTable Trigger 
		{
			get{ return m_inpj.Tables["Trigger"]; }
		}

		public DataTable OrderList 
		{
			get{ return m_inpj.Tables["OrderList"]; }
		}
		public DataTable CommandList 
		{
			get{ return m_inpj.Tables["CommandList"]; }
		}
		public DataTable ActionList 
		{
			get{ return m_inpj.Tables["ActionList"]; }
		}
		public DataTable DeviceCashe 
		{
			get{ return m_inpj.Tables["DeviceCashe"]; }
		}		
		public DataTable DeviceCasheRecord 
		{
			get{ return m_inpj.Tables["DeviceCasheRecord"]; }
		}

		public DataTable ProjectCommon 
		{
			get{ return m_inpj.Tables["ProjectCommon"]; }
		}		
		public DataTable ProjectCommonComunication 
		{
			get{ return m_inpj.Tables["ProjectCommonComunication"]; }
		}		
		public DataTable VersionInfo 
		{
			get{ return m_inpj.Tables["VersionInfo"]; }
		}
		public DataTable RelationDocument
		{
			get{ return m_inpj.Tables["RelationDocument"]; }
		}
		public DataTable NpjLog
		{
			get{ return m_inpj.Tables["NpjLog"]; }
		}

		//v92s NPJ上でのHaneusIF２Editor対応
		public DataTable UsedIDTable
		{
			get{return m_inpj.Tables["UsedIDTable"];}
		}
		//v92s
		public DataTable ActionListTable
		{
			// Unlike the properties above, these three return a new empty table on each get rather
			// than a table held by the project.
			get{ return new DataTable("ActionListTable"); }
		}		
		public DataTable Maker 
		{
			get{ return new DataTable("Maker"); }
		}		
		public DataTable PLCType 
		{
			get{ return new DataTable("PLCType"); }
		}
		#endregion

		#region INPJ メンバ
		public INPJ_DataTable this[int index]
		{
			get
			{
				return m_inpj[index];
			}
		}

		public DataTableCollection Tables
		{
			get
			{
				return m_inpj.Tables;
			}
		}

		public INPJ_DataTable this[string table_name]
		{
			get
			{
				return m_inpj[table_name];
			}
		}

		public INPJ_DataTable GetDataTable(string table_name)
		{
			return m_inpj.GetDataTable(table_name);
		}

		public void UndoUntilMark(string mark_name)
		{
			m_inpj.UndoUntilMark(mark_name);
		}

		public void Undo()
		{
			m_inpj.Undo();
		}

		public void Undo(bool bRedoStack)
		{
			m_inpj.Undo(bRedoStack);
		}

		public void Redo()
		{
			m_inpj.Redo();
		}

		public void PackStartMark(string mark_name)
		{
			m_inpj.PackStartMark(mark_name);
		}

		public void PackStart()
		{
			m_inpj.PackStart();
		}

		public bool PackEnd()
		{
			return m_inpj.PackEnd();
		}

		public void PackClear()
		{
			m_inpj.PackClear();
		}

		public bool CanUndo()
		{
			return m_inpj.CanUndo();
		}

		public bool CanRedo()
		{
			return m_inpj.CanRedo();
		}

		/// <summary>
		/// After Close, Save and SaveAs return -1 and NewNPJ does nothing. The other delegating
		/// members dereference the null field without a check.
		/// </summary>
		public void Close()
		{
			if (m_inpj != null)
			{
				NPJFactory.Close();
				m_inpj = null;
			}
		}

		/// <summary>
		/// Returns the factory's save status cast to int, 3 when the user declines the version
		/// prompt, or -1 when the project is closed.
		/// </summary>
		public int Save()
		{
			bool	result = true;
			int		save_result;
			if (m_inpj != null)
			{
				result = MakeNPXConfirmedAppropriateVersion();
				if (result)
				{
					save_result = (int)NPJFactory.Save(this.m_inpj);
				}
				else
				{
					save_result = 3;
				}
				return save_result;
			}
			else
			{
				return -1;
			}
		}

		public int SaveAs(string file_path)
		{
			bool	result = true;
			int		save_as_result;
			if (m_inpj != null) 
			{
				result = MakeNPXConfirmedAppropriateVersion();
				if (result)
				{
					save_as_result = (int)NPJFactory.SaveAs(file_path,this.m_inpj);
				}
				else
				{
					save_as_result = 3;
				}
				return save_as_result;
			}
			else
			{
				return -1;
			}
		}

		/// <summary>
		/// Returns false only when the user answers No to a prompt. By then the purge and
		/// AcceptChanges below have already run, and the stored version is left unchanged.
		/// </summary>
		private bool MakeNPXConfirmedAppropriateVersion()
		{
			// Requires the wrapped object to be an NPJ_API; otherwise this cast throws
			// InvalidCastException.
			NPJ_API	npj = (NPJDb.NPJ_API) this.m_inpj;

			// 未確定情報をパージ＆確定する
			npj.PackClear();
			npj.AcceptChanges();

			// 保存する前に NPX としてあるべきバージョンを調べる
			NPXVersion.Number	now_ver = NPJFactory.GetNPXVersion(npj);	// 今のバージョン
			NPXVersion.Number	useFunc;
			// useFunc receives a version value from the factory that selects which prompt, if any,
			// is shown below.
			NPXVersion.Number	savever = NPJFactory.GetNPXOfAppropriateVersion(npj,out useFunc);	// あるべきバージョン

			// 適切なバージョンでなければ適切なバージョンにする
			if ( now_ver != savever )
			{
				// あるべきバージョンが今のバージョンより高い場合はメッセージを出す
				if ( now_ver < savever )
				{
					// メッセージ付きであるべきバージョンに上げるかを確認する
					switch (useFunc)
					{
						case(NPXVersion.Number.NPX_VER21):
							// For VER21 the prompt appears only when the current version is below
							// VER21. For VER25 it appears whenever the target is higher than the
							// current version.
							if( now_ver < NPXVersion.Number.NPX_VER21 )
								if (!MessageManager.YesNoMessage(MMK.PROSTUDIO,SMK.NPJDB_NPJFactory_MakeNPXConfirmedAppropriateVersion,APSTDefine.ProStudioVerNumber,"1.22.000","1.22.000")) return false;
							break;
						case(NPXVersion.Number.NPX_VER25):
							if (!MessageManager.YesNoMessage(MMK.PROSTUDIO,SMK.NPJDB_NPJFactory_NPXAndRuntimeVersionUpWhenUseTag,APSTDefine.ProStudioVerNumber,"1.31.000","1.31.000")) return false;
							break;
						// Other values raise the version without asking. When the target is lower
						// than the current version, no prompt is shown, and
						// SetNPXVersionAndCompatibilityTable still sets the version to the target.
						default:
							break;
					}
				}
				// 不適切な機能が使用されているか、あるべきバージョンに上げる
				NPJFactory.SetNPXVersionAndCompatibilityTable(npj, savever);
			}
			return true;
		}

		public void SelfOpStart()
		{
			m_inpj.SelfOpStart();
		}

		public void SelfOpEnd()
		{
			m_inpj.SelfOpEnd();
		}

		public bool IsEdit()
		{
			return m_inpj.IsEdit();
		}

		public void SaveOp()
		{
			m_inpj.SaveOp();
		}

		public string OpenFileName()
		{
			return NPJFactory.OpenFileName();
		}

		public string OpenFilePath()
		{
			return NPJFactory.OpenFilePath();
		}

		public void NewNPJ()
		{
			if (m_inpj != null)
			{
				m_inpj.NewNPJ();
			}
		}


		#endregion


	} //* -- クラスの終わり -- *//

}
