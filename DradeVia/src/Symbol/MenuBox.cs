/*
 * Hosts the symbol sheet tree with two button groups and two extra buttons. The seven symbol
 * buttons and the global-constant dialog only raise events; the host does the work. Sheet add,
 * sheet delete and the sheet check are carried out here against the NPJ tables and the tree. The
 * edit commands of IEditOperate pass through to the tree only while focus is inside it.
 * saved_selected_node_path is shared by ucSymbolSheetTreeView_DataSet,
 * SetSavedSelectedTreeNodePath and Reset, so a rebuilt tree can select the same node again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using APSTEnv;

using ObsaTia.Interface;
using ObsaTia.Class;
using ObsaTia.Class.Symbol;

using NPJDb;
using NPJDb.Exceptions;

namespace DradeVia.Symbol {
	/// <summary>
	/// MenuBoxControl ‚جٹT—vپB
	/// </summary>
	public class MenuBox : UserControl , IEditOperate{

		//جXVƒCƒxƒ“ƒg
		public event System.EventHandler SymbolSheetChanged;

		//يœƒCƒxƒ“ƒg
		public event System.EventHandler SymbolSheetDeleted;

		//ƒOƒ‹پ[ƒsƒ“ƒOƒCƒxƒ“ƒg
		public event System.EventHandler SymbolGroupingRequest;

		//ƒOƒ‹پ[ƒsƒ“ƒOA‰ًœƒCƒxƒ“ƒg
		public event System.EventHandler SymbolGroupReleaseRequest;

		//‘}“üƒCƒxƒ“ƒg
		public event System.EventHandler SymbolInsertRequest;
		
		//چيڈœƒCƒxƒ“ƒg
		public event System.EventHandler SymbolDeleteRequest;

		//ƒRƒsپ[ƒCƒxƒ“ƒg
		public event System.EventHandler SymbolCopyRequest;

		//گط‚èژæ‚èƒCƒxƒ“ƒg
		public event System.EventHandler SymbolCutRequest;

		//“\‚èگlٹpƒCƒxƒ“ƒg
		public event System.EventHandler SymbolPasteRequest;

		//ƒOƒچپ[ƒoƒ‹’è‹`چXگVƒCƒxƒ“ƒg
		public event System.EventHandler GlobalDefChangedRequest;

		//‹Mپ[Œ‹‡‚ـ‚زپ[‚½[‚¯چXگV
		public event System.EventHandler SymbolItemRequestResumeBinding;


		private System.Windows.Forms.GroupBox gbSymbol;
		private System.Windows.Forms.Button btnGouping;
		private System.Windows.Forms.Button btnGroupRelease;
		private System.Windows.Forms.Button btnSymbolInsert;
		private System.Windows.Forms.Button btnSymbolDelete;
		private System.Windows.Forms.Button btnSymbolCopy;
		private System.Windows.Forms.Button btnSymbolCut;
		private System.Windows.Forms.Button btnSymbolPaste;
		private System.Windows.Forms.GroupBox gbSymbolSheet;
		private System.Windows.Forms.Button btnSheetAdd;
		private System.Windows.Forms.Button btnSheetDelete;
		private System.Windows.Forms.Button btnCheck;
		private System.Windows.Forms.Button btnGlobalConst;
		/// <summary>
		/// The tree holds the selection state (SelectedSheet, SelectedType, SelectedNode) that the
		/// sheet and check buttons read; the host reaches it through SymbolSheetTree.
		/// </summary>
		private DradeVia.Symbol.Controls.SymbolSheetTreeView ucSymbolSheetTreeView;
		/// <summary>
		/// The tooltip's Active flag is copied into each dialog this panel opens, and ToolTipActive
		/// reads and writes it.
		/// </summary>
		private System.Windows.Forms.ToolTip tt;
		private System.ComponentModel.IContainer components;

		// ShmT—v ------------------------------------------------------

		private string saved_selected_node_path = "";

		// ShƒRƒ“ƒXƒgƒ‰ƒNƒ^ -------------------------------------------------
		public MenuBox() {

			// ‚±‚ج‌ڈ‚هƒRƒ“ƒgƒچپ[ƒ‹‚ج‰أڈ‰‰»‚ًsو‚ـ‚·پB
			InitializeComponent();
			// Texts and tooltips are set after InitializeComponent so they replace the values from
			// the resource file.
			InitializeString();
			InitializeControls();
			// Tooltips are set last, so the GetLocalString texts replace the tooltips from the
			// resource file.
			InitializeToolTip();
		}

		/// <summary>
		/// components owns tt, because the tooltip was created with this.components, so disposing
		/// it also disposes the tooltip.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer code: nearly every property comes from the MenuBox resource file. Each button's
		/// Click handler and the tree's SymbolSheetDeleted and AfterSelect handlers are wired here.
		/// SelectedSheet starts at -1, which btnCheck_Click treats as no selection.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MenuBox));
            this.gbSymbol = new System.Windows.Forms.GroupBox();
            this.btnSymbolPaste = new System.Windows.Forms.Button();
            this.btnSymbolCut = new System.Windows.Forms.Button();
            this.btnSymbolCopy = new System.Windows.Forms.Button();
            this.btnSymbolDelete = new System.Windows.Forms.Button();
            this.btnSymbolInsert = new System.Windows.Forms.Button();
            this.btnGroupRelease = new System.Windows.Forms.Button();
            this.btnGouping = new System.Windows.Forms.Button();
            this.gbSymbolSheet = new System.Windows.Forms.GroupBox();
            this.btnSheetDelete = new System.Windows.Forms.Button();
            this.btnSheetAdd = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btnGlobalConst = new System.Windows.Forms.Button();
            this.ucSymbolSheetTreeView = new DradeVia.Symbol.Controls.SymbolSheetTreeView();
            this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.gbSymbol.SuspendLayout();
            this.gbSymbolSheet.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSymbol
            // 
            this.gbSymbol.AccessibleDescription = resources.GetString("gbSymbol.AccessibleDescription");
            this.gbSymbol.AccessibleName = resources.GetString("gbSymbol.AccessibleName");
            this.gbSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbSymbol.Anchor")));
            this.gbSymbol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbSymbol.BackgroundImage")));
            this.gbSymbol.Controls.Add(this.btnSymbolPaste);
            this.gbSymbol.Controls.Add(this.btnSymbolCut);
            this.gbSymbol.Controls.Add(this.btnSymbolCopy);
            this.gbSymbol.Controls.Add(this.btnSymbolDelete);
            this.gbSymbol.Controls.Add(this.btnSymbolInsert);
            this.gbSymbol.Controls.Add(this.btnGroupRelease);
            this.gbSymbol.Controls.Add(this.btnGouping);
            this.gbSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbSymbol.Dock")));
            this.gbSymbol.Enabled = ((bool)(resources.GetObject("gbSymbol.Enabled")));
            this.gbSymbol.Font = ((System.Drawing.Font)(resources.GetObject("gbSymbol.Font")));
            this.gbSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbSymbol.ImeMode")));
            this.gbSymbol.Location = ((System.Drawing.Point)(resources.GetObject("gbSymbol.Location")));
            this.gbSymbol.Name = "gbSymbol";
            this.gbSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbSymbol.RightToLeft")));
            this.gbSymbol.Size = ((System.Drawing.Size)(resources.GetObject("gbSymbol.Size")));
            this.gbSymbol.TabIndex = ((int)(resources.GetObject("gbSymbol.TabIndex")));
            this.gbSymbol.TabStop = false;
            this.gbSymbol.Text = resources.GetString("gbSymbol.Text");
            this.tt.SetToolTip(this.gbSymbol, resources.GetString("gbSymbol.ToolTip"));
            this.gbSymbol.Visible = ((bool)(resources.GetObject("gbSymbol.Visible")));
            // 
            // btnSymbolPaste
            // 
            this.btnSymbolPaste.AccessibleDescription = resources.GetString("btnSymbolPaste.AccessibleDescription");
            this.btnSymbolPaste.AccessibleName = resources.GetString("btnSymbolPaste.AccessibleName");
            this.btnSymbolPaste.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSymbolPaste.Anchor")));
            this.btnSymbolPaste.BackColor = System.Drawing.SystemColors.Control;
            this.btnSymbolPaste.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSymbolPaste.BackgroundImage")));
            this.btnSymbolPaste.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSymbolPaste.Dock")));
            this.btnSymbolPaste.Enabled = ((bool)(resources.GetObject("btnSymbolPaste.Enabled")));
            this.btnSymbolPaste.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSymbolPaste.FlatStyle")));
            this.btnSymbolPaste.Font = ((System.Drawing.Font)(resources.GetObject("btnSymbolPaste.Font")));
            this.btnSymbolPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnSymbolPaste.Image")));
            this.btnSymbolPaste.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolPaste.ImageAlign")));
            this.btnSymbolPaste.ImageIndex = ((int)(resources.GetObject("btnSymbolPaste.ImageIndex")));
            this.btnSymbolPaste.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSymbolPaste.ImeMode")));
            this.btnSymbolPaste.Location = ((System.Drawing.Point)(resources.GetObject("btnSymbolPaste.Location")));
            this.btnSymbolPaste.Name = "btnSymbolPaste";
            this.btnSymbolPaste.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSymbolPaste.RightToLeft")));
            this.btnSymbolPaste.Size = ((System.Drawing.Size)(resources.GetObject("btnSymbolPaste.Size")));
            this.btnSymbolPaste.TabIndex = ((int)(resources.GetObject("btnSymbolPaste.TabIndex")));
            this.btnSymbolPaste.Text = resources.GetString("btnSymbolPaste.Text");
            this.btnSymbolPaste.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolPaste.TextAlign")));
            this.tt.SetToolTip(this.btnSymbolPaste, resources.GetString("btnSymbolPaste.ToolTip"));
            this.btnSymbolPaste.Visible = ((bool)(resources.GetObject("btnSymbolPaste.Visible")));
            this.btnSymbolPaste.Click += new System.EventHandler(this.btnSymbolPaste_Click);
            // 
            // btnSymbolCut
            // 
            this.btnSymbolCut.AccessibleDescription = resources.GetString("btnSymbolCut.AccessibleDescription");
            this.btnSymbolCut.AccessibleName = resources.GetString("btnSymbolCut.AccessibleName");
            this.btnSymbolCut.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSymbolCut.Anchor")));
            this.btnSymbolCut.BackColor = System.Drawing.SystemColors.Control;
            this.btnSymbolCut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSymbolCut.BackgroundImage")));
            this.btnSymbolCut.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSymbolCut.Dock")));
            this.btnSymbolCut.Enabled = ((bool)(resources.GetObject("btnSymbolCut.Enabled")));
            this.btnSymbolCut.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSymbolCut.FlatStyle")));
            this.btnSymbolCut.Font = ((System.Drawing.Font)(resources.GetObject("btnSymbolCut.Font")));
            this.btnSymbolCut.Image = ((System.Drawing.Image)(resources.GetObject("btnSymbolCut.Image")));
            this.btnSymbolCut.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolCut.ImageAlign")));
            this.btnSymbolCut.ImageIndex = ((int)(resources.GetObject("btnSymbolCut.ImageIndex")));
            this.btnSymbolCut.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSymbolCut.ImeMode")));
            this.btnSymbolCut.Location = ((System.Drawing.Point)(resources.GetObject("btnSymbolCut.Location")));
            this.btnSymbolCut.Name = "btnSymbolCut";
            this.btnSymbolCut.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSymbolCut.RightToLeft")));
            this.btnSymbolCut.Size = ((System.Drawing.Size)(resources.GetObject("btnSymbolCut.Size")));
            this.btnSymbolCut.TabIndex = ((int)(resources.GetObject("btnSymbolCut.TabIndex")));
            this.btnSymbolCut.Text = resources.GetString("btnSymbolCut.Text");
            this.btnSymbolCut.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolCut.TextAlign")));
            this.tt.SetToolTip(this.btnSymbolCut, resources.GetString("btnSymbolCut.ToolTip"));
            this.btnSymbolCut.Visible = ((bool)(resources.GetObject("btnSymbolCut.Visible")));
            this.btnSymbolCut.Click += new System.EventHandler(this.btnSymbolCut_Click);
            // 
            // btnSymbolCopy
            // 
            this.btnSymbolCopy.AccessibleDescription = resources.GetString("btnSymbolCopy.AccessibleDescription");
            this.btnSymbolCopy.AccessibleName = resources.GetString("btnSymbolCopy.AccessibleName");
            this.btnSymbolCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSymbolCopy.Anchor")));
            this.btnSymbolCopy.BackColor = System.Drawing.SystemColors.Control;
            this.btnSymbolCopy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSymbolCopy.BackgroundImage")));
            this.btnSymbolCopy.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSymbolCopy.Dock")));
            this.btnSymbolCopy.Enabled = ((bool)(resources.GetObject("btnSymbolCopy.Enabled")));
            this.btnSymbolCopy.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSymbolCopy.FlatStyle")));
            this.btnSymbolCopy.Font = ((System.Drawing.Font)(resources.GetObject("btnSymbolCopy.Font")));
            this.btnSymbolCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnSymbolCopy.Image")));
            this.btnSymbolCopy.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolCopy.ImageAlign")));
            this.btnSymbolCopy.ImageIndex = ((int)(resources.GetObject("btnSymbolCopy.ImageIndex")));
            this.btnSymbolCopy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSymbolCopy.ImeMode")));
            this.btnSymbolCopy.Location = ((System.Drawing.Point)(resources.GetObject("btnSymbolCopy.Location")));
            this.btnSymbolCopy.Name = "btnSymbolCopy";
            this.btnSymbolCopy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSymbolCopy.RightToLeft")));
            this.btnSymbolCopy.Size = ((System.Drawing.Size)(resources.GetObject("btnSymbolCopy.Size")));
            this.btnSymbolCopy.TabIndex = ((int)(resources.GetObject("btnSymbolCopy.TabIndex")));
            this.btnSymbolCopy.Text = resources.GetString("btnSymbolCopy.Text");
            this.btnSymbolCopy.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolCopy.TextAlign")));
            this.tt.SetToolTip(this.btnSymbolCopy, resources.GetString("btnSymbolCopy.ToolTip"));
            this.btnSymbolCopy.Visible = ((bool)(resources.GetObject("btnSymbolCopy.Visible")));
            this.btnSymbolCopy.Click += new System.EventHandler(this.btnSymbolCopy_Click);
            // 
            // btnSymbolDelete
            // 
            this.btnSymbolDelete.AccessibleDescription = resources.GetString("btnSymbolDelete.AccessibleDescription");
            this.btnSymbolDelete.AccessibleName = resources.GetString("btnSymbolDelete.AccessibleName");
            this.btnSymbolDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSymbolDelete.Anchor")));
            this.btnSymbolDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnSymbolDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSymbolDelete.BackgroundImage")));
            this.btnSymbolDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSymbolDelete.Dock")));
            this.btnSymbolDelete.Enabled = ((bool)(resources.GetObject("btnSymbolDelete.Enabled")));
            this.btnSymbolDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSymbolDelete.FlatStyle")));
            this.btnSymbolDelete.Font = ((System.Drawing.Font)(resources.GetObject("btnSymbolDelete.Font")));
            this.btnSymbolDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnSymbolDelete.Image")));
            this.btnSymbolDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolDelete.ImageAlign")));
            this.btnSymbolDelete.ImageIndex = ((int)(resources.GetObject("btnSymbolDelete.ImageIndex")));
            this.btnSymbolDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSymbolDelete.ImeMode")));
            this.btnSymbolDelete.Location = ((System.Drawing.Point)(resources.GetObject("btnSymbolDelete.Location")));
            this.btnSymbolDelete.Name = "btnSymbolDelete";
            this.btnSymbolDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSymbolDelete.RightToLeft")));
            this.btnSymbolDelete.Size = ((System.Drawing.Size)(resources.GetObject("btnSymbolDelete.Size")));
            this.btnSymbolDelete.TabIndex = ((int)(resources.GetObject("btnSymbolDelete.TabIndex")));
            this.btnSymbolDelete.Text = resources.GetString("btnSymbolDelete.Text");
            this.btnSymbolDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolDelete.TextAlign")));
            this.tt.SetToolTip(this.btnSymbolDelete, resources.GetString("btnSymbolDelete.ToolTip"));
            this.btnSymbolDelete.Visible = ((bool)(resources.GetObject("btnSymbolDelete.Visible")));
            this.btnSymbolDelete.Click += new System.EventHandler(this.btnSymbolDelete_Click);
            // 
            // btnSymbolInsert
            // 
            this.btnSymbolInsert.AccessibleDescription = resources.GetString("btnSymbolInsert.AccessibleDescription");
            this.btnSymbolInsert.AccessibleName = resources.GetString("btnSymbolInsert.AccessibleName");
            this.btnSymbolInsert.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSymbolInsert.Anchor")));
            this.btnSymbolInsert.BackColor = System.Drawing.SystemColors.Control;
            this.btnSymbolInsert.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSymbolInsert.BackgroundImage")));
            this.btnSymbolInsert.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSymbolInsert.Dock")));
            this.btnSymbolInsert.Enabled = ((bool)(resources.GetObject("btnSymbolInsert.Enabled")));
            this.btnSymbolInsert.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSymbolInsert.FlatStyle")));
            this.btnSymbolInsert.Font = ((System.Drawing.Font)(resources.GetObject("btnSymbolInsert.Font")));
            this.btnSymbolInsert.Image = ((System.Drawing.Image)(resources.GetObject("btnSymbolInsert.Image")));
            this.btnSymbolInsert.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolInsert.ImageAlign")));
            this.btnSymbolInsert.ImageIndex = ((int)(resources.GetObject("btnSymbolInsert.ImageIndex")));
            this.btnSymbolInsert.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSymbolInsert.ImeMode")));
            this.btnSymbolInsert.Location = ((System.Drawing.Point)(resources.GetObject("btnSymbolInsert.Location")));
            this.btnSymbolInsert.Name = "btnSymbolInsert";
            this.btnSymbolInsert.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSymbolInsert.RightToLeft")));
            this.btnSymbolInsert.Size = ((System.Drawing.Size)(resources.GetObject("btnSymbolInsert.Size")));
            this.btnSymbolInsert.TabIndex = ((int)(resources.GetObject("btnSymbolInsert.TabIndex")));
            this.btnSymbolInsert.Text = resources.GetString("btnSymbolInsert.Text");
            this.btnSymbolInsert.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSymbolInsert.TextAlign")));
            this.tt.SetToolTip(this.btnSymbolInsert, resources.GetString("btnSymbolInsert.ToolTip"));
            this.btnSymbolInsert.Visible = ((bool)(resources.GetObject("btnSymbolInsert.Visible")));
            this.btnSymbolInsert.Click += new System.EventHandler(this.btnSymbolInsert_Click);
            // 
            // btnGroupRelease
            // 
            this.btnGroupRelease.AccessibleDescription = resources.GetString("btnGroupRelease.AccessibleDescription");
            this.btnGroupRelease.AccessibleName = resources.GetString("btnGroupRelease.AccessibleName");
            this.btnGroupRelease.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnGroupRelease.Anchor")));
            this.btnGroupRelease.BackColor = System.Drawing.SystemColors.Control;
            this.btnGroupRelease.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGroupRelease.BackgroundImage")));
            this.btnGroupRelease.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnGroupRelease.Dock")));
            this.btnGroupRelease.Enabled = ((bool)(resources.GetObject("btnGroupRelease.Enabled")));
            this.btnGroupRelease.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnGroupRelease.FlatStyle")));
            this.btnGroupRelease.Font = ((System.Drawing.Font)(resources.GetObject("btnGroupRelease.Font")));
            this.btnGroupRelease.Image = ((System.Drawing.Image)(resources.GetObject("btnGroupRelease.Image")));
            this.btnGroupRelease.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGroupRelease.ImageAlign")));
            this.btnGroupRelease.ImageIndex = ((int)(resources.GetObject("btnGroupRelease.ImageIndex")));
            this.btnGroupRelease.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnGroupRelease.ImeMode")));
            this.btnGroupRelease.Location = ((System.Drawing.Point)(resources.GetObject("btnGroupRelease.Location")));
            this.btnGroupRelease.Name = "btnGroupRelease";
            this.btnGroupRelease.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnGroupRelease.RightToLeft")));
            this.btnGroupRelease.Size = ((System.Drawing.Size)(resources.GetObject("btnGroupRelease.Size")));
            this.btnGroupRelease.TabIndex = ((int)(resources.GetObject("btnGroupRelease.TabIndex")));
            this.btnGroupRelease.Text = resources.GetString("btnGroupRelease.Text");
            this.btnGroupRelease.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGroupRelease.TextAlign")));
            this.tt.SetToolTip(this.btnGroupRelease, resources.GetString("btnGroupRelease.ToolTip"));
            this.btnGroupRelease.Visible = ((bool)(resources.GetObject("btnGroupRelease.Visible")));
            this.btnGroupRelease.Click += new System.EventHandler(this.btnGroupRelease_Click);
            // 
            // btnGouping
            // 
            this.btnGouping.AccessibleDescription = resources.GetString("btnGouping.AccessibleDescription");
            this.btnGouping.AccessibleName = resources.GetString("btnGouping.AccessibleName");
            this.btnGouping.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnGouping.Anchor")));
            this.btnGouping.BackColor = System.Drawing.SystemColors.Control;
            this.btnGouping.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGouping.BackgroundImage")));
            this.btnGouping.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnGouping.Dock")));
            this.btnGouping.Enabled = ((bool)(resources.GetObject("btnGouping.Enabled")));
            this.btnGouping.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnGouping.FlatStyle")));
            this.btnGouping.Font = ((System.Drawing.Font)(resources.GetObject("btnGouping.Font")));
            this.btnGouping.Image = ((System.Drawing.Image)(resources.GetObject("btnGouping.Image")));
            this.btnGouping.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGouping.ImageAlign")));
            this.btnGouping.ImageIndex = ((int)(resources.GetObject("btnGouping.ImageIndex")));
            this.btnGouping.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnGouping.ImeMode")));
            this.btnGouping.Location = ((System.Drawing.Point)(resources.GetObject("btnGouping.Location")));
            this.btnGouping.Name = "btnGouping";
            this.btnGouping.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnGouping.RightToLeft")));
            this.btnGouping.Size = ((System.Drawing.Size)(resources.GetObject("btnGouping.Size")));
            this.btnGouping.TabIndex = ((int)(resources.GetObject("btnGouping.TabIndex")));
            this.btnGouping.Text = resources.GetString("btnGouping.Text");
            this.btnGouping.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGouping.TextAlign")));
            this.tt.SetToolTip(this.btnGouping, resources.GetString("btnGouping.ToolTip"));
            this.btnGouping.Visible = ((bool)(resources.GetObject("btnGouping.Visible")));
            this.btnGouping.Click += new System.EventHandler(this.btnGouping_Click);
            // 
            // gbSymbolSheet
            // 
            this.gbSymbolSheet.AccessibleDescription = resources.GetString("gbSymbolSheet.AccessibleDescription");
            this.gbSymbolSheet.AccessibleName = resources.GetString("gbSymbolSheet.AccessibleName");
            this.gbSymbolSheet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbSymbolSheet.Anchor")));
            this.gbSymbolSheet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbSymbolSheet.BackgroundImage")));
            this.gbSymbolSheet.Controls.Add(this.btnSheetDelete);
            this.gbSymbolSheet.Controls.Add(this.btnSheetAdd);
            this.gbSymbolSheet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbSymbolSheet.Dock")));
            this.gbSymbolSheet.Enabled = ((bool)(resources.GetObject("gbSymbolSheet.Enabled")));
            this.gbSymbolSheet.Font = ((System.Drawing.Font)(resources.GetObject("gbSymbolSheet.Font")));
            this.gbSymbolSheet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbSymbolSheet.ImeMode")));
            this.gbSymbolSheet.Location = ((System.Drawing.Point)(resources.GetObject("gbSymbolSheet.Location")));
            this.gbSymbolSheet.Name = "gbSymbolSheet";
            this.gbSymbolSheet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbSymbolSheet.RightToLeft")));
            this.gbSymbolSheet.Size = ((System.Drawing.Size)(resources.GetObject("gbSymbolSheet.Size")));
            this.gbSymbolSheet.TabIndex = ((int)(resources.GetObject("gbSymbolSheet.TabIndex")));
            this.gbSymbolSheet.TabStop = false;
            this.gbSymbolSheet.Text = resources.GetString("gbSymbolSheet.Text");
            this.tt.SetToolTip(this.gbSymbolSheet, resources.GetString("gbSymbolSheet.ToolTip"));
            this.gbSymbolSheet.Visible = ((bool)(resources.GetObject("gbSymbolSheet.Visible")));
            // 
            // btnSheetDelete
            // 
            this.btnSheetDelete.AccessibleDescription = resources.GetString("btnSheetDelete.AccessibleDescription");
            this.btnSheetDelete.AccessibleName = resources.GetString("btnSheetDelete.AccessibleName");
            this.btnSheetDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSheetDelete.Anchor")));
            this.btnSheetDelete.BackColor = System.Drawing.SystemColors.Control;
            this.btnSheetDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSheetDelete.BackgroundImage")));
            this.btnSheetDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSheetDelete.Dock")));
            this.btnSheetDelete.Enabled = ((bool)(resources.GetObject("btnSheetDelete.Enabled")));
            this.btnSheetDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSheetDelete.FlatStyle")));
            this.btnSheetDelete.Font = ((System.Drawing.Font)(resources.GetObject("btnSheetDelete.Font")));
            this.btnSheetDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnSheetDelete.Image")));
            this.btnSheetDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSheetDelete.ImageAlign")));
            this.btnSheetDelete.ImageIndex = ((int)(resources.GetObject("btnSheetDelete.ImageIndex")));
            this.btnSheetDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSheetDelete.ImeMode")));
            this.btnSheetDelete.Location = ((System.Drawing.Point)(resources.GetObject("btnSheetDelete.Location")));
            this.btnSheetDelete.Name = "btnSheetDelete";
            this.btnSheetDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSheetDelete.RightToLeft")));
            this.btnSheetDelete.Size = ((System.Drawing.Size)(resources.GetObject("btnSheetDelete.Size")));
            this.btnSheetDelete.TabIndex = ((int)(resources.GetObject("btnSheetDelete.TabIndex")));
            this.btnSheetDelete.Text = resources.GetString("btnSheetDelete.Text");
            this.btnSheetDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSheetDelete.TextAlign")));
            this.tt.SetToolTip(this.btnSheetDelete, resources.GetString("btnSheetDelete.ToolTip"));
            this.btnSheetDelete.Visible = ((bool)(resources.GetObject("btnSheetDelete.Visible")));
            this.btnSheetDelete.Click += new System.EventHandler(this.btnSheetDelete_Click);
            // 
            // btnSheetAdd
            // 
            this.btnSheetAdd.AccessibleDescription = resources.GetString("btnSheetAdd.AccessibleDescription");
            this.btnSheetAdd.AccessibleName = resources.GetString("btnSheetAdd.AccessibleName");
            this.btnSheetAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSheetAdd.Anchor")));
            this.btnSheetAdd.BackColor = System.Drawing.SystemColors.Control;
            this.btnSheetAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSheetAdd.BackgroundImage")));
            this.btnSheetAdd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSheetAdd.Dock")));
            this.btnSheetAdd.Enabled = ((bool)(resources.GetObject("btnSheetAdd.Enabled")));
            this.btnSheetAdd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSheetAdd.FlatStyle")));
            this.btnSheetAdd.Font = ((System.Drawing.Font)(resources.GetObject("btnSheetAdd.Font")));
            this.btnSheetAdd.Image = ((System.Drawing.Image)(resources.GetObject("btnSheetAdd.Image")));
            this.btnSheetAdd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSheetAdd.ImageAlign")));
            this.btnSheetAdd.ImageIndex = ((int)(resources.GetObject("btnSheetAdd.ImageIndex")));
            this.btnSheetAdd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSheetAdd.ImeMode")));
            this.btnSheetAdd.Location = ((System.Drawing.Point)(resources.GetObject("btnSheetAdd.Location")));
            this.btnSheetAdd.Name = "btnSheetAdd";
            this.btnSheetAdd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSheetAdd.RightToLeft")));
            this.btnSheetAdd.Size = ((System.Drawing.Size)(resources.GetObject("btnSheetAdd.Size")));
            this.btnSheetAdd.TabIndex = ((int)(resources.GetObject("btnSheetAdd.TabIndex")));
            this.btnSheetAdd.Text = resources.GetString("btnSheetAdd.Text");
            this.btnSheetAdd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSheetAdd.TextAlign")));
            this.tt.SetToolTip(this.btnSheetAdd, resources.GetString("btnSheetAdd.ToolTip"));
            this.btnSheetAdd.Visible = ((bool)(resources.GetObject("btnSheetAdd.Visible")));
            this.btnSheetAdd.Click += new System.EventHandler(this.btnSheetAdd_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.AccessibleDescription = resources.GetString("btnCheck.AccessibleDescription");
            this.btnCheck.AccessibleName = resources.GetString("btnCheck.AccessibleName");
            this.btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCheck.Anchor")));
            this.btnCheck.BackColor = System.Drawing.SystemColors.Control;
            this.btnCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCheck.BackgroundImage")));
            this.btnCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCheck.Dock")));
            this.btnCheck.Enabled = ((bool)(resources.GetObject("btnCheck.Enabled")));
            this.btnCheck.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCheck.FlatStyle")));
            this.btnCheck.Font = ((System.Drawing.Font)(resources.GetObject("btnCheck.Font")));
            this.btnCheck.Image = ((System.Drawing.Image)(resources.GetObject("btnCheck.Image")));
            this.btnCheck.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCheck.ImageAlign")));
            this.btnCheck.ImageIndex = ((int)(resources.GetObject("btnCheck.ImageIndex")));
            this.btnCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCheck.ImeMode")));
            this.btnCheck.Location = ((System.Drawing.Point)(resources.GetObject("btnCheck.Location")));
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCheck.RightToLeft")));
            this.btnCheck.Size = ((System.Drawing.Size)(resources.GetObject("btnCheck.Size")));
            this.btnCheck.TabIndex = ((int)(resources.GetObject("btnCheck.TabIndex")));
            this.btnCheck.Text = resources.GetString("btnCheck.Text");
            this.btnCheck.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCheck.TextAlign")));
            this.tt.SetToolTip(this.btnCheck, resources.GetString("btnCheck.ToolTip"));
            this.btnCheck.Visible = ((bool)(resources.GetObject("btnCheck.Visible")));
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnGlobalConst
            // 
            this.btnGlobalConst.AccessibleDescription = resources.GetString("btnGlobalConst.AccessibleDescription");
            this.btnGlobalConst.AccessibleName = resources.GetString("btnGlobalConst.AccessibleName");
            this.btnGlobalConst.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnGlobalConst.Anchor")));
            this.btnGlobalConst.BackColor = System.Drawing.SystemColors.Control;
            this.btnGlobalConst.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGlobalConst.BackgroundImage")));
            this.btnGlobalConst.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnGlobalConst.Dock")));
            this.btnGlobalConst.Enabled = ((bool)(resources.GetObject("btnGlobalConst.Enabled")));
            this.btnGlobalConst.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnGlobalConst.FlatStyle")));
            this.btnGlobalConst.Font = ((System.Drawing.Font)(resources.GetObject("btnGlobalConst.Font")));
            this.btnGlobalConst.Image = ((System.Drawing.Image)(resources.GetObject("btnGlobalConst.Image")));
            this.btnGlobalConst.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGlobalConst.ImageAlign")));
            this.btnGlobalConst.ImageIndex = ((int)(resources.GetObject("btnGlobalConst.ImageIndex")));
            this.btnGlobalConst.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnGlobalConst.ImeMode")));
            this.btnGlobalConst.Location = ((System.Drawing.Point)(resources.GetObject("btnGlobalConst.Location")));
            this.btnGlobalConst.Name = "btnGlobalConst";
            this.btnGlobalConst.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnGlobalConst.RightToLeft")));
            this.btnGlobalConst.Size = ((System.Drawing.Size)(resources.GetObject("btnGlobalConst.Size")));
            this.btnGlobalConst.TabIndex = ((int)(resources.GetObject("btnGlobalConst.TabIndex")));
            this.btnGlobalConst.Text = resources.GetString("btnGlobalConst.Text");
            this.btnGlobalConst.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGlobalConst.TextAlign")));
            this.tt.SetToolTip(this.btnGlobalConst, resources.GetString("btnGlobalConst.ToolTip"));
            this.btnGlobalConst.Visible = ((bool)(resources.GetObject("btnGlobalConst.Visible")));
            this.btnGlobalConst.Click += new System.EventHandler(this.btnGlobalConst_Click);
            // 
            // ucSymbolSheetTreeView
            // 
            this.ucSymbolSheetTreeView.AccessibleDescription = resources.GetString("ucSymbolSheetTreeView.AccessibleDescription");
            this.ucSymbolSheetTreeView.AccessibleName = resources.GetString("ucSymbolSheetTreeView.AccessibleName");
            this.ucSymbolSheetTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSymbolSheetTreeView.Anchor")));
            this.ucSymbolSheetTreeView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSymbolSheetTreeView.BackgroundImage")));
            this.ucSymbolSheetTreeView.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ucSymbolSheetTreeView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSymbolSheetTreeView.Dock")));
            this.ucSymbolSheetTreeView.Enabled = ((bool)(resources.GetObject("ucSymbolSheetTreeView.Enabled")));
            this.ucSymbolSheetTreeView.Font = ((System.Drawing.Font)(resources.GetObject("ucSymbolSheetTreeView.Font")));
            this.ucSymbolSheetTreeView.HideSelection = false;
            this.ucSymbolSheetTreeView.ImageIndex = ((int)(resources.GetObject("ucSymbolSheetTreeView.ImageIndex")));
            this.ucSymbolSheetTreeView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSymbolSheetTreeView.ImeMode")));
            this.ucSymbolSheetTreeView.Indent = ((int)(resources.GetObject("ucSymbolSheetTreeView.Indent")));
            this.ucSymbolSheetTreeView.ItemHeight = ((int)(resources.GetObject("ucSymbolSheetTreeView.ItemHeight")));
            this.ucSymbolSheetTreeView.Location = ((System.Drawing.Point)(resources.GetObject("ucSymbolSheetTreeView.Location")));
            this.ucSymbolSheetTreeView.Name = "ucSymbolSheetTreeView";
            this.ucSymbolSheetTreeView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSymbolSheetTreeView.RightToLeft")));
            this.ucSymbolSheetTreeView.SelectedImageIndex = ((int)(resources.GetObject("ucSymbolSheetTreeView.SelectedImageIndex")));
            this.ucSymbolSheetTreeView.SelectedSheet = -1;
            this.ucSymbolSheetTreeView.Size = ((System.Drawing.Size)(resources.GetObject("ucSymbolSheetTreeView.Size")));
            this.ucSymbolSheetTreeView.TabIndex = ((int)(resources.GetObject("ucSymbolSheetTreeView.TabIndex")));
            this.ucSymbolSheetTreeView.Text = resources.GetString("ucSymbolSheetTreeView.Text");
            this.tt.SetToolTip(this.ucSymbolSheetTreeView, resources.GetString("ucSymbolSheetTreeView.ToolTip"));
            this.ucSymbolSheetTreeView.Visible = ((bool)(resources.GetObject("ucSymbolSheetTreeView.Visible")));
            this.ucSymbolSheetTreeView.SymbolSheetDeleted += new System.EventHandler(this.ucSymbolSheetTreeView_SymbolSheetDeleted);
            this.ucSymbolSheetTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.ucSymbolSheetTreeView_AfterSelect);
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
            this.Controls.Add(this.ucSymbolSheetTreeView);
            this.Controls.Add(this.btnGlobalConst);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.gbSymbolSheet);
            this.Controls.Add(this.gbSymbol);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MenuBox";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
            this.gbSymbol.ResumeLayout(false);
            this.gbSymbolSheet.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		private void ucSymbolSheetTreeView_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e) {
			// The symbol buttons and sheet delete are usable only while a sheet, not a node or the
			// project, is selected.
			gbSymbol.Enabled = ucSymbolSheetTreeView.IsSheetSelected;
			btnSheetDelete.Enabled = ucSymbolSheetTreeView.IsSheetSelected;

            // SymbolSheetChanged fires after the buttons are updated, for any selection, including
            // a node or the project.
            if (SymbolSheetChanged != null)
            { SymbolSheetChanged(this, new EventArgs()); }   
        }
		/// <summary>
		/// Unlike SetSavedSelectedTreeNodePath, this method overwrites the saved path even when it
		/// is empty, and later Reset calls rebuild the tree from that path.
		/// </summary>
		public void ucSymbolSheetTreeView_DataSet() {
            
            // SelectedNode must not be null here; its path is saved so the rebuilt tree selects
            // the same node again.
            saved_selected_node_path = ucSymbolSheetTreeView.SelectedNode.FullPath;

            ucSymbolSheetTreeView.MakeSymbolSheetTree(saved_selected_node_path);  
            
		}

		/// <summary>
		/// Each of the seven symbol buttons only raises its request event with this panel as
		/// sender. With no subscriber, a click does nothing.
		/// </summary>
		private void btnGouping_Click(object sender, System.EventArgs e){
			if(SymbolGroupingRequest != null){
				SymbolGroupingRequest(this, e);
			}
		}

		private void btnGroupRelease_Click(object sender, System.EventArgs e){
			if(SymbolGroupReleaseRequest != null){
				SymbolGroupReleaseRequest(this, e);
			}
		}

		private void btnSymbolInsert_Click(object sender, System.EventArgs e){
			if(SymbolInsertRequest != null){
				SymbolInsertRequest(this, e);
			}
		}

		private void btnSymbolDelete_Click(object sender, System.EventArgs e){
			if(SymbolDeleteRequest != null){
				SymbolDeleteRequest(this, e);
			}
		}

		private void btnSymbolCopy_Click(object sender, System.EventArgs e){
			if(SymbolCopyRequest != null){
				SymbolCopyRequest(this, e);
			}
		}

		private void btnSymbolCut_Click(object sender, System.EventArgs e){
			if(SymbolCutRequest != null){
				SymbolCutRequest(this, e);
			}
		}

		private void btnSymbolPaste_Click(object sender, System.EventArgs e){
			if(SymbolPasteRequest != null){
				SymbolPasteRequest(this, e);
			}
		}

		/// <summary>
		/// Picks a parent node and machine from the tree's selection, checks the node's sheet
		/// count, then adds the sheet named in SymbolSheetAddDialog.
		/// </summary>
		private void btnSheetAdd_Click(object sender, System.EventArgs e){
			// With no NodeProperty rows there is no parent to add under, so the click returns
			// without a message.
			if(TableManager.NPJTables.NodeProperty.Rows.Count == 0){
				//‹Z”\‚ج‘I‘ً–¢ژہ‘•
				return;
			}

			//ƒVƒ“ƒ{ƒ‹ƒVپ[ƒg‚جگVŒy‘â„
			T_NodeProperty orgNP = new T_NodeProperty();
			// orgNP is reused in case 2 to hold the matched node row.
			orgNP.Row = TableManager.NPJTables.NodeProperty.Rows[0];

			T_SymbolSheet np = new T_SymbolSheet();
			// The parent defaults to the first NodeProperty row, so an unmatched selection still
			// adds under that node.
			int parentID = orgNP.NodeID;
			// -1 goes to the dialog as the machine ID when none is known, and the add accepts -1
			// as well as an existing ConnectPLC row.
			int machineID = -1;

			// Case 0 means a sheet is selected, 1 a node, 2 the project. Only case 0 yields a
			// machine ID; the others keep -1.
			switch (ucSymbolSheetTreeView.SelectedType){
				case 0:	//ƒVƒ“ƒ{ƒ‹ƒVپ[ƒg‚ج‰؛‚ة‘}“ü
					np.Row = T_SymbolSheet.GetRow(ucSymbolSheetTreeView.SelectedSheet);
					// If the selected sheet's row is gone, parent and machine stay at their
					// defaults.
					if( np.Row != null)
                    {
                        parentID = np.NodeID;
                        machineID = np.MachineID;
                    }
					break;
				case 1:	//ƒmپ[ƒh‚ج‰؛‚ة‘}“ü
					// Case 1 reads the node ID straight from the tree node's Tag.
					parentID = TableManager.GetIntValue(ucSymbolSheetTreeView.SelectedNode.Tag);
					break;
				case 2:	//ƒvƒچƒWƒFƒNƒg‚ج‰؛‚ة‘}“ü
					// The filter string is built from the node's Tag, so the Tag must render as a
					// plain NodeID number.
					DataRow[] rows = TableManager.NPJTables.NodeProperty.Select(NodePropertyColumn.NodeID.ToString() + " = " + ucSymbolSheetTreeView.SelectedNode.Tag.ToString());
					if(rows.Length > 0){
						orgNP.Row = rows[0];						//Œ»چف‚جƒmپ[ƒhڈî•ٌ
						parentID = orgNP.NodeID;					//ژ‚مپ[ƒhژ‚pID
					}
					break;
			}

			//عPŒڈŠم‚ة‚زƒV[ƒg‚ھ1ƒٹƒbƒgˆب“àژد‚·‚é‚©پH
			if(T_SymbolSheet.GetSheetCount(parentID) < 140){
					//”z‰؛ƒmپ[ƒhƒVپ[ƒg‚جچہڈE‰آ”\‚¨—¦‚جڈم•ت‰­‚ًƒOƒٹپ[ƒ“‚إڈء‚·پB‚س‚ج”
				//ƒVƒ“ƒ{ƒ‹ƒVپ[ƒg–¼‚جژو“¾
				SymbolSheetAddDialog dlg = new SymbolSheetAddDialog();
				// The dialog may change NodeID and MachineID, and the new sheet uses the dialog's
				// values, not parentID.
				dlg.NodeID = parentID;
				// Because the dialog may change the node, the 140-sheet check above counts only
				// parentID's sheets. With 139 sheets there the dialog opens; with 140 or more the
				// limit message names that node instead.
				dlg.MachineID = machineID;
				// Dialog tooltips follow this panel's tooltip setting.
				dlg.ToolTipActive = tt.Active;
				dlg.ShowDialog(this);
				// On Cancel, or when the chosen machine row is gone, nothing is added and
				// IsChanged stays as it was.
				if(dlg.DialogResult == DialogResult.OK){

					//ƒSپ[ƒXƒgƒVپ[ƒg,ƒپƒCƒ“PLCڈî•ٌƒVپ[ƒg‚ج‹‘”يƒnƒ“ƒhƒٹƒ“ƒOپi‹Mپ[ ‹‘PLCژ‚لƒپƒCƒ“PLC‚©‚ç ‘ُ‚¦ڈء‚³‚êپjژg—p—v‹پژ–چُគ
					//ƒAƒhƒŒƒX•”•i‚ج‹‘‹Mپ[ ‚ح DB‚ج ReadAfterWriteچُ‍پBID‚ح‘و¯’è‚إŒِٹش‚¬ٹـ‚د‚½‚ك
					if(T_ConnectPLC.GetRow(dlg.MachineID) != null || dlg.MachineID == -1){
						//ƒgƒ‰ƒ“ƒUƒNƒVƒ‡ƒ“گ[“پ
						((INPJ)TableManager.NPJTables).PackStart();
						// The add and the name change sit between PackStart and PackEnd so they
						// form one packed change.
						np.AddNew(dlg.NodeID , dlg.MachineID);
						// SymbolSheetName is set on the row AddNew just created, so it must follow
						// AddNew.
						np.SymbolSheetName = dlg.SymbolSheetName;
						((INPJ)TableManager.NPJTables).PackEnd();
						
						//”َ“¹“۰‡
						ucSymbolSheetTreeView.AddSymbolSheetNode(np.Row);
						// The node must be added to the tree before this, or there is no node for
						// the new ID to select.
						ucSymbolSheetTreeView.SelectedSheet = np.SymbolSheetID;	//ƒvƒچƒpƒeƒBƒV[ƒg
						// The project is marked changed only when a sheet was really added.
						APSTManager.IsChanged = true;
					}

				}
				// The dialog is disposed on both OK and Cancel.
				dlg.Dispose();
			}else{
                //“üڈ‍’lژألڈ‰ك
				MessageManager.InformationMessage(MMK.INPUT_VALUE_CHECK,
					MMK.MAX_OVER_ERROR,
					T_NodeProperty.GetNodeName(parentID),
					StringManager.GetString(SMK.SYMBOLSHEET),
					(140).ToString());
			}

		}

		/// <summary>
		/// The tree decides whether a sheet is selected and really deleted. Deletions started
		/// inside the tree arrive through ucSymbolSheetTreeView_SymbolSheetDeleted instead.
		/// </summary>
		private void btnSheetDelete_Click(object sender, System.EventArgs e){

			//ٹw‚ًچيڈœ‚µ‚½ڈخ‡‚جƒCƒxƒ“ƒg”­گ¶
			if(ucSymbolSheetTreeView.DeleteSelectedSheet()){
				// The event is raised only when the tree reports that a sheet was really deleted.
				if(SymbolSheetDeleted != null){
					SymbolSheetDeleted(this, e);
				}

			}
		}

		/// <summary>
		/// The tree's own deletions are passed on with this panel as the sender, so the host
		/// handles both paths alike.
		/// </summary>
		private void ucSymbolSheetTreeView_SymbolSheetDeleted(object sender, System.EventArgs e) {

			//ٹw‚ًچيڈœ‚µ‚½ڈخ‡‚جƒCƒxƒ“ƒg”­گ¶
			if(SymbolSheetDeleted != null){
				// The tree's own sender is replaced by this panel.
				SymbolSheetDeleted(this, e);
			}

		}

		private void btnCheck_Click(object sender, System.EventArgs e) {

			// A negative SelectedSheet means no sheet is selected; the tree starts at -1.
			if(ucSymbolSheetTreeView.SelectedSheet < 0){
				//’•ضƒScƒ
				MessageManager.InformationMessage(MMK.SYMBOL_CHECK, MMK.SYMBOLCHECK_NOT_SELECTED);
				// Nothing is checked and no event is raised when no sheet is selected.
				return;
			}

			// The structure check must pass first; the duplicate check runs only on a well-formed
			// sheet.
			if(SymbolDataCheck.CheckSymbolConstruct(ucSymbolSheetTreeView.SelectedSheet) == false){

				// On a structure error the duplicate check and the binding event are skipped.
				MessageManager.ErrorMessage(MMK.SYMBOL_CHECK, MMK.SYMBOL_CONSTRUCT_ERROR);
				return;
			}

			// The writer works on the selected sheet: Check gathers the results and OutPut writes
			// them afterwards.
			DuplicationRenamingAmountCheckWriter dup = new DuplicationRenamingAmountCheckWriter(ucSymbolSheetTreeView.SelectedSheet);

			dup.Check();

			// Binding is resumed before OutPut, and any handler exception is dropped so the
			// results are still written.
			if(SymbolItemRequestResumeBinding != null){
				try{
					// The host uses this event to resume its data binding.
					SymbolItemRequestResumeBinding(this, new EventArgs());
				}catch(Exception){
				}
			}

			dup.OutPut();
		}


		private void btnGlobalConst_Click(object sender, System.EventArgs e) {

			GlobalDefDialog dlg = new GlobalDefDialog();
			// The dialog's tooltips follow this panel's setting.
			dlg.ToolTipActive = this.tt.Active;
			dlg.ShowDialog(this);
			dlg.Dispose();
			// The host is told only when the dialog closed with OK.
			if(dlg.DialogResult == DialogResult.OK){
				if(GlobalDefChangedRequest != null){
					GlobalDefChangedRequest(this, e);
				}
			}
		}

		// ƒvƒچƒpƒeƒB -------------------------------------------------
		public DradeVia.Symbol.Controls.SymbolSheetTreeView SymbolSheetTree{
			// Exposes the tree itself, so the host can call its members directly.
			get{return ucSymbolSheetTreeView;}
		}

		public bool CanCopy() {
			// Copy works only while focus is inside the tree, so edit commands meant for other
			// panes do not act here.
			return ucSymbolSheetTreeView.ContainsFocus && ucSymbolSheetTreeView.CanCopy();
		}

		public bool CanCut() 
		{
			// Cut follows the same rule as copy.
			return this.CanCopy();
		}

		/// <summary>
		/// Paste, undo and redo follow the same focus rule as copy.
		/// </summary>
		public bool CanPaste() {
			return ucSymbolSheetTreeView.ContainsFocus && ucSymbolSheetTreeView.CanPaste();
		}

		public bool CanUndo(){
			return ucSymbolSheetTreeView.ContainsFocus && ucSymbolSheetTreeView.CanUndo();
		}

		public bool CanRedo(){
			return ucSymbolSheetTreeView.ContainsFocus && ucSymbolSheetTreeView.CanRedo();
		}

		/// <summary>
		/// Changing this also sets the tooltip state for dialogs opened later, since each dialog
		/// copies tt.Active.
		/// </summary>
		public bool ToolTipActive{
			get{return tt.Active;}
			set{tt.Active = value;}
		}

		public DradeVia.Symbol.Controls.SymbolSheetTreeView.SymbolMessageType GetSelectedType(){
			// Passes on the tree's GetSelectedType value unchanged.
			return ucSymbolSheetTreeView.GetSelectedType;
		}

//ˆبڈمچقگ ٹضکAŒَŒê‚ح ‰®‚¦‚½ڈتڈêŒ©“n‚µ

        public void SetSavedSelectedTreeNodePath()
        {
            // An empty path leaves the earlier saved path in place, so Reset still has a node to
            // return to.
            if (this.ucSymbolSheetTreeView.SelectedNode.FullPath != "")
            {
                this.saved_selected_node_path = this.ucSymbolSheetTreeView.SelectedNode.FullPath;
            }    
        
        }

        public void Reset()
        {
            // The tree is rebuilt from the tables and the node at the saved path is selected
            // again.
            ucSymbolSheetTreeView.MakeSymbolSheetTree(saved_selected_node_path);
         
        }

        public void ResetNodeText(System.Data.DataRow row)
        {
            // Hands a changed row to the tree without touching the saved path.
            ucSymbolSheetTreeView.ResetNodeText(row);
        }

		// ƒپƒ\ƒbƒh -------------------------------------------------
		public void Copy(){
			// The focus test repeats the one in CanCopy, so a call while focus is elsewhere does
			// nothing.
			if(CanCopy()){
				if(ucSymbolSheetTreeView.ContainsFocus){
					ucSymbolSheetTreeView.Copy();
				}
			}
		}

		public void Cut(){
			// Cut, like copy, acts only while the tree has focus.
			if(CanCut()){
				if(ucSymbolSheetTreeView.ContainsFocus){
					ucSymbolSheetTreeView.Cut();
				}
			}
		}

		public void Paste(){
			if(CanPaste()){
				if( ucSymbolSheetTreeView.ContainsFocus){
					ucSymbolSheetTreeView.Paste();
				}
			}
		}

		/// <summary>
		/// Undo runs only when the tree has focus and reports that it can undo.
		/// </summary>
		public void Undo(){
			if(CanUndo()){
				try{
					if(ucSymbolSheetTreeView.ContainsFocus){
						ucSymbolSheetTreeView.Undo();
						return;
					}
				}catch(NPJUndoException ex){
					// An NPJUndoException from the tree is passed on to the caller.
					throw ex;
				}
			}
		}
        public void AfterUndoReset()
        {
            // Rebuilds the tree and reselects saved_selected_node_path, so the host should save
            // the path before the undo.
            Reset();   
        }

        public void AfeterUndoRedoUpdate()
        {
            // Passes the undo/redo refresh on to the tree.
            ucSymbolSheetTreeView.UndoRedoUpdate();
            
        }

        //ٹg’£گ·چˆ‚و‚èƒVƒ“ƒ{ƒ‹ƒVپ[ƒg–¼Œ^‘خژ‰ƒpƒ^پ[ƒ“Œoڈê‚ج’ا‰ء ‚إ‚«‚éڈخڈْ

        public void AfterUndoRedo_SymbolSheetNameChangeUpate()
        {
            // With no selected node there is nothing to rename, so the update is skipped.
            if (ucSymbolSheetTreeView.SelectedNode != null) 
            {
                // The tree updates the sheet name itself.
                ucSymbolSheetTreeView.AfterUndoRedo_SymbolSheetNameChangeUpate();
            }

        }

		public void Redo(){
			if(CanRedo()){
				// Redo follows the same focus rule as undo but catches nothing.
				if(ucSymbolSheetTreeView.ContainsFocus){
					ucSymbolSheetTreeView.Redo();
					return;
				}
			}
		}

		// ہژ•” --------------------------------------------------
		private void InitializeString() {
			// These StringManager texts replace the resource-file texts set in
			// InitializeComponent.
			this.gbSymbol.Text = StringManager.GetString(SMK.SYMBOL);
			this.btnGouping.Text = StringManager.GetString(SMK.Grouping);
			this.btnGroupRelease.Text = StringManager.GetString(SMK.GroupRelease);
			this.btnSymbolInsert.Text = StringManager.GetString(SMK.INSERT);
			this.btnSymbolDelete.Text = StringManager.GetString(SMK.DELETE);
			this.btnSymbolCopy.Text = StringManager.GetString(SMK.COPY);
			this.btnSymbolCut.Text = StringManager.GetString(SMK.CUT);
			this.btnSymbolPaste.Text = StringManager.GetString(SMK.PASTE);

			this.gbSymbolSheet.Text = StringManager.GetString(SMK.SYMBOLSHEET);
			this.btnSheetAdd.Text = StringManager.GetString(SMK.ADD);
			this.btnSheetDelete.Text = StringManager.GetString(SMK.DELETE);
			// These two buttons take their texts from keys under this class's name rather than
			// shared SMK keys.
			this.btnCheck.Text       = GetLocalString("btnCheck.Text");
			this.btnGlobalConst.Text = GetLocalString("btnGlobalConst.Text");
		}

		/// <summary>
		/// ھ®Œêƒٹƒахپ[ƒX‚©‚çژو“¾
		/// </summary>
		/// <param name="keyword">ƒLپ[ڈ³‚،</param>
		/// <returns>ƒٹƒхپ[ƒX(NULLژï)</returns>
		private string GetLocalString(string keyword){

			// Keys are looked up under this class's full name, for example "btnCheck.Text" becomes
			// "DradeVia.Symbol.MenuBox.btnCheck.Text".
			return StringManager.GetString("DradeVia.Symbol.MenuBox." + keyword);
		}

		private void InitializeControls()
		{
			// The first build passes no path, so no earlier selection is restored.
			ucSymbolSheetTreeView.MakeSymbolSheetTree();
		}

		/// <summary>
		/// ٹeƒRƒ“ƒgƒچپ[ƒ‹‚جƒcپ[ƒ‹ƒ`ƒbƒv‚ًڈ‰‰»پB
		/// </summary>
		private void InitializeToolTip(){

			// The key spells "btnGrouping", unlike the field name btnGouping, so the resource key
			// must keep that spelling.
			this.tt.SetToolTip(this.btnGouping, GetLocalString("btnGrouping.ToolTip"));
			this.tt.SetToolTip(this.btnGroupRelease, GetLocalString("btnGroupRelease.ToolTip"));
			this.tt.SetToolTip(this.btnSymbolInsert, GetLocalString("btnSymbolInsert.ToolTip"));
			this.tt.SetToolTip(this.btnSymbolDelete, GetLocalString("btnSymbolDelete.ToolTip"));
			this.tt.SetToolTip(this.btnSymbolCopy, GetLocalString("btnSymbolCopy.ToolTip"));
			this.tt.SetToolTip(this.btnSymbolCut, GetLocalString("btnSymbolCut.ToolTip"));
			this.tt.SetToolTip(this.btnSymbolPaste, GetLocalString("btnSymbolPaste.ToolTip"));
			this.tt.SetToolTip(this.btnSheetAdd, GetLocalString("btnSheetAdd.ToolTip"));
			this.tt.SetToolTip(this.btnSheetDelete, GetLocalString("btnSheetDelete.ToolTip"));
			this.tt.SetToolTip(this.btnCheck, GetLocalString("btnCheck.ToolTip"));
			this.tt.SetToolTip(this.btnGlobalConst, GetLocalString("btnGlobalConst.ToolTip"));
			this.tt.SetToolTip(this.ucSymbolSheetTreeView, GetLocalString("ucSymbolSheetTreeView.ToolTip"));
		}

        /// <summary>
        /// The field is static, so one Lw named "MenuBox" is shared by every MenuBox instance.
        /// </summary>
        private static APSTLw.Lw lw = new APSTLw.Lw("MenuBox");

	}
}
