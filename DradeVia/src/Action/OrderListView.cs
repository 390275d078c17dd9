/*
 * Lists the offline distribute and offline collect commands from TableManager's tables in a
 * details ListView, with the commands of each order on adjacent rows and placeholder rows for
 * orders that have none. SetItems rebuilds the list in two steps: SetUpArray reloads data_al from
 * the tables, then SetItemsSenderSortView sorts data_al and writes one row per command, grouping
 * rows by OrderID. Column clicks only change the static sort type and redo the second step. Edit
 * opens a type-specific dialog inside an undo mark, and delete removes the order and picks a
 * neighbouring order to select. Both then report the order through ItemChangeSelecting, while the
 * shared m_bInitialize flag keeps programmatic selection changes from raising that event again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using ObsaTia.Class;
using DradeVia.Action.Controls;
using APSTLw;
using APSTEnv;


namespace  DradeVia.Action
{
	/// <summary>
	/// OrderListView. Derived from UserControl
	/// </summary>
	public class OrderListView : System.Windows.Forms.UserControl
	{
		#region event
		public event EventHandler OrderChanged;
		/// <summary>
		/// Subscribers are attached to the edit dialog's event of the same name. This control also
		/// raises it itself after a cancelled edit.
		/// </summary>
		public event EventHandler TriggerAdded;
		public event EventHandler TriggerEdited;
		/// <summary>
		/// Carries the affected order in OrderViewEventArgs. It is raised on a user selection,
		/// after a successful edit, after a cancelled edit when TriggerAdded has subscribers, and
		/// after a delete.
		/// </summary>
		public event OrderViewHandler ItemChangeSelecting;
		public event OrderViewHandler ItemDeleting;
		/// <summary>
		/// Raised with a boxed bool as the sender: true before an edit dialog opens and false once
		/// it has closed.
		/// </summary>
		public event EventHandler TreeViewBlock;
		#endregion

		#region member valiable
		static APSTLw.Lw lw = new APSTLw.Lw( "OrderListView" );

		/// <summary>
		/// Must be set by the owner before editing or deleting. SetOrderNode is called on it
		/// without a null check after every delete and when an edit changes the order name.
		/// </summary>
		public DradeVia.Action.Controls.ActionTreeView LeftActionTree;
		/// <summary>
		/// Passed to GetDestDeviceTypeDisplay for each row. Nothing in this control fills it.
		/// </summary>
		public Hashtable SymbolCache;
		//private OrderListViewの子供を束ねている
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Button btnEdit;
		private System.Windows.Forms.Button btnDelete;
		/// <summary>
		/// The capacity is only the initial size, not a limit.
		/// </summary>
		private ArrayList data_al = new ArrayList( 100 );
		/// <summary>
		/// Holds only the placeholder rows for orders without commands. SetUpArray replaces it with
		/// a fresh schema clone each time, so these rows never reach the real CommandList.
		/// </summary>
		private DataTable tmp_command_table = new DataTable( "tmp_command_table" );
		/// <summary>
		/// Set by lvOrder_ColumnClick and for a short time by TempSortDataAlByName. SetItems never
		/// resets it, so the chosen sort survives every rebuild.
		/// </summary>
		public static OrderListViewSortType T_SortType = OrderListViewSortType.Default;
		/// <summary>
		/// Re-entrancy guard. While it is true, lvOrder_SelectedIndexChanged returns at once and
		/// the guarded part of Reset(bool) is skipped.
		/// </summary>
		private bool m_bInitialize = false;
		/// <summary>
		/// sortをする必要が出た場合にordernameで一時sortするが
		/// その時に一時的に現SortTypeを退避するための変数
		/// </summary>
		private OrderListViewSortType m_temp_current_sort_type;
		#endregion


		#region enum
		/// <summary>
		/// Values 5 to 8 pair with 1 to 4 by column. A repeated click on the same column in
		/// lvOrder_ColumnClick switches to the second value of the pair.
		/// </summary>
		public enum OrderListViewSortType : int
		{
			Default = 0,
			OrderName = 1,
			TriggerName = 2,
			SrcPath = 3,
			DestPath = 4,
			OrderNameRV = 5,
			TriggerNameRV = 6,
			SrcPathRV = 7,
			DestPathRV = 8
		}
		#endregion

		public OrderListView()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();

			// Runs after InitializeComponent, so the StringManager texts replace the header and
			// button texts read from resources.
			InitializeString();

		}


		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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

		private System.Windows.Forms.ListView lvOrder;


		private System.Windows.Forms.ColumnHeader chOrderName;
		private System.Windows.Forms.ColumnHeader chSourceInfo;
		private System.Windows.Forms.ColumnHeader chDestInfo;
		private System.Windows.Forms.ColumnHeader chDataType;
		private System.Windows.Forms.ColumnHeader chNumber;
		private System.Windows.Forms.ColumnHeader chRecieveDevice;
		private System.Windows.Forms.ColumnHeader chRecieveDataType;
		private System.Windows.Forms.ImageList ILorderIcon;
		private System.Windows.Forms.ColumnHeader chTriggerName;
		private System.Windows.Forms.ColumnHeader chDestDataType;
 
		/// <summary>
		/// The block after ResumeLayout turns both buttons off outside product mode, overriding the
		/// Enabled values read from resources.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OrderListView));
			this.btnEdit = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.lvOrder = new System.Windows.Forms.ListView();
			this.chOrderName = new System.Windows.Forms.ColumnHeader();
			this.chTriggerName = new System.Windows.Forms.ColumnHeader();
			this.chSourceInfo = new System.Windows.Forms.ColumnHeader();
			this.chDataType = new System.Windows.Forms.ColumnHeader();
			this.chDestInfo = new System.Windows.Forms.ColumnHeader();
			this.chDestDataType = new System.Windows.Forms.ColumnHeader();
			this.chNumber = new System.Windows.Forms.ColumnHeader();
			this.chRecieveDevice = new System.Windows.Forms.ColumnHeader();
			this.chRecieveDataType = new System.Windows.Forms.ColumnHeader();
			this.ILorderIcon = new System.Windows.Forms.ImageList(this.components);
			this.SuspendLayout();

			this.btnEdit.AccessibleDescription = resources.GetString("btnEdit.AccessibleDescription");
			this.btnEdit.AccessibleName = resources.GetString("btnEdit.AccessibleName");
			this.btnEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnEdit.Anchor")));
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
			this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);


			this.btnDelete.AccessibleDescription = resources.GetString("btnDelete.AccessibleDescription");
			this.btnDelete.AccessibleName = resources.GetString("btnDelete.AccessibleName");
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDelete.Anchor")));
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
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);

			this.lvOrder.AccessibleDescription = resources.GetString("lvOrder.AccessibleDescription");
			this.lvOrder.AccessibleName = resources.GetString("lvOrder.AccessibleName");
			this.lvOrder.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvOrder.Alignment")));
			this.lvOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvOrder.Anchor")));
			this.lvOrder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvOrder.BackgroundImage")));
			this.lvOrder.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.chOrderName,
																					  this.chTriggerName,
																					  this.chSourceInfo,
																					  this.chDataType,
																					  this.chDestInfo,
																					  this.chDestDataType,
																					  this.chNumber,
																					  this.chRecieveDevice,
																					  this.chRecieveDataType});
			this.lvOrder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvOrder.Dock")));
			this.lvOrder.Enabled = ((bool)(resources.GetObject("lvOrder.Enabled")));
			this.lvOrder.Font = ((System.Drawing.Font)(resources.GetObject("lvOrder.Font")));
			this.lvOrder.FullRowSelect = true;
			this.lvOrder.GridLines = true;
			this.lvOrder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvOrder.ImeMode")));
			this.lvOrder.LabelWrap = ((bool)(resources.GetObject("lvOrder.LabelWrap")));
			this.lvOrder.Location = ((System.Drawing.Point)(resources.GetObject("lvOrder.Location")));
			this.lvOrder.MultiSelect = false;
			this.lvOrder.Name = "lvOrder";
			this.lvOrder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvOrder.RightToLeft")));
			this.lvOrder.Size = ((System.Drawing.Size)(resources.GetObject("lvOrder.Size")));
			this.lvOrder.SmallImageList = this.ILorderIcon;
			this.lvOrder.TabIndex = ((int)(resources.GetObject("lvOrder.TabIndex")));
			this.lvOrder.Text = resources.GetString("lvOrder.Text");
			this.lvOrder.View = System.Windows.Forms.View.Details;
			this.lvOrder.Visible = ((bool)(resources.GetObject("lvOrder.Visible")));
			this.lvOrder.DoubleClick += new System.EventHandler(this.lvOrder_DoubleClick);
			this.lvOrder.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvOrder_ColumnClick);
			this.lvOrder.SelectedIndexChanged += new System.EventHandler(this.lvOrder_SelectedIndexChanged);

			this.chOrderName.Text = resources.GetString("chOrderName.Text");
			this.chOrderName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chOrderName.TextAlign")));
			this.chOrderName.Width = ((int)(resources.GetObject("chOrderName.Width")));

			this.chTriggerName.Text = resources.GetString("chTriggerName.Text");
			this.chTriggerName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chTriggerName.TextAlign")));
			this.chTriggerName.Width = ((int)(resources.GetObject("chTriggerName.Width")));

			this.chSourceInfo.Text = resources.GetString("chSourceInfo.Text");
			this.chSourceInfo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chSourceInfo.TextAlign")));
			this.chSourceInfo.Width = ((int)(resources.GetObject("chSourceInfo.Width")));

			this.chDataType.Text = resources.GetString("chDataType.Text");
			this.chDataType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chDataType.TextAlign")));
			this.chDataType.Width = ((int)(resources.GetObject("chDataType.Width")));

			this.chDestInfo.Text = resources.GetString("chDestInfo.Text");
			this.chDestInfo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chDestInfo.TextAlign")));
			this.chDestInfo.Width = ((int)(resources.GetObject("chDestInfo.Width")));

			this.chDestDataType.Text = resources.GetString("chDestDataType.Text");
			this.chDestDataType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chDestDataType.TextAlign")));
			this.chDestDataType.Width = ((int)(resources.GetObject("chDestDataType.Width")));

			this.chNumber.Text = resources.GetString("chNumber.Text");
			this.chNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chNumber.TextAlign")));
			this.chNumber.Width = ((int)(resources.GetObject("chNumber.Width")));

			this.chRecieveDevice.Text = resources.GetString("chRecieveDevice.Text");
			this.chRecieveDevice.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chRecieveDevice.TextAlign")));
			this.chRecieveDevice.Width = ((int)(resources.GetObject("chRecieveDevice.Width")));

			this.chRecieveDataType.Text = resources.GetString("chRecieveDataType.Text");
			this.chRecieveDataType.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chRecieveDataType.TextAlign")));
			this.chRecieveDataType.Width = ((int)(resources.GetObject("chRecieveDataType.Width")));

			this.ILorderIcon.ImageSize = ((System.Drawing.Size)(resources.GetObject("ILorderIcon.ImageSize")));
			this.ILorderIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ILorderIcon.ImageStream")));
			this.ILorderIcon.TransparentColor = System.Drawing.Color.Transparent;

			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lvOrder);
			this.Controls.Add(this.btnEdit);
			this.Controls.Add(this.btnDelete);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "OrderListView";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

			if( !APSTManager.IsProduct )
			{
				this.btnEdit.Enabled = false;
				this.btnDelete.Enabled = false;
			}
		}
		#endregion

		private void InitializeString()
		{
			this.chOrderName.Text = StringManager.GetString( SMK.DradeVia_Action_SequenceView_chName_Text );
			this.chTriggerName.Text = StringManager.GetString( SMK.TRIGGER_NAME );
			this.chSourceInfo.Text = StringManager.GetString( SMK.DradeVia_Action_Controls_CollectDataSelector_gbSource_Text );
			this.chDataType.Text = StringManager.GetString( SMK.DradeVia_Action_Controls_DataSelector_lblDataType_Text );
			this.chDestInfo.Text = StringManager.GetString( SMK.DradeVia_Action_DistributeEditDialog_gbRecieve_Text );
			// The source and destination data type columns use the same caption key, so their
			// headers read alike.
			this.chDestDataType.Text = StringManager.GetString( SMK.DradeVia_Action_Controls_DataSelector_lblDataType_Text );
			this.chNumber.Text = StringManager.GetString( SMK.DradeVia_Action_CashEditDialog_dgcByte_HeaderText );
			this.chRecieveDevice.Text = StringManager.GetString( SMK.CommandList_19 );
			this.chRecieveDataType.Text = StringManager.GetString( SMK.CommandList_18 );
			this.btnEdit.Text = StringManager.GetString( SMK.EDIT );
			this.btnDelete.Text = StringManager.GetString( SMK.DELETE );
		}


		#region method
		/// <summary>
		/// Matches rows by OrderID through GetOrderListFromListViewItem, so every row of an order
		/// is selected, including continuation rows. If no row matches, the list is left with
		/// nothing selected.
		/// </summary>
		public void ChangeSelectOrderItem( int order_id )
		{
			// Keeps lvOrder_SelectedIndexChanged from raising ItemChangeSelecting for these
			// programmatic selection changes.
			m_bInitialize = true;
			try
			{
				// Clears the selection and the custom highlight from every row before marking the
				// target order.
				foreach( ListViewItem lvi in lvOrder.Items )
				{
					lvi.Selected = false;
					lvi.Focused = false; 
					lvi.BackColor = SystemColors.Window;
				}

				bool flag = false;
				foreach( ListViewItem lvi in lvOrder.Items )
				{
					T_OrderList man = GetOrderListFromListViewItem( lvi );
					if( man.OrderID == order_id )
					{
						lvi.Selected = true;
						lvi.Focused = true; 
						if( !flag )
						{
							// Every row of the order is highlighted, but only its first row is
							// scrolled into view.
							lvi.EnsureVisible();
						}
						// This highlight stays on the rows until lvOrder_SelectedIndexChanged or
						// the next call here resets them to the window colour.
						lvi.BackColor = Color.FromArgb( 216, 228, 248 );
						flag = true;
					}
				}
			}
			finally
			{
				m_bInitialize = false;
			}
		}

		/// <summary>
		/// With force_flag the list is rebuilt even while a selection update holds m_bInitialize.
		/// Otherwise the guarded rebuild is skipped during one.
		/// </summary>
		public void Reset( bool force_flag )
		{
			if( force_flag )
			{
				this.SetItems();
			}

			if( m_bInitialize ) return;

			try
			{
				m_bInitialize = true;
				this.SetItems();
			}
			finally
			{
				m_bInitialize = false;
			}
		}

		/// <summary>
		/// Rebuilds without setting m_bInitialize, unlike the guarded path of Reset(bool).
		/// </summary>
		public void Reset()
		{
			this.SetItems();
		}

		private void SetItems()
		{
			// Does nothing until TableManager has loaded its tables.
			if( !TableManager.IsInitialized ) return;

			this.SetUpArray();
			this.SetItemsSenderSortView();
			return;
		}

		/// <summary>
		/// Builds data_al in two passes: first the commands of the two offline types, then a
		/// placeholder for each order that has no command at all.
		/// </summary>
		private void SetUpArray()
		{
			 
			 lvOrder.Items.Clear();
			data_al.Clear();
			tmp_command_table.Clear();
			// Clone copies only the schema, so placeholder rows start from an empty table on every
			// rebuild.
			tmp_command_table = TableManager.NPJTables.CommandList.Clone();

			Hashtable ht = new Hashtable(TableManager.NPJTables.OrderList.Rows.Count);

			// An empty filter returns every row of the table.
			DataRow[] dra = TableManager.NPJTables.CommandList.Select("");
			CommandListItem cli;
			foreach( DataRow dr in dra )
			{
				cli = new CommandListItem();
				cli.Row = dr;
				// Each OrderID in CommandList is recorded here whatever the command type. So an
				// order whose commands are all of other types gets no placeholder and does not
				// appear in the list.
				ht[cli.OrderID] = true;

				// Only offline distribute and offline collect commands are listed.
				if( cli.OrderType == CommandList.COMMANDTYPE_OFFLINEDISTRIBUTE
					 || cli.OrderType == CommandList.COMMANDTYPE_OFFLINECASH )
				{
					data_al.Add( cli );
				}
			}

			dra = TableManager.NPJTables.OrderList.Select("");
			T_OrderList order_list;
			CommandListItem new_cli;
			DataTable tmp_used_id_table;
			foreach( DataRow dr in dra )
			{
				order_list = new T_OrderList();
				order_list.Row = dr;
				// Orders without any command row still get one placeholder item. That item is
				// built in tmp_command_table, so it is never added to the real CommandList.
				if( ht[order_list.OrderID] == null )
				{
					new_cli = new CommandListItem();
					// Each placeholder gets its own table with UsedIDTable's layout, so AddNew is
					// never given the real UsedIDTable.
					tmp_used_id_table = new DataTable( "tmp_used_id_table" );
					
					TableManager.CopyTableDef( TableManager.NPJTables.UsedIDTable, tmp_used_id_table );

					new_cli.AddNew( tmp_command_table, tmp_used_id_table );
					new_cli.OrderID = order_list.OrderID;
					
					// The placeholder's type is whatever AddNew set. It is listed only when that
					// is one of the two offline types.
					if( new_cli.OrderType == CommandList.COMMANDTYPE_OFFLINEDISTRIBUTE 
						 || new_cli.OrderType == CommandList.COMMANDTYPE_OFFLINECASH )
					{
						data_al.Add( new_cli );
					}
				}
			}
		}

		private void SetItemsSenderSortView()
		{

			// Clearing here also covers column clicks, which call this method without going
			// through SetUpArray.
			if( lvOrder.Items.Count != 0 )
			{
				lvOrder.Items.Clear();
			}

			
		
			// The sort order follows the static T_SortType, which is shared by every instance.
			// Rows of one OrderID must stay adjacent, because the grouping below only compares
			// each row with the previous one.
			data_al.Sort();

			
			// The previous item. A null value makes the first item of data_al always start a new
			// order row.
			T_CommandList pre_tcl = null;
			foreach( CommandListItem tcl in data_al )
			{
				ListViewItem lvi = null;
				bool flag = false;
				if( pre_tcl == null )
				{
					lvi = lvOrder.Items.Add( tcl.GetOrderName() );
					// An empty trigger name is shown in red.
					if(tcl.TriggerName == ""){
						lvi.SubItems.Add( tcl.TriggerNameCaption ).ForeColor = Color.Red;
					}else{
						lvi.SubItems.Add( tcl.TriggerNameCaption ).ForeColor = Color.Black;
					}
				}
				else
				{
					// For OrderIDs 5, 5, 7 in sorted order, the rows read name 5, blank, name 7.
					if( pre_tcl.OrderID != tcl.OrderID )
					{
						lvi = lvOrder.Items.Add( tcl.GetOrderName() );
						if(tcl.TriggerName == ""){
							lvi.SubItems.Add( tcl.TriggerNameCaption ).ForeColor = Color.Red;
						}else{
							lvi.SubItems.Add( tcl.TriggerNameCaption ).ForeColor = Color.Black;
						}
					}
					else
					{
						// A further command of the same order gets a blank name, a blank trigger
						// and no icon, so it reads as a continuation row.
						lvi = lvOrder.Items.Add( "" );
						lvi.SubItems.Add( "" );
						flag = true;
					}
				}

				// Every row, continuation rows included, keeps its CommandListItem.
				// GetOrderListFromListViewItem resolves it back to the order for selection, edit
				// and delete.
				lvi.Tag = tcl;

				if( !flag )
				{
					if( tcl.OrderType == CommandList.COMMANDTYPE_OFFLINECASH )
					{
						// Icon 0 marks a collect (cash) order and icon 1 marks a distribute order.
						lvi.ImageIndex = 0;
					}
					else
					{
						lvi.ImageIndex = 1;
					}
				}
				else
				{
					// An index of -1 shows no icon.
					lvi.ImageIndex = -1;
				}

				// Sub-items must follow the column order set in InitializeComponent. Columns 0 and
				// 1 were already added above.
				lvi.SubItems.Add( tcl.GetLeftFullPath() );
				lvi.SubItems.Add( tcl.GetSrcDeviceTypeDisplay() );
				lvi.SubItems.Add( tcl.GetRightFullPath() );
				lvi.SubItems.Add( tcl.GetDestDeviceTypeDisplay( this.SymbolCache ) );
				lvi.SubItems.Add( tcl.GetSrcDeviceCountDisplay() );
				lvi.SubItems.Add( tcl.ConsumerFinDev );
				lvi.SubItems.Add( tcl.GetConsumerDataType() );

				pre_tcl = tcl;
			}
		}
		#endregion

		#region event handler
		/// <summary>
		/// Changes only the sort type and redraws from the data_al already loaded, without reading
		/// the tables again. For columns 1, 2 and 4 the clicks alternate: TriggerName, then
		/// TriggerNameRV, then TriggerName again, because the RV value differs from the base value.
		/// </summary>
		private void lvOrder_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			switch( e.Column )
			{
				case 0:
					// Default counts as sorted by order name, so the first click on column 0 gives
					// OrderNameRV. A second click then gives OrderName.
					if( T_SortType != OrderListViewSortType.OrderName && T_SortType!= OrderListViewSortType.Default )
					{
                        T_SortType = OrderListViewSortType.OrderName;
					}
					else
					{
                        T_SortType = OrderListViewSortType.OrderNameRV;
					}
					break;
				case 1:
					if( T_SortType != OrderListViewSortType.TriggerName )
					{
                        T_SortType = OrderListViewSortType.TriggerName;
					}
					else
					{
                        T_SortType = OrderListViewSortType.TriggerNameRV;
					}
					break;
				case 2:
					if( T_SortType != OrderListViewSortType.SrcPath )
					{
                        T_SortType = OrderListViewSortType.SrcPath;
					}
					else
					{
                        T_SortType = OrderListViewSortType.SrcPathRV;
					}
					break;
				case 4:
					if( T_SortType != OrderListViewSortType.DestPath )
					{
                        T_SortType = OrderListViewSortType.DestPath;
					}
					else
					{
                        T_SortType = OrderListViewSortType.DestPathRV;
					}
					break;
				// Columns 3 and 5 to 8 have no own sort. They toggle between Default and
				// OrderNameRV.
				default:
					if( T_SortType != OrderListViewSortType.Default )
					{
                        T_SortType = OrderListViewSortType.Default;
					}
					else
					{
                        T_SortType = OrderListViewSortType.OrderNameRV;
					}
					break;
			}

            this.SetItemsSenderSortView();
		}

		private void btnEdit_Click(object sender, System.EventArgs e)
		{
			this.ShowEditOrderDlg();
			lvOrder.Focus();
		}

		/// <summary>
		/// For a CommandListItem tag, every call builds a new T_OrderList loaded by OrderID, so
		/// callers never share one order object.
		/// </summary>
		private T_OrderList GetOrderListFromListViewItem( ListViewItem lvi )
		{
			T_OrderList order_list = null;

			// Returns null when the tag is neither type.
			if( lvi.Tag is CommandListItem )
			{
				CommandListItem cli = (CommandListItem)lvi.Tag;
				order_list = new T_OrderList();
				order_list.SetRow( cli.OrderID );
			}
			else if( lvi.Tag is T_OrderList )
			{
				order_list = (T_OrderList)lvi.Tag;
			}
			return order_list;
		}

		/// <summary>
		/// The dialog is chosen by the order's type. Orders of other types leave the method right
		/// after TreeViewBlock(true).
		/// </summary>
		private void ShowEditOrderDlg()
		{
			if( lvOrder.SelectedItems.Count <= 0 ) return;

			ListViewItem lvi = lvOrder.SelectedItems[0];

    		T_OrderList order_list = this.GetOrderListFromListViewItem( lvi );

			Form dlg = null;

			// Blocks the tree before any table change, so the dialog works against a tree that
			// does not react.
			if( TreeViewBlock != null ) TreeViewBlock( true, new EventArgs() );

			if( order_list.OrderType == CommandList.COMMANDTYPE_OFFLINEDISTRIBUTE )
			{
				// The mark lets a cancel roll back every table change the dialog made. PackEnd
				// runs after the dialog whatever its result.
				TableManager.NPJTables.PackStartMark( DistributeAddDialog.UndoMarkString );
				DistributeAddDialog ddlg = new DistributeAddDialog();
				ddlg.OrderID = order_list.OrderID;
				if( TriggerEdited != null ) ddlg.TriggerEdited += new EventHandler( this.TriggerEdited );
				if( TriggerAdded != null ) ddlg.TriggerAdded += new EventHandler( this.TriggerAdded );
				dlg = ddlg;
			}
			else if( order_list.OrderType == CommandList.COMMANDTYPE_OFFLINECASH )
			{
				TableManager.NPJTables.PackStartMark( CollectAddDialog.UndoMarkString );
				CollectAddDialog ddlg = new CollectAddDialog();
				ddlg.OrderID = order_list.OrderID;
				if( TriggerEdited != null ) ddlg.TriggerEdited += new EventHandler( this.TriggerEdited );
				if( TriggerAdded != null ) ddlg.TriggerAdded += new EventHandler( this.TriggerAdded );
				dlg = ddlg;
			}
			else return;
			string bf_name = order_list.OrderName;

			dlg.ShowDialog( this );  // 途中終了、完了にかかわらず実行

			// Closes the mark whether the dialog was confirmed or cancelled.
			TableManager.NPJTables.PackEnd();
			// On OK, the tree is unblocked first, then the list is rebuilt from the changed
			// tables, then the edited order is announced.
			if( dlg.DialogResult == DialogResult.OK )
			{
				if(TreeViewBlock != null)TreeViewBlock(false, new EventArgs());
				this.SetItems();
				// The order nodes in the tree are rebuilt only when the name differs from the one
				// read before the dialog.
				if( bf_name != order_list.OrderName )
				{
					LeftActionTree.SetOrderNode();	
				}
				if( ItemChangeSelecting != null ) 
				{
					OrderViewEventArgs ovea = new OrderViewEventArgs();
					ovea.OrderList = (T_OrderList)order_list;
					ItemChangeSelecting( this, ovea );
				}
			}
			else
			{
				if( order_list.OrderType == CommandList.COMMANDTYPE_OFFLINEDISTRIBUTE )
				{
					// Undo first, then TriggerAdded, so listeners refresh against the restored
					// tables.
					TableManager.NPJTables.UndoUntilMark( DistributeAddDialog.UndoMarkString  ); 
				}
				else
				{
					TableManager.NPJTables.UndoUntilMark( CollectAddDialog.UndoMarkString ); 
				}
				// On cancel, unblocking the tree and announcing the order happen here only when
				// TriggerAdded has subscribers. Otherwise the branch below only unblocks the tree.
				if( TriggerAdded != null )
				{
					TriggerAdded( this, new EventArgs() );
				
					if(TreeViewBlock != null)TreeViewBlock(false, new EventArgs());
					if( ItemChangeSelecting != null ) 
					{
						OrderViewEventArgs ovea = new OrderViewEventArgs();
						ovea.OrderList = (T_OrderList)order_list;
						ItemChangeSelecting( this, ovea );
					}
				}
				else if( TreeViewBlock != null ) TreeViewBlock( false, new EventArgs() );
			}
			dlg.Dispose();
			// Requested after both results, once the dialog has been disposed.
			ActionManager.UpdateNodeInfoRequest();

			// Reselects the edited order after the rebuild, which cleared the selection.
			this.ChangeSelectOrderItem( order_list.OrderID );
		}

		/// <summary>
		/// Resets every custom highlight, then reports only the order of the first selected row.
		/// When the selection becomes empty, no event is raised.
		/// </summary>
		private void lvOrder_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Returns when the selection change came from ChangeSelectOrderItem, btnDelete_Click
			// or another guarded path.
			if( m_bInitialize ) return;
			try
			{
				m_bInitialize = true;
				foreach( ListViewItem lvi in lvOrder.Items )
				{
					lvi.BackColor = SystemColors.Window;
				}

				if( lvOrder.SelectedItems.Count <= 0 )return;
			
				T_OrderList order_list = this.GetOrderListFromListViewItem( lvOrder.SelectedItems[0] );
				OrderViewEventArgs ovea = new OrderViewEventArgs();
				ovea.OrderList = (T_OrderList)order_list;
				if( ItemChangeSelecting != null ) this.ItemChangeSelecting( this, ovea );
			}
			finally
			{
				m_bInitialize = false;
			}
		}

        /// <summary>
        /// Re-sorts by name only when the current type is neither Default nor OrderName. The flag
        /// tells RV_TempSortDataAlByName whether it must restore the saved type.
        /// </summary>
        private void TempSortDataAlByName(ref bool temp_sort_flag)
        {
            m_temp_current_sort_type = T_SortType;
            if (T_SortType != OrderListViewSortType.Default && m_temp_current_sort_type != OrderListViewSortType.OrderName)
            {
                T_SortType = OrderListViewSortType.OrderName;
                data_al.Sort();
                temp_sort_flag = true;
            }
        }

        /// <summary>
        /// Restores the saved type and sorts again only when TempSortDataAlByName actually
        /// re-sorted. It then clears the flag, so a second call does nothing.
        /// </summary>
        private void RV_TempSortDataAlByName(ref bool temp_sort_flag)
        {
            if (temp_sort_flag)
            {
                T_SortType = m_temp_current_sort_type;
                data_al.Sort();
                temp_sort_flag = false;
            }
        }

		/// <summary>
		/// m_bInitialize stays set for the whole delete, so the rebuild and reselection below never
		/// reach lvOrder_SelectedIndexChanged. Nothing happens unless both ItemDeleting and
		/// ItemChangeSelecting have subscribers.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
            // Set before the early returns below. The finally block clears it on every exit path.
            this.m_bInitialize = true;
			// Stays 0 on every early return and when no order is left, so the finally block skips
			// reselection.
			int sel_id= 0;
			try
			{
				if( this.ItemDeleting == null ) return;
				if( this.ItemChangeSelecting == null ) return;
				if( lvOrder.SelectedItems.Count <= 0 ) return;


				T_OrderList order_list = this.GetOrderListFromListViewItem( lvOrder.SelectedItems[0] );
        		
				string name = order_list.OrderName;
				// Answering no leaves the tables untouched and only gives the focus back to the
				// list.
				if( !MessageManager.YesNoMessage( SMK.DataForward, MMK.DELETE_MESSAGE, name ) ) 
				{
					lvOrder.Focus();
					return;
				}

				// The deletion is grouped between PackStart and PackEnd.
				TableManager.NPJTables.PackStart();
				order_list.Delete();
				TableManager.NPJTables.PackEnd();
				// The tree is rebuilt before the list, which SetItems then reloads without the
				// deleted order's rows.
				LeftActionTree.SetOrderNode();


				this.SetItems();

				bool temp_sort_flag = false;
				// The name comparison below assumes data_al is in name order. This call ensures it
				// unless the current sort is Default or OrderName.
				this.TempSortDataAlByName( ref temp_sort_flag );

				// 選択変更イベント処理：
				// data_al上の順位で、
				// 削除したorderの前にあるorderを探して、それを選択する
				CommandListItem sel_cli = null;
				// Picks the first order whose name sorts at or after the deleted name, otherwise
				// the last one. With A, C, E left after deleting D, E is chosen; after deleting F,
				// E is chosen as the last entry.
				for( int i = 0; i < data_al.Count; i++ )
				{
					CommandListItem cli = (CommandListItem)data_al[i];
					string cur_name = cli.GetOrderName();
                    if (cur_name.CompareTo(name) >= 0)
                    {
                        sel_cli = cli;
                        break;
                    }
                    else
                    {
                        sel_cli = cli;
                    }
				}

				// この関数に入った時点で、TreeViewBlockはfalseな状態だから、このイベントが実行されても問題ない
				if( data_al.Count != 0 )
				{
					// order薄、trigger薄が同時に表示される、コマンドデータ為のイベント〜
					// 今回はダミーデータを入れて処理を流すつもり！
					OrderViewEventArgs ovea = new OrderViewEventArgs();
					ovea.OrderList = new T_OrderList();
					// Uses the order of the neighbour chosen above, not the deleted one.
					ovea.OrderList.SetRow( sel_cli.OrderID );
					// Restores the user's sort before raising the event, so the list order matches
					// what is shown.
					this.RV_TempSortDataAlByName( ref temp_sort_flag ); 
					this.ItemChangeSelecting( this, ovea );
					// Read back after the event, since a handler may replace ovea.OrderList. A
					// value of 0 (empty list or early return) skips reselection.
					sel_id = ovea.OrderList.OrderID;
				}
				else
				{
					this.RV_TempSortDataAlByName( ref temp_sort_flag ); 
				}
			}
			finally
			{
				// ChangeSelectOrderItem sets and clears m_bInitialize itself, so the flag is
				// already false when the next statement runs.
				if( sel_id != 0 )
				{
					this.ChangeSelectOrderItem( sel_id );
				}
				this.m_bInitialize = false;
				lvOrder.Focus();
			}
		}

		private void lvOrder_DoubleClick(object sender, System.EventArgs e)
		{
			// Matches the buttons being disabled in InitializeComponent when not a product.
			if( !APSTManager.IsProduct ) return;
			// Double-clicking does the same as the Edit button, but only with a row selected and
			// in product mode.
			if( lvOrder.SelectedItems.Count <= 0 ) return;
			this.ShowEditOrderDlg();
			lvOrder.Focus();
		}
		#endregion
	}
	
}
