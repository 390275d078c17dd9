/*
 * A Windows Forms control that pairs a left-hand menu tree (ucMenuBox) with a right-hand panel in
 * which ChangeRightContent shows exactly one of five views: action, trigger sequence, data
 * forwarding (order), device cache, or an HTML message page. Selection events from the menu choose
 * the right-hand view and pass the selected ID into it. Add, change and delete events from the
 * menu or the views rebuild tree branches, reset the dependent views, or are forwarded back to the
 * menu. m_SymbolCache is one Hashtable shared with the order view and the consistency checker. The
 * constructor calls InitializeComponent, then InitializeString, InitializeControls and
 * InitializeServices, and InitializeControls publishes the instance through the static theApp.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using ObsaTia.Class;
using ObsaTia.Controls;
using ObsaTia.Interface;
using APSTEnv;
using DradeVia.Action.Controls;
using ObsaTia.Class.Consistency;
using ObsaTia.Services;
using APSTLw;
using NPJDb;

namespace DradeVia.Action
{
    /// <summary>
    /// アクション・トリガー・データ引継ぎ・デバイスキャッシュを編集する画面です。
    /// </summary>
    public class ActionMain2 : System.Windows.Forms.UserControl, IEditOperate, ObsaTia.Interface.OpenServiceItemInterface
    {
        /// <summary>
        /// Raised by ucMenuBox_SaveExecRequest with the menu's own sender and arguments, so
        /// subscribers see the request as if it came straight from the menu.
        /// </summary>
        public event EventHandler SaveExecRequest;
        /// <summary>
        /// Relayed unchanged from the menu's ActionAddCancel event by
        /// ucMenuBox_ActionAddCancelReqest.
        /// </summary>
        public event EventHandler ActionAddCancel;

        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlMain;
        /// <summary>
        /// The left pane; its ActionTree is the tree that OnVisibleChanged restores and that the
        /// add and edit handlers rebuild branch by branch.
        /// </summary>
        private DradeVia.Action.MenuBox ucMenuBox;
        private DradeVia.Action.ActionView ucActionView;
        private DradeVia.Action.DeviceCashView ucDeviceCashView;
        private DradeVia.Action.SequenceView ucSequenceView;
        private DradeVia.Action.OrderListView ucOrderView;
        /// <summary>
        /// Right-panel view that shows an HTML file; it is shown for every top-level tree node and
        /// at startup.
        /// </summary>
        private ObsaTia.Controls.DsplayHtml ucMessageMain;
        private DradeVia.Action.Controls.ActionTreeView ucActionTreeView;
        private System.ComponentModel.Container components = null;

        private static Lw lw = new Lw("ActionMain2");
        
        /// <summary>
        /// Set to the instance in InitializeControls and read through theApp, so it is null until
        /// the first ActionMain2 is built and then refers to the last one built.
        /// </summary>
        private static ActionMain2 m_objActionMain = null;
                
        /// <summary>
        /// This one Hashtable is handed to ucOrderView and to each ActionDataConsistency, so the
        /// code always empties it with Clear instead of assigning a new table, which would leave
        /// the order view holding the old one. The capacity of 100 only sizes the initial table.
        /// </summary>
        internal Hashtable m_SymbolCache = new Hashtable(100);

        /// <summary>
        /// 描画する内容
        /// </summary>
        public enum EnumRightContent
        {
            /// <summary>
            /// ChangeRightContent maps each member to the one right-panel control it leaves
            /// visible; rMessageView selects the HTML message control.
            /// </summary>
            rMessageView,
            rActionView,
            rOrderView,
            rDeviceCashView,
            rSequenceView
        }

        /// <summary>
        /// The order matters: InitializeComponent creates the child controls that
        /// InitializeControls then links together, and InitializeServices registers the finished
        /// control last.
        /// </summary>
        public ActionMain2()
        {
            // Visual Studio .NET Windows フォーム デザイナ
            // サポートのために必要です。
            //
            InitializeComponent();
            
            InitializeString();
            InitializeControls();
            InitializeServices();
        }
        
        /// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer component container; the child controls
			// are disposed by the base class through the Controls collection.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region コンポーネント デザイナ生成コード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActionMain2));
            this.ucMenuBox = new DradeVia.Action.MenuBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.ucMessageMain = new ObsaTia.Controls.DsplayHtml();
            this.ucActionTreeView = new DradeVia.Action.Controls.ActionTreeView();
            this.ucOrderView = new DradeVia.Action.OrderListView();
            this.ucSequenceView = new DradeVia.Action.SequenceView();
            this.ucDeviceCashView = new DradeVia.Action.DeviceCashView();
            this.ucActionView = new DradeVia.Action.ActionView();
            this.pnlMain.SuspendLayout();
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
            this.ucMenuBox.Visible = ((bool)(resources.GetObject("ucMenuBox.Visible")));
            this.ucMenuBox.TriggerChanged += new System.EventHandler(this.ucMenuBox_TriggerChanged);
            this.ucMenuBox.ActionSelectedChanged += new System.EventHandler(this.ucMenuBox_ActionSelectedChanged);
            this.ucMenuBox.ActionDHelpNotVisibled += new System.EventHandler(this.ucMenuBox_ActionDHelpNotVisibled);
            this.ucMenuBox.DeviceCasheChanged += new System.EventHandler(this.ucMenuBox_DeviceCasheChanged);
            this.ucMenuBox.ActionChanged += new System.EventHandler(this.ucMenuBox_ActionChanged);
            this.ucMenuBox.ActionTopLevelSelected += new System.EventHandler(this.ucMenuBox_ActionTopLevelSelected);
            this.ucMenuBox.DeviceCasheImported += new System.EventHandler(this.DeviceCashImported);
            this.ucMenuBox.AllChanged += new System.EventHandler(this.ucMenuBox_AllChanged);
            this.ucMenuBox.OrderSelectedChanged += new System.EventHandler(this.ucMenuBox_OrderSelectedChanged);
            this.ucMenuBox.OrderAdded += new System.EventHandler(this.DataForwardAdded);
            this.ucMenuBox.DeviceCasheTopLevelSelected += new System.EventHandler(this.ucMenuBox_DeviceCasheTopLevelSelected);
            this.ucMenuBox.ActionAdded += new System.EventHandler(this.ActionAdded);
            this.ucMenuBox.TriggerDeleted += new System.EventHandler(this.ucMenuBox_TriggerDeleted);
            this.ucMenuBox.TriggerSelectedChanged += new System.EventHandler(this.ucMenuBox_TriggerSelectedChanged);
            this.ucMenuBox.TriggerTopLevelSelected += new System.EventHandler(this.ucMenuBox_TriggerTopLevelSelected);
            this.ucMenuBox.CacheSelectedChanged += new System.EventHandler(this.ucMenuBox_CacheSelectedChanged);
            this.ucMenuBox.OrderTopLevelSelected += new System.EventHandler(this.ucMenuBox_OrderTopLevelSelected);
            this.ucMenuBox.OrderChanged += new System.EventHandler(this.ucMenuBox_OrderChanged);
            this.ucMenuBox.SaveExecRequest += new System.EventHandler(this.ucMenuBox_SaveExecRequest);
            this.ucMenuBox.DeviceCasheAdded += new System.EventHandler(this.DeviceCashAdded);
            this.ucMenuBox.TriggerAdded += new System.EventHandler(this.TriggerAdded);
            this.ucMenuBox.ActionAddCancel += new EventHandler(this.ucMenuBox_ActionAddCancelReqest);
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
            this.splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
            // 
            // pnlMain
            // 
            this.pnlMain.AccessibleDescription = resources.GetString("pnlMain.AccessibleDescription");
            this.pnlMain.AccessibleName = resources.GetString("pnlMain.AccessibleName");
            this.pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlMain.Anchor")));
            this.pnlMain.AutoScroll = ((bool)(resources.GetObject("pnlMain.AutoScroll")));
            this.pnlMain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMargin")));
            this.pnlMain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMinSize")));
            this.pnlMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMain.BackgroundImage")));
            this.pnlMain.Controls.Add(this.ucMessageMain);
            this.pnlMain.Controls.Add(this.ucOrderView);
            this.pnlMain.Controls.Add(this.ucSequenceView);
            this.pnlMain.Controls.Add(this.ucDeviceCashView);
            this.pnlMain.Controls.Add(this.ucActionView);
            this.pnlMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlMain.Dock")));
            this.pnlMain.Enabled = ((bool)(resources.GetObject("pnlMain.Enabled")));
            this.pnlMain.Font = ((System.Drawing.Font)(resources.GetObject("pnlMain.Font")));
            this.pnlMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlMain.ImeMode")));
            this.pnlMain.Location = ((System.Drawing.Point)(resources.GetObject("pnlMain.Location")));
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlMain.RightToLeft")));
            this.pnlMain.Size = ((System.Drawing.Size)(resources.GetObject("pnlMain.Size")));
            this.pnlMain.TabIndex = ((int)(resources.GetObject("pnlMain.TabIndex")));
            this.pnlMain.Text = resources.GetString("pnlMain.Text");
            this.pnlMain.Visible = ((bool)(resources.GetObject("pnlMain.Visible")));
            // 
            // ucMessageMain
            // 
            this.ucMessageMain.AccessibleDescription = resources.GetString("ucMessageMain.AccessibleDescription");
            this.ucMessageMain.AccessibleName = resources.GetString("ucMessageMain.AccessibleName");
            this.ucMessageMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucMessageMain.Anchor")));
            this.ucMessageMain.AutoScroll = ((bool)(resources.GetObject("ucMessageMain.AutoScroll")));
            this.ucMessageMain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucMessageMain.AutoScrollMargin")));
            this.ucMessageMain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucMessageMain.AutoScrollMinSize")));
            this.ucMessageMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucMessageMain.BackgroundImage")));
            this.ucMessageMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucMessageMain.Dock")));
            this.ucMessageMain.Enabled = ((bool)(resources.GetObject("ucMessageMain.Enabled")));
            this.ucMessageMain.Font = ((System.Drawing.Font)(resources.GetObject("ucMessageMain.Font")));
            this.ucMessageMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucMessageMain.ImeMode")));
            this.ucMessageMain.Location = ((System.Drawing.Point)(resources.GetObject("ucMessageMain.Location")));
            this.ucMessageMain.Name = "ucMessageMain";
            this.ucMessageMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucMessageMain.RightToLeft")));
            this.ucMessageMain.Size = ((System.Drawing.Size)(resources.GetObject("ucMessageMain.Size")));
            this.ucMessageMain.TabIndex = ((int)(resources.GetObject("ucMessageMain.TabIndex")));
            this.ucMessageMain.Visible = ((bool)(resources.GetObject("ucMessageMain.Visible")));
            // 
            // ucOrderView
            // 
            this.ucOrderView.AccessibleDescription = resources.GetString("ucOrderView.AccessibleDescription");
            this.ucOrderView.AccessibleName = resources.GetString("ucOrderView.AccessibleName");
            this.ucOrderView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucOrderView.Anchor")));
            this.ucOrderView.AutoScroll = ((bool)(resources.GetObject("ucOrderView.AutoScroll")));
            this.ucOrderView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucOrderView.AutoScrollMargin")));
            this.ucOrderView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucOrderView.AutoScrollMinSize")));
            this.ucOrderView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucOrderView.BackgroundImage")));
            this.ucOrderView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucOrderView.Dock")));
            this.ucOrderView.Enabled = ((bool)(resources.GetObject("ucOrderView.Enabled")));
            this.ucOrderView.Font = ((System.Drawing.Font)(resources.GetObject("ucOrderView.Font")));
            this.ucOrderView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucOrderView.ImeMode")));
            this.ucOrderView.Location = ((System.Drawing.Point)(resources.GetObject("ucOrderView.Location")));
            this.ucOrderView.Name = "ucOrderView";
            this.ucOrderView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucOrderView.RightToLeft")));
            this.ucOrderView.Size = ((System.Drawing.Size)(resources.GetObject("ucOrderView.Size")));
            this.ucOrderView.TabIndex = ((int)(resources.GetObject("ucOrderView.TabIndex")));
            this.ucOrderView.Visible = ((bool)(resources.GetObject("ucOrderView.Visible")));
            this.ucOrderView.TriggerEdited += new System.EventHandler(this.TriggerEdited);
            this.ucOrderView.TriggerAdded += new System.EventHandler(this.TriggerAdded);
            this.ucOrderView.TreeViewBlock += new EventHandler(this.ucOrderView_TreeBlock);
            this.ucOrderView.OrderChanged += new EventHandler(this.ucOrderView_OrderChanged);
            this.ucOrderView.ItemChangeSelecting += new OrderViewHandler(this.ucOrderView_ItemChangeSelecting);
            this.ucOrderView.ItemDeleting += new OrderViewHandler(this.ucOrderView_ItemDeleting);
            // 
            // ucSequenceView
            // 
            this.ucSequenceView.AccessibleDescription = resources.GetString("ucSequenceView.AccessibleDescription");
            this.ucSequenceView.AccessibleName = resources.GetString("ucSequenceView.AccessibleName");
            this.ucSequenceView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSequenceView.Anchor")));
            this.ucSequenceView.AutoScroll = ((bool)(resources.GetObject("ucSequenceView.AutoScroll")));
            this.ucSequenceView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSequenceView.AutoScrollMargin")));
            this.ucSequenceView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSequenceView.AutoScrollMinSize")));
            this.ucSequenceView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSequenceView.BackgroundImage")));
            this.ucSequenceView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSequenceView.Dock")));
            this.ucSequenceView.Enabled = ((bool)(resources.GetObject("ucSequenceView.Enabled")));
            this.ucSequenceView.Font = ((System.Drawing.Font)(resources.GetObject("ucSequenceView.Font")));
            this.ucSequenceView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSequenceView.ImeMode")));
            this.ucSequenceView.Location = ((System.Drawing.Point)(resources.GetObject("ucSequenceView.Location")));
            this.ucSequenceView.Name = "ucSequenceView";
            this.ucSequenceView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSequenceView.RightToLeft")));
            this.ucSequenceView.Size = ((System.Drawing.Size)(resources.GetObject("ucSequenceView.Size")));
            this.ucSequenceView.TabIndex = ((int)(resources.GetObject("ucSequenceView.TabIndex")));
            this.ucSequenceView.Visible = ((bool)(resources.GetObject("ucSequenceView.Visible")));
            this.ucSequenceView.TriggerSelectChanged += new TriggerEventHandler(this.ucSequenceView_TriggerSelectChanged);
            this.ucSequenceView.TriggerNameChanged += new TriggerEventHandler(this.ucSequenceView_TriggerNameChanged);
            // 
            // ucDeviceCashView
            // 
            this.ucDeviceCashView.AccessibleDescription = resources.GetString("ucDeviceCashView.AccessibleDescription");
            this.ucDeviceCashView.AccessibleName = resources.GetString("ucDeviceCashView.AccessibleName");
            this.ucDeviceCashView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucDeviceCashView.Anchor")));
            this.ucDeviceCashView.AutoScroll = ((bool)(resources.GetObject("ucDeviceCashView.AutoScroll")));
            this.ucDeviceCashView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucDeviceCashView.AutoScrollMargin")));
            this.ucDeviceCashView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucDeviceCashView.AutoScrollMinSize")));
            this.ucDeviceCashView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDeviceCashView.BackgroundImage")));
            this.ucDeviceCashView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucDeviceCashView.Dock")));
            this.ucDeviceCashView.Enabled = ((bool)(resources.GetObject("ucDeviceCashView.Enabled")));
            this.ucDeviceCashView.Font = ((System.Drawing.Font)(resources.GetObject("ucDeviceCashView.Font")));
            this.ucDeviceCashView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDeviceCashView.ImeMode")));
            this.ucDeviceCashView.Location = ((System.Drawing.Point)(resources.GetObject("ucDeviceCashView.Location")));
            this.ucDeviceCashView.Name = "ucDeviceCashView";
            this.ucDeviceCashView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDeviceCashView.RightToLeft")));
            this.ucDeviceCashView.Size = ((System.Drawing.Size)(resources.GetObject("ucDeviceCashView.Size")));
            this.ucDeviceCashView.TabIndex = ((int)(resources.GetObject("ucDeviceCashView.TabIndex")));
            this.ucDeviceCashView.Visible = ((bool)(resources.GetObject("ucDeviceCashView.Visible")));
            this.ucDeviceCashView.CashEdited += new System.EventHandler(this.ucDeviceCashView_CashEdited);
            this.ucDeviceCashView.CashSelected += new DeviceCashViewHandler(this.ucDeviceCashView_CashSelected);
            // 
            // ucActionView
            // 
            this.ucActionView.AccessibleDescription = resources.GetString("ucActionView.AccessibleDescription");
            this.ucActionView.AccessibleName = resources.GetString("ucActionView.AccessibleName");
            this.ucActionView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucActionView.Anchor")));
            this.ucActionView.AutoScroll = ((bool)(resources.GetObject("ucActionView.AutoScroll")));
            this.ucActionView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucActionView.AutoScrollMargin")));
            this.ucActionView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucActionView.AutoScrollMinSize")));
            this.ucActionView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucActionView.BackgroundImage")));
            this.ucActionView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucActionView.Dock")));
            this.ucActionView.Enabled = ((bool)(resources.GetObject("ucActionView.Enabled")));
            this.ucActionView.Font = ((System.Drawing.Font)(resources.GetObject("ucActionView.Font")));
            this.ucActionView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucActionView.ImeMode")));
            this.ucActionView.Location = ((System.Drawing.Point)(resources.GetObject("ucActionView.Location")));
            this.ucActionView.Name = "ucActionView";
            this.ucActionView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucActionView.RightToLeft")));
            this.ucActionView.Size = ((System.Drawing.Size)(resources.GetObject("ucActionView.Size")));
            this.ucActionView.TabIndex = ((int)(resources.GetObject("ucActionView.TabIndex")));
            this.ucActionView.Visible = ((bool)(resources.GetObject("ucActionView.Visible")));
            this.ucActionView.TriggerEdited += new System.EventHandler(this.TriggerEdited);
            this.ucActionView.TriggerAdded += new System.EventHandler(this.TriggerAdded);
            this.ucActionView.TreeViewBlock += new EventHandler(this.ucActionView_TreeBlock);
            this.ucActionView.ActionListDeleted += new EventHandler(this.ucActionView_ActionListDeleted);
            this.ucActionView.ActionNameChanged += new ActionListEventHandler(this.ucActionView_ActionListNameChanged);
            this.ucActionView.ActionListSelectChagned += new ActionListEventHandler(this.ucActionView_ActionListSelectChagned);
            this.ucActionView.TriggerAddCanceled += new EventHandler(ucActionView_ActionEditCanceled);
            // 
            // ActionMain2
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ucMenuBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ActionMain2";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion		

        /// <summary>
        /// A consistency pass runs each time the control becomes visible while the tables are
        /// loaded and in edit mode. The pass clears the symbol cache, repairs data, resets only the
        /// views the repair flagged, and then re-applies the tree selection. In all other cases the
        /// event goes straight to the base class.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // On hiding, nothing is checked or repaired.
            if (!this.Visible)
            {
                base.OnVisibleChanged( e );
                return;
            }
            // Without initialized tables, or when they are not in edit mode, there is no data to
            // repair, so the repair is skipped.
            if (!TableManager.IsInitialized  ||  ! TableManager.NPJTables.IsEdit())
            {
                base.OnVisibleChanged( e );
                return;
            }

            try
            {
                // Emptied first so that the repair fills the shared cache from the current table
                // contents.
                m_SymbolCache.Clear();

                // The selected node is captured before any view reset so that it can be selected
                // again afterwards.
                TreeNode top = this.ucMenuBox.ActionTree.SelectedNode;
                ActionDataConsistency consistency = new ActionDataConsistency(m_SymbolCache);
                try
                {
                    // A failure inside the repair is swallowed, and the Update flags read below
                    // keep whatever values the checker set before it failed.
                    consistency.RepairData();
                }
                catch (Exception exp)
                {
                    Lw.Dummy(exp);
                    // Any Err.
                }

                // Each flag gates one view, so a repair that touched only triggers, for example,
                // resets only the sequence view.
                if (consistency.UpdateActionView)
                {
                    this.ucActionView.Reset(false);
                }

                if (consistency.UpdateTriggerView)
                {
                    this.ucSequenceView.Reset();
                }

                if (consistency.UpdateDataFollowView)
                {
                    this.ucOrderView.Reset();
                }
                if (consistency.UpdateDataCacheView)
                {
                    this.ucDeviceCashView.Reset();
                }

                // 左のツリーを元に戻す
                if (top != null)
                {
                    // In a TreeView, setting SelectedNode to the node that is already selected is
                    // no change. Moving to the first root node and back makes the selection logic
                    // run again for top, so the right panel shows it with the repaired data.
                    if (this.ucMenuBox.ActionTree.SelectedNode == top)
                    {
                        this.ucMenuBox.ActionTree.SelectedNode = 
                            this.ucMenuBox.ActionTree.Nodes[0];
                    }
                    this.ucMenuBox.ActionTree.SelectedNode = top;
                }
                else
                {
                    // With nothing selected, the first root node is selected; this assumes the
                    // tree has at least one root node.
                    this.ucMenuBox.ActionTree.SelectedNode = 
                        this.ucMenuBox.ActionTree.Nodes[0];
                }

                // The base handler is reached only after the views and the selection are restored.
                base.OnVisibleChanged( e );

            }
            catch (Exception exp)
            { 
                // Any exception from the resets or the selection changes is swallowed.
                Lw.Dummy(exp);
            }
        }


        #region #### Edit コマンドの対応 ####

        /// <summary>
        /// Clipboard capability checks are answered by the menu box, which owns the current tree
        /// selection.
        /// </summary>
        public bool CanCopy()
        {  
            return ucMenuBox.CanCopy();
        }
        public bool CanCut()
        {  
            return ucMenuBox.CanCut();
        }
        public bool CanPaste()
        {  
            return ucMenuBox.CanPaste();
        }
        /// <summary>
        /// Undo and Redo are always reported as unavailable here, although Undo() and Redo() below
        /// forward to the menu box.
        /// </summary>
        public bool CanUndo()
        {
            return false;
        }
        public bool CanRedo()
        {
            return false;
        }
        /// <summary>
        /// The method has the same name as the type it builds. It runs a repair against the shared
        /// cache and returns the checker whether or not the repair threw, so a caller could still
        /// read its Update flags; Reset ignores the result.
        /// </summary>
        ActionDataConsistency ActionDataConsistency()
        {
            ActionDataConsistency consistency = new ActionDataConsistency(m_SymbolCache);
            try
            {
                consistency.RepairData();
                return consistency;
            }
            catch (Exception)
            {
                // Any Err.
                return consistency;
            }
        }

        /// <summary>
        /// A full reset that includes the consistency repair.
        /// </summary>
        public void Reset()
        {
            Reset(false);
        }

        /// <summary>
        /// The cache is always cleared. When no_consist is true the repair is skipped; in either
        /// case all four right-panel views are reset and the menu box is reset last.
        /// </summary>
        public void Reset(bool no_consist)
        {
            m_SymbolCache.Clear();
            if (!no_consist)
                ActionDataConsistency();

            ucActionView.Reset();
            ucOrderView.Reset();
            ucDeviceCashView.Reset();
            ucSequenceView.Reset();
            ucMenuBox.Reset();
        }

        /// <summary>
        /// Clipboard operations act on the menu box selection and do not reset the views
        /// themselves.
        /// </summary>
        public void Copy()
        {
            this.ucMenuBox.Copy();
        }
        
        public void Cut()
        { 
            this.ucMenuBox.Cut();
        }

        public void Paste()
        { 
            this.ucMenuBox.Paste();
            
        }

        /// <summary>
        /// Undo can touch any table, so a full Reset with repair follows it.
        /// </summary>
        public void Undo()
        {
            this.ucMenuBox.Undo();
            Reset();
        }

        public void Redo()
        { 
            this.ucMenuBox.Redo();
            Reset();
        }

        #endregion
        #region ############ プロパティ
        /// <summary>
        /// Singleton アクセス用プロパティ
        /// </summary>
        public static ActionMain2 theApp
        { 
            // This returns the instance stored by InitializeControls, or null if no ActionMain2
            // has been constructed yet.
            get { return m_objActionMain; }			
        }

        #endregion
        /// <summary>
        /// Looks up a trigger row by its name, takes its ID through T_Trigger, and edits it in a
        /// modal TriggerEditDialog owned by this control.
        /// </summary>
        public void TriggerEditWithName(IWin32Window parent, string name)
        {
            // 編集を行う
            TriggerEditDialog frm = new TriggerEditDialog();

            // Keeps the edit dialog above other windows while it is open.
            frm.TopMost = true;
            // 編集対象を取得する
            T_Trigger objTrigger = new T_Trigger();

            // Single quotes are doubled for the DataTable filter syntax, so a name like it's
            // becomes it''s. A null name becomes an empty string.
            string escapedName = (name == null) ? "" : name.Replace("'", "''");
            // Enum.GetName yields the member name, so for a name abc the filter is TriggerName =
            // 'abc'.
            string expr = Enum.GetName(typeof(TriggerColumn),TriggerColumn.TriggerName) + " = '" + escapedName + "'";
            DataRow[] aryRow = TableManager.NPJTables.Trigger.Select(expr);

            // Only the first matching row is used. The caller must pass a name that exists,
            // because the array is indexed without a length check.
            objTrigger.Row = aryRow[0];
            frm.TriggerID = objTrigger.TriggerID;
            //ウィンドウ最前面表示
            frm.ShowDialog(this);
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
            // disposed here explicitly.
            frm.Dispose();

        }

        #region ####### Open・Exit ############
        /// <summary>
        /// プログラム起動直後の１回だけ呼ばれる処理のうち、編集前に行うもの
        /// </summary>
        /// <returns>プログラムを起動を継続して良いか</returns>
        public bool PrePareOpen()
        {  
            // Start-up preparation only empties the shared cache and always lets start-up
            // continue.
            this.m_SymbolCache.Clear();
            return true; 
        }

        /// <summary>
        /// プログラム起動直後の１回だけ呼ばれる処理のうち、
        /// 編集開始直後に呼ばれるもの
        /// </summary>		
        public void Opened()
        {
        }
        #endregion
				
        #region ####### Menubox 編集開始直後 Event記述########
        /// <summary>
        /// While the menu's BlockFlag is set the top-level handlers do nothing. Otherwise each one
        /// enables the Add button and shows the HTML page for its branch in the message view.
        /// </summary>
        private void ucMenuBox_ActionTopLevelSelected(object sender, EventArgs e)
        {
            if (this.ucMenuBox.BlockFlag)
                return;

            this.ucMenuBox.SetAddButtonEnable();
            ChangeRightContent( EnumRightContent.rMessageView);
            this.ucMessageMain.DisplayHtmlFile(GetHtmlFileName(SMK.DradeVia_Action_MessageMain_htmlMessage_Html_Action.ToString()));
        }

        private void ucMenuBox_TriggerTopLevelSelected(object sender, EventArgs e)
        {
            if (this.ucMenuBox.BlockFlag)
                return;

            this.ucMenuBox.SetAddButtonEnable();
            ChangeRightContent( EnumRightContent.rMessageView);
            this.ucMessageMain.DisplayHtmlFile(GetHtmlFileName(SMK.DradeVia_Action_MessageMain_htmlMessage_Html_Trigger.ToString()));
        }

        private void ucMenuBox_OrderTopLevelSelected(object sender, EventArgs e)
        {
            if (this.ucMenuBox.BlockFlag)
                return;

            ChangeRightContent(EnumRightContent.rMessageView);
            this.ucMessageMain.DisplayHtmlFile(GetHtmlFileName(SMK.DradeVia_Action_MessageMain_htmlMessage_Html_DataForward.ToString()));
            // The data-forward branch does not enable the Add button. When APSTManager.IsProduct
            // is false, all menu buttons are disabled instead.
            if (!ObsaTia.Class.APSTManager.IsProduct)
            {
                this.ucMenuBox.SetAllOfButtonDisable();
            }
        }
                        
        private void ucMenuBox_DeviceCasheTopLevelSelected(object sender, EventArgs e)
        {
            if (this.ucMenuBox.BlockFlag)
                return;

            this.ucMenuBox.SetAddButtonEnable();
            ChangeRightContent( EnumRightContent.rMessageView);
            this.ucMessageMain.DisplayHtmlFile(GetHtmlFileName(SMK.DradeVia_Action_MessageMain_htmlMessage_Html_DeviceCache.ToString()));
        }

        /// <summary>
        /// The argument is a string-resource key, not a path. StringManager resolves it to a
        /// relative file name, which is joined to the application start-up folder. If the resolved
        /// string is already rooted, Path.Combine returns it unchanged.
        /// </summary>
        private string GetHtmlFileName(string html_file_path)
        {
            string path = "";
            path = System.IO.Path.Combine(APSTEnv.APSTApplicationInfo.GetStartUpPath(), ObsaTia.Class.StringManager.GetString(html_file_path));
            return path;
        }
        #endregion

        #region ####### Menubox Item  選択時の Event記述########

        /// <summary>
        /// アクション選択時 Event
        /// </summary>
        /// <param name="sender">アクション選択時 Event元</param>
        /// <param name="e">アクション選択時 Eventパラメータ</param>
        private void ucMenuBox_ActionSelectedChanged(object sender, EventArgs e)
        {
            // The sender carries the selected action's identifier, which is passed through to the
            // action view unchanged.
            this.ucMenuBox.SetAddButtonEnable();
            ChangeRightContent( EnumRightContent.rActionView);
            this.ucActionView.SetActionID(sender);
        }

        /// <summary>
        /// トリガー選択時 Event
        /// </summary>
        /// <param name="sender">トリガー選択時 Event元</param>
        /// <param name="e">トリガー選択時 Eventパラメータ</param>
        private void ucMenuBox_TriggerSelectedChanged(object sender, EventArgs e)
        {
            this.ucMenuBox.SetAddButtonEnable();
            ChangeRightContent( EnumRightContent.rSequenceView);
            // As with actions, the sender is the selected trigger's identifier for the sequence
            // view.
            this.ucSequenceView.SetTriggerID(sender);
        }

        /// <summary>
        /// データ引継ぎ選択時 Event
        /// </summary>
        /// <param name="sender">データ引継ぎ選択時 Event元</param>
        /// <param name="e">データ引継ぎ選択時 Eventパラメータ</param>
        private void ucMenuBox_OrderSelectedChanged(object sender, EventArgs e)
        {
            // The order view is shown even when no item is applied. A sender of 0, or one that is
            // not an int, leaves the view's current selection as it is.
            ChangeRightContent( EnumRightContent.rOrderView);
            // ツリーコントロールから送られる選択アイテムIDが0以外のものだけ選択IDを
            // 反映する
            if (sender is int)
                if ((int)sender != 0)
                {
                    if (!ObsaTia.Class.APSTManager.IsProduct)
                    {
                        this.ucMenuBox.SetAllOfButtonDisable();
                    }
                    this.ucOrderView.ChangeSelectOrderItem((int)sender);
                }
        }

        /// <summary>
        /// デバイスキャッシュ選択時 Event
        /// </summary>
        /// <param name="sender">デバイスキャッシュ選択時 Event元</param>
        /// <param name="e">デバイスキャッシュ選択時 Eventパラメータ</param>
        private void ucMenuBox_CacheSelectedChanged(object sender, EventArgs e)
        {
            ChangeRightContent( EnumRightContent.rDeviceCashView);
            // The sender must be a boxed int, because it is cast directly. Scrolling runs after
            // the selection so that the chosen cache entry is brought into view.
            this.ucDeviceCashView.ChangeSelectDeviceCashView((int)sender);
            this.ucDeviceCashView.ScrollToCurrentViewItem();
            this.ucMenuBox.SetAddButtonEnable();
        }
        #endregion
        #region ####### Add 後動作#########
        /// <summary>
        /// Each add handler rebuilds only its own tree branch and then resets the view that lists
        /// that kind of item.
        /// </summary>
        private void ActionAdded(object sender, EventArgs e)
        {
            this.ucMenuBox.ActionTree.SetActionNode();
            this.ucActionView.Reset();
        }
        private void DataForwardAdded(object sender, EventArgs e)
        {
            this.ucMenuBox.ActionTree.SetOrderNode();
            this.ucOrderView.Reset();
        }

        private void DeviceCashAdded(object sender, EventArgs e)
        {
            this.ucMenuBox.ActionTree.SetDeviceCashe();
            this.ucDeviceCashView.Reset();
        }

        /// <summary>
        /// An import is handled like an add: the device cache branch is rebuilt and its view reset.
        /// </summary>
        private void DeviceCashImported(object sender, EventArgs e)
        {
            this.ucMenuBox.ActionTree.SetDeviceCashe();
            this.ucDeviceCashView.Reset();
        }

        /// <summary>
        /// A new trigger can appear in the action, order and sequence views, so all three are
        /// reset; the device cache view is left alone.
        /// </summary>
        private void TriggerAdded(object sender, EventArgs e)
        {
            this.ucMenuBox.ActionTree.SetTriggerNode();
            this.ucActionView.Reset();
            this.ucOrderView.Reset();
            this.ucSequenceView.Reset();
        }

        /// <summary>
        /// トリガーが編集された時に発生するイベント
        /// </summary>
        /// <param name="sender">処理の開始元</param>
        /// <param name="e">イベント引数なし</param>
        public void TriggerEdited(object sender, EventArgs e)
        {
            //マウスカーソル位置のツリー項目名を取得する
            TreeNode focusNode; int index;
            // The focused tree item and its index are captured before SetTriggerNode rebuilds the
            // trigger branch, and they are handed back afterwards so that the focus returns to the
            // same place.
            this.ucMenuBox.GetFocusTreeItem(out focusNode, out index);

            this.ucMenuBox.ActionTree.SetTriggerNode();
            this.ucActionView.Reset();
            this.ucOrderView.Reset();
            this.ucSequenceView.Reset();

            //マウスカーソル位置のツリー項目名をセットする
            this.ucMenuBox.SetFoculTreeItem(focusNode, index);
        }
        #endregion
        #region ####### 操作実行後動作########
        /// <summary>
        /// Resets all four right-panel views but leaves the menu tree as it is.
        /// </summary>
        private void ucMenuBox_AllChanged(object sender, EventArgs e)
        {
            this.ucActionView.Reset();
            this.ucOrderView.Reset();
            this.ucDeviceCashView.Reset();
            this.ucSequenceView.Reset();
        }
        /// <summary>
        /// An action change affects the action list and the trigger sequences, but not the order or
        /// device cache views.
        /// </summary>
        private void ucMenuBox_ActionChanged(object sender, EventArgs e)
        {
            this.ucActionView.Reset();
            this.ucSequenceView.Reset();
        }
        private void ucMenuBox_TriggerChanged(object sender, EventArgs e)
        {
            this.ucActionView.Reset();
            this.ucSequenceView.Reset();
            this.ucOrderView.Reset();
        }
        private void ucMenuBox_OrderChanged(object sender, EventArgs e)
        {
            this.ucOrderView.Reset();
            // Only the trigger selector part of the sequence view is reset after an order change,
            // not the whole view.
            this.ucSequenceView.ucTriggerSelector_Reset();
        }
        private void ucMenuBox_DeviceCasheChanged(object sender, EventArgs e)
        {
            this.ucDeviceCashView.Reset();
        }
        private void ucMenuBox_SaveExecRequest(object sender, EventArgs e)
        {
            if(this.SaveExecRequest != null)
                this.SaveExecRequest(sender, e);
        }

        /// <summary>
        /// Gives the same visibility as ChangeRightContent(rActionView), but each property is
        /// written only when its value differs.
        /// </summary>
        private void ucMenuBox_ActionDHelpNotVisibled(object sender, EventArgs e)
        {
            // ヘルプが非表示なので、通常ビューを再度表示する
            if (!this.ucActionView.Visible)
                this.ucActionView.Visible = true;
            if (this.ucOrderView.Visible)
                this.ucOrderView.Visible = false;
            if (this.ucDeviceCashView.Visible)
                this.ucDeviceCashView.Visible = false;
            if (this.ucSequenceView.Visible)
                this.ucSequenceView.Visible = false;
            if (this.ucMessageMain.Visible)
                this.ucMessageMain.Visible = false;
        }

        #endregion
        #region ####### メンバー関数記述 #######
        /// <summary>
        /// トリガー選択ダイアログで編集を行う
        /// </summary>
        public void TriggerEdit(object sender, EventArgs e)
        {
            // The dialog runs through the static theApp, so it works on the instance registered
            // last, with this control as its parent.
            theApp.EditTrigger(this, e);
        }

        /// <summary>
        /// データ引継ぎを実行する為の編集ダイアログを呼ぶ
        /// </summary>
        /// <param name="objCtrl">ダイアログの親コントロール</param>
        /// <param name="e">引数記載無し</param>
        private void EditTrigger(Control objCtrl, EventArgs e)
        {
            // 編集を行う
            TriggerSelectDialog frm = new TriggerSelectDialog();

            // An extra TriggerAdded subscription is held only while the dialog is open and is
            // removed once it closes.
            this.ucMenuBox.TriggerAdded +=
                new EventHandler(this.TriggerAdded);
            //仮OrderIDを取得
            T_OrderList objOrder = new T_OrderList();
            // A temporary order row is created so that the selection dialog has a row to edit; it
            // is deleted after the dialog closes, whether or not the dialog succeeded.
            objOrder.AddNew();

            frm.OrderRow = objOrder.Row;
            frm.ShowDialog(objCtrl);
            // Removing a new delegate with the same target and method detaches the matching
            // subscription, because delegates compare by target and method.
            this.ucMenuBox.TriggerAdded -=
                new EventHandler(this.TriggerAdded);
            
            // The trigger views are refreshed once after every dialog, whatever the user did in
            // it.
            TriggerAdded(objCtrl, e);

            //仮OrderIDを削除
            objOrder.Delete();

            frm.Dispose();
        }

        /// <summary>
        /// <para>編集を行う。</para>
        /// <para>ただし編集後に画面の更新は行わない</para>
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">引数記載無し</param>
        public void EditTriggerNoScreenUpdate(object sender, EventArgs e)
        {
            // 編集を行う
            TriggerSelectDialog frm = new TriggerSelectDialog();

            frm.TopMost = true;

            this.ucMenuBox.TriggerAdded +=
                new EventHandler(this.TriggerAdded);
            //仮OrderIDを取得
            T_OrderList objOrder = new T_OrderList();
            objOrder.AddNew();

            frm.OrderRow = objOrder.Row;
            //ウィンドウ最前面表示
            frm.ShowDialog(this);
            this.ucMenuBox.TriggerAdded -=
                new EventHandler(this.TriggerAdded);

            //仮OrderIDを削除
            objOrder.Delete();
            frm.Dispose();
        }


        #region #### [アクション][転送][デバイスキャッシュ]削除用

        /// <summary>
        /// Deleting a trigger can change what the action and order views list, so both are reset.
        /// </summary>
        private void ucMenuBox_TriggerDeleted(object sender, EventArgs e)
        {
            // アクションツリーも更新が必要な場合があるので
            this.ucActionView.Reset();
            this.ucOrderView.Reset();
        }
        private void ucMenuBox_ActionAddCancelReqest(object sender, EventArgs e)
        {
            if (this.ActionAddCancel != null)
                this.ActionAddCancel(sender, e);
        }
        #endregion
        #endregion

        #region ####### ActionView データ取得時操作変更操作########
        /// <summary>
        /// ActionView 操作変更要求時
        /// </summary>
        /// <param name="sender">ActionView操作変更要求通知Event発生元：ActionItemID</param>
        /// <param name="e">ActionView操作変更要求通知Event引数：無し</param>
        public void ucActionView_ActionListSelectChagned(object sender, ActionListEventArgs e)
        {
            // The action view's selection change is handed to the menu box, which keeps the tree
            // selection in step with it.
            this.ucMenuBox.ActionView_ActionSelectChange(sender, e);
        }

        /// <summary>
        /// ActionView アクション名変更通知時
        /// </summary>
        /// <param name="sender">ActionView アクション名変更通知Event発生元：アクション名</param>
        /// <param name="e">ActionView アクション名変更通知Event引数：無し</param>
        public void ucActionView_ActionListNameChanged(object sender, ActionListEventArgs e)
        {
            this.ucMenuBox.ucActionView_ActionListNameChanged(sender, e);
        }

        /// <summary>
        /// ActionView アクション削除イベント
        /// </summary>
        /// <param name="sender">アクション削除Event発生元：アクション名</param>
        /// <param name="e">アクション削除Event引数：無し</param>
        public void ucActionView_ActionListDeleted(object sender, EventArgs e)
        {
            // The view's delete notification reaches the menu box as an item-deleting call, with
            // the sender and arguments unchanged.
            this.ucMenuBox.ucActionView_ItemDeleting(sender, e);
        }
        /// <summary>
        /// アクション追加キャンセルイベント
        /// </summary>
        /// <param name="sender">自クラス</param>
        /// <param name="e">EventArgs</param>
        public void ucActionView_ActionEditCanceled(object sender, EventArgs e)
        {
            // 一旦今選択している項目が選択していない状態になるので
            // 再度選択時のイベントを発生させる
            this.ucMenuBox.ActionView_ActionSelectChange(sender , 
                                                           new ActionListEventArgs());
            // After the menu is told about a change with empty arguments, the local selection
            // handler runs with the same sender. It switches the right panel back to the action
            // view and reapplies the action.
            this.ucMenuBox_ActionSelectedChanged(sender, e);
        }

        private void ucActionView_TreeBlock(object sender,EventArgs e)
        {
            // The sender object is passed through unchanged to the menu box, which uses it to set
            // the tree's block state.
            this.ucMenuBox.SetTreeViewBlock(sender);
        }
        #endregion
        #region ####### SequenceView データ取得時操作変更操作########
        /// <summary>
        /// SequenceView トリガー選択変更時
        /// </summary>
        /// <param name="sender">SequenceView トリガー選択変更通知Event発生元：指定したトリガーID</param>
        /// <param name="e">SequenceView トリガー選択変更通知Event引数：無し</param>
        private void ucSequenceView_TriggerSelectChanged(object sender, TriggerEventArgs e)
        {
            // This control is passed as the sender, so the trigger identity reaches the menu only
            // through e.
            this.ucMenuBox.ucSequenceView_TriggerSelectChanged(this , e);
        }

        /// <summary>
        /// SequenceView トリガー名変更通知時
        /// </summary>
        /// <param name="sender">SequenceView トリガー名変更通知Event発生元：トリガー名</param>
        /// <param name="e">SequenceView トリガー名変更通知Event引数：無し</param>
        private void ucSequenceView_TriggerNameChanged(object sender, TriggerEventArgs e)
        {
            // The action and order views show trigger names, so they are reset before the menu
            // tree is updated.
            this.ucActionView.Reset();
            this.ucOrderView.Reset();

            this.ucMenuBox.ucSequenceView_TriggerNameChanged(this , e);
        }

        #endregion
        #region ####### OrderView データ取得時操作変更操作########
        /// <summary>
        /// OrderView データ引継ぎ変更時
        /// </summary>
        /// <param name="sender">OrderView データ引継ぎ範囲で変更時：無し</param>
        /// <param name="e">OrderView データ引継ぎ範囲で変更時Event引数：無し</param>
        private void ucOrderView_OrderChanged(object sender, EventArgs e)
        {
            // The menu is updated first, and then the order and sequence views are reset from the
            // changed data.
            this.ucMenuBox.OrderView_OrderChanged(sender , e);
            this.ucOrderView.Reset();
            this.ucSequenceView.Reset();
        }
        /// <summary>
        /// OrderView 選択変更前
        /// </summary>
        /// <param name="sender">
        /// <para>OrderView 選択変更前Event発生元：</para>
        /// <para>データ引継テーブル名・フィールド名・レコード名が+指定モード＝"Table.Field.Row "</para>
        /// <para>レコード名空指定モード＝"Table.Field."</para> 
        /// <para>フィールド名空指定モード＝"Table."</para>
        /// <para>テーブル名のみ指定モード＝"Table"</para>
        /// </param>
        /// <param name="e">OrderView 選択変更前Event引数：変更を拒否する場合e.Canceledにtrueを代入する</param>
        private void ucOrderView_ItemChangeSelecting(object sender, OrderViewEventArgs e)
        {
            // The menu box receives the same OrderViewEventArgs, so a cancel it sets is what the
            // order view sees when the event returns.
            this.ucMenuBox.OrderView_ItemChangeSelecting(sender, e);
        }

        /// <summary>
        /// OrderView 削除前
        /// </summary>
        /// <param name="sender">
        /// <para>OrderView 選択変更前Event発生元：</para>
        /// <para>データ引継テーブル名・フィールド名・レコード名が+指定モード＝"Table.Field.Row "</para>
        /// <para>レコード名空指定モード＝"Table.Field."</para> 
        /// <para>フィールド名空指定モード＝"Table."</para>
        /// <para>テーブル名のみ指定モード＝"Table"</para>
        /// </param>
        /// <param name="e">OrderView 選択変更前Event引数：変更を拒否する場合e.Canceledにtrueを代入する</param>
        private void ucOrderView_ItemDeleting(object sender, OrderViewEventArgs e)
        {
            // As with selection, the menu box can veto the delete through the shared event
            // arguments.
            this.ucMenuBox.OrderView_ItemDeleting(sender, e);
        }

        private void ucOrderView_TreeBlock(object sender,EventArgs e)
        {
            this.ucMenuBox.SetTreeViewBlock(sender);
        }
        #endregion
        #region ####### DeviceCashView データ取得時操作変更操作########
        /// <summary>
        ///  DeviceCashView デバイスキャッシュ選択変更
        /// </summary>
        /// <param name="sender">DeviceCashView デバイスキャッシュ選択変更通知:デバイスキャッシュ通番</param>
        /// <param name="e">DeviceCashView デバイスキャッシュ選択変更引数：無し</param>
        private void ucDeviceCashView_CashSelected(object sender, DeviceCashViewEventArgs e)
        {
            this.ucMenuBox.ucDeviceCashView_CashSelected(sender , e);
        }

        /// <summary>
        ///  DeviceCashView デバイスキャッシュ編集変更通知
        /// </summary>
        /// <param name="sender">DeviceCashView デバイスキャッシュ編集通知:無し</param>
        /// <param name="e">DeviceCashView デバイスキャッシュ編集通知引数：無し</param>
        private void ucDeviceCashView_CashEdited(object sender, EventArgs e)
        {
            // Only the device cache tree branch is rebuilt; the view that raised the edit is not
            // reset.
            this.ucMenuBox.ActionTree.SetDeviceCashe();
        }
        #endregion

        #region ####### ControlString,Images記述#######
        #endregion

        #region ####### ControlsData記述 #######
        private void InitializeString()
        {
        }


        private void InitializeControls()
        {
            // The instance is published for theApp before the views are linked, and the order view
            // is given the left tree so that it can refer to it.
            ActionMain2.m_objActionMain = this;
            //ActionViewで使用するActionTreeを代入
            this.ucOrderView.LeftActionTree = this.ucMenuBox.ActionTree;
            //表示すべきメッセージをコントロールに登録
            ChangeRightContent(EnumRightContent.rMessageView);

            // The startup view is the action-branch HTML page, the same page that
            // ucMenuBox_ActionTopLevelSelected shows.
            this.ucMessageMain.DisplayHtmlFile(GetHtmlFileName(SMK.DradeVia_Action_MessageMain_htmlMessage_Html_Action.ToString()));

            // This assigns a shared reference, so Clear calls on m_SymbolCache also empty the
            // order view's cache.
            ucOrderView.SymbolCache = this.m_SymbolCache;
        }
        /// <summary>
        /// ObsaTia.Services.OpenService へ自身を登録する
        /// </summary>
        public void InitializeServices()
        {
            // Registers this control as an item with OpenService; PrePareOpen and Opened in this
            // class are the start-up hooks it implements.
            ObsaTia.Services.OpenService.RegistServiceItem(this);
        }

        #endregion
        #region アクセスメソッド
                
        #endregion
        #region プライベートメソッド
        /// <summary>
        /// Exactly one of the five right-panel controls ends up visible for each listed member. A
        /// value outside the enum matches no case and leaves visibility unchanged.
        /// </summary>
        private void ChangeRightContent(EnumRightContent rcontent)
        {
            switch (rcontent)
            {
                case EnumRightContent.rActionView:
                    this.ucActionView.Visible = true;
                    this.ucOrderView.Visible = false;
                    this.ucDeviceCashView.Visible = false;
                    this.ucSequenceView.Visible = false;
                    this.ucMessageMain.Visible = false;
                    break;
                case EnumRightContent.rOrderView:
                    this.ucActionView.Visible = false;
                    this.ucOrderView.Visible = true;
                    this.ucDeviceCashView.Visible = false;
                    this.ucSequenceView.Visible = false;
                    this.ucMessageMain.Visible = false;
                    break;
                case EnumRightContent.rDeviceCashView:
                    this.ucActionView.Visible = false;
                    this.ucOrderView.Visible = false;
                    this.ucDeviceCashView.Visible = true;
                    this.ucSequenceView.Visible = false;
                    this.ucMessageMain.Visible = false;
                    break;
                case EnumRightContent.rSequenceView:
                    this.ucActionView.Visible = false;
                    this.ucOrderView.Visible = false;
                    this.ucDeviceCashView.Visible = false;
                    this.ucSequenceView.Visible = true;
                    this.ucMessageMain.Visible = false;
                    break;
                case EnumRightContent.rMessageView:
                    this.ucActionView.Visible = false;
                    this.ucOrderView.Visible = false;
                    this.ucDeviceCashView.Visible = false;
                    this.ucSequenceView.Visible = false;
                    this.ucMessageMain.Visible = true;
                    break;
            }
        }
        #endregion
    }
}
