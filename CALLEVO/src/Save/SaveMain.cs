/*
 * Shows and edits a project file's save settings and runs the save itself. The settings are the
 * folder, file name and full path, a title bound to the VersionInfo row, a grid of related
 * documents and a read-only grid of the NpjLog history. The control registers with the open and
 * save services. Opened binds the first VersionInfo and ProjectCommon rows. Save checks the trial
 * state, asks for a path, password and history when needed, appends or updates a log row, takes an
 * optional backup, tidies the tables in a fixed order and writes through SaveAs or Save. The saved
 * callback then calls Reset, which refills every field from the saved tables and rebinds the
 * grids.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Data;
using NPJDb;
using NPJDb.Exceptions;
using APSTLw;
using DradeVia.Symbol;
using ObsaTia.Class;
using ObsaTia.Class.Consistency;
using ObsaTia.Interface;
using ObsaTia.Services;
using APSTEnv;
using CALLEVO.Utility;
using CALLEVO.Save.IO;
using System.Diagnostics;

namespace CALLEVO.Save
{
	/// <summary>
	/// 情報ウィンドウコントロールクラス
	/// </summary>
	public class SaveMain : UserControl, OpenServiceItemInterface, SaveServiceItemInterface
	{
		private static Lw lw = new Lw("SaveMain");

		/// <summary>
		/// Raised at the end of SymbolPack, after symbols have been deleted and renumbered, so
		/// listeners can redraw with the new IDs.
		/// </summary>
		public event EventHandler SymbolResetRequest;
		/// <summary>
		/// Raised only by forwarding the menu box's own ReloadRequest, with the menu box's sender
		/// and arguments passed through unchanged.
		/// </summary>
		public event EventHandler ReloadRequest;

		/// <summary>
		/// Wraps one VersionInfo row. InitializeControls binds the last row and Opened binds the
		/// first. txtTitle is bound to its Title, and Save changes only the top bit of its
		/// Provisional byte.
		/// </summary>
		private T_VersionInfo m_db = new T_VersionInfo();
		/// <summary>
		/// Wraps the ProjectCommon row. In this control only Opened sets its Row, so IsHistorySave
		/// reads a refreshed History flag only after a file has been opened.
		/// </summary>
		private T_ProjectCommon m_pc = new T_ProjectCommon();

        #region コンポーネントデザイナ
        private MenuBox ucMenuBox;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.TabControl tcSave;
        private System.Windows.Forms.TabPage tpBasic;
        private System.Windows.Forms.TabPage tpHistory;

        private System.Windows.Forms.Label lblFolder;
        /// <summary>
        /// The folder, file and full path boxes are kept in step. The NPJFolder and NPJFile setters
        /// rebuild txtFullPath, and txtFullPath_TextChanged splits it back into the other two.
        /// </summary>
        private System.Windows.Forms.TextBox txtFolder;
        private System.Windows.Forms.Label lblFile;
        private System.Windows.Forms.Button btnRef;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.Label lblManageNumber;
        /// <summary>
        /// The four history boxes, for manage number, comment, company and charge, are what
        /// NpjLogSave compares against the newest log row. They are also what the history dialog
        /// pre-fills and writes back.
        /// </summary>
        private System.Windows.Forms.TextBox txtManageNumber;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label lblCharge;
        private System.Windows.Forms.TextBox txtCharge;
        private System.Windows.Forms.Label lblBuild;
        /// <summary>
        /// Read-only box that shows the project's revision number. Reset, UpdateBuildNumber and the
        /// update path of NpjLogSave all refresh it.
        /// </summary>
        private System.Windows.Forms.TextBox txtBuild;
        
        /// <summary>
        /// Bound to the NpjLog table through the table style named NpjLog. It is read-only, and
        /// Reset rebinds it after every save.
        /// </summary>
        private System.Windows.Forms.DataGrid dgHistory;
        private System.Windows.Forms.DataGridTableStyle tsHistory;
        private System.Windows.Forms.DataGridTextBoxColumn dgcNo;
        private System.Windows.Forms.DataGridTextBoxColumn dgcNumber;
        private System.Windows.Forms.DataGridTextBoxColumn dgcDate;
        private System.Windows.Forms.DataGridTextBoxColumn dgcComment;
        private System.Windows.Forms.DataGridTextBoxColumn dgcCharge;
        private System.Windows.Forms.DataGridTextBoxColumn dgcFile;
        private System.Windows.Forms.DataGridTextBoxColumn dgcFolder;
        /// <summary>
        /// Bound to the RelationDocument default view. It accepts file drops, the Delete key
        /// removes the current row, and a click in the file cell opens that document.
        /// </summary>
        private System.Windows.Forms.DataGrid dgDocument;
        private System.Windows.Forms.DataGridTableStyle tsDocument;
        private System.Windows.Forms.DataGridTextBoxColumn dgcRelation;
        private System.Windows.Forms.DataGridTextBoxColumn dgcDocFile;
        private System.Windows.Forms.DataGridTextBoxColumn dgcDocFolder;
        private System.Windows.Forms.DataGridTextBoxColumn dgcCompany;
        private System.Windows.Forms.DataGridTextBoxColumn dgcBuildNumber;
        private System.Windows.Forms.Label lblFullPath;
        private System.Windows.Forms.TextBox txtFullPath;
        private IContainer components;
        private Panel panel1;
        #endregion

        #region コンストラクタ＆デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SaveMain()
		{
			// Order matters here. The controls must exist before InitializeString sets their
			// texts, the grids are bound only if the tables are initialised, and the service
			// registration comes last so that callbacks reach a fully built control.
			InitializeComponent();
			InitializeString();
			InitializeControls();
			InitializeDataBindings();
			InitializeServices();
		}

		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose( bool disposing )
		{
			// The grids and the title are detached from the shared tables before the designer
			// components are disposed. An exception during detaching is swallowed so
			// components.Dispose still runs.
			if( disposing )
			{
				try
				{
					if(dgDocument != null)
					{
						dgDocument.DataBindings.Clear();
						dgDocument.DataSource = null;
					}

					if(dgHistory != null)
					{
						dgHistory.DataBindings.Clear();
						dgHistory.DataSource = null;
					}

					if(txtTitle != null)
					{
						txtTitle.DataBindings.Clear();
					}
				}
				catch(Exception)	{}

				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SaveMain));
            this.ucMenuBox = new MenuBox();

            this.splitter1 = new System.Windows.Forms.Splitter();
            this.tcSave = new System.Windows.Forms.TabControl();
            this.tpBasic = new System.Windows.Forms.TabPage();
            this.btnRef = new System.Windows.Forms.Button();
            this.txtFullPath = new System.Windows.Forms.TextBox();
            this.lblFullPath = new System.Windows.Forms.Label();
            this.dgDocument = new System.Windows.Forms.DataGrid();
            this.tsDocument = new System.Windows.Forms.DataGridTableStyle();
            this.dgcRelation = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDocFile = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDocFolder = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.lblFile = new System.Windows.Forms.Label();
            this.txtFolder = new System.Windows.Forms.TextBox();
            this.lblFolder = new System.Windows.Forms.Label();
            this.tpHistory = new System.Windows.Forms.TabPage();
            this.dgHistory = new System.Windows.Forms.DataGrid();
            this.tsHistory = new System.Windows.Forms.DataGridTableStyle();
            this.dgcNo = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcNumber = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcDate = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcBuildNumber = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcComment = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcCompany = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcCharge = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcFile = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgcFolder = new System.Windows.Forms.DataGridTextBoxColumn();
            this.txtBuild = new System.Windows.Forms.TextBox();
            this.lblBuild = new System.Windows.Forms.Label();
            this.txtCharge = new System.Windows.Forms.TextBox();
            this.lblCharge = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.txtManageNumber = new System.Windows.Forms.TextBox();
            this.lblManageNumber = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tcSave.SuspendLayout();
            this.tpBasic.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgDocument)).BeginInit();
            this.tpHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgHistory)).BeginInit();
            this.panel1.SuspendLayout();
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
            this.ucMenuBox.SaveRequest += new System.EventHandler(this.ucMenuBox_SaveRequest);
            this.ucMenuBox.ReloadRequest += new System.EventHandler(this.ucMenuBox_ReloadRequest);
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
            // tcSave
            // 
            this.tcSave.AccessibleDescription = resources.GetString("tcSave.AccessibleDescription");
            this.tcSave.AccessibleName = resources.GetString("tcSave.AccessibleName");
            this.tcSave.Alignment = ((System.Windows.Forms.TabAlignment)(resources.GetObject("tcSave.Alignment")));
            this.tcSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tcSave.Anchor")));
            this.tcSave.Appearance = ((System.Windows.Forms.TabAppearance)(resources.GetObject("tcSave.Appearance")));
            this.tcSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tcSave.BackgroundImage")));
            this.tcSave.Controls.Add(this.tpBasic);
            this.tcSave.Controls.Add(this.tpHistory);
            this.tcSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tcSave.Dock")));
            this.tcSave.Enabled = ((bool)(resources.GetObject("tcSave.Enabled")));
            this.tcSave.Font = ((System.Drawing.Font)(resources.GetObject("tcSave.Font")));
            this.tcSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tcSave.ImeMode")));
            this.tcSave.ItemSize = ((System.Drawing.Size)(resources.GetObject("tcSave.ItemSize")));
            this.tcSave.Location = ((System.Drawing.Point)(resources.GetObject("tcSave.Location")));
            this.tcSave.Name = "tcSave";
            this.tcSave.Padding = ((System.Drawing.Point)(resources.GetObject("tcSave.Padding")));
            this.tcSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tcSave.RightToLeft")));
            this.tcSave.SelectedIndex = 0;
            this.tcSave.ShowToolTips = ((bool)(resources.GetObject("tcSave.ShowToolTips")));
            this.tcSave.Size = ((System.Drawing.Size)(resources.GetObject("tcSave.Size")));
            this.tcSave.TabIndex = ((int)(resources.GetObject("tcSave.TabIndex")));
            this.tcSave.Text = resources.GetString("tcSave.Text");
            this.tcSave.Visible = ((bool)(resources.GetObject("tcSave.Visible")));
            // 
            // tpBasic
            // 
            this.tpBasic.AccessibleDescription = resources.GetString("tpBasic.AccessibleDescription");
            this.tpBasic.AccessibleName = resources.GetString("tpBasic.AccessibleName");
            this.tpBasic.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpBasic.Anchor")));
            this.tpBasic.AutoScroll = ((bool)(resources.GetObject("tpBasic.AutoScroll")));
            this.tpBasic.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpBasic.AutoScrollMargin")));
            this.tpBasic.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpBasic.AutoScrollMinSize")));
            this.tpBasic.BackColor = System.Drawing.SystemColors.Control;
            this.tpBasic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpBasic.BackgroundImage")));
            this.tpBasic.Controls.Add(this.btnRef);
            this.tpBasic.Controls.Add(this.txtFullPath);
            this.tpBasic.Controls.Add(this.lblFullPath);
            this.tpBasic.Controls.Add(this.dgDocument);
            this.tpBasic.Controls.Add(this.txtTitle);
            this.tpBasic.Controls.Add(this.lblTitle);
            this.tpBasic.Controls.Add(this.txtFile);
            this.tpBasic.Controls.Add(this.lblFile);
            this.tpBasic.Controls.Add(this.txtFolder);
            this.tpBasic.Controls.Add(this.lblFolder);
            this.tpBasic.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpBasic.Dock")));
            this.tpBasic.Enabled = ((bool)(resources.GetObject("tpBasic.Enabled")));
            this.tpBasic.Font = ((System.Drawing.Font)(resources.GetObject("tpBasic.Font")));
            this.tpBasic.ImageIndex = ((int)(resources.GetObject("tpBasic.ImageIndex")));
            this.tpBasic.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpBasic.ImeMode")));
            this.tpBasic.Location = ((System.Drawing.Point)(resources.GetObject("tpBasic.Location")));
            this.tpBasic.Name = "tpBasic";
            this.tpBasic.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpBasic.RightToLeft")));
            this.tpBasic.Size = ((System.Drawing.Size)(resources.GetObject("tpBasic.Size")));
            this.tpBasic.TabIndex = ((int)(resources.GetObject("tpBasic.TabIndex")));
            this.tpBasic.Text = resources.GetString("tpBasic.Text");
            this.tpBasic.ToolTipText = resources.GetString("tpBasic.ToolTipText");
            this.tpBasic.Visible = ((bool)(resources.GetObject("tpBasic.Visible")));
            // 
            // btnRef
            // 
            this.btnRef.AccessibleDescription = resources.GetString("btnRef.AccessibleDescription");
            this.btnRef.AccessibleName = resources.GetString("btnRef.AccessibleName");
            this.btnRef.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRef.Anchor")));
            this.btnRef.BackColor = System.Drawing.SystemColors.Control;
            this.btnRef.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRef.BackgroundImage")));
            this.btnRef.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRef.Dock")));
            this.btnRef.Enabled = ((bool)(resources.GetObject("btnRef.Enabled")));
            this.btnRef.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRef.FlatStyle")));
            this.btnRef.Font = ((System.Drawing.Font)(resources.GetObject("btnRef.Font")));
            this.btnRef.Image = ((System.Drawing.Image)(resources.GetObject("btnRef.Image")));
            this.btnRef.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRef.ImageAlign")));
            this.btnRef.ImageIndex = ((int)(resources.GetObject("btnRef.ImageIndex")));
            this.btnRef.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRef.ImeMode")));
            this.btnRef.Location = ((System.Drawing.Point)(resources.GetObject("btnRef.Location")));
            this.btnRef.Name = "btnRef";
            this.btnRef.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRef.RightToLeft")));
            this.btnRef.Size = ((System.Drawing.Size)(resources.GetObject("btnRef.Size")));
            this.btnRef.TabIndex = ((int)(resources.GetObject("btnRef.TabIndex")));
            this.btnRef.Text = resources.GetString("btnRef.Text");
            this.btnRef.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRef.TextAlign")));
            this.btnRef.Visible = ((bool)(resources.GetObject("btnRef.Visible")));
            this.btnRef.Click += new System.EventHandler(this.btnRef_Click);
            // 
            // txtFullPath
            // 
            this.txtFullPath.AccessibleDescription = resources.GetString("txtFullPath.AccessibleDescription");
            this.txtFullPath.AccessibleName = resources.GetString("txtFullPath.AccessibleName");
            this.txtFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFullPath.Anchor")));
            this.txtFullPath.AutoSize = ((bool)(resources.GetObject("txtFullPath.AutoSize")));
            this.txtFullPath.BackColor = System.Drawing.SystemColors.Control;
            this.txtFullPath.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFullPath.BackgroundImage")));
            this.txtFullPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFullPath.Dock")));
            this.txtFullPath.Enabled = ((bool)(resources.GetObject("txtFullPath.Enabled")));
            this.txtFullPath.Font = ((System.Drawing.Font)(resources.GetObject("txtFullPath.Font")));
            this.txtFullPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFullPath.ImeMode")));
            this.txtFullPath.Location = ((System.Drawing.Point)(resources.GetObject("txtFullPath.Location")));
            this.txtFullPath.MaxLength = ((int)(resources.GetObject("txtFullPath.MaxLength")));
            this.txtFullPath.Multiline = ((bool)(resources.GetObject("txtFullPath.Multiline")));
            this.txtFullPath.Name = "txtFullPath";
            this.txtFullPath.PasswordChar = ((char)(resources.GetObject("txtFullPath.PasswordChar")));
            this.txtFullPath.ReadOnly = true;
            this.txtFullPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFullPath.RightToLeft")));
            this.txtFullPath.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFullPath.ScrollBars")));
            this.txtFullPath.Size = ((System.Drawing.Size)(resources.GetObject("txtFullPath.Size")));
            this.txtFullPath.TabIndex = ((int)(resources.GetObject("txtFullPath.TabIndex")));
            this.txtFullPath.Text = resources.GetString("txtFullPath.Text");
            this.txtFullPath.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFullPath.TextAlign")));
            this.txtFullPath.Visible = ((bool)(resources.GetObject("txtFullPath.Visible")));
            this.txtFullPath.WordWrap = ((bool)(resources.GetObject("txtFullPath.WordWrap")));
            this.txtFullPath.TextChanged += new System.EventHandler(this.txtFullPath_TextChanged);
            // 
            // lblFullPath
            // 
            this.lblFullPath.AccessibleDescription = resources.GetString("lblFullPath.AccessibleDescription");
            this.lblFullPath.AccessibleName = resources.GetString("lblFullPath.AccessibleName");
            this.lblFullPath.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFullPath.Anchor")));
            this.lblFullPath.AutoSize = ((bool)(resources.GetObject("lblFullPath.AutoSize")));
            this.lblFullPath.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFullPath.Dock")));
            this.lblFullPath.Enabled = ((bool)(resources.GetObject("lblFullPath.Enabled")));
            this.lblFullPath.Font = ((System.Drawing.Font)(resources.GetObject("lblFullPath.Font")));
            this.lblFullPath.Image = ((System.Drawing.Image)(resources.GetObject("lblFullPath.Image")));
            this.lblFullPath.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFullPath.ImageAlign")));
            this.lblFullPath.ImageIndex = ((int)(resources.GetObject("lblFullPath.ImageIndex")));
            this.lblFullPath.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFullPath.ImeMode")));
            this.lblFullPath.Location = ((System.Drawing.Point)(resources.GetObject("lblFullPath.Location")));
            this.lblFullPath.Name = "lblFullPath";
            this.lblFullPath.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFullPath.RightToLeft")));
            this.lblFullPath.Size = ((System.Drawing.Size)(resources.GetObject("lblFullPath.Size")));
            this.lblFullPath.TabIndex = ((int)(resources.GetObject("lblFullPath.TabIndex")));
            this.lblFullPath.Text = resources.GetString("lblFullPath.Text");
            this.lblFullPath.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFullPath.TextAlign")));
            this.lblFullPath.Visible = ((bool)(resources.GetObject("lblFullPath.Visible")));
            // 
            // dgDocument
            // 
            this.dgDocument.AccessibleDescription = resources.GetString("dgDocument.AccessibleDescription");
            this.dgDocument.AccessibleName = resources.GetString("dgDocument.AccessibleName");
            this.dgDocument.AllowDrop = true;
            this.dgDocument.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dgDocument.Anchor")));
            this.dgDocument.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgDocument.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgDocument.BackgroundImage")));
            this.dgDocument.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgDocument.CaptionBackColor = System.Drawing.SystemColors.Control;
            this.dgDocument.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dgDocument.CaptionFont")));
            this.dgDocument.CaptionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgDocument.CaptionText = resources.GetString("dgDocument.CaptionText");
            this.dgDocument.DataMember = "";
            this.dgDocument.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dgDocument.Dock")));
            this.dgDocument.Enabled = ((bool)(resources.GetObject("dgDocument.Enabled")));
            this.dgDocument.Font = ((System.Drawing.Font)(resources.GetObject("dgDocument.Font")));
            this.dgDocument.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgDocument.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dgDocument.ImeMode")));
            this.dgDocument.Location = ((System.Drawing.Point)(resources.GetObject("dgDocument.Location")));
            this.dgDocument.Name = "dgDocument";
            this.dgDocument.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dgDocument.RightToLeft")));
            this.dgDocument.Size = ((System.Drawing.Size)(resources.GetObject("dgDocument.Size")));
            this.dgDocument.TabIndex = ((int)(resources.GetObject("dgDocument.TabIndex")));
            this.dgDocument.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.tsDocument});
            this.dgDocument.Visible = ((bool)(resources.GetObject("dgDocument.Visible")));
            this.dgDocument.DragDrop += new System.Windows.Forms.DragEventHandler(this.dgDocument_DragDrop);
            this.dgDocument.DragEnter += new System.Windows.Forms.DragEventHandler(this.dgDocument_DragEnter);
            // 
            // tsDocument
            // 
            this.tsDocument.DataGrid = this.dgDocument;
            this.tsDocument.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcRelation,
            this.dgcDocFile,
            this.dgcDocFolder});
            this.tsDocument.HeaderFont = ((System.Drawing.Font)(resources.GetObject("tsDocument.HeaderFont")));
            this.tsDocument.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.tsDocument.MappingName = "RelationDocument";
            this.tsDocument.PreferredColumnWidth = ((int)(resources.GetObject("tsDocument.PreferredColumnWidth")));
            this.tsDocument.PreferredRowHeight = ((int)(resources.GetObject("tsDocument.PreferredRowHeight")));
            this.tsDocument.RowHeadersVisible = false;
            this.tsDocument.RowHeaderWidth = ((int)(resources.GetObject("tsDocument.RowHeaderWidth")));
            // 
            // dgcRelation
            // 
            this.dgcRelation.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcRelation.Alignment")));
            this.dgcRelation.Format = "";
            this.dgcRelation.FormatInfo = null;
            this.dgcRelation.HeaderText = resources.GetString("dgcRelation.HeaderText");
            this.dgcRelation.MappingName = resources.GetString("dgcRelation.MappingName");
            this.dgcRelation.NullText = resources.GetString("dgcRelation.NullText");
            this.dgcRelation.Width = ((int)(resources.GetObject("dgcRelation.Width")));
            // 
            // dgcDocFile
            // 
            this.dgcDocFile.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcDocFile.Alignment")));
            this.dgcDocFile.Format = "";
            this.dgcDocFile.FormatInfo = null;
            this.dgcDocFile.HeaderText = resources.GetString("dgcDocFile.HeaderText");
            this.dgcDocFile.MappingName = resources.GetString("dgcDocFile.MappingName");
            this.dgcDocFile.NullText = resources.GetString("dgcDocFile.NullText");
            this.dgcDocFile.ReadOnly = true;
            this.dgcDocFile.Width = ((int)(resources.GetObject("dgcDocFile.Width")));
            // 
            // dgcDocFolder
            // 
            this.dgcDocFolder.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcDocFolder.Alignment")));
            this.dgcDocFolder.Format = "";
            this.dgcDocFolder.FormatInfo = null;
            this.dgcDocFolder.HeaderText = resources.GetString("dgcDocFolder.HeaderText");
            this.dgcDocFolder.MappingName = resources.GetString("dgcDocFolder.MappingName");
            this.dgcDocFolder.NullText = resources.GetString("dgcDocFolder.NullText");
            this.dgcDocFolder.ReadOnly = true;
            this.dgcDocFolder.Width = ((int)(resources.GetObject("dgcDocFolder.Width")));
            // 
            // txtTitle
            // 
            this.txtTitle.AccessibleDescription = resources.GetString("txtTitle.AccessibleDescription");
            this.txtTitle.AccessibleName = resources.GetString("txtTitle.AccessibleName");
            this.txtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtTitle.Anchor")));
            this.txtTitle.AutoSize = ((bool)(resources.GetObject("txtTitle.AutoSize")));
            this.txtTitle.BackColor = System.Drawing.SystemColors.Window;
            this.txtTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtTitle.BackgroundImage")));
            this.txtTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtTitle.Dock")));
            this.txtTitle.Enabled = ((bool)(resources.GetObject("txtTitle.Enabled")));
            this.txtTitle.Font = ((System.Drawing.Font)(resources.GetObject("txtTitle.Font")));
            this.txtTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtTitle.ImeMode")));
            this.txtTitle.Location = ((System.Drawing.Point)(resources.GetObject("txtTitle.Location")));
            this.txtTitle.MaxLength = ((int)(resources.GetObject("txtTitle.MaxLength")));
            this.txtTitle.Multiline = ((bool)(resources.GetObject("txtTitle.Multiline")));
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.PasswordChar = ((char)(resources.GetObject("txtTitle.PasswordChar")));
            this.txtTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtTitle.RightToLeft")));
            this.txtTitle.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtTitle.ScrollBars")));
            this.txtTitle.Size = ((System.Drawing.Size)(resources.GetObject("txtTitle.Size")));
            this.txtTitle.TabIndex = ((int)(resources.GetObject("txtTitle.TabIndex")));
            this.txtTitle.Text = resources.GetString("txtTitle.Text");
            this.txtTitle.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtTitle.TextAlign")));
            this.txtTitle.Visible = ((bool)(resources.GetObject("txtTitle.Visible")));
            this.txtTitle.WordWrap = ((bool)(resources.GetObject("txtTitle.WordWrap")));
            this.txtTitle.Validated += new System.EventHandler(this.txtTitle_Validated);
            this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.AccessibleDescription = resources.GetString("lblTitle.AccessibleDescription");
            this.lblTitle.AccessibleName = resources.GetString("lblTitle.AccessibleName");
            this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTitle.Anchor")));
            this.lblTitle.AutoSize = ((bool)(resources.GetObject("lblTitle.AutoSize")));
            this.lblTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTitle.Dock")));
            this.lblTitle.Enabled = ((bool)(resources.GetObject("lblTitle.Enabled")));
            this.lblTitle.Font = ((System.Drawing.Font)(resources.GetObject("lblTitle.Font")));
            this.lblTitle.Image = ((System.Drawing.Image)(resources.GetObject("lblTitle.Image")));
            this.lblTitle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.ImageAlign")));
            this.lblTitle.ImageIndex = ((int)(resources.GetObject("lblTitle.ImageIndex")));
            this.lblTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTitle.ImeMode")));
            this.lblTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblTitle.Location")));
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTitle.RightToLeft")));
            this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
            this.lblTitle.TabIndex = ((int)(resources.GetObject("lblTitle.TabIndex")));
            this.lblTitle.Text = resources.GetString("lblTitle.Text");
            this.lblTitle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTitle.TextAlign")));
            this.lblTitle.Visible = ((bool)(resources.GetObject("lblTitle.Visible")));
            // 
            // txtFile
            // 
            this.txtFile.AccessibleDescription = resources.GetString("txtFile.AccessibleDescription");
            this.txtFile.AccessibleName = resources.GetString("txtFile.AccessibleName");
            this.txtFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFile.Anchor")));
            this.txtFile.AutoSize = ((bool)(resources.GetObject("txtFile.AutoSize")));
            this.txtFile.BackColor = System.Drawing.SystemColors.Window;
            this.txtFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFile.BackgroundImage")));
            this.txtFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFile.Dock")));
            this.txtFile.Enabled = ((bool)(resources.GetObject("txtFile.Enabled")));
            this.txtFile.Font = ((System.Drawing.Font)(resources.GetObject("txtFile.Font")));
            this.txtFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFile.ImeMode")));
            this.txtFile.Location = ((System.Drawing.Point)(resources.GetObject("txtFile.Location")));
            this.txtFile.MaxLength = ((int)(resources.GetObject("txtFile.MaxLength")));
            this.txtFile.Multiline = ((bool)(resources.GetObject("txtFile.Multiline")));
            this.txtFile.Name = "txtFile";
            this.txtFile.PasswordChar = ((char)(resources.GetObject("txtFile.PasswordChar")));
            this.txtFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFile.RightToLeft")));
            this.txtFile.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFile.ScrollBars")));
            this.txtFile.Size = ((System.Drawing.Size)(resources.GetObject("txtFile.Size")));
            this.txtFile.TabIndex = ((int)(resources.GetObject("txtFile.TabIndex")));
            this.txtFile.Text = resources.GetString("txtFile.Text");
            this.txtFile.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFile.TextAlign")));
            this.txtFile.Visible = ((bool)(resources.GetObject("txtFile.Visible")));
            this.txtFile.WordWrap = ((bool)(resources.GetObject("txtFile.WordWrap")));
            // 
            // lblFile
            // 
            this.lblFile.AccessibleDescription = resources.GetString("lblFile.AccessibleDescription");
            this.lblFile.AccessibleName = resources.GetString("lblFile.AccessibleName");
            this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFile.Anchor")));
            this.lblFile.AutoSize = ((bool)(resources.GetObject("lblFile.AutoSize")));
            this.lblFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFile.Dock")));
            this.lblFile.Enabled = ((bool)(resources.GetObject("lblFile.Enabled")));
            this.lblFile.Font = ((System.Drawing.Font)(resources.GetObject("lblFile.Font")));
            this.lblFile.Image = ((System.Drawing.Image)(resources.GetObject("lblFile.Image")));
            this.lblFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.ImageAlign")));
            this.lblFile.ImageIndex = ((int)(resources.GetObject("lblFile.ImageIndex")));
            this.lblFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFile.ImeMode")));
            this.lblFile.Location = ((System.Drawing.Point)(resources.GetObject("lblFile.Location")));
            this.lblFile.Name = "lblFile";
            this.lblFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFile.RightToLeft")));
            this.lblFile.Size = ((System.Drawing.Size)(resources.GetObject("lblFile.Size")));
            this.lblFile.TabIndex = ((int)(resources.GetObject("lblFile.TabIndex")));
            this.lblFile.Text = resources.GetString("lblFile.Text");
            this.lblFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.TextAlign")));
            this.lblFile.Visible = ((bool)(resources.GetObject("lblFile.Visible")));
            // 
            // txtFolder
            // 
            this.txtFolder.AccessibleDescription = resources.GetString("txtFolder.AccessibleDescription");
            this.txtFolder.AccessibleName = resources.GetString("txtFolder.AccessibleName");
            this.txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtFolder.Anchor")));
            this.txtFolder.AutoSize = ((bool)(resources.GetObject("txtFolder.AutoSize")));
            this.txtFolder.BackColor = System.Drawing.SystemColors.Window;
            this.txtFolder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtFolder.BackgroundImage")));
            this.txtFolder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtFolder.Dock")));
            this.txtFolder.Enabled = ((bool)(resources.GetObject("txtFolder.Enabled")));
            this.txtFolder.Font = ((System.Drawing.Font)(resources.GetObject("txtFolder.Font")));
            this.txtFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtFolder.ImeMode")));
            this.txtFolder.Location = ((System.Drawing.Point)(resources.GetObject("txtFolder.Location")));
            this.txtFolder.MaxLength = ((int)(resources.GetObject("txtFolder.MaxLength")));
            this.txtFolder.Multiline = ((bool)(resources.GetObject("txtFolder.Multiline")));
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.PasswordChar = ((char)(resources.GetObject("txtFolder.PasswordChar")));
            this.txtFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtFolder.RightToLeft")));
            this.txtFolder.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtFolder.ScrollBars")));
            this.txtFolder.Size = ((System.Drawing.Size)(resources.GetObject("txtFolder.Size")));
            this.txtFolder.TabIndex = ((int)(resources.GetObject("txtFolder.TabIndex")));
            this.txtFolder.Text = resources.GetString("txtFolder.Text");
            this.txtFolder.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtFolder.TextAlign")));
            this.txtFolder.Visible = ((bool)(resources.GetObject("txtFolder.Visible")));
            this.txtFolder.WordWrap = ((bool)(resources.GetObject("txtFolder.WordWrap")));
            // 
            // lblFolder
            // 
            this.lblFolder.AccessibleDescription = resources.GetString("lblFolder.AccessibleDescription");
            this.lblFolder.AccessibleName = resources.GetString("lblFolder.AccessibleName");
            this.lblFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFolder.Anchor")));
            this.lblFolder.AutoSize = ((bool)(resources.GetObject("lblFolder.AutoSize")));
            this.lblFolder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFolder.Dock")));
            this.lblFolder.Enabled = ((bool)(resources.GetObject("lblFolder.Enabled")));
            this.lblFolder.Font = ((System.Drawing.Font)(resources.GetObject("lblFolder.Font")));
            this.lblFolder.Image = ((System.Drawing.Image)(resources.GetObject("lblFolder.Image")));
            this.lblFolder.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFolder.ImageAlign")));
            this.lblFolder.ImageIndex = ((int)(resources.GetObject("lblFolder.ImageIndex")));
            this.lblFolder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFolder.ImeMode")));
            this.lblFolder.Location = ((System.Drawing.Point)(resources.GetObject("lblFolder.Location")));
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFolder.RightToLeft")));
            this.lblFolder.Size = ((System.Drawing.Size)(resources.GetObject("lblFolder.Size")));
            this.lblFolder.TabIndex = ((int)(resources.GetObject("lblFolder.TabIndex")));
            this.lblFolder.Text = resources.GetString("lblFolder.Text");
            this.lblFolder.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFolder.TextAlign")));
            this.lblFolder.Visible = ((bool)(resources.GetObject("lblFolder.Visible")));
            // 
            // tpHistory
            // 
            this.tpHistory.AccessibleDescription = resources.GetString("tpHistory.AccessibleDescription");
            this.tpHistory.AccessibleName = resources.GetString("tpHistory.AccessibleName");
            this.tpHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tpHistory.Anchor")));
            this.tpHistory.AutoScroll = ((bool)(resources.GetObject("tpHistory.AutoScroll")));
            this.tpHistory.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("tpHistory.AutoScrollMargin")));
            this.tpHistory.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("tpHistory.AutoScrollMinSize")));
            this.tpHistory.BackColor = System.Drawing.SystemColors.Control;
            this.tpHistory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tpHistory.BackgroundImage")));
            this.tpHistory.Controls.Add(this.dgHistory);
            this.tpHistory.Controls.Add(this.txtBuild);
            this.tpHistory.Controls.Add(this.lblBuild);
            this.tpHistory.Controls.Add(this.txtCharge);
            this.tpHistory.Controls.Add(this.lblCharge);
            this.tpHistory.Controls.Add(this.txtCompany);
            this.tpHistory.Controls.Add(this.lblCompany);
            this.tpHistory.Controls.Add(this.txtComment);
            this.tpHistory.Controls.Add(this.lblComment);
            this.tpHistory.Controls.Add(this.txtManageNumber);
            this.tpHistory.Controls.Add(this.lblManageNumber);
            this.tpHistory.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tpHistory.Dock")));
            this.tpHistory.Enabled = ((bool)(resources.GetObject("tpHistory.Enabled")));
            this.tpHistory.Font = ((System.Drawing.Font)(resources.GetObject("tpHistory.Font")));
            this.tpHistory.ImageIndex = ((int)(resources.GetObject("tpHistory.ImageIndex")));
            this.tpHistory.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tpHistory.ImeMode")));
            this.tpHistory.Location = ((System.Drawing.Point)(resources.GetObject("tpHistory.Location")));
            this.tpHistory.Name = "tpHistory";
            this.tpHistory.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tpHistory.RightToLeft")));
            this.tpHistory.Size = ((System.Drawing.Size)(resources.GetObject("tpHistory.Size")));
            this.tpHistory.TabIndex = ((int)(resources.GetObject("tpHistory.TabIndex")));
            this.tpHistory.Text = resources.GetString("tpHistory.Text");
            this.tpHistory.ToolTipText = resources.GetString("tpHistory.ToolTipText");
            this.tpHistory.Visible = ((bool)(resources.GetObject("tpHistory.Visible")));
            // 
            // dgHistory
            // 
            this.dgHistory.AccessibleDescription = resources.GetString("dgHistory.AccessibleDescription");
            this.dgHistory.AccessibleName = resources.GetString("dgHistory.AccessibleName");
            this.dgHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("dgHistory.Anchor")));
            this.dgHistory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("dgHistory.BackgroundImage")));
            this.dgHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.dgHistory.CaptionBackColor = System.Drawing.SystemColors.Control;
            this.dgHistory.CaptionFont = ((System.Drawing.Font)(resources.GetObject("dgHistory.CaptionFont")));
            this.dgHistory.CaptionForeColor = System.Drawing.SystemColors.WindowText;
            this.dgHistory.CaptionText = resources.GetString("dgHistory.CaptionText");
            this.dgHistory.DataMember = "";
            this.dgHistory.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("dgHistory.Dock")));
            this.dgHistory.Enabled = ((bool)(resources.GetObject("dgHistory.Enabled")));
            this.dgHistory.Font = ((System.Drawing.Font)(resources.GetObject("dgHistory.Font")));
            this.dgHistory.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.dgHistory.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("dgHistory.ImeMode")));
            this.dgHistory.Location = ((System.Drawing.Point)(resources.GetObject("dgHistory.Location")));
            this.dgHistory.Name = "dgHistory";
            this.dgHistory.ReadOnly = true;
            this.dgHistory.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("dgHistory.RightToLeft")));
            this.dgHistory.Size = ((System.Drawing.Size)(resources.GetObject("dgHistory.Size")));
            this.dgHistory.TabIndex = ((int)(resources.GetObject("dgHistory.TabIndex")));
            this.dgHistory.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.tsHistory});
            this.dgHistory.Visible = ((bool)(resources.GetObject("dgHistory.Visible")));
            // 
            // tsHistory
            // 
            this.tsHistory.DataGrid = this.dgHistory;
            this.tsHistory.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
            this.dgcNo,
            this.dgcNumber,
            this.dgcDate,
            this.dgcBuildNumber,
            this.dgcComment,
            this.dgcCompany,
            this.dgcCharge,
            this.dgcFile,
            this.dgcFolder});
            this.tsHistory.HeaderFont = ((System.Drawing.Font)(resources.GetObject("tsHistory.HeaderFont")));
            this.tsHistory.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.tsHistory.MappingName = "NpjLog";
            this.tsHistory.PreferredColumnWidth = ((int)(resources.GetObject("tsHistory.PreferredColumnWidth")));
            this.tsHistory.PreferredRowHeight = ((int)(resources.GetObject("tsHistory.PreferredRowHeight")));
            this.tsHistory.RowHeadersVisible = false;
            this.tsHistory.RowHeaderWidth = ((int)(resources.GetObject("tsHistory.RowHeaderWidth")));
            // 
            // dgcNo
            // 
            this.dgcNo.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcNo.Alignment")));
            this.dgcNo.Format = "";
            this.dgcNo.FormatInfo = null;
            this.dgcNo.HeaderText = resources.GetString("dgcNo.HeaderText");
            this.dgcNo.MappingName = resources.GetString("dgcNo.MappingName");
            this.dgcNo.NullText = resources.GetString("dgcNo.NullText");
            this.dgcNo.Width = ((int)(resources.GetObject("dgcNo.Width")));
            // 
            // dgcNumber
            // 
            this.dgcNumber.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcNumber.Alignment")));
            this.dgcNumber.Format = "";
            this.dgcNumber.FormatInfo = null;
            this.dgcNumber.HeaderText = resources.GetString("dgcNumber.HeaderText");
            this.dgcNumber.MappingName = resources.GetString("dgcNumber.MappingName");
            this.dgcNumber.NullText = resources.GetString("dgcNumber.NullText");
            this.dgcNumber.Width = ((int)(resources.GetObject("dgcNumber.Width")));
            // 
            // dgcDate
            // 
            this.dgcDate.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcDate.Alignment")));
            this.dgcDate.Format = "";
            this.dgcDate.FormatInfo = null;
            this.dgcDate.HeaderText = resources.GetString("dgcDate.HeaderText");
            this.dgcDate.MappingName = resources.GetString("dgcDate.MappingName");
            this.dgcDate.NullText = resources.GetString("dgcDate.NullText");
            this.dgcDate.Width = ((int)(resources.GetObject("dgcDate.Width")));
            // 
            // dgcBuildNumber
            // 
            this.dgcBuildNumber.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcBuildNumber.Alignment")));
            this.dgcBuildNumber.Format = "";
            this.dgcBuildNumber.FormatInfo = null;
            this.dgcBuildNumber.HeaderText = resources.GetString("dgcBuildNumber.HeaderText");
            this.dgcBuildNumber.MappingName = resources.GetString("dgcBuildNumber.MappingName");
            this.dgcBuildNumber.NullText = resources.GetString("dgcBuildNumber.NullText");
            this.dgcBuildNumber.Width = ((int)(resources.GetObject("dgcBuildNumber.Width")));
            // 
            // dgcComment
            // 
            this.dgcComment.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcComment.Alignment")));
            this.dgcComment.Format = "";
            this.dgcComment.FormatInfo = null;
            this.dgcComment.HeaderText = resources.GetString("dgcComment.HeaderText");
            this.dgcComment.MappingName = resources.GetString("dgcComment.MappingName");
            this.dgcComment.NullText = resources.GetString("dgcComment.NullText");
            this.dgcComment.Width = ((int)(resources.GetObject("dgcComment.Width")));
            // 
            // dgcCompany
            // 
            this.dgcCompany.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcCompany.Alignment")));
            this.dgcCompany.Format = "";
            this.dgcCompany.FormatInfo = null;
            this.dgcCompany.HeaderText = resources.GetString("dgcCompany.HeaderText");
            this.dgcCompany.MappingName = resources.GetString("dgcCompany.MappingName");
            this.dgcCompany.NullText = resources.GetString("dgcCompany.NullText");
            this.dgcCompany.Width = ((int)(resources.GetObject("dgcCompany.Width")));
            // 
            // dgcCharge
            // 
            this.dgcCharge.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcCharge.Alignment")));
            this.dgcCharge.Format = "";
            this.dgcCharge.FormatInfo = null;
            this.dgcCharge.HeaderText = resources.GetString("dgcCharge.HeaderText");
            this.dgcCharge.MappingName = resources.GetString("dgcCharge.MappingName");
            this.dgcCharge.NullText = resources.GetString("dgcCharge.NullText");
            this.dgcCharge.Width = ((int)(resources.GetObject("dgcCharge.Width")));
            // 
            // dgcFile
            // 
            this.dgcFile.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcFile.Alignment")));
            this.dgcFile.Format = "";
            this.dgcFile.FormatInfo = null;
            this.dgcFile.HeaderText = resources.GetString("dgcFile.HeaderText");
            this.dgcFile.MappingName = resources.GetString("dgcFile.MappingName");
            this.dgcFile.NullText = resources.GetString("dgcFile.NullText");
            this.dgcFile.Width = ((int)(resources.GetObject("dgcFile.Width")));
            // 
            // dgcFolder
            // 
            this.dgcFolder.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("dgcFolder.Alignment")));
            this.dgcFolder.Format = "";
            this.dgcFolder.FormatInfo = null;
            this.dgcFolder.HeaderText = resources.GetString("dgcFolder.HeaderText");
            this.dgcFolder.MappingName = resources.GetString("dgcFolder.MappingName");
            this.dgcFolder.NullText = resources.GetString("dgcFolder.NullText");
            this.dgcFolder.Width = ((int)(resources.GetObject("dgcFolder.Width")));
            // 
            // txtBuild
            // 
            this.txtBuild.AccessibleDescription = resources.GetString("txtBuild.AccessibleDescription");
            this.txtBuild.AccessibleName = resources.GetString("txtBuild.AccessibleName");
            this.txtBuild.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtBuild.Anchor")));
            this.txtBuild.AutoSize = ((bool)(resources.GetObject("txtBuild.AutoSize")));
            this.txtBuild.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtBuild.BackgroundImage")));
            this.txtBuild.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBuild.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtBuild.Dock")));
            this.txtBuild.Enabled = ((bool)(resources.GetObject("txtBuild.Enabled")));
            this.txtBuild.Font = ((System.Drawing.Font)(resources.GetObject("txtBuild.Font")));
            this.txtBuild.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtBuild.ImeMode")));
            this.txtBuild.Location = ((System.Drawing.Point)(resources.GetObject("txtBuild.Location")));
            this.txtBuild.MaxLength = ((int)(resources.GetObject("txtBuild.MaxLength")));
            this.txtBuild.Multiline = ((bool)(resources.GetObject("txtBuild.Multiline")));
            this.txtBuild.Name = "txtBuild";
            this.txtBuild.PasswordChar = ((char)(resources.GetObject("txtBuild.PasswordChar")));
            this.txtBuild.ReadOnly = true;
            this.txtBuild.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtBuild.RightToLeft")));
            this.txtBuild.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtBuild.ScrollBars")));
            this.txtBuild.Size = ((System.Drawing.Size)(resources.GetObject("txtBuild.Size")));
            this.txtBuild.TabIndex = ((int)(resources.GetObject("txtBuild.TabIndex")));
            this.txtBuild.Text = resources.GetString("txtBuild.Text");
            this.txtBuild.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtBuild.TextAlign")));
            this.txtBuild.Visible = ((bool)(resources.GetObject("txtBuild.Visible")));
            this.txtBuild.WordWrap = ((bool)(resources.GetObject("txtBuild.WordWrap")));
            // 
            // lblBuild
            // 
            this.lblBuild.AccessibleDescription = resources.GetString("lblBuild.AccessibleDescription");
            this.lblBuild.AccessibleName = resources.GetString("lblBuild.AccessibleName");
            this.lblBuild.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblBuild.Anchor")));
            this.lblBuild.AutoSize = ((bool)(resources.GetObject("lblBuild.AutoSize")));
            this.lblBuild.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblBuild.Dock")));
            this.lblBuild.Enabled = ((bool)(resources.GetObject("lblBuild.Enabled")));
            this.lblBuild.Font = ((System.Drawing.Font)(resources.GetObject("lblBuild.Font")));
            this.lblBuild.Image = ((System.Drawing.Image)(resources.GetObject("lblBuild.Image")));
            this.lblBuild.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBuild.ImageAlign")));
            this.lblBuild.ImageIndex = ((int)(resources.GetObject("lblBuild.ImageIndex")));
            this.lblBuild.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblBuild.ImeMode")));
            this.lblBuild.Location = ((System.Drawing.Point)(resources.GetObject("lblBuild.Location")));
            this.lblBuild.Name = "lblBuild";
            this.lblBuild.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblBuild.RightToLeft")));
            this.lblBuild.Size = ((System.Drawing.Size)(resources.GetObject("lblBuild.Size")));
            this.lblBuild.TabIndex = ((int)(resources.GetObject("lblBuild.TabIndex")));
            this.lblBuild.Text = resources.GetString("lblBuild.Text");
            this.lblBuild.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblBuild.TextAlign")));
            this.lblBuild.Visible = ((bool)(resources.GetObject("lblBuild.Visible")));
            // 
            // txtCharge
            // 
            this.txtCharge.AccessibleDescription = resources.GetString("txtCharge.AccessibleDescription");
            this.txtCharge.AccessibleName = resources.GetString("txtCharge.AccessibleName");
            this.txtCharge.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCharge.Anchor")));
            this.txtCharge.AutoSize = ((bool)(resources.GetObject("txtCharge.AutoSize")));
            this.txtCharge.BackColor = System.Drawing.SystemColors.Window;
            this.txtCharge.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCharge.BackgroundImage")));
            this.txtCharge.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCharge.Dock")));
            this.txtCharge.Enabled = ((bool)(resources.GetObject("txtCharge.Enabled")));
            this.txtCharge.Font = ((System.Drawing.Font)(resources.GetObject("txtCharge.Font")));
            this.txtCharge.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCharge.ImeMode")));
            this.txtCharge.Location = ((System.Drawing.Point)(resources.GetObject("txtCharge.Location")));
            this.txtCharge.MaxLength = ((int)(resources.GetObject("txtCharge.MaxLength")));
            this.txtCharge.Multiline = ((bool)(resources.GetObject("txtCharge.Multiline")));
            this.txtCharge.Name = "txtCharge";
            this.txtCharge.PasswordChar = ((char)(resources.GetObject("txtCharge.PasswordChar")));
            this.txtCharge.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCharge.RightToLeft")));
            this.txtCharge.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCharge.ScrollBars")));
            this.txtCharge.Size = ((System.Drawing.Size)(resources.GetObject("txtCharge.Size")));
            this.txtCharge.TabIndex = ((int)(resources.GetObject("txtCharge.TabIndex")));
            this.txtCharge.Text = resources.GetString("txtCharge.Text");
            this.txtCharge.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCharge.TextAlign")));
            this.txtCharge.Visible = ((bool)(resources.GetObject("txtCharge.Visible")));
            this.txtCharge.WordWrap = ((bool)(resources.GetObject("txtCharge.WordWrap")));
            // 
            // lblCharge
            // 
            this.lblCharge.AccessibleDescription = resources.GetString("lblCharge.AccessibleDescription");
            this.lblCharge.AccessibleName = resources.GetString("lblCharge.AccessibleName");
            this.lblCharge.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCharge.Anchor")));
            this.lblCharge.AutoSize = ((bool)(resources.GetObject("lblCharge.AutoSize")));
            this.lblCharge.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCharge.Dock")));
            this.lblCharge.Enabled = ((bool)(resources.GetObject("lblCharge.Enabled")));
            this.lblCharge.Font = ((System.Drawing.Font)(resources.GetObject("lblCharge.Font")));
            this.lblCharge.Image = ((System.Drawing.Image)(resources.GetObject("lblCharge.Image")));
            this.lblCharge.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCharge.ImageAlign")));
            this.lblCharge.ImageIndex = ((int)(resources.GetObject("lblCharge.ImageIndex")));
            this.lblCharge.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCharge.ImeMode")));
            this.lblCharge.Location = ((System.Drawing.Point)(resources.GetObject("lblCharge.Location")));
            this.lblCharge.Name = "lblCharge";
            this.lblCharge.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCharge.RightToLeft")));
            this.lblCharge.Size = ((System.Drawing.Size)(resources.GetObject("lblCharge.Size")));
            this.lblCharge.TabIndex = ((int)(resources.GetObject("lblCharge.TabIndex")));
            this.lblCharge.Text = resources.GetString("lblCharge.Text");
            this.lblCharge.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCharge.TextAlign")));
            this.lblCharge.Visible = ((bool)(resources.GetObject("lblCharge.Visible")));
            // 
            // txtCompany
            // 
            this.txtCompany.AccessibleDescription = resources.GetString("txtCompany.AccessibleDescription");
            this.txtCompany.AccessibleName = resources.GetString("txtCompany.AccessibleName");
            this.txtCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompany.Anchor")));
            this.txtCompany.AutoSize = ((bool)(resources.GetObject("txtCompany.AutoSize")));
            this.txtCompany.BackColor = System.Drawing.SystemColors.Window;
            this.txtCompany.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtCompany.BackgroundImage")));
            this.txtCompany.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtCompany.Dock")));
            this.txtCompany.Enabled = ((bool)(resources.GetObject("txtCompany.Enabled")));
            this.txtCompany.Font = ((System.Drawing.Font)(resources.GetObject("txtCompany.Font")));
            this.txtCompany.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtCompany.ImeMode")));
            this.txtCompany.Location = ((System.Drawing.Point)(resources.GetObject("txtCompany.Location")));
            this.txtCompany.MaxLength = ((int)(resources.GetObject("txtCompany.MaxLength")));
            this.txtCompany.Multiline = ((bool)(resources.GetObject("txtCompany.Multiline")));
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.PasswordChar = ((char)(resources.GetObject("txtCompany.PasswordChar")));
            this.txtCompany.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtCompany.RightToLeft")));
            this.txtCompany.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtCompany.ScrollBars")));
            this.txtCompany.Size = ((System.Drawing.Size)(resources.GetObject("txtCompany.Size")));
            this.txtCompany.TabIndex = ((int)(resources.GetObject("txtCompany.TabIndex")));
            this.txtCompany.Text = resources.GetString("txtCompany.Text");
            this.txtCompany.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtCompany.TextAlign")));
            this.txtCompany.Visible = ((bool)(resources.GetObject("txtCompany.Visible")));
            this.txtCompany.WordWrap = ((bool)(resources.GetObject("txtCompany.WordWrap")));
            // 
            // lblCompany
            // 
            this.lblCompany.AccessibleDescription = resources.GetString("lblCompany.AccessibleDescription");
            this.lblCompany.AccessibleName = resources.GetString("lblCompany.AccessibleName");
            this.lblCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCompany.Anchor")));
            this.lblCompany.AutoSize = ((bool)(resources.GetObject("lblCompany.AutoSize")));
            this.lblCompany.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCompany.Dock")));
            this.lblCompany.Enabled = ((bool)(resources.GetObject("lblCompany.Enabled")));
            this.lblCompany.Font = ((System.Drawing.Font)(resources.GetObject("lblCompany.Font")));
            this.lblCompany.Image = ((System.Drawing.Image)(resources.GetObject("lblCompany.Image")));
            this.lblCompany.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompany.ImageAlign")));
            this.lblCompany.ImageIndex = ((int)(resources.GetObject("lblCompany.ImageIndex")));
            this.lblCompany.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCompany.ImeMode")));
            this.lblCompany.Location = ((System.Drawing.Point)(resources.GetObject("lblCompany.Location")));
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCompany.RightToLeft")));
            this.lblCompany.Size = ((System.Drawing.Size)(resources.GetObject("lblCompany.Size")));
            this.lblCompany.TabIndex = ((int)(resources.GetObject("lblCompany.TabIndex")));
            this.lblCompany.Text = resources.GetString("lblCompany.Text");
            this.lblCompany.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCompany.TextAlign")));
            this.lblCompany.Visible = ((bool)(resources.GetObject("lblCompany.Visible")));
            // 
            // txtComment
            // 
            this.txtComment.AccessibleDescription = resources.GetString("txtComment.AccessibleDescription");
            this.txtComment.AccessibleName = resources.GetString("txtComment.AccessibleName");
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtComment.Anchor")));
            this.txtComment.AutoSize = ((bool)(resources.GetObject("txtComment.AutoSize")));
            this.txtComment.BackColor = System.Drawing.SystemColors.Window;
            this.txtComment.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtComment.BackgroundImage")));
            this.txtComment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtComment.Dock")));
            this.txtComment.Enabled = ((bool)(resources.GetObject("txtComment.Enabled")));
            this.txtComment.Font = ((System.Drawing.Font)(resources.GetObject("txtComment.Font")));
            this.txtComment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtComment.ImeMode")));
            this.txtComment.Location = ((System.Drawing.Point)(resources.GetObject("txtComment.Location")));
            this.txtComment.MaxLength = ((int)(resources.GetObject("txtComment.MaxLength")));
            this.txtComment.Multiline = ((bool)(resources.GetObject("txtComment.Multiline")));
            this.txtComment.Name = "txtComment";
            this.txtComment.PasswordChar = ((char)(resources.GetObject("txtComment.PasswordChar")));
            this.txtComment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtComment.RightToLeft")));
            this.txtComment.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtComment.ScrollBars")));
            this.txtComment.Size = ((System.Drawing.Size)(resources.GetObject("txtComment.Size")));
            this.txtComment.TabIndex = ((int)(resources.GetObject("txtComment.TabIndex")));
            this.txtComment.Text = resources.GetString("txtComment.Text");
            this.txtComment.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtComment.TextAlign")));
            this.txtComment.Visible = ((bool)(resources.GetObject("txtComment.Visible")));
            this.txtComment.WordWrap = ((bool)(resources.GetObject("txtComment.WordWrap")));
            // 
            // lblComment
            // 
            this.lblComment.AccessibleDescription = resources.GetString("lblComment.AccessibleDescription");
            this.lblComment.AccessibleName = resources.GetString("lblComment.AccessibleName");
            this.lblComment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblComment.Anchor")));
            this.lblComment.AutoSize = ((bool)(resources.GetObject("lblComment.AutoSize")));
            this.lblComment.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblComment.Dock")));
            this.lblComment.Enabled = ((bool)(resources.GetObject("lblComment.Enabled")));
            this.lblComment.Font = ((System.Drawing.Font)(resources.GetObject("lblComment.Font")));
            this.lblComment.Image = ((System.Drawing.Image)(resources.GetObject("lblComment.Image")));
            this.lblComment.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblComment.ImageAlign")));
            this.lblComment.ImageIndex = ((int)(resources.GetObject("lblComment.ImageIndex")));
            this.lblComment.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblComment.ImeMode")));
            this.lblComment.Location = ((System.Drawing.Point)(resources.GetObject("lblComment.Location")));
            this.lblComment.Name = "lblComment";
            this.lblComment.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblComment.RightToLeft")));
            this.lblComment.Size = ((System.Drawing.Size)(resources.GetObject("lblComment.Size")));
            this.lblComment.TabIndex = ((int)(resources.GetObject("lblComment.TabIndex")));
            this.lblComment.Text = resources.GetString("lblComment.Text");
            this.lblComment.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblComment.TextAlign")));
            this.lblComment.Visible = ((bool)(resources.GetObject("lblComment.Visible")));
            // 
            // txtManageNumber
            // 
            this.txtManageNumber.AccessibleDescription = resources.GetString("txtManageNumber.AccessibleDescription");
            this.txtManageNumber.AccessibleName = resources.GetString("txtManageNumber.AccessibleName");
            this.txtManageNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtManageNumber.Anchor")));
            this.txtManageNumber.AutoSize = ((bool)(resources.GetObject("txtManageNumber.AutoSize")));
            this.txtManageNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtManageNumber.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtManageNumber.BackgroundImage")));
            this.txtManageNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtManageNumber.Dock")));
            this.txtManageNumber.Enabled = ((bool)(resources.GetObject("txtManageNumber.Enabled")));
            this.txtManageNumber.Font = ((System.Drawing.Font)(resources.GetObject("txtManageNumber.Font")));
            this.txtManageNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtManageNumber.ImeMode")));
            this.txtManageNumber.Location = ((System.Drawing.Point)(resources.GetObject("txtManageNumber.Location")));
            this.txtManageNumber.MaxLength = ((int)(resources.GetObject("txtManageNumber.MaxLength")));
            this.txtManageNumber.Multiline = ((bool)(resources.GetObject("txtManageNumber.Multiline")));
            this.txtManageNumber.Name = "txtManageNumber";
            this.txtManageNumber.PasswordChar = ((char)(resources.GetObject("txtManageNumber.PasswordChar")));
            this.txtManageNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtManageNumber.RightToLeft")));
            this.txtManageNumber.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtManageNumber.ScrollBars")));
            this.txtManageNumber.Size = ((System.Drawing.Size)(resources.GetObject("txtManageNumber.Size")));
            this.txtManageNumber.TabIndex = ((int)(resources.GetObject("txtManageNumber.TabIndex")));
            this.txtManageNumber.Text = resources.GetString("txtManageNumber.Text");
            this.txtManageNumber.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtManageNumber.TextAlign")));
            this.txtManageNumber.Visible = ((bool)(resources.GetObject("txtManageNumber.Visible")));
            this.txtManageNumber.WordWrap = ((bool)(resources.GetObject("txtManageNumber.WordWrap")));
            // 
            // lblManageNumber
            // 
            this.lblManageNumber.AccessibleDescription = resources.GetString("lblManageNumber.AccessibleDescription");
            this.lblManageNumber.AccessibleName = resources.GetString("lblManageNumber.AccessibleName");
            this.lblManageNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblManageNumber.Anchor")));
            this.lblManageNumber.AutoSize = ((bool)(resources.GetObject("lblManageNumber.AutoSize")));
            this.lblManageNumber.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblManageNumber.Dock")));
            this.lblManageNumber.Enabled = ((bool)(resources.GetObject("lblManageNumber.Enabled")));
            this.lblManageNumber.Font = ((System.Drawing.Font)(resources.GetObject("lblManageNumber.Font")));
            this.lblManageNumber.Image = ((System.Drawing.Image)(resources.GetObject("lblManageNumber.Image")));
            this.lblManageNumber.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblManageNumber.ImageAlign")));
            this.lblManageNumber.ImageIndex = ((int)(resources.GetObject("lblManageNumber.ImageIndex")));
            this.lblManageNumber.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblManageNumber.ImeMode")));
            this.lblManageNumber.Location = ((System.Drawing.Point)(resources.GetObject("lblManageNumber.Location")));
            this.lblManageNumber.Name = "lblManageNumber";
            this.lblManageNumber.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblManageNumber.RightToLeft")));
            this.lblManageNumber.Size = ((System.Drawing.Size)(resources.GetObject("lblManageNumber.Size")));
            this.lblManageNumber.TabIndex = ((int)(resources.GetObject("lblManageNumber.TabIndex")));
            this.lblManageNumber.Text = resources.GetString("lblManageNumber.Text");
            this.lblManageNumber.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblManageNumber.TextAlign")));
            this.lblManageNumber.Visible = ((bool)(resources.GetObject("lblManageNumber.Visible")));
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
            this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
            this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
            this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
            this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.tcSave);
            this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
            this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
            this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
            this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
            this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
            this.panel1.Name = "panel1";
            this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
            this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
            this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
            this.panel1.Text = resources.GetString("panel1.Text");
            this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
            // 
            // SaveMain
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.ucMenuBox);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "SaveMain";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tcSave.ResumeLayout(false);
            this.tpBasic.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgDocument)).EndInit();
            this.tpHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgHistory)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#region アクセッサ
		/// <summary>
		/// 変更履歴付き保存用
		/// </summary>
		public bool IsHistorySave
		{
			get
			{
				// The cached ProjectCommon row is refreshed from the first table row only when a
				// row has been bound already. With no bound row, History is read without this
				// refresh.
				if(m_pc.Row != null)
				{
					if(TableManager.NPJTables.ProjectCommon.Rows.Count > 0)
						m_pc.Row = TableManager.NPJTables.ProjectCommon.Rows[0];
				}	
				return m_pc.History;
			}
			set
			{
				// The History flag is written only once the tables are initialised. Before that,
				// setting the property is ignored.
				if(TableManager.IsInitialized)
				{
					// The flag write is bracketed by SelfOpStart and SelfOpEnd, the same pair this
					// control puts around most of its table edits.
					TableManager.NPJTables.SelfOpStart();
					m_pc.History = value;
					TableManager.NPJTables.SelfOpEnd();
				}
			}
		}

		/// <summary>
		/// npjフォルダ
		/// </summary>
		public string NPJFolder
		{
			get
			{
				return this.txtFolder.Text;
			}
			set
			{
				// Setting txtFullPath raises txtFullPath_TextChanged, which writes the file and
				// folder boxes back from the combined path. For example, folder C:\p and file
				// a.npj give C:\p\a.npj, which then splits into the same two values.
				this.txtFolder.Text = value;
				this.txtFullPath.Text = Path.Combine(txtFolder.Text, txtFile.Text);
			}
		}

		/// <summary>
		/// npjファイル
		/// </summary>
		public string NPJFile
		{
			get
			{
				return this.txtFile.Text;
			}
			set
			{
				this.txtFile.Text = value;
				this.txtFullPath.Text = Path.Combine(txtFolder.Text, txtFile.Text);
			}
		}

		/// <summary>
		/// Copy可否
		/// </summary>
		public bool CanCopy
		{
			// All five edit capabilities report false, and the matching Copy, Cut, Paste, Undo and
			// Redo methods are empty, so this panel offers no clipboard or undo actions.
			get	{	return false;	}
		}

		/// <summary>
		/// Cut可否
		/// </summary>
		public bool CanCut
		{
			get	{	return false;	}
		}

		/// <summary>
		/// Paste可否
		/// </summary>
		public bool CanPaste
		{
			get	{	return false;	}
		}

		/// <summary>
		/// Undo可否
		/// </summary>
		public bool CanUndo
		{
			get	{	return false;	}
		}

		/// <summary>
		/// Redo可否
		/// </summary>
		public bool CanRedo
		{
			get	{	return false;	}
		}
		#endregion

		/// <summary>
		/// バインドクリア＆バインド設定
		/// </summary>
		public void ResumeBinding()
		{
			// Bindings are restored only when a VersionInfo row has been bound. The control
			// bindings are skipped for a detached row, but the menu box is still rebound.
			if(m_db.Row != null)
			{
				if(m_db.Row.RowState != DataRowState.Detached)
				{
					ControlManager.ResumeBinding(this);
				}
				this.ucMenuBox.ResumeBinding();
			}
		}

		/// <summary>
		/// 変更時保存処理
		/// </summary>
		/// <param name="szFile"></param>
		/// <param name="szFolder"></param>
		private void NpjLogSave(string szFile, string szFolder, int next_npj_build_number)
		{			
			// Either appends a new history row or refreshes the newest one. The choice depends on
			// whether the current input matches that row.
			T_NpjLog npj = new T_NpjLog();
			if(TableManager.NPJTables.NpjLog.Rows.Count > 0)
			{
				// Only the newest log row, the last one in the table, is compared against the
				// current input.
				npj.Row = TableManager.NPJTables.NpjLog.Rows[TableManager.NPJTables.NpjLog.Rows.Count - 1];
			}
			// A new row is added when the log is empty or when any history box differs exactly.
			// File and folder are compared ignoring case. For example, a change from a.npj to
			// A.NPJ alone is no change, so the newest row is only updated.
			bool addflag = false;

			if(npj.Row == null)
			{
				addflag = true;	
			}
			else if(
				!npj.VerNPJ.Equals(this.txtManageNumber.Text) ||
				!npj.Commnet.Equals(this.txtComment.Text) ||
				!npj.Company.Equals(this.txtCompany.Text) ||
				!npj.Charged.Equals(this.txtCharge.Text) ||
				string.Compare(npj.FileFolder, szFolder, true) != 0 || 
				string.Compare(npj.FileName, szFile, true) != 0)				
			{
				addflag = true;
			}

			if(addflag == true)
			{
				TableManager.NPJTables.SelfOpStart();

				// The new log row takes one more than the largest existing ReconizeID, so IDs stay
				// unique even after rows have been deleted.
				int recogid = T_NpjLog.GetMaxReconizeID() + 1;


				// The one-element array of null gives a row whose columns start at their defaults,
				// and each field is then set through npj.
				npj.Row = TableManager.NPJTables.NpjLog.Rows.Add(new object[1]);

				npj.ReconizeID = recogid;	
				npj.VerNPJ = this.txtManageNumber.Text;
				npj.NPJBuildNumber = next_npj_build_number;
				npj.Commnet = this.txtComment.Text;
				npj.Company = this.txtCompany.Text;
				npj.Charged = this.txtCharge.Text;
				// LogDate is stored as text in year/month/day hour:minute:second form on a 24-hour
				// clock, taken from the local time of the save.
				npj.LogDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
				npj.FileName = szFile;
				npj.FileFolder = szFolder;

				TableManager.NPJTables.SelfOpEnd();
			}
			else if(npj.Row != null)
			{
				// On the update path only the build number and the date change, and the four text
				// fields of the newest row stay as they were.
				TableManager.NPJTables.SelfOpStart();

				// Assigns the build number only when it differs, because assigning the same value
				// still counts as an edit and advances the stored number by one.
				if(npj.NPJBuildNumber != next_npj_build_number)	// 20050609追加 同じ値の時はエディット扱いしてDB上の値を1つくぎってしまうので
				{
					npj.NPJBuildNumber = next_npj_build_number;
				}
				npj.LogDate = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
				
				TableManager.NPJTables.SelfOpEnd();

				// Only this update path writes txtBuild here. After an appended row the box is
				// left as it was by this method.
				txtBuild.Text = next_npj_build_number.ToString();
			}
		}

        /// <summary>
        /// Removes ProjectCommonComunication rows inside one SelfOpStart and SelfOpEnd pair. The
        /// finally makes SelfOpEnd run even when the loop throws part way.
        /// </summary>
        private void CommonComunicationConsistency()
        {
            TableManager.NPJTables.SelfOpStart();

            try
            {
                T_ProjectCommonComunication pcc = new T_ProjectCommonComunication();

                // The loop starts at index 1, so the first row is never checked or deleted. A row
                // is deleted when either of its two nodes has a NodeProperty row with direction 2.
                // This product's NodeProperty table has no NodeDirection column: the filter then
                // throws and the catch below leaves the rows as they are.
                for (int i = 1; i < TableManager.NPJTables.ProjectCommonComunication.Rows.Count; i++)
                {
                    pcc.Row = TableManager.NPJTables.ProjectCommonComunication.Rows[i];
                    int node1_check =
                        TableManager.NPJTables.NodeProperty.Select(
                        NodePropertyColumn.NodeID + " = " + pcc.Node1.ToString() +
                        " AND " +
                        "NodeDirection" + " = 2").Length;
                    if (node1_check != 0)
                    {
                        pcc.Row.Delete();
                    }
                    else
                    {
                        int node2_check =
                            TableManager.NPJTables.NodeProperty.Select(
                            NodePropertyColumn.NodeID + " = " + pcc.Node2.ToString() +
                            " AND " +
                            "NodeDirection" + " = 2").Length;
                        if (node2_check != 0)
                        {
                            pcc.Row.Delete();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                TableManager.NPJTables.SelfOpEnd();
            }
        }

		/// <summary>
		/// 保存
		/// </summary>
		/// <param name="NewFile">名前を付けて保存か否か</param>
		/// <param name="IsHistoryDialogShow">変更履歴の注表示</param>
		public bool Save(bool NewFile, bool IsHistoryDialogShow)
		{
			// A non-product build whose trial has expired is refused before any dialog or data
			// change.
			if(!APSTManager.IsProduct && APSTManager.IsTimeup)
			{
				MessageManager.WarningMessage(SMK.SAVE, SMK.SaveMain_Trial_ErrorMessage);
				return false;
			}

			string szFolder = this.txtFolder.Text;
			string szFile = this.txtFile.Text;
			// SetRow binds pcommon before its NpjRevisionNumber is read. That number is read once,
			// before any save step, and passed as next_npj_build_number to the history dialog and
			// to NpjLogSave.
			T_ProjectCommon pcommon = new T_ProjectCommon();
			pcommon.SetRow();
			int next_npj_build_number = pcommon.NpjRevisionNumber;

			// A save-as request or an empty file name opens the file dialog. Cancelling it ends
			// the save with false, and nothing has been written at that point.
			if(NewFile || szFile == "")
			{
				if(SetSaveFileName(ref szFolder, ref szFile) == false)
				{
					return false;
				}
			}

			// Rejects names whose extension is .bak, in any letter case, so a save can never
			// overwrite a backup file.
			if(Path.GetExtension(szFile).ToLower().Equals("bak") || Path.GetExtension(szFile).ToLower().EndsWith(".bak"))
			{
				MessageManager.WarningMessage(SMK.SAVE, MMK.BAK_FILE_CAN_NOT_SAVING);
				return false;
			}


			//パスワードが設定されていたらパスワード保存ダイアログを表示
			if(this.ucMenuBox.IsPassWordInput)
			{
				SavePassWordInputDialog dlg = new SavePassWordInputDialog();
				// The dialog is given the menu box password. Any result but OK disposes it and
				// stops the save before the log or the tables are touched.
				dlg.PassWord = this.ucMenuBox.PassWord;

				dlg.ShowDialog(this);
				if(dlg.DialogResult != DialogResult.OK)
				{
					dlg.Dispose();
					return false;
				}

				dlg.Dispose();
			}

			//最新更新履歴設定
			if(IsHistorySave)
			{
				if(IsHistoryDialogShow)
				{
					HistoryInputDialog HistoryInputForm = new HistoryInputDialog();
                    // The history dialog is pre-filled with the current boxes, the build number
                    // and the current history flag.
                    HistoryInputForm.ManageNumber = this.txtManageNumber.Text;
                    HistoryInputForm.Comment = this.txtComment.Text;
                    HistoryInputForm.Company = this.txtCompany.Text;
                    HistoryInputForm.Charge = this.txtCharge.Text;
                    HistoryInputForm.Build = next_npj_build_number.ToString();
                    HistoryInputForm.IsSave = IsHistorySave;

					HistoryInputForm.ShowDialog(this);
					// The history checkbox choice is written back whether the dialog is confirmed
					// or cancelled. A cancel still stops the whole save.
					if(HistoryInputForm.DialogResult == DialogResult.OK)
					{
						this.txtManageNumber.Text	= HistoryInputForm.ManageNumber;
						this.txtComment.Text		= HistoryInputForm.Comment;
						this.txtCompany.Text		= HistoryInputForm.Company;
						this.txtCharge.Text			= HistoryInputForm.Charge;

						IsHistorySave=HistoryInputForm.IsSave;
						HistoryInputForm.Dispose();
					}
					else
					{
						IsHistorySave=HistoryInputForm.IsSave;
						HistoryInputForm.Dispose();
						return false;
					}
				}
			}
		
			// The log row is written before the backup and the table tidying, so the saved file
			// already contains the history entry for this save.
			NpjLogSave(szFile, szFolder, next_npj_build_number);

			//バックアップ（上書き保存の時のみ）
			if( this.ucMenuBox.IsBackUp &&
				APSTManager.NpjFile == Path.Combine(szFolder, szFile))
			{
				//バックアップを取る
				if(NPJFileUtilModules.OperationBackUp() == false)
				{
					// Reached when the menu box asks for a backup, the target path equals the open
					// file and the backup fails. The save then ends with false after NpjLogSave
					// has already added or updated its log row.
					return false;
				}
			}

			string newFile = Path.Combine(szFolder, szFile);

			// The chosen path is written back into the boxes before PrePareSaveServices runs.
			// SavedServices in the finally below pairs with that call.
			this.txtFolder.Text = szFolder;
			this.txtFile.Text = szFile;
			SaveService.PrePareSaveServices();

			
			// These steps tidy the tables in a fixed order before writing. Symbols are packed and
			// renumbered first, then actions are repaired and renumbered, links are pruned, order
			// sequences are rebuilt, and trigger and command IDs are renumbered last. The last
			// step reads OrderList rows by TriggerID, so it must see the sequences that
			// SetOrderSequence has just settled.
			SymbolPack();
			ActionDataConsistency();
			ActionReNumber();
            CommonComunicationConsistency();
			SetOrderSequence();
			RenumberTirggerIDCommandID();

            int rtn;
			NPJDBException exc = null;
			
			// One SelfOpStart and SelfOpEnd pair covers both the Provisional bit change and the
			// project ID update.
			TableManager.NPJTables.SelfOpStart();
			if(APSTManager.IsProduct)
			{
				// Clears only the top bit of Provisional and keeps the low seven bits, so a
				// product build marks the saved file as non-provisional. For example, 0x85 becomes
				// 0x05.
				this.m_db.Provisional = (byte)(m_db.Provisional & 0x7f);		//上位ビットのみクリア
			}
			else
			{
				// Sets only the top bit of Provisional and keeps the low seven bits, so a
				// non-product build marks the file as provisional. For example, 0x05 becomes 0x85.
				this.m_db.Provisional = (byte)(m_db.Provisional | 0x80);		//上位ビットのみ変更
			}

		
			// The project ID is updated only when the tables hold edits. In diff-transfer mode it
			// changes only while the init flag is still false.
			if(TableManager.NPJTables.IsEdit())
			{
				if(pcommon.NPXDiffTransferMode)
				{
					if(TableManager.NPJTables.NPXDiffTranserModeInitFlag == false)
						pcommon.UpdateProjectID();
				}
				else
					pcommon.UpdateProjectID();
			}
			
			TableManager.NPJTables.SelfOpEnd();		

				
			try
			{
				// A different path means the data goes through SaveAs to the new file. The same
				// path means an in-place Save.
				if(APSTManager.NpjFile != newFile)
				{
					rtn = TableManager.NPJTables.SaveAs(newFile);
				}
				else
				{
					rtn = TableManager.NPJTables.Save();
				}

				// Only the two OK codes count as success. CANCEL (the user declined the version
				// raise) ends the save quietly; any other return code is thrown as an
				// NPJDBException, which the catch below reports as a save error.
				switch(rtn)
				{
                    case (int)NPJDb.NPJFactory.SAVE_RTN.SAVE_RTN_OK:
                    case (int)NPJDb.NPJFactory.SAVE_RTN.SAVE_RTN_OK_BUT_RETRY_MEM_ACCESS:
						break;
					case (int)NPJDb.NPJFactory.SAVE_RTN.CANCEL:
						return false;
					default:
						throw new NPJDBException("");
				}
			}
			catch (NPJDBException ev)
			{
				// A failure reported by the database layer is shown with the target path and ends
				// the save with false. SavedServices still runs in the finally.
				exc = ev;

				MessageManager.ErrorMessageNPJDB(MMK.PROSTUDIO, MMK.NPJ_SAVE_ERROR, exc, newFile);

				return false;				
			}
			catch (Exception dbe)
			{
				// Any other exception is wrapped, and its message is shown with the save error.
				// The save then ends with false.
				exc = new NPJDBException("", dbe);

				new Lw("MainForm");

				MessageManager.ErrorMessage(MMK.PROSTUDIO, MMK.NPJ_SAVE_ERROR, dbe.Message);
				return false;
			}
			finally
			{
				// SavedServices runs even when the save fails, so every registered item receives
				// its after-save call, and for this panel that call resets the fields.
				SaveService.SavedServices();
			}

			// The steps from here run only after a successful write. They clear the changed flag,
			// rebind pcommon and record the file in the recent-file list.
			APSTManager.IsChanged = false;
		
			// The diff-transfer init flag is copied from ProjectCommon after the save. For
			// example, when diff-transfer mode is on, the flag becomes true, so the next edited
			// save in that mode skips UpdateProjectID.
			pcommon.SetRow();

			//保存に成功したらフラグを更新する
			TableManager.NPJTables.NPXDiffTranserModeInitFlag  = pcommon.NPXDiffTransferMode;

			// The recent-file list records APSTManager.NpjFile as it stands after the write, not
			// the local newFile.
			SaveRegistory(APSTManager.NpjFile);

			return true;
		}

		/// <summary>
		/// リセット
		/// </summary>
		public void Reset()
		{
			// The menu box is reset first. The boxes are then filled from defaults when no file is
			// open, or from the open path and the newest log row.
			this.ucMenuBox.Reset();

			if(APSTManager.NpjFile=="")
			{
				// With no open file, the manage number starts at 1.0 and the build at 1. Company
				// and user come from the registry.
				this.txtFolder.Text = "";
				this.txtFile.Text = "";
				this.txtFullPath.Text = "";
				this.txtManageNumber.Text = "1.0";
				this.txtComment.Text = "";
				this.txtBuild.Text = "1";
				this.txtCompany.Text = RegEntryManager.GetCompanyName();
				this.txtCharge.Text = RegEntryManager.GetUserName();	
			}
			else
			{
				this.txtFolder.Text = Path.GetDirectoryName(APSTManager.NpjFile);
				this.txtFile.Text = Path.GetFileName(APSTManager.NpjFile);
				this.txtFullPath.Text = APSTManager.NpjFile;
				// With an open file, the manage number comes from T_NpjLog.GetLastVerNPJ. Company,
				// charge and comment come from the newest log row, or are left empty when the log
				// has no rows.
				this.txtManageNumber.Text =T_NpjLog.GetLastVerNPJ();

				if(TableManager.NPJTables.NpjLog.Rows.Count > 0)
				{
					this.txtCompany.Text	= TableManager.NPJTables.NpjLog.
						Rows[TableManager.NPJTables.NpjLog.Rows.Count - 1][(int)NpjLogColumn.Company].ToString();
					this.txtCharge.Text		= TableManager.NPJTables.NpjLog.
						Rows[TableManager.NPJTables.NpjLog.Rows.Count - 1][(int)NpjLogColumn.Charged].ToString();
					this.txtComment.Text	= TableManager.NPJTables.NpjLog.
						Rows[TableManager.NPJTables.NpjLog.Rows.Count - 1][(int)NpjLogColumn.Commnet].ToString();
				}
				else
				{
					this.txtCompany.Text	= "";
					this.txtCharge.Text		= "";
					this.txtComment.Text	= "";
				}
			}
			
			// Bindings are restored only after the boxes are filled.
			ResumeBinding();

			// AllowNew false means the grid offers no blank row for typing. In this control,
			// related documents are added only by dropping files.
			TableManager.NPJTables.RelationDocument.DefaultView.AllowNew = false;
			this.dgDocument.DataSource = TableManager.NPJTables.RelationDocument.DefaultView;
			// The history is bound anew: bound again to the same table, a grid keeps the rows it
			// had read, and Mono reports the first row of an empty table as a change, not an add
			// (a first save's entry stayed unshown until the next save).
			this.dgHistory.DataSource = null;
			this.dgHistory.DataSource = TableManager.NPJTables.NpjLog;
			

				// Each Reset subscribes UpdateBuildNumber again and never unsubscribes it, so the
				// handler can run several times per event.
				TableManager.NPJTables.BuildNumberChanged += new EventHandler(UpdateBuildNumber);

				// The build box is refilled from the current ProjectCommon revision number, which
				// replaces any value set earlier in this method.
				T_ProjectCommon p = new T_ProjectCommon();
				p.SetRow();

				int buildno = p.NpjRevisionNumber;
				// A stored build number of 0 is shown as 1.
				if(buildno != 0)
				{
					txtBuild.Text = buildno.ToString();
				}
				else
				{
					txtBuild.Text = "1";
				}
		}
		
		/// <summary>
		/// コピー
		/// </summary>
		public void Copy()
		{}

		/// <summary>
		/// 切り取り
		/// </summary>
		public void Cut()
		{}

		/// <summary>
		/// 貼り付け
		/// </summary>
		public void Paste()
		{}

		/// <summary>
		/// 元に戻す
		/// </summary>
		public void Undo()
		{}

		/// <summary>
		/// やり直し
		/// </summary>
		public void Redo()
		{}
	
		/// <summary>
		/// 文字リソースへのアクセス
		/// </summary>
		private void InitializeString()
		{
			// The texts set here replace the ones InitializeComponent loaded from resources, so
			// every visible label and header comes from StringManager.
			this.tpBasic.Text				= StringManager.GetString(SMK.APST_Save_SaveMain_tpBasic_Text);
			this.tpHistory.Text				= StringManager.GetString(SMK.APST_Save_SaveMain_tpHistory_Text);
			this.lblFolder.Text				= StringManager.GetString(SMK.APST_Save_SaveMain_lblFolder_Text);
			this.lblFile.Text				= StringManager.GetString(SMK.APST_Save_SaveMain_lblFile_Text);
			this.btnRef.Text				= StringManager.GetString(SMK.btnRef_Text);
			this.lblTitle.Text				= StringManager.GetString(SMK.APST_Save_SaveMain_lblTitle_Text);
			this.dgDocument.CaptionText		= StringManager.GetString(SMK.APST_Save_SaveMain_dgDocument_CaptionText);
			this.dgcRelation.HeaderText		= StringManager.GetString(SMK.APST_Save_SaveMain_dgcRelation_HeaderText);
			this.dgcDocFile.HeaderText			= StringManager.GetString(SMK.APST_Save_SaveMain_dgcDocFile_HeaderText);
			this.dgcDocFolder.HeaderText		= StringManager.GetString(SMK.APST_Save_SaveMain_dgcDocFolder_HeaderText);
			this.lblManageNumber.Text		= StringManager.GetString(SMK.APST_Save_SaveMain_lblManageNumber_Text);
			this.lblComment.Text			= StringManager.GetString(SMK.APST_Save_SaveMain_lblComment_Text);
			this.lblCompany.Text			= StringManager.GetString(SMK.APST_Save_SaveMain_lblCompany_Text);
			this.lblCharge.Text				= StringManager.GetString(SMK.APST_Save_SaveMain_lblCharge_Text);
			this.lblBuild.Text				= StringManager.GetString(SMK.APST_Save_SaveMain_lblBuild_Text);
			this.dgHistory.CaptionText		= StringManager.GetString(SMK.APST_Save_SaveMain_dgHistory_CaptionText);
			this.dgcNo.HeaderText			= StringManager.GetString(SMK.APST_Save_SaveMain_dgcNo_HeaderText);
			this.dgcNumber.HeaderText		= StringManager.GetString(SMK.APST_Save_SaveMain_dgcNumber_HeaderText);
			this.dgcDate.HeaderText			= StringManager.GetString(SMK.APST_Save_SaveMain_dgcDate_HeaderText);
			this.dgcComment.HeaderText		= StringManager.GetString(SMK.APST_Save_SaveMain_dgcComment_HeaderText);
			this.dgcCompany.HeaderText		= StringManager.GetString(SMK.APST_Save_SaveMain_dgcCompany_HeaderText);
			this.dgcCharge.HeaderText		= StringManager.GetString(SMK.APST_Save_SaveMain_dgcCharge_HeaderText);
			this.dgcFile.HeaderText			= StringManager.GetString(SMK.APST_Save_SaveMain_dgcFile_HeaderText);
			this.dgcFolder.HeaderText		= StringManager.GetString(SMK.APST_Save_SaveMain_dgcFolder_HeaderText);
			// The build-number column reuses the lblBuild key, so the column header and the label
			// show the same text.
			this.dgcBuildNumber.HeaderText	= StringManager.GetString(SMK.APST_Save_SaveMain_lblBuild_Text);
			this.lblFullPath.Text			= StringManager.GetString(SMK.APST_Save_SaveMain_lblFullPath_Text);
		}

		/// <summary>
		/// コントロールの動的初期化
		/// </summary>
		private void InitializeControls()
		{
			// When the tables are not yet initialised, nothing here runs, and the grids, history
			// boxes and build subscription wait for Reset.
			if(TableManager.IsInitialized)
			{
				TableManager.NPJTables.RelationDocument.DefaultView.AllowNew = false;
				this.dgDocument.DataSource = TableManager.NPJTables.RelationDocument.DefaultView;
				// Column mappings take the actual column names from the tables by enum index, so
				// the grid columns follow the table schema rather than fixed strings.
				dgcRelation.MappingName		= TableManager.NPJTables.RelationDocument.Columns[(int)RelationDocumentColumn.Relation].ColumnName;
				// The relation edit box is limited to the MaxLength of the Relation column.
				dgcRelation.TextBox.MaxLength = TableManager.NPJTables.RelationDocument.Columns["Relation"].MaxLength;
				// KeyDown on the relation edit box routes the Delete key to RelationInfoKeyPress,
				// which removes the current document row.
				dgcRelation.TextBox.KeyDown += new KeyEventHandler(this.RelationInfoKeyPress);
				dgcDocFile.MappingName			= TableManager.NPJTables.RelationDocument.Columns[(int)RelationDocumentColumn.FileName].ColumnName;
				// Clicking the file cell's edit box opens that document through DocumentOpen.
				dgcDocFile.TextBox.Click+=new EventHandler(DocumentOpen);
				dgcDocFolder.MappingName		= TableManager.NPJTables.RelationDocument.Columns[(int)RelationDocumentColumn.FileFolder].ColumnName;
				
				dgHistory.DataSource		= TableManager.NPJTables.NpjLog;
				dgcNo.MappingName			= TableManager.NPJTables.NpjLog.Columns[(int)NpjLogColumn.ReconizeID].ColumnName;
				dgcNumber.MappingName		= TableManager.NPJTables.NpjLog.Columns[(int)NpjLogColumn.VerNPJ].ColumnName;
				dgcDate.MappingName			= TableManager.NPJTables.NpjLog.Columns[(int)NpjLogColumn.LogDate].ColumnName;
				dgcComment.MappingName		= TableManager.NPJTables.NpjLog.Columns[(int)NpjLogColumn.Commnet].ColumnName;
				dgcCompany.MappingName		= TableManager.NPJTables.NpjLog.Columns[(int)NpjLogColumn.Company].ColumnName;
				dgcCharge.MappingName		= TableManager.NPJTables.NpjLog.Columns[(int)NpjLogColumn.Charged].ColumnName;
				dgcFile.MappingName			= TableManager.NPJTables.NpjLog.Columns[(int)NpjLogColumn.FileName].ColumnName;
				dgcFolder.MappingName		= TableManager.NPJTables.NpjLog.Columns[(int)NpjLogColumn.FileFolder].ColumnName;
				dgcBuildNumber.MappingName	= TableManager.NPJTables.NpjLog.Columns[(int)NpjLogColumn.NPJBuildNumber].ColumnName;

				if(TableManager.NPJTables.VersionInfo.Rows.Count > 0)
				{
					// The last VersionInfo row is taken here, while Opened takes the first one.
					this.m_db.Row = TableManager.NPJTables.VersionInfo.Rows[TableManager.NPJTables.VersionInfo.Rows.Count - 1];
				}

				if(TableManager.NPJTables.NpjLog.Rows.Count == 0)
				{
					this.txtCompany.Text = RegEntryManager.GetCompanyName();
					this.txtCharge.Text = RegEntryManager.GetUserName();
				}
				else
				{
					// When the log has rows, all four history boxes start from its newest row.
					// Otherwise only company and charge are filled, from the registry.
					this.txtManageNumber.Text	= TableManager.NPJTables.NpjLog.Rows[TableManager.NPJTables.NpjLog.Rows.Count - 1][(int)NpjLogColumn.VerNPJ].ToString();
					this.txtComment.Text		= TableManager.NPJTables.NpjLog.Rows[TableManager.NPJTables.NpjLog.Rows.Count - 1][(int)NpjLogColumn.Commnet].ToString();
					this.txtCompany.Text		= TableManager.NPJTables.NpjLog.Rows[TableManager.NPJTables.NpjLog.Rows.Count - 1][(int)NpjLogColumn.Company].ToString();
					this.txtCharge.Text			= TableManager.NPJTables.NpjLog.Rows[TableManager.NPJTables.NpjLog.Rows.Count - 1][(int)NpjLogColumn.Charged].ToString();
				}
				
				// The build box starts at 1 here and is corrected when BuildNumberChanged fires or
				// when Reset runs.
				txtBuild.Text = "1";
				TableManager.NPJTables.BuildNumberChanged += new EventHandler(UpdateBuildNumber);
			}
		}
		/// <summary>
		/// Event form of UpdateBuildNumber, subscribed to BuildNumberChanged. It ignores its
		/// arguments.
		/// </summary>
		public void UpdateBuildNumber(object sender, EventArgs e)
		{
			UpdateBuildNumber();
		}
		/// <summary>
		/// Rebinds a fresh ProjectCommon wrapper and shows its current NpjRevisionNumber in the
		/// build box.
		/// </summary>
		public void UpdateBuildNumber()
		{
			T_ProjectCommon p = new T_ProjectCommon();
			p.SetRow();
			txtBuild.Text = p.NpjRevisionNumber.ToString();
		}

		/// <summary>
		/// データバインドの設定
		/// </summary>
		private void InitializeDataBindings()
		{
			if(TableManager.IsInitialized)
			{
				if(TableManager.NPJTables.VersionInfo.Rows.Count > 0)
				{
					// The title is bound only when a VersionInfo row exists. With no row, txtTitle
					// stays unbound.
					txtTitle.DataBindings.Add("Text", this.m_db, "Title");
				}
			}
		}

		/// <summary>
		/// サービスへのアクセス
		/// </summary>
		private void InitializeServices()
		{
			// Registers this control with both services, so their open and save passes can call
			// PrePareOpen, Opened, PrePareSave and Saved on it.
			OpenService.RegistServiceItem(this);
			SaveService.RegistServiceItem(this);
		}

		/// <summary>
		/// ファイルダイアログ表示
		/// </summary>
		/// <param name="szFolder"></param>
		/// <param name="szFile"></param>
		private bool SetSaveFileName(ref string szFolder, ref string szFile)
		{
			//ダイアログ表示フラグ
			APSTManager.Flag = false;

			// APSTManager.Flag is cleared above and read after the dialog closes. Within this
			// method, the FileOk handler is the only step that can set it. Closing the dialog
			// without confirming therefore returns false and leaves szFolder and szFile unchanged.
			SaveFileDialog sfdSfd = new SaveFileDialog();
			sfdSfd.Filter = StringManager.GetString(SMK.NPJ_SAVE_FILE_FILTER);

			// With no folder known, the dialog starts in the current working directory. If that
			// cannot be read, an empty start directory is used instead.
			if(szFolder == "")
			{
				try
				{
					sfdSfd.InitialDirectory = Directory.GetCurrentDirectory();
				}
				catch(Exception ex)
				{
					Lw.Dummy(ex);
					sfdSfd.InitialDirectory = "";
				}
			}

			// The dialog opens with the current folder and file combined as its suggested name,
			// and it asks before overwriting an existing file.
			sfdSfd.FileName = Path.Combine(szFolder, szFile);
			sfdSfd.OverwritePrompt = true;

			sfdSfd.FileOk += new CancelEventHandler(APSTManager.SaveFileDialogOK_Click);
			try
			{
				sfdSfd.ShowDialog(this);
				if(APSTManager.Flag == true)
				{
					szFolder = Path.GetDirectoryName(sfdSfd.FileName);
					szFile = Path.GetFileName(sfdSfd.FileName);
				}
			}
			catch(Exception ex)
			{
				// An exception while showing the dialog clears the flag and shows the error text,
				// so the caller sees false.
				APSTManager.Flag = false;
				MessageManager.ErrorMessage(MMK.COM_SAVE_AS_CAPTION, MMK.COM_FILE_PATH_CHECK, ex.Message);
			}
			finally
			{
				// The dialog is disposed whether it succeeds or throws.
				sfdSfd.Dispose();
			}
		
			return APSTManager.Flag;
		}

		/// <summary>
		/// 未使用の反応記号を掃除
		/// </summary>
		private void SymbolPack()
		{
			// Only the sheets in the returned list are scanned for deletions, but the renumbering
			// that follows covers every row of the Symbol table.
			T_SymbolSheet	sht = new T_SymbolSheet();
			T_Symbol		sym = new T_Symbol();
			System.Data.DataRow[] symrows;

			//使用しているシートを調べる
			ArrayList sheetlist = SymbolSheetStateManager.GetAccessSymbolSheetIntArray();


			//注釈繋がれた直線にくっついた反応記号を消す
			TableManager.NPJTables.SelfOpStart();
			foreach(int symsheetid in sheetlist)
			{
				// Rows whose Attribute is 3 or 4 are left out of the selection, so this scan never
				// deletes them.
				symrows = TableManager.NPJTables.Symbol.Select(
					SymbolColumn.SymbolSheetID + " = " + symsheetid.ToString() + " AND " +
					SymbolColumn.Attribute + " <> 3 AND " +
					SymbolColumn.Attribute + " <> 4",
					SymbolColumn.NumberInSheet + " DESC"
					);
				if (symrows != null)
				{
					for (int i=0; i < symrows.Length; i++)
					{
						sym.Row = symrows[i];
						// Rows are visited in descending NumberInSheet order. Rows are deleted until the
						// first one that is not a skip line, or that has no data type but a name or
						// a device. That row is kept and the scan for this sheet stops there, so
						// only the rows ranked above it are removed.
						if (sym.IsSkipLine == false || (sym.IsDataTypeNone && (sym.Device != "" || sym.SymbolName != "")))
						{			
							// Column 7 is set to 0 when it is null, so the kept symbol never
							// carries a DBNull in that column.
							if (sym.Row[7] == System.DBNull.Value)
							{
								sym.Row[7] = 0;
							}
							break;
						}
						else
						{
							sym.Row.Delete();
						}
					}
				}
				// AcceptChanges after each sheet makes the deleted rows leave the Rows collection,
				// so the renumbering below only sees rows that still exist.
				TableManager.NPJTables.Symbol.AcceptChanges();
			}
            {
                // This block and the next run after all sheets have been scanned and accepted, so
                // the IDs are given only to surviving rows.
                T_Symbol ct;
                //反応記号を連番で詰めに行く
                ct = new T_Symbol();
                // Renumbers symbols to 1..n in row order. For example, three rows with IDs 4, 9
                // and 12 become 1, 2 and 3.
                for (int i = 0; i < TableManager.NPJTables.Symbol.Rows.Count; i++)
                {
                    ct.Row = TableManager.NPJTables.Symbol.Rows[i];
                    ct.SymbolID = i + 1;
                }
            }

            {

                //反応記号ＩＤ管理テーブルの数を修正
                T_UsedIDTable t_uidt = new T_UsedIDTable() ;
                t_uidt.SetRow();
                // The used-ID counter is set to the new maximum symbol ID, so the next symbol
                // continues the compact numbering.
                t_uidt.SymbolID = T_Symbol.GetMaxSymbolID() ;
                // SelfOpEnd comes before SymbolResetRequest is raised, so listeners see the
                // finished numbering.
                TableManager.NPJTables.SelfOpEnd();

                if (SymbolResetRequest != null)
                {
                    SymbolResetRequest(this, new EventArgs());
                }
            }
        }

		/// <summary>
		/// アクション整合チェック
		/// </summary>
		private void ActionDataConsistency()
		{
            // Any exception from RepairData is swallowed, and the save continues with the next
            // tidying step.
            try {
                ActionDataConsistency adc = new ActionDataConsistency();
                adc.RepairData();
            }
            catch (Exception) { }
		}

        /// <summary>
        /// アクションの整理
        /// </summary>
        private void ActionReNumber()
        {
            //0xf000 - 0xff00
            T_ActionList al = new T_ActionList();
            // Action numbers are assigned from 0xF000 upwards in row order. The loop stops before
            // 0xFF00, so any rows past the 3840th keep their old number.
            ushort i = 0xF000;
            TableManager.NPJTables.SelfOpStart();
            for (int j = 0; j < TableManager.NPJTables.ActionList.Rows.Count && i < 0xFF00; j++, i++)
            {
                al.Row = TableManager.NPJTables.ActionList.Rows[j];
                // The cast to short makes 0xF000 and above negative. For example, 0xF000 is stored
                // as -4096.
                al.ActionNo = (short)i;
            }
            TableManager.NPJTables.SelfOpEnd();
        }

		/// <summary>
		/// オーダリストに自分自身のインデックスを与える
		/// </summary>
		private void SetOrderSequence()
		{
			TableManager.NPJTables.SelfOpStart();

			T_Trigger trg = new T_Trigger();

			// Triggers are visited in table order, and each one's order rows are selected sorted
			// by Sequence, so the renumbering keeps their relative order.
			foreach (DataRow itr in TableManager.NPJTables.Trigger.Rows)
			{
				trg.Row = itr;

				if (trg.Row != null)
				{
					T_OrderList ol = new T_OrderList();
					DataRow[] olDr = TableManager.NPJTables.OrderList.Select(
						OrderListColumn.TriggerID + " = " + trg.TriggerID.ToString(), 
						OrderListColumn.Sequence.ToString());

					for (int j=0; j < olDr.Length; j++)
					{
						ol.Row = olDr[j];
						// Each trigger's order rows are renumbered to 0..n-1 in their current
						// sequence order. For example, sequences 2, 5 and 9 become 0, 1 and 2.
						// AcceptChanges is called per row, so this renumbering is not tracked as
						// an edit.
						if (ol.Sequence != j)
						{
							ol.Sequence = j;
							ol.Row.AcceptChanges();
						}
					}
				}
			}
			TableManager.NPJTables.SelfOpEnd();
		}

		/// <summary>
		/// 最近使ったファイルへの保存
		/// </summary>
		/// <param name="NewFile"></param>
		private void SaveRegistory(string NewFile)
		{
			// The recent-file list lives under the Recent File List key as values File1 to File5,
			// with File1 newest.
			ArrayList FileList;
			FileList = new ArrayList();
			
			// Reads up to five recent-file entries and skips empty ones, so gaps in the stored
			// list close up.
			for(int i=1; i <= 5; i++)
			{
				string tmp = RegEntryManager.GetString(
					"Recent File List", 
					"File" + i.ToString()
					);

				if(tmp != "")
				{
					FileList.Add(tmp);
				}
			}

			for(int i=0; i < FileList.Count; i++)
			{
				// Any earlier entry for the same path is removed, compared without regard to case,
				// so the path moves to the top of the list instead of appearing twice.
				if(((string)FileList[i]).ToUpper().Equals(NewFile.ToUpper()))
				{
					FileList.RemoveAt(i);
					break;
				}
			}
			
			// The saved path goes to the front. For example, a list of A, B, C, D, E and a save of
			// C gives C, A, B, D, E, while a save of F gives F, A, B, C, D.
			FileList.Insert(0,NewFile);

			// At most five entries are written back. If the list held five entries and the new
			// path was not among them, the oldest entry is dropped.
			for(int i=1; i<=5 && i <= FileList.Count; i++)
			{
				RegEntryManager.SetValue
					(
					"Recent File List", 
					"File" + i.ToString(), 
					FileList[i-1].ToString()
					);
			}
		}

		/// <summary>
		/// トリガIDとコマンドIDを振り直す
		/// </summary>
		private void RenumberTirggerIDCommandID()
        {
            DataRow[] rows;
            // Renumbering happens only when some trigger ID or command ID is above 65534.
            // Otherwise the method returns without changing anything.
            rows = TableManager.NPJTables.Trigger.Select(TriggerColumn.TriggerID + " > 65534");
            if (rows.Length == 0)
            {
                rows = TableManager.NPJTables.CommandList.Select(CommandListColumn.CommnadTblID + " > 65534");
                if (rows.Length == 0)
                    return;
            }
            //4桁を超えるTG,CMの値がいようなのでリナンバリング
            MessageManager.WarningMessage(MMK.ReachedIndexMax, MMK.NumberOfIndexHasReachedMaxValue);

            // An empty filter selects every trigger, sorted by ascending TriggerID. That sort
            // fixes the order of the new numbers.
            rows = TableManager.NPJTables.Trigger.Select("", TriggerColumn.TriggerID + " ASC");

            //現在のTGに紐づいている OLLo を取得
            Hashtable ht = new Hashtable(rows.Length);
            // The order rows are gathered for every trigger before any ID changes. Each trigger's
            // rows are therefore found by its old ID and moved as one list while the IDs shift.
            T_Trigger t_tg = new T_Trigger();
            for (int i = 0; i < rows.Length; i++)
            {
                t_tg.Row = rows[i];
                DataRow[] olDr = TableManager.NPJTables.OrderList.Select(OrderListColumn.TriggerID + " = " + t_tg.TriggerID.ToString());
                ArrayList al = new ArrayList(olDr.Length);
                for (int j = 0; j < olDr.Length; j++)
                {
                    al.Add(olDr[j]);
                }
                // Hashtable.Add throws when two triggers share an ID. Such an exception leaves
                // this method before SelfOpStart, so no ID is changed.
                ht.Add(t_tg.TriggerID, al);
            }

            TableManager.NPJTables.SelfOpStart();

            for (int i = 0; i < rows.Length; i++)
            {
                t_tg.Row = rows[i];
                int old_tgid = t_tg.TriggerID;
                // Triggers are renumbered 1..n in ascending order of their old ID. For example,
                // IDs 3, 70000 and 70001 become 1, 2 and 3. Their order rows follow to the new
                // IDs.
                t_tg.TriggerID = i + 1;
                T_OrderList ol = new T_OrderList();
                ArrayList al = (ArrayList)ht[old_tgid];
                for (int j = 0; j < al.Count; j++)
                {
                    ol.Row = (DataRow)al[j];
                    ol.TriggerID = t_tg.TriggerID;
                }
            }

            //IDNUMTableを振り直す
            T_UsedIDTable t_uidt = new T_UsedIDTable();
            t_uidt.SetRow();
            // The used-ID counters are set to the row counts, which equal the highest IDs after
            // the 1..n renumbering.
            t_uidt.TriggerID = rows.Length;

            //CMのIDを振り直す
            T_CommandList t_cml = new T_CommandList();
            // Every CommandList row is selected and renumbered, not only those above 65534.
            DataRow[] cmrows = TableManager.NPJTables.CommandList.Select();
            for (int i = 0; i < cmrows.Length; i++)
            {
                t_cml.Row = cmrows[i];
                // CommandTblID, the number checked above, is renumbered 1..n in row order.
                t_cml.CommandTblID = i + 1;
            }

            //IDNUMTableを振り直す
            t_uidt.CommnadTblID = cmrows.Length;

            TableManager.NPJTables.SelfOpEnd();

        }



		#region ファイルドロップ
		/// <summary>
		/// ファイルをドラップしているときのアイコンを制御
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgDocument_DragEnter(object sender, DragEventArgs e)
		{
			// A drop is accepted as a link only when the data is a file list. Any other data shows
			// the no-drop cursor and cannot be dropped.
			if(e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Link;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		/// <summary>
		/// ドラッグドロップされた時の処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void dgDocument_DragDrop(object sender, DragEventArgs e)
		{	
			// Every dropped path is handled on its own. A duplicate or over-long path is skipped
			// and the rest are still added.
			Array filenames =(Array)e.Data.GetData(DataFormats.FileDrop);

			DataTable reldoctbl = TableManager.NPJTables.RelationDocument;

			for(int i=0; i < filenames.Length; i++)
			{
				// A dropped file is added only when no row already has the same folder and name.
				// Single quotes are doubled so that the path can sit inside the Select filter
				// string.
				if(reldoctbl.Select(
					RelationDocumentColumn.FileName + " = '" + Path.GetFileName(filenames.GetValue(i).ToString()).Replace("'", "''") + "' And " +
					RelationDocumentColumn.FileFolder + " = '" + Path.GetDirectoryName(filenames.GetValue(i).ToString()).Replace("'", "''") + "'").Length == 0)
				{
					//重複するデータはDBに書き込まない

					string filename = filenames.GetValue(i).ToString();
					
					//パス名長制限(250未満)でチェックする
					if(filename.Length > 250)
					{
						MessageManager.ErrorMessage(MMK.PROSTUDIO, SMK.FILE_OPEN_FAILED_BECAUSE_PATH_TOO_LONG_EX_LIMIT, filename);
					}
					else
					{
						// Each dropped file becomes a new row whose name and folder come from
						// splitting the full path. Other columns keep their defaults.
						DataRow dr = TableManager.NPJTables.RelationDocument.Rows.Add(new object[1]);
						dr[(int)RelationDocumentColumn.FileName] = Path.GetFileName(filename);
						dr[(int)RelationDocumentColumn.FileFolder] = Path.GetDirectoryName(filename);
					
						// The changed flag is raised only when a row was actually added, so
						// dropping duplicates alone leaves the project unchanged.
						APSTManager.IsChanged = true;
					}
				}
			}
		}		

		private void txtFullPath_TextChanged(object sender, EventArgs e)
		{
			// The file box is set from the full path first. For example, C:\p\a.npj sets the file
			// to a.npj and the folder to C:\p.
			txtFile.Text = Path.GetFileName(txtFullPath.Text);
			// An empty full path leaves the folder field as it is, and only the file name is
			// cleared.
			if(txtFullPath.Text != "")
			{
				txtFolder.Text = Path.GetDirectoryName(txtFullPath.Text);
			}
			else
			{
				txtFullPath.Text = "";
			}
		}
		#endregion

		/// <summary>
		/// ドキュメントファイルを関連付けで開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DocumentOpen(object sender, EventArgs e)
		{
			// szFileName stays null until the path is built, so a failure before that point shows
			// the error message without a path.
			string szFileName = null;
			try
			{
				// The document path is built from the selected row of the view. A missing file and
				// any other failure each show their own message rather than throwing.
				szFileName	= Path.Combine(
					TableManager.NPJTables.RelationDocument.DefaultView[this.dgDocument.CurrentRowIndex][(int)RelationDocumentColumn.FileFolder].ToString(),
					TableManager.NPJTables.RelationDocument.DefaultView[this.dgDocument.CurrentRowIndex][(int)RelationDocumentColumn.FileName].ToString()
					); 

				FileInfo fi = new FileInfo(szFileName);
				if(fi.Exists)
				{
					// The existing file is opened with whatever program the system associates with
					// it.
					Process.Start(szFileName);
				}
				else
				{
					throw new FileNotFoundException();
				}
			}
			catch(FileNotFoundException)
			{
				MessageManager.ErrorMessage(SMK.APST_Save_SaveMain_dgDocument_CaptionText, MMK.FILE_NOT_EXIST, szFileName);
			}
			catch(Exception)
			{
				new Lw("SaveMain");
				MessageManager.ErrorMessage(SMK.APST_Save_SaveMain_dgDocument_CaptionText, MMK.FILE_OPEN_ERROR, szFileName);	
			}
		}

		private void txtTitle_Validated(object sender, EventArgs e)
		{}

		private void txtTitle_TextChanged(object sender, EventArgs e)
		{
			// Clearing the title box writes an empty title straight to the row and then rebinds.
			if(txtTitle.Text == "")
			{
				m_db.Title = "";
				ResumeBinding();
			}
		}

		private void btnRef_Click(object sender, EventArgs e)
		{
			// Choosing a path with this button saves to it at once through ucMenuBox_SaveRequest.
			// Cancelling the dialog changes neither the boxes nor the file.
			string szFolder = this.txtFolder.Text;
			string szFile = this.txtFile.Text;
			if(SetSaveFileName(ref szFolder, ref szFile))
			{
				txtFolder.Text = szFolder;
				txtFile.Text = szFile;
				// Setting the full path raises txtFullPath_TextChanged, which splits it back into
				// the same folder and file.
				txtFullPath.Text = Path.Combine(szFolder, szFile);
				ucMenuBox_SaveRequest(this, e);
			}
		}

		/// <summary>
		/// The result of Save is not checked, so the title refresh also runs after a cancelled or
		/// failed save.
		/// </summary>
		private void ucMenuBox_SaveRequest(object sender, EventArgs e)
		{
			// Saves to the path in the fields without showing the history dialog, then refreshes
			// the main window title. The title refresh assumes the parent control is a MainForm.
			Save(false, false);
			((MainForm)Parent).TitleOpenFileNameUpdate();
		}

		private void ucMenuBox_ReloadRequest(object sender, EventArgs e)
		{
			// The event is forwarded only when something has subscribed to this control's
			// ReloadRequest.
			if(ReloadRequest != null)
			{
				ReloadRequest(sender,e);
			}
		}

		/// <summary>
		/// Open前処理
		/// </summary>
		/// <returns></returns>
		public bool PrePareOpen()
		{
			// Hides the grid's file and folder edit boxes before the tables are reloaded. Any
			// error is ignored, and the method always returns true.
			try
			{
				//フォルダを編集してOpen直前にセーブを押した場合、フォルダ列がセーブ結果と入れ違いになることがある。
				//（フォルダ欄の幅を広くしていると分かりやすい） その対策
				if(dgcDocFolder.TextBox != null)
				dgcDocFolder.TextBox.Visible = false;
				if(dgcDocFile.TextBox != null)
				dgcDocFile.TextBox.Visible = false;
			}
			catch (Exception ex){ Lw.Dummy(ex); }
			return true;
		}

		/// <summary>
		/// たんにバインドの再設定
		/// </summary>
		public void Opened()
		{
			// The first VersionInfo and ProjectCommon rows are bound only when the tables are
			// initialised and the tables have rows. Otherwise the previous rows stay bound.
			if(TableManager.IsInitialized)
			{
				if(TableManager.NPJTables.VersionInfo.Rows.Count > 0)
				{
					m_db.Row = TableManager.NPJTables.VersionInfo.Rows[0];
				}
			}
			if(TableManager.IsInitialized)
			{
				if(TableManager.NPJTables.ProjectCommon.Rows.Count > 0)
				{
					m_pc.Row = TableManager.NPJTables.ProjectCommon.Rows[0];
				}
			}
		}

		/// <returns></returns>
		public bool PrePareSave()
		{
			// This control has nothing to prepare before a save, and the method always returns
			// true.
			return true;
		}

		/// <summary>
		/// 再表示して終わり
		/// </summary>
		
		public void Saved()
		{
			// After every save pass this panel is refilled from the tables, so the boxes, both
			// grids and the build number show the saved state.
			Reset();
		}
		/// <summary>
		/// Key押下処理
		/// </summary>
		/// <param name="sender">送信コントロール</param>
		/// <param name="e">キー他情報</param>
		private void RelationInfoKeyPress(object sender, KeyEventArgs e)
		{
			// Only the exact DataGridTextBox type is handled here. Subclasses of it are ignored.
			if(!(sender.GetType()==typeof(DataGridTextBox))) return;
			// Only the Delete key is handled. Any other key passes through to the edit box
			// unchanged.
			switch(e.KeyData) 
			{
				case Keys.Delete:	// キーが押された
					// Deletes the current row of the relation view between PackStart and PackEnd,
					// so PackEnd runs even if the delete throws.
					TableManager.NPJTables.PackStart();
					try
					{
						DataGridTextBox tb = (DataGridTextBox)sender;
						// The row deleted is the one at the grid's current index in the
						// RelationDocument default view, which is the view the grid is bound to.
						TableManager.NPJTables.RelationDocument.DefaultView[this.dgDocument.CurrentRowIndex].Row.Delete();
					}
					finally
					{
						TableManager.NPJTables.PackEnd();
					}
					break;
			}
		}
    }
}
