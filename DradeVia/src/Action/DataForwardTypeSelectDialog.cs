/*
 * Dialog that lets the user pick one of two types, distribute or collect, and enter a name, while
 * an embedded browser shows an HTML page explaining the chosen type. The constructor builds the
 * controls from resources, replaces their texts with localized strings, loads the first page, and
 * then applies table-driven limits and a default name. Switching radio buttons reloads the page
 * through CheckChange and DisplayHTML. Next sets DialogResult to OK only when IsCollect validates
 * the name, and Cancel returns Cancel through its DialogResult. Callers then read SelectedType and
 * OrderName.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using APSTEnv;
using ObsaTia.Class;
using ObsaTia.Controls;

namespace DradeVia.Action
{
	/// <summary>
	/// DataForwardTypeSelectDialog の概要の説明です
	/// </summary>
	public class DataForwardTypeSelectDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Panel pnlType;
		/// <summary>
		/// Starts checked from InitializeComponent, so SelectedType returns 1 unless the user
		/// switches.
		/// </summary>
		private System.Windows.Forms.RadioButton rbDistribute;
		private System.Windows.Forms.RadioButton rbCollect;
		private System.Windows.Forms.PictureBox pbDistribute1;
		private ObsaTia.Controls.ArrowLabel ucArrowLabel1;
		private ObsaTia.Controls.ArrowLabel ucArrowLabel2;
		private System.Windows.Forms.PictureBox pbDistribute2;
		private System.Windows.Forms.PictureBox pbDistribute3;
		private System.Windows.Forms.PictureBox pbCollect1;
		private System.Windows.Forms.PictureBox pbCollect2;
		private ObsaTia.Controls.ReturnArrowLabel ucReturnArrowLabel1;
		private ObsaTia.Controls.ReturnArrowLabel ucReturnArrowLabel2;
		private System.Windows.Forms.PictureBox pbCollect3;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.RichTextBox rtbExplanation;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// Name input whose length, prohibited characters and starting text are set in
		/// InitializeControls when tables are initialized.
		/// </summary>
		private ObsaTia.Controls.ProhibitionTextBox txtName;
		/// <summary>
		/// ActiveX browser control that DisplayHTML navigates to a local HTML file for the selected
		/// type.
		/// </summary>
		private AxSHDocVw.AxWebBrowser axWebBrowser1;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="DataForwardTypeSelectDialog"/> class.
		/// </summary>
		public DataForwardTypeSelectDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// InitializeComponent sets rbDistribute.Checked before the CheckedChanged handler is
			// attached, so no page loads there; InitializeString loads the first page. It must run
			// after InitializeComponent, because it overwrites texts the designer loaded.
			InitializeString();
			// This runs last, so the default name from T_OrderList replaces the designer text.
			InitializeControls();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not when called from a
            // finalizer.
            if (disposing == true && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataForwardTypeSelectDialog));
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.pnlType = new System.Windows.Forms.Panel();
            this.rbCollect = new System.Windows.Forms.RadioButton();
            this.rbDistribute = new System.Windows.Forms.RadioButton();
            this.pbDistribute1 = new System.Windows.Forms.PictureBox();
            this.ucArrowLabel1 = new ObsaTia.Controls.ArrowLabel();
            this.ucArrowLabel2 = new ObsaTia.Controls.ArrowLabel();
            this.pbDistribute2 = new System.Windows.Forms.PictureBox();
            this.pbDistribute3 = new System.Windows.Forms.PictureBox();
            this.pbCollect1 = new System.Windows.Forms.PictureBox();
            this.pbCollect2 = new System.Windows.Forms.PictureBox();
            this.ucReturnArrowLabel1 = new ObsaTia.Controls.ReturnArrowLabel();
            this.ucReturnArrowLabel2 = new ObsaTia.Controls.ReturnArrowLabel();
            this.pbCollect3 = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.rtbExplanation = new System.Windows.Forms.RichTextBox();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtName = new ObsaTia.Controls.ProhibitionTextBox();
            this.axWebBrowser1 = new AxSHDocVw.AxWebBrowser();
            this.pnlType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).BeginInit();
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
            // lblName
            // 
            this.lblName.AccessibleDescription = resources.GetString("lblName.AccessibleDescription");
            this.lblName.AccessibleName = resources.GetString("lblName.AccessibleName");
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblName.Anchor")));
            this.lblName.AutoSize = ((bool)(resources.GetObject("lblName.AutoSize")));
            this.lblName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblName.Dock")));
            this.lblName.Enabled = ((bool)(resources.GetObject("lblName.Enabled")));
            this.lblName.Font = ((System.Drawing.Font)(resources.GetObject("lblName.Font")));
            this.lblName.Image = ((System.Drawing.Image)(resources.GetObject("lblName.Image")));
            this.lblName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblName.ImageAlign")));
            this.lblName.ImageIndex = ((int)(resources.GetObject("lblName.ImageIndex")));
            this.lblName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblName.ImeMode")));
            this.lblName.Location = ((System.Drawing.Point)(resources.GetObject("lblName.Location")));
            this.lblName.Name = "lblName";
            this.lblName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblName.RightToLeft")));
            this.lblName.Size = ((System.Drawing.Size)(resources.GetObject("lblName.Size")));
            this.lblName.TabIndex = ((int)(resources.GetObject("lblName.TabIndex")));
            this.lblName.Text = resources.GetString("lblName.Text");
            this.lblName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblName.TextAlign")));
            this.lblName.Visible = ((bool)(resources.GetObject("lblName.Visible")));
            // 
            // pnlType
            // 
            this.pnlType.AccessibleDescription = resources.GetString("pnlType.AccessibleDescription");
            this.pnlType.AccessibleName = resources.GetString("pnlType.AccessibleName");
            this.pnlType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlType.Anchor")));
            this.pnlType.AutoScroll = ((bool)(resources.GetObject("pnlType.AutoScroll")));
            this.pnlType.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlType.AutoScrollMargin")));
            this.pnlType.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlType.AutoScrollMinSize")));
            this.pnlType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlType.BackgroundImage")));
            this.pnlType.Controls.Add(this.rbCollect);
            this.pnlType.Controls.Add(this.rbDistribute);
            this.pnlType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlType.Dock")));
            this.pnlType.Enabled = ((bool)(resources.GetObject("pnlType.Enabled")));
            this.pnlType.Font = ((System.Drawing.Font)(resources.GetObject("pnlType.Font")));
            this.pnlType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlType.ImeMode")));
            this.pnlType.Location = ((System.Drawing.Point)(resources.GetObject("pnlType.Location")));
            this.pnlType.Name = "pnlType";
            this.pnlType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlType.RightToLeft")));
            this.pnlType.Size = ((System.Drawing.Size)(resources.GetObject("pnlType.Size")));
            this.pnlType.TabIndex = ((int)(resources.GetObject("pnlType.TabIndex")));
            this.pnlType.Text = resources.GetString("pnlType.Text");
            this.pnlType.Visible = ((bool)(resources.GetObject("pnlType.Visible")));
            // 
            // rbCollect
            // 
            this.rbCollect.AccessibleDescription = resources.GetString("rbCollect.AccessibleDescription");
            this.rbCollect.AccessibleName = resources.GetString("rbCollect.AccessibleName");
            this.rbCollect.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbCollect.Anchor")));
            this.rbCollect.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbCollect.Appearance")));
            this.rbCollect.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbCollect.BackgroundImage")));
            this.rbCollect.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCollect.CheckAlign")));
            this.rbCollect.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbCollect.Dock")));
            this.rbCollect.Enabled = ((bool)(resources.GetObject("rbCollect.Enabled")));
            this.rbCollect.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbCollect.FlatStyle")));
            this.rbCollect.Font = ((System.Drawing.Font)(resources.GetObject("rbCollect.Font")));
            this.rbCollect.Image = ((System.Drawing.Image)(resources.GetObject("rbCollect.Image")));
            this.rbCollect.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCollect.ImageAlign")));
            this.rbCollect.ImageIndex = ((int)(resources.GetObject("rbCollect.ImageIndex")));
            this.rbCollect.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbCollect.ImeMode")));
            this.rbCollect.Location = ((System.Drawing.Point)(resources.GetObject("rbCollect.Location")));
            this.rbCollect.Name = "rbCollect";
            this.rbCollect.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbCollect.RightToLeft")));
            this.rbCollect.Size = ((System.Drawing.Size)(resources.GetObject("rbCollect.Size")));
            this.rbCollect.TabIndex = ((int)(resources.GetObject("rbCollect.TabIndex")));
            this.rbCollect.Text = resources.GetString("rbCollect.Text");
            this.rbCollect.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbCollect.TextAlign")));
            this.rbCollect.Visible = ((bool)(resources.GetObject("rbCollect.Visible")));
            this.rbCollect.CheckedChanged += new System.EventHandler(this.CheckChange);
            // 
            // rbDistribute
            // 
            this.rbDistribute.AccessibleDescription = resources.GetString("rbDistribute.AccessibleDescription");
            this.rbDistribute.AccessibleName = resources.GetString("rbDistribute.AccessibleName");
            this.rbDistribute.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbDistribute.Anchor")));
            this.rbDistribute.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbDistribute.Appearance")));
            this.rbDistribute.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbDistribute.BackgroundImage")));
            this.rbDistribute.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDistribute.CheckAlign")));
            this.rbDistribute.Checked = true;
            this.rbDistribute.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbDistribute.Dock")));
            this.rbDistribute.Enabled = ((bool)(resources.GetObject("rbDistribute.Enabled")));
            this.rbDistribute.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbDistribute.FlatStyle")));
            this.rbDistribute.Font = ((System.Drawing.Font)(resources.GetObject("rbDistribute.Font")));
            this.rbDistribute.Image = ((System.Drawing.Image)(resources.GetObject("rbDistribute.Image")));
            this.rbDistribute.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDistribute.ImageAlign")));
            this.rbDistribute.ImageIndex = ((int)(resources.GetObject("rbDistribute.ImageIndex")));
            this.rbDistribute.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbDistribute.ImeMode")));
            this.rbDistribute.Location = ((System.Drawing.Point)(resources.GetObject("rbDistribute.Location")));
            this.rbDistribute.Name = "rbDistribute";
            this.rbDistribute.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbDistribute.RightToLeft")));
            this.rbDistribute.Size = ((System.Drawing.Size)(resources.GetObject("rbDistribute.Size")));
            this.rbDistribute.TabIndex = ((int)(resources.GetObject("rbDistribute.TabIndex")));
            this.rbDistribute.TabStop = true;
            this.rbDistribute.Text = resources.GetString("rbDistribute.Text");
            this.rbDistribute.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbDistribute.TextAlign")));
            this.rbDistribute.Visible = ((bool)(resources.GetObject("rbDistribute.Visible")));
            this.rbDistribute.CheckedChanged += new System.EventHandler(this.CheckChange);
            // 
            // pbDistribute1
            // 
            this.pbDistribute1.AccessibleDescription = resources.GetString("pbDistribute1.AccessibleDescription");
            this.pbDistribute1.AccessibleName = resources.GetString("pbDistribute1.AccessibleName");
            this.pbDistribute1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbDistribute1.Anchor")));
            this.pbDistribute1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbDistribute1.BackgroundImage")));
            this.pbDistribute1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbDistribute1.Dock")));
            this.pbDistribute1.Enabled = ((bool)(resources.GetObject("pbDistribute1.Enabled")));
            this.pbDistribute1.Font = ((System.Drawing.Font)(resources.GetObject("pbDistribute1.Font")));
            this.pbDistribute1.Image = ((System.Drawing.Image)(resources.GetObject("pbDistribute1.Image")));
            this.pbDistribute1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbDistribute1.ImeMode")));
            this.pbDistribute1.Location = ((System.Drawing.Point)(resources.GetObject("pbDistribute1.Location")));
            this.pbDistribute1.Name = "pbDistribute1";
            this.pbDistribute1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbDistribute1.RightToLeft")));
            this.pbDistribute1.Size = ((System.Drawing.Size)(resources.GetObject("pbDistribute1.Size")));
            this.pbDistribute1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbDistribute1.SizeMode")));
            this.pbDistribute1.TabIndex = ((int)(resources.GetObject("pbDistribute1.TabIndex")));
            this.pbDistribute1.TabStop = false;
            this.pbDistribute1.Text = resources.GetString("pbDistribute1.Text");
            this.pbDistribute1.Visible = ((bool)(resources.GetObject("pbDistribute1.Visible")));
            // 
            // ucArrowLabel1
            // 
            this.ucArrowLabel1.AccessibleDescription = resources.GetString("ucArrowLabel1.AccessibleDescription");
            this.ucArrowLabel1.AccessibleName = resources.GetString("ucArrowLabel1.AccessibleName");
            this.ucArrowLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucArrowLabel1.Anchor")));
            this.ucArrowLabel1.ArrowWidth = 10;
            this.ucArrowLabel1.AutoSize = ((bool)(resources.GetObject("ucArrowLabel1.AutoSize")));
            this.ucArrowLabel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ucArrowLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucArrowLabel1.Dock")));
            this.ucArrowLabel1.Enabled = ((bool)(resources.GetObject("ucArrowLabel1.Enabled")));
            this.ucArrowLabel1.Font = ((System.Drawing.Font)(resources.GetObject("ucArrowLabel1.Font")));
            this.ucArrowLabel1.Image = ((System.Drawing.Image)(resources.GetObject("ucArrowLabel1.Image")));
            this.ucArrowLabel1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucArrowLabel1.ImageAlign")));
            this.ucArrowLabel1.ImageIndex = ((int)(resources.GetObject("ucArrowLabel1.ImageIndex")));
            this.ucArrowLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucArrowLabel1.ImeMode")));
            this.ucArrowLabel1.Location = ((System.Drawing.Point)(resources.GetObject("ucArrowLabel1.Location")));
            this.ucArrowLabel1.Name = "ucArrowLabel1";
            this.ucArrowLabel1.Reverse = false;
            this.ucArrowLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucArrowLabel1.RightToLeft")));
            this.ucArrowLabel1.Size = ((System.Drawing.Size)(resources.GetObject("ucArrowLabel1.Size")));
            this.ucArrowLabel1.TabIndex = ((int)(resources.GetObject("ucArrowLabel1.TabIndex")));
            this.ucArrowLabel1.Text = resources.GetString("ucArrowLabel1.Text");
            this.ucArrowLabel1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucArrowLabel1.TextAlign")));
            this.ucArrowLabel1.Visible = ((bool)(resources.GetObject("ucArrowLabel1.Visible")));
            // 
            // ucArrowLabel2
            // 
            this.ucArrowLabel2.AccessibleDescription = resources.GetString("ucArrowLabel2.AccessibleDescription");
            this.ucArrowLabel2.AccessibleName = resources.GetString("ucArrowLabel2.AccessibleName");
            this.ucArrowLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucArrowLabel2.Anchor")));
            this.ucArrowLabel2.ArrowWidth = 10;
            this.ucArrowLabel2.AutoSize = ((bool)(resources.GetObject("ucArrowLabel2.AutoSize")));
            this.ucArrowLabel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ucArrowLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucArrowLabel2.Dock")));
            this.ucArrowLabel2.Enabled = ((bool)(resources.GetObject("ucArrowLabel2.Enabled")));
            this.ucArrowLabel2.Font = ((System.Drawing.Font)(resources.GetObject("ucArrowLabel2.Font")));
            this.ucArrowLabel2.Image = ((System.Drawing.Image)(resources.GetObject("ucArrowLabel2.Image")));
            this.ucArrowLabel2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucArrowLabel2.ImageAlign")));
            this.ucArrowLabel2.ImageIndex = ((int)(resources.GetObject("ucArrowLabel2.ImageIndex")));
            this.ucArrowLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucArrowLabel2.ImeMode")));
            this.ucArrowLabel2.Location = ((System.Drawing.Point)(resources.GetObject("ucArrowLabel2.Location")));
            this.ucArrowLabel2.Name = "ucArrowLabel2";
            this.ucArrowLabel2.Reverse = false;
            this.ucArrowLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucArrowLabel2.RightToLeft")));
            this.ucArrowLabel2.Size = ((System.Drawing.Size)(resources.GetObject("ucArrowLabel2.Size")));
            this.ucArrowLabel2.TabIndex = ((int)(resources.GetObject("ucArrowLabel2.TabIndex")));
            this.ucArrowLabel2.Text = resources.GetString("ucArrowLabel2.Text");
            this.ucArrowLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucArrowLabel2.TextAlign")));
            this.ucArrowLabel2.Visible = ((bool)(resources.GetObject("ucArrowLabel2.Visible")));
            // 
            // pbDistribute2
            // 
            this.pbDistribute2.AccessibleDescription = resources.GetString("pbDistribute2.AccessibleDescription");
            this.pbDistribute2.AccessibleName = resources.GetString("pbDistribute2.AccessibleName");
            this.pbDistribute2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbDistribute2.Anchor")));
            this.pbDistribute2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbDistribute2.BackgroundImage")));
            this.pbDistribute2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbDistribute2.Dock")));
            this.pbDistribute2.Enabled = ((bool)(resources.GetObject("pbDistribute2.Enabled")));
            this.pbDistribute2.Font = ((System.Drawing.Font)(resources.GetObject("pbDistribute2.Font")));
            this.pbDistribute2.Image = ((System.Drawing.Image)(resources.GetObject("pbDistribute2.Image")));
            this.pbDistribute2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbDistribute2.ImeMode")));
            this.pbDistribute2.Location = ((System.Drawing.Point)(resources.GetObject("pbDistribute2.Location")));
            this.pbDistribute2.Name = "pbDistribute2";
            this.pbDistribute2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbDistribute2.RightToLeft")));
            this.pbDistribute2.Size = ((System.Drawing.Size)(resources.GetObject("pbDistribute2.Size")));
            this.pbDistribute2.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbDistribute2.SizeMode")));
            this.pbDistribute2.TabIndex = ((int)(resources.GetObject("pbDistribute2.TabIndex")));
            this.pbDistribute2.TabStop = false;
            this.pbDistribute2.Text = resources.GetString("pbDistribute2.Text");
            this.pbDistribute2.Visible = ((bool)(resources.GetObject("pbDistribute2.Visible")));
            // 
            // pbDistribute3
            // 
            this.pbDistribute3.AccessibleDescription = resources.GetString("pbDistribute3.AccessibleDescription");
            this.pbDistribute3.AccessibleName = resources.GetString("pbDistribute3.AccessibleName");
            this.pbDistribute3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbDistribute3.Anchor")));
            this.pbDistribute3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbDistribute3.BackgroundImage")));
            this.pbDistribute3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbDistribute3.Dock")));
            this.pbDistribute3.Enabled = ((bool)(resources.GetObject("pbDistribute3.Enabled")));
            this.pbDistribute3.Font = ((System.Drawing.Font)(resources.GetObject("pbDistribute3.Font")));
            this.pbDistribute3.Image = ((System.Drawing.Image)(resources.GetObject("pbDistribute3.Image")));
            this.pbDistribute3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbDistribute3.ImeMode")));
            this.pbDistribute3.Location = ((System.Drawing.Point)(resources.GetObject("pbDistribute3.Location")));
            this.pbDistribute3.Name = "pbDistribute3";
            this.pbDistribute3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbDistribute3.RightToLeft")));
            this.pbDistribute3.Size = ((System.Drawing.Size)(resources.GetObject("pbDistribute3.Size")));
            this.pbDistribute3.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbDistribute3.SizeMode")));
            this.pbDistribute3.TabIndex = ((int)(resources.GetObject("pbDistribute3.TabIndex")));
            this.pbDistribute3.TabStop = false;
            this.pbDistribute3.Text = resources.GetString("pbDistribute3.Text");
            this.pbDistribute3.Visible = ((bool)(resources.GetObject("pbDistribute3.Visible")));
            // 
            // pbCollect1
            // 
            this.pbCollect1.AccessibleDescription = resources.GetString("pbCollect1.AccessibleDescription");
            this.pbCollect1.AccessibleName = resources.GetString("pbCollect1.AccessibleName");
            this.pbCollect1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbCollect1.Anchor")));
            this.pbCollect1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbCollect1.BackgroundImage")));
            this.pbCollect1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbCollect1.Dock")));
            this.pbCollect1.Enabled = ((bool)(resources.GetObject("pbCollect1.Enabled")));
            this.pbCollect1.Font = ((System.Drawing.Font)(resources.GetObject("pbCollect1.Font")));
            this.pbCollect1.Image = ((System.Drawing.Image)(resources.GetObject("pbCollect1.Image")));
            this.pbCollect1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbCollect1.ImeMode")));
            this.pbCollect1.Location = ((System.Drawing.Point)(resources.GetObject("pbCollect1.Location")));
            this.pbCollect1.Name = "pbCollect1";
            this.pbCollect1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbCollect1.RightToLeft")));
            this.pbCollect1.Size = ((System.Drawing.Size)(resources.GetObject("pbCollect1.Size")));
            this.pbCollect1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbCollect1.SizeMode")));
            this.pbCollect1.TabIndex = ((int)(resources.GetObject("pbCollect1.TabIndex")));
            this.pbCollect1.TabStop = false;
            this.pbCollect1.Text = resources.GetString("pbCollect1.Text");
            this.pbCollect1.Visible = ((bool)(resources.GetObject("pbCollect1.Visible")));
            // 
            // pbCollect2
            // 
            this.pbCollect2.AccessibleDescription = resources.GetString("pbCollect2.AccessibleDescription");
            this.pbCollect2.AccessibleName = resources.GetString("pbCollect2.AccessibleName");
            this.pbCollect2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbCollect2.Anchor")));
            this.pbCollect2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbCollect2.BackgroundImage")));
            this.pbCollect2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbCollect2.Dock")));
            this.pbCollect2.Enabled = ((bool)(resources.GetObject("pbCollect2.Enabled")));
            this.pbCollect2.Font = ((System.Drawing.Font)(resources.GetObject("pbCollect2.Font")));
            this.pbCollect2.Image = ((System.Drawing.Image)(resources.GetObject("pbCollect2.Image")));
            this.pbCollect2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbCollect2.ImeMode")));
            this.pbCollect2.Location = ((System.Drawing.Point)(resources.GetObject("pbCollect2.Location")));
            this.pbCollect2.Name = "pbCollect2";
            this.pbCollect2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbCollect2.RightToLeft")));
            this.pbCollect2.Size = ((System.Drawing.Size)(resources.GetObject("pbCollect2.Size")));
            this.pbCollect2.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbCollect2.SizeMode")));
            this.pbCollect2.TabIndex = ((int)(resources.GetObject("pbCollect2.TabIndex")));
            this.pbCollect2.TabStop = false;
            this.pbCollect2.Text = resources.GetString("pbCollect2.Text");
            this.pbCollect2.Visible = ((bool)(resources.GetObject("pbCollect2.Visible")));
            // 
            // ucReturnArrowLabel1
            // 
            this.ucReturnArrowLabel1.AccessibleDescription = resources.GetString("ucReturnArrowLabel1.AccessibleDescription");
            this.ucReturnArrowLabel1.AccessibleName = resources.GetString("ucReturnArrowLabel1.AccessibleName");
            this.ucReturnArrowLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucReturnArrowLabel1.Anchor")));
            this.ucReturnArrowLabel1.ArrowWidth = 10;
            this.ucReturnArrowLabel1.AutoSize = ((bool)(resources.GetObject("ucReturnArrowLabel1.AutoSize")));
            this.ucReturnArrowLabel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ucReturnArrowLabel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucReturnArrowLabel1.Dock")));
            this.ucReturnArrowLabel1.Enabled = ((bool)(resources.GetObject("ucReturnArrowLabel1.Enabled")));
            this.ucReturnArrowLabel1.Font = ((System.Drawing.Font)(resources.GetObject("ucReturnArrowLabel1.Font")));
            this.ucReturnArrowLabel1.Image = ((System.Drawing.Image)(resources.GetObject("ucReturnArrowLabel1.Image")));
            this.ucReturnArrowLabel1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucReturnArrowLabel1.ImageAlign")));
            this.ucReturnArrowLabel1.ImageIndex = ((int)(resources.GetObject("ucReturnArrowLabel1.ImageIndex")));
            this.ucReturnArrowLabel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucReturnArrowLabel1.ImeMode")));
            this.ucReturnArrowLabel1.Location = ((System.Drawing.Point)(resources.GetObject("ucReturnArrowLabel1.Location")));
            this.ucReturnArrowLabel1.Name = "ucReturnArrowLabel1";
            this.ucReturnArrowLabel1.Opposite = true;
            this.ucReturnArrowLabel1.Reverse = true;
            this.ucReturnArrowLabel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucReturnArrowLabel1.RightToLeft")));
            this.ucReturnArrowLabel1.Size = ((System.Drawing.Size)(resources.GetObject("ucReturnArrowLabel1.Size")));
            this.ucReturnArrowLabel1.TabIndex = ((int)(resources.GetObject("ucReturnArrowLabel1.TabIndex")));
            this.ucReturnArrowLabel1.Text = resources.GetString("ucReturnArrowLabel1.Text");
            this.ucReturnArrowLabel1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucReturnArrowLabel1.TextAlign")));
            this.ucReturnArrowLabel1.Visible = ((bool)(resources.GetObject("ucReturnArrowLabel1.Visible")));
            // 
            // ucReturnArrowLabel2
            // 
            this.ucReturnArrowLabel2.AccessibleDescription = resources.GetString("ucReturnArrowLabel2.AccessibleDescription");
            this.ucReturnArrowLabel2.AccessibleName = resources.GetString("ucReturnArrowLabel2.AccessibleName");
            this.ucReturnArrowLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucReturnArrowLabel2.Anchor")));
            this.ucReturnArrowLabel2.ArrowWidth = 10;
            this.ucReturnArrowLabel2.AutoSize = ((bool)(resources.GetObject("ucReturnArrowLabel2.AutoSize")));
            this.ucReturnArrowLabel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.ucReturnArrowLabel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucReturnArrowLabel2.Dock")));
            this.ucReturnArrowLabel2.Enabled = ((bool)(resources.GetObject("ucReturnArrowLabel2.Enabled")));
            this.ucReturnArrowLabel2.Font = ((System.Drawing.Font)(resources.GetObject("ucReturnArrowLabel2.Font")));
            this.ucReturnArrowLabel2.Image = ((System.Drawing.Image)(resources.GetObject("ucReturnArrowLabel2.Image")));
            this.ucReturnArrowLabel2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucReturnArrowLabel2.ImageAlign")));
            this.ucReturnArrowLabel2.ImageIndex = ((int)(resources.GetObject("ucReturnArrowLabel2.ImageIndex")));
            this.ucReturnArrowLabel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucReturnArrowLabel2.ImeMode")));
            this.ucReturnArrowLabel2.Location = ((System.Drawing.Point)(resources.GetObject("ucReturnArrowLabel2.Location")));
            this.ucReturnArrowLabel2.Name = "ucReturnArrowLabel2";
            this.ucReturnArrowLabel2.Opposite = false;
            this.ucReturnArrowLabel2.Reverse = true;
            this.ucReturnArrowLabel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucReturnArrowLabel2.RightToLeft")));
            this.ucReturnArrowLabel2.Size = ((System.Drawing.Size)(resources.GetObject("ucReturnArrowLabel2.Size")));
            this.ucReturnArrowLabel2.TabIndex = ((int)(resources.GetObject("ucReturnArrowLabel2.TabIndex")));
            this.ucReturnArrowLabel2.Text = resources.GetString("ucReturnArrowLabel2.Text");
            this.ucReturnArrowLabel2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ucReturnArrowLabel2.TextAlign")));
            this.ucReturnArrowLabel2.Visible = ((bool)(resources.GetObject("ucReturnArrowLabel2.Visible")));
            // 
            // pbCollect3
            // 
            this.pbCollect3.AccessibleDescription = resources.GetString("pbCollect3.AccessibleDescription");
            this.pbCollect3.AccessibleName = resources.GetString("pbCollect3.AccessibleName");
            this.pbCollect3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pbCollect3.Anchor")));
            this.pbCollect3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pbCollect3.BackgroundImage")));
            this.pbCollect3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pbCollect3.Dock")));
            this.pbCollect3.Enabled = ((bool)(resources.GetObject("pbCollect3.Enabled")));
            this.pbCollect3.Font = ((System.Drawing.Font)(resources.GetObject("pbCollect3.Font")));
            this.pbCollect3.Image = ((System.Drawing.Image)(resources.GetObject("pbCollect3.Image")));
            this.pbCollect3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pbCollect3.ImeMode")));
            this.pbCollect3.Location = ((System.Drawing.Point)(resources.GetObject("pbCollect3.Location")));
            this.pbCollect3.Name = "pbCollect3";
            this.pbCollect3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pbCollect3.RightToLeft")));
            this.pbCollect3.Size = ((System.Drawing.Size)(resources.GetObject("pbCollect3.Size")));
            this.pbCollect3.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pbCollect3.SizeMode")));
            this.pbCollect3.TabIndex = ((int)(resources.GetObject("pbCollect3.TabIndex")));
            this.pbCollect3.TabStop = false;
            this.pbCollect3.Text = resources.GetString("pbCollect3.Text");
            this.pbCollect3.Visible = ((bool)(resources.GetObject("pbCollect3.Visible")));
            // 
            // lblInfo
            // 
            this.lblInfo.AccessibleDescription = resources.GetString("lblInfo.AccessibleDescription");
            this.lblInfo.AccessibleName = resources.GetString("lblInfo.AccessibleName");
            this.lblInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblInfo.Anchor")));
            this.lblInfo.AutoSize = ((bool)(resources.GetObject("lblInfo.AutoSize")));
            this.lblInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblInfo.Dock")));
            this.lblInfo.Enabled = ((bool)(resources.GetObject("lblInfo.Enabled")));
            this.lblInfo.Font = ((System.Drawing.Font)(resources.GetObject("lblInfo.Font")));
            this.lblInfo.Image = ((System.Drawing.Image)(resources.GetObject("lblInfo.Image")));
            this.lblInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.ImageAlign")));
            this.lblInfo.ImageIndex = ((int)(resources.GetObject("lblInfo.ImageIndex")));
            this.lblInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblInfo.ImeMode")));
            this.lblInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblInfo.Location")));
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblInfo.RightToLeft")));
            this.lblInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblInfo.Size")));
            this.lblInfo.TabIndex = ((int)(resources.GetObject("lblInfo.TabIndex")));
            this.lblInfo.Text = resources.GetString("lblInfo.Text");
            this.lblInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblInfo.TextAlign")));
            this.lblInfo.Visible = ((bool)(resources.GetObject("lblInfo.Visible")));
            // 
            // rtbExplanation
            // 
            this.rtbExplanation.AccessibleDescription = resources.GetString("rtbExplanation.AccessibleDescription");
            this.rtbExplanation.AccessibleName = resources.GetString("rtbExplanation.AccessibleName");
            this.rtbExplanation.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rtbExplanation.Anchor")));
            this.rtbExplanation.AutoSize = ((bool)(resources.GetObject("rtbExplanation.AutoSize")));
            this.rtbExplanation.BackColor = System.Drawing.Color.White;
            this.rtbExplanation.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rtbExplanation.BackgroundImage")));
            this.rtbExplanation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.rtbExplanation.BulletIndent = ((int)(resources.GetObject("rtbExplanation.BulletIndent")));
            this.rtbExplanation.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rtbExplanation.Dock")));
            this.rtbExplanation.Enabled = ((bool)(resources.GetObject("rtbExplanation.Enabled")));
            this.rtbExplanation.Font = ((System.Drawing.Font)(resources.GetObject("rtbExplanation.Font")));
            this.rtbExplanation.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rtbExplanation.ImeMode")));
            this.rtbExplanation.Location = ((System.Drawing.Point)(resources.GetObject("rtbExplanation.Location")));
            this.rtbExplanation.MaxLength = ((int)(resources.GetObject("rtbExplanation.MaxLength")));
            this.rtbExplanation.Multiline = ((bool)(resources.GetObject("rtbExplanation.Multiline")));
            this.rtbExplanation.Name = "rtbExplanation";
            this.rtbExplanation.ReadOnly = true;
            this.rtbExplanation.RightMargin = ((int)(resources.GetObject("rtbExplanation.RightMargin")));
            this.rtbExplanation.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rtbExplanation.RightToLeft")));
            this.rtbExplanation.ScrollBars = ((System.Windows.Forms.RichTextBoxScrollBars)(resources.GetObject("rtbExplanation.ScrollBars")));
            this.rtbExplanation.Size = ((System.Drawing.Size)(resources.GetObject("rtbExplanation.Size")));
            this.rtbExplanation.TabIndex = ((int)(resources.GetObject("rtbExplanation.TabIndex")));
            this.rtbExplanation.Text = resources.GetString("rtbExplanation.Text");
            this.rtbExplanation.Visible = ((bool)(resources.GetObject("rtbExplanation.Visible")));
            this.rtbExplanation.WordWrap = ((bool)(resources.GetObject("rtbExplanation.WordWrap")));
            this.rtbExplanation.ZoomFactor = ((float)(resources.GetObject("rtbExplanation.ZoomFactor")));
            // 
            // btnNext
            // 
            this.btnNext.AccessibleDescription = resources.GetString("btnNext.AccessibleDescription");
            this.btnNext.AccessibleName = resources.GetString("btnNext.AccessibleName");
            this.btnNext.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnNext.Anchor")));
            this.btnNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnNext.BackgroundImage")));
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
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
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
            // txtName
            // 
            this.txtName.AccessibleDescription = resources.GetString("txtName.AccessibleDescription");
            this.txtName.AccessibleName = resources.GetString("txtName.AccessibleName");
            this.txtName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtName.Anchor")));
            this.txtName.AutoSize = ((bool)(resources.GetObject("txtName.AutoSize")));
            this.txtName.BackColor = System.Drawing.SystemColors.Window;
            this.txtName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtName.BackgroundImage")));
            this.txtName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtName.Dock")));
            this.txtName.Enabled = ((bool)(resources.GetObject("txtName.Enabled")));
            this.txtName.Font = ((System.Drawing.Font)(resources.GetObject("txtName.Font")));
            this.txtName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtName.ImeMode")));
            this.txtName.Location = ((System.Drawing.Point)(resources.GetObject("txtName.Location")));
            this.txtName.MaxLength = ((int)(resources.GetObject("txtName.MaxLength")));
            this.txtName.Multiline = ((bool)(resources.GetObject("txtName.Multiline")));
            this.txtName.Name = "txtName";
            this.txtName.PasswordChar = ((char)(resources.GetObject("txtName.PasswordChar")));
            this.txtName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtName.RightToLeft")));
            this.txtName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtName.ScrollBars")));
            this.txtName.Size = ((System.Drawing.Size)(resources.GetObject("txtName.Size")));
            this.txtName.TabIndex = ((int)(resources.GetObject("txtName.TabIndex")));
            this.txtName.Text = resources.GetString("txtName.Text");
            this.txtName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtName.TextAlign")));
            this.txtName.Visible = ((bool)(resources.GetObject("txtName.Visible")));
            this.txtName.WordWrap = ((bool)(resources.GetObject("txtName.WordWrap")));
            // 
            // axWebBrowser1
            // 
            this.axWebBrowser1.AccessibleDescription = resources.GetString("axWebBrowser1.AccessibleDescription");
            this.axWebBrowser1.AccessibleName = resources.GetString("axWebBrowser1.AccessibleName");
            this.axWebBrowser1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("axWebBrowser1.Anchor")));
            this.axWebBrowser1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("axWebBrowser1.BackgroundImage")));
            this.axWebBrowser1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("axWebBrowser1.Dock")));
            this.axWebBrowser1.Enabled = ((bool)(resources.GetObject("axWebBrowser1.Enabled")));
            this.axWebBrowser1.Font = ((System.Drawing.Font)(resources.GetObject("axWebBrowser1.Font")));
            this.axWebBrowser1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("axWebBrowser1.ImeMode")));
            this.axWebBrowser1.Location = ((System.Drawing.Point)(resources.GetObject("axWebBrowser1.Location")));
            this.axWebBrowser1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser1.OcxState")));
            this.axWebBrowser1.RightToLeft = ((bool)(resources.GetObject("axWebBrowser1.RightToLeft")));
            this.axWebBrowser1.Size = ((System.Drawing.Size)(resources.GetObject("axWebBrowser1.Size")));
            this.axWebBrowser1.TabIndex = ((int)(resources.GetObject("axWebBrowser1.TabIndex")));
            this.axWebBrowser1.Text = resources.GetString("axWebBrowser1.Text");
            this.axWebBrowser1.Visible = ((bool)(resources.GetObject("axWebBrowser1.Visible")));
            // 
            // DataForwardTypeSelectDialog
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.axWebBrowser1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.rtbExplanation);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.pbCollect3);
            this.Controls.Add(this.ucReturnArrowLabel2);
            this.Controls.Add(this.ucReturnArrowLabel1);
            this.Controls.Add(this.pbCollect2);
            this.Controls.Add(this.pbCollect1);
            this.Controls.Add(this.pbDistribute3);
            this.Controls.Add(this.pbDistribute2);
            this.Controls.Add(this.ucArrowLabel2);
            this.Controls.Add(this.ucArrowLabel1);
            this.Controls.Add(this.pbDistribute1);
            this.Controls.Add(this.pnlType);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.lblTitle);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataForwardTypeSelectDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.pnlType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// Reading IsCollect can show a warning box. On failure, DialogResult stays unset and
			// the dialog remains open for correction.
			if(IsCollect)
			{
				DialogResult = DialogResult.OK;
			}
		}


		/// <summary>
		/// ユーザーが選択している種別を返します
		/// </summary>
		public int SelectedType
		{
			get
			{
				// Distribute gives 1, collect gives 2, and -1 means neither button is checked.
				if(rbDistribute.Checked)
				{
					return (int)0x01;
				}
				else if(rbCollect.Checked)
				{
					return (int)0x02;
				}
				return -1;
			}
		}
		/// <summary>
		/// ユーザーが指定した伝票名を返します
		/// </summary>
		public string OrderName
		{
			get
			{
				return txtName.Text;
			}
			// This sets the text without any check; validation happens only when Next is pressed.
			set
			{
				txtName.Text = value;
			}
		}
		/// <summary>
		/// 入力値が正しくないものが含まれている場合FALSEを返します
		/// </summary>
		public bool IsCollect
		{
			get
			{
                // Checks run in this order and stop at the first failure, so the user sees at most
                // one warning.
                if (txtName.Text == "")
				{
                    // The localized label text is passed so the warning names the field the user
                    // sees.
                    MessageManager.WarningMessage(MMK.PROVIDE_EDIT, MMK.NOT_INPUT, lblName.Text);
					return false;
				}
				// This check is reached only for non-empty text.
				if(!txtName.IsCorrect())
				{
                    MessageManager.WarningMessage(MMK.PROVIDE_EDIT, MMK.TEXTVALUE_ERROR, lblName.Text);
					return false;
				}
				// This check uses the same TEXTVALUE_ERROR warning as the previous one, so both
				// failures look identical to the user.
				if(!UnManageDLLCaller.NameCheck(txtName.Text))
				{
                    MessageManager.WarningMessage(MMK.PROVIDE_EDIT, MMK.TEXTVALUE_ERROR, lblName.Text);
					return false;
				}

                return true;
            }
		}

		/// <summary>
		/// Errors are shown to the user and are not passed back, so a missing page leaves the
		/// dialog usable.
		/// </summary>
		private void DisplayHTML(string html_file_path)
		{
			try
			{
				// This receives the full path built by CheckChange from the startup directory and
				// a resource string.
				object objUrl = (object)html_file_path;
				object objts = null;
				object objHTTPheaeder = null;
				object objTargetFrame = null;
				object objPostData = null;


				// Navigate2 takes every argument by ref as object, so the optional ones are passed
				// as null locals.
				axWebBrowser1.Navigate2(ref objUrl, ref objts, ref objHTTPheaeder, ref objTargetFrame, ref objPostData);
			}
			catch(Exception)
			{
				// A navigation failure is reported with the path and is not rethrown.
				MessageManager.ErrorMessage(MMK.PROSTUDIO, MMK.APPLICATION_CANNOT_EXECUTE, html_file_path);
			}
		}

		private void CheckChange(object sender, System.EventArgs e)
		{
			string dir;
			// This goes by which button raised the event, not by its Checked state. Any sender
			// other than rbCollect shows the distribute page. Both buttons raise CheckedChanged on
			// each switch, so a page may be loaded twice.
			if(sender.Equals(rbCollect))
			{
				// Path.Combine joins the startup directory with the resource value. If that value
				// is rooted, it replaces the startup path.
				dir = StringManager.GetString(SMK.DradeVia_Station_StationMessage_htmlMessage_Html_Collect);
				DisplayHTML(Path.Combine(APSTApplicationInfo.GetStartUpPath(), dir));
			}
			else
			{
				dir = StringManager.GetString(SMK.DradeVia_Station_StationMessage_htmlMessage_Html_Distribute);
				DisplayHTML(Path.Combine(APSTApplicationInfo.GetStartUpPath(), dir));
			}
		}

		/// <summary>
		/// Texts loaded from the form's resources are replaced here. Dialog-specific strings use
		/// class-prefixed keys through GetLocalString, and the two button captions use shared SMK
		/// keys.
		/// </summary>
		private void InitializeString()
		{
			// Dialog本体
			Text = GetLocalString("Text");

			// 
			// lblTitle
			// 

            lblTitle.Text = GetLocalString("lblTitle.Text");
			
			// 
			// lblName
			// 
	
            lblName.Text = GetLocalString("lblName.Text");

			// 
			// rbDistribute
			// 
			
			rbDistribute.Text = GetLocalString("rbDistribute.Text");
			
			// 
			// rbCollect
			// 
			
			rbCollect.Text = GetLocalString("rbCollect.Text");

            // 
            // lblInfo
            // 
		
            lblInfo.Text = GetLocalString("lblInfo.Text");

            // 
            // btnNext
            // 
			btnNext.Text = StringManager.GetString(SMK.btnNext_Text); 
			
            // 
            // btnCancel
            // 
			btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text); 

			// The form is passed as sender, so the distribute branch runs and the first page
			// matches rbDistribute, which starts checked.
			CheckChange(this, new EventArgs());
		}

		/// <summary>
		/// The prefix is a literal, so renaming the class or namespace does not change the keys
		/// looked up.
		/// </summary>
		private string GetLocalString(string keyword)
		{
			//class名を使用してローカライズキーを作成する
			string localizeKey = "DradeVia.Action.DataForwardTypeSelectDialog." + keyword;
			// For keyword "lblTitle.Text" the key is
			// "DradeVia.Action.DataForwardTypeSelectDialog.lblTitle.Text".
			return StringManager.GetString(localizeKey);
		}

		private void InitializeControls()
		{
            // Without initialized tables, the name keeps its designer length limit, prohibited
            // characters and text.
            if (TableManager.IsInitialized)
            {
                // The input limit follows the MaxLength of column 2 of OrderList.
                txtName.MaxLength = TableManager.NPJTables.OrderList.Columns[2].MaxLength;
                // Adds the shared prohibited-character set to the text box.
                txtName.AddRange(ObsaTia.Data.StringOperator.ProhibitionChar);
                // This replaces any designer text. A caller can still overwrite it afterwards
                // through the OrderName setter.
                txtName.Text = T_OrderList.GetDefaultName();
            }
		}
	}
}
