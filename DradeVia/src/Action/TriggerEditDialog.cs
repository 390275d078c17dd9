/*
 * Edits one trigger through a scratch row that the wrapper m_db owns. Call TriggerID or AddNew
 * before the dialog is shown, because every handler returns early while m_db.Row is null. The node
 * combo, the logical-expression combo and the two TriggerEditor controls write their changes into
 * that row. ResumeBinding copies the row back into the controls. m_bInitialize is raised while one
 * handler rewrites controls, so the other SelectedValueChanged handlers ignore the echoes. OK runs
 * IsCollect and then copies the row into the project table between PackStart and PackEnd.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using APSTLw;
using APSTEnv;
using ObsaTia;
using ObsaTia.Class;
using ObsaTia.Data;
using ObsaTia.Controls;
using DradeVia.Station;

namespace DradeVia.Action
{
	/// <summary>
	/// Dialog that edits one trigger row held in a private scratch table; the project Trigger table
	/// is only written when OK passes IsCollect, so Cancel leaves the project untouched.
	/// </summary>
	public class TriggerEditDialog : System.Windows.Forms.Form
	{
		#region 宣言・定数
		/// <summary>
		/// Besides naming the dialog, this value is the key prefix for every GetLocalString lookup,
		/// so renaming it changes every such key.
		/// </summary>
		public const string UndoMarkString = "DradeVia.Action.TriggerEditDialog";

		Lw lw = new Lw("TriggerEditDialog");

		/// <summary>
		/// True when the ID given to TriggerID has no project row, or after AddNew. IsCollect reads
		/// it to decide whether the duplicate-name query must exclude this trigger's own ID.
		/// </summary>
		private bool m_bNew;
		/// <summary>
		/// Scratch table that holds the one row being edited. It receives the Trigger table's
		/// column layout in InitializeControls and is cleared before each load, so it never holds
		/// more than the current trigger.
		/// </summary>
		private System.Data.DataTable m_dtTrigger = new DataTableEX("Trigger_Tmp");
		/// <summary>
		/// Every read and write of the edited values goes through this wrapper. Its Row stays null
		/// until TriggerID or AddNew has run, and the handlers test exactly that.
		/// </summary>
		private ObsaTia.Class.TriggerWrapper m_db = new ObsaTia.Class.TriggerWrapper();
		/// <summary>
		/// Reentrancy guard. It is true while a handler or the TriggerID setter rewrites controls,
		/// so the SelectedValueChanged handlers return early instead of acting on their own echoes.
		/// </summary>
		private bool m_bInitialize;
		/// <summary>
		/// Data source of cbLogicalExpression. It has a byte ID column and a display Name column,
		/// and is filled once in InitializeControls.
		/// </summary>
		private DataTable m_dtExp = new DataTableEX("LogicalExression");
		private System.Windows.Forms.Label lblTriggerName;
		private ObsaTia.Controls.ProhibitionTextBox txtTriggerName;
		private System.Windows.Forms.Label lblNode;
		private System.Windows.Forms.ComboBox cbNode;
		private System.Windows.Forms.Button btnAddNode;
		private System.Windows.Forms.Label lblTrigger;
		private System.Windows.Forms.Label lblCondition1;
		private System.Windows.Forms.ComboBox cbLogicalExpression;
		private System.Windows.Forms.Label lblCondition2;
		private System.Windows.Forms.TabControl tcCondition;
		private System.Windows.Forms.TabPage tpCondition1;
		private System.Windows.Forms.TabPage tpCondition2;
		private System.Windows.Forms.Button btnDetail;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Rebuilt by T_UsedIDTable.CreateTmpTable before every m_db.AddNew call, so each new
		/// scratch row is built against current ID usage.
		/// </summary>
		private DataTable m_dtUsedIDTable = new DataTableEX("UsedIDTable_Tmp");
		private System.Windows.Forms.Button btnFindNode;
		/// <summary>
		/// Lets OnPaint bind the controls from the row only on the first paint; later paints only
		/// check the tab count.
		/// </summary>
		private bool m_bFirstPainted = false;
		private DradeVia.Action.Controls.TriggerEditor ucTriggerEditor1;
		/// <summary>
		/// View over the project NodeProperty table that feeds cbNode. It is sorted by ID, and
		/// SetRowFilter can narrow it.
		/// </summary>
		private System.Data.DataView dvNode;
		private DradeVia.Action.Controls.TriggerEditor ucTriggerEditor2;
		#endregion

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Order matters: controls must exist before InitializeString sets their text and before
		/// InitializeControls binds them to project tables. When TableManager is not initialized,
		/// the combos are left without data sources.
		/// </summary>
		public TriggerEditDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			InitializeString();
			InitializeControls();
		}

		/// <summary>
		/// 使用されているリソースに後始末をします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed cleanup runs only for an explicit Dispose. Exceptions from the page and view
			// cleanup are swallowed, so the container and the base class are still disposed.
			if( disposing )
			{
				try
				{
					if (tpCondition2 != null && tcCondition != null && tcCondition.Controls != null)
					{
						if (!tcCondition.Controls.Contains(tpCondition2))
						{
							//デザイナーによって Tab から外されていると InitializeComponent で
							//使われるが、Form の Controls には残っているので手動で廃棄
							tpCondition2.Dispose();
						}
					}
					if (dvNode != null && this.dvNode.Table != null) //Bug-000898 dvNode との紐付けを外してから消さないとメモリリークの原因になる
					{
						this.dvNode.Table = null;
						this.dvNode.Dispose();
					}
				}
				catch (System.Exception)
				{
				}
				// components is only non-null if the designer added components to it; none are
				// added in InitializeComponent here.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TriggerEditDialog));
            this.lblTriggerName = new System.Windows.Forms.Label();
            this.txtTriggerName = new ObsaTia.Controls.ProhibitionTextBox();
            this.lblNode = new System.Windows.Forms.Label();
            this.cbNode = new System.Windows.Forms.ComboBox();
            this.dvNode = new System.Data.DataView();
            this.btnAddNode = new System.Windows.Forms.Button();
            this.btnFindNode = new System.Windows.Forms.Button();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.lblCondition1 = new System.Windows.Forms.Label();
            this.cbLogicalExpression = new System.Windows.Forms.ComboBox();
            this.lblCondition2 = new System.Windows.Forms.Label();
            this.tcCondition = new System.Windows.Forms.TabControl();
            this.tpCondition1 = new System.Windows.Forms.TabPage();
            this.ucTriggerEditor1 = new DradeVia.Action.Controls.TriggerEditor();
            this.tpCondition2 = new System.Windows.Forms.TabPage();
            this.ucTriggerEditor2 = new DradeVia.Action.Controls.TriggerEditor();
            this.btnDetail = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dvNode)).BeginInit();
            this.tcCondition.SuspendLayout();
            this.tpCondition1.SuspendLayout();
            this.tpCondition2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTriggerName
            // 
            this.lblTriggerName.AccessibleDescription = resources.GetString("lblTriggerName.AccessibleDescription");
            this.lblTriggerName.AccessibleName = resources.GetString("lblTriggerName.AccessibleName");
            this.lblTriggerName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTriggerName.Anchor")));
            this.lblTriggerName.AutoSize = ((bool)(resources.GetObject("lblTriggerName.AutoSize")));
            this.lblTriggerName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTriggerName.Dock")));
            this.lblTriggerName.Enabled = ((bool)(resources.GetObject("lblTriggerName.Enabled")));
            this.lblTriggerName.Font = ((System.Drawing.Font)(resources.GetObject("lblTriggerName.Font")));
            this.lblTriggerName.Image = ((System.Drawing.Image)(resources.GetObject("lblTriggerName.Image")));
            this.lblTriggerName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTriggerName.ImageAlign")));
            this.lblTriggerName.ImageIndex = ((int)(resources.GetObject("lblTriggerName.ImageIndex")));
            this.lblTriggerName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTriggerName.ImeMode")));
            this.lblTriggerName.Location = ((System.Drawing.Point)(resources.GetObject("lblTriggerName.Location")));
            this.lblTriggerName.Name = "lblTriggerName";
            this.lblTriggerName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTriggerName.RightToLeft")));
            this.lblTriggerName.Size = ((System.Drawing.Size)(resources.GetObject("lblTriggerName.Size")));
            this.lblTriggerName.TabIndex = ((int)(resources.GetObject("lblTriggerName.TabIndex")));
            this.lblTriggerName.Text = resources.GetString("lblTriggerName.Text");
            this.lblTriggerName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTriggerName.TextAlign")));
            this.lblTriggerName.Visible = ((bool)(resources.GetObject("lblTriggerName.Visible")));
            // 
            // txtTriggerName
            // 
            this.txtTriggerName.AccessibleDescription = resources.GetString("txtTriggerName.AccessibleDescription");
            this.txtTriggerName.AccessibleName = resources.GetString("txtTriggerName.AccessibleName");
            this.txtTriggerName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtTriggerName.Anchor")));
            this.txtTriggerName.AutoSize = ((bool)(resources.GetObject("txtTriggerName.AutoSize")));
            this.txtTriggerName.BackColor = System.Drawing.SystemColors.Window;
            this.txtTriggerName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtTriggerName.BackgroundImage")));
            this.txtTriggerName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtTriggerName.Dock")));
            this.txtTriggerName.Enabled = ((bool)(resources.GetObject("txtTriggerName.Enabled")));
            this.txtTriggerName.Font = ((System.Drawing.Font)(resources.GetObject("txtTriggerName.Font")));
            this.txtTriggerName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtTriggerName.ImeMode")));
            this.txtTriggerName.Location = ((System.Drawing.Point)(resources.GetObject("txtTriggerName.Location")));
            this.txtTriggerName.MaxLength = ((int)(resources.GetObject("txtTriggerName.MaxLength")));
            this.txtTriggerName.Multiline = ((bool)(resources.GetObject("txtTriggerName.Multiline")));
            this.txtTriggerName.Name = "txtTriggerName";
            this.txtTriggerName.PasswordChar = ((char)(resources.GetObject("txtTriggerName.PasswordChar")));
            this.txtTriggerName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtTriggerName.RightToLeft")));
            this.txtTriggerName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtTriggerName.ScrollBars")));
            this.txtTriggerName.Size = ((System.Drawing.Size)(resources.GetObject("txtTriggerName.Size")));
            this.txtTriggerName.TabIndex = ((int)(resources.GetObject("txtTriggerName.TabIndex")));
            this.txtTriggerName.Text = resources.GetString("txtTriggerName.Text");
            this.txtTriggerName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtTriggerName.TextAlign")));
            this.txtTriggerName.Visible = ((bool)(resources.GetObject("txtTriggerName.Visible")));
            this.txtTriggerName.WordWrap = ((bool)(resources.GetObject("txtTriggerName.WordWrap")));
            this.txtTriggerName.Validating += new System.ComponentModel.CancelEventHandler(this.txtTriggerName_Validating);
            this.txtTriggerName.TextChanged += new System.EventHandler(this.txtTriggerName_TextChanged);
            // 
            // lblNode
            // 
            this.lblNode.AccessibleDescription = resources.GetString("lblNode.AccessibleDescription");
            this.lblNode.AccessibleName = resources.GetString("lblNode.AccessibleName");
            this.lblNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNode.Anchor")));
            this.lblNode.AutoSize = ((bool)(resources.GetObject("lblNode.AutoSize")));
            this.lblNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNode.Dock")));
            this.lblNode.Enabled = ((bool)(resources.GetObject("lblNode.Enabled")));
            this.lblNode.Font = ((System.Drawing.Font)(resources.GetObject("lblNode.Font")));
            this.lblNode.Image = ((System.Drawing.Image)(resources.GetObject("lblNode.Image")));
            this.lblNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNode.ImageAlign")));
            this.lblNode.ImageIndex = ((int)(resources.GetObject("lblNode.ImageIndex")));
            this.lblNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNode.ImeMode")));
            this.lblNode.Location = ((System.Drawing.Point)(resources.GetObject("lblNode.Location")));
            this.lblNode.Name = "lblNode";
            this.lblNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNode.RightToLeft")));
            this.lblNode.Size = ((System.Drawing.Size)(resources.GetObject("lblNode.Size")));
            this.lblNode.TabIndex = ((int)(resources.GetObject("lblNode.TabIndex")));
            this.lblNode.Text = resources.GetString("lblNode.Text");
            this.lblNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNode.TextAlign")));
            this.lblNode.Visible = ((bool)(resources.GetObject("lblNode.Visible")));
            // 
            // cbNode
            // 
            this.cbNode.AccessibleDescription = resources.GetString("cbNode.AccessibleDescription");
            this.cbNode.AccessibleName = resources.GetString("cbNode.AccessibleName");
            this.cbNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbNode.Anchor")));
            this.cbNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbNode.BackgroundImage")));
            this.cbNode.DataSource = this.dvNode;
            this.cbNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbNode.Dock")));
            this.cbNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNode.Enabled = ((bool)(resources.GetObject("cbNode.Enabled")));
            this.cbNode.Font = ((System.Drawing.Font)(resources.GetObject("cbNode.Font")));
            this.cbNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbNode.ImeMode")));
            this.cbNode.IntegralHeight = ((bool)(resources.GetObject("cbNode.IntegralHeight")));
            this.cbNode.ItemHeight = ((int)(resources.GetObject("cbNode.ItemHeight")));
            this.cbNode.Location = ((System.Drawing.Point)(resources.GetObject("cbNode.Location")));
            this.cbNode.MaxDropDownItems = ((int)(resources.GetObject("cbNode.MaxDropDownItems")));
            this.cbNode.MaxLength = ((int)(resources.GetObject("cbNode.MaxLength")));
            this.cbNode.Name = "cbNode";
            this.cbNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbNode.RightToLeft")));
            this.cbNode.Size = ((System.Drawing.Size)(resources.GetObject("cbNode.Size")));
            this.cbNode.TabIndex = ((int)(resources.GetObject("cbNode.TabIndex")));
            this.cbNode.Text = resources.GetString("cbNode.Text");
            this.cbNode.Visible = ((bool)(resources.GetObject("cbNode.Visible")));
            this.cbNode.SelectedValueChanged += new System.EventHandler(this.cbNode_SelectedValueChanged);
            // 
            // btnAddNode
            // 
            this.btnAddNode.AccessibleDescription = resources.GetString("btnAddNode.AccessibleDescription");
            this.btnAddNode.AccessibleName = resources.GetString("btnAddNode.AccessibleName");
            this.btnAddNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAddNode.Anchor")));
            this.btnAddNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddNode.BackgroundImage")));
            this.btnAddNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAddNode.Dock")));
            this.btnAddNode.Enabled = ((bool)(resources.GetObject("btnAddNode.Enabled")));
            this.btnAddNode.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAddNode.FlatStyle")));
            this.btnAddNode.Font = ((System.Drawing.Font)(resources.GetObject("btnAddNode.Font")));
            this.btnAddNode.Image = ((System.Drawing.Image)(resources.GetObject("btnAddNode.Image")));
            this.btnAddNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddNode.ImageAlign")));
            this.btnAddNode.ImageIndex = ((int)(resources.GetObject("btnAddNode.ImageIndex")));
            this.btnAddNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAddNode.ImeMode")));
            this.btnAddNode.Location = ((System.Drawing.Point)(resources.GetObject("btnAddNode.Location")));
            this.btnAddNode.Name = "btnAddNode";
            this.btnAddNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAddNode.RightToLeft")));
            this.btnAddNode.Size = ((System.Drawing.Size)(resources.GetObject("btnAddNode.Size")));
            this.btnAddNode.TabIndex = ((int)(resources.GetObject("btnAddNode.TabIndex")));
            this.btnAddNode.Text = resources.GetString("btnAddNode.Text");
            this.btnAddNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddNode.TextAlign")));
            this.btnAddNode.Visible = ((bool)(resources.GetObject("btnAddNode.Visible")));
            this.btnAddNode.Click += new System.EventHandler(this.btnAddNode_Click);
            // 
            // btnFindNode
            // 
            this.btnFindNode.AccessibleDescription = resources.GetString("btnFindNode.AccessibleDescription");
            this.btnFindNode.AccessibleName = resources.GetString("btnFindNode.AccessibleName");
            this.btnFindNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFindNode.Anchor")));
            this.btnFindNode.BackColor = System.Drawing.SystemColors.Control;
            this.btnFindNode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFindNode.BackgroundImage")));
            this.btnFindNode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFindNode.Dock")));
            this.btnFindNode.Enabled = ((bool)(resources.GetObject("btnFindNode.Enabled")));
            this.btnFindNode.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnFindNode.FlatStyle")));
            this.btnFindNode.Font = ((System.Drawing.Font)(resources.GetObject("btnFindNode.Font")));
            this.btnFindNode.Image = ((System.Drawing.Image)(resources.GetObject("btnFindNode.Image")));
            this.btnFindNode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnFindNode.ImageAlign")));
            this.btnFindNode.ImageIndex = ((int)(resources.GetObject("btnFindNode.ImageIndex")));
            this.btnFindNode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFindNode.ImeMode")));
            this.btnFindNode.Location = ((System.Drawing.Point)(resources.GetObject("btnFindNode.Location")));
            this.btnFindNode.Name = "btnFindNode";
            this.btnFindNode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnFindNode.RightToLeft")));
            this.btnFindNode.Size = ((System.Drawing.Size)(resources.GetObject("btnFindNode.Size")));
            this.btnFindNode.TabIndex = ((int)(resources.GetObject("btnFindNode.TabIndex")));
            this.btnFindNode.Text = resources.GetString("btnFindNode.Text");
            this.btnFindNode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnFindNode.TextAlign")));
            this.btnFindNode.Visible = ((bool)(resources.GetObject("btnFindNode.Visible")));
            this.btnFindNode.Click += new System.EventHandler(this.btnFindNode_Click);
            // 
            // lblTrigger
            // 
            this.lblTrigger.AccessibleDescription = resources.GetString("lblTrigger.AccessibleDescription");
            this.lblTrigger.AccessibleName = resources.GetString("lblTrigger.AccessibleName");
            this.lblTrigger.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrigger.Anchor")));
            this.lblTrigger.AutoSize = ((bool)(resources.GetObject("lblTrigger.AutoSize")));
            this.lblTrigger.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(216)), ((System.Byte)(228)), ((System.Byte)(248)));
            this.lblTrigger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTrigger.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrigger.Dock")));
            this.lblTrigger.Enabled = ((bool)(resources.GetObject("lblTrigger.Enabled")));
            this.lblTrigger.Font = ((System.Drawing.Font)(resources.GetObject("lblTrigger.Font")));
            this.lblTrigger.Image = ((System.Drawing.Image)(resources.GetObject("lblTrigger.Image")));
            this.lblTrigger.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrigger.ImageAlign")));
            this.lblTrigger.ImageIndex = ((int)(resources.GetObject("lblTrigger.ImageIndex")));
            this.lblTrigger.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrigger.ImeMode")));
            this.lblTrigger.Location = ((System.Drawing.Point)(resources.GetObject("lblTrigger.Location")));
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrigger.RightToLeft")));
            this.lblTrigger.Size = ((System.Drawing.Size)(resources.GetObject("lblTrigger.Size")));
            this.lblTrigger.TabIndex = ((int)(resources.GetObject("lblTrigger.TabIndex")));
            this.lblTrigger.Text = resources.GetString("lblTrigger.Text");
            this.lblTrigger.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrigger.TextAlign")));
            this.lblTrigger.Visible = ((bool)(resources.GetObject("lblTrigger.Visible")));
            // 
            // lblCondition1
            // 
            this.lblCondition1.AccessibleDescription = resources.GetString("lblCondition1.AccessibleDescription");
            this.lblCondition1.AccessibleName = resources.GetString("lblCondition1.AccessibleName");
            this.lblCondition1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCondition1.Anchor")));
            this.lblCondition1.AutoSize = ((bool)(resources.GetObject("lblCondition1.AutoSize")));
            this.lblCondition1.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblCondition1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCondition1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCondition1.Dock")));
            this.lblCondition1.Enabled = ((bool)(resources.GetObject("lblCondition1.Enabled")));
            this.lblCondition1.Font = ((System.Drawing.Font)(resources.GetObject("lblCondition1.Font")));
            this.lblCondition1.Image = ((System.Drawing.Image)(resources.GetObject("lblCondition1.Image")));
            this.lblCondition1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCondition1.ImageAlign")));
            this.lblCondition1.ImageIndex = ((int)(resources.GetObject("lblCondition1.ImageIndex")));
            this.lblCondition1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCondition1.ImeMode")));
            this.lblCondition1.Location = ((System.Drawing.Point)(resources.GetObject("lblCondition1.Location")));
            this.lblCondition1.Name = "lblCondition1";
            this.lblCondition1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCondition1.RightToLeft")));
            this.lblCondition1.Size = ((System.Drawing.Size)(resources.GetObject("lblCondition1.Size")));
            this.lblCondition1.TabIndex = ((int)(resources.GetObject("lblCondition1.TabIndex")));
            this.lblCondition1.Text = resources.GetString("lblCondition1.Text");
            this.lblCondition1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCondition1.TextAlign")));
            this.lblCondition1.Visible = ((bool)(resources.GetObject("lblCondition1.Visible")));
            // 
            // cbLogicalExpression
            // 
            this.cbLogicalExpression.AccessibleDescription = resources.GetString("cbLogicalExpression.AccessibleDescription");
            this.cbLogicalExpression.AccessibleName = resources.GetString("cbLogicalExpression.AccessibleName");
            this.cbLogicalExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbLogicalExpression.Anchor")));
            this.cbLogicalExpression.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbLogicalExpression.BackgroundImage")));
            this.cbLogicalExpression.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbLogicalExpression.Dock")));
            this.cbLogicalExpression.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLogicalExpression.Enabled = ((bool)(resources.GetObject("cbLogicalExpression.Enabled")));
            this.cbLogicalExpression.Font = ((System.Drawing.Font)(resources.GetObject("cbLogicalExpression.Font")));
            this.cbLogicalExpression.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbLogicalExpression.ImeMode")));
            this.cbLogicalExpression.IntegralHeight = ((bool)(resources.GetObject("cbLogicalExpression.IntegralHeight")));
            this.cbLogicalExpression.ItemHeight = ((int)(resources.GetObject("cbLogicalExpression.ItemHeight")));
            this.cbLogicalExpression.Location = ((System.Drawing.Point)(resources.GetObject("cbLogicalExpression.Location")));
            this.cbLogicalExpression.MaxDropDownItems = ((int)(resources.GetObject("cbLogicalExpression.MaxDropDownItems")));
            this.cbLogicalExpression.MaxLength = ((int)(resources.GetObject("cbLogicalExpression.MaxLength")));
            this.cbLogicalExpression.Name = "cbLogicalExpression";
            this.cbLogicalExpression.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbLogicalExpression.RightToLeft")));
            this.cbLogicalExpression.Size = ((System.Drawing.Size)(resources.GetObject("cbLogicalExpression.Size")));
            this.cbLogicalExpression.TabIndex = ((int)(resources.GetObject("cbLogicalExpression.TabIndex")));
            this.cbLogicalExpression.Text = resources.GetString("cbLogicalExpression.Text");
            this.cbLogicalExpression.Visible = ((bool)(resources.GetObject("cbLogicalExpression.Visible")));
            this.cbLogicalExpression.SelectedValueChanged += new System.EventHandler(this.cbLogicalExpression_SelectedValueChanged);
            // 
            // lblCondition2
            // 
            this.lblCondition2.AccessibleDescription = resources.GetString("lblCondition2.AccessibleDescription");
            this.lblCondition2.AccessibleName = resources.GetString("lblCondition2.AccessibleName");
            this.lblCondition2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCondition2.Anchor")));
            this.lblCondition2.AutoSize = ((bool)(resources.GetObject("lblCondition2.AutoSize")));
            this.lblCondition2.BackColor = System.Drawing.SystemColors.InactiveBorder;
            this.lblCondition2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCondition2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCondition2.Dock")));
            this.lblCondition2.Enabled = ((bool)(resources.GetObject("lblCondition2.Enabled")));
            this.lblCondition2.Font = ((System.Drawing.Font)(resources.GetObject("lblCondition2.Font")));
            this.lblCondition2.Image = ((System.Drawing.Image)(resources.GetObject("lblCondition2.Image")));
            this.lblCondition2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCondition2.ImageAlign")));
            this.lblCondition2.ImageIndex = ((int)(resources.GetObject("lblCondition2.ImageIndex")));
            this.lblCondition2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCondition2.ImeMode")));
            this.lblCondition2.Location = ((System.Drawing.Point)(resources.GetObject("lblCondition2.Location")));
            this.lblCondition2.Name = "lblCondition2";
            this.lblCondition2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCondition2.RightToLeft")));
            this.lblCondition2.Size = ((System.Drawing.Size)(resources.GetObject("lblCondition2.Size")));
            this.lblCondition2.TabIndex = ((int)(resources.GetObject("lblCondition2.TabIndex")));
            this.lblCondition2.Text = resources.GetString("lblCondition2.Text");
            this.lblCondition2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCondition2.TextAlign")));
            this.lblCondition2.Visible = ((bool)(resources.GetObject("lblCondition2.Visible")));
            // 
            // tcCondition
            // 
            this.tcCondition.AccessibleDescription = resources.GetString("tcCondition.AccessibleDescription");
            this.tcCondition.AccessibleName = resources.GetString("tcCondition.AccessibleName");
            this.tcCondition.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tcCondition.Alignment")));
            this.tcCondition.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tcCondition.Anchor")));
            this.tcCondition.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tcCondition.Appearance")));
            this.tcCondition.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tcCondition.BackgroundImage")));
            this.tcCondition.Controls.Add(this.tpCondition1);
            this.tcCondition.Controls.Add(this.tpCondition2);
            this.tcCondition.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tcCondition.Dock")));
            this.tcCondition.Enabled = ((bool)(resources.GetObject("tcCondition.Enabled")));
            this.tcCondition.Font = ((System.Drawing.Font)(resources.GetObject("tcCondition.Font")));
            this.tcCondition.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tcCondition.ImeMode")));
            this.tcCondition.ItemSize = ((System.Drawing.Size)(resources.GetObject("tcCondition.ItemSize")));
            this.tcCondition.Location = ((System.Drawing.Point)(resources.GetObject("tcCondition.Location")));
            this.tcCondition.Name = "tcCondition";
            this.tcCondition.Padding = ((System.Drawing.Point)(resources.GetObject("tcCondition.Padding")));
            this.tcCondition.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tcCondition.RightToLeft")));
            this.tcCondition.SelectedIndex = 0;
            this.tcCondition.ShowToolTips = ((bool)(resources.GetObject("tcCondition.ShowToolTips")));
            this.tcCondition.Size = ((System.Drawing.Size)(resources.GetObject("tcCondition.Size")));
            this.tcCondition.TabIndex = ((int)(resources.GetObject("tcCondition.TabIndex")));
            this.tcCondition.Text = resources.GetString("tcCondition.Text");
            this.tcCondition.Visible = ((bool)(resources.GetObject("tcCondition.Visible")));
            // 
            // tpCondition1
            // 
            this.tpCondition1.AccessibleDescription = resources.GetString("tpCondition1.AccessibleDescription");
            this.tpCondition1.AccessibleName = resources.GetString("tpCondition1.AccessibleName");
            this.tpCondition1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpCondition1.Anchor")));
            this.tpCondition1.AutoScroll = ((bool)(resources.GetObject("tpCondition1.AutoScroll")));
            this.tpCondition1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpCondition1.AutoScrollMargin")));
            this.tpCondition1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpCondition1.AutoScrollMinSize")));
            this.tpCondition1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpCondition1.BackgroundImage")));
            this.tpCondition1.Controls.Add(this.ucTriggerEditor1);
            this.tpCondition1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpCondition1.Dock")));
            this.tpCondition1.Enabled = ((bool)(resources.GetObject("tpCondition1.Enabled")));
            this.tpCondition1.Font = ((System.Drawing.Font)(resources.GetObject("tpCondition1.Font")));
            this.tpCondition1.ImageIndex = ((int)(resources.GetObject("tpCondition1.ImageIndex")));
            this.tpCondition1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpCondition1.ImeMode")));
            this.tpCondition1.Location = ((System.Drawing.Point)(resources.GetObject("tpCondition1.Location")));
            this.tpCondition1.Name = "tpCondition1";
            this.tpCondition1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpCondition1.RightToLeft")));
            this.tpCondition1.Size = ((System.Drawing.Size)(resources.GetObject("tpCondition1.Size")));
            this.tpCondition1.TabIndex = ((int)(resources.GetObject("tpCondition1.TabIndex")));
            this.tpCondition1.Text = resources.GetString("tpCondition1.Text");
            this.tpCondition1.ToolTipText = resources.GetString("tpCondition1.ToolTipText");
            this.tpCondition1.Visible = ((bool)(resources.GetObject("tpCondition1.Visible")));
            // 
            // ucTriggerEditor1
            // 
            this.ucTriggerEditor1.AccessibleDescription = resources.GetString("ucTriggerEditor1.AccessibleDescription");
            this.ucTriggerEditor1.AccessibleName = resources.GetString("ucTriggerEditor1.AccessibleName");
            this.ucTriggerEditor1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucTriggerEditor1.Anchor")));
            this.ucTriggerEditor1.AutoScroll = ((bool)(resources.GetObject("ucTriggerEditor1.AutoScroll")));
            this.ucTriggerEditor1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucTriggerEditor1.AutoScrollMargin")));
            this.ucTriggerEditor1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucTriggerEditor1.AutoScrollMinSize")));
            this.ucTriggerEditor1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucTriggerEditor1.BackgroundImage")));
            this.ucTriggerEditor1.ConditionType = ((byte)(0));
            this.ucTriggerEditor1.Dev1 = "";
            this.ucTriggerEditor1.Dev1MachineSelectedValue = -1;
            this.ucTriggerEditor1.DeviceType = ((byte)(2));
            this.ucTriggerEditor1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucTriggerEditor1.Dock")));
            this.ucTriggerEditor1.Enabled = ((bool)(resources.GetObject("ucTriggerEditor1.Enabled")));
            this.ucTriggerEditor1.Font = ((System.Drawing.Font)(resources.GetObject("ucTriggerEditor1.Font")));
            this.ucTriggerEditor1.GPTypeLayout = false;
            this.ucTriggerEditor1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucTriggerEditor1.ImeMode")));
            this.ucTriggerEditor1.Location = ((System.Drawing.Point)(resources.GetObject("ucTriggerEditor1.Location")));
            this.ucTriggerEditor1.Name = "ucTriggerEditor1";
            this.ucTriggerEditor1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucTriggerEditor1.RightToLeft")));
            this.ucTriggerEditor1.Size = ((System.Drawing.Size)(resources.GetObject("ucTriggerEditor1.Size")));
            this.ucTriggerEditor1.TabIndex = ((int)(resources.GetObject("ucTriggerEditor1.TabIndex")));
            this.ucTriggerEditor1.Visible = ((bool)(resources.GetObject("ucTriggerEditor1.Visible")));
            this.ucTriggerEditor1.RequestUpdate += new System.EventHandler(this.ucTriggerEditor1_RequestUpdate);
            this.ucTriggerEditor1.ConditionTypeChanged += new System.EventHandler(this.ConditionType_Changed);
            // 
            // tpCondition2
            // 
            this.tpCondition2.AccessibleDescription = resources.GetString("tpCondition2.AccessibleDescription");
            this.tpCondition2.AccessibleName = resources.GetString("tpCondition2.AccessibleName");
            this.tpCondition2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpCondition2.Anchor")));
            this.tpCondition2.AutoScroll = ((bool)(resources.GetObject("tpCondition2.AutoScroll")));
            this.tpCondition2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpCondition2.AutoScrollMargin")));
            this.tpCondition2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpCondition2.AutoScrollMinSize")));
            this.tpCondition2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpCondition2.BackgroundImage")));
            this.tpCondition2.Controls.Add(this.ucTriggerEditor2);
            this.tpCondition2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpCondition2.Dock")));
            this.tpCondition2.Enabled = ((bool)(resources.GetObject("tpCondition2.Enabled")));
            this.tpCondition2.Font = ((System.Drawing.Font)(resources.GetObject("tpCondition2.Font")));
            this.tpCondition2.ImageIndex = ((int)(resources.GetObject("tpCondition2.ImageIndex")));
            this.tpCondition2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpCondition2.ImeMode")));
            this.tpCondition2.Location = ((System.Drawing.Point)(resources.GetObject("tpCondition2.Location")));
            this.tpCondition2.Name = "tpCondition2";
            this.tpCondition2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpCondition2.RightToLeft")));
            this.tpCondition2.Size = ((System.Drawing.Size)(resources.GetObject("tpCondition2.Size")));
            this.tpCondition2.TabIndex = ((int)(resources.GetObject("tpCondition2.TabIndex")));
            this.tpCondition2.Text = resources.GetString("tpCondition2.Text");
            this.tpCondition2.ToolTipText = resources.GetString("tpCondition2.ToolTipText");
            this.tpCondition2.Visible = ((bool)(resources.GetObject("tpCondition2.Visible")));
            // 
            // ucTriggerEditor2
            // 
            this.ucTriggerEditor2.AccessibleDescription = resources.GetString("ucTriggerEditor2.AccessibleDescription");
            this.ucTriggerEditor2.AccessibleName = resources.GetString("ucTriggerEditor2.AccessibleName");
            this.ucTriggerEditor2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucTriggerEditor2.Anchor")));
            this.ucTriggerEditor2.AutoScroll = ((bool)(resources.GetObject("ucTriggerEditor2.AutoScroll")));
            this.ucTriggerEditor2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucTriggerEditor2.AutoScrollMargin")));
            this.ucTriggerEditor2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucTriggerEditor2.AutoScrollMinSize")));
            this.ucTriggerEditor2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucTriggerEditor2.BackgroundImage")));
            this.ucTriggerEditor2.ConditionType = ((byte)(0));
            this.ucTriggerEditor2.Dev1 = "";
            this.ucTriggerEditor2.Dev1MachineSelectedValue = -1;
            this.ucTriggerEditor2.DeviceType = ((byte)(2));
            this.ucTriggerEditor2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucTriggerEditor2.Dock")));
            this.ucTriggerEditor2.Enabled = ((bool)(resources.GetObject("ucTriggerEditor2.Enabled")));
            this.ucTriggerEditor2.Font = ((System.Drawing.Font)(resources.GetObject("ucTriggerEditor2.Font")));
            this.ucTriggerEditor2.GPTypeLayout = false;
            this.ucTriggerEditor2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucTriggerEditor2.ImeMode")));
            this.ucTriggerEditor2.Location = ((System.Drawing.Point)(resources.GetObject("ucTriggerEditor2.Location")));
            this.ucTriggerEditor2.Name = "ucTriggerEditor2";
            this.ucTriggerEditor2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucTriggerEditor2.RightToLeft")));
            this.ucTriggerEditor2.Size = ((System.Drawing.Size)(resources.GetObject("ucTriggerEditor2.Size")));
            this.ucTriggerEditor2.TabIndex = ((int)(resources.GetObject("ucTriggerEditor2.TabIndex")));
            this.ucTriggerEditor2.Visible = ((bool)(resources.GetObject("ucTriggerEditor2.Visible")));
            this.ucTriggerEditor2.RequestUpdate += new System.EventHandler(this.ucTriggerEditor2_RequestUpdate);
            this.ucTriggerEditor2.ConditionTypeChanged += new System.EventHandler(this.ConditionType_Changed);
            // 
            // btnDetail
            // 
            this.btnDetail.AccessibleDescription = resources.GetString("btnDetail.AccessibleDescription");
            this.btnDetail.AccessibleName = resources.GetString("btnDetail.AccessibleName");
            this.btnDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDetail.Anchor")));
            this.btnDetail.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDetail.BackgroundImage")));
            this.btnDetail.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDetail.Dock")));
            this.btnDetail.Enabled = ((bool)(resources.GetObject("btnDetail.Enabled")));
            this.btnDetail.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDetail.FlatStyle")));
            this.btnDetail.Font = ((System.Drawing.Font)(resources.GetObject("btnDetail.Font")));
            this.btnDetail.Image = ((System.Drawing.Image)(resources.GetObject("btnDetail.Image")));
            this.btnDetail.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDetail.ImageAlign")));
            this.btnDetail.ImageIndex = ((int)(resources.GetObject("btnDetail.ImageIndex")));
            this.btnDetail.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDetail.ImeMode")));
            this.btnDetail.Location = ((System.Drawing.Point)(resources.GetObject("btnDetail.Location")));
            this.btnDetail.Name = "btnDetail";
            this.btnDetail.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDetail.RightToLeft")));
            this.btnDetail.Size = ((System.Drawing.Size)(resources.GetObject("btnDetail.Size")));
            this.btnDetail.TabIndex = ((int)(resources.GetObject("btnDetail.TabIndex")));
            this.btnDetail.Text = resources.GetString("btnDetail.Text");
            this.btnDetail.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDetail.TextAlign")));
            this.btnDetail.Visible = ((bool)(resources.GetObject("btnDetail.Visible")));
            this.btnDetail.Click += new System.EventHandler(this.btnDetail_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
            this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
            this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
            this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
            this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
            this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
            this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
            this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
            this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
            this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
            this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
            this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
            this.btnOK.Name = "btnOK";
            this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
            this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
            this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
            this.btnOK.Text = resources.GetString("btnOK.Text");
            this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
            this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
            this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
            this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
            this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
            this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
            this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
            this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
            this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
            this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
            this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
            this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
            this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
            this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
            this.btnCancel.Text = resources.GetString("btnCancel.Text");
            this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
            this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
            // 
            // TriggerEditDialog
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnDetail);
            this.Controls.Add(this.tcCondition);
            this.Controls.Add(this.lblCondition2);
            this.Controls.Add(this.cbLogicalExpression);
            this.Controls.Add(this.lblCondition1);
            this.Controls.Add(this.lblTrigger);
            this.Controls.Add(this.btnFindNode);
            this.Controls.Add(this.btnAddNode);
            this.Controls.Add(this.cbNode);
            this.Controls.Add(this.lblNode);
            this.Controls.Add(this.txtTriggerName);
            this.Controls.Add(this.lblTriggerName);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "TriggerEditDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            ((System.ComponentModel.ISupportInitialize)(this.dvNode)).EndInit();
            this.tcCondition.ResumeLayout(false);
            this.tpCondition1.ResumeLayout(false);
            this.tpCondition2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region イベント処理
		private void cbNode_SelectedValueChanged(object sender, System.EventArgs e)
		{
            // Skips work before TriggerID or AddNew has created the scratch row, and while another
            // handler is already rewriting controls.
            if (m_db.Row == null || m_bInitialize)
			{
				return;
			}

			try
			{
				// Setting the flag before touching combos and editors stops the
				// SelectedValueChanged handlers from re-entering while values are rewritten; the
				// finally block clears it even if a step throws.
				m_bInitialize = true;

				// ValueMember is empty when InitializeControls skipped binding because tables were
				// not ready. SelectedValue is null when no list item is selected. In either case
				// nothing on the row changes.
				if( cbNode.ValueMember != "" && cbNode.SelectedValue != null )
				{
					// 条件xに指定しようとしていた端末とノードが別ノードであったとき、どちらの条件も(x+1の方の)
					// タイプのデフォルト値に変更する
					m_db.TriggerNodeID = (int)( cbNode.SelectedValue );

					// The node's type decides the editor layout and which condition types stay
					// valid, so its property row is loaded from the newly selected value.
					T_NodeProperty nodeProperty = new T_NodeProperty();
					nodeProperty.SetRow( cbNode.SelectedValue );
                    if ( NodeTypeEnum.GP == nodeProperty.NodeType )
                    {
                        // 表示レイアウトをGPタイプへ
                        if (ucTriggerEditor1.GPTypeLayout == false)
                        {
                            ucTriggerEditor1.GPTypeLayout = true;
                        }
                        if (ucTriggerEditor2.GPTypeLayout == false)
                        {
                            ucTriggerEditor2.GPTypeLayout = true;
                        }

                        // Condition1はWDT、条件無しは使用不可
                        if (m_db.n1_ConditionType >= 9)
                        {
                            // Only the first condition's type is clamped. For example, a type of 9
                            // or higher is reset to 0, while a type of 3 is kept. The second
                            // condition's type is always reset to 0 on a GP node.
                            m_db.n1_ConditionType = (byte)0;
                        }
                        // Condition2は条件無しのみ使用不可
                        m_db.n2_ConditionType = (byte)0;
                    }
                    else
                    {
                        // 表示レイアウトを純正品タイプへ
                        if (ucTriggerEditor1.GPTypeLayout == true)
                        {
                            // The layout flag is assigned only when it differs, so an editor whose
                            // layout already matches is left as it is.
                            ucTriggerEditor1.GPTypeLayout = false;
                        }
                        if (ucTriggerEditor2.GPTypeLayout == true)
                        {
                            ucTriggerEditor2.GPTypeLayout = false;
                        }
                    }
			        
					// Device and machine selections belong to the old node, so both condition
					// sets, for both flag values, are reset to empty and -1 before the editors
					// rebuild their parameters.
					m_db.Dev1MachineID(-1, false);
					m_db.Dev2MachineID(-1, false);
					m_db.Dev1("", false);
					m_db.Dev2("", false);
					m_db.Dev1MachineID(-1, true);
					m_db.Dev2MachineID(-1, true);
					m_db.Dev1("", true);
					m_db.Dev2("", true);

					// ノード情報のGP、GPモードにより編集内容が変わるのでそれを処理するメソッドを呼ぶ
					ucTriggerEditor1.InitParameter(m_db, false);
					// The bool selects which condition set of the row an editor works on: false
					// for the first, true for the second. This matches the flags used in the Dev
					// resets above.
					ucTriggerEditor2.InitParameter(m_db, true);

					// GPの場合は論理演算式を使用しない
					if ( NodeTypeEnum.GP == nodeProperty.NodeType )
					{
						// A GP node offers no second condition, so the logical expression is
						// pinned to NOT_USE and written back to the row, and the second tab is
						// hidden.
						cbLogicalExpression.SelectedValue = (byte)LogicalExpNumber.NOT_USE;
						cbLogicalExpression.Enabled = false; // 他の選択枝が無いため
						// The value is read back from the combo rather than from the constant so
						// the row holds the same byte the combo reports.
						m_db.LogicalExpression = byte.Parse(cbLogicalExpression.SelectedValue.ToString());
						
						// 0 is the NOT_USE value, as the GP comment in the TriggerID setter
						// states, so this call removes the second tab and rebinds the controls.
						TabPageSet( 0 );
					}
					else
					{
						cbLogicalExpression.Enabled = true; // 他の選択枝があるため
					}
	
					// The row was rewritten above, so every control is refreshed from it before
					// the guard drops in finally.
					ResumeBinding();
				}
			}
			finally
			{
				m_bInitialize = false;
			}
		}

		/// <summary>
		/// ConditionType を書き換えた場合のみ起動。
		/// ユーザーコントロールの部品を操作しても起動しない。
		/// </summary>
		private void ConditionType_Changed(object sender, System.EventArgs e)
		{
			// Both editors share this handler. The sender picks which condition type and label are
			// updated, and any other sender is ignored.
			if(sender.Equals(ucTriggerEditor1))
			{
				m_db.n1_ConditionType = (byte)ucTriggerEditor1.ConditionType;
				// The label text is derived by the wrapper from the condition type just stored, so
				// it must be read after the assignment.
				lblCondition1.Text = m_db.ConditionString1;
			}
			else if(sender.Equals(ucTriggerEditor2))
			{
				m_db.n2_ConditionType = (byte)ucTriggerEditor2.ConditionType;
				lblCondition2.Text = m_db.ConditionString2;
			}
		}

		private void cbLogicalExpression_SelectedValueChanged(object sender, System.EventArgs e)
		{
            // SelectedValue is null while the combo's data source or selection is being rebuilt,
            // so such events are ignored.
            if (m_db.Row == null || m_bInitialize || cbLogicalExpression.SelectedValue == null)
			{
				return;
			}
			try
			{
				m_bInitialize = true;
				// The combo value is a byte ID from m_dtExp; parsing it through ToString keeps the
				// row and the tab layout in step with one value.
				m_db.LogicalExpression = byte.Parse(cbLogicalExpression.SelectedValue.ToString());
				// Adds or removes the second condition tab to match the chosen expression; for
				// example, choosing AND re-adds the tab if NOT_USE had removed it.
				TabPageSet(byte.Parse(cbLogicalExpression.SelectedValue.ToString()));
				ResumeBinding();
			}
			finally
			{
				m_bInitialize = false;
			}
		}

		private void btnDetail_Click(object sender, System.EventArgs e)
		{
            if( m_db.Row != null )
			{
				// The row is accepted before the detail dialog gets it, so that dialog sees the
				// current values as unchanged originals.
				m_db.Row.AcceptChanges();
				// The detail dialog receives the same DataRow object, not a copy, so its edits
				// land directly in the scratch row.
				TriggerDetailEditDialog triggerDetailEditDialog = new TriggerDetailEditDialog();
				triggerDetailEditDialog.Row = m_db.Row;
				triggerDetailEditDialog.ShowDialog( this );
                // The dialog is disposed right after the modal ShowDialog returns, because
                // ShowDialog does not dispose it.
                triggerDetailEditDialog.Dispose();
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// On failure IsCollect has already shown a message, and because btnOK has no
			// DialogResult set in the designer, the dialog stays open.
			if( IsCollect() )
			{
                // PackStart and PackEnd wrap the table update; device types are copied from the
                // editors first because the row does not hold them until now.
                TableManager.NPJTables.PackStart();

				// デバイスタイプ設定はここで行う必要がある
                m_db.n1_Dev1Type = ucTriggerEditor1.DeviceType;
                m_db.n2_Dev1Type = ucTriggerEditor2.DeviceType;

				// テーブルの更新
				T_Trigger trigger = new T_Trigger();
				// Looks up the project row by the scratch row's ID; a null Row after this is what
				// decides between update and insert.
				trigger.SetRow(m_db.TriggerID);
				// No existing row with this ID means the trigger is new, so a row is added and
				// then filled from the scratch row.
				if( trigger.Row == null )
				{
					trigger.AddNew();
				}
				// Overwrites the project row with every value from the scratch row, including
				// values set by the detail dialog.
				m_db.CopyTo( trigger.Row );
				
				TableManager.NPJTables.PackEnd();
				// Marks the project as modified; only this OK path sets it, and Cancel does not.
				APSTManager.IsChanged = true;
				// Setting DialogResult ends ShowDialog; this is the only place the dialog closes
				// with OK.
				DialogResult = DialogResult.OK;
			}
		}

		private void btnFindNode_Click(object sender, System.EventArgs e)
		{
			DradeVia.Station.StationFindDialog stationFindDialog = null;
			try
			{
				stationFindDialog = new StationFindDialog();
				stationFindDialog.ShowDialog( this );
			}
			finally
			{
				// Close and Dispose run in finally, so the dialog is released even when ShowDialog
				// throws.
				stationFindDialog.Close();
				stationFindDialog.Dispose();
			}
		}

		private void btnAddNode_Click(object sender, System.EventArgs e)
		{
			// The dialog is passed as the sender of the add-node request.
			ActionManager.AddNodeExecuteRequest(this, e);
		}
		#endregion
		
		#region プロパティ
		/// <summary>
		/// ダイアログで編集されているトリガーID
		/// </summary>
		public int TriggerID
		{
			get
			{
				// Before any load, this returns whatever ID the new wrapper holds.
				return m_db.TriggerID;
			}
			set
			{
				// Nothing is loaded while the project tables are not ready, so the dialog keeps
				// whatever state it had.
				if( !TableManager.IsInitialized )
				{
					return;
				}
				try
				{
					m_bInitialize = true;
					// The old scratch row is dropped before m_db.AddNew, so m_db.Row afterwards
					// points at the single fresh row.
					m_dtTrigger.Rows.Clear();
					T_UsedIDTable.CreateTmpTable(m_dtUsedIDTable);
					// *** トリガー最大個数以上でも強制追加する
					m_db.AddNew(m_dtTrigger, m_dtUsedIDTable); // m_dtTriggerにDataRowを作る為に呼んでいる
					T_Trigger trigger = new T_Trigger();
					// value is the ID looked up in the project Trigger table; the fresh scratch
					// row is filled from it only if a match is found.
					trigger.SetRow( value );
		
					if( trigger.Row != null )
					{
						// Replaces the default values that m_db.AddNew gave the fresh row with the
						// stored trigger's values.
						trigger.CopyTo( m_db.Row );
						m_bNew = false;
					}
					else
					{
						// No stored trigger has this ID, so the row keeps the defaults from
						// m_db.AddNew and IsCollect treats the name check as for a new trigger.
						m_bNew = true;
					}

					// A node ID of 0 means no node is chosen yet, so the GP checks are skipped and
					// the editors start from the row as it stands.
					if ( 0 != m_db.TriggerNodeID )
					{
						// m_bInitialize is already true, so cbNode_SelectedValueChanged returns
						// early here. The stored device and machine values are therefore not reset
						// when an existing trigger is loaded.
						cbNode.SelectedValue = m_db.TriggerNodeID;

						T_NodeProperty nodeProperty = new T_NodeProperty();
						nodeProperty.SetRow( cbNode.SelectedValue );
						if ( NodeTypeEnum.GP == nodeProperty.NodeType )
						{
							// 表示レイアウトをGPタイプへ
							ucTriggerEditor1.GPTypeLayout = true;
							ucTriggerEditor2.GPTypeLayout = true;

							// GPはLogicalExpressionが常に0
							cbLogicalExpression.SelectedValue = (byte)LogicalExpNumber.NOT_USE;
							cbLogicalExpression.Enabled = false; // 他の選択枝は無し
							// Written straight to the row as well, since the guard stops
							// cbLogicalExpression_SelectedValueChanged from copying it.
							m_db.LogicalExpression = (byte)LogicalExpNumber.NOT_USE;

							// 管理タイプとパラメータを作成する
							ucTriggerEditor1.InitParameter(m_db, false);
							ucTriggerEditor2.InitParameter(m_db, true);

							//DataRowの値をGP対応用に書き換えた後の値で取得しなおし
							ucTriggerEditor1.ConditionType = m_db.n1_ConditionType;
							ucTriggerEditor2.ConditionType = m_db.n2_ConditionType;

							// フラットタブページ2表示制御
							TabPageSet(0);
						}
						else
						{
							// 管理タイプとパラメータを作成する
							ucTriggerEditor1.InitParameter( m_db, false );
							ucTriggerEditor2.InitParameter( m_db, true );

							// ConditionType is set after InitParameter so the editors show the
							// row's type once their parameters exist.
							ucTriggerEditor1.ConditionType = m_db.n1_ConditionType;
							ucTriggerEditor2.ConditionType = m_db.n2_ConditionType;
						}
					}
					else
					{
						// 管理タイプとパラメータを作成する
						ucTriggerEditor1.InitParameter( m_db, false );
						ucTriggerEditor2.InitParameter( m_db, true );

						ucTriggerEditor1.ConditionType = m_db.n1_ConditionType;
						ucTriggerEditor2.ConditionType = m_db.n2_ConditionType;
					}
					// Refreshes name, node, expression and labels from the row while the guard
					// still suppresses the combo handlers.
					ResumeBinding();
				}
				finally
				{
					m_bInitialize = false;
				}
			}
		}
		#endregion

		/// <summary>
		/// 全項目の入力チェック
		/// </summary>
		public bool IsCollect()
		{
			T_Symbol symbol = new T_Symbol();
            // Checks run from cheapest to costliest: empty name, allowed characters, name rule,
            // duplicates, node, then each condition editor.
            if (m_db.TriggerName == "")
			{
				MessageManager.WarningMessage(MMK.TRIGGER_EDIT, MMK.NOT_INPUT, lblTriggerName.Text);
				return false;
			}

            // Rejects text containing the prohibited characters added to this box in
            // InitializeControls.
            if (txtTriggerName.IsCorrect() == false)
            {
                MessageManager.WarningMessage(MMK.TRIGGER_EDIT, MMK.TEXTVALUE_ERROR, lblTriggerName.Text);
                return false;
            }

            // A separate name rule is applied to the raw text box contents, not to the row value.
            if (UnManageDLLCaller.NameCheck(txtTriggerName.Text) == false)
            {
                MessageManager.WarningMessage(MMK.TRIGGER_EDIT, MMK.TEXTVALUE_ERROR, lblTriggerName.Text);
                return false;
            }

			// Quotes are doubled so a name containing an apostrophe still forms a valid Select
			// filter; when editing, the trigger's own row is excluded so keeping its name is not
			// reported as a duplicate.
			string where = TriggerColumn.TriggerName.ToString() + " = '" + txtTriggerName.Text.Replace("'", "''") + "'";
			if( m_bNew == false )
			{
				where = where + " AND " + TriggerColumn.TriggerID.ToString() + " <> " + m_db.TriggerID.ToString();
			}
			// For example, editing trigger 5 named O'Brien queries TriggerName = 'O''Brien' AND
			// TriggerID <> 5. Any returned row is another trigger with that name.
			DataRow[] rows = TableManager.NPJTables.Trigger.Select( where );
			if( rows.Length > 0 )
			{
				MessageManager.InformationMessage(MMK.TRIGGER_EDIT, MMK.DUPLICATION_ERROR, "", txtTriggerName.Text);
				return false;
			}

			// A row still at its default node ID fails here unless that ID exists in NodeProperty,
			// so a node must be picked before OK.
			if( T_NodeProperty.GetRow(m_db.TriggerNodeID) == null )
			{
				MessageManager.WarningMessage(MMK.TRIGGER_EDIT, MMK.NOT_INPUT, lblNode.Text);
				return false;
			}

			// Condition type 0 means no condition, which is not accepted for the first condition.
			if ( m_db.n1_ConditionType == 0 ) // 無条件
			{
				this.tcCondition.SelectedTab = this.tpCondition1;
				MessageManager.WarningMessage(MMK.TRIGGER_EDIT, MMK.NO_SELECTED_EX, GetLocalString("tpCondition1.Text"), lblTrigger.Text);
				return false;
			}
	       
			// The first call only checks; if that fails, the second call with true moves focus to
			// the field in error after its tab is shown.
			if(!ucTriggerEditor1.ErrorCheckAndFocus("" + this.Text, false))
			{
				this.tcCondition.SelectedTab = this.tpCondition1;
				ucTriggerEditor1.ErrorCheckAndFocus(tpCondition1.Text, true);
				return false;
			}

			// AND/OR選択された場合だけconditiontype2をチェック
			if( m_db.LogicalExpression != (byte)LogicalExpNumber.NOT_USE )
			{
				// The second condition is checked only when AND or OR is chosen. Under NOT_USE,
				// invalid second-condition values pass.
				if (!ucTriggerEditor2.ErrorCheckAndFocus("" + this.tpCondition2.Text, false))
				{
					this.tcCondition.SelectedTab = this.tpCondition2;
					ucTriggerEditor2.ErrorCheckAndFocus(tpCondition2.Text, true);
					return false;
				}
			}

			// Reaching here means every check passed, and btnOK_Click may write to the project.
			return true;
		}

		/// <summary>
		/// 新規追加
		/// </summary>
		public void AddNew()
		{
			m_dtTrigger.Rows.Clear();
			T_UsedIDTable.CreateTmpTable(m_dtUsedIDTable);
			m_db.AddNew(m_dtTrigger, m_dtUsedIDTable);
			// The dialog title is not switched here, since InitializeString already uses the add
			// title for every mode.
			m_bNew = true;
			cbNode.SelectedValue = m_db.TriggerNodeID;
            // Called directly because setting SelectedValue to an unchanged value may not raise
            // the event, and the GP layout must still be applied.
            cbNode_SelectedValueChanged(cbNode, new System.EventArgs());
			// Rebinds once more so the name box and labels show the new row after the node handler
			// has run.
			this.ResumeBinding();
		}

		/// <summary>
		/// データバインド
		/// </summary>
		public void ResumeBinding()
		{
			// Does nothing until a row exists, so it is safe to call from OnPaint or from the
			// editors before loading.
			if (m_db.Row != null)
			{
				InitializeDataBindings();
			}
		}

		/// <summary>
		/// 工程フィルター
		/// </summary>
		public void SetRowFilter()
		{
            // Nodes whose Participation value is 2 are left out of the node list (none: it is a bit).
            dvNode.RowFilter = NodePropertyColumn.Participation.ToString() + " <> " + ((byte)2).ToString();
		}

		/// <summary>
		/// 文字列初期化
		/// </summary>
		private void InitializeString()
		{
            // The title always comes from the Text.Add key, whether a trigger is being added or
            // edited.
            this.Text = GetLocalString("Text.Add");
            this.lblTriggerName.Text = StringManager.GetString(SMK.TRIGGER_NAME);
            this.lblNode.Text = StringManager.GetString(SMK.NODE_NAME);
            this.btnAddNode.Text = StringManager.GetString(SMK.NodeAdd);
            this.btnFindNode.Text = StringManager.GetString(SMK.FINDNODE);
            this.lblTrigger.Text = StringManager.GetString(SMK.Trigger);
            this.tpCondition1.Text = GetLocalString("tpCondition1.Text");
            this.tpCondition2.Text = GetLocalString("tpCondition2.Text");
            this.btnDetail.Text = GetLocalString("btnDetail.Text");
            this.btnOK.Text = StringManager.GetString(SMK.btnOK_Text);
            this.btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
		}

		/// <summary>
		/// 文字列帰り値
		/// </summary>
		private string GetLocalString(string keyword)
		{
			// Local strings are looked up under the class name as a prefix, for example the key
			// for Text.Add is the UndoMarkString value followed by ".Text.Add".
			return StringManager.GetString(UndoMarkString + "." + keyword);
		}

		/// <summary>
		/// 入力コントロールの初期化
		/// </summary>
		private void InitializeControls()
		{
			if( TableManager.IsInitialized )
			{
				// The scratch table gets the project table's column layout, so CopyTo works in
				// both directions between the two rows.
				TableManager.CopyTableDef( TableManager.NPJTables.Trigger, m_dtTrigger );

                // The box length follows the column's MaxLength, so a name accepted here fits the
                // column.
                this.txtTriggerName.MaxLength = TableManager.NPJTables.Trigger.Columns[(int)TriggerColumn.TriggerName].MaxLength;
                this.txtTriggerName.AddRange(StringOperator.ProhibitionChar);

				this.dvNode.Table = TableManager.NPJTables.NodeProperty;
				// The node list is sorted by the ID column, not by the display column set below.
				this.dvNode.Sort = "ID";
                this.cbNode.DisplayMember = NodePropertyColumn.My.ToString();
                this.cbNode.ValueMember = NodePropertyColumn.NodeID.ToString();

				// ID is typed as byte so SelectedValue values compare with the byte
				// LogicalExpression that InitializeDataBindings assigns.
				m_dtExp.Columns.Add("ID", typeof(byte));
				m_dtExp.Columns.Add("Name", typeof(string));
				// Row order matters: index 0 is NOT_USE, which OnPaint relies on when it checks
				// SelectedIndex 0.
				m_dtExp.Rows.Add(new object[]{(int)LogicalExpNumber.NOT_USE, ""});
				m_dtExp.Rows.Add(new object[]{(int)LogicalExpNumber.AND, StringManager.GetString(SMK.TRIGGER_CONDITION_AND)});
				m_dtExp.Rows.Add(new object[]{(int)LogicalExpNumber.OR, StringManager.GetString(SMK.TRIGGER_CONDITION_OR)});
				m_dtExp.AcceptChanges();
				cbLogicalExpression.DataSource = m_dtExp;
				cbLogicalExpression.DisplayMember = "Name";
				cbLogicalExpression.ValueMember = "ID";
			}
		}

		/// <summary>
		/// データ連動処理
		/// </summary>
		private void InitializeDataBindings()
		{
            // Values flow only from the row to the controls. Writes go back through the handlers
            // and txtTriggerName_Validating.
            txtTriggerName.Text = m_db.TriggerName;
			cbNode.SelectedValue    =  m_db.TriggerNodeID;
			cbLogicalExpression.SelectedValue = m_db.LogicalExpression;

			lblCondition1.Text   = m_db.ConditionString1;
			lblCondition2.Text   = m_db.ConditionString2;

			ucTriggerEditor1.ResumeBinding();
			ucTriggerEditor2.ResumeBinding();
		}

		/// <summary>
		/// ページの管理
		/// </summary>
		private void TabPageSet(byte LogExp)
		{
            // Without a row there is nothing to bind, so the tab layout is left unchanged.
            if (m_db.Row == null)
			{
				return;
			}

			// The second tab is removed from the TabControl rather than hidden; it is still
			// disposed in Dispose when it is off the control.
			if( LogExp == (byte)LogicalExpNumber.NOT_USE && tcCondition.Controls.Count > 1 )
			{
				// The focused control is captured before the tab change, because removing the
				// selected page can move focus.
				System.Windows.Forms.Control current = this.ActiveControl;
				// Switches away from the tab before removing it, and keeps focus on the logical
				// expression combo if it already had it.
				if( tcCondition.SelectedTab.Equals(tpCondition2) )
				{
                    tcCondition.SelectedTab = tpCondition1;
				}
				if( cbLogicalExpression.Equals(current))
				{
					cbLogicalExpression.Focus();
				}
				tcCondition.Controls.Remove(tpCondition2);
				// The second label is cleared because the row's second condition is no longer
				// shown.
				lblCondition2.Text = "";
	            
				this.InitializeDataBindings();	
			}
			else if( LogExp != (byte)LogicalExpNumber.NOT_USE && tcCondition.Controls.Count < 2 )
			{
				// Add appends the page, and this branch runs only when one page is left, so it
				// returns to the second position.
				tcCondition.Controls.Add(tpCondition2);
				this.InitializeDataBindings();	
			}
		}

		/// <summary>
		/// ユーザーコントロールから、データセットの更新を通知されたとき、
		/// パネルの表示内容に反映させる。
		/// </summary>
		private void ucTriggerEditor1_RequestUpdate(object sender, System.EventArgs e)
		{
			// An editor changed the row, so the name, node, expression and both labels are
			// refreshed from it.
			this.ResumeBinding();
		}

		/// <summary>
		/// ユーザーコントロールから、データセットの更新を通知されたとき、
		/// パネルの表示内容に反映させる。
		/// </summary>
		private void ucTriggerEditor2_RequestUpdate(object sender, System.EventArgs e)
		{
			this.ResumeBinding();
		}

		/// <summary>
		/// 値変更時ではなく、コントロールからフォーカスがなくなった時に更新
		/// </summary>
		private void txtTriggerName_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// データセットを更新し、データバインディングを再設定する。
		/// </summary>
		private void txtTriggerName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
            // The name is written to the row on leaving the box rather than per keystroke, so
            // IsCollect reads the last validated text from the row.
            m_db.TriggerName = txtTriggerName.Text;
			// Rebinding after the write shows any change the wrapper makes to the stored name.
			ResumeBinding();
		}

		/// <summary>
		/// パネルを描画し直したとき
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The first paint is the earliest point at which a row set before showing is bound
			// into the controls.
			base.OnPaint (e);
			// Binding happens only once here; later repaints only run the tab check below.
			if(!m_bFirstPainted)
			{
				// パネル上のTextBoxに表示する内容を、データセットから取得する。
				m_bFirstPainted = true;
				this.ResumeBinding();
			}

			// When first shown, both tabs can exist while no logical expression is chosen, so the
			// extra tab is dropped here.
			if(cbLogicalExpression.SelectedIndex == 0 && tcCondition.TabPages.Count > 1)
			{
				// 論理演算式が「なし」なのに、タブが2つある場合、
				// 1つをコレクションから外す。
				// パネルを初めて表示したときは、条件式が未定義状態で TabPage1, TabPage2
				// と2つの場合がある。
				tcCondition.Controls.RemoveAt(1);
			}
		}
	}
}
