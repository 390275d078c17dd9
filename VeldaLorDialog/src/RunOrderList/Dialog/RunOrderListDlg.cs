/*
 * A tabbed WinForms dialog for editing a run order list held by the RunOrderListManager singleton.
 * The list has three tables: trigger, button and command. Each table is bound to an ExtDataGrid.
 * Column 0 names the starter, and columns 1 to ACTION_MAX hold action choices picked from combo
 * boxes. The constructor loads the trigger list, takes the manager's current list and builds the
 * grids from it. Each tab has Edit, Insert and Clear buttons, and all three tabs route these
 * through one set of shared handlers that pick the grid and behaviour by which button sent the
 * event. After any change to cell contents, the affected columns are resized with
 * AutoSizeColumnWidth. OnOK writes the edited list back to the manager. Opening the button editor
 * instead pushes the list onto the manager before the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Resources;
using VeldaLor.RunOrderList.Dialog.Controls;
using VeldaLor.UtilStr;
using VeldaLor.Util;

namespace VeldaLor.RunOrderList.Dialog
{
	/// <summary>
	/// Running order list の編集ダイアログです。
	/// </summary>
	public class RunOrderListDlg : RBasicForm, VeldaLor.Interface.IVeldaLorDialogInit
	{
    /// <summary>
    /// Defalut Column Width
    /// </summary>
    public const int DEFAULT_COLUMN_WIDTH = 100;

    /// <summary>
    /// RunOrderList
    /// </summary>
    private VeldaLor.Interface.IRunOrder m_infRunOrder;

    /// <summary>
    /// RunOrderListManager
    /// </summary>
    private RunOrderListManager m_rolmng;

    /// <summary>
    /// Table of trigger conbo box
    /// </summary>
    private DataTable  m_tblSelectTrigger;

    /// <summary>
    /// Table of button conbo box
    /// </summary>
    private DataTable m_tblSelectButton;

    /// <summary>
    /// Table of action conbo box
    /// </summary>
    private DataTable m_tblSelectAction;

    /// <summary>
    /// Table of trigger RunOrderList
    /// </summary>
    private DataTable m_tblRunOrderTrigger;

    /// <summary>
    /// Table of button RunOrderList
    /// </summary>
    private DataTable m_tblRunOrderButton;

    /// <summary>
    /// Table of command RunOrderList
    /// </summary>
    private DataTable m_tblRunOrderCommand;

		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

    /// <summary>
    /// Label of trigger tab message
    /// </summary>
    private System.Windows.Forms.Label lbl_TrgTabMessage;

    /// <summary>
    /// Button of trigger tab edit
    /// </summary>
    private System.Windows.Forms.Button btn_TrgTabEdit;

    /// <summary>
    /// Button of trigger tab insert
    /// </summary>
    private System.Windows.Forms.Button btn_TrgTabInsert;

    /// <summary>
    /// Button of trigger tab clear
    /// </summary>
    private System.Windows.Forms.Button btn_TrgTabClear;

    /// <summary>
    /// Label of button tab message
    /// </summary>
    private System.Windows.Forms.Label lbl_BtnTabMessage;

    /// <summary>
    /// Button of button tab edit
    /// </summary>
    private System.Windows.Forms.Button btn_BtnTabEdit;

    /// <summary>
    /// Button of button tab insert
    /// </summary>
    private System.Windows.Forms.Button btn_BtnTabInsert;

    /// <summary>
    /// Button of button tab clear
    /// </summary>
    private System.Windows.Forms.Button btn_BtnTabClear;

    /// <summary>
    /// Label of command tab message
    /// </summary>
    private System.Windows.Forms.Label lbl_CmdTabMessage;

    /// <summary>
    /// Button of command tab edit
    /// </summary>
    private System.Windows.Forms.Button btn_CmdTabEdit;

    /// <summary>
    /// Button of command tab insert
    /// </summary>
    private System.Windows.Forms.Button btn_CmdTabInsert;

    /// <summary>
    /// Tab control of dialog
    /// </summary>
    private System.Windows.Forms.TabControl tabctl_Main;

    /// <summary>
    /// Tab page of trigger tab
    /// </summary>
    private System.Windows.Forms.TabPage tabpag_Trigger;

    /// <summary>
    /// Data grid of trigger runn order list
    /// </summary>
    private VeldaLor.RunOrderList.Dialog.Controls.ExtDataGrid grid_Trigger;

    /// <summary>
    /// Tab page of button tab
    /// </summary>
    private System.Windows.Forms.TabPage tabpag_Button;

    /// <summary>
    /// Data grid of button runn order list
    /// </summary>
    private VeldaLor.RunOrderList.Dialog.Controls.ExtDataGrid grid_Button;

    /// <summary>
    /// Tab page of command tab
    /// </summary>
    private System.Windows.Forms.TabPage tabpag_Command;

    /// <summary>
    /// Data grid of command runn order list
    /// </summary>
    private VeldaLor.RunOrderList.Dialog.Controls.ExtDataGrid grid_Command;

    /// <summary>
    /// Label of trigger tab comment
    /// </summary>
    private System.Windows.Forms.Label lbl_TrgTabComment;

    /// <summary>
    /// Label of button tab comment
    /// </summary>
    private System.Windows.Forms.Label lbl_BtnTabComment;

    /// <summary>
    /// Label of command tab comment
    /// </summary>
    private System.Windows.Forms.Label lbl_CmdTabComment;

    /// <summary>
    /// Button of trigger tab new
    /// </summary>
    private System.Windows.Forms.Button btn_TrgTabNew;

    /// <summary>
    /// Button of button tab new
    /// </summary>
    private System.Windows.Forms.Button btn_BtnTabNew;

    /// <summary>
    /// Button of command tab clear
    /// </summary>
    private System.Windows.Forms.Button btn_CmdTabClear;

		/// <summary>
		/// The order of calls matters here. InitializeComponent creates the controls. The trigger
		/// list must be loaded before InitializeControls builds the trigger combo column from
		/// GetTriggerSelectionTable. m_infRunOrder must be set before InitializeControls reads its
		/// tables.
		/// </summary>
		public RunOrderListDlg()
		{
			// Windows フォーム デザイナ対応 
			InitializeComponent();
			// Every RunOrderListManager call in this dialog goes to this one shared instance, so
			// its state is seen by other code that uses the manager.
			m_rolmng = RunOrderListManager.Instance;

			// load trigger list at first because trigger list data is generated dynamically by trigger edit dialog
			m_rolmng.LoadTriggerList();

			// get running order list from persister
			m_infRunOrder = m_rolmng.CurrentRunOrderList;
			// m_infRunOrder is read before the cache is cleared. From here on the dialog works on
			// that reference and hands it back only through OnOK or PushCurrentRunOrderList.
			m_rolmng.ClearCacheRunOrderList();

			// initialize display strings
			InitializeString();

			// initialize forms etc..
			InitializeControls();

			// initialize data bindings
			InitializeDataBindings();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components are disposed only on an explicit Dispose. The base class is always
			// called, so the form's own resources are released on both paths.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RunOrderListDlg));
      this.tabctl_Main = new System.Windows.Forms.TabControl();
      this.tabpag_Trigger = new System.Windows.Forms.TabPage();
      this.btn_TrgTabNew = new System.Windows.Forms.Button();
      this.lbl_TrgTabComment = new System.Windows.Forms.Label();
      this.lbl_TrgTabMessage = new System.Windows.Forms.Label();
      this.grid_Trigger = new VeldaLor.RunOrderList.Dialog.Controls.ExtDataGrid();
      this.btn_TrgTabEdit = new System.Windows.Forms.Button();
      this.btn_TrgTabInsert = new System.Windows.Forms.Button();
      this.btn_TrgTabClear = new System.Windows.Forms.Button();
      this.tabpag_Button = new System.Windows.Forms.TabPage();
      this.btn_BtnTabNew = new System.Windows.Forms.Button();
      this.lbl_BtnTabComment = new System.Windows.Forms.Label();
      this.lbl_BtnTabMessage = new System.Windows.Forms.Label();
      this.btn_BtnTabEdit = new System.Windows.Forms.Button();
      this.btn_BtnTabInsert = new System.Windows.Forms.Button();
      this.btn_BtnTabClear = new System.Windows.Forms.Button();
      this.grid_Button = new VeldaLor.RunOrderList.Dialog.Controls.ExtDataGrid();
      this.tabpag_Command = new System.Windows.Forms.TabPage();
      this.lbl_CmdTabComment = new System.Windows.Forms.Label();
      this.lbl_CmdTabMessage = new System.Windows.Forms.Label();
      this.btn_CmdTabEdit = new System.Windows.Forms.Button();
      this.btn_CmdTabInsert = new System.Windows.Forms.Button();
      this.btn_CmdTabClear = new System.Windows.Forms.Button();
      this.grid_Command = new VeldaLor.RunOrderList.Dialog.Controls.ExtDataGrid();
      this.tabctl_Main.SuspendLayout();
      this.tabpag_Trigger.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grid_Trigger)).BeginInit();
      this.tabpag_Button.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grid_Button)).BeginInit();
      this.tabpag_Command.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.grid_Command)).BeginInit();
      this.SuspendLayout();
      // 
      // button_OK
      // 
      this.button_OK.Location = ((System.Drawing.Point)(resources.GetObject("button_OK.Location")));
      this.button_OK.Name = "button_OK";
      this.button_OK.Size = ((System.Drawing.Size)(resources.GetObject("button_OK.Size")));
      // 
      // button_Cancel
      // 
      this.button_Cancel.Location = ((System.Drawing.Point)(resources.GetObject("button_Cancel.Location")));
      this.button_Cancel.Name = "button_Cancel";
      this.button_Cancel.Size = ((System.Drawing.Size)(resources.GetObject("button_Cancel.Size")));
      // 
      // tabctl_Main
      // 
      this.tabctl_Main.AccessibleDescription = resources.GetString("tabctl_Main.AccessibleDescription");
      this.tabctl_Main.AccessibleName = resources.GetString("tabctl_Main.AccessibleName");
      this.tabctl_Main.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tabctl_Main.Alignment")));
      this.tabctl_Main.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabctl_Main.Anchor")));
      this.tabctl_Main.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tabctl_Main.Appearance")));
      this.tabctl_Main.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabctl_Main.BackgroundImage")));
      this.tabctl_Main.Controls.Add(this.tabpag_Trigger);
      this.tabctl_Main.Controls.Add(this.tabpag_Button);
      this.tabctl_Main.Controls.Add(this.tabpag_Command);
      this.tabctl_Main.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabctl_Main.Dock")));
      this.tabctl_Main.Enabled = ((bool)(resources.GetObject("tabctl_Main.Enabled")));
      this.tabctl_Main.Font = ((System.Drawing.Font)(resources.GetObject("tabctl_Main.Font")));
      this.tabctl_Main.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabctl_Main.ImeMode")));
      this.tabctl_Main.ItemSize = ((System.Drawing.Size)(resources.GetObject("tabctl_Main.ItemSize")));
      this.tabctl_Main.Location = ((System.Drawing.Point)(resources.GetObject("tabctl_Main.Location")));
      this.tabctl_Main.Name = "tabctl_Main";
      this.tabctl_Main.Padding = ((System.Drawing.Point)(resources.GetObject("tabctl_Main.Padding")));
      this.tabctl_Main.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabctl_Main.RightToLeft")));
      this.tabctl_Main.SelectedIndex = 0;
      this.tabctl_Main.ShowToolTips = ((bool)(resources.GetObject("tabctl_Main.ShowToolTips")));
      this.tabctl_Main.Size = ((System.Drawing.Size)(resources.GetObject("tabctl_Main.Size")));
      this.tabctl_Main.TabIndex = ((int)(resources.GetObject("tabctl_Main.TabIndex")));
      this.tabctl_Main.Text = resources.GetString("tabctl_Main.Text");
      this.tabctl_Main.Visible = ((bool)(resources.GetObject("tabctl_Main.Visible")));
      this.tabctl_Main.SelectedIndexChanged += new System.EventHandler(this.tabctl_Main_SelectedIndexChanged);
      // 
      // tabpag_Trigger
      // 
      this.tabpag_Trigger.AccessibleDescription = resources.GetString("tabpag_Trigger.AccessibleDescription");
      this.tabpag_Trigger.AccessibleName = resources.GetString("tabpag_Trigger.AccessibleName");
      this.tabpag_Trigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabpag_Trigger.Anchor")));
      this.tabpag_Trigger.AutoScroll = ((bool)(resources.GetObject("tabpag_Trigger.AutoScroll")));
      this.tabpag_Trigger.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabpag_Trigger.AutoScrollMargin")));
      this.tabpag_Trigger.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabpag_Trigger.AutoScrollMinSize")));
      this.tabpag_Trigger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabpag_Trigger.BackgroundImage")));
      this.tabpag_Trigger.Controls.Add(this.btn_TrgTabNew);
      this.tabpag_Trigger.Controls.Add(this.lbl_TrgTabComment);
      this.tabpag_Trigger.Controls.Add(this.lbl_TrgTabMessage);
      this.tabpag_Trigger.Controls.Add(this.grid_Trigger);
      this.tabpag_Trigger.Controls.Add(this.btn_TrgTabEdit);
      this.tabpag_Trigger.Controls.Add(this.btn_TrgTabInsert);
      this.tabpag_Trigger.Controls.Add(this.btn_TrgTabClear);
      this.tabpag_Trigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabpag_Trigger.Dock")));
      this.tabpag_Trigger.Enabled = ((bool)(resources.GetObject("tabpag_Trigger.Enabled")));
      this.tabpag_Trigger.Font = ((System.Drawing.Font)(resources.GetObject("tabpag_Trigger.Font")));
      this.tabpag_Trigger.ImageIndex = ((int)(resources.GetObject("tabpag_Trigger.ImageIndex")));
      this.tabpag_Trigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabpag_Trigger.ImeMode")));
      this.tabpag_Trigger.Location = ((System.Drawing.Point)(resources.GetObject("tabpag_Trigger.Location")));
      this.tabpag_Trigger.Name = "tabpag_Trigger";
      this.tabpag_Trigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabpag_Trigger.RightToLeft")));
      this.tabpag_Trigger.Size = ((System.Drawing.Size)(resources.GetObject("tabpag_Trigger.Size")));
      this.tabpag_Trigger.TabIndex = ((int)(resources.GetObject("tabpag_Trigger.TabIndex")));
      this.tabpag_Trigger.Text = resources.GetString("tabpag_Trigger.Text");
      this.tabpag_Trigger.ToolTipText = resources.GetString("tabpag_Trigger.ToolTipText");
      this.tabpag_Trigger.Visible = ((bool)(resources.GetObject("tabpag_Trigger.Visible")));
      // 
      // btn_TrgTabNew
      // 
      this.btn_TrgTabNew.AccessibleDescription = resources.GetString("btn_TrgTabNew.AccessibleDescription");
      this.btn_TrgTabNew.AccessibleName = resources.GetString("btn_TrgTabNew.AccessibleName");
      this.btn_TrgTabNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_TrgTabNew.Anchor")));
      this.btn_TrgTabNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_TrgTabNew.BackgroundImage")));
      this.btn_TrgTabNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_TrgTabNew.Dock")));
      this.btn_TrgTabNew.Enabled = ((bool)(resources.GetObject("btn_TrgTabNew.Enabled")));
      this.btn_TrgTabNew.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_TrgTabNew.FlatStyle")));
      this.btn_TrgTabNew.Font = ((System.Drawing.Font)(resources.GetObject("btn_TrgTabNew.Font")));
      this.btn_TrgTabNew.Image = ((System.Drawing.Image)(resources.GetObject("btn_TrgTabNew.Image")));
      this.btn_TrgTabNew.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_TrgTabNew.ImageAlign")));
      this.btn_TrgTabNew.ImageIndex = ((int)(resources.GetObject("btn_TrgTabNew.ImageIndex")));
      this.btn_TrgTabNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_TrgTabNew.ImeMode")));
      this.btn_TrgTabNew.Location = ((System.Drawing.Point)(resources.GetObject("btn_TrgTabNew.Location")));
      this.btn_TrgTabNew.Name = "btn_TrgTabNew";
      this.btn_TrgTabNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_TrgTabNew.RightToLeft")));
      this.btn_TrgTabNew.Size = ((System.Drawing.Size)(resources.GetObject("btn_TrgTabNew.Size")));
      this.btn_TrgTabNew.TabIndex = ((int)(resources.GetObject("btn_TrgTabNew.TabIndex")));
      this.btn_TrgTabNew.Text = resources.GetString("btn_TrgTabNew.Text");
      this.btn_TrgTabNew.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_TrgTabNew.TextAlign")));
      this.btn_TrgTabNew.Visible = ((bool)(resources.GetObject("btn_TrgTabNew.Visible")));
      this.btn_TrgTabNew.Click += new System.EventHandler(this.btn_TrgTabNew_Click);
      // 
      // lbl_TrgTabComment
      // 
      this.lbl_TrgTabComment.AccessibleDescription = resources.GetString("lbl_TrgTabComment.AccessibleDescription");
      this.lbl_TrgTabComment.AccessibleName = resources.GetString("lbl_TrgTabComment.AccessibleName");
      this.lbl_TrgTabComment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_TrgTabComment.Anchor")));
      this.lbl_TrgTabComment.AutoSize = ((bool)(resources.GetObject("lbl_TrgTabComment.AutoSize")));
      this.lbl_TrgTabComment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_TrgTabComment.Dock")));
      this.lbl_TrgTabComment.Enabled = ((bool)(resources.GetObject("lbl_TrgTabComment.Enabled")));
      this.lbl_TrgTabComment.Font = ((System.Drawing.Font)(resources.GetObject("lbl_TrgTabComment.Font")));
      this.lbl_TrgTabComment.Image = ((System.Drawing.Image)(resources.GetObject("lbl_TrgTabComment.Image")));
      this.lbl_TrgTabComment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_TrgTabComment.ImageAlign")));
      this.lbl_TrgTabComment.ImageIndex = ((int)(resources.GetObject("lbl_TrgTabComment.ImageIndex")));
      this.lbl_TrgTabComment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_TrgTabComment.ImeMode")));
      this.lbl_TrgTabComment.Location = ((System.Drawing.Point)(resources.GetObject("lbl_TrgTabComment.Location")));
      this.lbl_TrgTabComment.Name = "lbl_TrgTabComment";
      this.lbl_TrgTabComment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_TrgTabComment.RightToLeft")));
      this.lbl_TrgTabComment.Size = ((System.Drawing.Size)(resources.GetObject("lbl_TrgTabComment.Size")));
      this.lbl_TrgTabComment.TabIndex = ((int)(resources.GetObject("lbl_TrgTabComment.TabIndex")));
      this.lbl_TrgTabComment.Text = resources.GetString("lbl_TrgTabComment.Text");
      this.lbl_TrgTabComment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_TrgTabComment.TextAlign")));
      this.lbl_TrgTabComment.Visible = ((bool)(resources.GetObject("lbl_TrgTabComment.Visible")));
      // 
      // lbl_TrgTabMessage
      // 
      this.lbl_TrgTabMessage.AccessibleDescription = resources.GetString("lbl_TrgTabMessage.AccessibleDescription");
      this.lbl_TrgTabMessage.AccessibleName = resources.GetString("lbl_TrgTabMessage.AccessibleName");
      this.lbl_TrgTabMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_TrgTabMessage.Anchor")));
      this.lbl_TrgTabMessage.AutoSize = ((bool)(resources.GetObject("lbl_TrgTabMessage.AutoSize")));
      this.lbl_TrgTabMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_TrgTabMessage.Dock")));
      this.lbl_TrgTabMessage.Enabled = ((bool)(resources.GetObject("lbl_TrgTabMessage.Enabled")));
      this.lbl_TrgTabMessage.Font = ((System.Drawing.Font)(resources.GetObject("lbl_TrgTabMessage.Font")));
      this.lbl_TrgTabMessage.Image = ((System.Drawing.Image)(resources.GetObject("lbl_TrgTabMessage.Image")));
      this.lbl_TrgTabMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_TrgTabMessage.ImageAlign")));
      this.lbl_TrgTabMessage.ImageIndex = ((int)(resources.GetObject("lbl_TrgTabMessage.ImageIndex")));
      this.lbl_TrgTabMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_TrgTabMessage.ImeMode")));
      this.lbl_TrgTabMessage.Location = ((System.Drawing.Point)(resources.GetObject("lbl_TrgTabMessage.Location")));
      this.lbl_TrgTabMessage.Name = "lbl_TrgTabMessage";
      this.lbl_TrgTabMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_TrgTabMessage.RightToLeft")));
      this.lbl_TrgTabMessage.Size = ((System.Drawing.Size)(resources.GetObject("lbl_TrgTabMessage.Size")));
      this.lbl_TrgTabMessage.TabIndex = ((int)(resources.GetObject("lbl_TrgTabMessage.TabIndex")));
      this.lbl_TrgTabMessage.Text = resources.GetString("lbl_TrgTabMessage.Text");
      this.lbl_TrgTabMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_TrgTabMessage.TextAlign")));
      this.lbl_TrgTabMessage.Visible = ((bool)(resources.GetObject("lbl_TrgTabMessage.Visible")));
      // 
      // grid_Trigger
      // 
      this.grid_Trigger.AccessibleDescription = resources.GetString("grid_Trigger.AccessibleDescription");
      this.grid_Trigger.AccessibleName = resources.GetString("grid_Trigger.AccessibleName");
      this.grid_Trigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grid_Trigger.Anchor")));
      this.grid_Trigger.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grid_Trigger.BackgroundImage")));
      this.grid_Trigger.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grid_Trigger.CaptionFont")));
      this.grid_Trigger.CaptionText = resources.GetString("grid_Trigger.CaptionText");
      this.grid_Trigger.CaptionVisible = false;
      this.grid_Trigger.DataMember = "";
      this.grid_Trigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grid_Trigger.Dock")));
      this.grid_Trigger.Enabled = ((bool)(resources.GetObject("grid_Trigger.Enabled")));
      this.grid_Trigger.Font = ((System.Drawing.Font)(resources.GetObject("grid_Trigger.Font")));
      this.grid_Trigger.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.grid_Trigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grid_Trigger.ImeMode")));
      this.grid_Trigger.Location = ((System.Drawing.Point)(resources.GetObject("grid_Trigger.Location")));
      this.grid_Trigger.Name = "grid_Trigger";
      this.grid_Trigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grid_Trigger.RightToLeft")));
      this.grid_Trigger.Size = ((System.Drawing.Size)(resources.GetObject("grid_Trigger.Size")));
      this.grid_Trigger.TabIndex = ((int)(resources.GetObject("grid_Trigger.TabIndex")));
      this.grid_Trigger.Visible = ((bool)(resources.GetObject("grid_Trigger.Visible")));
      // 
      // btn_TrgTabEdit
      // 
      this.btn_TrgTabEdit.AccessibleDescription = resources.GetString("btn_TrgTabEdit.AccessibleDescription");
      this.btn_TrgTabEdit.AccessibleName = resources.GetString("btn_TrgTabEdit.AccessibleName");
      this.btn_TrgTabEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_TrgTabEdit.Anchor")));
      this.btn_TrgTabEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_TrgTabEdit.BackgroundImage")));
      this.btn_TrgTabEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_TrgTabEdit.Dock")));
      this.btn_TrgTabEdit.Enabled = ((bool)(resources.GetObject("btn_TrgTabEdit.Enabled")));
      this.btn_TrgTabEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_TrgTabEdit.FlatStyle")));
      this.btn_TrgTabEdit.Font = ((System.Drawing.Font)(resources.GetObject("btn_TrgTabEdit.Font")));
      this.btn_TrgTabEdit.Image = ((System.Drawing.Image)(resources.GetObject("btn_TrgTabEdit.Image")));
      this.btn_TrgTabEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_TrgTabEdit.ImageAlign")));
      this.btn_TrgTabEdit.ImageIndex = ((int)(resources.GetObject("btn_TrgTabEdit.ImageIndex")));
      this.btn_TrgTabEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_TrgTabEdit.ImeMode")));
      this.btn_TrgTabEdit.Location = ((System.Drawing.Point)(resources.GetObject("btn_TrgTabEdit.Location")));
      this.btn_TrgTabEdit.Name = "btn_TrgTabEdit";
      this.btn_TrgTabEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_TrgTabEdit.RightToLeft")));
      this.btn_TrgTabEdit.Size = ((System.Drawing.Size)(resources.GetObject("btn_TrgTabEdit.Size")));
      this.btn_TrgTabEdit.TabIndex = ((int)(resources.GetObject("btn_TrgTabEdit.TabIndex")));
      this.btn_TrgTabEdit.Text = resources.GetString("btn_TrgTabEdit.Text");
      this.btn_TrgTabEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_TrgTabEdit.TextAlign")));
      this.btn_TrgTabEdit.Visible = ((bool)(resources.GetObject("btn_TrgTabEdit.Visible")));
      this.btn_TrgTabEdit.Click += new System.EventHandler(this.btn_TrgTabEdit_Click);
      // 
      // btn_TrgTabInsert
      // 
      this.btn_TrgTabInsert.AccessibleDescription = resources.GetString("btn_TrgTabInsert.AccessibleDescription");
      this.btn_TrgTabInsert.AccessibleName = resources.GetString("btn_TrgTabInsert.AccessibleName");
      this.btn_TrgTabInsert.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_TrgTabInsert.Anchor")));
      this.btn_TrgTabInsert.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_TrgTabInsert.BackgroundImage")));
      this.btn_TrgTabInsert.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_TrgTabInsert.Dock")));
      this.btn_TrgTabInsert.Enabled = ((bool)(resources.GetObject("btn_TrgTabInsert.Enabled")));
      this.btn_TrgTabInsert.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_TrgTabInsert.FlatStyle")));
      this.btn_TrgTabInsert.Font = ((System.Drawing.Font)(resources.GetObject("btn_TrgTabInsert.Font")));
      this.btn_TrgTabInsert.Image = ((System.Drawing.Image)(resources.GetObject("btn_TrgTabInsert.Image")));
      this.btn_TrgTabInsert.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_TrgTabInsert.ImageAlign")));
      this.btn_TrgTabInsert.ImageIndex = ((int)(resources.GetObject("btn_TrgTabInsert.ImageIndex")));
      this.btn_TrgTabInsert.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_TrgTabInsert.ImeMode")));
      this.btn_TrgTabInsert.Location = ((System.Drawing.Point)(resources.GetObject("btn_TrgTabInsert.Location")));
      this.btn_TrgTabInsert.Name = "btn_TrgTabInsert";
      this.btn_TrgTabInsert.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_TrgTabInsert.RightToLeft")));
      this.btn_TrgTabInsert.Size = ((System.Drawing.Size)(resources.GetObject("btn_TrgTabInsert.Size")));
      this.btn_TrgTabInsert.TabIndex = ((int)(resources.GetObject("btn_TrgTabInsert.TabIndex")));
      this.btn_TrgTabInsert.Text = resources.GetString("btn_TrgTabInsert.Text");
      this.btn_TrgTabInsert.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_TrgTabInsert.TextAlign")));
      this.btn_TrgTabInsert.Visible = ((bool)(resources.GetObject("btn_TrgTabInsert.Visible")));
      this.btn_TrgTabInsert.Click += new System.EventHandler(this.btn_TrgTabInsert_Click);
      // 
      // btn_TrgTabClear
      // 
      this.btn_TrgTabClear.AccessibleDescription = resources.GetString("btn_TrgTabClear.AccessibleDescription");
      this.btn_TrgTabClear.AccessibleName = resources.GetString("btn_TrgTabClear.AccessibleName");
      this.btn_TrgTabClear.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_TrgTabClear.Anchor")));
      this.btn_TrgTabClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_TrgTabClear.BackgroundImage")));
      this.btn_TrgTabClear.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_TrgTabClear.Dock")));
      this.btn_TrgTabClear.Enabled = ((bool)(resources.GetObject("btn_TrgTabClear.Enabled")));
      this.btn_TrgTabClear.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_TrgTabClear.FlatStyle")));
      this.btn_TrgTabClear.Font = ((System.Drawing.Font)(resources.GetObject("btn_TrgTabClear.Font")));
      this.btn_TrgTabClear.Image = ((System.Drawing.Image)(resources.GetObject("btn_TrgTabClear.Image")));
      this.btn_TrgTabClear.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_TrgTabClear.ImageAlign")));
      this.btn_TrgTabClear.ImageIndex = ((int)(resources.GetObject("btn_TrgTabClear.ImageIndex")));
      this.btn_TrgTabClear.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_TrgTabClear.ImeMode")));
      this.btn_TrgTabClear.Location = ((System.Drawing.Point)(resources.GetObject("btn_TrgTabClear.Location")));
      this.btn_TrgTabClear.Name = "btn_TrgTabClear";
      this.btn_TrgTabClear.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_TrgTabClear.RightToLeft")));
      this.btn_TrgTabClear.Size = ((System.Drawing.Size)(resources.GetObject("btn_TrgTabClear.Size")));
      this.btn_TrgTabClear.TabIndex = ((int)(resources.GetObject("btn_TrgTabClear.TabIndex")));
      this.btn_TrgTabClear.Text = resources.GetString("btn_TrgTabClear.Text");
      this.btn_TrgTabClear.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_TrgTabClear.TextAlign")));
      this.btn_TrgTabClear.Visible = ((bool)(resources.GetObject("btn_TrgTabClear.Visible")));
      this.btn_TrgTabClear.Click += new System.EventHandler(this.btn_TrgTabClear_Click);
      // 
      // tabpag_Button
      // 
      this.tabpag_Button.AccessibleDescription = resources.GetString("tabpag_Button.AccessibleDescription");
      this.tabpag_Button.AccessibleName = resources.GetString("tabpag_Button.AccessibleName");
      this.tabpag_Button.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabpag_Button.Anchor")));
      this.tabpag_Button.AutoScroll = ((bool)(resources.GetObject("tabpag_Button.AutoScroll")));
      this.tabpag_Button.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabpag_Button.AutoScrollMargin")));
      this.tabpag_Button.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabpag_Button.AutoScrollMinSize")));
      this.tabpag_Button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabpag_Button.BackgroundImage")));
      this.tabpag_Button.Controls.Add(this.btn_BtnTabNew);
      this.tabpag_Button.Controls.Add(this.lbl_BtnTabComment);
      this.tabpag_Button.Controls.Add(this.lbl_BtnTabMessage);
      this.tabpag_Button.Controls.Add(this.btn_BtnTabEdit);
      this.tabpag_Button.Controls.Add(this.btn_BtnTabInsert);
      this.tabpag_Button.Controls.Add(this.btn_BtnTabClear);
      this.tabpag_Button.Controls.Add(this.grid_Button);
      this.tabpag_Button.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabpag_Button.Dock")));
      this.tabpag_Button.Enabled = ((bool)(resources.GetObject("tabpag_Button.Enabled")));
      this.tabpag_Button.Font = ((System.Drawing.Font)(resources.GetObject("tabpag_Button.Font")));
      this.tabpag_Button.ImageIndex = ((int)(resources.GetObject("tabpag_Button.ImageIndex")));
      this.tabpag_Button.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabpag_Button.ImeMode")));
      this.tabpag_Button.Location = ((System.Drawing.Point)(resources.GetObject("tabpag_Button.Location")));
      this.tabpag_Button.Name = "tabpag_Button";
      this.tabpag_Button.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabpag_Button.RightToLeft")));
      this.tabpag_Button.Size = ((System.Drawing.Size)(resources.GetObject("tabpag_Button.Size")));
      this.tabpag_Button.TabIndex = ((int)(resources.GetObject("tabpag_Button.TabIndex")));
      this.tabpag_Button.Text = resources.GetString("tabpag_Button.Text");
      this.tabpag_Button.ToolTipText = resources.GetString("tabpag_Button.ToolTipText");
      this.tabpag_Button.Visible = ((bool)(resources.GetObject("tabpag_Button.Visible")));
      // 
      // btn_BtnTabNew
      // 
      this.btn_BtnTabNew.AccessibleDescription = resources.GetString("btn_BtnTabNew.AccessibleDescription");
      this.btn_BtnTabNew.AccessibleName = resources.GetString("btn_BtnTabNew.AccessibleName");
      this.btn_BtnTabNew.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_BtnTabNew.Anchor")));
      this.btn_BtnTabNew.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_BtnTabNew.BackgroundImage")));
      this.btn_BtnTabNew.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_BtnTabNew.Dock")));
      this.btn_BtnTabNew.Enabled = ((bool)(resources.GetObject("btn_BtnTabNew.Enabled")));
      this.btn_BtnTabNew.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_BtnTabNew.FlatStyle")));
      this.btn_BtnTabNew.Font = ((System.Drawing.Font)(resources.GetObject("btn_BtnTabNew.Font")));
      this.btn_BtnTabNew.Image = ((System.Drawing.Image)(resources.GetObject("btn_BtnTabNew.Image")));
      this.btn_BtnTabNew.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_BtnTabNew.ImageAlign")));
      this.btn_BtnTabNew.ImageIndex = ((int)(resources.GetObject("btn_BtnTabNew.ImageIndex")));
      this.btn_BtnTabNew.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_BtnTabNew.ImeMode")));
      this.btn_BtnTabNew.Location = ((System.Drawing.Point)(resources.GetObject("btn_BtnTabNew.Location")));
      this.btn_BtnTabNew.Name = "btn_BtnTabNew";
      this.btn_BtnTabNew.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_BtnTabNew.RightToLeft")));
      this.btn_BtnTabNew.Size = ((System.Drawing.Size)(resources.GetObject("btn_BtnTabNew.Size")));
      this.btn_BtnTabNew.TabIndex = ((int)(resources.GetObject("btn_BtnTabNew.TabIndex")));
      this.btn_BtnTabNew.Text = resources.GetString("btn_BtnTabNew.Text");
      this.btn_BtnTabNew.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_BtnTabNew.TextAlign")));
      this.btn_BtnTabNew.Visible = ((bool)(resources.GetObject("btn_BtnTabNew.Visible")));
      this.btn_BtnTabNew.Click += new System.EventHandler(this.btn_BtnTabNew_Click);
      // 
      // lbl_BtnTabComment
      // 
      this.lbl_BtnTabComment.AccessibleDescription = resources.GetString("lbl_BtnTabComment.AccessibleDescription");
      this.lbl_BtnTabComment.AccessibleName = resources.GetString("lbl_BtnTabComment.AccessibleName");
      this.lbl_BtnTabComment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_BtnTabComment.Anchor")));
      this.lbl_BtnTabComment.AutoSize = ((bool)(resources.GetObject("lbl_BtnTabComment.AutoSize")));
      this.lbl_BtnTabComment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_BtnTabComment.Dock")));
      this.lbl_BtnTabComment.Enabled = ((bool)(resources.GetObject("lbl_BtnTabComment.Enabled")));
      this.lbl_BtnTabComment.Font = ((System.Drawing.Font)(resources.GetObject("lbl_BtnTabComment.Font")));
      this.lbl_BtnTabComment.Image = ((System.Drawing.Image)(resources.GetObject("lbl_BtnTabComment.Image")));
      this.lbl_BtnTabComment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_BtnTabComment.ImageAlign")));
      this.lbl_BtnTabComment.ImageIndex = ((int)(resources.GetObject("lbl_BtnTabComment.ImageIndex")));
      this.lbl_BtnTabComment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_BtnTabComment.ImeMode")));
      this.lbl_BtnTabComment.Location = ((System.Drawing.Point)(resources.GetObject("lbl_BtnTabComment.Location")));
      this.lbl_BtnTabComment.Name = "lbl_BtnTabComment";
      this.lbl_BtnTabComment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_BtnTabComment.RightToLeft")));
      this.lbl_BtnTabComment.Size = ((System.Drawing.Size)(resources.GetObject("lbl_BtnTabComment.Size")));
      this.lbl_BtnTabComment.TabIndex = ((int)(resources.GetObject("lbl_BtnTabComment.TabIndex")));
      this.lbl_BtnTabComment.Text = resources.GetString("lbl_BtnTabComment.Text");
      this.lbl_BtnTabComment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_BtnTabComment.TextAlign")));
      this.lbl_BtnTabComment.Visible = ((bool)(resources.GetObject("lbl_BtnTabComment.Visible")));
      // 
      // lbl_BtnTabMessage
      // 
      this.lbl_BtnTabMessage.AccessibleDescription = resources.GetString("lbl_BtnTabMessage.AccessibleDescription");
      this.lbl_BtnTabMessage.AccessibleName = resources.GetString("lbl_BtnTabMessage.AccessibleName");
      this.lbl_BtnTabMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_BtnTabMessage.Anchor")));
      this.lbl_BtnTabMessage.AutoSize = ((bool)(resources.GetObject("lbl_BtnTabMessage.AutoSize")));
      this.lbl_BtnTabMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_BtnTabMessage.Dock")));
      this.lbl_BtnTabMessage.Enabled = ((bool)(resources.GetObject("lbl_BtnTabMessage.Enabled")));
      this.lbl_BtnTabMessage.Font = ((System.Drawing.Font)(resources.GetObject("lbl_BtnTabMessage.Font")));
      this.lbl_BtnTabMessage.Image = ((System.Drawing.Image)(resources.GetObject("lbl_BtnTabMessage.Image")));
      this.lbl_BtnTabMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_BtnTabMessage.ImageAlign")));
      this.lbl_BtnTabMessage.ImageIndex = ((int)(resources.GetObject("lbl_BtnTabMessage.ImageIndex")));
      this.lbl_BtnTabMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_BtnTabMessage.ImeMode")));
      this.lbl_BtnTabMessage.Location = ((System.Drawing.Point)(resources.GetObject("lbl_BtnTabMessage.Location")));
      this.lbl_BtnTabMessage.Name = "lbl_BtnTabMessage";
      this.lbl_BtnTabMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_BtnTabMessage.RightToLeft")));
      this.lbl_BtnTabMessage.Size = ((System.Drawing.Size)(resources.GetObject("lbl_BtnTabMessage.Size")));
      this.lbl_BtnTabMessage.TabIndex = ((int)(resources.GetObject("lbl_BtnTabMessage.TabIndex")));
      this.lbl_BtnTabMessage.Text = resources.GetString("lbl_BtnTabMessage.Text");
      this.lbl_BtnTabMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_BtnTabMessage.TextAlign")));
      this.lbl_BtnTabMessage.Visible = ((bool)(resources.GetObject("lbl_BtnTabMessage.Visible")));
      // 
      // btn_BtnTabEdit
      // 
      this.btn_BtnTabEdit.AccessibleDescription = resources.GetString("btn_BtnTabEdit.AccessibleDescription");
      this.btn_BtnTabEdit.AccessibleName = resources.GetString("btn_BtnTabEdit.AccessibleName");
      this.btn_BtnTabEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_BtnTabEdit.Anchor")));
      this.btn_BtnTabEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_BtnTabEdit.BackgroundImage")));
      this.btn_BtnTabEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_BtnTabEdit.Dock")));
      this.btn_BtnTabEdit.Enabled = ((bool)(resources.GetObject("btn_BtnTabEdit.Enabled")));
      this.btn_BtnTabEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_BtnTabEdit.FlatStyle")));
      this.btn_BtnTabEdit.Font = ((System.Drawing.Font)(resources.GetObject("btn_BtnTabEdit.Font")));
      this.btn_BtnTabEdit.Image = ((System.Drawing.Image)(resources.GetObject("btn_BtnTabEdit.Image")));
      this.btn_BtnTabEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_BtnTabEdit.ImageAlign")));
      this.btn_BtnTabEdit.ImageIndex = ((int)(resources.GetObject("btn_BtnTabEdit.ImageIndex")));
      this.btn_BtnTabEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_BtnTabEdit.ImeMode")));
      this.btn_BtnTabEdit.Location = ((System.Drawing.Point)(resources.GetObject("btn_BtnTabEdit.Location")));
      this.btn_BtnTabEdit.Name = "btn_BtnTabEdit";
      this.btn_BtnTabEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_BtnTabEdit.RightToLeft")));
      this.btn_BtnTabEdit.Size = ((System.Drawing.Size)(resources.GetObject("btn_BtnTabEdit.Size")));
      this.btn_BtnTabEdit.TabIndex = ((int)(resources.GetObject("btn_BtnTabEdit.TabIndex")));
      this.btn_BtnTabEdit.Text = resources.GetString("btn_BtnTabEdit.Text");
      this.btn_BtnTabEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_BtnTabEdit.TextAlign")));
      this.btn_BtnTabEdit.Visible = ((bool)(resources.GetObject("btn_BtnTabEdit.Visible")));
      this.btn_BtnTabEdit.Click += new System.EventHandler(this.btn_BtnTabEdit_Click);
      // 
      // btn_BtnTabInsert
      // 
      this.btn_BtnTabInsert.AccessibleDescription = resources.GetString("btn_BtnTabInsert.AccessibleDescription");
      this.btn_BtnTabInsert.AccessibleName = resources.GetString("btn_BtnTabInsert.AccessibleName");
      this.btn_BtnTabInsert.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_BtnTabInsert.Anchor")));
      this.btn_BtnTabInsert.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_BtnTabInsert.BackgroundImage")));
      this.btn_BtnTabInsert.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_BtnTabInsert.Dock")));
      this.btn_BtnTabInsert.Enabled = ((bool)(resources.GetObject("btn_BtnTabInsert.Enabled")));
      this.btn_BtnTabInsert.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_BtnTabInsert.FlatStyle")));
      this.btn_BtnTabInsert.Font = ((System.Drawing.Font)(resources.GetObject("btn_BtnTabInsert.Font")));
      this.btn_BtnTabInsert.Image = ((System.Drawing.Image)(resources.GetObject("btn_BtnTabInsert.Image")));
      this.btn_BtnTabInsert.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_BtnTabInsert.ImageAlign")));
      this.btn_BtnTabInsert.ImageIndex = ((int)(resources.GetObject("btn_BtnTabInsert.ImageIndex")));
      this.btn_BtnTabInsert.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_BtnTabInsert.ImeMode")));
      this.btn_BtnTabInsert.Location = ((System.Drawing.Point)(resources.GetObject("btn_BtnTabInsert.Location")));
      this.btn_BtnTabInsert.Name = "btn_BtnTabInsert";
      this.btn_BtnTabInsert.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_BtnTabInsert.RightToLeft")));
      this.btn_BtnTabInsert.Size = ((System.Drawing.Size)(resources.GetObject("btn_BtnTabInsert.Size")));
      this.btn_BtnTabInsert.TabIndex = ((int)(resources.GetObject("btn_BtnTabInsert.TabIndex")));
      this.btn_BtnTabInsert.Text = resources.GetString("btn_BtnTabInsert.Text");
      this.btn_BtnTabInsert.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_BtnTabInsert.TextAlign")));
      this.btn_BtnTabInsert.Visible = ((bool)(resources.GetObject("btn_BtnTabInsert.Visible")));
      this.btn_BtnTabInsert.Click += new System.EventHandler(this.btn_BtnTabInsert_Click);
      // 
      // btn_BtnTabClear
      // 
      this.btn_BtnTabClear.AccessibleDescription = resources.GetString("btn_BtnTabClear.AccessibleDescription");
      this.btn_BtnTabClear.AccessibleName = resources.GetString("btn_BtnTabClear.AccessibleName");
      this.btn_BtnTabClear.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_BtnTabClear.Anchor")));
      this.btn_BtnTabClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_BtnTabClear.BackgroundImage")));
      this.btn_BtnTabClear.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_BtnTabClear.Dock")));
      this.btn_BtnTabClear.Enabled = ((bool)(resources.GetObject("btn_BtnTabClear.Enabled")));
      this.btn_BtnTabClear.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_BtnTabClear.FlatStyle")));
      this.btn_BtnTabClear.Font = ((System.Drawing.Font)(resources.GetObject("btn_BtnTabClear.Font")));
      this.btn_BtnTabClear.Image = ((System.Drawing.Image)(resources.GetObject("btn_BtnTabClear.Image")));
      this.btn_BtnTabClear.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_BtnTabClear.ImageAlign")));
      this.btn_BtnTabClear.ImageIndex = ((int)(resources.GetObject("btn_BtnTabClear.ImageIndex")));
      this.btn_BtnTabClear.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_BtnTabClear.ImeMode")));
      this.btn_BtnTabClear.Location = ((System.Drawing.Point)(resources.GetObject("btn_BtnTabClear.Location")));
      this.btn_BtnTabClear.Name = "btn_BtnTabClear";
      this.btn_BtnTabClear.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_BtnTabClear.RightToLeft")));
      this.btn_BtnTabClear.Size = ((System.Drawing.Size)(resources.GetObject("btn_BtnTabClear.Size")));
      this.btn_BtnTabClear.TabIndex = ((int)(resources.GetObject("btn_BtnTabClear.TabIndex")));
      this.btn_BtnTabClear.Text = resources.GetString("btn_BtnTabClear.Text");
      this.btn_BtnTabClear.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_BtnTabClear.TextAlign")));
      this.btn_BtnTabClear.Visible = ((bool)(resources.GetObject("btn_BtnTabClear.Visible")));
      this.btn_BtnTabClear.Click += new System.EventHandler(this.btn_BtnTabClear_Click);
      // 
      // grid_Button
      // 
      this.grid_Button.AccessibleDescription = resources.GetString("grid_Button.AccessibleDescription");
      this.grid_Button.AccessibleName = resources.GetString("grid_Button.AccessibleName");
      this.grid_Button.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grid_Button.Anchor")));
      this.grid_Button.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grid_Button.BackgroundImage")));
      this.grid_Button.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grid_Button.CaptionFont")));
      this.grid_Button.CaptionText = resources.GetString("grid_Button.CaptionText");
      this.grid_Button.CaptionVisible = false;
      this.grid_Button.DataMember = "";
      this.grid_Button.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grid_Button.Dock")));
      this.grid_Button.Enabled = ((bool)(resources.GetObject("grid_Button.Enabled")));
      this.grid_Button.Font = ((System.Drawing.Font)(resources.GetObject("grid_Button.Font")));
      this.grid_Button.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.grid_Button.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grid_Button.ImeMode")));
      this.grid_Button.Location = ((System.Drawing.Point)(resources.GetObject("grid_Button.Location")));
      this.grid_Button.Name = "grid_Button";
      this.grid_Button.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grid_Button.RightToLeft")));
      this.grid_Button.Size = ((System.Drawing.Size)(resources.GetObject("grid_Button.Size")));
      this.grid_Button.TabIndex = ((int)(resources.GetObject("grid_Button.TabIndex")));
      this.grid_Button.Visible = ((bool)(resources.GetObject("grid_Button.Visible")));
      // 
      // tabpag_Command
      // 
      this.tabpag_Command.AccessibleDescription = resources.GetString("tabpag_Command.AccessibleDescription");
      this.tabpag_Command.AccessibleName = resources.GetString("tabpag_Command.AccessibleName");
      this.tabpag_Command.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tabpag_Command.Anchor")));
      this.tabpag_Command.AutoScroll = ((bool)(resources.GetObject("tabpag_Command.AutoScroll")));
      this.tabpag_Command.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tabpag_Command.AutoScrollMargin")));
      this.tabpag_Command.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tabpag_Command.AutoScrollMinSize")));
      this.tabpag_Command.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tabpag_Command.BackgroundImage")));
      this.tabpag_Command.Controls.Add(this.lbl_CmdTabComment);
      this.tabpag_Command.Controls.Add(this.lbl_CmdTabMessage);
      this.tabpag_Command.Controls.Add(this.btn_CmdTabEdit);
      this.tabpag_Command.Controls.Add(this.btn_CmdTabInsert);
      this.tabpag_Command.Controls.Add(this.btn_CmdTabClear);
      this.tabpag_Command.Controls.Add(this.grid_Command);
      this.tabpag_Command.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tabpag_Command.Dock")));
      this.tabpag_Command.Enabled = ((bool)(resources.GetObject("tabpag_Command.Enabled")));
      this.tabpag_Command.Font = ((System.Drawing.Font)(resources.GetObject("tabpag_Command.Font")));
      this.tabpag_Command.ImageIndex = ((int)(resources.GetObject("tabpag_Command.ImageIndex")));
      this.tabpag_Command.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tabpag_Command.ImeMode")));
      this.tabpag_Command.Location = ((System.Drawing.Point)(resources.GetObject("tabpag_Command.Location")));
      this.tabpag_Command.Name = "tabpag_Command";
      this.tabpag_Command.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tabpag_Command.RightToLeft")));
      this.tabpag_Command.Size = ((System.Drawing.Size)(resources.GetObject("tabpag_Command.Size")));
      this.tabpag_Command.TabIndex = ((int)(resources.GetObject("tabpag_Command.TabIndex")));
      this.tabpag_Command.Text = resources.GetString("tabpag_Command.Text");
      this.tabpag_Command.ToolTipText = resources.GetString("tabpag_Command.ToolTipText");
      this.tabpag_Command.Visible = ((bool)(resources.GetObject("tabpag_Command.Visible")));
      // 
      // lbl_CmdTabComment
      // 
      this.lbl_CmdTabComment.AccessibleDescription = resources.GetString("lbl_CmdTabComment.AccessibleDescription");
      this.lbl_CmdTabComment.AccessibleName = resources.GetString("lbl_CmdTabComment.AccessibleName");
      this.lbl_CmdTabComment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_CmdTabComment.Anchor")));
      this.lbl_CmdTabComment.AutoSize = ((bool)(resources.GetObject("lbl_CmdTabComment.AutoSize")));
      this.lbl_CmdTabComment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_CmdTabComment.Dock")));
      this.lbl_CmdTabComment.Enabled = ((bool)(resources.GetObject("lbl_CmdTabComment.Enabled")));
      this.lbl_CmdTabComment.Font = ((System.Drawing.Font)(resources.GetObject("lbl_CmdTabComment.Font")));
      this.lbl_CmdTabComment.Image = ((System.Drawing.Image)(resources.GetObject("lbl_CmdTabComment.Image")));
      this.lbl_CmdTabComment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_CmdTabComment.ImageAlign")));
      this.lbl_CmdTabComment.ImageIndex = ((int)(resources.GetObject("lbl_CmdTabComment.ImageIndex")));
      this.lbl_CmdTabComment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_CmdTabComment.ImeMode")));
      this.lbl_CmdTabComment.Location = ((System.Drawing.Point)(resources.GetObject("lbl_CmdTabComment.Location")));
      this.lbl_CmdTabComment.Name = "lbl_CmdTabComment";
      this.lbl_CmdTabComment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_CmdTabComment.RightToLeft")));
      this.lbl_CmdTabComment.Size = ((System.Drawing.Size)(resources.GetObject("lbl_CmdTabComment.Size")));
      this.lbl_CmdTabComment.TabIndex = ((int)(resources.GetObject("lbl_CmdTabComment.TabIndex")));
      this.lbl_CmdTabComment.Text = resources.GetString("lbl_CmdTabComment.Text");
      this.lbl_CmdTabComment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_CmdTabComment.TextAlign")));
      this.lbl_CmdTabComment.Visible = ((bool)(resources.GetObject("lbl_CmdTabComment.Visible")));
      // 
      // lbl_CmdTabMessage
      // 
      this.lbl_CmdTabMessage.AccessibleDescription = resources.GetString("lbl_CmdTabMessage.AccessibleDescription");
      this.lbl_CmdTabMessage.AccessibleName = resources.GetString("lbl_CmdTabMessage.AccessibleName");
      this.lbl_CmdTabMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl_CmdTabMessage.Anchor")));
      this.lbl_CmdTabMessage.AutoSize = ((bool)(resources.GetObject("lbl_CmdTabMessage.AutoSize")));
      this.lbl_CmdTabMessage.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl_CmdTabMessage.Dock")));
      this.lbl_CmdTabMessage.Enabled = ((bool)(resources.GetObject("lbl_CmdTabMessage.Enabled")));
      this.lbl_CmdTabMessage.Font = ((System.Drawing.Font)(resources.GetObject("lbl_CmdTabMessage.Font")));
      this.lbl_CmdTabMessage.Image = ((System.Drawing.Image)(resources.GetObject("lbl_CmdTabMessage.Image")));
      this.lbl_CmdTabMessage.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_CmdTabMessage.ImageAlign")));
      this.lbl_CmdTabMessage.ImageIndex = ((int)(resources.GetObject("lbl_CmdTabMessage.ImageIndex")));
      this.lbl_CmdTabMessage.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl_CmdTabMessage.ImeMode")));
      this.lbl_CmdTabMessage.Location = ((System.Drawing.Point)(resources.GetObject("lbl_CmdTabMessage.Location")));
      this.lbl_CmdTabMessage.Name = "lbl_CmdTabMessage";
      this.lbl_CmdTabMessage.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl_CmdTabMessage.RightToLeft")));
      this.lbl_CmdTabMessage.Size = ((System.Drawing.Size)(resources.GetObject("lbl_CmdTabMessage.Size")));
      this.lbl_CmdTabMessage.TabIndex = ((int)(resources.GetObject("lbl_CmdTabMessage.TabIndex")));
      this.lbl_CmdTabMessage.Text = resources.GetString("lbl_CmdTabMessage.Text");
      this.lbl_CmdTabMessage.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl_CmdTabMessage.TextAlign")));
      this.lbl_CmdTabMessage.Visible = ((bool)(resources.GetObject("lbl_CmdTabMessage.Visible")));
      // 
      // btn_CmdTabEdit
      // 
      this.btn_CmdTabEdit.AccessibleDescription = resources.GetString("btn_CmdTabEdit.AccessibleDescription");
      this.btn_CmdTabEdit.AccessibleName = resources.GetString("btn_CmdTabEdit.AccessibleName");
      this.btn_CmdTabEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_CmdTabEdit.Anchor")));
      this.btn_CmdTabEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_CmdTabEdit.BackgroundImage")));
      this.btn_CmdTabEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_CmdTabEdit.Dock")));
      this.btn_CmdTabEdit.Enabled = ((bool)(resources.GetObject("btn_CmdTabEdit.Enabled")));
      this.btn_CmdTabEdit.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_CmdTabEdit.FlatStyle")));
      this.btn_CmdTabEdit.Font = ((System.Drawing.Font)(resources.GetObject("btn_CmdTabEdit.Font")));
      this.btn_CmdTabEdit.Image = ((System.Drawing.Image)(resources.GetObject("btn_CmdTabEdit.Image")));
      this.btn_CmdTabEdit.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_CmdTabEdit.ImageAlign")));
      this.btn_CmdTabEdit.ImageIndex = ((int)(resources.GetObject("btn_CmdTabEdit.ImageIndex")));
      this.btn_CmdTabEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_CmdTabEdit.ImeMode")));
      this.btn_CmdTabEdit.Location = ((System.Drawing.Point)(resources.GetObject("btn_CmdTabEdit.Location")));
      this.btn_CmdTabEdit.Name = "btn_CmdTabEdit";
      this.btn_CmdTabEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_CmdTabEdit.RightToLeft")));
      this.btn_CmdTabEdit.Size = ((System.Drawing.Size)(resources.GetObject("btn_CmdTabEdit.Size")));
      this.btn_CmdTabEdit.TabIndex = ((int)(resources.GetObject("btn_CmdTabEdit.TabIndex")));
      this.btn_CmdTabEdit.Text = resources.GetString("btn_CmdTabEdit.Text");
      this.btn_CmdTabEdit.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_CmdTabEdit.TextAlign")));
      this.btn_CmdTabEdit.Visible = ((bool)(resources.GetObject("btn_CmdTabEdit.Visible")));
      this.btn_CmdTabEdit.Click += new System.EventHandler(this.btn_CmdTabEdit_Click);
      // 
      // btn_CmdTabInsert
      // 
      this.btn_CmdTabInsert.AccessibleDescription = resources.GetString("btn_CmdTabInsert.AccessibleDescription");
      this.btn_CmdTabInsert.AccessibleName = resources.GetString("btn_CmdTabInsert.AccessibleName");
      this.btn_CmdTabInsert.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_CmdTabInsert.Anchor")));
      this.btn_CmdTabInsert.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_CmdTabInsert.BackgroundImage")));
      this.btn_CmdTabInsert.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_CmdTabInsert.Dock")));
      this.btn_CmdTabInsert.Enabled = ((bool)(resources.GetObject("btn_CmdTabInsert.Enabled")));
      this.btn_CmdTabInsert.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_CmdTabInsert.FlatStyle")));
      this.btn_CmdTabInsert.Font = ((System.Drawing.Font)(resources.GetObject("btn_CmdTabInsert.Font")));
      this.btn_CmdTabInsert.Image = ((System.Drawing.Image)(resources.GetObject("btn_CmdTabInsert.Image")));
      this.btn_CmdTabInsert.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_CmdTabInsert.ImageAlign")));
      this.btn_CmdTabInsert.ImageIndex = ((int)(resources.GetObject("btn_CmdTabInsert.ImageIndex")));
      this.btn_CmdTabInsert.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_CmdTabInsert.ImeMode")));
      this.btn_CmdTabInsert.Location = ((System.Drawing.Point)(resources.GetObject("btn_CmdTabInsert.Location")));
      this.btn_CmdTabInsert.Name = "btn_CmdTabInsert";
      this.btn_CmdTabInsert.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_CmdTabInsert.RightToLeft")));
      this.btn_CmdTabInsert.Size = ((System.Drawing.Size)(resources.GetObject("btn_CmdTabInsert.Size")));
      this.btn_CmdTabInsert.TabIndex = ((int)(resources.GetObject("btn_CmdTabInsert.TabIndex")));
      this.btn_CmdTabInsert.Text = resources.GetString("btn_CmdTabInsert.Text");
      this.btn_CmdTabInsert.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_CmdTabInsert.TextAlign")));
      this.btn_CmdTabInsert.Visible = ((bool)(resources.GetObject("btn_CmdTabInsert.Visible")));
      this.btn_CmdTabInsert.Click += new System.EventHandler(this.btn_CmdTabInsert_Click);
      // 
      // btn_CmdTabClear
      // 
      this.btn_CmdTabClear.AccessibleDescription = resources.GetString("btn_CmdTabClear.AccessibleDescription");
      this.btn_CmdTabClear.AccessibleName = resources.GetString("btn_CmdTabClear.AccessibleName");
      this.btn_CmdTabClear.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_CmdTabClear.Anchor")));
      this.btn_CmdTabClear.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_CmdTabClear.BackgroundImage")));
      this.btn_CmdTabClear.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_CmdTabClear.Dock")));
      this.btn_CmdTabClear.Enabled = ((bool)(resources.GetObject("btn_CmdTabClear.Enabled")));
      this.btn_CmdTabClear.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_CmdTabClear.FlatStyle")));
      this.btn_CmdTabClear.Font = ((System.Drawing.Font)(resources.GetObject("btn_CmdTabClear.Font")));
      this.btn_CmdTabClear.Image = ((System.Drawing.Image)(resources.GetObject("btn_CmdTabClear.Image")));
      this.btn_CmdTabClear.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_CmdTabClear.ImageAlign")));
      this.btn_CmdTabClear.ImageIndex = ((int)(resources.GetObject("btn_CmdTabClear.ImageIndex")));
      this.btn_CmdTabClear.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_CmdTabClear.ImeMode")));
      this.btn_CmdTabClear.Location = ((System.Drawing.Point)(resources.GetObject("btn_CmdTabClear.Location")));
      this.btn_CmdTabClear.Name = "btn_CmdTabClear";
      this.btn_CmdTabClear.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_CmdTabClear.RightToLeft")));
      this.btn_CmdTabClear.Size = ((System.Drawing.Size)(resources.GetObject("btn_CmdTabClear.Size")));
      this.btn_CmdTabClear.TabIndex = ((int)(resources.GetObject("btn_CmdTabClear.TabIndex")));
      this.btn_CmdTabClear.Text = resources.GetString("btn_CmdTabClear.Text");
      this.btn_CmdTabClear.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_CmdTabClear.TextAlign")));
      this.btn_CmdTabClear.Visible = ((bool)(resources.GetObject("btn_CmdTabClear.Visible")));
      this.btn_CmdTabClear.Click += new System.EventHandler(this.btn_CmdTabClear_Click);
      // 
      // grid_Command
      // 
      this.grid_Command.AccessibleDescription = resources.GetString("grid_Command.AccessibleDescription");
      this.grid_Command.AccessibleName = resources.GetString("grid_Command.AccessibleName");
      this.grid_Command.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grid_Command.Anchor")));
      this.grid_Command.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grid_Command.BackgroundImage")));
      this.grid_Command.CaptionFont = ((System.Drawing.Font)(resources.GetObject("grid_Command.CaptionFont")));
      this.grid_Command.CaptionText = resources.GetString("grid_Command.CaptionText");
      this.grid_Command.CaptionVisible = false;
      this.grid_Command.DataMember = "";
      this.grid_Command.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grid_Command.Dock")));
      this.grid_Command.Enabled = ((bool)(resources.GetObject("grid_Command.Enabled")));
      this.grid_Command.Font = ((System.Drawing.Font)(resources.GetObject("grid_Command.Font")));
      this.grid_Command.HeaderForeColor = System.Drawing.SystemColors.ControlText;
      this.grid_Command.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grid_Command.ImeMode")));
      this.grid_Command.Location = ((System.Drawing.Point)(resources.GetObject("grid_Command.Location")));
      this.grid_Command.Name = "grid_Command";
      this.grid_Command.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grid_Command.RightToLeft")));
      this.grid_Command.Size = ((System.Drawing.Size)(resources.GetObject("grid_Command.Size")));
      this.grid_Command.TabIndex = ((int)(resources.GetObject("grid_Command.TabIndex")));
      this.grid_Command.Visible = ((bool)(resources.GetObject("grid_Command.Visible")));
      // 
      // RunOrderListDlg
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScale = false;
      this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
      this.Controls.Add(this.tabctl_Main);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
      this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
      this.Name = "RunOrderListDlg";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
      this.Text = resources.GetString("$this.Text");
      this.TopMost = true;
      this.Load += new System.EventHandler(this.RunOrderListDlg_Load);
      this.Controls.SetChildIndex(this.tabctl_Main, 0);
      this.Controls.SetChildIndex(this.button_OK, 0);
      this.Controls.SetChildIndex(this.button_Cancel, 0);
      this.tabctl_Main.ResumeLayout(false);
      this.tabpag_Trigger.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.grid_Trigger)).EndInit();
      this.tabpag_Button.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.grid_Button)).EndInit();
      this.tabpag_Command.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.grid_Command)).EndInit();
      this.ResumeLayout(false);

    }

    /// <summary>
    /// Initialize of all data grids
    /// </summary>
    private void InitiailzeDataGrid()
    {
      //trigger
      m_tblRunOrderTrigger = m_infRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Trigger);
      // Binding a DataTable lets the grid look up a table style whose MappingName equals the
      // table's TableName. AutoSizeColumnWidth looks the style up the same way, so the names
      // returned by GetRunOrderTable must match the mapping names set in the Get*TableStyle
      // methods.
      grid_Trigger.DataSource = m_tblRunOrderTrigger;
      grid_Trigger.TableStyles.Add(GetTriggerTableStyle());

      //button
      m_tblRunOrderButton = m_infRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Button);
      grid_Button.DataSource = m_tblRunOrderButton;
      grid_Button.TableStyles.Add(GetButtonTableStyle());

      //command
      m_tblRunOrderCommand = m_infRunOrder.GetRunOrderTable(RunOrderList.StartMethodType.Command);
      grid_Command.DataSource = m_tblRunOrderCommand;
      grid_Command.TableStyles.Add(GetCommandTableStyle());

      // Initialize column width of all column
      AutoSizeColumnWidth(grid_Trigger, 0);
      // Column 0 is the starter column of each grid. The loop below covers the action columns 1 to
      // ACTION_MAX. With an ACTION_MAX of 3, for example, each grid is sized at columns 0, 1, 2
      // and 3.
      AutoSizeColumnWidth(grid_Button, 0);
      AutoSizeColumnWidth(grid_Command, 0);
      for (int i = 0; i < RunOrderList.ACTION_MAX; i++)
      {
        AutoSizeColumnWidth(grid_Trigger, i + 1);
        AutoSizeColumnWidth(grid_Button, i + 1);
        AutoSizeColumnWidth(grid_Command, i + 1);
      }
    }

    /// <summary>
    /// Get table style of trigger run order list.
    /// </summary>
    /// <returns>trigger table style</returns>
    private DataGridTableStyle GetTriggerTableStyle()
    {
      // The table style holds one starter combo column, followed by ACTION_MAX action combo
      // columns whose ColumnType is TriggerAction.
      DataGridTableStyle tableStyle = new DataGridTableStyle();
      tableStyle.MappingName = "TriggerRunOrderList";
      // Sorting is off because the handlers use the grid's row number directly as an index into
      // DataTable.Rows. Those two indices agree only while the displayed order is not re-sorted.
      tableStyle.AllowSorting = false;
      tableStyle.GridColumnStyles.Add(GetTriggerColumnStyle());
      tableStyle.GridColumnStyles.AddRange(GetActionColumnStyles(DataGridComboBoxColumn.ColumnType.TriggerAction));
      
      return tableStyle;
    }

    /// <summary>
    /// Get table style of button run order list.
    /// </summary>
    /// <returns>button table style</returns>
    private DataGridTableStyle GetButtonTableStyle()
    {
      // Same layout as the trigger style: one button combo column first, then the action columns
      // typed as ButtonAction.
      DataGridTableStyle tableStyle = new DataGridTableStyle();
      tableStyle.MappingName = "ButtonRunOrderList";
      tableStyle.AllowSorting = false;
      tableStyle.GridColumnStyles.Add(GetButtonColumnStyle());
      tableStyle.GridColumnStyles.AddRange(GetActionColumnStyles(DataGridComboBoxColumn.ColumnType.ButtonAction));

      return tableStyle;
    }

    /// <summary>
    /// Get table style of command run order list.
    /// </summary>
    /// <returns>command table style</returns>
    private DataGridTableStyle GetCommandTableStyle()
    {
      // Unlike the other two tables, the first column here is a free-text command column rather
      // than a combo box, followed by CommandAction action columns.
      DataGridTableStyle tableStyle = new DataGridTableStyle();
      tableStyle.MappingName = "CommandRunOrderList";
      tableStyle.AllowSorting = false;
      tableStyle.GridColumnStyles.Add(GetCommandColumnStyle());
      tableStyle.GridColumnStyles.AddRange(GetActionColumnStyles(DataGridComboBoxColumn.ColumnType.CommandAction));

      return tableStyle;
    }

    /// <summary>
    /// Get column style of trigger column. Column style contain combo box in cell.
    /// </summary>
    /// <returns>comobo box column style</returns>
    private DataGridComboBoxColumn GetTriggerColumnStyle()
    {
      // The selection table is fetched again on every call, so a rebuilt style from
      // LoadTriggerList picks up triggers added in the trigger editor. It is also stored in
      // m_tblSelectTrigger.
      m_tblSelectTrigger = m_rolmng.GetTriggerSelectionTable();
      DataView dv = m_tblSelectTrigger.DefaultView;
      dv.Sort = "id";
      // Both the displayed member and the value member are "id", so the cell shows and stores the
      // same value. In GetActionColumnStyles, the last two arguments in these positions receive
      // (int)colType and the column index i + 1.
      DataGridComboBoxColumn triggerCol = new DataGridComboBoxColumn(dv, "id", "id", 0, 0);
      triggerCol.MappingName = RunOrderList.COLNAME_TRIGGER;
      triggerCol.HeaderText = RemoteStringManager.GetString("VeldaLor.ROLDialog.TriggerColumnName");
      triggerCol.NullText = "";

      return triggerCol;
    }

    /// <summary>
    /// Get column style of button column. Column style contain combo box in cell.
    /// </summary>
    /// <returns>comobo box column style</returns>
    private DataGridComboBoxColumn GetButtonColumnStyle()
    {
      // Built like the trigger column, but from the button selection table, and passing 1 where
      // the trigger column passes 0.
      m_tblSelectButton = m_rolmng.GetButtonSelectionTable();
      DataView dv = m_tblSelectButton.DefaultView;
      dv.Sort = "id";
      DataGridComboBoxColumn buttonCol = new DataGridComboBoxColumn(dv, "id", "id", 1, 0);
      buttonCol.MappingName = RunOrderList.COLNAME_BUTTON;
      buttonCol.HeaderText = RemoteStringManager.GetString("VeldaLor.ROLDialog.ButtonColumnName");
      buttonCol.NullText = "";

      return buttonCol;
    }

    /// <summary>
    /// Get column style of command column. Column style contain text box in cell.
    /// </summary>
    /// <returns>text box column style</returns>
    private DataGridTextBoxColumn GetCommandColumnStyle()
    {
      // The command column is a plain text box column, so its cell takes typed text rather than a
      // choice from a list. Edit and Clear read its CurrentRowIndex through the
      // DataGridTextBoxColumnExt type.
      DataGridTextBoxColumn commandCol = new DataGridTextBoxColumnExt(0);
      commandCol.MappingName = RunOrderList.COLNAME_COMMAND;
      commandCol.HeaderText = RemoteStringManager.GetString("VeldaLor.ROLDialog.CommandColumnName");
      commandCol.NullText = "";
      // A sunken border makes the in-place editing box stand out while a command cell is being
      // typed into.
      commandCol.TextBox.BorderStyle = BorderStyle.Fixed3D;

      return commandCol;
    }

    /// <summary>
    /// Get column style of action column. Column style contain combo box in cell.
    /// </summary>
    /// <returns>comobo box column style</returns>
    private DataGridComboBoxColumn[] GetActionColumnStyles(DataGridComboBoxColumn.ColumnType colType)
    {
      // The action selection table is fetched only once per dialog. After that, every action
      // column of all three grids shares the same table and its DefaultView, so anything that
      // changes that view affects every grid.
      if(m_tblSelectAction == null)
      {
        m_tblSelectAction = m_rolmng.GetOCXSelectionTable();
      }

      DataView dv = m_tblSelectAction.DefaultView;

      DataGridComboBoxColumn[] actionCol = new DataGridComboBoxColumn[RunOrderList.ACTION_MAX];

      for (int i = 0; i < RunOrderList.ACTION_MAX; i++)
      {
        // Action cells show the "disp" field and store the "id" field, so the table keeps ids
        // while the user sees display text.
        actionCol[i] = new DataGridComboBoxColumn(dv, "disp", "id", (int)colType, i + 1);
        // Mapping names are 0-based but headers are 1-based, and each style sits one grid column
        // to the right. For example, i = 0 maps to COLNAME_ACTION + "0", has the header "1" and is
        // grid column 1.
        actionCol[i].MappingName = RunOrderList.COLNAME_ACTION + i.ToString();
        actionCol[i].HeaderText = (i + 1).ToString();
        actionCol[i].NullText = "";
      }

      return actionCol;
    }

    /// <summary>
    /// Event Handler : Occur when tab page of TabControl is changed
    /// </summary>
    /// <param name="sender">event from</param>
    /// <param name="e">event arguments</param>
    private void tabctl_Main_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      TabControl tab = (TabControl)sender;
      // The selected page's name and index are kept in base-class properties each time the tab
      // changes.
      this.ActivePageCtrlName = tab.TabPages[tab.SelectedIndex].Name;
      this.ActivePageIndex = tab.SelectedIndex;
    }

		/// <summary>
		/// イベント処理: トリガー Tab フォームの編集ボタンが押下された場合の処理を行います．<para />
		/// 【事前条件】<para />
    /// 　トリガー RunOrder リストのセルにトリガー名の文字列が<para />
    /// 　入力されていることを前提としています．
		/// </summary>
    /// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント時の引数</param>
		private void btn_TrgTabEdit_Click(object sender, System.EventArgs e)
		{
      // The sender is passed on unchanged, because btn_Edit_Click tells the tabs apart by
      // comparing the sender with each tab's Edit button.
      btn_Edit_Click(sender, e);
		}

		/// <summary>
		/// イベント処理: トリガー Tab フォームの挿入ボタンが押下された場合の処理を行います．
		/// </summary>
    /// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント時の引数</param>
		private void btn_TrgTabInsert_Click(object sender, System.EventArgs e)
		{
      // The shared insert handler finds its grid from the sender, so the original button must be
      // forwarded.
      btn_Insert_Click(sender, e);
		}

		/// <summary>
		/// イベント処理: トリガー Tab フォームのクリアボタンが押下された場合の処理を行います．
		/// </summary>
    /// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント時の引数</param>
		private void btn_TrgTabClear_Click(object sender, System.EventArgs e)
		{
      // The shared clear handler also relies on the sender to choose the grid and the kind of
      // column style.
      btn_Clear_Click(sender, e);
		}

    /// <summary>
    /// Event Handler : Occur when new trigger create button is clicked
    /// </summary>
    /// <param name="sender">event from</param>
    /// <param name="e">event arguments</param>
    private void btn_TrgTabNew_Click(object sender, System.EventArgs e)
    {
      // An empty name opens the trigger editor for a new trigger. The trigger list is reloaded
      // afterwards so that the trigger column's choices include anything the editor created.
      ShowTriggerEditDialog("");
      LoadTriggerList();
    }

    /// <summary>
    /// Show trigger edit dialog
    /// </summary>
    /// <param name="name">trigger name</param>
    private void ShowTriggerEditDialog(string name)
    {
      // This dialog is TopMost and would cover the trigger editor, so it is hidden, disabled and
      // taken off TopMost until the call returns.
      SetFormStateWhileShowTriggerDialog();

      // call ShowTriggerEditDialog method
      APSTFunctionsCaller caller = new APSTFunctionsCaller(this);
      caller.ShowTriggerEditDialog(name);

      // Visibility, input and TopMost are restored as soon as the trigger editor call returns.
      SetFormStateWhileNotShowTriggerDialog();
    }

    /// <summary>
    /// Load tigger list data and rebuild trigger table style.
    /// </summary>
    private void LoadTriggerList()
    {
      // The trigger style is rebuilt rather than refreshed, because a combo column keeps the
      // selection view it was built with. Clearing first avoids two styles with the same mapping
      // name.
      m_rolmng.LoadTriggerList();

      grid_Trigger.TableStyles.Clear();
      grid_Trigger.TableStyles.Add(GetTriggerTableStyle());

      // The loop bound includes column 0, so all ACTION_MAX + 1 columns of the trigger grid are
      // resized.
      for (int i = 0; i < RunOrderList.ACTION_MAX + 1; i++)
      {
        AutoSizeColumnWidth(grid_Trigger, i);
      }
    }

    /// <summary>
    /// form state while show trigger edit dialog
    /// </summary>
    private void SetFormStateWhileShowTriggerDialog()
    {
      this.Visible = false;
      this.Enabled = false;
      TopMost = false;
    }

    /// <summary>
    /// form state while not show trigger edit dialog
    /// </summary>
    private void SetFormStateWhileNotShowTriggerDialog()
    {
      this.Enabled = true;
      this.Visible = true;
      TopMost = true;
    }

		/// <summary>
		/// イベント処理: ボタン Tab フォームの「編集」ボタン押下時の処理
		/// </summary>
    /// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント時の引数</param>
		private void btn_BtnTabEdit_Click(object sender, System.EventArgs e)
		{
      btn_Edit_Click(sender, e);
    }

    /// <summary>
    /// イベント処理: ボタン Tab フォームの挿入ボタンが押下された場合の処理を行います．
		/// </summary>
    /// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント時の引数</param>
		private void btn_BtnTabInsert_Click(object sender, System.EventArgs e)
    {
      btn_Insert_Click(sender, e);
    }

		/// <summary>
		/// イベント処理: ボタン Tab フォームの「Clear」ボタン押下時の処理<para />
		/// 【概要】<para />
		/// ボタン runnning order list の指定セルをクリアします．
		/// </summary>
    /// <param name="sender">イベント発生元</param>
		/// <param name="e">イベント時の引数</param>
		private void btn_BtnTabClear_Click(object sender, System.EventArgs e)
    {
      btn_Clear_Click(sender, e);
    }

    /// <summary>
    /// イベント処理 : ボタン タブ の "New" ボタン押下時の処理<para />
    /// 【処理概要】 : ダイアログを閉じて新規ボタンを作成する
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベント時の引数</param>
    private void btn_BtnTabNew_Click(object sender, System.EventArgs e)
    {
      // An empty name asks the base class to close for creating a new button rather than for
      // editing an existing one.
      CloseDialogForCreateNewBtn("");
    }

    /// <summary>
    /// The base method runs first, then the list being edited is pushed onto the manager, so that
    /// the edits outlive this dialog instance.
    /// </summary>
    protected override void CloseDialogForCreateNewBtn(string btnName)
    {
      base.CloseDialogForCreateNewBtn (btnName);

      // 編集中の RunOrderListをスタックする
      m_rolmng.PushCurrentRunOrderList(m_infRunOrder);
    }

    /// <summary>
    /// イベント処理: コマンド Tab フォームの「編集」ボタン押下時の処理
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベント時の引数</param>
    private void btn_CmdTabEdit_Click(object sender, System.EventArgs e)
    {
      btn_Edit_Click(sender, e);
    }

    /// <summary>
    /// イベント処理: コマンド Tab フォームの挿入ボタンが押下された場合の処理を行います．
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベント時の引数</param>
    private void btn_CmdTabInsert_Click(object sender, System.EventArgs e)
    {
      btn_Insert_Click(sender, e);
    }

    /// <summary>
    /// イベント処理: コマンド Tab フォームの「Clear」ボタン押下時の処理<para />
    /// 【概要】<para />
    /// コマンド runnning order list の指定セルをクリアします．
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベント時の引数</param>
    private void btn_CmdTabClear_Click(object sender, System.EventArgs e)
    {
      btn_Clear_Click(sender, e);
    }

    /// <summary>
    /// Event Handler : Occur when edit button is clicked
    /// </summary>
    /// <param name="sender">event from</param>
    /// <param name="e">event arguments</param>
    private void btn_Edit_Click(object sender, System.EventArgs e)
    {
      // GetDataGrid maps each of the nine tab buttons to its own grid and returns null for any
      // other sender.
      DataGrid grid = GetDataGrid(sender);
      if (grid.Equals(null))
      {
        return;
      }

      int column, row;
      DataGridTextBoxColumn cell;
      DataRowCollection rows;
      int currentRow;
      string triggerName, btnName;

      // get location of selected cell
      DataGridCell dgc = grid.CurrentCell;
      // The column and row come from the grid's current cell, so the action applies to whatever
      // cell has the focus, even if the user has just moved to another one.
      column = dgc.ColumnNumber;
      row = grid.CurrentCell.RowNumber;

      cell = grid.TableStyles[0].GridColumnStyles[column] as DataGridTextBoxColumn;
      rows = (grid.DataSource as DataTable).Rows;
      currentRow = 0;
      // Trigger and button grids use combo columns in every position. The command grid has a text
      // column at 0 and combo columns after it, so the row index is read through the matching
      // type.
      if(sender.Equals(btn_TrgTabEdit) || sender.Equals(btn_BtnTabEdit))
      {
        currentRow = (cell as DataGridComboBoxColumn).CurrentRowIndex;
      }
      else if(sender.Equals(btn_CmdTabEdit))
      {
        if(column == 0)
        {
          currentRow = (cell as DataGridTextBoxColumnExt).CurrentRowIndex;
        }
        else
        {
          currentRow = (cell as DataGridComboBoxColumn).CurrentRowIndex;
        }
      }
      else
      {
        return;
      }

      // A row index equal to the view's row count is the empty new-record row at the bottom of the
      // grid. For example, with 3 data rows, index 3 is that row, and there is nothing in it to
      // edit.
      if (currentRow == (grid.DataSource as DataTable).DefaultView.Count)
      {
        return;
      }

      // Column 0 opens the editor for the named starter: the trigger editor for triggers, or
      // closing to the button editor for buttons. Command names are edited in place, so nothing
      // happens for them. Any action column instead starts combo editing on the selected cell.
      if (column == 0)
      {
        if(sender.Equals(btn_TrgTabEdit))
        {
          // trigger
          triggerName = grid[row, column] as string;
          // The trigger's name is passed to the editor, and the trigger choices are reloaded
          // afterwards in case the editor renamed or added triggers.
          ShowTriggerEditDialog(triggerName);
          LoadTriggerList();
          return;
        }
        else if (sender.Equals(btn_BtnTabEdit))
        {
          // button
          btnName = grid[row, column] as string;
          // CloseDialogForCreateNewBtn also pushes the current list onto the manager, so the run
          // order survives while the button is edited.
          CloseDialogForCreateNewBtn(btnName);
          return;
        }
        else if(sender.Equals(btn_CmdTabEdit))
        {
          // command
          return;
        }
      }
      else
      {
        // カレントセルを指定し、ドロップダウンリストを表示
        grid.CurrentCell = new DataGridCell(row, column);
        // The grid needs focus before Edit is called, or the combo editor is not shown on the
        // selected cell.
        grid.Focus();

        (cell as DataGridComboBoxColumn).Edit();
      }
    }

    /// <summary>
    /// イベント処理: 挿入ボタンが押下された場合の処理を行います．<para />
    /// 【詳細】<para />
    /// 選択中セルに対して空白を挿入し，<para />
    /// 選択中セル以降の列の値を１つ右へシフトします．<para />
    /// 0 番目の列が選択されている場合，または<para />
    /// 最後の列に値が入っている場合は何もしません．
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベント時の引数</param>
    private void btn_Insert_Click(object sender, System.EventArgs e)
    {
      DataGrid grid = GetDataGrid(sender);
      if (grid.Equals(null))
      {
        return;
      }

      int column, row;
      DataGridComboBoxColumn cell;
      DataRowCollection rows;
      DataRow currentRow;
      int column2;

      // get location of selected cell
      DataGridCell dgc = grid.CurrentCell;
      // As in Edit, the target is the grid's current cell.
      column = dgc.ColumnNumber;
      row = grid.CurrentCell.RowNumber;

      // the case of zeroth column : ignore
      if (column == 0)
      {
        // Column 0 holds the starter name, which is not part of the action sequence, so nothing is
        // inserted there.
        return;
      }

      // check whether the specified cell is new
      cell = grid.TableStyles[0].GridColumnStyles[column] as DataGridComboBoxColumn;
      rows = (grid.DataSource as DataTable).Rows;
      // A row index equal to Rows.Count is the new-record row, which has no DataRow to shift.
      if (cell.CurrentRowIndex != rows.Count)
      {
        // the last cell must be empty
        currentRow = rows[row];
        // If the last action column already holds a value, shifting right would push it out of the
        // row, so the insert is refused.
        if (currentRow[currentRow.ItemArray.Length - 1] != DBNull.Value)
        {
          return;
        }

        // Values move one step right, working backwards from the second-to-last column down to the
        // selected one. For example, [T, a, b, c, empty] with column 1 becomes [T, a, a, b, c],
        // and then column 1 is emptied.
        for (column2 = currentRow.ItemArray.Length - 2; column2 >= column; column2--)
        {
          if (currentRow[column2 + 1] != currentRow[column2])
          {
            currentRow[column2 + 1] = currentRow[column2];
            // Only columns whose value was written are resized.
            AutoSizeColumnWidth(grid, column2 + 1);
          }
        }
        // The freed cell is set to DBNull rather than an empty string, so that the later "last
        // column empty" check and the grid's NullText display treat it as empty.
        currentRow[column] = DBNull.Value;

        // カレントセルを指定し、ドロップダウンリストを表示
        grid.CurrentCell = new DataGridCell(row, column);
        grid.Focus();

        cell.Select(sender);
      }
    }

    /// <summary>
    /// Event Handler : Occur when clear button is clicked
    /// </summary>
    /// <param name="sender">event from</param>
    /// <param name="e">event arguments</param>
    private void btn_Clear_Click(object sender, System.EventArgs e)
    {
      // GetDataGrid chooses the grid from the sender, the same way as in Edit and Insert.
      DataGrid grid = GetDataGrid(sender);
      if (grid.Equals(null))
      {
        return;
      }

      int column, row;
      DataGridTextBoxColumn cell;
      DataRowCollection rows;
      int currentRow;

      // get location of selected cell
      DataGridCell dgc = grid.CurrentCell;
      column = dgc.ColumnNumber;
      row = grid.CurrentCell.RowNumber;

      // check whether the specified cell is new
      cell = grid.TableStyles[0].GridColumnStyles[column] as DataGridTextBoxColumn;
      rows = (grid.DataSource as DataTable).Rows;
      currentRow = 0;
      // The row index is read through the column style's type: combo columns for trigger and
      // button, and a text column at 0 for the command grid.
      if (sender.Equals(btn_TrgTabClear) || sender.Equals(btn_BtnTabClear))
      {
        currentRow = (cell as DataGridComboBoxColumn).CurrentRowIndex;
      }
      else if (sender.Equals(btn_CmdTabClear))
      {
        if (column == 0)
        {
          currentRow = (cell as DataGridTextBoxColumnExt).CurrentRowIndex;
        }
        else
        {
          currentRow = (cell as DataGridComboBoxColumn).CurrentRowIndex;
        }
      }
      else
      {
        return;
      }

      // The new-record row has no data, so there is nothing to clear.
      if (currentRow == (grid.DataSource as DataTable).DefaultView.Count)
      {
        return;
      }

      // Clearing column 0 removes the whole run order entry. Clearing any other column empties
      // just that action cell.
      if (column == 0)
      {
        // クリア対象行の現在の値を保持します
        object[] items = rows[row].ItemArray;

        // 行を削除します
        rows[row].Delete();

        // 削除した行に何らか値が入ってた列の列幅を調整します
        for (int i = 1; i < RunOrderList.ACTION_MAX + 1; i++)
        {
          // DBNull.ToString returns an empty string, so only columns that held a value are
          // resized. Values were copied before Delete because a deleted row's current values
          // cannot be read.
          if (items[i].ToString() != string.Empty)
          {
            AutoSizeColumnWidth(grid, i);
          }
        }
      }
      else
      {
        // カレントセルを指定します
        grid.CurrentCell = new DataGridCell(row, column);
        // The cell must be current and focused before the combo column's Delete acts on it.
        grid.Focus();

        // 選択中のセルを削除します
        (cell as DataGridComboBoxColumn).Delete();

        // 編集した列以降の列幅を調整します
        for (int i = column + 1; i < RunOrderList.ACTION_MAX + 1; i++)
        {
          // Columns to the right of the cleared cell are resized if they still hold text. Empty
          // columns are left as they are.
          if (grid[row, i].ToString() != string.Empty)
          {
            AutoSizeColumnWidth(grid, i);
          }
        }

        // 明示的にフォーカスを移し、フォーカスアウトにより編集機能を OFF にさせます.
        (sender as Button).Focus();
      }
    }

    /// <summary>
    /// Get datagrid which clear or edit button cliecked
    /// </summary>
    /// <param name="sender">event from</param>
    /// <returns>datagrid which button clicked</returns>
    private DataGrid GetDataGrid(object sender)
    {
      DataGrid grid = null;

      // The check compares exact types, so a subclass of Button is not matched and gets null. Any
      // button other than the nine tab buttons also gets null.
      if (sender.GetType() == typeof(Button))
      {
        Button btnSender = sender as Button;

        if (btnSender.Equals(btn_TrgTabEdit)
          || btnSender.Equals(btn_TrgTabInsert)
          || btnSender.Equals(btn_TrgTabClear))
        {
          grid = grid_Trigger;
        }
        else if (btnSender.Equals(btn_BtnTabEdit)
          || btnSender.Equals(btn_BtnTabInsert)
          || btnSender.Equals(btn_BtnTabClear))
        {
          grid = grid_Button;
        }
        else if (btnSender.Equals(btn_CmdTabEdit)
          || btnSender.Equals(btn_CmdTabInsert)
          || btnSender.Equals(btn_CmdTabClear))
        {
          grid = grid_Command;
        }
      }

      return grid;
    }

    /// <summary>
    /// Adjust column width / Cell width base on header text width or cell text column width
    /// </summary>
    /// <param name="grid">datagrid to adjust</param>
    /// <param name="column">column index to adjust</param>
    private void AutoSizeColumnWidth(DataGrid grid, int column)
    {
      // Initialize tmporary objects
      Graphics g                   = Graphics.FromHwnd(grid.Handle);
      // Text is measured with GenericTypographic, which leaves out the extra padding of the
      // default format, so the measured widths are tight and the fixed margin added below makes up
      // the slack.
      StringFormat stringFormat    = new StringFormat(StringFormat.GenericTypographic);
      DataTable table              = (DataTable)grid.DataSource;
      // The count comes from the DefaultView, so only rows the grid shows are measured, and
      // deleted rows are skipped.
      int rows                     = table.DefaultView.Count;
      String strText               = String.Empty;
      float maxTextWidth           = 0;

      // Adjust colum with, till the values become equal to text width
      for (int i = 0; i < rows; i++)
      {
        // The grid indexer returns the shown value for each row. Its string form is measured with
        // the grid's font, and the text may wrap at the grid's width.
        strText = grid[i, column].ToString();
        SizeF ssize = g.MeasureString(strText, grid.Font, grid.Width, stringFormat);
        maxTextWidth = Math.Max(ssize.Width, maxTextWidth);
      }

      // Consider header text while adjust column width
      DataGridTableStyle style     = (DataGridTableStyle)grid.TableStyles[table.TableName];
      DataGridColumnStyle column1  = style.GridColumnStyles[column];
      // The header text is measured too, so a column with short or empty cells is still as wide as
      // its header.
      maxTextWidth                 = Math.Max(g.MeasureString(column1.HeaderText, grid.Font, grid.Width, stringFormat).Width, maxTextWidth);
      
      // dispose g 
      g.Dispose();

      // adjust margin and set column width
      column1.Width = Math.Max((int)maxTextWidth + 32, DEFAULT_COLUMN_WIDTH);
    }

    /// <summary>
    /// ダイアログが表示されたとき、前回の状態を復元してこのフォームをアクティブにする。<para />
    /// タブ指定があるならば、前回開いていたタブを開く
    /// </summary>
    /// <param name="sender">イベント発生元</param>
    /// <param name="e">イベント時の引数</param>
    private void RunOrderListDlg_Load(object sender, System.EventArgs e)
    {
      // The result of restoring the previous tab is passed to the error manager's success check,
      // and the form is then brought to the front.
      VeldaLorErrMgr.VeldaLorISSuccess(RevertPreviousState());
      Activate();
    }
    #endregion

    #region IVeldaLorDialogInit interface 
    /// <summary>
    /// インターフェース IVeldaLorDialogInit の初期化関数.<para />
    /// すべての表示文字列を取得する
    /// </summary>
    public void InitializeString()
    {
      #region Dialog strings
      // These texts replace the resource strings set in InitializeComponent, so this must run
      // after it. Otherwise the resource text would win.
      this.Text                    = RemoteStringManager.GetString("VeldaLor.ROLDialog.DialogName");
      tabpag_Trigger.Text          = RemoteStringManager.GetString("VeldaLor.ROLDialog.TriggerPageName");
      tabpag_Button.Text           = RemoteStringManager.GetString("VeldaLor.ROLDialog.ButtonPageName");
      tabpag_Command.Text          = RemoteStringManager.GetString("VeldaLor.ROLDialog.CommandPageName");
      lbl_TrgTabComment.Text       = RemoteStringManager.GetString("VeldaLor.ROLDialog.Comment");
      lbl_BtnTabComment.Text       = RemoteStringManager.GetString("VeldaLor.ROLDialog.Comment");
      lbl_CmdTabComment.Text       = RemoteStringManager.GetString("VeldaLor.ROLDialog.Comment");
      lbl_TrgTabMessage.Text       = RemoteStringManager.GetString("VeldaLor.ROLDialog.TriggerPageComment");
      lbl_BtnTabMessage.Text       = RemoteStringManager.GetString("VeldaLor.ROLDialog.ButtonPageComment");
      lbl_CmdTabMessage.Text       = RemoteStringManager.GetString("VeldaLor.ROLDialog.CommandPageComment");
      btn_TrgTabEdit.Text          = RemoteStringManager.GetString("VeldaLor.ROLDialog.EditButtonName");
      btn_BtnTabEdit.Text          = RemoteStringManager.GetString("VeldaLor.ROLDialog.EditButtonName");
      btn_CmdTabEdit.Text          = RemoteStringManager.GetString("VeldaLor.ROLDialog.EditButtonName");
      btn_TrgTabInsert.Text        = RemoteStringManager.GetString("VeldaLor.ROLDialog.InsertButtonName");
      btn_BtnTabInsert.Text        = RemoteStringManager.GetString("VeldaLor.ROLDialog.InsertButtonName");
      btn_CmdTabInsert.Text        = RemoteStringManager.GetString("VeldaLor.ROLDialog.InsertButtonName");
      btn_TrgTabClear.Text         = RemoteStringManager.GetString("VeldaLor.ROLDialog.ClearButtonName");
      btn_BtnTabClear.Text         = RemoteStringManager.GetString("VeldaLor.ROLDialog.ClearButtonName");
      btn_CmdTabClear.Text         = RemoteStringManager.GetString("VeldaLor.ROLDialog.ClearButtonName");
      btn_TrgTabNew.Text           = RemoteStringManager.GetString("VeldaLor.ROLDialog.NewTriggerCreate");
      btn_BtnTabNew.Text           = RemoteStringManager.GetString("VeldaLor.ROLDialog.NewButtonCreate");
      #endregion Dialog strings
    }

    /// <summary>
    /// インターフェース IVeldaLorDialogInit の初期化関数.<para />
    /// フォームの初期化．
    /// </summary>
    public void InitializeControls()
    {
      // Grid setup reads m_infRunOrder, so this must run after the constructor has taken the
      // manager's current list.
      InitiailzeDataGrid();
    }

    /// <summary>
    /// インターフェース IVeldaLorDialogInit の初期化関数.<para />
    /// フォームとデータバインディングをします
    /// </summary>
    public void InitializeDataBindings()
    {
    }
    #endregion

    #region DialogWindow callback 
    protected override void	OnOK()
    {
      // On OK, the edited list becomes the manager's current list. Without this step, changes made
      // in the grids are never handed back.
      m_rolmng.CurrentRunOrderList = m_infRunOrder;
    }

    /// <summary>
    /// ダイアログ(再)表示時に、前回開いていたタブを開く
    /// </summary>
    /// <returns>処理結果</returns>
    protected override int RevertPreviousState()
    {
      // An empty value means no tab was stored, and the default selection is kept. A value that is
      // not numeric makes int.Parse throw.
      string page_index = paramter_table.GetString(CommonIF.ICBProxyStub.DialogCurrentPageIndex);

      if (page_index != "")
      {
        // The error result is returned when TabCount is less than the stored index. Otherwise that
        // index is selected.
        if (tabctl_Main.TabCount < int.Parse(page_index))
        {
          return Util.VeldaLorErrMgr.VeldaLorNG;
        }
        tabctl_Main.SelectedIndex = int.Parse(page_index);
      }

      return Util.VeldaLorErrMgr.VeldaLorOK;
    }
    #endregion
	}
}
