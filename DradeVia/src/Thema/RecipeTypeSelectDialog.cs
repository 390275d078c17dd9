/*
 * Shows a dialog that lets the user pick one of three recipe formats with radio buttons in one
 * group box, and reports the pick as an int. The constructor builds the controls from the form's
 * resource file, then InitializeString replaces their captions with strings from StringManager and
 * loads RTF help text. When shown with ShowDialog, Next closes it with DialogResult.Yes and Cancel
 * with DialogResult.Cancel; callers then read SelectedIndex, which yields 0, 1 or 2, or -1 if
 * nothing is checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObsaTia.Class;
using ObsaTia.Data;
using APSTEnv;

namespace DradeVia.Thema
{
	/// <summary>
	/// RecipeTypeSelectDialog の概要の説明です。
	/// </summary>
	public class RecipeTypeSelectDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.RichTextBox rtxtTitle;
		private System.Windows.Forms.GroupBox gbType;
		private System.Windows.Forms.RadioButton rbAccess;
		/// <summary>
		/// The two caution labels sit in gbType beside their buttons, but no code here shows, hides
		/// or enables them when the selection changes.
		/// </summary>
		private System.Windows.Forms.Label lblAccessCaution;
		private System.Windows.Forms.RadioButton rbCsv;
		private System.Windows.Forms.RadioButton rbExcel;
		private System.Windows.Forms.Label lblExcelCaution;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public RecipeTypeSelectDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			//
			// 文字列リソース初期化
			//
			InitializeString();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call, not during finalization, so the
			// container is released only then; components stays null unless the designer adds
			// components that need it.
			if( disposing )
			{
				if (components != null) 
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RecipeTypeSelectDialog));
			this.lblTitle = new System.Windows.Forms.Label();
			this.rtxtTitle = new System.Windows.Forms.RichTextBox();
			this.gbType = new System.Windows.Forms.GroupBox();
			this.lblExcelCaution = new System.Windows.Forms.Label();
			this.rbExcel = new System.Windows.Forms.RadioButton();
			this.rbCsv = new System.Windows.Forms.RadioButton();
			this.lblAccessCaution = new System.Windows.Forms.Label();
			this.rbAccess = new System.Windows.Forms.RadioButton();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.gbType.SuspendLayout();
			this.SuspendLayout();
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
			// rtxtTitle
			// 
			this.rtxtTitle.AccessibleDescription = resources.GetString("rtxtTitle.AccessibleDescription");
			this.rtxtTitle.AccessibleName = resources.GetString("rtxtTitle.AccessibleName");
			this.rtxtTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rtxtTitle.Anchor")));
			this.rtxtTitle.AutoSize = ((bool)(resources.GetObject("rtxtTitle.AutoSize")));
			this.rtxtTitle.BackColor = System.Drawing.SystemColors.Control;
			this.rtxtTitle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rtxtTitle.BackgroundImage")));
			this.rtxtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtxtTitle.BulletIndent = ((int)(resources.GetObject("rtxtTitle.BulletIndent")));
			this.rtxtTitle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rtxtTitle.Dock")));
			this.rtxtTitle.Enabled = ((bool)(resources.GetObject("rtxtTitle.Enabled")));
			this.rtxtTitle.Font = ((System.Drawing.Font)(resources.GetObject("rtxtTitle.Font")));
			this.rtxtTitle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rtxtTitle.ImeMode")));
			this.rtxtTitle.Location = ((System.Drawing.Point)(resources.GetObject("rtxtTitle.Location")));
			this.rtxtTitle.MaxLength = ((int)(resources.GetObject("rtxtTitle.MaxLength")));
			this.rtxtTitle.Multiline = ((bool)(resources.GetObject("rtxtTitle.Multiline")));
			this.rtxtTitle.Name = "rtxtTitle";
			this.rtxtTitle.ReadOnly = true;
			this.rtxtTitle.RightMargin = ((int)(resources.GetObject("rtxtTitle.RightMargin")));
			this.rtxtTitle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rtxtTitle.RightToLeft")));
			this.rtxtTitle.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("rtxtTitle.ScrollBars")));
			this.rtxtTitle.Size = ((System.Drawing.Size)(resources.GetObject("rtxtTitle.Size")));
			this.rtxtTitle.TabIndex = ((int)(resources.GetObject("rtxtTitle.TabIndex")));
			this.rtxtTitle.TabStop = false;
			this.rtxtTitle.Text = resources.GetString("rtxtTitle.Text");
			this.rtxtTitle.Visible = ((bool)(resources.GetObject("rtxtTitle.Visible")));
			this.rtxtTitle.WordWrap = ((bool)(resources.GetObject("rtxtTitle.WordWrap")));
			this.rtxtTitle.ZoomFactor = ((System.Single)(resources.GetObject("rtxtTitle.ZoomFactor")));
			// 
			// gbType
			// 
			this.gbType.AccessibleDescription = resources.GetString("gbType.AccessibleDescription");
			this.gbType.AccessibleName = resources.GetString("gbType.AccessibleName");
			this.gbType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbType.Anchor")));
			this.gbType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbType.BackgroundImage")));
			this.gbType.Controls.Add(this.lblExcelCaution);
			this.gbType.Controls.Add(this.rbExcel);
			this.gbType.Controls.Add(this.rbCsv);
			this.gbType.Controls.Add(this.lblAccessCaution);
			this.gbType.Controls.Add(this.rbAccess);
			this.gbType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbType.Dock")));
			this.gbType.Enabled = ((bool)(resources.GetObject("gbType.Enabled")));
			this.gbType.Font = ((System.Drawing.Font)(resources.GetObject("gbType.Font")));
			this.gbType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbType.ImeMode")));
			this.gbType.Location = ((System.Drawing.Point)(resources.GetObject("gbType.Location")));
			this.gbType.Name = "gbType";
			this.gbType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbType.RightToLeft")));
			this.gbType.Size = ((System.Drawing.Size)(resources.GetObject("gbType.Size")));
			this.gbType.TabIndex = ((int)(resources.GetObject("gbType.TabIndex")));
			this.gbType.TabStop = false;
			this.gbType.Text = resources.GetString("gbType.Text");
			this.gbType.Visible = ((bool)(resources.GetObject("gbType.Visible")));
			// 
			// lblExcelCaution
			// 
			this.lblExcelCaution.AccessibleDescription = resources.GetString("lblExcelCaution.AccessibleDescription");
			this.lblExcelCaution.AccessibleName = resources.GetString("lblExcelCaution.AccessibleName");
			this.lblExcelCaution.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblExcelCaution.Anchor")));
			this.lblExcelCaution.AutoSize = ((bool)(resources.GetObject("lblExcelCaution.AutoSize")));
			this.lblExcelCaution.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblExcelCaution.Dock")));
			this.lblExcelCaution.Enabled = ((bool)(resources.GetObject("lblExcelCaution.Enabled")));
			this.lblExcelCaution.Font = ((System.Drawing.Font)(resources.GetObject("lblExcelCaution.Font")));
			this.lblExcelCaution.Image = ((System.Drawing.Image)(resources.GetObject("lblExcelCaution.Image")));
			this.lblExcelCaution.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExcelCaution.ImageAlign")));
			this.lblExcelCaution.ImageIndex = ((int)(resources.GetObject("lblExcelCaution.ImageIndex")));
			this.lblExcelCaution.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblExcelCaution.ImeMode")));
			this.lblExcelCaution.Location = ((System.Drawing.Point)(resources.GetObject("lblExcelCaution.Location")));
			this.lblExcelCaution.Name = "lblExcelCaution";
			this.lblExcelCaution.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblExcelCaution.RightToLeft")));
			this.lblExcelCaution.Size = ((System.Drawing.Size)(resources.GetObject("lblExcelCaution.Size")));
			this.lblExcelCaution.TabIndex = ((int)(resources.GetObject("lblExcelCaution.TabIndex")));
			this.lblExcelCaution.Text = resources.GetString("lblExcelCaution.Text");
			this.lblExcelCaution.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblExcelCaution.TextAlign")));
			this.lblExcelCaution.Visible = ((bool)(resources.GetObject("lblExcelCaution.Visible")));
			// 
			// rbExcel
			// 
			this.rbExcel.AccessibleDescription = resources.GetString("rbExcel.AccessibleDescription");
			this.rbExcel.AccessibleName = resources.GetString("rbExcel.AccessibleName");
			this.rbExcel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbExcel.Anchor")));
			this.rbExcel.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbExcel.Appearance")));
			this.rbExcel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbExcel.BackgroundImage")));
			this.rbExcel.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExcel.CheckAlign")));
			this.rbExcel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbExcel.Dock")));
			this.rbExcel.Enabled = ((bool)(resources.GetObject("rbExcel.Enabled")));
			this.rbExcel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbExcel.FlatStyle")));
			this.rbExcel.Font = ((System.Drawing.Font)(resources.GetObject("rbExcel.Font")));
			this.rbExcel.Image = ((System.Drawing.Image)(resources.GetObject("rbExcel.Image")));
			this.rbExcel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExcel.ImageAlign")));
			this.rbExcel.ImageIndex = ((int)(resources.GetObject("rbExcel.ImageIndex")));
			this.rbExcel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbExcel.ImeMode")));
			this.rbExcel.Location = ((System.Drawing.Point)(resources.GetObject("rbExcel.Location")));
			this.rbExcel.Name = "rbExcel";
			this.rbExcel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbExcel.RightToLeft")));
			this.rbExcel.Size = ((System.Drawing.Size)(resources.GetObject("rbExcel.Size")));
			this.rbExcel.TabIndex = ((int)(resources.GetObject("rbExcel.TabIndex")));
			this.rbExcel.Text = resources.GetString("rbExcel.Text");
			this.rbExcel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbExcel.TextAlign")));
			this.rbExcel.Visible = ((bool)(resources.GetObject("rbExcel.Visible")));
			// 
			// rbCsv
			// 
			this.rbCsv.AccessibleDescription = resources.GetString("rbCsv.AccessibleDescription");
			this.rbCsv.AccessibleName = resources.GetString("rbCsv.AccessibleName");
			this.rbCsv.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbCsv.Anchor")));
			this.rbCsv.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbCsv.Appearance")));
			this.rbCsv.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbCsv.BackgroundImage")));
			this.rbCsv.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCsv.CheckAlign")));
			this.rbCsv.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbCsv.Dock")));
			this.rbCsv.Enabled = ((bool)(resources.GetObject("rbCsv.Enabled")));
			this.rbCsv.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbCsv.FlatStyle")));
			this.rbCsv.Font = ((System.Drawing.Font)(resources.GetObject("rbCsv.Font")));
			this.rbCsv.Image = ((System.Drawing.Image)(resources.GetObject("rbCsv.Image")));
			this.rbCsv.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCsv.ImageAlign")));
			this.rbCsv.ImageIndex = ((int)(resources.GetObject("rbCsv.ImageIndex")));
			this.rbCsv.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbCsv.ImeMode")));
			this.rbCsv.Location = ((System.Drawing.Point)(resources.GetObject("rbCsv.Location")));
			this.rbCsv.Name = "rbCsv";
			this.rbCsv.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbCsv.RightToLeft")));
			this.rbCsv.Size = ((System.Drawing.Size)(resources.GetObject("rbCsv.Size")));
			this.rbCsv.TabIndex = ((int)(resources.GetObject("rbCsv.TabIndex")));
			this.rbCsv.Text = resources.GetString("rbCsv.Text");
			this.rbCsv.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCsv.TextAlign")));
			this.rbCsv.Visible = ((bool)(resources.GetObject("rbCsv.Visible")));
			// 
			// lblAccessCaution
			// 
			this.lblAccessCaution.AccessibleDescription = resources.GetString("lblAccessCaution.AccessibleDescription");
			this.lblAccessCaution.AccessibleName = resources.GetString("lblAccessCaution.AccessibleName");
			this.lblAccessCaution.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAccessCaution.Anchor")));
			this.lblAccessCaution.AutoSize = ((bool)(resources.GetObject("lblAccessCaution.AutoSize")));
			this.lblAccessCaution.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAccessCaution.Dock")));
			this.lblAccessCaution.Enabled = ((bool)(resources.GetObject("lblAccessCaution.Enabled")));
			this.lblAccessCaution.Font = ((System.Drawing.Font)(resources.GetObject("lblAccessCaution.Font")));
			this.lblAccessCaution.Image = ((System.Drawing.Image)(resources.GetObject("lblAccessCaution.Image")));
			this.lblAccessCaution.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAccessCaution.ImageAlign")));
			this.lblAccessCaution.ImageIndex = ((int)(resources.GetObject("lblAccessCaution.ImageIndex")));
			this.lblAccessCaution.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAccessCaution.ImeMode")));
			this.lblAccessCaution.Location = ((System.Drawing.Point)(resources.GetObject("lblAccessCaution.Location")));
			this.lblAccessCaution.Name = "lblAccessCaution";
			this.lblAccessCaution.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAccessCaution.RightToLeft")));
			this.lblAccessCaution.Size = ((System.Drawing.Size)(resources.GetObject("lblAccessCaution.Size")));
			this.lblAccessCaution.TabIndex = ((int)(resources.GetObject("lblAccessCaution.TabIndex")));
			this.lblAccessCaution.Text = resources.GetString("lblAccessCaution.Text");
			this.lblAccessCaution.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAccessCaution.TextAlign")));
			this.lblAccessCaution.Visible = ((bool)(resources.GetObject("lblAccessCaution.Visible")));
			// 
			// rbAccess
			// 
			this.rbAccess.AccessibleDescription = resources.GetString("rbAccess.AccessibleDescription");
			this.rbAccess.AccessibleName = resources.GetString("rbAccess.AccessibleName");
			this.rbAccess.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbAccess.Anchor")));
			this.rbAccess.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbAccess.Appearance")));
			this.rbAccess.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbAccess.BackgroundImage")));
			this.rbAccess.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbAccess.CheckAlign")));
			this.rbAccess.Checked = true;
			this.rbAccess.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbAccess.Dock")));
			this.rbAccess.Enabled = ((bool)(resources.GetObject("rbAccess.Enabled")));
			this.rbAccess.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbAccess.FlatStyle")));
			this.rbAccess.Font = ((System.Drawing.Font)(resources.GetObject("rbAccess.Font")));
			this.rbAccess.Image = ((System.Drawing.Image)(resources.GetObject("rbAccess.Image")));
			this.rbAccess.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbAccess.ImageAlign")));
			this.rbAccess.ImageIndex = ((int)(resources.GetObject("rbAccess.ImageIndex")));
			this.rbAccess.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbAccess.ImeMode")));
			this.rbAccess.Location = ((System.Drawing.Point)(resources.GetObject("rbAccess.Location")));
			this.rbAccess.Name = "rbAccess";
			this.rbAccess.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbAccess.RightToLeft")));
			this.rbAccess.Size = ((System.Drawing.Size)(resources.GetObject("rbAccess.Size")));
			this.rbAccess.TabIndex = ((int)(resources.GetObject("rbAccess.TabIndex")));
			this.rbAccess.TabStop = true;
			this.rbAccess.Text = resources.GetString("rbAccess.Text");
			this.rbAccess.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbAccess.TextAlign")));
			this.rbAccess.Visible = ((bool)(resources.GetObject("rbAccess.Visible")));
			// 
			// btnNext
			// 
			this.btnNext.AccessibleDescription = resources.GetString("btnNext.AccessibleDescription");
			this.btnNext.AccessibleName = resources.GetString("btnNext.AccessibleName");
			this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNext.Anchor")));
			this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
			this.btnNext.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnNext.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnNext.Dock")));
			this.btnNext.Enabled = ((bool)(resources.GetObject("btnNext.Enabled")));
			this.btnNext.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnNext.FlatStyle")));
			this.btnNext.Font = ((System.Drawing.Font)(resources.GetObject("btnNext.Font")));
			this.btnNext.Image = ((System.Drawing.Image)(resources.GetObject("btnNext.Image")));
			this.btnNext.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNext.ImageAlign")));
			this.btnNext.ImageIndex = ((int)(resources.GetObject("btnNext.ImageIndex")));
			this.btnNext.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnNext.ImeMode")));
			this.btnNext.Location = ((System.Drawing.Point)(resources.GetObject("btnNext.Location")));
			this.btnNext.Name = "btnNext";
			this.btnNext.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnNext.RightToLeft")));
			this.btnNext.Size = ((System.Drawing.Size)(resources.GetObject("btnNext.Size")));
			this.btnNext.TabIndex = ((int)(resources.GetObject("btnNext.TabIndex")));
			this.btnNext.Text = resources.GetString("btnNext.Text");
			this.btnNext.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnNext.TextAlign")));
			this.btnNext.Visible = ((bool)(resources.GetObject("btnNext.Visible")));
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
			// RecipeTypeSelectDialog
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
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.gbType);
			this.Controls.Add(this.rtxtTitle);
			this.Controls.Add(this.lblTitle);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "RecipeTypeSelectDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.gbType.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// 選択されたインデックスを返すプロパティ
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				// Checks run in this order and the first checked button wins. The three buttons
				// share gbType, so only one can be checked, and rbAccess starts checked.
				if( this.rbAccess.Checked == true )
				{
					return (int) RecipeType.ACCESS;
				}
				if( this.rbCsv.Checked == true )
				{
					return (int) RecipeType.CSV;
				}
				if( this.rbExcel.Checked == true )
				{
					return (int) RecipeType.EXCEL;
				}

				// Reached only when none of the three buttons is checked.
				return (int) RecipeType.ERROR;
			}
		}

		/// <summary>
		/// レシピ種別
		/// </summary>
		private enum RecipeType
		{
			/// <summary>
			/// Callers receive these values as plain ints because the enum is private, so
			/// renumbering changes what they get.
			/// </summary>
			ERROR  = -1,
			/// <summary>
			/// ACCESS is 0 and rbAccess starts checked, so a dialog closed without any change in
			/// selection gives SelectedIndex 0.
			/// </summary>
			ACCESS	= 0,
			CSV		= 1,
			EXCEL	= 2,
		}

		/// <summary>
		/// 文字列リソース初期化
		/// </summary>
		private void InitializeString()
		{
			// Must run after InitializeComponent, which creates the controls; these texts replace
			// the designer ones.
			this.Text						= GetLocalString( "Text" );
			this.lblTitle.Text				= GetLocalString( "lblTitle.Text" );
			// Sets Rtf rather than Text so the formatting in the loaded string is kept, replacing
			// the plain text from the resource file.
			this.rtxtTitle.Rtf				= RTFOperator.LoadDhelpRTFStr( SMK.DradeVia_Thema_RecipeTypeSelectDialog_rtxtTitle_Rtf );
			this.gbType.Text				= GetLocalString( "gbType.Text" );
			this.rbAccess.Text				= GetLocalString( "rbAccess.Text" );
			this.lblAccessCaution.Text		= GetLocalString( "lblAccessCaution.Text" );
			this.rbCsv.Text					= GetLocalString( "rbCsv.Text" );
			this.rbExcel.Text				= GetLocalString( "rbExcel.Text" );
			this.lblExcelCaution.Text		= GetLocalString( "lblExcelCaution.Text" );
			// Shared keys, not prefixed with this dialog's name.
			this.btnNext.Text				= StringManager.GetString( SMK.btnNext_Text );
			this.btnCancel.Text				= StringManager.GetString( SMK.btnCancel_Text );
		}

		/// <summary>
		/// 名称取得メソッド
		/// </summary>
		/// <param name="keyword">キーワード</param>
		/// <returns>文字列</returns>
		private string GetLocalString( string keyword )
		{
			// For example, "gbType.Text" becomes
			// "DradeVia.Thema.RecipeTypeSelectDialog.gbType.Text".
			return StringManager.GetString("DradeVia.Thema.RecipeTypeSelectDialog." + keyword );
		}
	}
}
