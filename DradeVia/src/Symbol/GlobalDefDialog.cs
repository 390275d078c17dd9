/*
 * Provides a dialog for editing the global definitions held in the work table GlobalDefinition_Tmp
 * through the embedded GlobalDefEdit grid. Each definition has a name, a numeric value and a
 * comment. The copy, cut, paste, insert and delete buttons forward to the grid, then call
 * ControlEnableSet so each button's enabled state follows the grid's CanCopy and CanPaste and the
 * table's row count. On OK the work table is committed and InputCheck validates every row. Only if
 * all rows pass does GlobalDefinitionMarge rebuild the project table from the work rows, rewrite
 * symbols that used removed names, apply the values to matching symbols and recalculate every
 * sheet between PackStart and PackEnd. Cancel closes through its DialogResult without running the
 * merge.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace DradeVia.Symbol
{
	/// <summary>
	/// GlobalDefDialog の概要の説明です。
	/// </summary>
	public class GlobalDefDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnGlobalCopy;
		private System.Windows.Forms.Button btnGlobalCut;
		private System.Windows.Forms.Button btnGlobalPaste;
		private System.Windows.Forms.Label lblGlobalInfo;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary> 
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created with the components container, so it is disposed together with that container in
		/// Dispose; the ToolTipActive property switches it on and off.
		/// </summary>
		private System.Windows.Forms.ToolTip tt;
		/// <summary>
		/// The grid that edits the work table; its CanCopy and CanPaste flags and its
		/// CurrentCellChanged event drive the button states of this dialog.
		/// </summary>
		private GlobalDefEdit ucGlobalDefEdit;
		private System.Windows.Forms.Button btnInsert;
		private System.Windows.Forms.Button btnDelete;

		/// <summary>
		/// The constructor loads the resource layout first, because the later steps overwrite texts
		/// and tooltips that InitializeComponent has just set.
		/// </summary>
		public GlobalDefDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

            // These texts replace the ones set from resources in InitializeComponent, so this must
            // run after it.
            InitializeString();

            // ControlEnableSet reads the work table's row count, so GlobalDefinition_Tmp must
            // already exist when the dialog is constructed.
            InitializeControls();

            // Overrides the designer tooltips for the edit buttons; OK, Cancel and the label keep
            // their resource tooltips.
            InitializeToolTip();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose call; on the finalizer path managed
			// members such as the tooltip container are left alone.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base Form releases its own window resources and child controls whether or not
			// disposing is true.
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を 
		/// コード エディタで修正しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container ();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager (typeof (GlobalDefDialog));
			this.btnOK = new System.Windows.Forms.Button ();
			this.btnGlobalCopy = new System.Windows.Forms.Button ();
			this.btnGlobalCut = new System.Windows.Forms.Button ();
			this.btnGlobalPaste = new System.Windows.Forms.Button ();
			this.lblGlobalInfo = new System.Windows.Forms.Label ();
			this.btnCancel = new System.Windows.Forms.Button ();
			this.tt = new System.Windows.Forms.ToolTip (this.components);
			this.ucGlobalDefEdit = new DradeVia.Symbol.GlobalDefEdit ();
			this.btnInsert = new System.Windows.Forms.Button ();
			this.btnDelete = new System.Windows.Forms.Button ();
			this.SuspendLayout ();
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString ("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString ("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject ("btnOK.Anchor")));
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("btnOK.BackgroundImage")));
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject ("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject ("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject ("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject ("btnOK.Font")));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject ("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject ("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject ("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject ("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject ("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString ("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnOK.TextAlign")));
			this.tt.SetToolTip (this.btnOK, resources.GetString ("btnOK.ToolTip"));
			this.btnOK.Visible = ((bool)(resources.GetObject ("btnOK.Visible")));
			this.btnOK.Click += new System.EventHandler (this.btnOK_Click);
			// 
			// btnGlobalCopy
			// 
			this.btnGlobalCopy.AccessibleDescription = resources.GetString ("btnGlobalCopy.AccessibleDescription");
			this.btnGlobalCopy.AccessibleName = resources.GetString ("btnGlobalCopy.AccessibleName");
			this.btnGlobalCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject ("btnGlobalCopy.Anchor")));
			this.btnGlobalCopy.BackColor = System.Drawing.SystemColors.Control;
			this.btnGlobalCopy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("btnGlobalCopy.BackgroundImage")));
			this.btnGlobalCopy.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject ("btnGlobalCopy.Dock")));
			this.btnGlobalCopy.Enabled = ((bool)(resources.GetObject ("btnGlobalCopy.Enabled")));
			this.btnGlobalCopy.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject ("btnGlobalCopy.FlatStyle")));
			this.btnGlobalCopy.Font = ((System.Drawing.Font)(resources.GetObject ("btnGlobalCopy.Font")));
			this.btnGlobalCopy.Image = ((System.Drawing.Image)(resources.GetObject ("btnGlobalCopy.Image")));
			this.btnGlobalCopy.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnGlobalCopy.ImageAlign")));
			this.btnGlobalCopy.ImageIndex = ((int)(resources.GetObject ("btnGlobalCopy.ImageIndex")));
			this.btnGlobalCopy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("btnGlobalCopy.ImeMode")));
			this.btnGlobalCopy.Location = ((System.Drawing.Point)(resources.GetObject ("btnGlobalCopy.Location")));
			this.btnGlobalCopy.Name = "btnGlobalCopy";
			this.btnGlobalCopy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("btnGlobalCopy.RightToLeft")));
			this.btnGlobalCopy.Size = ((System.Drawing.Size)(resources.GetObject ("btnGlobalCopy.Size")));
			this.btnGlobalCopy.TabIndex = ((int)(resources.GetObject ("btnGlobalCopy.TabIndex")));
			this.btnGlobalCopy.Text = resources.GetString ("btnGlobalCopy.Text");
			this.btnGlobalCopy.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnGlobalCopy.TextAlign")));
			this.tt.SetToolTip (this.btnGlobalCopy, resources.GetString ("btnGlobalCopy.ToolTip"));
			this.btnGlobalCopy.Visible = ((bool)(resources.GetObject ("btnGlobalCopy.Visible")));
			this.btnGlobalCopy.Click += new System.EventHandler (this.btnGlobalCopy_Click);
			// 
			// btnGlobalCut
			// 
			this.btnGlobalCut.AccessibleDescription = resources.GetString ("btnGlobalCut.AccessibleDescription");
			this.btnGlobalCut.AccessibleName = resources.GetString ("btnGlobalCut.AccessibleName");
			this.btnGlobalCut.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject ("btnGlobalCut.Anchor")));
			this.btnGlobalCut.BackColor = System.Drawing.SystemColors.Control;
			this.btnGlobalCut.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("btnGlobalCut.BackgroundImage")));
			this.btnGlobalCut.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject ("btnGlobalCut.Dock")));
			this.btnGlobalCut.Enabled = ((bool)(resources.GetObject ("btnGlobalCut.Enabled")));
			this.btnGlobalCut.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject ("btnGlobalCut.FlatStyle")));
			this.btnGlobalCut.Font = ((System.Drawing.Font)(resources.GetObject ("btnGlobalCut.Font")));
			this.btnGlobalCut.Image = ((System.Drawing.Image)(resources.GetObject ("btnGlobalCut.Image")));
			this.btnGlobalCut.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnGlobalCut.ImageAlign")));
			this.btnGlobalCut.ImageIndex = ((int)(resources.GetObject ("btnGlobalCut.ImageIndex")));
			this.btnGlobalCut.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("btnGlobalCut.ImeMode")));
			this.btnGlobalCut.Location = ((System.Drawing.Point)(resources.GetObject ("btnGlobalCut.Location")));
			this.btnGlobalCut.Name = "btnGlobalCut";
			this.btnGlobalCut.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("btnGlobalCut.RightToLeft")));
			this.btnGlobalCut.Size = ((System.Drawing.Size)(resources.GetObject ("btnGlobalCut.Size")));
			this.btnGlobalCut.TabIndex = ((int)(resources.GetObject ("btnGlobalCut.TabIndex")));
			this.btnGlobalCut.Text = resources.GetString ("btnGlobalCut.Text");
			this.btnGlobalCut.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnGlobalCut.TextAlign")));
			this.tt.SetToolTip (this.btnGlobalCut, resources.GetString ("btnGlobalCut.ToolTip"));
			this.btnGlobalCut.Visible = ((bool)(resources.GetObject ("btnGlobalCut.Visible")));
			this.btnGlobalCut.Click += new System.EventHandler (this.btnGlobalCut_Click);
			// 
			// btnGlobalPaste
			// 
			this.btnGlobalPaste.AccessibleDescription = resources.GetString ("btnGlobalPaste.AccessibleDescription");
			this.btnGlobalPaste.AccessibleName = resources.GetString ("btnGlobalPaste.AccessibleName");
			this.btnGlobalPaste.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject ("btnGlobalPaste.Anchor")));
			this.btnGlobalPaste.BackColor = System.Drawing.SystemColors.Control;
			this.btnGlobalPaste.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("btnGlobalPaste.BackgroundImage")));
			this.btnGlobalPaste.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject ("btnGlobalPaste.Dock")));
			this.btnGlobalPaste.Enabled = ((bool)(resources.GetObject ("btnGlobalPaste.Enabled")));
			this.btnGlobalPaste.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject ("btnGlobalPaste.FlatStyle")));
			this.btnGlobalPaste.Font = ((System.Drawing.Font)(resources.GetObject ("btnGlobalPaste.Font")));
			this.btnGlobalPaste.Image = ((System.Drawing.Image)(resources.GetObject ("btnGlobalPaste.Image")));
			this.btnGlobalPaste.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnGlobalPaste.ImageAlign")));
			this.btnGlobalPaste.ImageIndex = ((int)(resources.GetObject ("btnGlobalPaste.ImageIndex")));
			this.btnGlobalPaste.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("btnGlobalPaste.ImeMode")));
			this.btnGlobalPaste.Location = ((System.Drawing.Point)(resources.GetObject ("btnGlobalPaste.Location")));
			this.btnGlobalPaste.Name = "btnGlobalPaste";
			this.btnGlobalPaste.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("btnGlobalPaste.RightToLeft")));
			this.btnGlobalPaste.Size = ((System.Drawing.Size)(resources.GetObject ("btnGlobalPaste.Size")));
			this.btnGlobalPaste.TabIndex = ((int)(resources.GetObject ("btnGlobalPaste.TabIndex")));
			this.btnGlobalPaste.Text = resources.GetString ("btnGlobalPaste.Text");
			this.btnGlobalPaste.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnGlobalPaste.TextAlign")));
			this.tt.SetToolTip (this.btnGlobalPaste, resources.GetString ("btnGlobalPaste.ToolTip"));
			this.btnGlobalPaste.Visible = ((bool)(resources.GetObject ("btnGlobalPaste.Visible")));
			this.btnGlobalPaste.Click += new System.EventHandler (this.btnGlobalPaste_Click);
			// 
			// lblGlobalInfo
			// 
			this.lblGlobalInfo.AccessibleDescription = resources.GetString ("lblGlobalInfo.AccessibleDescription");
			this.lblGlobalInfo.AccessibleName = resources.GetString ("lblGlobalInfo.AccessibleName");
			this.lblGlobalInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject ("lblGlobalInfo.Anchor")));
			this.lblGlobalInfo.AutoSize = ((bool)(resources.GetObject ("lblGlobalInfo.AutoSize")));
			this.lblGlobalInfo.BackColor = System.Drawing.SystemColors.Info;
			this.lblGlobalInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject ("lblGlobalInfo.Dock")));
			this.lblGlobalInfo.Enabled = ((bool)(resources.GetObject ("lblGlobalInfo.Enabled")));
			this.lblGlobalInfo.Font = ((System.Drawing.Font)(resources.GetObject ("lblGlobalInfo.Font")));
			this.lblGlobalInfo.Image = ((System.Drawing.Image)(resources.GetObject ("lblGlobalInfo.Image")));
			this.lblGlobalInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("lblGlobalInfo.ImageAlign")));
			this.lblGlobalInfo.ImageIndex = ((int)(resources.GetObject ("lblGlobalInfo.ImageIndex")));
			this.lblGlobalInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("lblGlobalInfo.ImeMode")));
			this.lblGlobalInfo.Location = ((System.Drawing.Point)(resources.GetObject ("lblGlobalInfo.Location")));
			this.lblGlobalInfo.Name = "lblGlobalInfo";
			this.lblGlobalInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("lblGlobalInfo.RightToLeft")));
			this.lblGlobalInfo.Size = ((System.Drawing.Size)(resources.GetObject ("lblGlobalInfo.Size")));
			this.lblGlobalInfo.TabIndex = ((int)(resources.GetObject ("lblGlobalInfo.TabIndex")));
			this.lblGlobalInfo.Text = resources.GetString ("lblGlobalInfo.Text");
			this.lblGlobalInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("lblGlobalInfo.TextAlign")));
			this.tt.SetToolTip (this.lblGlobalInfo, resources.GetString ("lblGlobalInfo.ToolTip"));
			this.lblGlobalInfo.Visible = ((bool)(resources.GetObject ("lblGlobalInfo.Visible")));
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString ("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString ("btnCancel.AccessibleName");
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject ("btnCancel.Anchor")));
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("btnCancel.BackgroundImage")));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject ("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject ("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject ("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject ("btnCancel.Font")));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject ("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject ("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject ("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject ("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject ("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString ("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnCancel.TextAlign")));
			this.tt.SetToolTip (this.btnCancel, resources.GetString ("btnCancel.ToolTip"));
			this.btnCancel.Visible = ((bool)(resources.GetObject ("btnCancel.Visible")));
			// 
			// ucGlobalDefEdit
			// 
			this.ucGlobalDefEdit.AccessibleDescription = resources.GetString ("ucGlobalDefEdit.AccessibleDescription");
			this.ucGlobalDefEdit.AccessibleName = resources.GetString ("ucGlobalDefEdit.AccessibleName");
			this.ucGlobalDefEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject ("ucGlobalDefEdit.Anchor")));
			this.ucGlobalDefEdit.AutoScroll = ((bool)(resources.GetObject ("ucGlobalDefEdit.AutoScroll")));
			this.ucGlobalDefEdit.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject ("ucGlobalDefEdit.AutoScrollMargin")));
			this.ucGlobalDefEdit.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject ("ucGlobalDefEdit.AutoScrollMinSize")));
			this.ucGlobalDefEdit.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("ucGlobalDefEdit.BackgroundImage")));
			this.ucGlobalDefEdit.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject ("ucGlobalDefEdit.Dock")));
			this.ucGlobalDefEdit.Enabled = ((bool)(resources.GetObject ("ucGlobalDefEdit.Enabled")));
			this.ucGlobalDefEdit.Font = ((System.Drawing.Font)(resources.GetObject ("ucGlobalDefEdit.Font")));
			this.ucGlobalDefEdit.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("ucGlobalDefEdit.ImeMode")));
			this.ucGlobalDefEdit.Location = ((System.Drawing.Point)(resources.GetObject ("ucGlobalDefEdit.Location")));
			this.ucGlobalDefEdit.Name = "ucGlobalDefEdit";
			this.ucGlobalDefEdit.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("ucGlobalDefEdit.RightToLeft")));
			this.ucGlobalDefEdit.Size = ((System.Drawing.Size)(resources.GetObject ("ucGlobalDefEdit.Size")));
			this.ucGlobalDefEdit.TabIndex = ((int)(resources.GetObject ("ucGlobalDefEdit.TabIndex")));
			this.tt.SetToolTip (this.ucGlobalDefEdit, resources.GetString ("ucGlobalDefEdit.ToolTip"));
			this.ucGlobalDefEdit.Visible = ((bool)(resources.GetObject ("ucGlobalDefEdit.Visible")));
			this.ucGlobalDefEdit.CurrentCellChanged += new System.EventHandler (this.ucGlobalDefEdit_CurrentCellChanged);
			// 
			// btnInsert
			// 
			this.btnInsert.AccessibleDescription = resources.GetString ("btnInsert.AccessibleDescription");
			this.btnInsert.AccessibleName = resources.GetString ("btnInsert.AccessibleName");
			this.btnInsert.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject ("btnInsert.Anchor")));
			this.btnInsert.BackColor = System.Drawing.SystemColors.Control;
			this.btnInsert.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("btnInsert.BackgroundImage")));
			this.btnInsert.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject ("btnInsert.Dock")));
			this.btnInsert.Enabled = ((bool)(resources.GetObject ("btnInsert.Enabled")));
			this.btnInsert.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject ("btnInsert.FlatStyle")));
			this.btnInsert.Font = ((System.Drawing.Font)(resources.GetObject ("btnInsert.Font")));
			this.btnInsert.Image = ((System.Drawing.Image)(resources.GetObject ("btnInsert.Image")));
			this.btnInsert.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnInsert.ImageAlign")));
			this.btnInsert.ImageIndex = ((int)(resources.GetObject ("btnInsert.ImageIndex")));
			this.btnInsert.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("btnInsert.ImeMode")));
			this.btnInsert.Location = ((System.Drawing.Point)(resources.GetObject ("btnInsert.Location")));
			this.btnInsert.Name = "btnInsert";
			this.btnInsert.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("btnInsert.RightToLeft")));
			this.btnInsert.Size = ((System.Drawing.Size)(resources.GetObject ("btnInsert.Size")));
			this.btnInsert.TabIndex = ((int)(resources.GetObject ("btnInsert.TabIndex")));
			this.btnInsert.Text = resources.GetString ("btnInsert.Text");
			this.btnInsert.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnInsert.TextAlign")));
			this.tt.SetToolTip (this.btnInsert, resources.GetString ("btnInsert.ToolTip"));
			this.btnInsert.Visible = ((bool)(resources.GetObject ("btnInsert.Visible")));
			this.btnInsert.Click += new System.EventHandler (this.btnInsert_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.AccessibleDescription = resources.GetString ("btnDelete.AccessibleDescription");
			this.btnDelete.AccessibleName = resources.GetString ("btnDelete.AccessibleName");
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject ("btnDelete.Anchor")));
			this.btnDelete.BackColor = System.Drawing.SystemColors.Control;
			this.btnDelete.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("btnDelete.BackgroundImage")));
			this.btnDelete.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject ("btnDelete.Dock")));
			this.btnDelete.Enabled = ((bool)(resources.GetObject ("btnDelete.Enabled")));
			this.btnDelete.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject ("btnDelete.FlatStyle")));
			this.btnDelete.Font = ((System.Drawing.Font)(resources.GetObject ("btnDelete.Font")));
			this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject ("btnDelete.Image")));
			this.btnDelete.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnDelete.ImageAlign")));
			this.btnDelete.ImageIndex = ((int)(resources.GetObject ("btnDelete.ImageIndex")));
			this.btnDelete.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("btnDelete.ImeMode")));
			this.btnDelete.Location = ((System.Drawing.Point)(resources.GetObject ("btnDelete.Location")));
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("btnDelete.RightToLeft")));
			this.btnDelete.Size = ((System.Drawing.Size)(resources.GetObject ("btnDelete.Size")));
			this.btnDelete.TabIndex = ((int)(resources.GetObject ("btnDelete.TabIndex")));
			this.btnDelete.Text = resources.GetString ("btnDelete.Text");
			this.btnDelete.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject ("btnDelete.TextAlign")));
			this.tt.SetToolTip (this.btnDelete, resources.GetString ("btnDelete.ToolTip"));
			this.btnDelete.Visible = ((bool)(resources.GetObject ("btnDelete.Visible")));
			this.btnDelete.Click += new System.EventHandler (this.btnDelete_Click);
			// 
			// GlobalDefDialog
			// 
			this.AccessibleDescription = resources.GetString ("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString ("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject ("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject ("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject ("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject ("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject ("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject ("$this.ClientSize")));
			this.Controls.Add (this.btnDelete);
			this.Controls.Add (this.btnInsert);
			this.Controls.Add (this.ucGlobalDefEdit);
			this.Controls.Add (this.btnCancel);
			this.Controls.Add (this.lblGlobalInfo);
			this.Controls.Add (this.btnGlobalPaste);
			this.Controls.Add (this.btnGlobalCut);
			this.Controls.Add (this.btnGlobalCopy);
			this.Controls.Add (this.btnOK);
			this.Enabled = ((bool)(resources.GetObject ("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject ("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject ("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject ("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject ("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject ("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject ("$this.MinimumSize")));
			this.Name = "GlobalDefDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject ("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject ("$this.StartPosition")));
			this.Text = resources.GetString ("$this.Text");
			this.tt.SetToolTip (this, resources.GetString ("$this.ToolTip"));
			this.ResumeLayout (false);
		}
		#endregion

		/// <summary>
		/// CurrentCellが移動したときに発生するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ucGlobalDefEdit_CurrentCellChanged(object sender, System.EventArgs e)
		{
			// The button states depend on the current cell, so they are refreshed on every move.
			ControlEnableSet();
		}

		/// <summary>
		/// [コピー]ボタンが押したときに発生するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnGlobalCopy_Click(object sender, System.EventArgs e)
		{
			// The grid performs the edit itself; this handler only forwards the command.
			this.ucGlobalDefEdit.Copy();
			// Each edit can change the selection or what can be pasted, so the buttons are
			// refreshed afterwards.
			this.ControlEnableSet();
		}

		/// <summary>
		/// [切り取り]ボタンが押したときに発生するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnGlobalCut_Click(object sender, System.EventArgs e)
		{
			// Same pattern as copy: the grid changes its rows or selection, and the follow-up call
			// brings the buttons in line with the new state.
			ucGlobalDefEdit.Cut();
			ControlEnableSet();
		}

		/// <summary>
		/// [貼り付け]ボタンが押したときに発生するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnGlobalPaste_Click(object sender, System.EventArgs e)
		{
			ucGlobalDefEdit.Paste();
			ControlEnableSet();
		}

		/// <summary>
		/// [挿入]ボタンが押したときに発生するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnInsert_Click(object sender, System.EventArgs e)
		{
			// Inserting into an empty list is possible because ControlEnableSet enables this
			// button when the work table has zero rows.
			ucGlobalDefEdit.Insert();
			ControlEnableSet();
		}

		/// <summary>
		/// [削除]ボタンが押したときに発生するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Works on the grid's selection, which can leave the list empty, after which only
			// Insert stays enabled through its row-count condition.
			ucGlobalDefEdit.DeleteSelectedItems();
			ControlEnableSet();
		}

		/// <summary>
		/// OKボタンが押したときに発生するイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
            //データペインが完全に編集が終了するまでは、DataCommitが行われない為、
            //  データテーブルに対して編集を完了するメソッドを行う
            ObsaTia.Class.TableManager.WorkTables.
                GlobalDefinition_Tmp.AcceptChanges();

            // The dialog closes with OK only when every row passes. On the first failing row a
            // message is shown and the dialog stays open.
            if (this.InputCheck() == true)
            {
                // Runs only when InputCheck returned true, so the project tables are never changed
                // by a list that has an invalid row.
                this.GlobalDefinitionMarge();
                // Assigning DialogResult on a form shown modally closes it, and the caller then
                // receives OK.
                this.DialogResult = DialogResult.OK;
            }
		}

		/// <summary>
		/// ツールチップのアクティブ状態を取得,設定する
		/// </summary>
		public bool ToolTipActive
		{
			get
			{
				// Turns all tooltips of this dialog on or off at once.
				return this.tt.Active;
			}
			set
			{
				// Setting this to false hides the tooltips but keeps their texts, so turning it
				// back on restores them.
				this.tt.Active=value;
			}
		}

        /// <summary>
        /// stringテーブルから取得したStringをそれぞれにセットする
        /// </summary>
        private void InitializeString()
        {
            // The title and the info label use keys specific to this dialog through
            // GetLocalString, while the buttons use shared string keys.
            this.Text = this.GetLocalString("Text");
            this.btnGlobalCopy.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.COPY);
            this.btnGlobalCut.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.CUT);
            this.btnGlobalPaste.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.PASTE);
            this.btnInsert.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.INSERT);
            this.btnDelete.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.DELETE);
            // This replaces the resource text set for the label in InitializeComponent.
            this.lblGlobalInfo.Text = this.GetLocalString("lblGlobalInfo.Text");
            this.btnOK.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.btnOK_Text);
            this.btnCancel.Text = ObsaTia.Class.StringManager.GetString(
                APSTEnv.SMK.btnCancel_Text);
        }

        /// <summary>
        /// Local.csvから文言を取得する
        /// </summary>
        /// <param name="keyword"></param>
        /// <returns></returns>
        private string GetLocalString(string keyword)
        {
            // For example, "Text" is looked up as "DradeVia.Symbol.GlobalDefDialog.Text".
            return ObsaTia.Class.StringManager.GetString(
                "DradeVia.Symbol.GlobalDefDialog." + keyword);
        }

        /// <summary>
        /// 必要なコントロールの状態を初期化する
        /// </summary>
        private void InitializeControls()
        {
            // The initial button states use the same rule that every later edit uses.
            this.ControlEnableSet();
        }

        /// <summary>
        /// 各コントロールのツールチップを設定する
        /// </summary>
        private void InitializeToolTip()
        {
            // Only the five edit buttons get texts from the local keys; the same key names as in
            // the resources are reused after the class prefix.
            this.tt.SetToolTip(this.btnGlobalCopy,
                this.GetLocalString("btnGlobalCopy.ToolTip"));
            this.tt.SetToolTip(this.btnGlobalCut,
                this.GetLocalString("btnGlobalCut.ToolTip"));
            this.tt.SetToolTip(this.btnGlobalPaste,
                this.GetLocalString("btnGlobalPaste.ToolTip"));
            this.tt.SetToolTip(this.btnInsert,
                this.GetLocalString("btnInsert.ToolTip"));
            this.tt.SetToolTip(this.btnDelete,
                this.GetLocalString("btnDelete.ToolTip"));
        }

        /// <summary>
        /// コントロールのEnable/Disable状態を再設定する
        /// </summary>
        private void ControlEnableSet()
        {
            // Cut, Insert and Delete share the copy condition (a row of the list is current);
            // Insert also adds the first row to an empty list. Only Paste has its own condition.
            this.btnGlobalCopy.Enabled = ucGlobalDefEdit.CanCopy;
            // Cut, like Copy, needs CanCopy from the grid.
            this.btnGlobalCut.Enabled = ucGlobalDefEdit.CanCopy;
            this.btnGlobalPaste.Enabled = ucGlobalDefEdit.CanPaste;
            // For example, with zero rows and no current row CanCopy is false, yet Insert is still
            // enabled because the row count is 0.
            this.btnInsert.Enabled = ucGlobalDefEdit.CanCopy || ObsaTia.Class.TableManager.WorkTables.GlobalDefinition_Tmp.Rows.Count == 0;
            this.btnDelete.Enabled = ucGlobalDefEdit.CanCopy;
        }

        /// <summary>
        /// フィルタ式に埋め込む文字列の引用符をエスケープする
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeFilterValue(string value)
        {
            // Doubles single quotes so a name such as a'b becomes a''b and stays one literal
            // inside a DataTable.Select filter. A null value is returned unchanged.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// 登録前の入力チェック
        /// </summary>
        /// <returns></returns>
        private bool InputCheck()
        {
            // One T_GlobalDefinition wrapper is reused; assigning Row points its Definition,
            // ConstValue, Comment and ID at that row's data.
            ObsaTia.Class.T_GlobalDefinition NPJGloval = new ObsaTia.Class.T_GlobalDefinition();
            // Select() with no filter returns the current rows as an array; since btnOK_Click has
            // just called AcceptChanges, this is every row in the table.
            System.Data.DataRow[] workGloval = ObsaTia.Class.TableManager.WorkTables.GlobalDefinition_Tmp.Select();
            // With no rows the list is cleared and accepted, so saving an empty list removes every
            // global definition.
            if(!(workGloval.Length == 0))
            {
                //全てのデータを比較
                for(int i = 0; i < workGloval.Length; i++)
                {
                    // One wrapper is rebound to each row instead of creating a new one per row.
                    NPJGloval.Row = workGloval[i];
                    //値が存在するかをチェックする。
                    if(NPJGloval.Definition == "")
                    {
                        // The message names the definition column by its header text, so the user
                        // sees which field is empty.
                        ObsaTia.Class.MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.NOT_INPUT,
                            ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.DradeVia_Symbol_GlobalDefEdit_dgcDefinition_HeaderText));
                        // The check stops at the first failing row, so later rows are not examined
                        // until this one is corrected.
                        return false;
                    }
                    //値の入力規則をチェックする
                    char[] chr = NPJGloval.Definition.ToCharArray(0, NPJGloval.Definition.Length);
                   // The name must pass the character rules before the value and comment are
                   // checked.
                   if(this.ProhibitionCharCheck(chr, ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.DradeVia_Symbol_GlobalDefEdit_dgcDefinition_HeaderText)) == false)
                    {
                        // ProhibitionCharCheck has already shown its own message, so this only
                        // ends the check.
                        return false;
                    }
                    //値の入力規則をチェックする
                    if(NPJGloval.ConstValue == 0)
                    {
                        // Zero gets its own message before the range check, so the range message
                        // covers only negatives and values above 4096.
                        ObsaTia.Class.MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.ZORO_IS_INVALID_NUMBER,NPJGloval.Definition);
                        // For example, 0 stops here, while -5 or 5000 go on to the range check
                        // below.
                        return false;
                    }
                    // Valid values are 1 to 4096 inclusive.
                    if(NPJGloval.ConstValue > 4096 || NPJGloval.ConstValue < 0)
                    {
                        // For example, 4096 passes and 4097 fails; the message includes the
                        // definition name so the user can find the row.
                        ObsaTia.Class.MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.SMK.GLOVAL_CONSTVALUE_ERROR,NPJGloval.Definition);
                        return false;
                    }
                    // An empty comment is allowed and skips the comment rule check.
                    if(NPJGloval.Comment != "")
                    {
                        // The comment rule is applied by UnManageDLLCaller.CommentCheck, and any
                        // false result rejects the row.
                        if(ObsaTia.Class.UnManageDLLCaller.CommentCheck(NPJGloval.Comment) == false)
                        {
                            // This message takes no extra argument, unlike the name and value
                            // messages.
                            ObsaTia.Class.MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.COMMENT_VALUE_ERROR);
                            return false;
                        }
                    }
                    //重複しているかをチェックする
                    if(ObsaTia.Class.TableManager.WorkTables.GlobalDefinition_Tmp.Select(
                        ObsaTia.Class.GlobalDefinitionColumn.Definition + " = '" + EscapeFilterValue(NPJGloval.Definition) + "'" + " AND " +
                        ObsaTia.Class.GlobalDefinitionColumn.ID + " <> " + NPJGloval.ID).Length > 0)
                    {
                        // Reached when another row with the same name has a different GlobalDefID.
                        // The row's own ID is excluded so it does not match itself.
                        ObsaTia.Class.MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.DUPLICATION_ERROR,
                            ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.GLOBALDEFINITION), NPJGloval.Definition);
                        // With two rows named A that have IDs 1 and 2, the first of them reached
                        // in the loop already matches the other, and the check ends here.
                        return false;
                    }
                }
            }
            else
            {
                ObsaTia.Class.TableManager.WorkTables.GlobalDefinition_Tmp.Rows.Clear();
            }
            // Reached when the work table is empty or when every row has passed all checks.
            return true;
        }

        /// <summary>
        /// 入力文字を文字、数字、一部の記号に絞り込んでチェックをする。点とアンダープンクチュエーションは例外
        /// </summary>
        /// <param name="chr"></param>
        /// <returns></returns>
        private bool ProhibitionCharCheck(char[] chr, string target_field_name)
        {
            // The char array is turned back into a string because NameCheck takes a string.
            string target_string = new string(chr);
            //入力規則の文字以外が入っているかどうか
            if(ObsaTia.Class.UnManageDLLCaller.NameCheck(target_string) == false)
            {
                // target_field_name is only used in the message; NameCheck sees only the value.
                ObsaTia.Class.MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.TEXTVALUE_ERROR, target_field_name);
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// workテーブルのグローバル定義をNPJテーブルへマージし、シンボルを更新する
        /// </summary>
        private void GlobalDefinitionMarge()
        {
            // NPJGloval is rebound to rows of the project table and later to its rebuilt rows, and
            // Work is rebound to rows of the work table.
            ObsaTia.Class.T_GlobalDefinition NPJGloval = new ObsaTia.Class.T_GlobalDefinition();
            ObsaTia.Class.T_GlobalDefinition Work = new ObsaTia.Class.T_GlobalDefinition();
            ((NPJDb.INPJ)ObsaTia.Class.TableManager.NPJTables).PackStart();

            #region マージ及び削除
            //NPJTable全てのデータを比較
            for (int i = ObsaTia.Class.TableManager.NPJTables.GlobalDefinition.Rows.Count - 1; i >= 0; i--)
            {
                // Runs backwards because matched rows are removed from the collection during the
                // loop, which would shift later indices.
                NPJGloval.Row = ObsaTia.Class.TableManager.NPJTables.GlobalDefinition.Rows[i];
                //もし、現在選択しているNPJテーブルのデータが、workテーブルに存在しているかどうかをチェック。
                if(ObsaTia.Class.TableManager.WorkTables.GlobalDefinition_Tmp.
                    Select(ObsaTia.Class.GlobalDefinitionColumn.Definition + "= '" + EscapeFilterValue(NPJGloval.Definition) + "'").Length == 0)
                {
                    // This name is no longer in the work list. Symbols whose text equals the name
                    // get a literal number written in its place before the definition row is
                    // removed.
                    ObsaTia.Class.T_Symbol Symbol = new ObsaTia.Class.T_Symbol();
                    //ないとわかったら、まず、シンボルテーブルを全て検索し、現在選択しているデータが使用されているかどうかをチェックする。
                    System.Data.DataRow[] target_status = ObsaTia.Class.TableManager.NPJTables.Symbol
                        .Select(ObsaTia.Class.SymbolColumn.Symbol + " = '" + EscapeFilterValue(NPJGloval.Definition) + "'");
                    //存在していれば、そのデータを全て検索し、入力した値がシンボルの回路番号範囲以上に設定していないかをチェックする。
                    for (int ii = 0; ii < target_status.Length; ii++)
                    {
                        // The symbol wrapper is rebound to each matching row, so GetSymbolMaxNum,
                        // SymbolCount, SymbolSheetID and NumberInSheet refer to that symbol.
                        Symbol.Row = target_status[ii];
                        // A value above what the symbol allows is replaced by the symbol's
                        // maximum. The count is set to that maximum and the sheet is recalculated
                        // from this symbol's position.
                        if(Symbol.GetSymbolMaxNum() < NPJGloval.ConstValue)
                        {
                            //失敗したら、強制的に最大値に訂正する。
                            target_status[ii][(int)ObsaTia.Class.SymbolColumn.Symbol] = Symbol.GetSymbolMaxNum().ToString();
                            //また、シートの回路番号範囲を超えていないかをチェックするため、
                            //  通常の処理を再度行うためにスーパーコールをする。
                            Symbol.SymbolCount = Symbol.GetSymbolMaxNum();
                            // For example, with a symbol maximum of 16 and a removed definition
                            // worth 32, the symbol text becomes "16" and its count becomes 16.
                            // With a value of 8, the text simply becomes "8".
                            ObsaTia.Class.Symbol.SymbolCalcOperation so = 
                                new ObsaTia.Class.Symbol.SymbolCalcOperation(Symbol.SymbolSheetID);
                            so.UnderCalcOperation(Symbol.NumberInSheet);
                        }
                        else
                        {
                            //OKだったら、入力規則で入力した値を展開する。
                            target_status[ii][(int)ObsaTia.Class.SymbolColumn.Symbol] = 
                                NPJGloval.ConstValue.ToString();
                        }
                    }
                    // The symbol search above reads NPJGloval.Definition, which cannot be read
                    // from a row once it is deleted and committed, so the deletion has to come
                    // after that search.
                    NPJGloval.Row.Delete();
                    // AcceptChanges right after Delete takes the row out of Rows at once, instead
                    // of leaving it marked deleted.
                    NPJGloval.Row.AcceptChanges();
                }
            }

            // New IDs run from 0 in work-table order, so three entries become 0, 1 and 2 whatever
            // IDs they had before.
            int NPJ_Number = 0;
            //一端NPJTableを全て削除する
            for (int i = ObsaTia.Class.TableManager.NPJTables.GlobalDefinition.Rows.Count - 1; i >= 0; i--)
            {
                // This removes every remaining definition, including ones kept in the work list,
                // so the table is rebuilt only from the work rows below. The earlier loop has to
                // run first, while the removed names can still be matched against symbols.
                ObsaTia.Class.TableManager.NPJTables.GlobalDefinition.Rows[i].Delete();
                // Committing on each pass makes Rows.Count shrink in step with the index.
                ObsaTia.Class.TableManager.NPJTables.GlobalDefinition.AcceptChanges();
            }
            #endregion

            #region NPJデータ展開＆シンボルの乗せ換え作業
            //全てのworkテーブルのデータをNPJに展開する
            for (int i = 0; i < ObsaTia.Class.TableManager.WorkTables.GlobalDefinition_Tmp.
                Rows.Count; i++)
            {
                // Rows.Count and Select() give the same number of rows here only because
                // btnOK_Click already called AcceptChanges on the work table, which removed rows
                // marked deleted.
                Work.Row = ObsaTia.Class.TableManager.WorkTables.GlobalDefinition_Tmp.
                    Select()[i];
                //NPJに追加
                ObsaTia.Class.TableManager.NPJTables.GlobalDefinition.Rows.Add(new object[]
                    {
                       NPJ_Number,
                       Work.Definition,
                       Work.ConstValue,
                       Work.Comment,
                    });
                //カウンターを１つ増やす
                NPJ_Number ++;
            }
            // The rebuilt rows are committed so they count as unchanged rows of the project table.
            ObsaTia.Class.TableManager.NPJTables.GlobalDefinition.AcceptChanges();

            //全てのNPJDataのデータをシンボルに乗せ換える
            ObsaTia.Class.T_Symbol TargetSymbol = new ObsaTia.Class.T_Symbol();
            // Every symbol whose text equals a definition name takes that definition's value as
            // its count.
            for (int ii = ObsaTia.Class.TableManager.NPJTables.GlobalDefinition.Rows.Count - 1; 
                ii >= 0; ii--)
            {
                // No rows are removed in this loop, so running backwards does not change which
                // definitions are visited.
                NPJGloval.Row = ObsaTia.Class.TableManager.NPJTables.
                    GlobalDefinition.Rows[ii];
                //検索
                System.Data.DataRow[] target_data = 
                    ObsaTia.Class.TableManager.NPJTables.Symbol.Select
                    (ObsaTia.Class.SymbolColumn.Symbol + " ='" + 
                    EscapeFilterValue(NPJGloval.Definition) + "'");

                //合致する数展開を繰り返す
                for (int iii = 0; iii < target_data.Length; iii++)
                {
                    // For example, a definition named N with value 8 sets the count of each symbol
                    // whose text is N to 8.
                    TargetSymbol.Row = target_data[iii];
                    // InputCheck has limited values to 1 to 4096, which fits in a short.
                    TargetSymbol.SymbolCount = (short)NPJGloval.ConstValue;
                }
            }
            // This commits the count changes and also the text rewrites made in the removal loop
            // above.
            ObsaTia.Class.TableManager.NPJTables.Symbol.AcceptChanges();
            #endregion

            #region シートのシンボルの書き換え

            //全てのシートに対して、スーパーコール（全てのシンボルの再計算処理）を行う
            ObsaTia.Class.T_SymbolSheet NPJSymbolSheet = new ObsaTia.Class.T_SymbolSheet();
            // The loop runs forward over the sheet table, and no sheet rows are added or removed
            // while it runs.
            for (int i = 0; i < ObsaTia.Class.TableManager.NPJTables.SymbolSheet.Rows.Count; i++)
            {
                //シートの各ペインクラスに対して、スーパーコールを行うクラスを呼び出す。
                NPJSymbolSheet.Row = ObsaTia.Class.TableManager.NPJTables.SymbolSheet.Rows[i];
                // A new calculation object is built for each sheet from its SymbolSheetID.
                ObsaTia.Class.Symbol.SymbolCalcOperation so = 
                    new ObsaTia.Class.Symbol.SymbolCalcOperation(NPJSymbolSheet.SymbolSheetID);
                // Every sheet is recalculated, not only the ones whose symbols changed above.
                so.AllCalcOperation(2);
            }
            #endregion

            ((NPJDb.INPJ)ObsaTia.Class.TableManager.NPJTables).PackEnd();
            // Marks the project as modified after the merge.
            ObsaTia.Class.APSTManager.IsChanged = true;
        }
    }
}
