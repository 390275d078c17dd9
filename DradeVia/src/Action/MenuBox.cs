/*
 * A WinForms user control that puts an action tree next to Add, Edit, Delete and Import buttons
 * and an add panel, and passes what happens in them on to its host as events. The selection
 * handlers read the selected top-level group (action, trigger, data-forward order list or device
 * cache) and the node level. They set the button states and raise the event for that group. Add,
 * Edit and Delete set the tree's block flag while they run, then reselect a node and return focus
 * to the tree. Public methods let other views push selection, rename and delete changes into the
 * tree; they set m_bInitialize so that most selection events stay quiet meanwhile.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Resources;
using APSTEnv;
using DradeVia.Action.Controls;
using ObsaTia.Class;
using System.Data;

namespace DradeVia.Action
{
	/// <summary>
	/// Implements IEditOperate by forwarding every Can* query and clipboard or undo call straight
	/// to ucActionTreeView.
	/// </summary>
	public class MenuBox : UserControl , ObsaTia.Interface.IEditOperate
	{
		#region 手動イベント
#pragma warning disable 67
		//データ初期化
		public event EventHandler AllChanged;

		//アクション＞アクション追加発生
		public event EventHandler ActionAdded;

		//アクション＞順序制御追加発生
		public event EventHandler TriggerAdded;

		//アクション＞順序制御リスト追加発生
		public event EventHandler OrderAdded;

		//アクション＞キャッシュ追加発生
		public event EventHandler DeviceCasheAdded;

		//アクション＞キャッシュインポート
		public event EventHandler DeviceCasheImported;

		//アクション＞アクション複製・貼り付け発生
		public event EventHandler ActionChanged;

		//アクション＞順序制御複製・貼り付け発生
		public event EventHandler TriggerChanged;

		//アクション＞順序制御リスト貼り付け発生
		public event EventHandler OrderChanged;

		//アクション＞キャッシュ発生
		public event EventHandler DeviceCasheChanged;

		//アクション＞アクション編集発生
		public event EventHandler SaveExecRequest;

		//アクション＞アクション選択分岐
		public event EventHandler ActionSelectedChanged;

		//アクション＞順序制御選択分岐
		public event EventHandler TriggerSelectedChanged;

		//アクション＞順序制御リストを選択した
		public event EventHandler OrderSelectedChanged;

		//アクション＞キャッシュが選択された
		public event EventHandler CacheSelectedChanged;

		//アクション＞アクションルートを選択された
		public event EventHandler ActionTopLevelSelected;

		//アクション＞アクションの追加に対して行われる処理
		public event EventHandler ActionAddCancel;

		//アクション＞非表示
		public event EventHandler ActionDHelpNotVisibled;

		//アクション＞順序制御ルートを選択された
		public event EventHandler TriggerTopLevelSelected;

		//アクション＞順序制御リストルートを選択された
		public event EventHandler OrderTopLevelSelected;

		//アクション＞キャッシュルートを選択された
		public event EventHandler DeviceCasheTopLevelSelected;

		//アクション＞順序制御削除
		public event EventHandler TriggerDeleted;

#pragma warning restore 67
		#endregion
		#region フィールド定義
		/// <summary>
		/// True while an outside view is driving the tree. ucActionTreeView_AfterSelect checks it
		/// and then skips the per-item and top-level selection events.
		/// </summary>
		private bool m_bInitialize;		//初期化処理オン/オフ

		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDelete;
		/// <summary>
		/// Holds the data tree. Most handlers query its SelectedType, SelectedNodeLevel and
		/// GetSelectedID to decide what to do.
		/// </summary>
		private ActionTreeView ucActionTreeView;
		private System.Windows.Forms.Button btnAdd;
		/// <summary>
		/// Creates new records. The code treats a null return from its Add* methods as the cancel
		/// path.
		/// </summary>
		private AddFunction ucAddFunc;
		private System.Windows.Forms.Button btnImport;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;



		#endregion
		#region イベント設定
		/// <summary>
		/// Order matters: InitializeComponent creates the controls, InitializeControls then builds
		/// the tree nodes, and InitializeString must come last so its StringManager texts replace
		/// the button texts loaded from resources.
		/// </summary>
		public MenuBox()
		{
			// この呼び出しはデザイナ用です。
			InitializeComponent();

			InitializeControls();	//コントロール主の初期化処理

			InitializeString();		//言語変数セット
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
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
			ResourceManager resources = new ResourceManager(typeof(MenuBox));
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.ucActionTreeView = new ActionTreeView();
			this.btnAdd = new System.Windows.Forms.Button();
			this.ucAddFunc = new AddFunction();
			this.btnImport = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnEdit
			// 
			this.btnEdit.AccessibleDescription = ((string)(resources.GetObject("btnEdit.AccessibleDescription")));
			this.btnEdit.AccessibleName = ((string)(resources.GetObject("btnEdit.AccessibleName")));
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnEdit.Anchor")));
			this.btnEdit.BackColor = System.Drawing.SystemColors.Control;
			this.btnEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnEdit.BackgroundImage")));
			this.btnEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnEdit.Dock")));
			this.btnEdit.Enabled = ((bool)(resources.GetObject("btnEdit.Enabled")));
			this.btnEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnEdit.FlatStyle")));
			this.btnEdit.Font = ((System.Drawing.Font)(resources.GetObject("btnEdit.Font")));
			this.btnEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnEdit.Image")));
			this.btnEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEdit.ImageAlign")));
			this.btnEdit.ImageIndex = ((int)(resources.GetObject("btnEdit.ImageIndex")));
			this.btnEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnEdit.ImeMode")));
			this.btnEdit.Location = ((System.Drawing.Point)(resources.GetObject("btnEdit.Location")));
			this.btnEdit.Name = "btnEdit";
			this.btnEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnEdit.RightToLeft")));
			this.btnEdit.Size = ((System.Drawing.Size)(resources.GetObject("btnEdit.Size")));
			this.btnEdit.TabIndex = ((int)(resources.GetObject("btnEdit.TabIndex")));
			this.btnEdit.Text = resources.GetString("btnEdit.Text");
			this.btnEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnEdit.TextAlign")));
			this.btnEdit.Visible = ((bool)(resources.GetObject("btnEdit.Visible")));
			this.btnEdit.Click += new System.EventHandler(this.EditExecute);
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleDescription = ((string)(resources.GetObject("btnDelete.AccessibleDescription")));
			this.btnDelete.AccessibleName = ((string)(resources.GetObject("btnDelete.AccessibleName")));
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDelete.Anchor")));
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelete.BackgroundImage")));
			this.btnDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDelete.Dock")));
			this.btnDelete.Enabled = ((bool)(resources.GetObject("btnDelete.Enabled")));
			this.btnDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDelete.FlatStyle")));
			this.btnDelete.Font = ((System.Drawing.Font)(resources.GetObject("btnDelete.Font")));
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
			this.btnDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDelete.ImageAlign")));
			this.btnDelete.ImageIndex = ((int)(resources.GetObject("btnDelete.ImageIndex")));
			this.btnDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDelete.ImeMode")));
			this.btnDelete.Location = ((System.Drawing.Point)(resources.GetObject("btnDelete.Location")));
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDelete.RightToLeft")));
			this.btnDelete.Size = ((System.Drawing.Size)(resources.GetObject("btnDelete.Size")));
			this.btnDelete.TabIndex = ((int)(resources.GetObject("btnDelete.TabIndex")));
			this.btnDelete.Text = resources.GetString("btnDelete.Text");
			this.btnDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDelete.TextAlign")));
			this.btnDelete.Visible = ((bool)(resources.GetObject("btnDelete.Visible")));
			this.btnDelete.Click += new System.EventHandler(this.DeleteExecute);
			// 
			// ucActionTreeView
			// 
			this.ucActionTreeView.AccessibleDescription = ((string)(resources.GetObject("ucActionTreeView.AccessibleDescription")));
			this.ucActionTreeView.AccessibleName = ((string)(resources.GetObject("ucActionTreeView.AccessibleName")));
			this.ucActionTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucActionTreeView.Anchor")));
			this.ucActionTreeView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucActionTreeView.BackgroundImage")));
			this.ucActionTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ucActionTreeView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucActionTreeView.Dock")));
			this.ucActionTreeView.Enabled = ((bool)(resources.GetObject("ucActionTreeView.Enabled")));
			this.ucActionTreeView.Font = ((System.Drawing.Font)(resources.GetObject("ucActionTreeView.Font")));
			this.ucActionTreeView.HideSelection = false;
			this.ucActionTreeView.ImageIndex = ((int)(resources.GetObject("ucActionTreeView.ImageIndex")));
			this.ucActionTreeView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucActionTreeView.ImeMode")));
			this.ucActionTreeView.Indent = ((int)(resources.GetObject("ucActionTreeView.Indent")));
			this.ucActionTreeView.ItemHeight = ((int)(resources.GetObject("ucActionTreeView.ItemHeight")));
			this.ucActionTreeView.Location = ((System.Drawing.Point)(resources.GetObject("ucActionTreeView.Location")));
			this.ucActionTreeView.Name = "ucActionTreeView";
			this.ucActionTreeView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucActionTreeView.RightToLeft")));
			this.ucActionTreeView.SelectedImageIndex = ((int)(resources.GetObject("ucActionTreeView.SelectedImageIndex")));
			this.ucActionTreeView.Size = ((System.Drawing.Size)(resources.GetObject("ucActionTreeView.Size")));
			this.ucActionTreeView.TabIndex = ((int)(resources.GetObject("ucActionTreeView.TabIndex")));
			this.ucActionTreeView.Text = resources.GetString("ucActionTreeView.Text");
			this.ucActionTreeView.Visible = ((bool)(resources.GetObject("ucActionTreeView.Visible")));
			this.ucActionTreeView.TriggerChanged += new System.EventHandler(this.ucActionTreeView_TriggerChanged);
			this.ucActionTreeView.DeviceCasheChanged += new System.EventHandler(this.ucActionTreeView_DeviceCasheChanged);
			this.ucActionTreeView.AllChanged += new System.EventHandler(this.ucActionTreeView_AllChanged);
			this.ucActionTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ucActionTreeView_AfterSelect);
			this.ucActionTreeView.AddMenuSelecting += new System.EventHandler(this.AddExecute);
			this.ucActionTreeView.TriggerDeleted += new System.EventHandler(this.ucActionTreeView_TriggerDeleted);
			this.ucActionTreeView.ActionChanged += new System.EventHandler(this.ucActionTreeView_ActionChanged);
			this.ucActionTreeView.SaveExecRequest += new System.EventHandler(this.ucActionTreeView_SaveExecRequest);
			this.ucActionTreeView.ActionTopNodeSelectRequest += new System.EventHandler(this.ucActionTreeView_ActionTopNodeSelectRequest);
			this.ucActionTreeView.OrderChanged += new System.EventHandler(this.ucActionTreeView_OrderChanged);
			// 
			// btnAdd
			// 
			this.btnAdd.AccessibleDescription = ((string)(resources.GetObject("btnAdd.AccessibleDescription")));
			this.btnAdd.AccessibleName = ((string)(resources.GetObject("btnAdd.AccessibleName")));
			this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAdd.Anchor")));
			this.btnAdd.BackColor = System.Drawing.SystemColors.Control;
			this.btnAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAdd.BackgroundImage")));
			this.btnAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAdd.Dock")));
			this.btnAdd.Enabled = ((bool)(resources.GetObject("btnAdd.Enabled")));
			this.btnAdd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAdd.FlatStyle")));
			this.btnAdd.Font = ((System.Drawing.Font)(resources.GetObject("btnAdd.Font")));
			this.btnAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnAdd.Image")));
			this.btnAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAdd.ImageAlign")));
			this.btnAdd.ImageIndex = ((int)(resources.GetObject("btnAdd.ImageIndex")));
			this.btnAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAdd.ImeMode")));
			this.btnAdd.Location = ((System.Drawing.Point)(resources.GetObject("btnAdd.Location")));
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAdd.RightToLeft")));
			this.btnAdd.Size = ((System.Drawing.Size)(resources.GetObject("btnAdd.Size")));
			this.btnAdd.TabIndex = ((int)(resources.GetObject("btnAdd.TabIndex")));
			this.btnAdd.Text = resources.GetString("btnAdd.Text");
			this.btnAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAdd.TextAlign")));
			this.btnAdd.Visible = ((bool)(resources.GetObject("btnAdd.Visible")));
			this.btnAdd.Click += new System.EventHandler(this.AddExecute);
			// 
			// ucAddFunc
			// 
			this.ucAddFunc.AccessibleDescription = ((string)(resources.GetObject("ucAddFunc.AccessibleDescription")));
			this.ucAddFunc.AccessibleName = ((string)(resources.GetObject("ucAddFunc.AccessibleName")));
			this.ucAddFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucAddFunc.Anchor")));
			this.ucAddFunc.AutoScroll = ((bool)(resources.GetObject("ucAddFunc.AutoScroll")));
			this.ucAddFunc.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucAddFunc.AutoScrollMargin")));
			this.ucAddFunc.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucAddFunc.AutoScrollMinSize")));
			this.ucAddFunc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucAddFunc.BackgroundImage")));
			this.ucAddFunc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucAddFunc.Dock")));
			this.ucAddFunc.Enabled = ((bool)(resources.GetObject("ucAddFunc.Enabled")));
			this.ucAddFunc.Font = ((System.Drawing.Font)(resources.GetObject("ucAddFunc.Font")));
			this.ucAddFunc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucAddFunc.ImeMode")));
			this.ucAddFunc.Location = ((System.Drawing.Point)(resources.GetObject("ucAddFunc.Location")));
			this.ucAddFunc.Name = "ucAddFunc";
			this.ucAddFunc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucAddFunc.RightToLeft")));
			this.ucAddFunc.Size = ((System.Drawing.Size)(resources.GetObject("ucAddFunc.Size")));
			this.ucAddFunc.TabIndex = ((int)(resources.GetObject("ucAddFunc.TabIndex")));
			this.ucAddFunc.TabStop = false;
			this.ucAddFunc.Visible = ((bool)(resources.GetObject("ucAddFunc.Visible")));
			this.ucAddFunc.TriggerAdded += new System.EventHandler(this.ucAddFunc_TriggerAdded);
			this.ucAddFunc.ActionAdded += new System.EventHandler(this.ucAddFunc_ActionAdded);
			this.ucAddFunc.DeviceCashAdded += new System.EventHandler(this.ucAddFunc_DeviceCashAdded);
			this.ucAddFunc.DataForwardAdded += new System.EventHandler(this.ucAddFunc_DataForwardAdded);
			this.ucAddFunc.ActionAddCancel += new System.EventHandler(this.ucAddFunction_AddCancelRequest);
			// 
			// btnImport
			// 
			this.btnImport.AccessibleDescription = ((string)(resources.GetObject("btnImport.AccessibleDescription")));
			this.btnImport.AccessibleName = ((string)(resources.GetObject("btnImport.AccessibleName")));
			this.btnImport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnImport.Anchor")));
			this.btnImport.BackColor = System.Drawing.SystemColors.Control;
			this.btnImport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnImport.BackgroundImage")));
			this.btnImport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnImport.Dock")));
			this.btnImport.Enabled = ((bool)(resources.GetObject("btnImport.Enabled")));
			this.btnImport.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnImport.FlatStyle")));
			this.btnImport.Font = ((System.Drawing.Font)(resources.GetObject("btnImport.Font")));
			this.btnImport.Image = ((System.Drawing.Image)(resources.GetObject("btnImport.Image")));
			this.btnImport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnImport.ImageAlign")));
			this.btnImport.ImageIndex = ((int)(resources.GetObject("btnImport.ImageIndex")));
			this.btnImport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnImport.ImeMode")));
			this.btnImport.Location = ((System.Drawing.Point)(resources.GetObject("btnImport.Location")));
			this.btnImport.Name = "btnImport";
			this.btnImport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnImport.RightToLeft")));
			this.btnImport.Size = ((System.Drawing.Size)(resources.GetObject("btnImport.Size")));
			this.btnImport.TabIndex = ((int)(resources.GetObject("btnImport.TabIndex")));
			this.btnImport.Text = resources.GetString("btnImport.Text");
			this.btnImport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnImport.TextAlign")));
			this.btnImport.Visible = ((bool)(resources.GetObject("btnImport.Visible")));
			this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
			// 
			// MenuBox
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.Silver;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnImport);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.ucActionTreeView);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.ucAddFunc);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MenuBox";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region 動的イベント
		/// <summary>
		/// Handles the tree's top-node select request and updates Edit and Delete from the tree.
		/// Unlike ucActionTreeView_AfterSelect, it raises the group's top-level event without
		/// checking m_bInitialize. A SelectedType outside the four groups leaves Import as it was.
		/// </summary>
		private void ucActionTreeView_ActionTopNodeSelectRequest(object sender, EventArgs e)
		{
			btnEdit.Enabled		= this.ucActionTreeView.CanEdit();
			btnDelete.Enabled	= this.ucActionTreeView.CanDelete();

			int	iTopNodeIndex	= this.ucActionTreeView.SelectedType;
			switch(iTopNodeIndex)
			{

				//アクション
				case (int)ActionTopNode.Action:		
					if ( ActionTopLevelSelected != null)
					{
						ActionTopLevelSelected(sender, e);
					}
					btnImport.Enabled = false;
					break;

				//順序制御
				case (int)ActionTopNode.Trigger:	
					if ( TriggerTopLevelSelected != null)
					{
						TriggerTopLevelSelected(sender, e);
					}
					btnImport.Enabled = false;
					break;

				//順序制御リスト
				case (int)ActionTopNode.DataForward:
					if ( OrderTopLevelSelected != null)
					{
						OrderTopLevelSelected(sender, e);
					}
					btnImport.Enabled = false;
					break;

				//キャッシュ
				case (int)ActionTopNode.DeviceCache:
					if ( DeviceCasheTopLevelSelected != null)
					{
						DeviceCasheTopLevelSelected(sender, e);
					}
					// Import is enabled only while the device cache group is selected; the other
					// three groups disable it.
					btnImport.Enabled = true;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Level 0 is a group node and level 1 is an item under it; any other level raises nothing.
		/// Example: selecting the trigger with ID 5 while m_bInitialize is false raises
		/// TriggerSelectedChanged with 5 as the sender.
		/// </summary>
		private void ucActionTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			btnEdit.Enabled		= this.ucActionTreeView.CanEdit();
			btnDelete.Enabled	= this.ucActionTreeView.CanDelete();


			int	iTopNodeIndex	= this.ucActionTreeView.SelectedType;
			switch(iTopNodeIndex)
			{
				//アクション
				case (int)ActionTopNode.Action:
					if (this.ucActionTreeView.SelectedNodeLevel == 1)
					{
						//アクション識別ID
						if (ActionSelectedChanged != null && m_bInitialize == false)
						{
							// The selected record ID, boxed as an int, is passed as the sender, so
							// handlers must cast sender to int instead of reading a control from
							// it.
							ActionSelectedChanged(this.ucActionTreeView.GetSelectedID(), 
								new EventArgs() );
						}
						else
						{
							//初期化時
							if ( ActionDHelpNotVisibled != null )
							{
								// This branch runs both while m_bInitialize is true and when no
								// ActionSelectedChanged handler is attached.
								ActionDHelpNotVisibled(sender, new EventArgs() );
							}
						}
					}
					else if (this.ucActionTreeView.SelectedNodeLevel == 0)
					{
						if (ActionTopLevelSelected != null && m_bInitialize == false)
						{
							ActionTopLevelSelected(sender, e);
						}
					}
					btnImport.Enabled = false;
					break;

				//順序制御
				case (int)ActionTopNode.Trigger:
					if (this.ucActionTreeView.SelectedNodeLevel == 1)
					{
						//順序制御識別ID
						if (TriggerSelectedChanged != null && m_bInitialize == false)
						{
							TriggerSelectedChanged( this.ucActionTreeView.GetSelectedID(), new EventArgs() );
						}
					}
					else if (this.ucActionTreeView.SelectedNodeLevel == 0)
					{
						if (TriggerTopLevelSelected != null && m_bInitialize == false)
						{
							TriggerTopLevelSelected(sender, e);
						}
					}
					
					btnImport.Enabled = false;
					break;

				//順序制御リスト
				case (int)ActionTopNode.DataForward:
					if (this.ucActionTreeView.SelectedNodeLevel == 1)
					{
						//順序制御リスト識別ID
						if (OrderSelectedChanged != null && m_bInitialize == false)
						{
							OrderSelectedChanged( this.ucActionTreeView.GetSelectedID(),new EventArgs() );
						}
					}
					else if (this.ucActionTreeView.SelectedNodeLevel == 0)
					{
						if (OrderTopLevelSelected != null && m_bInitialize == false)
						{
							OrderTopLevelSelected(sender, e);
						}
					}
					btnImport.Enabled = false;
					break;

				//キャッシュ
				case (int)ActionTopNode.DeviceCache:
					if (this.ucActionTreeView.SelectedNodeLevel == 1)
					{
						//キャッシュ識別ID
						if (CacheSelectedChanged != null && m_bInitialize == false)
						{
							CacheSelectedChanged(this.ucActionTreeView.GetSelectedID(), 
								new EventArgs());
						}
					}
					else if (this.ucActionTreeView.SelectedNodeLevel == 0)
					{
						if (DeviceCasheTopLevelSelected != null && m_bInitialize == false)
						{
							DeviceCasheTopLevelSelected(sender, e);
						}
					}
					
					btnImport.Enabled = true;
					break;
				default:
					break;
			}

		}

		/// <summary>
		/// Wired to both btnAdd.Click and the tree's AddMenuSelecting. It records the ID and node
		/// level first, so the cancel paths can restore the earlier selection after the add panel
		/// has run.
		/// </summary>
		private void AddExecute(object sender, EventArgs e)
		{
			int	iSelectedID					= this.ucActionTreeView.GetSelectedID();		//識別ID(選択行)
			int	iSelectedNodeLevel			= this.ucActionTreeView.SelectedNodeLevel;		//選択行のレベル
			TreeNode	n_selectedNodeTop		= ucActionTreeView.SelectedNodeTop;				//エディットしているツリーのトップ

			//トップノードが空の場合
			if (n_selectedNodeTop == null)
			{
				// With no group selected there is nothing to add to, so only focus is restored and
				// the block flag is never set.
				ucActionTreeView.Focus();
				return;
			}

			// Set before any Add* call. Inside each of the four group branches, every path below
			// clears it again.
			SetTreeViewBlock(true);	//ツリーコントロールのタスク遮断

			//アクション
			if(n_selectedNodeTop.Index == (int)ActionTopNode.Action)
			{
				// Adding an action goes ahead only when ActionManager.SearchWindowsPCNode()
				// returns true; otherwise the block is cleared and the method returns before
				// AddAction is called.
				if(false==ActionManager.SearchWindowsPCNode())
				{
					SetTreeViewBlock(false);	//ツリーコントロールのタスク遮断解除
					//フォーカスセット
					ucActionTreeView.Focus();
					return;
				}


				T_ActionList	clsActionList;

				//レコードに追加
				clsActionList = ucAddFunc.AddAction(sender, e);

				//(OK時)
				if (clsActionList != null)
				{
					// Success path: clear the block, raise ActionAdded, then select the new record
					// by its ActionID.
					SetTreeViewBlock(false);	//ツリーコントロールのタスク遮断解除

					//イベント(アクション追加時イベント発生)
					if ( ActionAdded != null )
					{
						this.ActionAdded(sender, e);
					}

					//新規で登録時(=検証NG)
					ucActionTreeView.SetSelectedID(ActionTopNode.Action,
						(int)clsActionList.ActionID);
				}

					//(キャンセル時)
				else
				{
					SetTreeViewBlock(false);	//ツリーコントロールのタスク遮断解除

					// Cancel path: a group node selected before the add is selected again.
					// Otherwise the earlier item ID is selected again.
					if (iSelectedNodeLevel == 0)
					{
						ucActionTreeView.SetSelectedTopNode(ActionTopNode.Action);
					}
					else
					{
						//元に戻す	
						ucActionTreeView.SetSelectedID(ActionTopNode.Action,
							(int)iSelectedID);
						
						//アクション選択イベント(Tabの変更)
						if ( ActionSelectedChanged != null)
						{
							// Only the action group raises ActionSelectedChanged again on cancel,
							// with the earlier ID as the sender.
							ActionSelectedChanged((int)iSelectedID, new EventArgs());
						}
					}
				}
			}
				//順序制御リスト
			else if(n_selectedNodeTop.Index == (int)ActionTopNode.DataForward)
			{
				T_OrderList	clsOrderList;

				//レコードに追加
				clsOrderList = ucAddFunc.AddForward(sender, e);

				//(OK時)
				if (clsOrderList != null)
				{
					SetTreeViewBlock(false);	//ツリーコントロールのタスク遮断解除
					//イベント(順序制御リスト追加時イベント発生)
					if ( OrderAdded != null )
					{
						this.OrderAdded(sender, e);
					}
					
					//新規で登録時(=検証NG)
					ucActionTreeView.SetSelectedID(ActionTopNode.DataForward,
						(int)clsOrderList.OrderID);
				}

					//(キャンセル時)
				else
				{
					SetTreeViewBlock(false);	//ツリーコントロールのタスク遮断解除

					if (iSelectedNodeLevel == 0)
					{
						ucActionTreeView.SetSelectedTopNode(ActionTopNode.DataForward);
					}
					else
					{
						//元に戻す
						ucActionTreeView.SetSelectedID(ActionTopNode.DataForward,
							(int)iSelectedID);
					}
				}
			}
				//キャッシュ
			else if(n_selectedNodeTop.Index == (int)ActionTopNode.DeviceCache)
			{
				//キャッシュの最大登録数100件
				DataRow[] rows = TableManager.NPJTables.DeviceCashe.Select();
				// The limit of 100 is also passed to the warning as its message argument.
				if (rows.Length >= 100)
				{
					MessageManager.WarningMessage(SMK.DeviceCache,
						SMK.DradeVia_Action_DeviceCache_RegistOver,100);
				}

				T_DeviceCashe	clsDeviceCashe;

				//レコードに追加
				clsDeviceCashe = ucAddFunc.AddDeviceCash(sender, e);

				//(OK時)
				if (clsDeviceCashe != null)
				{
					SetTreeViewBlock(false);	//ツリーコントロールのタスク遮断解除
					//イベント(キャッシュ追加時イベント発生)
					if ( DeviceCasheAdded  != null )
					{
						this.DeviceCasheAdded(sender, e);
					}

					//新規で登録時(=検証NG)
					ucActionTreeView.SetSelectedID(ActionTopNode.DeviceCache,
						(int)clsDeviceCashe.CasheID);

				}
					//(キャンセル時)
				else
				{
					SetTreeViewBlock(false);	//ツリーコントロールのタスク遮断解除

					if (iSelectedNodeLevel == 0)
					{
						ucActionTreeView.SetSelectedTopNode(ActionTopNode.DeviceCache);
					}
					else
					{
						//元に戻す
						ucActionTreeView.SetSelectedID(ActionTopNode.DeviceCache,
							(int)iSelectedID);
					}
				}
			}
				//順序制御
			else if(n_selectedNodeTop.Index == (int)ActionTopNode.Trigger)
			{
				T_Trigger	clsTrigger;

				//レコードに追加
				clsTrigger = ucAddFunc.AddTrigger(sender, e);

				//(OK時)
				if (clsTrigger != null)
				{
					//イベント(順序制御追加時イベント発生)
					if ( TriggerAdded != null )
					{
						// Here TriggerAdded is raised while the tree is still blocked, and the
						// block is cleared afterwards; the other three groups clear it before
						// raising their event.
						this.TriggerAdded(sender, e);
					}

					SetTreeViewBlock(false);	//ツリーコントロールのタスク遮断解除
					//新規で登録時(=検証NG)
					ucActionTreeView.SetSelectedID(ActionTopNode.Trigger,
						(int)clsTrigger.TriggerID);
				}

					//(キャンセル時)
				else
				{
					SetTreeViewBlock(false);	//ツリーコントロールのタスク遮断解除

					if (iSelectedNodeLevel == 0)
					{
						ucActionTreeView.SetSelectedTopNode(ActionTopNode.Trigger);
					}
					else
					{
						//元に戻す
						ucActionTreeView.SetSelectedID(ActionTopNode.Trigger,
							(int)iSelectedID);
					}
				}
			}

			// Reached by every group branch. The early returns set focus themselves.
			ucActionTreeView.Focus();
		}

		/// <summary>
		/// The group node is read before Edit runs. After editing, only the action group raises
		/// ActionSelectedChanged, with the ID read again from the tree.
		/// </summary>
		private void EditExecute(object sender, EventArgs e)
		{
			TreeNode n_selectedNode		= ucActionTreeView.SelectedNodeTop;				//エディットしているツリーのトップ

			//識別ID(選択行)
			int iSelectedID				= ucActionTreeView.GetSelectedID();

			//行のレベル
			int iSelectedNode			= ucActionTreeView.SelectedNodeLevel;

			// The block wraps only the Edit call; the event below fires after it is cleared.
			SetTreeViewBlock(true);	//ツリーコントロールのタスク遮断
			//編集
			ucActionTreeView.Edit();
			SetTreeViewBlock(false);	//ツリーコントロールのタスク遮断解除

			//アクション
			if(n_selectedNode.Index == (int)ActionTopNode.Action)
			{
				//アクション選択イベント(Tabの変更)
				if ( ActionSelectedChanged != null)
				{
					ActionSelectedChanged((int)ucActionTreeView.GetSelectedID(),
						new EventArgs());
				}
			}
			//順序制御リスト(特にイベント対応なし)
				//キャッシュ(特にイベント対応なし)
				//順序制御(特にイベント対応なし)

			//フォーカスセット
			ucActionTreeView.Focus();
		}

		/// <summary>
		/// Focus is set while the tree is still blocked, and the block is cleared last.
		/// </summary>
		private void DeleteExecute(object sender, EventArgs e)
		{
			SetTreeViewBlock(true);	//ツリーコントロールのタスク遮断
			ucActionTreeView.Delete();
			ucActionTreeView.Focus();
			SetTreeViewBlock(false);	//ツリーコントロールのタスク遮断解除
		}
        
		//アクション > 順序制御追加処理
		private void ucAddFunc_TriggerAdded(object sender, EventArgs e)
		{
			//イベント(順序制御追加時イベント発生)
			if ( TriggerAdded != null )
			{
				// These panel forwarders use this control as the sender, not the panel.
				this.TriggerAdded(this, e);
			}
		}

		// The panel's own add buttons: the tree (and the view) show what they added. Add on the
		// tree blocks the tree while it adds, so these change nothing there.
		private void ucAddFunc_ActionAdded(object sender, EventArgs e)
		{
			if ( ActionAdded != null ) this.ActionAdded(this, e);
		}

		private void ucAddFunc_DeviceCashAdded(object sender, EventArgs e)
		{
			if ( DeviceCasheAdded != null ) this.DeviceCasheAdded(this, e);
		}

		private void ucAddFunc_DataForwardAdded(object sender, EventArgs e)
		{
			if ( OrderAdded != null ) this.OrderAdded(this, e);
		}

		//アクション＞キャッシュ追加ボタン
		private void btnImport_Click(object sender, System.EventArgs e)
		{

			// At 1000 or more device cache rows, a warning is shown with the group's display name
			// and 1000, and the dialog is never opened.
			if (TableManager.NPJTables.DeviceCashe.Rows.Count >= 1000)
			{

				MessageManager.WarningMessage(
					SMK.DradeVia_Action_AddFunction_btnAddDeviceCash_Text,
					MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE,
					StringManager.GetString(SMK.DeviceCache),
					(int)1000);
				ucActionTreeView.Focus();
				return;

			}

			int m_iResult = 0;
			// The dialog is shown modally. GetImportTopCacheID is read before Dispose because the
			// result comes from the form.
			CashImportDialog frm = new CashImportDialog();
			frm.ShowDialog(this);
			m_iResult = frm.GetImportTopCacheID();
			// Zero falls back to the current selection. Example: the dialog returns 0 and cache ID
			// 7 is selected, so ID 7 is selected again below.
			if (m_iResult == 0)
			{
				m_iResult = this.ucActionTreeView.GetSelectedID();
			}
			frm.Dispose();
			//キャッシュインポートイベント
			if (this.DeviceCasheImported  != null)
			{
				// DeviceCasheImported fires before the tree selection is set.
				this.DeviceCasheImported(sender, e);
			}

			//登録したキャッシュにフォーカスを合わせる(登録キャンセルされた場合は先頭のCacheに合わせる)
			ucActionTreeView.SetSelectedID(ActionTopNode.DeviceCache,
				(int)m_iResult);
			ucActionTreeView.Focus();
		}

		//アクション＞アクションのデータ初期化
		private void ucActionTreeView_AllChanged(object sender, EventArgs e)
		{
			//イベント
			if ( AllChanged != null )
			{
				this.AllChanged(sender, e);
			}
		}

		//アクション＞アクション複製貼付けイベント発生
		private void ucActionTreeView_ActionChanged(object sender, EventArgs e)
		{
			// After a paste, the first ActionList row whose ActionName equals the tree's
			// m_sPasteNodeName is found. The one T_ActionList wrapper is reused, so after the
			// break its Row is the matched row. If no row matches, only ActionChanged is raised.
			bool bFind = false;
			DataRow[] rows;
			T_ActionList clsActionList = new T_ActionList();

			//データ取得
			rows = TableManager.NPJTables.ActionList.Select();
			foreach (DataRow row in rows)
			{
				clsActionList.Row = row;

				if (clsActionList.ActionName == ucActionTreeView.m_sPasteNodeName)
				{
					bFind = true;
					break;
				}
			}

			//イベント(アクション追加時イベント発生)
			if  (ActionChanged != null )
			{
				ActionChanged(sender, e);
			}

			//(アクションに切り替えて)編集モードに
			if (bFind)
			{
				ucActionTreeView.SetSelectedID(ActionTopNode.Action,
					(int)clsActionList.ActionID);
			}
		}

		//アクション＞順序制御複製貼付けイベント発生
		private void ucActionTreeView_TriggerChanged(object sender, EventArgs e)
		{
			// Same pattern as the action paste handler, against the Trigger table and TriggerName.
			bool bFind = false;
			DataRow[] rows;
			T_Trigger clsTrigger = new T_Trigger();

			//データ取得
			rows = TableManager.NPJTables.Trigger.Select();
			foreach (DataRow row in rows)
			{
				clsTrigger.Row = row;

				if (clsTrigger.TriggerName == ucActionTreeView.m_sPasteNodeName)
				{
					bFind = true;
					break;
				}
			}

			//イベント(順序制御追加時イベント発生)
			if ( TriggerChanged != null )
			{
				TriggerChanged(sender, e);
			}

			//(順序制御に切り替えて)編集モードに
			if (bFind)
			{
				ucActionTreeView.SetSelectedID(ActionTopNode.Trigger,
					(int)clsTrigger.TriggerID);
			}
		}
        
		//アクション＞順序制御リスト複製貼付けイベント発生
		private void ucActionTreeView_OrderChanged(object sender, EventArgs e)
		{
			// Same pattern, against the OrderList table and OrderName. It selects in the
			// DataForward group.
			bool bFind = false;
			DataRow[] rows;
			T_OrderList clsOrderList = new T_OrderList();

			//データ取得
			rows = TableManager.NPJTables.OrderList.Select();
			foreach (DataRow row in rows)
			{
				clsOrderList.Row = row;

				if (clsOrderList.OrderName == ucActionTreeView.m_sPasteNodeName)
				{
					bFind = true;
					break;
				}
			}

			//イベント(順序制御リスト追加時イベント発生)
			if ( OrderChanged != null )
			{
				OrderChanged(sender, e);
			}

			//(順序制御リストに切り替えて)編集モードに
			if (bFind)
			{
				ucActionTreeView.SetSelectedID(ActionTopNode.DataForward,
					(int)clsOrderList.OrderID);
			}
		}

		//アクション＞キャッシュ複製貼付けイベント発生
		private void ucActionTreeView_DeviceCasheChanged(object sender, EventArgs e)
		{
			// Same pattern, against the DeviceCashe table and CasheName, selecting by CasheID.
			bool bFind = false;
			DataRow[] rows;
			T_DeviceCashe clsDeviceCashe = new T_DeviceCashe();

			//データ取得
			rows = TableManager.NPJTables.DeviceCashe.Select();
			foreach (DataRow row in rows)
			{
				clsDeviceCashe.Row = row;

				if (clsDeviceCashe.CasheName == ucActionTreeView.m_sPasteNodeName)
				{
					bFind = true;
					break;
				}
			}

			//イベント(キャッシュ追加時イベント発生)
			if ( DeviceCasheChanged  != null )
			{
				DeviceCasheChanged(sender, e);
			}

			//(キャッシュに切り替えて)編集モードに
			if (bFind)
			{
				ucActionTreeView.SetSelectedID(ActionTopNode.DeviceCache,
					(int)clsDeviceCashe.CasheID);
			}
		}

		//アクション＞アクション編集要求イベント発生(アクションツリー)
		private void ucActionTreeView_SaveExecRequest(object sender, EventArgs e)
		{
			//イベント(変更時)
			if (this.SaveExecRequest  != null)
			{
				// Forwards the tree's original sender unchanged, unlike the add panel forwarders.
				this.SaveExecRequest(sender, e);
			}
		}

		//アクション＞順序制御削除
		private void ucActionTreeView_TriggerDeleted(object sender, EventArgs e)
		{
			if (TriggerDeleted != null)
			{
				TriggerDeleted(sender,e);
			}

		}

		//アクション > アクション追加処理 : キャンセル要求
		private void ucAddFunction_AddCancelRequest(object sender, System.EventArgs e)
		{
			// Add on the tree blocks it until the wizard returns; the page rebuilt on a cancel
			// needs the tree open, or its branches come back empty.
			SetTreeViewBlock(false);	//ツリーコントロールのタスク遮断解除
			if (this.ActionAddCancel != null)
			{
				this.ActionAddCancel(sender, e);
			}
		}
        #endregion
        #region 外部向けメソッド登録

        /// <summary>
        /// Rebuilds the tree nodes with the same call the constructor makes.
        /// </summary>
        public void Reset()
		{
			ucActionTreeView.MakeTreeNode();
		}


		//アクション＞アクションツリーで選択イベント
		public void ActionView_ActionSelectChange(object sender, ActionListEventArgs e)
		{
			// The try/finally makes sure m_bInitialize is cleared even if the tree call throws.
			// Otherwise later user selections would stay quiet.
			try
			{
				m_bInitialize = true;
				this.ucActionTreeView.ActionView_ItemChangeSelecting
					(sender, e);
				// Runs the selection handler directly so the buttons follow the new node. With the
				// flag set, an action item raises ActionDHelpNotVisibled instead of
				// ActionSelectedChanged.
				ucActionTreeView_AfterSelect(
					this.ucActionTreeView.SelectedNode, 
					new System.Windows.Forms.TreeViewEventArgs(this.ucActionTreeView.SelectedNode));

			}
			finally
			{
				m_bInitialize = false;

			}
		}

		public void ucActionView_ActionListNameChanged(object sender, ActionListEventArgs e)
		{
			m_bInitialize = true;
			try
			{
				// The action nodes are rebuilt before the renamed item is selected, so the
				// selection works on the refreshed nodes.
				this.ucActionTreeView.SetActionNode();
				this.ucActionTreeView.ActionView_ItemChangeSelecting
					(sender, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}

		public void ucActionView_ItemDeleting(object sender, System.EventArgs e)
		{
			m_bInitialize = true;
			try
			{
				this.ucActionTreeView.ActionView_ItemDeleting
					(sender, e);
			}
			finally
			{
				m_bInitialize = false;
			}
		}

		public void GetFocusTreeItem(out TreeNode n_top, out int iSelectedID)
		{
			// Returns the group node and item ID as a pair that can later be passed to
			// SetFoculTreeItem.
			n_top = this.ucActionTreeView.SelectedNodeTop;
			iSelectedID = this.ucActionTreeView.GetSelectedID();
		}

		//アクション＞ツリーのフォーカス項目をセットする
		public void SetFoculTreeItem(TreeNode n_top, int iSelectedID)
		{
			// Changes no tree selection. For the action group only it raises ActionSelectedChanged
			// with the given ID, then it focuses the tree.
			if (n_top != null)
			{
				if (n_top.Index == (int)ActionTopNode.Action)
				{
					if 	(ActionSelectedChanged != null )
					{

						ActionSelectedChanged(iSelectedID, new EventArgs());

					}
				}
			}

			ucActionTreeView.Focus();
		}

		//アクション＞順序制御設定画面で、  表示された順序制御
		public void ucSequenceView_TriggerSelectChanged(object sender, TriggerEventArgs e)
		{
			// The flag is set only around the tree call, so any selection this call causes does
			// not raise the trigger events.
			m_bInitialize = true;
			this.ucActionTreeView.ucSequenceView_TriggerSelectChanged(sender, e);
			m_bInitialize = false;
		}

		//アクション＞順序制御設定画面で、  保存した工程の順序制御名
		public void ucSequenceView_TriggerNameChanged(object sender, TriggerEventArgs e)
		{
			m_bInitialize = true;
			// Passes this control as the sender rather than the incoming sender.
			this.ucActionTreeView.ucSequenceView_TriggerNameChanged(this, e);
			m_bInitialize = false;
		}

		//アクション＞順序制御リストを選択した
		public void OrderView_OrderChanged(object sender, EventArgs e)
		{
			this.ucActionTreeView.OrderView_OrderChanged(sender, e);
		}

		public void OrderView_ItemChangeSelecting(object sender, OrderViewEventArgs e)
		{
			m_bInitialize = true;
			this.ucActionTreeView.OrderView_ItemChangeSelecting(sender, e);
			// With the flag set, this AfterSelect call only refreshes the buttons.
			this.ucActionTreeView_AfterSelect(this.ucActionTreeView.SelectedNode, 
				new System.Windows.Forms.TreeViewEventArgs(this.ucActionTreeView.SelectedNode));
			if (OrderSelectedChanged != null)
			{
				// Raised directly, so m_bInitialize does not stop it; the sender is the int 0, not
				// a record ID.
				OrderSelectedChanged(0, new EventArgs());
			}
			m_bInitialize = false;
		}

		public void OrderView_ItemDeleting(object sender, OrderViewEventArgs e)
		{
			this.ucActionTreeView.OrderView_ItemDeleting
				(sender, e);
		}

		//アクション＞キャッシュ  選択
		public void ucDeviceCashView_CashSelected(object sender, DeviceCashViewEventArgs e)
		{
			this.ucActionTreeView.ucDeviceCashView_CashSelected(sender, e);
		}

		#endregion
		#region プロパティ
		/// <summary>
		/// Gives the host direct access to the tree, outside the events this control raises.
		/// </summary>
		public ActionTreeView ActionTree
		{
			get { return ucActionTreeView; }
		}

		//コピー可か？
		public bool CanCopy()
		{
			// The availability of each operation comes from the tree's own state, so it changes
			// with the tree selection.
			return ucActionTreeView.CanCopy();
		}

		//切り取り可か？
		public bool CanCut()
		{
			return ucActionTreeView.CanCut();
		}

		//貼付け可か？
		public bool CanPaste()
		{
			return ucActionTreeView.CanPaste();
		}

		//元に戻す可か？
		public bool CanUndo()
		{
			return ucActionTreeView.CanUndo();
		}

		//やり直し可か？
		public bool CanRedo()
		{
			return ucActionTreeView.CanRedo();
		}

		//ブロックフラグ
		public bool BlockFlag
		{
			get 
			{
				return ucActionTreeView.BlockFlag;
			}
		}
		#endregion
		#region 外部向けメソッド登録

		//コピー
		public void Copy()
		{
			// Each clipboard and undo operation works on the tree. Paste can lead to the tree's
			// *Changed events handled above.
			ucActionTreeView.Copy();
		}

		//切り取り
		public void Cut()
		{
			ucActionTreeView.Cut();
		}

		//貼付け
		public void Paste()
		{
			ucActionTreeView.Paste();
		}

		//元に戻す
		public void Undo()
		{
			ucActionTreeView.Undo();
		}

		//やり直し
		public void Redo()
		{
			ucActionTreeView.Redo();
		}

		//アクションのタスクの遮断
		public void SetTreeViewBlock(object sender)
		{
			// The argument is unboxed to bool, so anything that is not a boxed bool throws.
			// Callers in this control pass the literals true and false.
			ucActionTreeView.m_bTreeViewBlock = (bool)sender;
		}

		//操作数減らすのでアクションツリーにある機能のボタンを無効にする
		public void SetAllOfButtonDisable()
		{
			// All four buttons are turned off. The selection handlers turn Edit, Delete and Import
			// back on on the next selection.
			btnEdit.Enabled		= false;
			btnDelete.Enabled	= false;
			btnAdd.Enabled		= false;
			btnImport.Enabled	= false;
		}

		//アクションのツリーの追加ボタンを押下可能にする
		public void SetAddButtonEnable()
		{
			// Only Add comes back here. Edit, Delete and Import wait for the next selection
			// handler.
			btnAdd.Enabled		= true;
		}

		#endregion
		#region プライベート


		//特定のTreeNodeを選択されている状態にする
		private void SetSelectTreeNode(int iTopIndex, int iSelectedNodeLevel, int iSelectedID)
		{
			//トップのTabIndexで判別
			switch (iTopIndex)
			{
				//アクション
				case (int)ActionTopNode.Action:
					// Same restore rule as the AddExecute cancel paths: level 0 selects the group
					// node, any other level selects the ID; an unknown group index does nothing.
					if (iSelectedNodeLevel == 0)
					{
						ucActionTreeView.SetSelectedTopNode(ActionTopNode.Action);
					}
					else
					{
						//元に戻す	
						ucActionTreeView.SetSelectedID(ActionTopNode.Action,
							(int)iSelectedID);
					}
					break;
                        
					//順序制御リスト
				case (int)ActionTopNode.DataForward:
					if (iSelectedNodeLevel == 0)
					{
						ucActionTreeView.SetSelectedTopNode(ActionTopNode.DataForward);
					}
					else
					{
						//元に戻す
						ucActionTreeView.SetSelectedID(ActionTopNode.DataForward,
							(int)iSelectedID);
					}
					break;

					//キャッシュ
				case (int)ActionTopNode.DeviceCache:
					if (iSelectedNodeLevel == 0)
					{
						ucActionTreeView.SetSelectedTopNode(ActionTopNode.DeviceCache);
					}
					else
					{
						//元に戻す
						ucActionTreeView.SetSelectedID(ActionTopNode.DeviceCache,
							(int)iSelectedID);
					}
					break;

					//順序制御
				case (int)ActionTopNode.Trigger:
					if (iSelectedNodeLevel == 0)
					{
						ucActionTreeView.SetSelectedTopNode(ActionTopNode.Trigger);
					}
					else
					{
						//元に戻す
						ucActionTreeView.SetSelectedID(ActionTopNode.Trigger,
							(int)iSelectedID);
					}
					break;

				default:
					break;
			}
		}
		#endregion

        #region プライベート メソッド
		//コントロールの初期化処理
		private void InitializeControls()
		{
			// Fills the tree before any selection handler can query it.
			ucActionTreeView.MakeTreeNode();
		}

		//言語変数セット
		private void InitializeString()
		{
			// The four button captions come from StringManager keys and replace the resource texts
			// set in InitializeComponent.
			btnEdit.Text		= StringManager.GetString(SMK.EDIT);
			btnDelete.Text		= StringManager.GetString(SMK.DELETE);
			btnAdd.Text			= StringManager.GetString(SMK.ADD);
			btnImport.Text		= StringManager.GetString(SMK.IMPORT_BUTTON);
		}
		#endregion
	}
}
