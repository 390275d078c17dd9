/*
 * Edits one action at a time: a combo box picks the action from NPJTables.ActionList, a list box
 * shows the exec nodes linked to it through CommandList rows, and the trigger list is filtered to
 * the chosen node. Changing the combo runs SetExecNodeList, which selects a node and so runs
 * SetStatus; SetStatus sets the filter and buttons and then calls SetConnector, which positions
 * the CrankArrowLabel arrows from the visible triggers to the node label. The add, edit and delete
 * buttons change the shared tables inside pack marks, so a canceled dialog can be undone back to
 * the mark. Two flags suppress handlers while dialogs, rebinding or a save are running. Results
 * reach the host only through the public events.
 */
using System;
using ObsaTia.Controls;
using ObsaTia.Class;
using ObsaTia.Interface;
using ObsaTia.Data;
using ObsaTia.Services;
using APSTLw;

using APSTEnv;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DradeVia.Interfaces;

namespace DradeVia.Action
{
	/// <summary>
	/// Implements SaveServiceItemInterface through PrePareSave and Saved, and hands itself to
	/// SaveService while it is being constructed.
	/// </summary>
	public class ActionView : System.Windows.Forms.UserControl, ObsaTia.Interface.SaveServiceItemInterface
	{
		#region  Fields 
		/// <summary>
		/// Raised after a parameter dialog returns 3, both on the generic path and on the
		/// ProExcelForm.ActionContent path.
		/// </summary>
		public event System.EventHandler SaveAndExecute;

		/// <summary>
		/// Carries an ActionListEventArgs for the action in the combo after a selection change, a
		/// trigger add or edit, or an action delete.
		/// </summary>
		public event ActionListEventHandler ActionListSelectChagned;

		/// <summary>
		/// Raised only when the rename dialog ends with OK and the action row can still be found.
		/// </summary>
		public event ActionListEventHandler ActionNameChanged;

		/// <summary>
		/// Raised right after an action is deleted, and a second time when another action can then
		/// be selected.
		/// </summary>
		public event System.EventHandler ActionListDeleted;

		/// <summary>
		/// Forwarded from the trigger dialogs. It is also raised when an add or edit is canceled,
		/// after the undo has run.
		/// </summary>
		public event System.EventHandler TriggerAdded;

		/// <summary>
		/// Forwarded from the TriggerEdited event of the add wizard's first page and of the edit
		/// dialog.
		/// </summary>
		public event System.EventHandler TriggerEdited;

		/// <summary>
		/// The sender passed is the action ID that was selected before the dialog opened, not this
		/// control.
		/// </summary>
		public event System.EventHandler TriggerAddCanceled;

		/// <summary>
		/// The sender is a boxed bool: true just before a trigger dialog opens and false once it
		/// has closed.
		/// </summary>
		public event System.EventHandler TreeViewBlock;

        private System.Windows.Forms.Button btnAddTrigger;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnDelete;
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Pool of CrankArrowLabel controls. SetConnector grows it as needed and hides any extra
		/// entries instead of removing them. Entry 0 is also read by OnPaint.
		/// </summary>
		private System.Collections.ArrayList m_alConnector = new System.Collections.ArrayList();
        private DradeVia.Action.ActionTriggerList ucActionTriggerList;

        /// <summary>
        /// True while the edit dialog is open and while Reset rebinds the combo. Reset and the
        /// combo change handler return at once while it is set.
        /// </summary>
        private bool m_bNotReset = false;
        private bool m_bNotActionNameChange = false;
        /// <summary>
        /// Remembers a minimize seen by the resize handler until the next resize after the form is
        /// restored.
        /// </summary>
        private bool m_bFormMinimized = false;
        private System.Windows.Forms.GroupBox gbAction;
        private System.Windows.Forms.ComboBox cbActionName;
        private System.Windows.Forms.Button btnParam;
        private System.Windows.Forms.Label lblComponentName;
        private System.Windows.Forms.ListBox lbExecNode;
        private System.Windows.Forms.Label lblExecNode;
        private System.Windows.Forms.Button btnActionDelete;
        private System.Windows.Forms.Button btnNameChange;

        private static APSTLw.Lw lw = new Lw("ActionView");
        private System.Windows.Forms.GroupBox gbTriggerCondtionProcess;
        /// <summary>
        /// Panel that holds the trigger button group. SetConnector and the restore path keep its
        /// width equal to gbAction.Left.
        /// </summary>
        private System.Windows.Forms.Panel ucAllowScreen;
        #endregion

		#region "Constructor"
		/// <summary>
		/// The order matters: controls must exist before InitializeString sets their text, and
		/// InitializeControls binds the combo only when TableManager.IsInitialized is true.
		/// </summary>
		public ActionView()
		{
			// ｺﾝﾎﾟｰﾈﾝﾄのｻｲｽﾞ変更
			InitializeComponent();
			// 文字列のｾｯﾄ
			InitializeString();
			// ﾃﾞｰﾀのｾｯﾄ
			InitializeControls();
			// 外部サービスの登録
			this.InitializeServices();
		}
		#endregion

		#region "Destractor"
		/// <summary>
		/// Only the designer container is disposed here. Child controls, including the connector
		/// labels added to Controls, are disposed by the base Control.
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
		#endregion

		#region "Initializer"
        /// <summary>
        /// Every layout property is read from the ActionView resources, so layout can differ per
        /// culture. The connector handler is wired to the trigger list's ItemScrolled event and
        /// also to gbAction's LocationChanged and SizeChanged events, so the arrows follow the end
        /// point when the action group moves or resizes.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ActionView));
            this.btnAddTrigger = new System.Windows.Forms.Button();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.ucActionTriggerList = new DradeVia.Action.ActionTriggerList();
            this.gbAction = new System.Windows.Forms.GroupBox();
            this.btnNameChange = new System.Windows.Forms.Button();
            this.btnActionDelete = new System.Windows.Forms.Button();
            this.lblExecNode = new System.Windows.Forms.Label();
            this.lbExecNode = new System.Windows.Forms.ListBox();
            this.btnParam = new System.Windows.Forms.Button();
            this.lblComponentName = new System.Windows.Forms.Label();
            this.cbActionName = new System.Windows.Forms.ComboBox();
            this.gbTriggerCondtionProcess = new System.Windows.Forms.GroupBox();
            this.ucAllowScreen = new System.Windows.Forms.Panel();
            this.gbAction.SuspendLayout();
            this.gbTriggerCondtionProcess.SuspendLayout();
            this.ucAllowScreen.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAddTrigger
            // 
            this.btnAddTrigger.AccessibleDescription = resources.GetString("btnAddTrigger.AccessibleDescription");
            this.btnAddTrigger.AccessibleName = resources.GetString("btnAddTrigger.AccessibleName");
            this.btnAddTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAddTrigger.Anchor")));
            this.btnAddTrigger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddTrigger.BackgroundImage")));
            this.btnAddTrigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAddTrigger.Dock")));
            this.btnAddTrigger.Enabled = ((bool)(resources.GetObject("btnAddTrigger.Enabled")));
            this.btnAddTrigger.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAddTrigger.FlatStyle")));
            this.btnAddTrigger.Font = ((System.Drawing.Font)(resources.GetObject("btnAddTrigger.Font")));
            this.btnAddTrigger.Image = ((System.Drawing.Image)(resources.GetObject("btnAddTrigger.Image")));
            this.btnAddTrigger.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddTrigger.ImageAlign")));
            this.btnAddTrigger.ImageIndex = ((int)(resources.GetObject("btnAddTrigger.ImageIndex")));
            this.btnAddTrigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAddTrigger.ImeMode")));
            this.btnAddTrigger.Location = ((System.Drawing.Point)(resources.GetObject("btnAddTrigger.Location")));
            this.btnAddTrigger.Name = "btnAddTrigger";
            this.btnAddTrigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAddTrigger.RightToLeft")));
            this.btnAddTrigger.Size = ((System.Drawing.Size)(resources.GetObject("btnAddTrigger.Size")));
            this.btnAddTrigger.TabIndex = ((int)(resources.GetObject("btnAddTrigger.TabIndex")));
            this.btnAddTrigger.Text = resources.GetString("btnAddTrigger.Text");
            this.btnAddTrigger.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddTrigger.TextAlign")));
            this.btnAddTrigger.Visible = ((bool)(resources.GetObject("btnAddTrigger.Visible")));
            this.btnAddTrigger.Click += new System.EventHandler(this.btnAddTrigger_Click);
            // 
            // btnEdit
            // 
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
            // 
            // btnDelete
            // 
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
            // 
            // ucActionTriggerList
            // 
            this.ucActionTriggerList.AccessibleDescription = resources.GetString("ucActionTriggerList.AccessibleDescription");
            this.ucActionTriggerList.AccessibleName = resources.GetString("ucActionTriggerList.AccessibleName");
            this.ucActionTriggerList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucActionTriggerList.Anchor")));
            this.ucActionTriggerList.AutoScroll = ((bool)(resources.GetObject("ucActionTriggerList.AutoScroll")));
            this.ucActionTriggerList.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucActionTriggerList.AutoScrollMargin")));
            this.ucActionTriggerList.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucActionTriggerList.AutoScrollMinSize")));
            this.ucActionTriggerList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucActionTriggerList.BackgroundImage")));
            this.ucActionTriggerList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucActionTriggerList.Dock")));
            this.ucActionTriggerList.Enabled = ((bool)(resources.GetObject("ucActionTriggerList.Enabled")));
            this.ucActionTriggerList.Font = ((System.Drawing.Font)(resources.GetObject("ucActionTriggerList.Font")));
            this.ucActionTriggerList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucActionTriggerList.ImeMode")));
            this.ucActionTriggerList.Location = ((System.Drawing.Point)(resources.GetObject("ucActionTriggerList.Location")));
            this.ucActionTriggerList.Name = "ucActionTriggerList";
            this.ucActionTriggerList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucActionTriggerList.RightToLeft")));
            this.ucActionTriggerList.RowFilter = "";
            this.ucActionTriggerList.Size = ((System.Drawing.Size)(resources.GetObject("ucActionTriggerList.Size")));
            this.ucActionTriggerList.TabIndex = ((int)(resources.GetObject("ucActionTriggerList.TabIndex")));
            this.ucActionTriggerList.Visible = ((bool)(resources.GetObject("ucActionTriggerList.Visible")));
            this.ucActionTriggerList.ItemScrolled += new System.EventHandler(this.ucActionTriggerList_ItemScrolled);
            // 
            // gbAction
            // 
            this.gbAction.AccessibleDescription = resources.GetString("gbAction.AccessibleDescription");
            this.gbAction.AccessibleName = resources.GetString("gbAction.AccessibleName");
            this.gbAction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbAction.Anchor")));
            this.gbAction.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbAction.BackgroundImage")));
            this.gbAction.Controls.Add(this.btnNameChange);
            this.gbAction.Controls.Add(this.btnActionDelete);
            this.gbAction.Controls.Add(this.lblExecNode);
            this.gbAction.Controls.Add(this.lbExecNode);
            this.gbAction.Controls.Add(this.btnParam);
            this.gbAction.Controls.Add(this.lblComponentName);
            this.gbAction.Controls.Add(this.cbActionName);
            this.gbAction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbAction.Dock")));
            this.gbAction.Enabled = ((bool)(resources.GetObject("gbAction.Enabled")));
            this.gbAction.Font = ((System.Drawing.Font)(resources.GetObject("gbAction.Font")));
            this.gbAction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbAction.ImeMode")));
            this.gbAction.Location = ((System.Drawing.Point)(resources.GetObject("gbAction.Location")));
            this.gbAction.Name = "gbAction";
            this.gbAction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbAction.RightToLeft")));
            this.gbAction.Size = ((System.Drawing.Size)(resources.GetObject("gbAction.Size")));
            this.gbAction.TabIndex = ((int)(resources.GetObject("gbAction.TabIndex")));
            this.gbAction.TabStop = false;
            this.gbAction.Text = resources.GetString("gbAction.Text");
            this.gbAction.Visible = ((bool)(resources.GetObject("gbAction.Visible")));
            this.gbAction.LocationChanged += new System.EventHandler(this.ucActionTriggerList_ItemScrolled);
            this.gbAction.SizeChanged += new System.EventHandler(this.ucActionTriggerList_ItemScrolled);
            // 
            // btnNameChange
            // 
            this.btnNameChange.AccessibleDescription = resources.GetString("btnNameChange.AccessibleDescription");
            this.btnNameChange.AccessibleName = resources.GetString("btnNameChange.AccessibleName");
            this.btnNameChange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNameChange.Anchor")));
            this.btnNameChange.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNameChange.BackgroundImage")));
            this.btnNameChange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNameChange.Dock")));
            this.btnNameChange.Enabled = ((bool)(resources.GetObject("btnNameChange.Enabled")));
            this.btnNameChange.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnNameChange.FlatStyle")));
            this.btnNameChange.Font = ((System.Drawing.Font)(resources.GetObject("btnNameChange.Font")));
            this.btnNameChange.Image = ((System.Drawing.Image)(resources.GetObject("btnNameChange.Image")));
            this.btnNameChange.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNameChange.ImageAlign")));
            this.btnNameChange.ImageIndex = ((int)(resources.GetObject("btnNameChange.ImageIndex")));
            this.btnNameChange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNameChange.ImeMode")));
            this.btnNameChange.Location = ((System.Drawing.Point)(resources.GetObject("btnNameChange.Location")));
            this.btnNameChange.Name = "btnNameChange";
            this.btnNameChange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNameChange.RightToLeft")));
            this.btnNameChange.Size = ((System.Drawing.Size)(resources.GetObject("btnNameChange.Size")));
            this.btnNameChange.TabIndex = ((int)(resources.GetObject("btnNameChange.TabIndex")));
            this.btnNameChange.Text = resources.GetString("btnNameChange.Text");
            this.btnNameChange.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNameChange.TextAlign")));
            this.btnNameChange.Visible = ((bool)(resources.GetObject("btnNameChange.Visible")));
            this.btnNameChange.Click += new System.EventHandler(this.btnNameChange_Click);
            // 
            // btnActionDelete
            // 
            this.btnActionDelete.AccessibleDescription = resources.GetString("btnActionDelete.AccessibleDescription");
            this.btnActionDelete.AccessibleName = resources.GetString("btnActionDelete.AccessibleName");
            this.btnActionDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnActionDelete.Anchor")));
            this.btnActionDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnActionDelete.BackgroundImage")));
            this.btnActionDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnActionDelete.Dock")));
            this.btnActionDelete.Enabled = ((bool)(resources.GetObject("btnActionDelete.Enabled")));
            this.btnActionDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnActionDelete.FlatStyle")));
            this.btnActionDelete.Font = ((System.Drawing.Font)(resources.GetObject("btnActionDelete.Font")));
            this.btnActionDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnActionDelete.Image")));
            this.btnActionDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnActionDelete.ImageAlign")));
            this.btnActionDelete.ImageIndex = ((int)(resources.GetObject("btnActionDelete.ImageIndex")));
            this.btnActionDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnActionDelete.ImeMode")));
            this.btnActionDelete.Location = ((System.Drawing.Point)(resources.GetObject("btnActionDelete.Location")));
            this.btnActionDelete.Name = "btnActionDelete";
            this.btnActionDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnActionDelete.RightToLeft")));
            this.btnActionDelete.Size = ((System.Drawing.Size)(resources.GetObject("btnActionDelete.Size")));
            this.btnActionDelete.TabIndex = ((int)(resources.GetObject("btnActionDelete.TabIndex")));
            this.btnActionDelete.Text = resources.GetString("btnActionDelete.Text");
            this.btnActionDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnActionDelete.TextAlign")));
            this.btnActionDelete.Visible = ((bool)(resources.GetObject("btnActionDelete.Visible")));
            this.btnActionDelete.Click += new System.EventHandler(this.btnActionDelete_Click);
            // 
            // lblExecNode
            // 
            this.lblExecNode.AccessibleDescription = resources.GetString("lblExecNode.AccessibleDescription");
            this.lblExecNode.AccessibleName = resources.GetString("lblExecNode.AccessibleName");
            this.lblExecNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblExecNode.Anchor")));
            this.lblExecNode.AutoSize = ((bool)(resources.GetObject("lblExecNode.AutoSize")));
            this.lblExecNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblExecNode.Dock")));
            this.lblExecNode.Enabled = ((bool)(resources.GetObject("lblExecNode.Enabled")));
            this.lblExecNode.Font = ((System.Drawing.Font)(resources.GetObject("lblExecNode.Font")));
            this.lblExecNode.Image = ((System.Drawing.Image)(resources.GetObject("lblExecNode.Image")));
            this.lblExecNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecNode.ImageAlign")));
            this.lblExecNode.ImageIndex = ((int)(resources.GetObject("lblExecNode.ImageIndex")));
            this.lblExecNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblExecNode.ImeMode")));
            this.lblExecNode.Location = ((System.Drawing.Point)(resources.GetObject("lblExecNode.Location")));
            this.lblExecNode.Name = "lblExecNode";
            this.lblExecNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblExecNode.RightToLeft")));
            this.lblExecNode.Size = ((System.Drawing.Size)(resources.GetObject("lblExecNode.Size")));
            this.lblExecNode.TabIndex = ((int)(resources.GetObject("lblExecNode.TabIndex")));
            this.lblExecNode.Text = resources.GetString("lblExecNode.Text");
            this.lblExecNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExecNode.TextAlign")));
            this.lblExecNode.Visible = ((bool)(resources.GetObject("lblExecNode.Visible")));
            // 
            // lbExecNode
            // 
            this.lbExecNode.AccessibleDescription = resources.GetString("lbExecNode.AccessibleDescription");
            this.lbExecNode.AccessibleName = resources.GetString("lbExecNode.AccessibleName");
            this.lbExecNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbExecNode.Anchor")));
            this.lbExecNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lbExecNode.BackgroundImage")));
            this.lbExecNode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbExecNode.ColumnWidth = ((int)(resources.GetObject("lbExecNode.ColumnWidth")));
            this.lbExecNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbExecNode.Dock")));
            this.lbExecNode.Enabled = ((bool)(resources.GetObject("lbExecNode.Enabled")));
            this.lbExecNode.Font = ((System.Drawing.Font)(resources.GetObject("lbExecNode.Font")));
            this.lbExecNode.HorizontalExtent = ((int)(resources.GetObject("lbExecNode.HorizontalExtent")));
            this.lbExecNode.HorizontalScrollbar = ((bool)(resources.GetObject("lbExecNode.HorizontalScrollbar")));
            this.lbExecNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbExecNode.ImeMode")));
            this.lbExecNode.IntegralHeight = ((bool)(resources.GetObject("lbExecNode.IntegralHeight")));
            this.lbExecNode.ItemHeight = ((int)(resources.GetObject("lbExecNode.ItemHeight")));
            this.lbExecNode.Location = ((System.Drawing.Point)(resources.GetObject("lbExecNode.Location")));
            this.lbExecNode.Name = "lbExecNode";
            this.lbExecNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbExecNode.RightToLeft")));
            this.lbExecNode.ScrollAlwaysVisible = ((bool)(resources.GetObject("lbExecNode.ScrollAlwaysVisible")));
            this.lbExecNode.Size = ((System.Drawing.Size)(resources.GetObject("lbExecNode.Size")));
            this.lbExecNode.TabIndex = ((int)(resources.GetObject("lbExecNode.TabIndex")));
            this.lbExecNode.Visible = ((bool)(resources.GetObject("lbExecNode.Visible")));
            this.lbExecNode.SelectedIndexChanged += new System.EventHandler(this.lbExecNode_SelectedIndexChanged);
            // 
            // btnParam
            // 
            this.btnParam.AccessibleDescription = resources.GetString("btnParam.AccessibleDescription");
            this.btnParam.AccessibleName = resources.GetString("btnParam.AccessibleName");
            this.btnParam.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnParam.Anchor")));
            this.btnParam.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnParam.BackgroundImage")));
            this.btnParam.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnParam.Dock")));
            this.btnParam.Enabled = ((bool)(resources.GetObject("btnParam.Enabled")));
            this.btnParam.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnParam.FlatStyle")));
            this.btnParam.Font = ((System.Drawing.Font)(resources.GetObject("btnParam.Font")));
            this.btnParam.Image = ((System.Drawing.Image)(resources.GetObject("btnParam.Image")));
            this.btnParam.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnParam.ImageAlign")));
            this.btnParam.ImageIndex = ((int)(resources.GetObject("btnParam.ImageIndex")));
            this.btnParam.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnParam.ImeMode")));
            this.btnParam.Location = ((System.Drawing.Point)(resources.GetObject("btnParam.Location")));
            this.btnParam.Name = "btnParam";
            this.btnParam.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnParam.RightToLeft")));
            this.btnParam.Size = ((System.Drawing.Size)(resources.GetObject("btnParam.Size")));
            this.btnParam.TabIndex = ((int)(resources.GetObject("btnParam.TabIndex")));
            this.btnParam.Text = resources.GetString("btnParam.Text");
            this.btnParam.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnParam.TextAlign")));
            this.btnParam.Visible = ((bool)(resources.GetObject("btnParam.Visible")));
            this.btnParam.Click += new System.EventHandler(this.btnParam_Click);
            // 
            // lblComponentName
            // 
            this.lblComponentName.AccessibleDescription = resources.GetString("lblComponentName.AccessibleDescription");
            this.lblComponentName.AccessibleName = resources.GetString("lblComponentName.AccessibleName");
            this.lblComponentName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblComponentName.Anchor")));
            this.lblComponentName.AutoSize = ((bool)(resources.GetObject("lblComponentName.AutoSize")));
            this.lblComponentName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblComponentName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblComponentName.Dock")));
            this.lblComponentName.Enabled = ((bool)(resources.GetObject("lblComponentName.Enabled")));
            this.lblComponentName.Font = ((System.Drawing.Font)(resources.GetObject("lblComponentName.Font")));
            this.lblComponentName.Image = ((System.Drawing.Image)(resources.GetObject("lblComponentName.Image")));
            this.lblComponentName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblComponentName.ImageAlign")));
            this.lblComponentName.ImageIndex = ((int)(resources.GetObject("lblComponentName.ImageIndex")));
            this.lblComponentName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblComponentName.ImeMode")));
            this.lblComponentName.Location = ((System.Drawing.Point)(resources.GetObject("lblComponentName.Location")));
            this.lblComponentName.Name = "lblComponentName";
            this.lblComponentName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblComponentName.RightToLeft")));
            this.lblComponentName.Size = ((System.Drawing.Size)(resources.GetObject("lblComponentName.Size")));
            this.lblComponentName.TabIndex = ((int)(resources.GetObject("lblComponentName.TabIndex")));
            this.lblComponentName.Text = resources.GetString("lblComponentName.Text");
            this.lblComponentName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblComponentName.TextAlign")));
            this.lblComponentName.Visible = ((bool)(resources.GetObject("lblComponentName.Visible")));
            // 
            // cbActionName
            // 
            this.cbActionName.AccessibleDescription = resources.GetString("cbActionName.AccessibleDescription");
            this.cbActionName.AccessibleName = resources.GetString("cbActionName.AccessibleName");
            this.cbActionName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbActionName.Anchor")));
            this.cbActionName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbActionName.BackgroundImage")));
            this.cbActionName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbActionName.Dock")));
            this.cbActionName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActionName.Enabled = ((bool)(resources.GetObject("cbActionName.Enabled")));
            this.cbActionName.Font = ((System.Drawing.Font)(resources.GetObject("cbActionName.Font")));
            this.cbActionName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbActionName.ImeMode")));
            this.cbActionName.IntegralHeight = ((bool)(resources.GetObject("cbActionName.IntegralHeight")));
            this.cbActionName.ItemHeight = ((int)(resources.GetObject("cbActionName.ItemHeight")));
            this.cbActionName.Location = ((System.Drawing.Point)(resources.GetObject("cbActionName.Location")));
            this.cbActionName.MaxDropDownItems = ((int)(resources.GetObject("cbActionName.MaxDropDownItems")));
            this.cbActionName.MaxLength = ((int)(resources.GetObject("cbActionName.MaxLength")));
            this.cbActionName.Name = "cbActionName";
            this.cbActionName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbActionName.RightToLeft")));
            this.cbActionName.Size = ((System.Drawing.Size)(resources.GetObject("cbActionName.Size")));
            this.cbActionName.TabIndex = ((int)(resources.GetObject("cbActionName.TabIndex")));
            this.cbActionName.Text = resources.GetString("cbActionName.Text");
            this.cbActionName.Visible = ((bool)(resources.GetObject("cbActionName.Visible")));
            this.cbActionName.SelectedValueChanged += new System.EventHandler(this.cbActionName_SelectedValueChanged);
            // 
            // gbTriggerCondtionProcess
            // 
            this.gbTriggerCondtionProcess.AccessibleDescription = resources.GetString("gbTriggerCondtionProcess.AccessibleDescription");
            this.gbTriggerCondtionProcess.AccessibleName = resources.GetString("gbTriggerCondtionProcess.AccessibleName");
            this.gbTriggerCondtionProcess.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbTriggerCondtionProcess.Anchor")));
            this.gbTriggerCondtionProcess.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbTriggerCondtionProcess.BackgroundImage")));
            this.gbTriggerCondtionProcess.Controls.Add(this.btnAddTrigger);
            this.gbTriggerCondtionProcess.Controls.Add(this.btnEdit);
            this.gbTriggerCondtionProcess.Controls.Add(this.btnDelete);
            this.gbTriggerCondtionProcess.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbTriggerCondtionProcess.Dock")));
            this.gbTriggerCondtionProcess.Enabled = ((bool)(resources.GetObject("gbTriggerCondtionProcess.Enabled")));
            this.gbTriggerCondtionProcess.Font = ((System.Drawing.Font)(resources.GetObject("gbTriggerCondtionProcess.Font")));
            this.gbTriggerCondtionProcess.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbTriggerCondtionProcess.ImeMode")));
            this.gbTriggerCondtionProcess.Location = ((System.Drawing.Point)(resources.GetObject("gbTriggerCondtionProcess.Location")));
            this.gbTriggerCondtionProcess.Name = "gbTriggerCondtionProcess";
            this.gbTriggerCondtionProcess.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbTriggerCondtionProcess.RightToLeft")));
            this.gbTriggerCondtionProcess.Size = ((System.Drawing.Size)(resources.GetObject("gbTriggerCondtionProcess.Size")));
            this.gbTriggerCondtionProcess.TabIndex = ((int)(resources.GetObject("gbTriggerCondtionProcess.TabIndex")));
            this.gbTriggerCondtionProcess.TabStop = false;
            this.gbTriggerCondtionProcess.Text = resources.GetString("gbTriggerCondtionProcess.Text");
            this.gbTriggerCondtionProcess.Visible = ((bool)(resources.GetObject("gbTriggerCondtionProcess.Visible")));
            // 
            // ucAllowScreen
            // 
            this.ucAllowScreen.AccessibleDescription = resources.GetString("ucAllowScreen.AccessibleDescription");
            this.ucAllowScreen.AccessibleName = resources.GetString("ucAllowScreen.AccessibleName");
            this.ucAllowScreen.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucAllowScreen.Anchor")));
            this.ucAllowScreen.AutoSize = ((bool)(resources.GetObject("ucAllowScreen.AutoSize")));
            this.ucAllowScreen.AutoScroll = ((bool)(resources.GetObject("ucAllowScreen.AutoScroll")));
            this.ucAllowScreen.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucAllowScreen.AutoScrollMargin")));
            this.ucAllowScreen.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucAllowScreen.AutoScrollMinSize")));
            this.ucAllowScreen.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucAllowScreen.BackgroundImage")));
            this.ucAllowScreen.Controls.Add(this.gbTriggerCondtionProcess);
            this.ucAllowScreen.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucAllowScreen.Dock")));
            this.ucAllowScreen.Enabled = ((bool)(resources.GetObject("ucAllowScreen.Enabled")));
            this.ucAllowScreen.Font = ((System.Drawing.Font)(resources.GetObject("ucAllowScreen.Font")));
            this.ucAllowScreen.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucAllowScreen.ImeMode")));
            this.ucAllowScreen.Location = ((System.Drawing.Point)(resources.GetObject("ucAllowScreen.Location")));
            this.ucAllowScreen.Name = "ucAllowScreen";
            this.ucAllowScreen.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucAllowScreen.RightToLeft")));
            this.ucAllowScreen.Size = ((System.Drawing.Size)(resources.GetObject("ucAllowScreen.Size")));
            this.ucAllowScreen.TabIndex = ((int)(resources.GetObject("ucAllowScreen.TabIndex")));
            this.ucAllowScreen.Text = resources.GetString("ucAllowScreen.Text");
            this.ucAllowScreen.Visible = ((bool)(resources.GetObject("ucAllowScreen.Visible")));
            // 
            // ActionView
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.gbAction);
            this.Controls.Add(this.ucActionTriggerList);
            this.Controls.Add(this.ucAllowScreen);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "ActionView";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Resize += new System.EventHandler(this.ActionView_Resize);
            this.gbAction.ResumeLayout(false);
            this.gbTriggerCondtionProcess.ResumeLayout(false);
            this.ucAllowScreen.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region "Override methods"
		/// <summary>
		/// The arrows are separate label controls. Painting clears the background and draws one
		/// extra line, and only when at least one trigger exists.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			if(ucActionTriggerList.Count > 0)
			{
				// ｺﾈｸﾀ描画の準備
                Graphics g = this.CreateGraphics();
                // The first item's connect point is in list coordinates, so the line below adds
                // the list's Left and the first connector's corner offset and line width.
                Point ps = ucActionTriggerList.GetConnectPoint(0);
				// The line starts at the Y of the exec node label's middle and ends at the list's
				// top edge.
				Point pe = ConnectEndLocation;
				// ｸﾘｱ
				g.Clear(this.BackColor);
                // When the first trigger is scrolled above the list, its arrow cannot reach it. A
                // vertical line is drawn from the node label's height to the list top, at the
                // first connector's corner X.
                if (ucActionTriggerList.TopItemBottom < 0)
                {
                    g.DrawLine(new System.Drawing.Pen(SystemColors.WindowFrame, 2),
                        ps.X + ucActionTriggerList.Left + ((CrankArrowLabel)m_alConnector[0]).CornerOffset + ((CrankArrowLabel)m_alConnector[0]).LineWidth,
                        pe.Y,
                        ps.X + ucActionTriggerList.Left + ((CrankArrowLabel)m_alConnector[0]).CornerOffset + ((CrankArrowLabel)m_alConnector[0]).LineWidth,
                        ucActionTriggerList.Top
                    );
                }
			}
		}
		#endregion

        #region RollするとGridを呼ぶイベント
        /// <summary>
        /// Shared by scrolling and by the action group's moves and resizes. Each of these rebuilds
        /// the connector positions.
        /// </summary>
        private void ucActionTriggerList_ItemScrolled(object sender, EventArgs e)
        {
            this.SetConnector();
        }
        #endregion

		#region Add クリック
		// 実行開始
		// 複数条件のダイアローグコントロールのリストを作成、起動
		// 実行処理もここ

		private void btnAddTrigger_Click(object sender, System.EventArgs e)
		{
            // 2005.08.19 ﾒｲｸﾛｶﾞｲﾄﾞの不具合対応で、ﾊﾟﾗﾒｰﾀｾｯﾄ前に起動ﾎｽﾄをﾁｪｯｸ				
            if (!ActionManager.SearchWindowsPCNode()) return;

			// After the node check, an add needs a selected action. Two limits follow: 3000
			// command rows in total, then 300 type-0 orders for this action. Either limit ends the
			// add with a warning.
			if(cbActionName.SelectedValue == null)
				return;
			// 保存上限の確認対応 2004.9.2
			if( TableManager.NPJTables.CommandList.Rows.Count >= 3000 )
			{
				//警告メッセージ、処理終了
				ObsaTia.Class.MessageManager.WarningMessage(
					APSTEnv.SMK.DradeVia_Action_AddFunction_btnAddAction_Text,
					APSTEnv.MMK.COMMANDLIST_MAX_DATA_IN_ADDING_ACTION_TRIGGER );
				return;
			}

			// 元トリガが起動するｱｸｼｮﾝﾘｽﾄを覚えておく
			int nActionID = (int)cbActionName.SelectedValue;
			// The ID and name are kept so that the selection event and the combo text can be
			// restored after the dialogs and any undo.
			string sActionName = cbActionName.Text;
			
			// ActionIDからT_ActionList作成
			T_ActionList taList = new T_ActionList();
			// The action name is used in the Select filter below with single quotes doubled, as
			// DataTable expressions require. A null name becomes an empty string.
			taList.SetRow( cbActionName.SelectedValue );
			// 保存上限の確認追加対応 2004.9.2
			// 現在のA/Cに対して登録可能な条件数を超過の確認
			DataRow[] rowsReady
				= TableManager.NPJTables.OrderList.Select(
				OrderListColumn.OrderName.ToString() + " = '"
				+ (taList.ActionName == null ? string.Empty : taList.ActionName.Replace("'", "''")) + "' AND "
				+ OrderListColumn.OrderType.ToString() + " = 0"
				);
			// One action may have at most 300 orders in state 0. At 300 the add is refused with
			// the same warning as the table limit.
			if( rowsReady.Length >= 300 )
			{
				//警告メッセージ、処理終了
				ObsaTia.Class.MessageManager.WarningMessage(
					APSTEnv.SMK.DradeVia_Action_AddFunction_btnAddAction_Text,
					APSTEnv.MMK.COMMANDLIST_MAX_DATA_IN_ADDING_ACTION_TRIGGER );
				return;
			}
			T_OrderList toList = new T_OrderList();
			T_CommandList tcList = new T_CommandList();
			
			// Passed as the sender of TriggerAddCanceled if the wizard is not finished.
			object oldActionID = cbActionName.SelectedValue;

			((NPJDb.INPJ)TableManager.NPJTables).PackStartMark( "btnAddTrigger_Click_UndoMark" );
			
			// 新規行作成
			toList.AddNew();
			// The order and command rows are created after the pack mark, so UndoUntilMark removes
			// both when the wizard is canceled.
			tcList.AddNew();
			// The new command row starts with DestMachineID -1 until the exec node page fills it
			// in.
			tcList.DestMachineID = -1;
			
			// When any of the three rows is missing, no wizard is shown. Only the node info
			// request and the selection event below run.
			if(taList.Row != null && toList.Row != null && tcList.Row != null)
			{
				// OrderType 0 makes this order part of the 300-per-action count above.
				toList.OrderType = 0;
				// Links the new command row to the new order and targets it at the selected
				// action.
				tcList.OrderID = toList.OrderID;
				tcList.DestActionID = taList.ActionID;

				int i = 0;
				System.Collections.ArrayList al = new ArrayList();
				// The pages run in this order: trigger, data, exec node. The first page cannot go
				// back, so No is not offered there.
				i = al.Add(new ActionTriggerDialog());
				((ActionTriggerDialog)al[i]).CanBack = false;
				((ActionTriggerDialog)al[i]).Row = taList.Row;
				((ActionTriggerDialog)al[i]).OrderRow = toList.Row;
				((ActionTriggerDialog)al[i]).TriggerAdded	+= new EventHandler( TriggerAddedExecute );
				((ActionTriggerDialog)al[i]).TriggerEdited	+= new EventHandler( TriggerEditedExecute );
				i = al.Add(new ActionDataDialog());
				((ActionDataDialog)al[i]).Row = taList.Row;
				((ActionDataDialog)al[i]).OrderRow = toList.Row;
				((ActionDataDialog)al[i]).CommandRow = tcList.Row;
				// The exec node page writes into the same command row whose DestMachineID was set
				// to -1 above.
				i = al.Add(new ActionExecNodeDialog());
				((ActionExecNodeDialog)al[i]).Row = taList.Row;
				((ActionExecNodeDialog)al[i]).CommandRow = tcList.Row;

				i = 0;
				DialogResult dr = DialogResult.None;
				// ダイアローグ実行
				if (TreeViewBlock != null) TreeViewBlock(true, e);

				// Wizard loop: Yes moves to the next page, No to the previous one, and Cancel
				// leaves. Any other result shows the same page again. The loop ends with i equal
				// to al.Count after Yes on the last page, or with i equal to -1 after No on the
				// first page. So dr is Yes afterwards only when every page was confirmed.
				while( i >= 0 && i < al.Count )
				{
					// The data page gets the rows again on every pass, because an earlier page may
					// have changed which rows they refer to before this page is shown again.
					if( al[i].GetType().Equals(typeof(DradeVia.Action.ActionDataDialog)) )
					{
						((ActionDataDialog)al[i]).Row = taList.Row;
						((ActionDataDialog)al[i]).OrderRow = toList.Row;
						((ActionDataDialog)al[i]).CommandRow = tcList.Row;
					}

					((IControlBind)al[i]).ResumeBinding();
					((Form)al[i]).ShowDialog( this );
					// The result is read from the form after ShowDialog returns and drives the
					// page index below.
					dr = ((Form)al[i]).DialogResult;
					if( dr == DialogResult.Cancel )
					{
						break;
					}
					else if( dr == DialogResult.Yes )
					{ 
						i++;
					}
					else if( dr == DialogResult.No )
					{ 
						i--;
					}
				}
				((NPJDb.INPJ)TableManager.NPJTables).PackEnd();
				
				// Only a finished wizard keeps the rows. The order takes the action's name so the
				// limit count by OrderName further up includes it.
				if(dr == DialogResult.Yes)
				{
					toList.OrderName = taList.ActionName;
					// Marks the project as changed only when the wizard finished. A cancel is
					// undone and leaves the flag alone.
					APSTManager.IsChanged = true;
					if (TreeViewBlock != null) TreeViewBlock(false, e);
					// Rebuilding the node list makes a node used only by the new trigger appear,
					// and selects the first node again.
					SetExecNodeList();
				}
				else
				{
					((NPJDb.INPJ)TableManager.NPJTables).UndoUntilMark( "btnAddTrigger_Click_UndoMark" );
					if (TriggerAdded != null)
					{
						// Raised on cancel as well, so listeners refresh after the undo.
						TriggerAdded(sender, new EventArgs());
					}
					if (TreeViewBlock != null) TreeViewBlock(false, e);
					if (TriggerAddCanceled != null)
					{
						// Lets the host restore the action that was selected before the wizard if
						// the view has switched to another one.
						TriggerAddCanceled(oldActionID, new EventArgs());
					}
				}

				// All three pages are disposed whatever the outcome.
				for( int j=0; j<al.Count; j++ )
				{
					((Form)al[j]).Dispose();
				}
			}

			// ｸﾛｽｺﾝﾊﾟｲﾙ用ﾉｰﾄ情報ﾘｸｴｽﾄ依頼
			ActionManager.UpdateNodeInfoRequest();

			// 選択させる
			if(ActionListSelectChagned != null)
			{
				ActionListEventArgs args = new ActionListEventArgs();
				// taList is pointed at the remembered ID again before being passed on, because the
				// dialogs and undo may have changed what the combo shows. The combo text is then
				// set back to the name remembered at the start.
				taList.SetRow(nActionID);
				args.ActionList = taList;
				ActionListSelectChagned( this, args );
				// Restores the name remembered at the start, after listeners have handled the
				// event.
				cbActionName.Text = sActionName;
			}
		}
		#endregion

		#region Edit クリック
		private void btnEdit_Click(object sender, System.EventArgs e)
		{
            // 2005.08.19 ﾒｲｸﾛｶﾞｲﾄﾞの不具合対応で、ﾊﾟﾗﾒｰﾀｾｯﾄ前に起動ﾎｽﾄをﾁｪｯｸ				
            if (!ActionManager.SearchWindowsPCNode()) return;

			// Editing needs both a selected action and a current trigger item in the list.
			if(cbActionName.SelectedValue == null || ucActionTriggerList.CurrentItem == null)
				return;

			T_OrderList toList = new T_OrderList();
			// The DataRow reference is kept so the same trigger can be found again after the list
			// is rebuilt.
			DataRow dr = ucActionTriggerList.CurrentItem.Row;
			toList.SetRow(ucActionTriggerList.CurrentItem.OrderID);
			// ２画面の時のために、Actionの方も避けておく
			object oldActionID = cbActionName.SelectedValue;

			// The finally block makes the node info request run whether the edit completes,
			// returns early or throws.
			try
			{				
				((NPJDb.INPJ)TableManager.NPJTables).PackStartMark( "btnEditTrigger_Click_UndoMark" );

				// The dialog edits copies in temporary tables. NPJTables rows change only when the
				// dialog closes with OK.
				if( toList.Row != null )
				{
					// dsOrderListの内容を保管するための一時テーブル
					DataTable dstmpOLTable = new DataTableEX("OrderList");
					// dsCommandListの内容を保管するための一時テーブル
					DataTable dstmpCLTable = new DataTableEX("CommandList");
					// dsUsedIDListの内容を保管するための一時テーブル
					DataTable dstmpVUIDTable = new DataTableEX("UsedIDTable");

					// テーブル定義の複写
					TableManager.CopyTableDef( TableManager.NPJTables.OrderList, dstmpOLTable );
					// The temporary tables get the same column definitions as the real OrderList
					// and CommandList.
					TableManager.CopyTableDef( TableManager.NPJTables.CommandList, dstmpCLTable );
					T_UsedIDTable.CreateTmpTable( dstmpVUIDTable );
   				
					// 選択になっているリンクの行を一時テーブルにAddNew
					T_OrderList tmpOList = new T_OrderList();
					T_CommandList tmpCList = new T_CommandList();
					// The copied order row is created in the temporary tables, not in NPJTables.
					tmpOList.AddNew( dstmpOLTable, dstmpVUIDTable );

					// Copies the current order's values onto the temporary row.
					toList.CopyTo( tmpOList.Row );
			
					// CommandListの複写
					tmpOList.SetCommandRecords( dstmpCLTable );
			
					// 対象ﾎｽﾄがない時は作る
					if( dstmpCLTable.Rows.Count == 0 )
					{
						// CommandList リンク対象ﾌﾟﾛｸﾞﾗﾑ情報が無い時は臨時に作っておく
						tmpCList.AddNew( dstmpCLTable, dstmpVUIDTable );
						// リンク情報作成
						tmpCList.OrderID = tmpOList.OrderID;
					}
					else
					{
						// Only the first command row of the order is handed to the dialog as its
						// CommandRow.
						tmpCList.Row = (System.Data.DataRow)dstmpCLTable.Rows[0];
					}

					// トリガ編集のダイアログを開始
					if (TreeViewBlock != null) TreeViewBlock(true, e);
                    // The dialog works only on the temporary rows, so closing it without OK needs
                    // no merge.
                    ActionEditDialog aed = new ActionEditDialog();
					aed.Row = tmpOList.Row;
					aed.CommandRow = tmpCList.Row;
					aed.TriggerAdded	+= new EventHandler( TriggerAddedExecute );
					aed.TriggerEdited	+= new EventHandler( TriggerEditedExecute );

					// While the dialog is open, this flag makes Reset and the combo change handler
					// return at once, so the selection is not rebuilt under the dialog.
					m_bNotReset = true;
                    aed.ShowDialog(this);
					m_bNotReset = false;

					// OKで抜けた時は、元のテーブルに情報を反映する
					if( aed.DialogResult == DialogResult.OK )
					{						
						((NPJDb.INPJ)TableManager.NPJTables).PackStart();	//#PACKｽﾀｰﾄ#

						// 一時テーブルからdsOLの更新データに反映
						tmpOList.CopyTo( toList.Row );

						// 一時テーブルからdsCLの更新データに反映
						tmpOList.Marge( dstmpCLTable );
						// ﾊﾟｯｸのｴﾝﾄﾞ
						((NPJDb.INPJ)TableManager.NPJTables).PackEnd();		//#ﾊﾟｯｸｴﾝﾄﾞ#

						// 本番更新を行った場合は更新
						APSTManager.IsChanged = true;

						if (TreeViewBlock != null) TreeViewBlock(false, e);
			
						// SetExecNodeList rebuilds the list and selects the first node, so the
						// loop below must find the edited trigger again.
						SetExecNodeList();
						// 編集した行を選択しなおす
						for( int i=0; i<ucActionTriggerList.Count; i++ )
						{
							// The edited trigger is selected again by comparing DataRow
							// references, because the list is rebuilt by SetExecNodeList.
							if( ucActionTriggerList[i].Row.Equals( dr ) )
							{
								ucActionTriggerList[i].Current = true;
								break;
							}
						}
					}
					else
					{
						((NPJDb.INPJ)TableManager.NPJTables).PackEnd();

						// 編集前の状態に戻す
						((NPJDb.INPJ)TableManager.NPJTables).UndoUntilMark( "btnEditTrigger_Click_UndoMark" );

						// 編集キャンセル時のイベント投げておく
						if (TriggerAdded != null)
						{
							// Raised on cancel too, so listeners refresh after the undo.
							TriggerAdded(sender, new EventArgs());
                        }

						if (TreeViewBlock != null) TreeViewBlock(false, e);

						// ｱｸｼｮﾝﾘｽﾄが別のものに切り替わっていた時の処理
						if (TriggerAddCanceled != null)
						{
							// The old action ID lets the host switch back if another action list
							// was shown while the dialog was open.
							TriggerAddCanceled(oldActionID, new EventArgs());
						}

						// 選択を戻す
						for( int i=0; i<ucActionTriggerList.Count; i++ )
						{
							if( ucActionTriggerList[i].Row.Equals( dr ) )
							{
								ucActionTriggerList[i].Current = true;
								break;
							}
						}
					}

                    // Disposed after either branch has finished reading its results.
                    aed.Dispose();
				}

				if(ActionListSelectChagned != null)
				{
					// Raised in every case where an order row was found, with whatever action the
					// combo now shows.
					T_ActionList al = new T_ActionList();
					ActionListEventArgs args = new ActionListEventArgs();
					al.SetRow(cbActionName.SelectedValue);
					args.ActionList = al;
					ActionListSelectChagned( this, args );
				}
			}
			finally
			{
				// ｸﾛｽｺﾝﾊﾟｲﾙ用ﾉｰﾄ情報ﾘｸｴｽﾄ依頼
				ActionManager.UpdateNodeInfoRequest();
			}
		}
		#endregion
		
		#region Delete クリック
		/// <summary>
		/// Unlike add and edit, delete runs no node check before acting.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if(cbActionName.SelectedValue == null || ucActionTriggerList.CurrentItem == null)
				return;

			T_OrderList toList = new T_OrderList();
			// The order is found through the ID of the current list item. Deleting it is done
			// through the order wrapper.
			toList.SetRow(ucActionTriggerList.CurrentItem.OrderID);
			
			// Deletion needs an existing order row and a Yes answer. The delete is packed so it
			// can be undone as one step.
			if(toList.Row != null && MessageManager.YesNoMessage(SMK.ACTION_USE_DELETE, SMK.LINK_DELETE_MESSAGE))
			{
				((NPJDb.INPJ)TableManager.NPJTables).PackStart();	//#PACKｽﾀｰﾄ#

				toList.Delete();

				((NPJDb.INPJ)TableManager.NPJTables).PackEnd();		//#ﾊﾟｯｸｴﾝﾄﾞ#

				// 本番更新を行った場合は更新
				APSTManager.IsChanged = true;

				// A node whose last command row was removed drops out of the rebuilt list.
				SetExecNodeList();
			}
		}
		#endregion

		#region Action削除 クリック
		private void btnActionDelete_Click(object sender, System.EventArgs e)
		{
			// A negative index means no action is selected.
			if(cbActionName.SelectedIndex < 0)
				return;

			T_ActionList al = new T_ActionList();
			al.SetRow(cbActionName.SelectedValue);
			if(al.Row == null) 
				return;
			// The index is kept so that a neighbouring action can be selected after the delete.
			int nBeforeIndex = cbActionName.SelectedIndex;

			// The confirmation message includes the action name, which is read before the row is
			// deleted.
			if(!MessageManager.YesNoMessage(MMK.ACTION_DELETE, MMK.DELETE_MESSAGE, al.ActionName))
				return;

			((NPJDb.INPJ)TableManager.NPJTables).PackStart();	//#PACKｽﾀｰﾄ#

			al.Delete();

			((NPJDb.INPJ)TableManager.NPJTables).PackEnd();		//#ﾊﾟｯｸｴﾝﾄﾞ#

			if(ActionListDeleted != null)
			{
				// The combo is read only after this event has run.
				ActionListDeleted( this, e );
			}

			// ここでもう消えて何もなくなることもあるので、範囲外参照になって落ちないようにしておく
			if( cbActionName.Items.Count == 0 )
				return;

			// After a delete the combo has one item fewer. If the deleted action was last in the
			// list, its index is now out of range. For example, with 5 items at index 4, 4 items
			// remain and index 3 is selected.
			if(nBeforeIndex == cbActionName.Items.Count)
				nBeforeIndex--;

			// Assigning the index may raise the combo's change handler before the checks below.
			cbActionName.SelectedIndex = nBeforeIndex;
			// If no item can be selected, the last action is gone and the view is reset.
			if(cbActionName.SelectedIndex != -1)
			{
				if(ActionListDeleted != null)
				{
					ActionListDeleted( this, e );
				}
				ActionListEventArgs args = new ActionListEventArgs();
				// The same wrapper is reused and pointed at the newly selected action.
				al.SetRow(cbActionName.SelectedValue);
				args.ActionList = al;
				if(ActionListSelectChagned != null)
				{
					ActionListSelectChagned( this, args );
				}

				SetExecNodeList();
			}
			else
			{
				// 最後の１個がなくなったとき
				Reset();
			}
		}
		#endregion

		#region ｱｸｼｮﾝ名変更（コンボボックス）選択変更
		/// <summary>
		/// The node list is rebuilt before the event is raised, so listeners see node and trigger
		/// state that match the new action.
		/// </summary>
		private void cbActionName_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// Returns while the edit dialog is open or while Reset rebinds the data source.
			if( m_bNotReset )
				return;
			// Returns during a save, between PrePareSave and Saved.
			if( m_bNotActionNameChange )
				return;
			
			// リンク先実行ノードを更新
			SetExecNodeList();

			if( cbActionName.SelectedValue != null )
			{
				T_ActionList al = new T_ActionList();
				al.SetRow( cbActionName.SelectedValue );

				if( al.Row != null )
				{
					// ｲﾍﾞﾝﾄ発生
					if( ActionListSelectChagned != null )
					{
						ActionListEventArgs args = new ActionListEventArgs();
						args.ActionList = al;
						ActionListSelectChagned( this, args );
					}
				}
			}
		}

		#endregion

		#region ｱｸｼｮﾝ名変更 クリック
		private void btnNameChange_Click(object sender, System.EventArgs e)
		{
			if(cbActionName.SelectedValue == null)
				return;

			// ｱｸｼｮﾝ名変更ﾀﾞｲｱﾛｸﾞ
			ActionNameEditDialog ane = new ActionNameEditDialog();
			// The combo's values come from the ActionID column and are cast to int here.
			ane.ActionID = (int)cbActionName.SelectedValue;
			ane.ShowDialog( this );

			// OKを押された時
			if(ane.DialogResult == DialogResult.OK)
			{
				// Actionの名前の変更を通知する
				if(ActionNameChanged != null)
				{
					ActionListEventArgs args = new ActionListEventArgs();
					// The row is fetched again after the dialog, so listeners see the renamed
					// action.
					args.ActionList.Row = T_ActionList.GetRow(cbActionName.SelectedValue);
					if(args.ActionList.Row != null)
					{
						ActionNameChanged( this, args );
					}
				}
			}
			// Disposed whether or not the name was changed.
			ane.Dispose();
		}
		#endregion

		#region ﾊﾟﾗﾒｰﾀ ｸﾘｯｸ
		private void btnParam_Click(object sender, System.EventArgs e)
		{
            // 2005.08.19 ﾒｲｸﾛｶﾞｲﾄﾞの不具合対応で、ﾊﾟﾗﾒｰﾀｾｯﾄ前に起動ﾎｽﾄをﾁｪｯｸ				
            if (!ActionManager.SearchWindowsPCNode()) return;

            // 選択Actionを取得
			T_ActionList al = new T_ActionList();
			// With no action selected, the button does nothing.
			if(cbActionName.SelectedValue != null)
			{
				al.SetRow(cbActionName.SelectedValue);

				//処理本体 2004.09.10
				btnParam_Click_ProcessLap(al,e);
				// The pack's AcceptChanges resets the action list, after which Mono's combo box
				// shows no action; the action set stays the one chosen.
				cbActionName.SelectedValue = al.ActionID;
			}
		}
		/// <summary>
		/// Handles one action: an optional save and reload first, then either the delivery path for
		/// the ProExcelForm.ActionContent type or the generic parameter dialog.
		/// </summary>
		private void btnParam_Click_ProcessLap(T_ActionList al, EventArgs e)
		{
			if(al.Row != null)
			{
					// ﾊﾟﾗﾒｰﾀ設定前に保存が必要なActionは、確認の上で保存と再読込を行う
					if (T_ActionContents.IsSavingBeforeParameterSet(al.AttachmentObject) == true)
					{
						bool bSaved = false;
						// Only a Yes that is followed by a successful save and a successful reload
						// lets the parameter setting continue.
						if (System.Windows.Forms.MessageBox.Show(
							StringManager.GetString(SMK.DradeVia_Action_ParameterSetBeforeMessage),
							StringManager.GetString(SMK.DradeVia_Action_ParameterSetBeforeMessageTitle),
							MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
						{
							//MessageBoxのYES
							IAPSTMainFormFrom mf = APSTEnv.theApp.MainForm as IAPSTMainFormFrom;
							// Reload runs only if the save succeeded. Declining, or any failure,
							// cancels the parameter setting.
							bSaved = (mf.ExportedSave() == true && mf.ExportedReLoad() == true);
						}

						//MessageBoxのNO、または保存失敗時は取消
						if (!bSaved)
							return;
					}

					// This action type also updates delivery data through ExcelActionProcessLap
					// and returns early. It never reaches the generic parameter path below.
					if( al.AttachmentObject == "ProExcelForm.ActionContent" )
					{

						// The updater is built from the action before its parameters change and is
						// used for the delivery data update afterwards.
						FormDeliveryDataUpdater fc = new FormDeliveryDataUpdater( al );

						string nodeName;
						// With no node selected, an empty name is passed. ExcelActionProcessLap
						// then asks for a node if the updater has triggers.
						if( lbExecNode.SelectedItem != null )
							nodeName = lbExecNode.SelectedItem as string;
						else
                            nodeName = string.Empty;

                        // Passing this control lets the called method find the owner form for its
                        // dialogs.
                        ExcelActionProcessLap(al, nodeName, fc, this);

						SetExecNodeList();
						ActionMain2.theApp.TriggerEdited(this, new System.EventArgs() );

						// Requested here because this path returns before the caller's own
						// refresh.
						ActionManager.UpdateNodeInfoRequest();
						return;
					}

					uint link_var;
					string actionString = al.ActionName;
					string paramString = al.Parameter;
					ushort style = 0;

					// The name and parameter are passed by ref, prefilled with the current values.
					// The style value is not read after the call.
					link_var = UnManageDLLCaller.GetActionParameter(al.AttachmentObject, ref actionString, ref paramString, ref style, this.FindForm());

					// Result 0 stores the new name and parameter. Result 3 stores them too and
					// then raises SaveAndExecute. Any other result leaves the action unchanged.
					if(0 == link_var)
					{
						((NPJDb.INPJ)TableManager.NPJTables).PackStart();	//#PACKｽﾀｰﾄ#

						// Both fields are written inside one pack so the change undoes as one
						// step.
						al.ActionName = actionString;
						al.Parameter = paramString;

						((NPJDb.INPJ)TableManager.NPJTables).PackEnd();		//#ﾊﾟｯｸｴﾝﾄﾞ#

						// 本番更新を行った場合は更新
						APSTManager.IsChanged = true;
					}
					else if(3 == link_var)
					{
						((NPJDb.INPJ)TableManager.NPJTables).PackStart();	//#PACKｽﾀｰﾄ#

						al.ActionName = actionString;
						al.Parameter = paramString;

						((NPJDb.INPJ)TableManager.NPJTables).PackEnd();		//#ﾊﾟｯｸｴﾝﾄﾞ#

						// 本番更新を行った場合は更新
						APSTManager.IsChanged = true;

						// 保存して実行
						if (SaveAndExecute != null) SaveAndExecute(this, e);
					}
			}
		}

		/// <summary>
		/// Selecting another node changes the trigger filter, the buttons and the connectors
		/// through SetStatus.
		/// </summary>
		private void lbExecNode_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// ボタンの制御
			SetStatus();
		}

		#endregion // ﾊﾟﾗﾒｰﾀ クリック


		/// <summary>
		/// Relays a dialog event to this control's subscribers and keeps the dialog as the sender.
		/// </summary>
		private void TriggerAddedExecute( object sender, System.EventArgs e )
		{

			if (TriggerAdded != null)
			{
				TriggerAdded(sender,e);
            }
		}

		private void TriggerEditedExecute( object sender, System.EventArgs e )
		{
			if (TriggerEdited != null)
			{
				TriggerEdited(sender,e);
            }
		}

        private void ActionView_Resize(object sender, EventArgs e)
        {
            //ﾌｫｰﾑ最小化時の対応
            {
                // Without a parent form the resize is ignored.
                Form parentForm = this.FindForm();
                //親ﾌｫｰﾑが無い場合は抜ける
                if (parentForm != null)
                {
                    //ﾌｫｰﾑの最小化を検知出来ない問題の対応
                    //ﾌｫｰﾑのｽﾃｰﾄを常時監視して、最小化ﾌﾗｸﾞを立て
                    //復活時に横幅を正規のものへ変更する
                    FormWindowState fws = parentForm.WindowState;
                    // A minimize is only recorded here. On the next resize after restoring, the
                    // panel width is set back to gbAction.Left.
                    if (fws == FormWindowState.Minimized)
                    {
                        //ﾌｫｰﾑ最小化検知
                        m_bFormMinimized = true;
                        // Nothing else happens while the form is minimized.
                        return;
                    }
                    else if (m_bFormMinimized)
                    {
                        m_bFormMinimized = false;
                        //ﾌｫｰﾑ復元検知
                        if (ucAllowScreen.Width != gbAction.Left)
                        {
                            // Restores the panel width that SetConnector normally keeps.
                            ucAllowScreen.Width = gbAction.Left;
                        }
                    }
                }
            }
        }

		#region "Other method"
		#region InitializeServices
		/// <summary>
		/// Also called by the constructor. It passes this control to SaveService.RegistServiceItem
		/// as a SaveServiceItemInterface.
		/// </summary>
		public void InitializeServices()
		{
			// undo/redo,save用のｻｰﾋﾞｽの登録
			SaveService.RegistServiceItem( this );
        }
        #endregion

        #region プロパティ
        // ｺﾈｸﾀの終点
        public Point ConnectEndLocation
		{
			get
			{
				// The end point is the vertical middle of lblExecNode in this control's
				// coordinates. For example, a label at Top 20 with Height 12 inside gbAction at
				// Top 8 gives Y = 20 + 6 + 8 = 34.
				return new Point(
                    lblExecNode.Left + gbAction.Left,
                    lblExecNode.Top + (lblExecNode.Height / 2) + gbAction.Top
					);
			}
		}
        #endregion

        #region SeveService：SavePrepare
        /// <summary>
        /// Always returns true, so this item never holds back a save.
        /// </summary>
        public bool PrePareSave()
		{
            // Between PrePareSave and Saved, combo value changes caused by saving are ignored.
            m_bNotActionNameChange = true;
			return true;
		}
        #endregion

        #region SaveService：Saved
        /// <summary>
        /// Ends the quiet period so combo changes again rebuild the view.
        /// </summary>
        public void Saved()
		{
            m_bNotActionNameChange = false;
        }
        #endregion
        #endregion

		#region GetLocalString
		/// <summary>
		/// 文字列を取得
		/// </summary>
		/// <param name="keyword">ｷｰﾜｰﾄﾞ</param>
		/// <returns></returns>
		private string GetLocalString( string keyword )
		{
			// The keyword is prefixed with this class's full name, so "btnParam.Text" looks up
			// "DradeVia.Action.ActionView.btnParam.Text".
			return ObsaTia.Class.StringManager.GetString("DradeVia.Action.ActionView." + keyword);
		}
		#endregion

		#region Reset
        /// <summary>
        /// Same as Reset(true): rebinds the combo and selects the first action.
        /// </summary>
        public void Reset()
		{
            Reset(true);
        }
        /// <summary>
        /// Does nothing while the edit dialog is open, so the combo is not rebound under it.
        /// </summary>
        public void Reset( bool reselected )
        {
            if (m_bNotReset) return;

            // The view is sorted by name, so index 0 is the first action alphabetically.
            System.Data.DataView dv = new DataView(TableManager.NPJTables.ActionList);
            dv.Sort = ActionListColumn.ActionName.ToString() + " ASC";

            // comboBoxに値が入った時に、SelectedIndexChangedイベントが発生して処理が走らないように
            // フラグを立てる
            m_bNotReset = true;

			// Assigning the data source can raise the change handler, which returns because of the
			// flag.
			cbActionName.DataSource = dv;

            m_bNotReset = false;

			// When reselected is true, the first action in name order is selected. With no
			// actions, only the button state is refreshed.
			if(reselected)
			{
				if(TableManager.NPJTables.ActionList.Rows.Count > 0)
				{
					// Selecting index 0 raises the change handler, which rebuilds the node list
					// and buttons.
					cbActionName.SelectedIndex = 0;
				}
				else
				{
					SetStatus();
				}
			}
		}
		#endregion

		#region SetStatus
        /// <summary>
        /// Sets the trigger filter, the component label and the buttons for three states: no
        /// action, an action with no node selected, or an action and a node. It always ends by
        /// repositioning the connectors.
        /// </summary>
        public void SetStatus()
		{
			if(cbActionName.SelectedValue == null)
			{
				ucActionTriggerList.RowFilter = "";

				// With no action, every button is disabled and the label is cleared.
				lblComponentName.Text = "";

                btnAddTrigger.Enabled = false;
                btnEdit.Enabled = false;
                btnDelete.Enabled = false;
                btnActionDelete.Enabled = false;
				btnNameChange.Enabled = false;
				btnParam.Enabled = false;
			}
			else if(lbExecNode.SelectedIndex < 0)
			{
				// With no node selected, edit and delete stay off because there is no trigger to
				// act on. Add stays on unless SetViewByAction turns it off.
				ucActionTriggerList.RowFilter = "";

				// ACﾃﾞｰﾀのｾｯﾄ
				T_ActionList taList = new T_ActionList();
				taList.SetRow(cbActionName.SelectedValue);
				// The label shows the action's ActionContents value.
				lblComponentName.Text = taList.ActionContents;

				// SetViewByAction returns true for the ProExcelForm.ActionContent type. The
				// trigger buttons then stay disabled, while the action buttons are enabled in all
				// cases.
				if(!SetViewByAction())
				{
                    btnAddTrigger.Enabled = true;
                    btnEdit.Enabled = false;
                    btnDelete.Enabled = false;
				}

                btnActionDelete.Enabled = true;
				btnNameChange.Enabled = true;
				btnParam.Enabled = true;
			}
			else
			{
				// The "no exec node" entry matches command rows with DestNodeID 0. A
				// named node matches rows with that node's ID.
				if((string)lbExecNode.SelectedItem != StringManager.GetString(SMK.DradeVia_Action_ActionView_ExecNodeNone))
				{
					// Filters triggers by node and action. For example, node ID 5 and action 12
					// give "DestNodeID = 5 AND DestActionID = 12".
					ucActionTriggerList.RowFilter = 
						CommandListColumn.DestNodeID.ToString() + " = " + T_NodeProperty.GetNodeID(lbExecNode.SelectedItem.ToString())
						+ " AND " + CommandListColumn.DestActionID.ToString() + " = " + cbActionName.SelectedValue.ToString();

					// ACﾃﾞｰﾀのｾｯﾄ
					T_ActionList taList = new T_ActionList();
					taList.SetRow(cbActionName.SelectedValue);
					lblComponentName.Text = taList.ActionContents;

					if(!SetViewByAction())
					{
                        btnAddTrigger.Enabled = true;
                        btnEdit.Enabled = true;
                        btnDelete.Enabled = true;
					}

                    btnActionDelete.Enabled = true;
					btnNameChange.Enabled = true;
					btnParam.Enabled = true;
				}
				else
				{
					ucActionTriggerList.RowFilter = 
						CommandListColumn.DestNodeID.ToString() + " = 0"
						+ " AND " + CommandListColumn.DestActionID.ToString() + " = " + cbActionName.SelectedValue.ToString();

					// ACﾃﾞｰﾀのｾｯﾄ
					T_ActionList taList = new T_ActionList();
					taList.SetRow(cbActionName.SelectedValue);
					lblComponentName.Text = taList.ActionContents;

					if(!SetViewByAction())
					{
                        btnAddTrigger.Enabled = true;
                        btnEdit.Enabled = true;
                        btnDelete.Enabled = true;
					}

                    btnActionDelete.Enabled = true;
					btnNameChange.Enabled = true;
					btnParam.Enabled = true;
				}
			}
			// リンク配置情報更新
			SetConnector();
		}
		#endregion

		#region SetActionID
		/// <summary>
		/// ActionIDを設定
		/// </summary>
		/// <param name="ActionID"></param>
		public void SetActionID( object ActionID )
		{
			// The handler is called directly, so the node list and the selection event update even
			// when the assigned value does not raise a change.
			cbActionName.SelectedValue = ActionID;
			// Called directly so the node list and the selection event update even when the
			// assigned value does not raise a change.
			cbActionName_SelectedValueChanged(null,new EventArgs());
		}
		#endregion

        #region 文字列の初期化
        /// <summary>
        /// These texts replace the ones set from resources in InitializeComponent, so they must run
        /// after it.
        /// </summary>
        private void InitializeString()
		{
			// ﾄﾘｶﾞ条件/処理
			gbTriggerCondtionProcess.Text = ObsaTia.Class.StringManager.GetString( SMK.DradeVia_Action_ActionView_lblTitle_Text );
			// トリガー追加
            btnAddTrigger.Text = ObsaTia.Class.StringManager.GetString( SMK.DradeVia_Action_ActionView_btnAddTrigger_Text );
			// 編集
			btnEdit.Text = ObsaTia.Class.StringManager.GetString(SMK.EDIT);
			// 削除
			btnDelete.Text = ObsaTia.Class.StringManager.GetString(SMK.ACTION_USE_DELETE);
			// アクション
			gbAction.Text = ObsaTia.Class.StringManager.GetString( SMK.Action );
			// アクション削除
			btnActionDelete.Text = GetLocalString("btnActionDelete.Text");
			// パラメータ
			btnParam.Text = GetLocalString("btnParam.Text");
			// 名称変更
			btnNameChange.Text = GetLocalString("btnNameChange.Text");
			// 実行ノード
			lblExecNode.Text = ObsaTia.Class.StringManager.GetString( SMK.ExecNode );
		}
        #endregion

        #region 値の初期化
        /// <summary>
        /// ValueMember and DisplayMember are set before the data source, so SelectedValue returns
        /// the ActionID and the text shows the ActionName.
        /// </summary>
        private void InitializeControls()
		{
            if (TableManager.IsInitialized)
			{
				cbActionName.ValueMember
					= ActionListColumn.ActionID.ToString();

				cbActionName.DisplayMember
					= ActionListColumn.ActionName.ToString();

				System.Data.DataView dv = new DataView(TableManager.NPJTables.ActionList);
                 
                dv.Sort = ActionListColumn.ActionName.ToString() + " ASC";

                cbActionName.DataSource = dv;

				if(TableManager.NPJTables.ActionList.Rows.Count > 0)
				{
					// Selecting the first action raises the change handler, which builds the node
					// list.
					cbActionName.SelectedIndex = 0;
				}
			}
        }
		#endregion

        #region 配線矢印制御
        /// <summary>
        /// Works out how many arrows are needed, grows or hides the pooled labels to match, fixes
        /// the z-order, and then aims each arrow in use from a trigger's connect point to
        /// ConnectEndLocation.
        /// </summary>
        private void SetConnector()
        {
			// One connector is needed for each fully visible trigger. Partly hidden top and bottom
			// items each add one. For example, 4 visible items with the top item half scrolled out
			// need 5 connectors.
			int max_cntnm = ucActionTriggerList.IntoViewCount;	//可視範囲の数
			// The top item counts once more when its bottom edge is above the list.
			if( ucActionTriggerList.TopItemBottom < 0 )
				max_cntnm++;

			// The bottom item counts once more when its top edge is below the list's height.
			if( ucActionTriggerList.BottomItemTop > ucActionTriggerList.Height )
				max_cntnm++;

			// Connectors beyond the needed count are hidden, not removed, so they can be reused
			// after the next scroll.
			for( int i=m_alConnector.Count-1; i>=0 && i >=max_cntnm; i-- )
			{
				((System.Windows.Forms.Control)m_alConnector[i]).Visible = false;
			}

			// Missing connectors are created. The trigger group box is brought back in front after
			// each one so no arrow is drawn over the buttons.
			for( int i=m_alConnector.Count; i<max_cntnm; i++ )
			{
				m_alConnector.Add( new CrankArrowLabel() );
                // Each new label is added to this control, so it is positioned in this control's
                // coordinates.
                this.Controls.Add( ((CrankArrowLabel)m_alConnector[i]) );
				((System.Windows.Forms.Control)((CrankArrowLabel)m_alConnector[i])).BackColor = System.Drawing.SystemColors.WindowFrame;
				((CrankArrowLabel)m_alConnector[i]).LineWidth = 2;
				((CrankArrowLabel)m_alConnector[i]).ArrowWidth = 10;
				((System.Windows.Forms.Control)((CrankArrowLabel)m_alConnector[i])).Visible = true;
				((System.Windows.Forms.Control)((CrankArrowLabel)m_alConnector[i])).BringToFront();
				gbTriggerCondtionProcess.BringToFront();
			}

            //ｺﾈｸﾀ生成,ﾄﾘｶﾞ条件/処理、ﾄﾘｶﾞｴﾘｱの隠し
            ucAllowScreen.Width = gbAction.Left;

			// The panel and the trigger buttons are brought in front of every arrow, so the arrows
			// pass behind them.
			ucAllowScreen.BringToFront();
			gbTriggerCondtionProcess.BringToFront();

			btnAddTrigger.BringToFront();
			btnEdit.BringToFront();
			btnDelete.BringToFront();

			//実行ﾉｰﾄﾞ位置
			Point peLocation = ConnectEndLocation;
			// j counts only the connectors in use. The first item gets one when it is above the
			// view, and the last item gets one when it is below the view.
			for( int i=0, j=0; i<ucActionTriggerList.Count; i++ )
			{
				// Connect points are converted from list coordinates to this control's coordinates
				// before they are used.
				Point psLocation = ucActionTriggerList.GetConnectPoint( i );
				psLocation.Y += ucActionTriggerList.Top;
				psLocation.X += ucActionTriggerList.Left;
				if( ucActionTriggerList.IsIntoView(i)
					|| (i==0 && ucActionTriggerList.TopItemBottom < 0)
					||  (i==ucActionTriggerList.Count-1 && ucActionTriggerList.BottomItemTop > ucActionTriggerList.Height) )
				{
					((CrankArrowLabel)m_alConnector[j]).SetLocationParameter(
												psLocation,
												peLocation );
					((System.Windows.Forms.Control)((CrankArrowLabel)m_alConnector[j])).Visible = true;
					j++;
				}
            }
        }

        #endregion

        #region 実行ノード選択リスト作成
        /// <summary>
        /// Lists each node that has at least one command row for the selected action, then the "no
        /// exec node" entry if any row has node 0. With no action selected, the list stays empty
        /// and SetStatus is not called.
        /// </summary>
        private void SetExecNodeList()
        {
            lbExecNode.Items.Clear();

            if (cbActionName.SelectedValue != null)
            {
                T_NodeProperty tnList = new T_NodeProperty();
                // One Select runs per node row, so the cost grows with the number of nodes times
                // the number of command rows.
                for (int i = 0; i < TableManager.NPJTables.NodeProperty.Rows.Count; i++)
                {
                    tnList.Row = (DataRow)TableManager.NPJTables.NodeProperty.Rows[i];

                    // A node is listed only if at least one command row links it to the selected
                    // action. The node-0 entry is added last.
                    DataRow[] drs = TableManager.NPJTables.CommandList.Select(
                        CommandListColumn.DestActionID.ToString() + " = "
                        + cbActionName.SelectedValue.ToString()
                        + " AND " + CommandListColumn.DestNodeID.ToString()
                        + " = " + tnList.NodeID);

                    if(drs.Length > 0)
                    {
                        // Adds tnList.My as the list item. SetStatus later turns the item's text
                        // back into an ID through T_NodeProperty.GetNodeID.
                        lbExecNode.Items.Add(tnList.My);
                    }
                }

                // 実行ノード指定なし
                DataRow[] drsv = TableManager.NPJTables.CommandList.Select(
                    CommandListColumn.DestActionID.ToString() + " = " 
                    + cbActionName.SelectedValue.ToString()
                    + " AND " + CommandListColumn.DestNodeID.ToString()
                    + " = 0" );

                if( drsv.Length > 0)
                {
                    lbExecNode.Items.Add(StringManager.GetString(SMK.DradeVia_Action_ActionView_ExecNodeNone));
                }

                // The first node is selected when there is one, which runs SetStatus through the
                // list's change event. Otherwise SetStatus is called directly.
                if (lbExecNode.Items.Count > 0)
                {
                    lbExecNode.SelectedIndex = 0;
                }
                else
                {
                    // リストに何もない場合
                    SetStatus();
                }
            }
        }

        #endregion

        #region アクションの種類によって、画面設定情報を設定
        /// <summary>
        /// Sets the three trigger buttons from the action type and reports whether the type is the
        /// restricted one. The default branch enables all three, so in the no-node state SetStatus
        /// turns edit and delete off again afterwards.
        /// </summary>
        private bool SetViewByAction()
        {
			// 戻り値初期化
			bool bRet = false;

			T_ActionList tal = new T_ActionList();
			tal.SetRow(cbActionName.SelectedValue);
			// Actionの種類チェック
			switch(tal.AttachmentObject)
			{
				// This type may not have trigger conditions added, edited or deleted here.
				case "ProExcelForm.ActionContent":
					//このﾀｲﾌﾟなら、処理条件に
					//関しては、使わせない
					btnAddTrigger.Enabled = false;
					btnEdit.Enabled = false;
					btnDelete.Enabled = false;
					bRet = true;
					break;
				default:
					btnAddTrigger.Enabled = true;
					btnEdit.Enabled = true;
					btnDelete.Enabled = true;
					bRet = false;
					break;
			}
			return bRet;

        }

		/// <summary>
		/// ﾄﾘｶﾞ作成画面用ノード選択
		/// </summary>
		/// <param name="tal"></param>
		/// <returns></returns>
		private string ShowSetNodeDialog( T_ActionList tal )
		{
			//ノード選択用の仮のCommandList行を作成
			T_CommandList tcTemp = new T_CommandList();
			// The temporary command row is added to the shared tables and deleted once the name
			// has been read.
			tcTemp.AddNew();
			
			//接続ノード選択ダイアログ
			ActionExecNodeDialog a = new ActionExecNodeDialog();
			a.Row = tal.Row;
			a.CommandRow = tcTemp.Row;
			// With IsWizard false, the node page runs as a single dialog instead of as a wizard
			// step.
			a.IsWizard = false;

			// The node dialog reopens until it closes with Yes, so this method always returns a
			// node name taken from the temporary command row.
			do
			{
				a.ShowDialog( this );
			}while( a.DialogResult != DialogResult.Yes );

			//選択したノードを取得
			T_CommandList tcWork = new T_CommandList();
			tcWork.Row = a.CommandRow;
			a.Dispose();
			// The name is read through a second wrapper on the dialog's command row before the
			// temporary row is deleted.
			string nodeName = tcWork.DestNodeName;
			
			//取得終了したので、データ消去
			tcTemp.Delete();

			return nodeName;
		}

		/// <summary>
		/// Runs the parameter dialog, stores the results for result 0 or 3, and then updates the
		/// delivery data for the chosen node. When the update fails, it undoes, removes the cached
		/// parameter object for this type and calls itself again. It repeats until an update
		/// succeeds or the dialog returns something other than 0 or 3.
		/// </summary>
		private void ExcelActionProcessLap( T_ActionList al, string nodeName, FormDeliveryDataUpdater updater, System.Windows.Forms.Control child )
        {
			if(al.Row != null)
			{
				uint link_var;
				string actionString = al.ActionName;
				string paramString = al.Parameter;
				ushort style = 0;

				// The owner form comes from the passed control, so the dialog opens over the
				// view's form.
				link_var = UnManageDLLCaller.GetActionParameter(al.AttachmentObject, ref actionString, ref paramString, ref style, child.FindForm());

				if(0 == link_var)
				{
					((NPJDb.INPJ)TableManager.NPJTables).PackStart();	//#PACKｽﾀｰﾄ#

					al.ActionName = actionString;
					al.Parameter = paramString;

					((NPJDb.INPJ)TableManager.NPJTables).PackEnd();		//#ﾊﾟｯｸｴﾝﾄﾞ#

					// 本番更新を行った場合は更新
					APSTManager.IsChanged = true;
				}
				else if(3 == link_var)
				{
					((NPJDb.INPJ)TableManager.NPJTables).PackStart();	//#PACKｽﾀｰﾄ#

					al.ActionName = actionString;
					al.Parameter = paramString;

					((NPJDb.INPJ)TableManager.NPJTables).PackEnd();		//#ﾊﾟｯｸｴﾝﾄﾞ#

					// 本番更新を行った場合は更新
					APSTManager.IsChanged = true;

					// 保存して実行
					if (SaveAndExecute != null) SaveAndExecute(this, new EventArgs());
				}

				// 配信データの更新
				if(al.AttachmentObject == "ProExcelForm.ActionContent")
				{
					// The delivery update runs only after the parameters were accepted with result
					// 0 or 3.
					if(0 == link_var || 3 == link_var)
					{
						((NPJDb.INPJ)TableManager.NPJTables).PackStart();	//#PACKｽﾀｰﾄ#

						//NullかEmpty、または実行ノード指定なし
						if( nodeName == null || nodeName == string.Empty || nodeName == StringManager.GetString(SMK.DradeVia_Action_ActionView_ExecNodeNone))
						{
							//ノードを選択させる
							if( updater.IsTriggerListAvailable() == true)
							{
								// Only asked when the updater reports available triggers.
								// Otherwise the empty or "none" name goes to the update unchanged.
								nodeName = ShowSetNodeDialog( al );
							}
						}
							
						//更新に成功したら終わり
						if (updater.UpdateDeliverydata(nodeName) == true)
						{
							((NPJDb.INPJ)TableManager.NPJTables).PackEnd();	//#ﾊﾟｯｸｴﾝﾄﾞ#
						}
						//更新に失敗した時は元に戻してやり直す
						else
						{
							((NPJDb.INPJ)TableManager.NPJTables).PackEnd();	//#ﾊﾟｯｸｴﾝﾄﾞ#

							((NPJDb.INPJ)TableManager.NPJTables).Undo(false);

							// Clears the cached object for this type before asking again. The node
							// name chosen so far is passed on, so the node dialog is not shown
							// again unless the name is still empty or "none".
							ActionParameter.ActionParamterManager.RemoveObject(al.AttachmentObject);

							//再度パラメータ設定
							ExcelActionProcessLap(al, nodeName, updater, child);
						}
					}
				}
			}
        }
		#endregion
	}
}
