/*
 * Runs the dialogs that add data forwards, device caches, triggers and actions to the project
 * tables in TableManager.NPJTables, and lists the action templates that can start the action
 * wizard. The four button handlers call public Add methods, which callers can also call directly
 * to get the new row wrapped in a table class. The forward, trigger and action paths push a named
 * undo mark with PackStartMark and close the pack with PackEnd once the dialog returns; on cancel,
 * UndoUntilMark rolls the tables back to the mark. The action path keeps its rows in the al, ol
 * and cl fields and its four step dialogs in alWizard. WizardExecutionProcess moves through those
 * dialogs, and for form-type actions a completion step rebuilds rows and enters the wizard again
 * at the exec node step.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using APSTEnv;
using ObsaTia.Class;
using ObsaTia.Interface;
using DradeVia.Action.ActionParameter;
using APSTLw;

namespace DradeVia.Action
{
	/// <summary>
	/// Panel for adding data transfers, device caches, triggers and actions to the project tables.
	/// Each add path checks a table size limit first and returns null when the limit is reached or
	/// the dialog is not confirmed.
	/// </summary>
	public class AddFunction : System.Windows.Forms.UserControl
	{
		public event EventHandler ActionAdded;
		/// <summary>
		/// Raised only when a forward dialog returns OK, before the returned order wrapper is
		/// built.
		/// </summary>
		public event EventHandler DataForwardAdded;
		public event EventHandler DeviceCashAdded;
		public event EventHandler TriggerAdded;
		/// <summary>
		/// Raised only when the action wizard ends with Cancel, after the undo and after
		/// TriggerAdded.
		/// </summary>
		public event EventHandler ActionAddCancel;

		System.Windows.Forms.Button btnAddForward;
		System.Windows.Forms.Button btnAddDeviceCash;
		System.Windows.Forms.Button btnAddTrigger;
		System.Windows.Forms.Button btnAddAction;
		private System.Windows.Forms.ColumnHeader chActionColumn0;
		private System.Windows.Forms.ListView lvAction;
		private System.Windows.Forms.Panel pnlMain;
		private System.Windows.Forms.Panel pnlInfo;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.RichTextBox rtbInfo;
		private System.ComponentModel.Container components;

		// アクションボタンから実行する時の表示の場合
		private const int ACTION_EXECNODE_DIALOG_INDEX = 3;
		/// <summary>
		/// Undo mark pushed when the action wizard starts. Cancelling undoes back to this mark,
		/// which removes every row the wizard added.
		/// </summary>
		public const string ACTIONWIZARDUNDOMARK = "ActionWizardExecute";

		/// <summary>
		/// Holds the four wizard dialogs in step order: param 0, trigger 1, data 2, exec node 3.
		/// The fixed indices in WizardExecutionProcess and RestoreDataRow depend on this order.
		/// </summary>
		private ArrayList alWizard;
		/// <summary>
		/// The action, order and command rows being built. They are replaced on each
		/// ActionWizardExecute, then read again by the completion step and RestoreDataRow.
		/// </summary>
		private T_ActionList al;
		private T_OrderList ol;
		private T_CommandList cl;

		private Lw lw = new Lw("AddFunction");

		/// <summary>
		/// InitializeString runs after InitializeComponent so the localized button texts replace
		/// the resource texts. InitializeControls fills the template list once, from the work
		/// tables as they stand at construction.
		/// </summary>
		public AddFunction()
			: base()
		{
			//非マネージ リソースの解放を行うと共に、Windows Form デザイナ の初期化要求でもあります。
			InitializeComponent();

			//ユーザー独自の初期化処理はこの行より後に記述します。
			InitializeString();
			InitializeControls();
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AddFunction));

			btnAddForward = new System.Windows.Forms.Button();
			btnAddDeviceCash = new System.Windows.Forms.Button();
			btnAddTrigger = new System.Windows.Forms.Button();
			btnAddAction = new System.Windows.Forms.Button();

			lvAction = new System.Windows.Forms.ListView();
			chActionColumn0 = new System.Windows.Forms.ColumnHeader();

			pnlMain = new System.Windows.Forms.Panel();
			pnlMain.SuspendLayout();
			pnlInfo = new System.Windows.Forms.Panel();
			rtbInfo = new System.Windows.Forms.RichTextBox();
			pnlInfo.SuspendLayout();
			splitter1 = new System.Windows.Forms.Splitter();
			this.SuspendLayout();
			// 
			// btnAddForward
			// 
			btnAddForward.AccessibleDescription = ((string)(resources.GetString("btnAddForward.AccessibleDescription")));
			btnAddForward.AccessibleName = ((string)(resources.GetString("btnAddForward.AccessibleName")));
			btnAddForward.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAddForward.Anchor")));
			btnAddForward.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddForward.BackgroundImage")));
			btnAddForward.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAddForward.Dock")));
			btnAddForward.Enabled = ((bool)(resources.GetObject("btnAddForward.Enabled")));
			btnAddForward.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAddForward.FlatStyle")));
			btnAddForward.Font = ((System.Drawing.Font)(resources.GetObject("btnAddForward.Font")));
			btnAddForward.Image = ((System.Drawing.Image)(resources.GetObject("btnAddForward.Image")));
			btnAddForward.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddForward.ImageAlign")));
			btnAddForward.ImageIndex = ((int)(resources.GetObject("btnAddForward.ImageIndex")));
			btnAddForward.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAddForward.ImeMode")));
			btnAddForward.Location = ((System.Drawing.Point)(resources.GetObject("btnAddForward.Location")));
			btnAddForward.Name = "btnAddForward";
			btnAddForward.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAddForward.RightToLeft")));
			btnAddForward.Size = ((System.Drawing.Size)(resources.GetObject("btnAddForward.Size")));
			btnAddForward.TabIndex = ((int)(resources.GetObject("btnAddForward.TabIndex")));
			btnAddForward.Text = resources.GetString("btnAddForward.Text");
			btnAddForward.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddForward.TextAlign")));
			btnAddForward.Visible = ((bool)(resources.GetObject("btnAddForward.Visible")));
			btnAddForward.Click += new System.EventHandler(this.btnAddForward_Click);
			// 
			// btnAddDeviceCash
			// 
			btnAddDeviceCash.AccessibleDescription = ((string)(resources.GetString("btnAddDeviceCash.AccessibleDescription")));
			btnAddDeviceCash.AccessibleName = ((string)(resources.GetString("btnAddDeviceCash.AccessibleName")));
			btnAddDeviceCash.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAddDeviceCash.Anchor")));
			btnAddDeviceCash.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddDeviceCash.BackgroundImage")));
			btnAddDeviceCash.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAddDeviceCash.Dock")));
			btnAddDeviceCash.Enabled = ((bool)(resources.GetObject("btnAddDeviceCash.Enabled")));
			btnAddDeviceCash.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAddDeviceCash.FlatStyle")));
			btnAddDeviceCash.Font = ((System.Drawing.Font)(resources.GetObject("btnAddDeviceCash.Font")));
			btnAddDeviceCash.Image = ((System.Drawing.Image)(resources.GetObject("btnAddDeviceCash.Image")));
			btnAddDeviceCash.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddDeviceCash.ImageAlign")));
			btnAddDeviceCash.ImageIndex = ((int)(resources.GetObject("btnAddDeviceCash.ImageIndex")));
			btnAddDeviceCash.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAddDeviceCash.ImeMode")));
			btnAddDeviceCash.Location = ((System.Drawing.Point)(resources.GetObject("btnAddDeviceCash.Location")));
			btnAddDeviceCash.Name = "btnAddDeviceCash";
			btnAddDeviceCash.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAddDeviceCash.RightToLeft")));
			btnAddDeviceCash.Size = ((System.Drawing.Size)(resources.GetObject("btnAddDeviceCash.Size")));
			btnAddDeviceCash.TabIndex = ((int)(resources.GetObject("btnAddDeviceCash.TabIndex")));
			btnAddDeviceCash.Text = resources.GetString("btnAddDeviceCash.Text");
			btnAddDeviceCash.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddDeviceCash.TextAlign")));
			btnAddDeviceCash.Visible = ((bool)(resources.GetObject("btnAddDeviceCash.Visible")));
			btnAddDeviceCash.Click += new System.EventHandler(this.btnAddDeviceCash_Click);
			// 
			// btnAddTrigger
			// 
			btnAddTrigger.AccessibleDescription = ((string)(resources.GetString("btnAddTrigger.AccessibleDescription")));
			btnAddTrigger.AccessibleName = ((string)(resources.GetString("btnAddTrigger.AccessibleName")));
			btnAddTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAddTrigger.Anchor")));
			btnAddTrigger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddTrigger.BackgroundImage")));
			btnAddTrigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAddTrigger.Dock")));
			btnAddTrigger.Enabled = ((bool)(resources.GetObject("btnAddTrigger.Enabled")));
			btnAddTrigger.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAddTrigger.FlatStyle")));
			btnAddTrigger.Font = ((System.Drawing.Font)(resources.GetObject("btnAddTrigger.Font")));
			btnAddTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTrigger.Image")));
			btnAddTrigger.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddTrigger.ImageAlign")));
			btnAddTrigger.ImageIndex = ((int)(resources.GetObject("btnAddTrigger.ImageIndex")));
			btnAddTrigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAddTrigger.ImeMode")));
			btnAddTrigger.Location = ((System.Drawing.Point)(resources.GetObject("btnAddTrigger.Location")));
			btnAddTrigger.Name = "btnAddTrigger";
			btnAddTrigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAddTrigger.RightToLeft")));
			btnAddTrigger.Size = ((System.Drawing.Size)(resources.GetObject("btnAddTrigger.Size")));
			btnAddTrigger.TabIndex = ((int)(resources.GetObject("btnAddTrigger.TabIndex")));
			btnAddTrigger.Text = resources.GetString("btnAddTrigger.Text");
			btnAddTrigger.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddTrigger.TextAlign")));
			btnAddTrigger.Visible = ((bool)(resources.GetObject("btnAddTrigger.Visible")));
			btnAddTrigger.Click += new System.EventHandler(this.btnAddTrigger_Click);
			// 
			// btnAddAction
			// 
			btnAddAction.AccessibleDescription = ((string)(resources.GetString("btnAddAction.AccessibleDescription")));
			btnAddAction.AccessibleName = ((string)(resources.GetString("btnAddAction.AccessibleName")));
			btnAddAction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAddAction.Anchor")));
			btnAddAction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddAction.BackgroundImage")));
			btnAddAction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAddAction.Dock")));
			btnAddAction.Enabled = ((bool)(resources.GetObject("btnAddAction.Enabled")));
			btnAddAction.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAddAction.FlatStyle")));
			btnAddAction.Font = ((System.Drawing.Font)(resources.GetObject("btnAddAction.Font")));
			btnAddAction.Image = ((System.Drawing.Image)(resources.GetObject("btnAddAction.Image")));
			btnAddAction.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddAction.ImageAlign")));
			btnAddAction.ImageIndex = ((int)(resources.GetObject("btnAddAction.ImageIndex")));
			btnAddAction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAddAction.ImeMode")));
			btnAddAction.Location = ((System.Drawing.Point)(resources.GetObject("btnAddAction.Location")));
			btnAddAction.Name = "btnAddAction";
			btnAddAction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAddAction.RightToLeft")));
			btnAddAction.Size = ((System.Drawing.Size)(resources.GetObject("btnAddAction.Size")));
			btnAddAction.TabIndex = ((int)(resources.GetObject("btnAddAction.TabIndex")));
			btnAddAction.Text = resources.GetString("btnAddAction.Text");
			btnAddAction.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddAction.TextAlign")));
			btnAddAction.Visible = ((bool)(resources.GetObject("btnAddAction.Visible")));
			btnAddAction.Click += new System.EventHandler(this.btnAddAction_Click);
			// 
			// lvAction
			// 
			lvAction.AccessibleDescription = ((string)(resources.GetString("lvAction.AccessibleDescription")));
			lvAction.AccessibleName = ((string)(resources.GetString("lvAction.AccessibleName")));
			lvAction.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvAction.Alignment")));
			lvAction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvAction.Anchor")));
			lvAction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvAction.BackgroundImage")));
			lvAction.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			lvAction.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																				  this.chActionColumn0});
			lvAction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvAction.Dock")));
			lvAction.Enabled = ((bool)(resources.GetObject("lvAction.Enabled")));
			lvAction.Font = ((System.Drawing.Font)(resources.GetObject("lvAction.Font")));
			lvAction.FullRowSelect = true;
			lvAction.GridLines = true;
			lvAction.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			lvAction.HideSelection = false;
			lvAction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvAction.ImeMode")));
			lvAction.LabelWrap = ((bool)(resources.GetObject("lvAction.LabelWrap")));
			lvAction.Location = ((System.Drawing.Point)(resources.GetObject("lvAction.Location")));
			lvAction.MultiSelect = false;
			lvAction.Name = "lvAction";
			lvAction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvAction.RightToLeft")));
			lvAction.Size = ((System.Drawing.Size)(resources.GetObject("lvAction.Size")));
			lvAction.TabIndex = ((int)(resources.GetObject("lvAction.TabIndex")));
			lvAction.Text = resources.GetString("lvAction.Text");
			lvAction.View = System.Windows.Forms.View.Details;
			lvAction.Visible = ((bool)(resources.GetObject("lvAction.Visible")));
			lvAction.Resize += new System.EventHandler(this.lvAction_Resize);
			lvAction.ItemActivate += new System.EventHandler(this.lvAction_ItemActivate);
			// 
			// chActionColumn0
			// 
			chActionColumn0.Text = resources.GetString("chActionColumn0.Text");
			chActionColumn0.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chActionColumn0.TextAlign")));
			chActionColumn0.Width = ((int)(resources.GetObject("chActionColumn0.Width")));
			// 
			// pnlMain
			// 
			pnlMain.AccessibleDescription = ((string)(resources.GetString("pnlMain.AccessibleDescription")));
			pnlMain.AccessibleName = ((string)(resources.GetString("pnlMain.AccessibleName")));
			pnlMain.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlMain.Anchor")));
			pnlMain.AutoScroll = ((bool)(resources.GetObject("pnlMain.AutoScroll")));
			pnlMain.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMargin")));
			pnlMain.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlMain.AutoScrollMinSize")));
			pnlMain.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlMain.BackgroundImage")));
			pnlMain.Controls.Add(this.btnAddForward);
			pnlMain.Controls.Add(this.btnAddDeviceCash);
			pnlMain.Controls.Add(this.btnAddTrigger);
			pnlMain.Controls.Add(this.btnAddAction);
			pnlMain.Controls.Add(this.lvAction);

			pnlMain.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlMain.Dock")));
			pnlMain.Enabled = ((bool)(resources.GetObject("pnlMain.Enabled")));
			pnlMain.Font = ((System.Drawing.Font)(resources.GetObject("pnlMain.Font")));
			pnlMain.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlMain.ImeMode")));
			pnlMain.Location = ((System.Drawing.Point)(resources.GetObject("pnlMain.Location")));
			pnlMain.Name = "pnlMain";
			pnlMain.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlMain.RightToLeft")));
			pnlMain.Size = ((System.Drawing.Size)(resources.GetObject("pnlMain.Size")));
			pnlMain.TabIndex = ((int)(resources.GetObject("pnlMain.TabIndex")));
			pnlMain.Text = resources.GetString("pnlMain.Text");
			pnlMain.Visible = ((bool)(resources.GetObject("pnlMain.Visible")));
			// 
			// pnlInfo
			// 
			pnlInfo.AccessibleDescription = ((string)(resources.GetString("pnlInfo.AccessibleDescription")));
			pnlInfo.AccessibleName = ((string)(resources.GetString("pnlInfo.AccessibleName")));
			pnlInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlInfo.Anchor")));
			pnlInfo.AutoScroll = ((bool)(resources.GetObject("pnlInfo.AutoScroll")));
			pnlInfo.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlInfo.AutoScrollMargin")));
			pnlInfo.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlInfo.AutoScrollMinSize")));
			pnlInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlInfo.BackgroundImage")));
			pnlInfo.Controls.Add(this.rtbInfo);
			pnlInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlInfo.Dock")));
			pnlInfo.DockPadding.All = 16;
			pnlInfo.Enabled = ((bool)(resources.GetObject("pnlInfo.Enabled")));
			pnlInfo.Font = ((System.Drawing.Font)(resources.GetObject("pnlInfo.Font")));
			pnlInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlInfo.ImeMode")));
			pnlInfo.Location = ((System.Drawing.Point)(resources.GetObject("pnlInfo.Location")));
			pnlInfo.Name = "pnlInfo";
			pnlInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlInfo.RightToLeft")));
			pnlInfo.Size = ((System.Drawing.Size)(resources.GetObject("pnlInfo.Size")));
			pnlInfo.TabIndex = ((int)(resources.GetObject("pnlInfo.TabIndex")));
			pnlInfo.Text = resources.GetString("pnlInfo.Text");
			pnlInfo.Visible = ((bool)(resources.GetObject("pnlInfo.Visible")));
			// 
			// rtbInfo
			// 
			rtbInfo.AccessibleDescription = ((string)(resources.GetString("rtbInfo.AccessibleDescription")));
			rtbInfo.AccessibleName = ((string)(resources.GetString("rtbInfo.AccessibleName")));
			rtbInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rtbInfo.Anchor")));
			rtbInfo.AutoSize = ((bool)(resources.GetObject("rtbInfo.AutoSize")));
			rtbInfo.BackColor = System.Drawing.SystemColors.Control;
			rtbInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rtbInfo.BackgroundImage")));
			rtbInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			rtbInfo.BulletIndent = ((int)(resources.GetObject("rtbInfo.BulletIndent")));
			rtbInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rtbInfo.Dock")));
			rtbInfo.Enabled = ((bool)(resources.GetObject("rtbInfo.Enabled")));
			rtbInfo.Font = ((System.Drawing.Font)(resources.GetObject("rtbInfo.Font")));
			rtbInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rtbInfo.ImeMode")));
			rtbInfo.Location = ((System.Drawing.Point)(resources.GetObject("rtbInfo.Location")));
			rtbInfo.MaxLength = ((int)(resources.GetObject("rtbInfo.MaxLength")));
			rtbInfo.Multiline = ((bool)(resources.GetObject("rtbInfo.Multiline")));
			rtbInfo.Name = "rtbInfo";
			rtbInfo.ReadOnly = true;
			rtbInfo.RightMargin = ((int)(resources.GetObject("rtbInfo.RightMargin")));
			rtbInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rtbInfo.RightToLeft")));
			rtbInfo.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("rtbInfo.ScrollBars")));
			rtbInfo.Size = ((System.Drawing.Size)(resources.GetObject("rtbInfo.Size")));
			rtbInfo.TabIndex = ((int)(resources.GetObject("rtbInfo.TabIndex")));
			rtbInfo.Text = resources.GetString("rtbInfo.Text");
			rtbInfo.Visible = ((bool)(resources.GetObject("rtbInfo.Visible")));
			rtbInfo.WordWrap = ((bool)(resources.GetObject("rtbInfo.WordWrap")));
			rtbInfo.ZoomFactor = ((System.Single)(resources.GetObject("rtbInfo.ZoomFactor")));
			// 
			// splitter1
			// 
			splitter1.AccessibleDescription = ((string)(resources.GetString("splitter1.AccessibleDescription")));
			splitter1.AccessibleName = ((string)(resources.GetString("splitter1.AccessibleName")));
			splitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("splitter1.Anchor")));
			splitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitter1.BackgroundImage")));
			splitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("splitter1.Dock")));
			splitter1.Enabled = ((bool)(resources.GetObject("splitter1.Enabled")));
			splitter1.Font = ((System.Drawing.Font)(resources.GetObject("splitter1.Font")));
			splitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("splitter1.ImeMode")));
			splitter1.Location = ((System.Drawing.Point)(resources.GetObject("splitter1.Location")));
			splitter1.MinExtra = ((int)(resources.GetObject("splitter1.MinExtra")));
			splitter1.MinSize = ((int)(resources.GetObject("splitter1.MinSize")));
			splitter1.Name = "splitter1";
			splitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("splitter1.RightToLeft")));
			splitter1.Size = ((System.Drawing.Size)(resources.GetObject("splitter1.Size")));
			splitter1.TabIndex = ((int)(resources.GetObject("splitter1.TabIndex")));
			splitter1.TabStop = false;
			splitter1.Visible = ((bool)(resources.GetObject("splitter1.Visible")));
			// 
			// AddFunction
			// 
			this.AccessibleDescription = ((string)(resources.GetString("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetString("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.pnlInfo);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "AddFunction";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

			pnlMain.ResumeLayout(false);
			pnlInfo.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The returned order is discarded here; callers that need it call AddForward directly.
		/// </summary>
		public void btnAddForward_Click(object sender, System.EventArgs e)
		{
			AddForward(sender, e);
		}

		/// <summary>
		/// Returns a wrapper on the order row whose ID the dialog reports, or null when the dialog
		/// is not confirmed.
		/// </summary>
		private T_OrderList AddDistributedForward(string OrderName)
		{
			T_OrderList rSelectedOrder = null;

			DistributeAddDialog fda = new DistributeAddDialog();
			// The mark is pushed before the dialog edits any tables so that a cancel can undo back
			// to it. PackEnd must close the pack before UndoUntilMark is called.
			TableManager.NPJTables.PackStartMark(DistributeAddDialog.UndoMarkString);
			try
			{
				fda.AddNew(OrderName);
				// Chains this panel's TriggerAdded handlers to the dialog, so triggers created
				// inside the dialog reach the same listeners.
				if (TriggerAdded != null)
					fda.TriggerAdded+=new EventHandler(TriggerAdded);
				fda.ShowDialog(this);
				// The pack is closed for both results. The undo below relies on the pack being
				// closed first.
				TableManager.NPJTables.PackEnd();
				if (fda.DialogResult == DialogResult.OK)
				{
					if (DataForwardAdded != null) DataForwardAdded(this, new EventArgs());

					rSelectedOrder = new T_OrderList();
					rSelectedOrder.Row = T_OrderList.GetRow(fda.OrderID);
				}
				else
				{
					TableManager.NPJTables.UndoUntilMark(DistributeAddDialog.UndoMarkString);
					// TriggerAdded is raised after the undo as well, so listeners can refresh
					// after the rollback.
					if (TriggerAdded != null) TriggerAdded(this, new EventArgs());
				}
				fda.Dispose();
				return rSelectedOrder;
			}
			finally
			{
				// Runs on every exit from the try, including the cancel path and any exception
				// from the dialog.
				ActionManager.UpdateNodeInfoRequest();
			}
		}

		/// <summary>
		/// Returns the new collect order or null. On cancel, the rows written under
		/// CollectAddDialog.UndoMarkString are undone before TriggerAdded is raised.
		/// </summary>
		private T_OrderList AddCollectForward(string OrderName)
		{
			T_OrderList rSelectedOrder = null;
			CollectAddDialog fca = new CollectAddDialog();
			// Same pack and undo pattern as AddDistributedForward.
			TableManager.NPJTables.PackStartMark(CollectAddDialog.UndoMarkString);
			try
			{
				fca.AddNew(OrderName);
				if (TriggerAdded != null)
					fca.TriggerAdded +=new EventHandler(TriggerAdded);
				fca.ShowDialog(this);
				TableManager.NPJTables.PackEnd();
				if (fca.DialogResult == DialogResult.OK)
				{
					if (DataForwardAdded != null)
                        DataForwardAdded(this, new EventArgs());

					rSelectedOrder = new T_OrderList();
					rSelectedOrder.Row = T_OrderList.GetRow(fca.OrderID);
				}
				else
				{
					TableManager.NPJTables.UndoUntilMark(CollectAddDialog.UndoMarkString);
					if( TriggerAdded != null )  TriggerAdded(this, new EventArgs());
				}
				fca.Dispose();
				return rSelectedOrder;
			}
			finally
			{
				ActionManager.UpdateNodeInfoRequest();
			}
		}

		/// <summary>
		/// Returns the created order, or null when a limit is reached, the type dialog is
		/// cancelled, the type is neither 1 nor 2, or the follow-up dialog is cancelled.
		/// </summary>
		public T_OrderList AddForward(object sender, System.EventArgs e)
		{
			// An action uses CommandList rows, so the command limit of 3000 is checked before
			// forwards are added.
			if (TableManager.NPJTables.CommandList.Rows.Count >= 3000)
			{
				MessageManager.WarningMessage(SMK.DradeVia_Action_AddFunction_btnAddAction_Text, MMK.COMMANDLIST_MAX_DATA_IN_ADDING_ACTION_TRIGGER);
				return null;
			}

			// Only orders with OrderType above 0 count as data forwards. Wizard placeholder orders
			// use 0 and are not counted.
			DataRow[] OrderList = TableManager.NPJTables.OrderList.Select(OrderListColumn.OrderType.ToString() + " > 0");
			// With 2999 counted forwards the add goes ahead. Once 3000 exist, Length is 3000 and
			// every further add is refused.
			if (OrderList.Length >= 3000)
			{
				MessageManager.WarningMessage(SMK.DradeVia_Action_AddFunction_btnAddForward_Text, 
					MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE, StringManager.GetString(SMK.DataForward), 3000);
				return null;
			}

			T_OrderList rSelectedOrder = null;
			DataForwardTypeSelectDialog fs = new DataForwardTypeSelectDialog();
			fs.ShowDialog(this);

			// The type, name and result are read into locals before Dispose, so the form is not
			// touched after it is released.
			int nType = fs.SelectedType;
			string OrderName = fs.OrderName;
			DialogResult rType = fs.DialogResult;

			fs.Dispose();

			if (rType == DialogResult.OK)
			{
				rType = DialogResult.Cancel;

				// Type 1 opens the distributed dialog and type 2 opens the collect dialog. Any
				// other type returns null.
				if (nType == 1)
				{
					rSelectedOrder = AddDistributedForward(OrderName);
				}
				else if (nType == 2)
				{
					rSelectedOrder = AddCollectForward(OrderName);
				}
			}

			// ドッキングビューから呼ばれた時はドッキングでの追加処理へ戻す
			return rSelectedOrder;
		}

		public void btnAddDeviceCash_Click(object sender, System.EventArgs e)
		{
			AddDeviceCash(sender, e);
		}

		/// <summary>
		/// Returns the new cache wrapper or null. DeviceCashAdded receives the EventArgs passed in
		/// by the caller, and the row is found by the CacheID the dialog reports.
		/// </summary>
		public T_DeviceCashe AddDeviceCash(object sender, System.EventArgs e)
		{
			// Device caches are limited to 1000 rows. No undo mark is pushed for them.
			if (TableManager.NPJTables.DeviceCashe.Rows.Count >= 1000)
			{
				MessageManager.WarningMessage(SMK.DradeVia_Action_AddFunction_btnAddDeviceCash_Text,
					MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE,
					StringManager.GetString(SMK.DeviceCache),
					1000);
				return null;
			}

			T_DeviceCashe rSelectedCash = null;
			CashEditDialog fdc = new CashEditDialog();
			fdc.AddNew();
			fdc.ShowDialog(this);
			if (fdc.DialogResult == DialogResult.OK)
			{
				if (DeviceCashAdded != null) DeviceCashAdded(this, e);

				rSelectedCash = new T_DeviceCashe();
				rSelectedCash.Row = T_DeviceCashe.GetRow(fdc.CacheID);
			}
			fdc.Dispose();

			return rSelectedCash;
		}

		public void btnAddTrigger_Click(object sender, System.EventArgs e)
		{
			AddTrigger(sender, e);
		}

		/// <summary>
		/// The limit check sits outside the try, so an early return at the limit skips
		/// UpdateNodeInfoRequest.
		/// </summary>
		public T_Trigger AddTrigger(object sender, System.EventArgs e)
		{
			if (TableManager.NPJTables.Trigger.Rows.Count >= 3000)
			{
				MessageManager.WarningMessage(SMK.DradeVia_Action_AddFunction_btnAddTrigger_Text,
					MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE,
					StringManager.GetString(SMK.Trigger),
					3000);
				return null;
			}

			try
			{
				T_Trigger rSelectedTrigger = null;

				// The mark string must match the one used in UndoUntilMark below.
				TableManager.NPJTables.PackStartMark("DradeVia.Action.TriggerEditDialog");

				TriggerEditDialog fet = new TriggerEditDialog();
				fet.AddNew();
				fet.ShowDialog(this);

				if (fet.DialogResult == DialogResult.OK)
				{
					// Here TriggerAdded is raised before PackEnd, while the forward paths close
					// the pack first.
					if (TriggerAdded != null) TriggerAdded(this, e);

					rSelectedTrigger = new T_Trigger();
					rSelectedTrigger.Row = T_Trigger.GetRow(fet.TriggerID);

					// The pack is closed in both branches. A cancel then undoes everything back to
					// the mark.
					TableManager.NPJTables.PackEnd();
				}
				else
				{
					TableManager.NPJTables.PackEnd();
					TableManager.NPJTables.UndoUntilMark("DradeVia.Action.TriggerEditDialog");
				}
				fet.Dispose();

				return rSelectedTrigger;
			}
			finally
			{
				ActionManager.UpdateNodeInfoRequest();
			}
		}

		public void btnAddAction_Click(object sender, System.EventArgs e)
		{
			AddAction(sender, e);
		}

		/// <summary>
		/// Both limits are checked before any undo mark is pushed, so a refused add leaves the
		/// tables untouched.
		/// </summary>
		public T_ActionList AddAction(object sender, System.EventArgs e)
		{
			if (TableManager.NPJTables.CommandList.Rows.Count >= 3000)
			{
				MessageManager.WarningMessage(SMK.DradeVia_Action_AddFunction_btnAddAction_Text, MMK.COMMANDLIST_MAX_DATA_IN_ADDING_ACTION_TRIGGER);
				return null;
			}

			// Actions are limited to 500 rows, in addition to the command limit above.
			if (TableManager.NPJTables.ActionList.Rows.Count >= 500)
			{
				MessageManager.WarningMessage(SMK.DradeVia_Action_AddFunction_btnAddAction_Text,
					MMK.COMMON_MAX_OVER_MESSAGE_SIMPLE,
					StringManager.GetString(SMK.Action),
					500);
				return null;
			}

			// The selected template is used if there is one. Otherwise the first list entry is
			// used. An empty list shows an error.
			if (lvAction.SelectedItems.Count > 0)
			{
				return ActionWizardExecute(lvAction.SelectedItems[0].Tag);
			}
			else if (lvAction.Items.Count > 0)
			{
				return ActionWizardExecute(lvAction.Items[0].Tag);
			}

			// Reached only when the template list is empty, for example when the tables were not
			// initialized at construction.
			MessageManager.ErrorMessage(SMK.DradeVia_Action_AddFunction_btnAddAction_Text, MMK.ACTIONCONTENTS_NOT_FOUND);

			return null;
		}

		/// <summary>
		/// Activating a template starts the wizard directly and discards its result. This path does
		/// not go through the command and action limit checks in AddAction.
		/// </summary>
		private void lvAction_ItemActivate(object sender, System.EventArgs e)
		{
			if (lvAction.SelectedItems.Count > 0)
			{
				ActionWizardExecute(lvAction.SelectedItems[0].Tag);
			}
		}

		/// <summary>
		/// Keeps the single column wide enough for the list after every resize.
		/// </summary>
		private void lvAction_Resize(object sender, System.EventArgs e)
		{
			ListViewColumnWidthSet();
		}

		/// <summary>
		/// Replaces the four button texts using keys prefixed with this class's full name, for
		/// example "DradeVia.Action.AddFunction.btnAddForward.Text".
		/// </summary>
		private void InitializeString()
		{
			btnAddForward.Text = GetLocalString("btnAddForward.Text");
			btnAddDeviceCash.Text = GetLocalString("btnAddDeviceCash.Text");
			btnAddTrigger.Text = GetLocalString("btnAddTrigger.Text");
			btnAddAction.Text = GetLocalString("btnAddAction.Text");
		}


		private string GetLocalString(string keyword)
		{
			return StringManager.GetString("DradeVia.Action.AddFunction." + keyword);
		}


		/// <summary>
		/// Adds one item per ActionContents row, in table order. The first row becomes the template
		/// AddAction uses when nothing is selected.
		/// </summary>
		private void InitializeControls()
		{
			lvAction.Items.Clear();

			// The list stays empty when the tables are not initialized yet.
			if (TableManager.IsInitialized == true &&
				TableManager.WorkTables.ActionContents != null)
			{
				// One wrapper is reused. Setting Row points it at each row before its values are
				// read.
				T_ActionContents ac = new T_ActionContents();
				for (int i = 0; i < TableManager.WorkTables.ActionContents.Rows.Count; i++)
				{
					ac.Row = TableManager.WorkTables.ActionContents.Rows[i];

					ListViewItem lvi = lvAction.Items.Add(ac.ContentsName);
					// The Tag holds the contents name, and the wizard stores it as the action's
					// AttachmentObject.
					lvi.Tag = ac.Name;
				}
			}

			ListViewColumnWidthSet();
		}

		private void ListViewColumnWidthSet()
		{
			Graphics g = lvAction.CreateGraphics();
			// The column is at least the list width minus the scrollbar width and grows to fit the
			// widest text plus 1. For example, a width of 200 with a 17-pixel scrollbar gives 183,
			// and 250.4-pixel text raises this to 251.
			int MaxWidth = lvAction.Width - System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
			for (int i = 0; i < lvAction.Items.Count; i++)
			{
				SizeF sz = g.MeasureString(lvAction.Items[i].Text, lvAction.Font, 0, new StringFormat());
				if (MaxWidth < (sz.Width + 1))
				{
					MaxWidth = (int)sz.Width + 1;
				}
			}
			// Also set when the list is empty, and then equal to the list width minus the
			// scrollbar width.
			chActionColumn0.Width = MaxWidth;
		}

		/// <summary>
		/// Creates the action, order and command rows, builds the four step dialogs bound to them
		/// and runs the wizard. Returns the action wrapper when the wizard finishes with Yes,
		/// otherwise null. The application stays disabled for the whole run.
		/// </summary>
		private T_ActionList ActionWizardExecute(object oAttachmentObject)
		{
			try
			{
				APSTEnv.theApp.Disable();
				// The mark is pushed before AddNew so that the new action, order and command rows
				// all fall after it and can be undone together.
				TableManager.NPJTables.PackStartMark(ACTIONWIZARDUNDOMARK);

				T_ActionList rSelectActionList = null;

				al = new T_ActionList();
				ol = new T_OrderList();
				cl = new T_CommandList();

				al.AddNew();
				// oAttachmentObject must not be null, because ToString is called on it.
				al.AttachmentObject = oAttachmentObject.ToString();
				ol.AddNew();
				cl.AddNew();

				// The wizard runs only if all three rows were created. Otherwise the method
				// returns null.
				if ((al.Row != null) && (ol.Row != null) && (cl.Row != null))
				{
					// オーダリストはデータ送信のために仮追加 (ダイアログの順序を考慮したのちオーダリスト名と転送の種類を代入する)
					ol.OrderType = (byte)0;

					// アクションにオーダーIDとデータ送信IDを代入しておかないと
					// 実容認ダイアログで正しく画面表示できない
					cl.OrderID = ol.OrderID;
					cl.DestActionID = al.ActionID;

					// アクリストと関連付けたアクションウィズードインスタンスを複数用意する
					int iInstanceCount = 0;
					// alWizard is replaced on each run. The indices returned by Add, 0 to 3, fix
					// the step order.
					alWizard = new ArrayList();

					// ParamDialog
					iInstanceCount = alWizard.Add(new ActionParamDialog(this));
					((ActionParamDialog)alWizard[iInstanceCount]).IsWizard = true;
					((ActionParamDialog)alWizard[iInstanceCount]).Row = al.Row;
					// TriggerDialog
					iInstanceCount = alWizard.Add(new ActionTriggerDialog());
					((ActionTriggerDialog)alWizard[iInstanceCount]).Row = al.Row;
					((ActionTriggerDialog)alWizard[iInstanceCount]).OrderRow = ol.Row;
					// Triggers created from the trigger step reach this panel's TriggerAdded
					// listeners.
					if (TriggerAdded != null)
						((ActionTriggerDialog)alWizard[iInstanceCount]).TriggerAdded +=new EventHandler(TriggerAdded);
					// DataDialog
					iInstanceCount = alWizard.Add(new ActionDataDialog());
					((ActionDataDialog)alWizard[iInstanceCount]).Row = al.Row;
					((ActionDataDialog)alWizard[iInstanceCount]).OrderRow = ol.Row;
					((ActionDataDialog)alWizard[iInstanceCount]).CommandRow = cl.Row;
					// ExecNodeDialog
					iInstanceCount = alWizard.Add(new ActionExecNodeDialog());
					((ActionExecNodeDialog)alWizard[iInstanceCount]).Row = al.Row;
					((ActionExecNodeDialog)alWizard[iInstanceCount]).CommandRow = cl.Row;

					// Step 0 is the first dialog the wizard shows.
					bool b = WizardExecutionProcess(oAttachmentObject, 0);

					// b is false when the wizard is cancelled, and by then WizardExecutionProcess
					// has already undone the rows.
					if (b == true)
					{
						rSelectActionList = al;
					}

					// The wizard forms are disposed only after the whole wizard has finished,
					// because the dialogs can be shown again as the user moves between steps.
					for (int i = 0; i < alWizard.Count; i++)
						((Form)alWizard[i]).Dispose();

				}

				return rSelectActionList;
			}
			finally
			{
				ActionManager.UpdateNodeInfoRequest();
				// Runs in finally, so the application is enabled again even if a dialog throws.
				APSTEnv.theApp.Enable();
			}
		}

		// ダイアログから戻り値を受け取り、「次へ」「戻る」「キャンセル」の処理を行う
		private bool WizardExecutionProcess(object oAttachmentObject, int st_index)
		{
			// st_index 0 is a normal run; ACTION_EXECNODE_DIALOG_INDEX is a re-entry that starts
			// at the exec node step. Returns true only when the loop ends with Yes, which happens
			// after moving forward past the last step.
			int iIndex = 0;
			bool rActionList = false;
			DialogResult dr = DialogResult.None;

			// Wizard loop over the four dialogs in alWizard. Cancel leaves at once, Yes moves
			// forward and No moves back. Going back from step 0 makes the index -1, and going
			// forward from step 3 makes it equal to Count; either one ends the loop.
			while ((0 <= iIndex) && (iIndex < alWizard.Count))
			{
				if (st_index == 0)
				{
					// On a normal run, the data dialog is bound again to al, ol and cl each time
					// it is reached.
					if (alWizard[iIndex].GetType().Equals(typeof(ActionDataDialog)))
					{
						((ActionDataDialog)alWizard[iIndex]).Row = al.Row;
						((ActionDataDialog)alWizard[iIndex]).OrderRow = ol.Row;
						((ActionDataDialog)alWizard[iIndex]).CommandRow = cl.Row;
					}
				}
				else if (st_index == ACTION_EXECNODE_DIALOG_INDEX)
				{
					// アクションのDBを操作しているアクリストのインスタンス値がとる際にActionDataDialogのコンストラクタ
					// で指定したDataRowsInfoのインスタンスでアクリストのDataRowを上書きしてしまうため、
					// ExecNodeDialogを起動する時は、事前に正しいアクリストのインスタンス値をアクションウィザードの
					// インスタンス値に再設定しておく
					((ActionExecNodeDialog)alWizard[ACTION_EXECNODE_DIALOG_INDEX]).Row = al.Row;
					((ActionExecNodeDialog)alWizard[ACTION_EXECNODE_DIALOG_INDEX]).CommandRow = cl.Row;
					((ActionTriggerDialog)alWizard[1]).Row = al.Row;
					((ActionTriggerDialog)alWizard[1]).OrderRow = ol.Row;
					((ActionDataDialog)alWizard[2]).CommandRow = cl.Row;
					// On re-entry from ActionWizardCompliateProcess the loop starts at the exec
					// node dialog. st_index is reset to 0 so this rebinding runs only on the first
					// pass.
					iIndex = st_index;
					st_index = 0;
				}

				Form thisWizard = ((Form)alWizard[iIndex]);
				// Every wizard form must also implement IControlBind, or this cast throws.
				IControlBind controlBind = ((IControlBind)alWizard[iIndex]);

				//表示に際して、DataTable(アクリスト)情報へのBindingを再構築する
				controlBind.ResumeBinding();

				thisWizard.ShowDialog(this);
				dr = thisWizard.DialogResult;

				// A result other than Cancel, Yes or No leaves iIndex unchanged, so the same step
				// is shown again.
				if (dr == DialogResult.Cancel)
				{
					break;
				}
				else if (dr == DialogResult.Yes)
				{
					// Form-type actions skip the trigger and data steps. From step 0 the index
					// becomes 0 + 2 + 1 = 3, the exec node dialog.
					if (iIndex == 0 && al.AttachmentObject == "ProExcelForm.ActionContent")
					{
						iIndex += 2;
					}
					iIndex++;
				}
				else if (dr == DialogResult.No)
				{
					// Mirror of the forward skip. Going back from step 3 gives 3 - 2 - 1 = 0 for
					// form-type actions.
					if (iIndex == 3 && al.AttachmentObject == "ProExcelForm.ActionContent")
					{
						iIndex -= 2;
					}
					iIndex--;
				}
			}

			if (dr == DialogResult.Yes)
			{
				// On completion, the command's DestMachineID is set to -1 and the placeholder
				// order takes the action's name.
				cl.DestMachineID = -1;
				ol.OrderName = al.ActionName;
				if (st_index != ACTION_EXECNODE_DIALOG_INDEX)
				{
					TableManager.NPJTables.PackEnd();
				}

				APSTManager.IsChanged = true;

				// Handlers receive the new action row as the sender, not this panel.
				if (ActionAdded != null)
					ActionAdded(al.Row, new EventArgs());

				// アクション登録完了時の処理を行う
				if (al.AttachmentObject == "ProExcelForm.ActionContent")
				{
					// For form-type actions the completion step runs after ActionAdded. It may
					// show the exec node dialog again through a nested WizardExecutionProcess
					// call.
					ActionWizardCompliateProcess();

					ActionMain2.theApp.TriggerEdited(this, new EventArgs());
				}

				rActionList = true;
			}
			else if (dr == DialogResult.Cancel)
			{
				// The form-type attachment key is released before the rows are rolled back.
				if (al.AttachmentObject == "ProExcelForm.ActionContent")
					ActionParamterManager.RemoveObject(al.AttachmentObject);

				// The pack opened by the mark is closed first, then everything since
				// ACTIONWIZARDUNDOMARK is undone.
				TableManager.NPJTables.PackEnd();
				TableManager.NPJTables.UndoUntilMark(ACTIONWIZARDUNDOMARK);

				if (TriggerAdded != null)
					TriggerAdded(this, new EventArgs());

				if (ActionAddCancel != null)
					ActionAddCancel(this, new EventArgs());
			}

			return rActionList;
		}

		/// <summary>
		/// For form-type actions, reads the exec node's destination name, deletes the placeholder
		/// order and tries FormDeliveryDataUpdater. If that update fails, it captures the first
		/// matching order and command values, calls Undo(false), recreates order and command rows
		/// from the captured values and reruns the wizard from the exec node step.
		/// </summary>
		private void ActionWizardCompliateProcess()
		{
			int k = 0;

			// Finds the exec node dialog. If there is none, k ends equal to Count and the cast
			// below throws.
			for (; (k >= 0) && (k < alWizard.Count); k++)
			{
				if (alWizard[k].GetType().Equals(typeof(ActionExecNodeDialog)))
				{
					break;
				}
			}

			T_CommandList tCommandList = new T_CommandList();
			tCommandList.Row = ((ActionExecNodeDialog)alWizard[k]).CommandRow;
			string actionNodeName = tCommandList.DestNodeName;

			// 転送オーダー(CommandListの1つ前)を削除する
			ol.Delete();

			// アクションファンクションウィンドウに帳票アクションが有ればRowDataを一覧表示させる為の処理
			TableManager.NPJTables.PackStart();
			// The updater works inside the pack opened just above, and that pack is closed on both
			// results.
			FormDeliveryDataUpdater fddu = new FormDeliveryDataUpdater(al);

			// If the delivery data update succeeds, the attachment key is released and the rebuild
			// below is skipped.
			if (fddu.UpdateDeliverydata(actionNodeName))
			{
				TableManager.NPJTables.PackEnd();
				ActionParamterManager.RemoveObject(al.AttachmentObject);
				return;
			}

			TableManager.NPJTables.PackEnd();

			// 帳票アクションデータのIDを取得しておく。
			string actionName = (al.ActionName == null) ? null : al.ActionName.Replace("'", "''");
			// Single quotes are doubled so that the action name can be placed in the Select filter
			// literal.
			DataRow[] OrderDataArray = TableManager.NPJTables.OrderList.Select(OrderListColumn.OrderName.ToString() + " = '" + actionName + "' AND " + OrderListColumn.OrderType.ToString() + " = 0");
			// Every column value of the first match is copied into a list, so the values outlive
			// the Undo(false) below.
			ArrayList OrderListArray = new ArrayList();

			// Only the first row matching the action name with OrderType 0 is used. The Select
			// throws if there is no match.
			for (int k2 = 0; k2 < OrderDataArray[0].ItemArray.Length; k2++)
			{
				OrderListArray.Add(OrderDataArray[0].ItemArray[k2]);
			}

			// Column 1 of the captured order row is the OrderID filter, so the first command with
			// that OrderID is the one captured.
			DataRow[] FormCommandDataArray = TableManager.NPJTables.CommandList.Select(CommandListColumn.OrderID.ToString() + " = " + OrderListArray[1].ToString());
			ArrayList FormCommandArray = new ArrayList();

			for (int k2 = 0; k2 < FormCommandDataArray[0].ItemArray.Length; k2++)
			{
				FormCommandArray.Add(FormCommandDataArray[0].ItemArray[k2]);
			}

			// オーダリストの一覧表示用データは表示させないので、オーダ転送データは採用しない。
			TableManager.NPJTables.Undo(false);

			// キーワード照合用キーを開放する
			ActionParamterManager.RemoveObject(al.AttachmentObject);

			// 帳票用の各IDsを取得する
			ol.AddNew();
			// Values are copied by column position from the rows captured before Undo(false). The
			// positions must follow the column order of OrderList and CommandList.
			ol.ID = (int)OrderListArray[0];
			ol.OrderID = (int)OrderListArray[1];
			ol.OrderName = DBNull.Value.ToString();
			ol.TriggerID = 0;
			ol.OrderType = (byte)OrderListArray[4];
			ol.Sequence = (int)OrderListArray[5];

			cl.AddNew();
			cl.OrderID = (int)FormCommandArray[2];
			cl.Sequence = (int)FormCommandArray[3];
			cl.SrcDeviceType = (short)2;
			cl.SrcSizeType = (byte)1;
			cl.SrcDataCount = 1;
			cl.SrcDeviceMachineID = (int)FormCommandArray[4];
			cl.ConstFlag = false;
			cl.ConstData = DBNull.Value.ToString();
			cl.DestNodeID = (int)FormCommandArray[11];
			cl.DestMachineID = (int)FormCommandArray[12];
			cl.DestActionID = (int)FormCommandArray[14];
			cl.DestDeviceType = (short)FormCommandArray[15];
			cl.ConsumerFinMachineID = (int)FormCommandArray[17];
			cl.ConsumerFinDevType = (short)FormCommandArray[18];

			// Enters the wizard again at the exec node step with the rebuilt rows. The result of
			// this nested call is not used here.
			string attachmentObject = "ProExcelForm.ActionContent";
			// ウィザード実行処理
			WizardExecutionProcess(attachmentObject, ACTION_EXECNODE_DIALOG_INDEX);
		   }

		// 修正ボタンから実行する時の表示処理
		// 「戻る」、「完了」ボタンの処理
		public void RestoreDataRow(string AttachmentObject)
		{
			// Requires that ActionWizardExecute has already created al, ol, cl and alWizard. New
			// rows are added and every dialog is rebound to them.
			al.AddNew();
			// AttachmentObject must not be null, because ToString is called on it.
			al.AttachmentObject = AttachmentObject.ToString();
			ol.AddNew();
			cl.AddNew();

			// オーダリストはデータ送信のために仮追加 (ダイアログの順序を考慮したのちオーダリスト名と転送の種類を代入する)
			ol.OrderType = (byte)0;

			// アクションにオーダーIDとデータ送信IDを代入しておかないと
			// 実容認ダイアログで正しく画面表示できない
			cl.OrderID = ol.OrderID;
			// Each dialog below is first set to null and then bound to the new al, ol and cl rows,
			// following the fixed alWizard order.
			cl.DestActionID = al.ActionID;

			// アクリストと関連付けたアクションウィザードインスタンスを複数用意する
			((ActionTriggerDialog)alWizard[1]).OrderRow = null;
			((ActionTriggerDialog)alWizard[1]).Row = null;
			((ActionParamDialog)alWizard[0]).Row = null;
			((ActionDataDialog)alWizard[2]).CommandRow = null;
			((ActionDataDialog)alWizard[2]).OrderRow = null;
			((ActionDataDialog)alWizard[2]).Row = null;
			((ActionExecNodeDialog)alWizard[3]).CommandRow = null;
			((ActionExecNodeDialog)alWizard[3]).Row = null;

			// 各動作のインスタンスに再WHERE式を送信
			((ActionParamDialog)alWizard[0]).Row = al.Row;
			((ActionTriggerDialog)alWizard[1]).Row = al.Row;
			((ActionTriggerDialog)alWizard[1]).OrderRow = ol.Row;
			((ActionDataDialog)alWizard[2]).Row = al.Row;
			((ActionDataDialog)alWizard[2]).OrderRow = ol.Row;
			((ActionDataDialog)alWizard[2]).CommandRow = cl.Row;
			((ActionExecNodeDialog)alWizard[3]).Row = al.Row;
			((ActionExecNodeDialog)alWizard[3]).CommandRow = cl.Row;
		}
	}
}
