/*
 * Hosts the station editing screen: a menu box of nodes, a property editor for the chosen node,
 * and an HTML message shown when no node is chosen. Selection changes go through
 * SetCurrentStationID, which a ReqestSemaphore guards so that a nested call made while the
 * children update is dropped. Adding and deleting nodes work on the NPJ tables and then raise
 * ChangedStation or DeletedStation for outside listeners. Copy, cut and paste go to whichever
 * child has focus, while undo and redo go to the table history. A second property editor, created
 * in code, runs automatic PRW imports, gated by flags and by a bit mask of open edits.
 */
namespace DradeVia.Station
{
	using System;
	using System.IO;
	using System.ComponentModel;
	using NPJDb;
	using NPJDb.UnManaged;
	using System.Drawing;
	using System.Data;
	using System.Windows.Forms;
	using ObsaTia.Interface;
	using ObsaTia.Class;
	using APSTEnv;
	using ObsaTia.Controls;
	using ObsaTia.Data;


	public class StationMain : UserControl, IEditOperate
	{
		public event EventHandler ExecFindNode;
		public event StationEventHandler ChangedStation;
		public event EventHandler DeletedStation;
		public event EventHandler UndoStation;
		/// <summary>
		/// Taken by SetCurrentStationID for the length of one selection change, so a re-entrant
		/// call during that change returns without doing anything.
		/// </summary>
		private ReqestSemaphore m_ChangeCurStationID = new ReqestSemaphore();
		
		/// <summary>
		/// Set to the latest constructed instance in InitializeControls and returned by theStation.
		/// </summary>
		private static StationMain m_objStationMain;
		private int	m_CurrentStationID;
		private	bool	m_bAutoImport;
		private	bool	m_bReserveAutoImport;
		/// <summary>
		/// Bit mask that NodeEditOn and NodeEditOff change with the int passed as sender; any
		/// nonzero value blocks undo, redo and automatic import.
		/// </summary>
		private	int		m_iAutoImportBlock;

		private MenuBox ucMenuBox;
		private System.Windows.Forms.Splitter splitter1;
		private StationProperty ucStationProperty;
		private System.Windows.Forms.ToolTip tt;
		private System.ComponentModel.IContainer components;
		private ObsaTia.Controls.DsplayHtml ucStationMessage;
		private StationProperty ucStationProperty2;

		public StationMain()
		{
			InitializeComponent();
			InitializeString();
			// Must follow InitializeComponent, because it wires up the child controls that
			// InitializeComponent creates.
			InitializeControls();
			InitializeToolTip();
		}

		/// <summary>
		/// アプリケーションで使用されているリソースを後始末します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(StationMain));
            this.ucMenuBox = new DradeVia.Station.MenuBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.ucStationProperty = new DradeVia.Station.StationProperty();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.ucStationMessage = new ObsaTia.Controls.DsplayHtml();
            this.SuspendLayout();
            // 
            // ucMenuBox
            // 
            this.ucMenuBox.AccessibleDescription = resources.GetString("ucMenuBox.AccessibleDescription");
            this.ucMenuBox.AccessibleName = resources.GetString("ucMenuBox.AccessibleName");
            this.ucMenuBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucMenuBox.Anchor")));
            this.ucMenuBox.AutoScroll = ((bool)(resources.GetObject("ucMenuBox.AutoScroll")));
            this.ucMenuBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucMenuBox.AutoScrollMargin")));
            this.ucMenuBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucMenuBox.AutoScrollMinSize")));
            this.ucMenuBox.BackColor = System.Drawing.Color.Silver;
            this.ucMenuBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucMenuBox.BackgroundImage")));
            this.ucMenuBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucMenuBox.Dock")));
            this.ucMenuBox.Enabled = ((bool)(resources.GetObject("ucMenuBox.Enabled")));
            this.ucMenuBox.Font = ((System.Drawing.Font)(resources.GetObject("ucMenuBox.Font")));
            this.ucMenuBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucMenuBox.ImeMode")));
            this.ucMenuBox.Location = ((System.Drawing.Point)(resources.GetObject("ucMenuBox.Location")));
            this.ucMenuBox.Name = "ucMenuBox";
            this.ucMenuBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucMenuBox.RightToLeft")));
            this.ucMenuBox.Size = ((System.Drawing.Size)(resources.GetObject("ucMenuBox.Size")));
            this.ucMenuBox.TabIndex = ((int)(resources.GetObject("ucMenuBox.TabIndex")));
            this.tt.SetToolTip(this.ucMenuBox, resources.GetString("ucMenuBox.ToolTip"));
            this.ucMenuBox.ToolTipActive = true;
            this.ucMenuBox.Visible = ((bool)(resources.GetObject("ucMenuBox.Visible")));
            this.ucMenuBox.PastNode += new System.EventHandler(this.ucMenuBox_PastNode);
            this.ucMenuBox.ExecFindNode += new System.EventHandler(this.btnStationSearch_Click);
            // 
            // splitter1
            // 
            this.splitter1.AccessibleDescription = resources.GetString("splitter1.AccessibleDescription");
            this.splitter1.AccessibleName = resources.GetString("splitter1.AccessibleName");
            this.splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
            this.splitter1.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
            this.splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
            this.splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
            this.splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
            this.splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
            this.splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
            this.splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
            this.splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
            this.splitter1.Name = "splitter1";
            this.splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
            this.splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
            this.splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
            this.splitter1.TabStop = false;
            this.tt.SetToolTip(this.splitter1, resources.GetString("splitter1.ToolTip"));
            this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
            // 
            // ucStationProperty
            // 
            this.ucStationProperty.AccessibleDescription = resources.GetString("ucStationProperty.AccessibleDescription");
            this.ucStationProperty.AccessibleName = resources.GetString("ucStationProperty.AccessibleName");
            this.ucStationProperty.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucStationProperty.Anchor")));
            this.ucStationProperty.AutoScroll = ((bool)(resources.GetObject("ucStationProperty.AutoScroll")));
            this.ucStationProperty.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucStationProperty.AutoScrollMargin")));
            this.ucStationProperty.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucStationProperty.AutoScrollMinSize")));
            this.ucStationProperty.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucStationProperty.BackgroundImage")));
            this.ucStationProperty.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucStationProperty.Dock")));
            this.ucStationProperty.Enabled = ((bool)(resources.GetObject("ucStationProperty.Enabled")));
            this.ucStationProperty.Font = ((System.Drawing.Font)(resources.GetObject("ucStationProperty.Font")));
            this.ucStationProperty.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucStationProperty.ImeMode")));
            this.ucStationProperty.Location = ((System.Drawing.Point)(resources.GetObject("ucStationProperty.Location")));
            this.ucStationProperty.Name = "ucStationProperty";
            this.ucStationProperty.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucStationProperty.RightToLeft")));
            this.ucStationProperty.Size = ((System.Drawing.Size)(resources.GetObject("ucStationProperty.Size")));
            this.ucStationProperty.StoringDataBase = false;
            this.ucStationProperty.TabIndex = ((int)(resources.GetObject("ucStationProperty.TabIndex")));
            this.tt.SetToolTip(this.ucStationProperty, resources.GetString("ucStationProperty.ToolTip"));
            this.ucStationProperty.ToolTipActive = true;
            this.ucStationProperty.Visible = ((bool)(resources.GetObject("ucStationProperty.Visible")));
            this.ucStationProperty.RegisterButtonClick += new StationEventHandler(this.ucStationProperty_NodeRegist);
            // 
            // ucStationMessage
            // 
            this.ucStationMessage.AccessibleDescription = resources.GetString("ucStationMessage.AccessibleDescription");
            this.ucStationMessage.AccessibleName = resources.GetString("ucStationMessage.AccessibleName");
            this.ucStationMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucStationMessage.Anchor")));
            this.ucStationMessage.AutoScroll = ((bool)(resources.GetObject("ucStationMessage.AutoScroll")));
            this.ucStationMessage.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucStationMessage.AutoScrollMargin")));
            this.ucStationMessage.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucStationMessage.AutoScrollMinSize")));
            this.ucStationMessage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucStationMessage.BackgroundImage")));
            this.ucStationMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucStationMessage.Dock")));
            this.ucStationMessage.Enabled = ((bool)(resources.GetObject("ucStationMessage.Enabled")));
            this.ucStationMessage.Font = ((System.Drawing.Font)(resources.GetObject("ucStationMessage.Font")));
            this.ucStationMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucStationMessage.ImeMode")));
            this.ucStationMessage.Location = ((System.Drawing.Point)(resources.GetObject("ucStationMessage.Location")));
            this.ucStationMessage.Name = "ucStationMessage";
            this.ucStationMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucStationMessage.RightToLeft")));
            this.ucStationMessage.Size = ((System.Drawing.Size)(resources.GetObject("ucStationMessage.Size")));
            this.ucStationMessage.TabIndex = ((int)(resources.GetObject("ucStationMessage.TabIndex")));
            this.tt.SetToolTip(this.ucStationMessage, resources.GetString("ucStationMessage.ToolTip"));
            this.ucStationMessage.Visible = ((bool)(resources.GetObject("ucStationMessage.Visible")));
            // 
            // StationMain
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ucStationMessage);
            this.Controls.Add(this.ucStationProperty);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ucMenuBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "StationMain";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.ResumeLayout(false);

        }
		#endregion

		private void btnStationSearch_Click(object sender, EventArgs e)
		{
			if (this.ExecFindNode != null)
			{
				this.ExecFindNode(this, e);
			}
		}

		/// <summary>
		/// Selects the node with the default ID and announces it to ChangedStation listeners.
		/// </summary>
		private void ucMenuBox_PastNode(object sender, System.EventArgs e)
		{
			DataRow	rw = T_NodeProperty.GetRow(T_NodeProperty.GetDefaultNodeID());
			OnChangedStation(new StationEventArgs(rw));
		}


		private void ucStationProperty_NodeRegist(object sender, StationEventArgs e)
		{
			this.ucMenuBox.ChangeNodeProperty(e.Row);
			// Published before the reload below, which clears the editor's table and so e.Row.
			OnChangedStation(e);
			// Reloads the current station into the editor so that it shows the row as registered.
			this.ucStationProperty.SetCurrentStationID(m_CurrentStationID, false, (NodeTypeNumberEx)0);
		}
		
		#region implementation of IEditOperate

		public bool IsChanged
		{
			get
			{
				return this.ucStationProperty.IsChanged;
			}
		}

		public bool ToolTipActive
		{
			set
			{
				tt.Active = value;
				this.ucMenuBox.ToolTipActive = value;
				this.ucStationProperty.ToolTipActive = value;
			}
			get
			{
				return tt.Active;
			}
		}

		/// <summary>
		/// Returns false, after telling the user, while the editor holds unsaved changes; callers
		/// treat false as "do not leave the editor".
		/// </summary>
		public bool CancelEditing
		{
			get
			{
				if (this.IsChanged)
				{
					MessageManager.InformationMessage(MMK.NODE_EDIT,MMK.STATION_EDITTING_NOW);
					return false;
				}
				return true;
			}
		}
		#endregion

		public static StationMain theStation
		{
			get{return m_objStationMain;}
		}
		
		public void BindStationProperty(StationPropertyEventHandler EventReceiveMethod)
		{
			this.ucStationProperty.StationPropertyEvent += EventReceiveMethod;
		}
		
		public int GetCurrentStationID()
		{
			return m_CurrentStationID;
		}

		/// <summary>
		/// A nonzero ID with no row falls back to 0, which hides the editor and shows the HTML
		/// message. The children are refreshed only when the ID changes: with 5 current, a request
		/// for 5 leaves them as they are.
		/// </summary>
		public void SetCurrentStationID(int iNodeID, bool fAdd)
		{
			// If the guard is already held, for example by a call raised from the child updates
			// below, the request is ignored and the lock is not released here.
			if(!m_ChangeCurStationID.CheckLock())
				return;

			if(iNodeID!=0)
			{
				DataRow	rw=T_NodeProperty.GetRow(iNodeID);
				if(rw==null) 
				{
					iNodeID=0;
				}
			}

			if(m_CurrentStationID!=iNodeID)
			{
				(this.ucMenuBox as MenuBox).SetCurrentStationID(iNodeID);
				this.ucStationProperty.SetCurrentStationID(iNodeID, fAdd, (NodeTypeNumberEx)0);
				
				if(iNodeID!=0)
				{
					this.ucStationProperty.Visible=true;
					this.ucStationMessage.Visible  = false;
				}
				else 
				{
					this.ucStationMessage.Visible = true;
					string sFullName=
						Path.Combine(APSTApplicationInfo.GetStartUpPath(),StringManager.GetString(SMK.DradeVia_Station_StationMessage_htmlMessage_Html));
					
					this.ucStationMessage.DisplayHtmlFile(sFullName);
					this.ucStationProperty.Visible=false;
				};

				// Recorded only after the children have been updated, so that they see the old ID
				// while they refresh.
				m_CurrentStationID=iNodeID;
			}
			m_ChangeCurStationID.Unlock();
		}

		public void SetCurrentMachineID(int iMachineID)
		{
			this.ucStationProperty.SetCurrentMachineID(iMachineID);
		}

		public void NodeAdd(object sender, EventArgs e)
		{
			NodeTypeNumberEx eNodeTypeEx = (this.ucMenuBox as MenuBox).SelectedNodeType;
			// A selected type of 255 is passed to the dialog as type 0.
			if((int)eNodeTypeEx==255)
				eNodeTypeEx=(NodeTypeNumberEx)0;

			string sNodeName;
			theStation.AddNode(this,eNodeTypeEx, out sNodeName);
		}

		public DialogResult AddNode(Control objCtrl, 
			NodeTypeNumberEx eNewNodeTpypeEx,
			out string osNodename)
		{
			osNodename = "";

			// Refuses once the table holds 1022 rows: with 1021 rows one more node may be added,
			// and with 1022 the user gets a warning and Cancel is returned.
			if (TableManager.NPJTables.NodeProperty.Rows.Count>=1022) 
			{
				MessageManager.WarningMessage(SMK.AdvanceMenu_NODE,
					MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE,
					StringManager.GetString(SMK.AdvanceMenu_NODE),1022);
				return DialogResult.Cancel;
			}

			AddDialog objAddDlg = new AddDialog();
			// ID 0 with fAdd true gives the dialog an empty row of the requested type to fill in.
			objAddDlg.SProperty.SetCurrentStationID(0, true, eNewNodeTpypeEx);
			objAddDlg.TopMost = true;
			objAddDlg.ShowDialog(objCtrl);
			DialogResult dr = objAddDlg.DialogResult;

			if(dr==DialogResult.OK) 
			{
				
				// The dialog's editing row is passed to the view, to the selection and to
				// listeners, and its name is handed back through osNodename.
				T_NodeProperty CurrentRow = new T_NodeProperty(objAddDlg.SProperty.EditingRow);
				this.MakeStationNode(CurrentRow.Row);
				osNodename = CurrentRow.My;

				this.SetCurrentStationID(CurrentRow.NodeID, false);

				this.OnChangedStation(new StationEventArgs(objAddDlg.SProperty.EditingRow));
			}
			objAddDlg.Dispose();
			return dr;
		}

		public bool DelNodes(int[] iNodeIDs, bool fWithMassage)
		{
			// An empty array shows a notice and returns false before anything is touched.
			if(iNodeIDs.Length	<	1)
			{
				MessageManager.InformationMessage(MMK.NODE_DELETE, MMK.NODE_NOT_SELECTED);
				return false;
			}

			if(fWithMassage)
			{
				string sNodeNames="";
				T_NodeProperty objTmpProps = new T_NodeProperty();

                for (int ii = 0; ii < iNodeIDs.Length; ii++)
                {
                    // The confirmation lists at most ten nodes: with 12 IDs, entries 0 to 9 get a
                    // name and address line and then "etc..." ends the list.
                    if (ii < 10)
                    {
                        objTmpProps.SetRow(iNodeIDs[ii]);
                        sNodeNames += objTmpProps.My + " (" + StringOperator.AddressConvert(objTmpProps.IPAdr) + ")" + "\n";
                    }
                    else
                    {
                        sNodeNames += "etc...\n";
                        break;
                    }
                }
                bool msgResult = MessageManager.YesNoMessage(MMK.NODE_DELETE, MMK.DELETE_MESSAGE, sNodeNames);
                if (!msgResult)
                {
                    return false;
                }
			}

			// All row deletions take place between PackStart and PackEnd.
			TableManager.NPJTables.PackStart();
			
			foreach(int iNodeID in iNodeIDs)
			{
				this.EraseNodeFromView(iNodeID);
				APSTManager.PRW.Remove(iNodeID);

				// For each ID, driver rows are read only to remove their extra files, PLC rows are
				// deleted and committed one by one, and then the node row is deleted and the data
				// set committed.
				DataRow[] arwDelNodes=TableManager.NPJTables.NodeProperty.Select(
					NodePropertyColumn.NodeID.ToString() +" = "+ iNodeID.ToString());

				foreach(DataRow rwDel in arwDelNodes)
				{
					T_NodeProperty pstNodeProp = new T_NodeProperty(rwDel);
					if(pstNodeProp.TagDataID != 0)
					{
						TagPLCCache.RemoveNodePropertyTagFile(pstNodeProp.TagDataID);
					}

					int	iTmpNodeID=TableManager.GetIntValue(rwDel[(int)NodePropertyColumn.NodeID]);
					
					DataRow[]	arwDelCDs=TableManager.NPJTables.ConnectDriver.Select(
						"NodeID = " + iTmpNodeID.ToString(),ConnectDriverColumn.ConnectNumber.ToString() +" DESC");

					foreach(DataRow rwDelCD in arwDelCDs)
					{
						T_ConnectDriver pstCD = new T_ConnectDriver(rwDelCD);
						if(pstCD.ExtFileID != 0)
						{
							SoftPLCCache.RemoveConnectDriverExtFile(pstCD.ExtFileID);
						}
					}

					DataRow[]	arwDelPLs=TableManager.NPJTables.ConnectPLC.Select(
						"NodeID = " + iTmpNodeID.ToString(),ConnectPLCColumn.ConnectNumber.ToString() +" DESC");

					foreach(DataRow rwDelPL in arwDelPLs)
					{
						rwDelPL.Delete();
						rwDelPL.AcceptChanges();
					}
					rwDel.Delete();
					TableManager.NPJTables.NodeProperty.DataSet.AcceptChanges();
				}
			}
			TableManager.NPJTables.PackEnd();
			this.OnDeletedStation();
			APSTManager.IsChanged=true;

			// ここで、指定ノードＩＤを乗せ変えている。

			int iNode=this.ucMenuBox.SelectedStationID;

			// Moves the selection to whatever the menu box now selects; if that node was just
			// deleted, SetCurrentStationID finds no row and falls back to 0.
			this.SetCurrentStationID(iNode,false);

			return true;
		}

		public void OnChangedStation(StationEventArgs e)
		{
			if (this.ChangedStation != null)
			{
				this.ChangedStation(this, e);
			}
		}

		public void OnDeletedStation()
		{
			if (this.DeletedStation != null)
			{
				this.DeletedStation(this, new EventArgs());
			}
		}

		public void FirstProjectImport()
		{
			this.ucStationProperty.ProjectImportStart(this);
		}

		#region 初期化メソッド
		private void InitializeString()
		{
		}

		private void InitializeControls()
		{
			// Sets the static instance and binds the editor to the menu box before any events can
			// arrive.
			this.ucMenuBox.BindStationProperty(this.ucStationProperty);
			m_objStationMain = this;
			
			string sFullName = Path.Combine(APSTApplicationInfo.GetStartUpPath(),StringManager.GetString(SMK.DradeVia_Station_StationMessage_htmlMessage_Html));
			this.ucStationMessage.DisplayHtmlFile(sFullName);

			#region 自動取込み処理に関する初期化
			// スタートアップ時の自動取込時に使用するフラグを初期化する
			m_bAutoImport = false;
			m_iAutoImportBlock=0;

			// 編集ウィンドウの編集状態を自動取込み処理へ伝えるために、イベントへの相乗り登録を行う。
			this.ucStationProperty.EditNodeStart+=new EventHandler(NodeEditOn);
			this.ucStationProperty.EditNodeEnd+=new EventHandler(NodeEditOff);

			//カスタムＰＲＷ取込み対応
			this.ucStationProperty2 = new StationProperty();
			this.ucStationProperty2.SetAutoImportFlag(true);
			this.ucStationProperty2.GetPRW().PrwFileChangedStart+=new EventHandler(this.AutoImportStart);
			this.ucStationProperty2.GetPRW().PrwFileChangedEnd+=new PrwImportManager.ProjectImportEventHandler(this.AutoImportEnd);
			this.ucStationProperty2.GetPRW().GoPrwFileChanged+=new PrwImportManager.PrwImportEventHandler(this.GoAutoPrwFileImport);
			#endregion
		}

		private void InitializeToolTip()
		{
		}
		#endregion

		private void EraseNodeFromView(int iNodeID)
		{
			this.ucMenuBox.EraseNodeFromView(iNodeID);
		}

		/// <summary>
		/// 表示用のノードの生成
		/// </summary>
		/// <param name="rowNode">追加を行う記述されたDataRow</param>
		public void MakeStationNode(DataRow rowNode)
		{
			this.ucMenuBox.MakeStationNode(rowNode);
		}

		#region 表示更新

		public void Reset()        
		{
			this.SetCurrentStationID(0,false);
			this.ucMenuBox.Reset();
		}

    
		/// <summary>
		/// Calls the editor directly rather than SetCurrentStationID, so it reloads even though the
		/// ID has not changed.
		/// </summary>
		public void ViewUpdate()
		{
			int	iCurrentStationID = this.GetCurrentStationID();
			this.ucMenuBox.Reset();
            this.ucStationProperty.SetCurrentStationID(iCurrentStationID, false, (NodeTypeNumberEx)0);
		}

		#endregion
		/// <summary>
		/// ユーザーが編集可能なノードを選択しているかを返す
		/// </summary>
		/// <returns>ユーザーが編集可能なノードを選択している:ture 編集不可能 false</returns>
		public bool CanCopy()
		{
			// Only the child that holds focus decides; when neither does, copying is not allowed.
			if(ucMenuBox.ContainsFocus)
			{
				return ucMenuBox.CanCopy();
			}
			else if(ucStationProperty.ContainsFocus)
			{
				return ucStationProperty.CanCopy();
			}
			return false;
		}

		public bool CanCut()
		{
			return CanCopy();
		}

		public bool CanPaste()
		{
			if(ucMenuBox.ContainsFocus)
			{
				return ucMenuBox.CanPaste();
			}
			else if(ucStationProperty.ContainsFocus)
			{
				return ucStationProperty.CanPaste();
			}

			return false;
		}

		public bool CanUndo()
		{
			// Both conditions are needed: the table history must allow undo and no node edit may
			// be open.
			if(TableManager.NPJTables.CanUndo() & m_iAutoImportBlock==0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool CanRedo()
		{
			if(TableManager.NPJTables.CanRedo() & m_iAutoImportBlock ==0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 現在選択されているコントロールのコピー機能を呼び出す
		/// </summary>
		public void Copy()
		{
			if(CanCopy())
			{
				// CanCopy tests ContainsFocus, but the dispatch here tests ActiveControl, so the
				// copy runs only when a child is itself the active control.
				if(this.ActiveControl == ucMenuBox)
				{
					ucMenuBox.Copy();
				}
				else if(this.ActiveControl == ucStationProperty)
				{
					ucStationProperty.Copy();
				}
			}
		}

		/// <summary>
		/// Cut is allowed exactly when copy is, since CanCut simply returns CanCopy.
		/// </summary>
		public void Cut()
		{
			if(CanCut())
			{
				if(this.ActiveControl == ucMenuBox)
				{
					ucMenuBox.Cut();
				}
				else if(this.ActiveControl == ucStationProperty)
				{
					ucStationProperty.Cut();
				}
			}
		}

		public void Paste()
		{
			if(CanPaste())
			{
				if(this.ActiveControl == ucMenuBox)
				{
					ucMenuBox.Paste();
				}
				else if(this.ActiveControl == ucStationProperty)
				{
					ucStationProperty.Paste();
				}
			}
		}

		public void Undo()
		{
			if(CanUndo())
			{
				TableManager.NPJTables.Undo();
                if (this.UndoStation != null)
                {
                    // Undo and redo both raise UndoStation, so listeners can refresh after either.
                    this.UndoStation(this, new EventArgs());
                }
			}
		}

		public void Redo()
		{
			if(CanRedo())
			{
				TableManager.NPJTables.Redo();
                if (this.UndoStation != null)
                {
                    this.UndoStation(this, new EventArgs());
                }
			}
		}

		/// <summary>
		/// システムファイルの変更による自動取り込み処理の開始
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void AutoImportStart(object sender, EventArgs	e)
		{
			// While an import is running, a new file change is not reserved; otherwise
			// IsImportPossible will report it.
			if(!m_bAutoImport)
			{
				m_bReserveAutoImport = true;
			}
		}
		
		public void AutoImportEnd(object sender, bool bExcecFlag)
		{
			m_bAutoImport = false;
			ucStationProperty2.AutoImportOff(bExcecFlag);
			// Re-enables the main form that GoAutoPrwFileImport disabled.
			theApp.MainForm.Enabled=true;
		}

		public void NodeEditOn(object sender, EventArgs e)
		{
			// sender must be a boxed int, or the cast throws InvalidCastException.
			this.m_iAutoImportBlock |= (int)sender;
		}

		public void NodeEditOff (object sender, EventArgs e)
		{
			this.m_iAutoImportBlock &= (int)sender;
		}
		
		public PRWIMPORTSTATE GoAutoPrwFileImport(object sender, PrwImportManager.PrwImportEventArgs e)
		{
			// The main form stays disabled until AutoImportEnd runs.
			theApp.MainForm.Enabled=false;
			return ucStationProperty2.GoAutoPrwFileImport(sender, e);

		}
		
		public bool IsImportPossible()
		{
			// True only when a file change has been reserved and no node edit bit is set.
			if(m_iAutoImportBlock==0 && m_bReserveAutoImport)
			{
				return true;
			}
			return false;
		}
		

		public void ProjectImportStart()
		{
			// Clears the reservation and marks an import as running before starting it, so that
			// AutoImportStart ignores file changes made during the import.
			m_bReserveAutoImport = false;
			m_bAutoImport = true;
			ucStationProperty2.ProjectImportStart(this);
		}
		
	}

	public class ReqestSemaphore
	{
		#region member
		private bool m_fAbsLock;
		private int m_iLockCount;
		#endregion

		#region constracter

		public ReqestSemaphore()
		{
			m_fAbsLock = false;
		}

		public ReqestSemaphore(bool fInitLock)
		{
			m_fAbsLock = fInitLock;
		}

		#endregion

		#region method

		/// <summary>
		/// Succeeds only when neither the absolute lock nor any count is held, and on success it
		/// sets the count to 1; the caller must then call Unlock once.
		/// </summary>
		public bool CheckLock()
		{
			bool fRet = !m_fAbsLock;

			if(m_iLockCount != 0) return false;

			if(fRet)
			{
				m_iLockCount = 1;
			}

			return fRet;
		}

		public void Lock()
		{
			// Counts nested holds, and any nonzero count makes CheckLock fail.
			m_iLockCount ++;
		}

		public void Unlock()
		{
			m_iLockCount --;
		}

		public bool IsLock()
		{
			return (m_iLockCount != 0);
		}

		public void AbsLock()
		{
			// Makes CheckLock fail even with a zero count, until AbsUnlock is called.
			m_fAbsLock = true;
		}

		public void AbsUnlock()
		{
			m_fAbsLock = false;
		}

		#endregion
	}

}
