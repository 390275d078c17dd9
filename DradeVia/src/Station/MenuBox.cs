/*
 * A user control that shows the same stations in two views, a tree on one tab and a list on the
 * other, with add, delete and find buttons above them. Changes pushed in from outside (add,
 * change, erase, select) go to both views so they stay in step. Delete, copy, cut, paste and the
 * selected station ID go only to the view whose tab is active. A paste in either view rebuilds
 * both views before PastNode is raised. While a bound StationProperty is in edit mode, the whole
 * control is disabled.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using NPJDb;
using ObsaTia.Class;
using ObsaTia.Interface;
using APSTEnv;

namespace DradeVia.Station
{
	/// <summary> Creates a MenuBox class instance</summary>
	public class MenuBox : System.Windows.Forms.UserControl, IEditOperate
    {
        #region string init
        /// <summary>
        /// Replaces the button and tab texts loaded from resources with StringManager strings, so
        /// it must run after InitializeComponent has created the controls.
        /// </summary>
        private void InitializeString()
        {
            tpTree.Text = StringManager.GetString(SMK.DradeVia_Station_MenuBox_tpTree_Text);
            tpList.Text = StringManager.GetString(SMK.DradeVia_Station_MenuBox_tpList_Text);
            btnStationAdd.Text = StringManager.GetString(SMK.NodeAdd);
            btnStationDelete.Text = StringManager.GetString(SMK.NodeDelete);
            btnStationSearch.Text = StringManager.GetString(SMK.FINDNODE);
        }
        #endregion

        #region initialize controls
        private void InitializeControls()
        {

        }
        #endregion

        #region initialize tool tip
        /// <summary>
        /// Overwrites the tooltips that InitializeComponent set from resources, for the same three
        /// buttons.
        /// </summary>
        private void InitializeToolTip()
        {
            tt.SetToolTip(btnStationAdd, StringManager.GetString(SMK.btnNodeAdd_ToolTip));
            tt.SetToolTip(btnStationDelete, StringManager.GetString(SMK.btnNodeDelete_ToolTip));
            tt.SetToolTip(btnStationSearch, StringManager.GetString(SMK.btnNodeSearch_ToolTip));
        }
        #endregion
        private enum StationSelector
        {
            Tree,
            List
        }
		private System.Windows.Forms.Button btnStationAdd;
        private System.Windows.Forms.Button btnStationDelete;
        private TabControl tabStation;
        private TabPage tpTree;
        private TabPage tpList;
        /// <summary>
        /// Hosted on tpTree; its PastNode and NodeAddClick events share the list view's handlers.
        /// </summary>
        private DradeVia.Station.Controls.StationTreeView ucStationTree;
		private DradeVia.Station.Controls.StationListView ucStationList;
		/// <summary>
		/// Created with the components container, so it is disposed along with it.
		/// </summary>
		private System.Windows.Forms.ToolTip tt;
		private System.Windows.Forms.Button btnStationSearch;
		/// <summary>
		/// Owns the tooltip and is disposed in Dispose when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;
						
		/// <summary> Defines the MenuBox class constructor.</summary>
		public MenuBox()
		{	
			//Form Designer Required
			InitializeComponent();
            // Columns only exist after InitializeComponent; the indexer throws
            // ArgumentOutOfRangeException if the list has fewer than two columns.
            ucStationList.Columns[0].Width = 87;
            ucStationList.Columns[1].Width = 87;
            // This only sets the page visible; SelectedIndex stays 0 from InitializeComponent, so
            // the tree tab is still the one selected.
            tpList.Show();
            InitializeString();     //자원문자열 초기화
            InitializeControls();   //컨트롤 초기화
            InitializeToolTip();    //툴팁 초기화
            
        }

        #region Event Handling
        #region Variables that wire events
        /// <summary> Defines UserControl event.</summary>
        public event EventHandler ExecFindNode;

        /// <summary> Defines UserControl event.</summary>
        public event EventHandler PastNode;
        #endregion
        #endregion

        #region Disose
		/// <summary>Releases all resources used by UserControl.</summary>
		protected override void Dispose(bool disposing)
		{
			// components may be null if InitializeComponent never ran, so it is checked before
			// disposal.
			if(disposing && components != null)
				components.Dispose();
			
			base.Dispose(disposing);
		}
		#endregion

		#region InitializeComponent															
        /// <summary>
        /// Initializes components
        /// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MenuBox));
			this.btnStationAdd = new System.Windows.Forms.Button();
            this.btnStationDelete = new System.Windows.Forms.Button();
            this.tabStation = new System.Windows.Forms.TabControl();
            this.tpTree = new System.Windows.Forms.TabPage();
            this.ucStationTree = new DradeVia.Station.Controls.StationTreeView();
            this.tpList = new System.Windows.Forms.TabPage();
            this.ucStationList = new DradeVia.Station.Controls.StationListView();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.btnStationSearch = new System.Windows.Forms.Button();
            this.tabStation.SuspendLayout();
            this.tpTree.SuspendLayout();
            this.tpList.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStationAdd
            // 
            this.btnStationAdd.AccessibleDescription = resources.GetString("btnStationAdd.AccessibleDescription");
            this.btnStationAdd.AccessibleName = resources.GetString("btnStationAdd.AccessibleName");
            this.btnStationAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnStationAdd.Anchor")));
            this.btnStationAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnStationAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStationAdd.BackgroundImage")));
            this.btnStationAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnStationAdd.Dock")));
            this.btnStationAdd.Enabled = ((bool)(resources.GetObject("btnStationAdd.Enabled")));
            this.btnStationAdd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnStationAdd.FlatStyle")));
            this.btnStationAdd.Font = ((System.Drawing.Font)(resources.GetObject("btnStationAdd.Font")));
            this.btnStationAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnStationAdd.Image")));
            this.btnStationAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStationAdd.ImageAlign")));
            this.btnStationAdd.ImageIndex = ((int)(resources.GetObject("btnStationAdd.ImageIndex")));
            this.btnStationAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnStationAdd.ImeMode")));
            this.btnStationAdd.Location = ((System.Drawing.Point)(resources.GetObject("btnStationAdd.Location")));
            this.btnStationAdd.Name = "btnStationAdd";
            this.btnStationAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnStationAdd.RightToLeft")));
            this.btnStationAdd.Size = ((System.Drawing.Size)(resources.GetObject("btnStationAdd.Size")));
            this.btnStationAdd.TabIndex = ((int)(resources.GetObject("btnStationAdd.TabIndex")));
            this.btnStationAdd.Text = resources.GetString("btnStationAdd.Text");
            this.btnStationAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStationAdd.TextAlign")));
            this.tt.SetToolTip(this.btnStationAdd, resources.GetString("btnStationAdd.ToolTip"));
            this.btnStationAdd.Visible = ((bool)(resources.GetObject("btnStationAdd.Visible")));
            this.btnStationAdd.Click += new System.EventHandler(this.btnStationAdd_Click);
            // 
            // btnStationDelete
            // 
            this.btnStationDelete.AccessibleDescription = resources.GetString("btnStationDelete.AccessibleDescription");
            this.btnStationDelete.AccessibleName = resources.GetString("btnStationDelete.AccessibleName");
            this.btnStationDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnStationDelete.Anchor")));
            this.btnStationDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnStationDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStationDelete.BackgroundImage")));
            this.btnStationDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnStationDelete.Dock")));
            this.btnStationDelete.Enabled = ((bool)(resources.GetObject("btnStationDelete.Enabled")));
            this.btnStationDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnStationDelete.FlatStyle")));
            this.btnStationDelete.Font = ((System.Drawing.Font)(resources.GetObject("btnStationDelete.Font")));
            this.btnStationDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnStationDelete.Image")));
            this.btnStationDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStationDelete.ImageAlign")));
            this.btnStationDelete.ImageIndex = ((int)(resources.GetObject("btnStationDelete.ImageIndex")));
            this.btnStationDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnStationDelete.ImeMode")));
            this.btnStationDelete.Location = ((System.Drawing.Point)(resources.GetObject("btnStationDelete.Location")));
            this.btnStationDelete.Name = "btnStationDelete";
            this.btnStationDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnStationDelete.RightToLeft")));
            this.btnStationDelete.Size = ((System.Drawing.Size)(resources.GetObject("btnStationDelete.Size")));
            this.btnStationDelete.TabIndex = ((int)(resources.GetObject("btnStationDelete.TabIndex")));
            this.btnStationDelete.Text = resources.GetString("btnStationDelete.Text");
            this.btnStationDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStationDelete.TextAlign")));
            this.tt.SetToolTip(this.btnStationDelete, resources.GetString("btnStationDelete.ToolTip"));
            this.btnStationDelete.Visible = ((bool)(resources.GetObject("btnStationDelete.Visible")));
            this.btnStationDelete.Click += new System.EventHandler(this.btnStationDelete_Click);
            // 
            // tabStation
            // 
            this.tabStation.AccessibleDescription = resources.GetString("tabStation.AccessibleDescription");
            this.tabStation.AccessibleName = resources.GetString("tabStation.AccessibleName");
            this.tabStation.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabStation.Alignment")));
            this.tabStation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabStation.Anchor")));
            this.tabStation.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabStation.Appearance")));
            this.tabStation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabStation.BackgroundImage")));
            this.tabStation.Controls.Add(this.tpTree);
            this.tabStation.Controls.Add(this.tpList);
            this.tabStation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabStation.Dock")));
            this.tabStation.Enabled = ((bool)(resources.GetObject("tabStation.Enabled")));
            this.tabStation.Font = ((System.Drawing.Font)(resources.GetObject("tabStation.Font")));
            this.tabStation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabStation.ImeMode")));
            this.tabStation.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabStation.ItemSize")));
            this.tabStation.Location = ((System.Drawing.Point)(resources.GetObject("tabStation.Location")));
            this.tabStation.Name = "tabStation";
            this.tabStation.Padding = ((System.Drawing.Point)(resources.GetObject("tabStation.Padding")));
            this.tabStation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabStation.RightToLeft")));
            this.tabStation.SelectedIndex = 0;
            this.tabStation.ShowToolTips = ((bool)(resources.GetObject("tabStation.ShowToolTips")));
            this.tabStation.Size = ((System.Drawing.Size)(resources.GetObject("tabStation.Size")));
            this.tabStation.TabIndex = ((int)(resources.GetObject("tabStation.TabIndex")));
            this.tabStation.Text = resources.GetString("tabStation.Text");
            this.tt.SetToolTip(this.tabStation, resources.GetString("tabStation.ToolTip"));
            this.tabStation.Visible = ((bool)(resources.GetObject("tabStation.Visible")));
            this.tabStation.SelectedIndexChanged += new System.EventHandler(this.tabStation_SelectedIndexChanged);
            // 
            // tpTree
            // 
            this.tpTree.AccessibleDescription = resources.GetString("tpTree.AccessibleDescription");
            this.tpTree.AccessibleName = resources.GetString("tpTree.AccessibleName");
            this.tpTree.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpTree.Anchor")));
            this.tpTree.AutoScroll = ((bool)(resources.GetObject("tpTree.AutoScroll")));
            this.tpTree.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpTree.AutoScrollMargin")));
            this.tpTree.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpTree.AutoScrollMinSize")));
            this.tpTree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpTree.BackgroundImage")));
            this.tpTree.Controls.Add(this.ucStationTree);
            this.tpTree.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpTree.Dock")));
            this.tpTree.Enabled = ((bool)(resources.GetObject("tpTree.Enabled")));
            this.tpTree.Font = ((System.Drawing.Font)(resources.GetObject("tpTree.Font")));
            this.tpTree.ImageIndex = ((int)(resources.GetObject("tpTree.ImageIndex")));
            this.tpTree.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpTree.ImeMode")));
            this.tpTree.Location = ((System.Drawing.Point)(resources.GetObject("tpTree.Location")));
            this.tpTree.Name = "tpTree";
            this.tpTree.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpTree.RightToLeft")));
            this.tpTree.Size = ((System.Drawing.Size)(resources.GetObject("tpTree.Size")));
            this.tpTree.TabIndex = ((int)(resources.GetObject("tpTree.TabIndex")));
            this.tpTree.Text = resources.GetString("tpTree.Text");
            this.tt.SetToolTip(this.tpTree, resources.GetString("tpTree.ToolTip"));
            this.tpTree.ToolTipText = resources.GetString("tpTree.ToolTipText");
            this.tpTree.Visible = ((bool)(resources.GetObject("tpTree.Visible")));
            // 
            // ucStationTree
            // 
            this.ucStationTree.AccessibleDescription = resources.GetString("ucStationTree.AccessibleDescription");
            this.ucStationTree.AccessibleName = resources.GetString("ucStationTree.AccessibleName");
            this.ucStationTree.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucStationTree.Anchor")));
            this.ucStationTree.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucStationTree.BackgroundImage")));
            this.ucStationTree.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucStationTree.Dock")));
            this.ucStationTree.Enabled = ((bool)(resources.GetObject("ucStationTree.Enabled")));
            this.ucStationTree.Font = ((System.Drawing.Font)(resources.GetObject("ucStationTree.Font")));
            this.ucStationTree.HideSelection = false;
            this.ucStationTree.ImageIndex = ((int)(resources.GetObject("ucStationTree.ImageIndex")));
            this.ucStationTree.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucStationTree.ImeMode")));
            this.ucStationTree.Indent = ((int)(resources.GetObject("ucStationTree.Indent")));
            this.ucStationTree.ItemHeight = ((int)(resources.GetObject("ucStationTree.ItemHeight")));
            this.ucStationTree.Location = ((System.Drawing.Point)(resources.GetObject("ucStationTree.Location")));
            this.ucStationTree.Name = "ucStationTree";
            this.ucStationTree.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucStationTree.RightToLeft")));
            this.ucStationTree.SelectedImageIndex = ((int)(resources.GetObject("ucStationTree.SelectedImageIndex")));
            this.ucStationTree.Size = ((System.Drawing.Size)(resources.GetObject("ucStationTree.Size")));
            this.ucStationTree.TabIndex = ((int)(resources.GetObject("ucStationTree.TabIndex")));
            this.ucStationTree.Text = resources.GetString("ucStationTree.Text");
            this.tt.SetToolTip(this.ucStationTree, resources.GetString("ucStationTree.ToolTip"));
            this.ucStationTree.Visible = ((bool)(resources.GetObject("ucStationTree.Visible")));
            this.ucStationTree.PastNode += new System.EventHandler(this.PastNodeEvent);
            this.ucStationTree.NodeAddClick += new EventHandler(btnStationAdd_Click);
            // 
            // tpList
            // 
            this.tpList.AccessibleDescription = resources.GetString("tpList.AccessibleDescription");
            this.tpList.AccessibleName = resources.GetString("tpList.AccessibleName");
            this.tpList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpList.Anchor")));
            this.tpList.AutoScroll = ((bool)(resources.GetObject("tpList.AutoScroll")));
            this.tpList.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpList.AutoScrollMargin")));
            this.tpList.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpList.AutoScrollMinSize")));
            this.tpList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpList.BackgroundImage")));
            this.tpList.Controls.Add(this.ucStationList);
            this.tpList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpList.Dock")));
            this.tpList.Enabled = ((bool)(resources.GetObject("tpList.Enabled")));
            this.tpList.Font = ((System.Drawing.Font)(resources.GetObject("tpList.Font")));
            this.tpList.ImageIndex = ((int)(resources.GetObject("tpList.ImageIndex")));
            this.tpList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpList.ImeMode")));
            this.tpList.Location = ((System.Drawing.Point)(resources.GetObject("tpList.Location")));
            this.tpList.Name = "tpList";
            this.tpList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpList.RightToLeft")));
            this.tpList.Size = ((System.Drawing.Size)(resources.GetObject("tpList.Size")));
            this.tpList.TabIndex = ((int)(resources.GetObject("tpList.TabIndex")));
            this.tpList.Text = resources.GetString("tpList.Text");
            this.tt.SetToolTip(this.tpList, resources.GetString("tpList.ToolTip"));
            this.tpList.ToolTipText = resources.GetString("tpList.ToolTipText");
            this.tpList.Visible = ((bool)(resources.GetObject("tpList.Visible")));
            // 
            // ucStationList
            // 
            this.ucStationList.AccessibleDescription = resources.GetString("ucStationList.AccessibleDescription");
            this.ucStationList.AccessibleName = resources.GetString("ucStationList.AccessibleName");
            this.ucStationList.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.ucStationList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("ucStationList.Alignment")));
            this.ucStationList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucStationList.Anchor")));
            this.ucStationList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucStationList.BackgroundImage")));
            this.ucStationList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucStationList.Dock")));
            this.ucStationList.Enabled = ((bool)(resources.GetObject("ucStationList.Enabled")));
            this.ucStationList.Font = ((System.Drawing.Font)(resources.GetObject("ucStationList.Font")));
            this.ucStationList.FullRowSelect = true;
            this.ucStationList.GridLines = true;
            this.ucStationList.HideSelection = false;
            this.ucStationList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucStationList.ImeMode")));
            this.ucStationList.LabelWrap = ((bool)(resources.GetObject("ucStationList.LabelWrap")));
            this.ucStationList.Location = ((System.Drawing.Point)(resources.GetObject("ucStationList.Location")));
            this.ucStationList.Name = "ucStationList";
            this.ucStationList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucStationList.RightToLeft")));
            this.ucStationList.Size = ((System.Drawing.Size)(resources.GetObject("ucStationList.Size")));
            this.ucStationList.TabIndex = ((int)(resources.GetObject("ucStationList.TabIndex")));
            this.ucStationList.Text = resources.GetString("ucStationList.Text");
            this.tt.SetToolTip(this.ucStationList, resources.GetString("ucStationList.ToolTip"));
            this.ucStationList.View = System.Windows.Forms.View.Details;
            this.ucStationList.Visible = ((bool)(resources.GetObject("ucStationList.Visible")));
            this.ucStationList.PastNode += new System.EventHandler(this.PastNodeEvent);
            this.ucStationList.NodeAddClick += new EventHandler(btnStationAdd_Click);
            // 
            // tt
            // 
            this.tt.ShowAlways = true;
            // 
            // btnStationSearch
            // 
            this.btnStationSearch.AccessibleDescription = resources.GetString("btnStationSearch.AccessibleDescription");
            this.btnStationSearch.AccessibleName = resources.GetString("btnStationSearch.AccessibleName");
            this.btnStationSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnStationSearch.Anchor")));
            this.btnStationSearch.BackColor = System.Drawing.SystemColors.Control;
            this.btnStationSearch.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnStationSearch.BackgroundImage")));
            this.btnStationSearch.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnStationSearch.Dock")));
            this.btnStationSearch.Enabled = ((bool)(resources.GetObject("btnStationSearch.Enabled")));
            this.btnStationSearch.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnStationSearch.FlatStyle")));
            this.btnStationSearch.Font = ((System.Drawing.Font)(resources.GetObject("btnStationSearch.Font")));
            this.btnStationSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnStationSearch.Image")));
            this.btnStationSearch.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStationSearch.ImageAlign")));
            this.btnStationSearch.ImageIndex = ((int)(resources.GetObject("btnStationSearch.ImageIndex")));
            this.btnStationSearch.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnStationSearch.ImeMode")));
            this.btnStationSearch.Location = ((System.Drawing.Point)(resources.GetObject("btnStationSearch.Location")));
            this.btnStationSearch.Name = "btnStationSearch";
            this.btnStationSearch.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnStationSearch.RightToLeft")));
            this.btnStationSearch.Size = ((System.Drawing.Size)(resources.GetObject("btnStationSearch.Size")));
            this.btnStationSearch.TabIndex = ((int)(resources.GetObject("btnStationSearch.TabIndex")));
            this.btnStationSearch.Text = resources.GetString("btnStationSearch.Text");
            this.btnStationSearch.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnStationSearch.TextAlign")));
            this.tt.SetToolTip(this.btnStationSearch, resources.GetString("btnStationSearch.ToolTip"));
            this.btnStationSearch.Visible = ((bool)(resources.GetObject("btnStationSearch.Visible")));
            this.btnStationSearch.Click += new System.EventHandler(this.btnStationSearch_Click);
            // 
            // MenuBox
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.btnStationSearch);
            this.Controls.Add(this.tabStation);
            this.Controls.Add(this.btnStationDelete);
            this.Controls.Add(this.btnStationAdd);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MenuBox";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.tabStation.ResumeLayout(false);
            this.tpTree.ResumeLayout(false);
            this.tpList.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region Dispatching Events
        /// <summary>
        /// The search itself is not done here; the click is passed to ExecFindNode subscribers with
        /// the button as sender, and nothing happens if there are none.
        /// </summary>
        private void btnStationSearch_Click(object sender, System.EventArgs e)
        {
            if (this.ExecFindNode != null)
                this.ExecFindNode(sender, e);
        }

        /// <summary>
        /// Shared by the add button and by the NodeAddClick events of both views; the original
        /// sender is passed on to StationMain.theStation.NodeAdd.
        /// </summary>
        private void btnStationAdd_Click(object sender, System.EventArgs e)
        {
            StationMain.theStation.NodeAdd(sender,e);
        }

        /// <summary>
        /// Deletes from the view on the active tab; any tab other than tpTree counts as the list.
        /// </summary>
        private void btnStationDelete_Click(object sender, System.EventArgs e)
        {
            if (tabStation.SelectedTab == tpTree)
                this.ucStationTree.SelectedNodeDelete(true);
            else
                this.ucStationList.SelectedNodeDelete(true);
        }

        /// <summary>
        /// Handles PastNode from either view: Reset rebuilds both views first, so subscribers see
        /// the refreshed tree and list when the event is re-raised.
        /// </summary>
        private void PastNodeEvent(object sender, System.EventArgs e)
		{
            this.Reset();
			if (PastNode != null)
				PastNode(sender,e);
		}

		/// <summary>
		/// EditIn disables the whole control and EditOut enables it again; any other event type
		/// leaves Enabled unchanged.
		/// </summary>
		private void StationProp_StationPropertyEvent(object sender, StationPropertyEventArgs e)
		{
			switch(e.EventType)
			{
				case StationPropertyEventArgs.EEventType.EditIn:
					this.Enabled = false;
					break;
				case StationPropertyEventArgs.EEventType.EditOut:
					this.Enabled = true;
					break;
			}
        }
        #endregion

       
        #region 속성 관련
        /// <summary>
        /// 선택된 트리아이템 속성 가져오기 
        /// </summary>
        public ObsaTia.Class.NodeTypeNumberEx SelectedNodeType
        {
            get
            {
                // Always read from the tree, even when the list tab is active.
                return this.ucStationTree.SelectedNodeType;
            }
        }       

        /// <summary>
        /// 스테이션 트리에 표시되는 항목을 선택할 수 있는 treeview 객체의 핸들
        /// </summary>
        public Station.Controls.StationTreeView StationTreeViewObject
        {
            get
            {
                return this.ucStationTree;
            }

        }
        /// <summary>
        /// StationList에 표시되는 항목을 선택할 수 있는 listview 객체의 핸들
        /// </summary>
        public Station.Controls.StationListView StationListViewObject
        {
            get
            {
                return this.ucStationList;
            }

        }
        /// <summary>
        /// 현재 선택된 스테이션의 ID 
        /// </summary>
        public int SelectedStationID
        {
            get
            {
                // The answer depends on the active tab, so the same station can give different
                // results if the two views have different selections.
                if (tabStation.SelectedTab == tpTree)
                    return ucStationTree.SelectedStationID;
                else
                    return ucStationList.SelectedStationID;
            }
        }

        /// <summary>
        /// 툴팁 활성화/비활성화
        /// </summary>
        public bool ToolTipActive
        {
            get
            {
                return tt.Active;
            }
            set
            {
                tt.Active = value;
            }
        }
        #endregion

        #region 메소드
        #region 다른 개체 바인딩
        /// <summary>
        /// 선택된 스테이션 정보를 출력할 오브젝트 바인딩
        /// </summary>
        public void BindStationProperty(StationProperty StationProp)
        {
            // Each call adds one more subscription; repeating it only sets Enabled more than once
            // per event, which does no harm.
            StationProp.StationPropertyEvent += new StationPropertyEventHandler(StationProp_StationPropertyEvent);
        }

        #endregion
        #region 스테이션정보 리프레시
        /// <summary>
        /// 스테이션 정보를 다시 가져와 트리구성
        /// </summary>
        public void Reset()
		{
            // Both views reload their stations; PastNodeEvent calls this before forwarding a
            // paste.
            ucStationTree.MakeStationTree();
            ucStationList.MakeStationList();
			
        }
        #endregion

        #region 트리구성
        /// <summary>
        /// 스테이션 노드 추가
        /// </summary>
        /// <param name="rowNode">
        /// 추가하고자 하는 노드 행
        /// </param>
        public void MakeStationNode(System.Data.DataRow rowNode)
        { 
            // Adds the row to the tree (passing true and null) and then appends it to the list,
            // keeping both views in step.
            this.StationTreeViewObject.MakeStationNode(rowNode,true,null);
            this.StationListViewObject.AddStationList(rowNode);
        }
        /// <summary>
        /// 지정한 노드(레코드와 부합하는 노드)의 속성 변경
        /// </summary>
        /// <param name="rowNode">
        /// 변경하고자 하는 속성 행
        /// </param>
        public void ChangeNodeProperty(System.Data.DataRow rowNode)
        { 
            // Updates the row's node in both views, tree first, then list.
            this.StationTreeViewObject.ChangeNodeProperty(rowNode);
            this.StationListViewObject.ChangeNodeProperty(rowNode);
        }

        /// <summary>
        /// 지정한 노드를 지워줍니다.
        /// </summary>
        /// <param name="iNodeID" type="int">
        ///     <para>
        ///         지우고자 하는 노드 ID
        ///     </para>
        /// </param>
        public void EraseNodeFromView(int iNodeID)
        {
            // Removes the node with this ID from both views, tree first, then list.
            this.ucStationTree.EraseNodeFromView(iNodeID);
            this.ucStationList.EraseNodeFromView(iNodeID);
        }
       /// <summary>
       /// 트리뷰와 리스트뷰에서 ID에 해당하는 스테이션을 선택한다.
       /// </summary>
       /// <param name="iNodeID"></param>
        public void SetCurrentStationID(int iNodeID)
        {
            // Selects the station in both views, so switching tabs shows the same station.
            this.ucStationTree.SetCurrentStationID(iNodeID);
            this.ucStationList.SetCurrentStationID(iNodeID);
        }
        #endregion

        #region Edit Operation Process Method
        /// <summary>
        /// Determines whether you can copy items to the clipboard.
        /// </summary>
        public bool CanCopy()
        {
            // Asks only the view on the active tab; a tab that is neither page gives false.
            if (this.tabStation.SelectedTab.Equals(this.tpTree))
                return this.ucStationTree.CanCopy();
            else if (this.tabStation.SelectedTab.Equals(this.tpList))
                return this.ucStationList.CanCopy();

            return false;
        }

        /// <summary>
        /// Determines whether you can cut item to the clipboard.
        /// </summary>
        /// <returns></returns>
        public bool CanCut()
        {
            // Cut is allowed exactly when copy is.
            return this.CanCopy();
        }

        /// <summary>
        /// Determines whether you can paste item from clipboard.
        /// </summary>
        /// <returns></returns>
        public bool CanPaste()
        {
            if (this.tabStation.SelectedTab.Equals(this.tpTree))
                return this.ucStationTree.CanPaste();
            else if (this.tabStation.SelectedTab.Equals(this.tpList))
                return this.ucStationList.CanPaste();

            return false;
        }

        /// <summary>
        /// Determines whether you can undo commands.
        /// </summary>
        public bool CanUndo()
        {
            // Undo and redo are not supported here, so both always report false and Undo and Redo
            // do nothing.
            return false;
        }

        /// <summary>
        /// Determines whether you can redo commands.
        /// </summary>
        public bool CanRedo()
        {
            return false;
        }

        /// <summary>
        /// Copies the current selection, if any, in this control to the Clipboard.
        /// </summary>
        public void Copy()
        {
            // Checks CanCopy again, so nothing is copied when the active view reports it cannot
            // copy.
            if (this.CanCopy() == true)
            {
                if (this.tabStation.SelectedTab.Equals(this.tpTree))
                    this.ucStationTree.Copy();
                else if (this.tabStation.SelectedTab.Equals(this.tpList))
                    this.ucStationList.Copy();
            }

        }

        /// <summary>
        /// Cuts the current selection, if any, in this control to the Clipboard.
        /// </summary>
        public void Cut()
        {
            // Runs through the same CanCopy check, then cuts from the view on the active tab.
            if (this.CanCut() == true)
            {
                if (this.tabStation.SelectedTab.Equals(this.tpTree))
                    this.ucStationTree.Cut();
                else if (this.tabStation.SelectedTab.Equals(this.tpList))
                    this.ucStationList.Cut();
            }
        }

        /// <summary>
        /// Replaces the current selection, if any, in this control with the contents of the Clipboard.
        /// </summary>
        public void Paste()
        {
            // Checks CanPaste first; a paste in either view then leads to PastNodeEvent, which
            // rebuilds both views.
            if (this.CanPaste() == true)
            {
                if (this.tabStation.SelectedTab.Equals(this.tpTree))
                    this.ucStationTree.Paste();
                else if (this.tabStation.SelectedTab.Equals(this.tpList))
                    this.ucStationList.Paste();
            }
        }

        /// <summary>
        /// Undo commands.
        /// </summary>
        public void Undo()
        {
        }

        /// <summary>
        /// Redo commands.
        /// </summary>
        public void Redo()
        {
        }

        #endregion

        #endregion

        /// <summary>
        /// Switching tabs needs no handling here, because every member that depends on the active
        /// view reads SelectedTab each time it runs.
        /// </summary>
        private void tabStation_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
