/*
 * Shows a modal dialog where the user names a symbol group, picks its color and can mark it as an
 * array with a size. The caller sets properties such as GroupName, GroupColor, CanDimensional,
 * IsDimensional, ConstDimention and DimensionCountString after construction. On Load,
 * SetControlProperty turns those into the final checked and enabled states of the array checkbox
 * and the size field. The color is held only in lblColor's BackColor, and the array state is held
 * only in the checkbox and size field, which the properties read back. OK closes the dialog only
 * after the name and the size pass validation, and the size can also be filled from a
 * global-constant selector.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DradeVia.Symbol
{
	/// <summary>
	/// No separate fields hold the group's data: GroupName, GroupColor and the array properties all
	/// read and write the controls directly, so the values a caller reads back are whatever the
	/// controls show.
	/// </summary>
	public class GroupingDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// グループ名を保持するTextBoxです。
		/// </summary>
		private ObsaTia.Controls.ProhibitionTextBox		txtName;
		/// <summary>
		///  必要な設計変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// グループカラーを保持するラベル
		/// </summary>
		private System.Windows.Forms.Label		lblColor;
		/// <summary>
		/// ToolTipコントロール
		/// </summary>
		private System.Windows.Forms.ToolTip	tt;
		/// <summary>
		/// Symbol Sheet ID を保持するメンバ変数。(属性)
		/// </summary>
		private int								m_iSymbolSheetID;

		/// <summary>
		/// GroupDialogが編集モードかどうかを識別するフラグ
		/// </summary>
		private bool							m_EditMode;
		/// <summary>
		/// グループ定数寸法が強制的に指定されているか識別するフラグ
		/// </summary>
		private bool							m_ConstDimention;
		/// <summary>
		/// PROPBまたはGLCのシンボルシートから作成されたかどうか
		/// </summary>
		private bool							m_MadeFromPROPBorGLCSymbolSheet;

		private System.Windows.Forms.Button		btnOK;
		private System.Windows.Forms.Button		btnColor;

		/// <summary>
		/// These 24 palette labels each get a fixed BackColor in InitializeComponent, and every one
		/// has its Click wired to Color_Click, which copies that color to lblColor.
		/// </summary>
		private System.Windows.Forms.Label		lbl11;
		private System.Windows.Forms.Label		lbl12;
		private System.Windows.Forms.Label		lbl13;
		private System.Windows.Forms.Label		lbl21;
		private System.Windows.Forms.Label		lbl22;
		private System.Windows.Forms.Label		lbl23;
		private System.Windows.Forms.Label		lbl31;
		private System.Windows.Forms.Label		lbl32;
		private System.Windows.Forms.Label		lbl33;
		private System.Windows.Forms.Label		lbl14;
		private System.Windows.Forms.Label		lbl15;
		private System.Windows.Forms.Label		lbl16;

		/// <summary>
		/// Its DialogResult is Cancel, so clicking it closes the modal form without a handler.
		/// </summary>
		private System.Windows.Forms.Button		btnCancel;

		private System.Windows.Forms.Label		lblName;
		private System.Windows.Forms.Label		lblCurrent;
		private System.Windows.Forms.Label		lbl17;
		private System.Windows.Forms.Label		lbl18;
		private System.Windows.Forms.Label		lbl24;
		private System.Windows.Forms.Label		lbl25;
		private System.Windows.Forms.Label		lbl26;
		private System.Windows.Forms.Label		lbl27;
		private System.Windows.Forms.Label		lbl28;
		private System.Windows.Forms.Label		lbl34;
		private System.Windows.Forms.Label		lbl35;
		private System.Windows.Forms.Label		lbl36;
		private System.Windows.Forms.Label		lbl37;
		private System.Windows.Forms.Label		lbl38;

		/// <summary>
		/// Its Checked and Enabled values together make up the array state: IsDimensional,
		/// CanDimensional and DimensionCountString are all computed from them.
		/// </summary>
		private System.Windows.Forms.CheckBox	checkDimension;
		/// <summary>
		/// Holds the array size, either an integer or a global constant name; its button raises
		/// ButtonClick, handled by btnGlobalDefSelect.
		/// </summary>
		private DradeVia.Symbol.Controls.SymbolSizeWithGlobalDefButton	usGobalDefText;

		public GroupingDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			// Runs after InitializeComponent so the table-based MaxLength replaces the value
			// loaded from resources.
			InitializeControls();
			// Replaces the resource texts with StringManager texts. This must follow
			// InitializeComponent, which would otherwise overwrite them.
			InitializeString();
			// Replaces the resource tooltips for only the name box and the checkbox; the other
			// controls keep the tooltips set in InitializeComponent.
			InitializeToolTip();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the ToolTip, so disposing it also releases the tooltip.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(GroupingDialog));
			this.lblColor = new System.Windows.Forms.Label();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnColor = new System.Windows.Forms.Button();
			this.lbl11 = new System.Windows.Forms.Label();
			this.lbl12 = new System.Windows.Forms.Label();
			this.lbl13 = new System.Windows.Forms.Label();
			this.lbl21 = new System.Windows.Forms.Label();
			this.lbl22 = new System.Windows.Forms.Label();
			this.lbl23 = new System.Windows.Forms.Label();
			this.lbl31 = new System.Windows.Forms.Label();
			this.lbl32 = new System.Windows.Forms.Label();
			this.lbl33 = new System.Windows.Forms.Label();
			this.lbl14 = new System.Windows.Forms.Label();
			this.lbl15 = new System.Windows.Forms.Label();
			this.lbl16 = new System.Windows.Forms.Label();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblName = new System.Windows.Forms.Label();
			this.lblCurrent = new System.Windows.Forms.Label();
			this.lbl17 = new System.Windows.Forms.Label();
			this.lbl18 = new System.Windows.Forms.Label();
			this.lbl24 = new System.Windows.Forms.Label();
			this.lbl25 = new System.Windows.Forms.Label();
			this.lbl26 = new System.Windows.Forms.Label();
			this.lbl27 = new System.Windows.Forms.Label();
			this.lbl28 = new System.Windows.Forms.Label();
			this.lbl34 = new System.Windows.Forms.Label();
			this.lbl35 = new System.Windows.Forms.Label();
			this.lbl36 = new System.Windows.Forms.Label();
			this.lbl37 = new System.Windows.Forms.Label();
			this.lbl38 = new System.Windows.Forms.Label();
			this.checkDimension = new System.Windows.Forms.CheckBox();
			this.txtName = new ObsaTia.Controls.ProhibitionTextBox();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
			this.usGobalDefText = new DradeVia.Symbol.Controls.SymbolSizeWithGlobalDefButton();
			this.SuspendLayout();
			// 
			// lblColor
			// 
			this.lblColor.AccessibleDescription = resources.GetString("lblColor.AccessibleDescription");
			this.lblColor.AccessibleName = resources.GetString("lblColor.AccessibleName");
			this.lblColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblColor.Anchor")));
			this.lblColor.AutoSize = ((bool)(resources.GetObject("lblColor.AutoSize")));
			this.lblColor.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblColor.Dock")));
			this.lblColor.Enabled = ((bool)(resources.GetObject("lblColor.Enabled")));
			this.lblColor.Font = ((System.Drawing.Font)(resources.GetObject("lblColor.Font")));
			this.lblColor.Image = ((System.Drawing.Image)(resources.GetObject("lblColor.Image")));
			this.lblColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColor.ImageAlign")));
			this.lblColor.ImageIndex = ((int)(resources.GetObject("lblColor.ImageIndex")));
			this.lblColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblColor.ImeMode")));
			this.lblColor.Location = ((System.Drawing.Point)(resources.GetObject("lblColor.Location")));
			this.lblColor.Name = "lblColor";
			this.lblColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblColor.RightToLeft")));
			this.lblColor.Size = ((System.Drawing.Size)(resources.GetObject("lblColor.Size")));
			this.lblColor.TabIndex = ((int)(resources.GetObject("lblColor.TabIndex")));
			this.lblColor.Text = resources.GetString("lblColor.Text");
			this.lblColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblColor.TextAlign")));
			this.tt.SetToolTip(this.lblColor, resources.GetString("lblColor.ToolTip"));
			this.lblColor.Visible = ((bool)(resources.GetObject("lblColor.Visible")));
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
			this.tt.SetToolTip(this.btnOK, resources.GetString("btnOK.ToolTip"));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnColor
			// 
			this.btnColor.AccessibleDescription = resources.GetString("btnColor.AccessibleDescription");
			this.btnColor.AccessibleName = resources.GetString("btnColor.AccessibleName");
			this.btnColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnColor.Anchor")));
			this.btnColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnColor.BackgroundImage")));
			this.btnColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnColor.Dock")));
			this.btnColor.Enabled = ((bool)(resources.GetObject("btnColor.Enabled")));
			this.btnColor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnColor.FlatStyle")));
			this.btnColor.Font = ((System.Drawing.Font)(resources.GetObject("btnColor.Font")));
			this.btnColor.Image = ((System.Drawing.Image)(resources.GetObject("btnColor.Image")));
			this.btnColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnColor.ImageAlign")));
			this.btnColor.ImageIndex = ((int)(resources.GetObject("btnColor.ImageIndex")));
			this.btnColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnColor.ImeMode")));
			this.btnColor.Location = ((System.Drawing.Point)(resources.GetObject("btnColor.Location")));
			this.btnColor.Name = "btnColor";
			this.btnColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnColor.RightToLeft")));
			this.btnColor.Size = ((System.Drawing.Size)(resources.GetObject("btnColor.Size")));
			this.btnColor.TabIndex = ((int)(resources.GetObject("btnColor.TabIndex")));
			this.btnColor.Text = resources.GetString("btnColor.Text");
			this.btnColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnColor.TextAlign")));
			this.tt.SetToolTip(this.btnColor, resources.GetString("btnColor.ToolTip"));
			this.btnColor.Visible = ((bool)(resources.GetObject("btnColor.Visible")));
			this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// lbl11
			// 
			this.lbl11.AccessibleDescription = resources.GetString("lbl11.AccessibleDescription");
			this.lbl11.AccessibleName = resources.GetString("lbl11.AccessibleName");
			this.lbl11.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl11.Anchor")));
			this.lbl11.AutoSize = ((bool)(resources.GetObject("lbl11.AutoSize")));
			this.lbl11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.lbl11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl11.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl11.Dock")));
			this.lbl11.Enabled = ((bool)(resources.GetObject("lbl11.Enabled")));
			this.lbl11.Font = ((System.Drawing.Font)(resources.GetObject("lbl11.Font")));
			this.lbl11.Image = ((System.Drawing.Image)(resources.GetObject("lbl11.Image")));
			this.lbl11.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl11.ImageAlign")));
			this.lbl11.ImageIndex = ((int)(resources.GetObject("lbl11.ImageIndex")));
			this.lbl11.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl11.ImeMode")));
			this.lbl11.Location = ((System.Drawing.Point)(resources.GetObject("lbl11.Location")));
			this.lbl11.Name = "lbl11";
			this.lbl11.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl11.RightToLeft")));
			this.lbl11.Size = ((System.Drawing.Size)(resources.GetObject("lbl11.Size")));
			this.lbl11.TabIndex = ((int)(resources.GetObject("lbl11.TabIndex")));
			this.lbl11.Text = resources.GetString("lbl11.Text");
			this.lbl11.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl11.TextAlign")));
			this.tt.SetToolTip(this.lbl11, resources.GetString("lbl11.ToolTip"));
			this.lbl11.Visible = ((bool)(resources.GetObject("lbl11.Visible")));
			this.lbl11.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl12
			// 
			this.lbl12.AccessibleDescription = resources.GetString("lbl12.AccessibleDescription");
			this.lbl12.AccessibleName = resources.GetString("lbl12.AccessibleName");
			this.lbl12.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl12.Anchor")));
			this.lbl12.AutoSize = ((bool)(resources.GetObject("lbl12.AutoSize")));
			this.lbl12.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(224)), ((System.Byte)(192)));
			this.lbl12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl12.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl12.Dock")));
			this.lbl12.Enabled = ((bool)(resources.GetObject("lbl12.Enabled")));
			this.lbl12.Font = ((System.Drawing.Font)(resources.GetObject("lbl12.Font")));
			this.lbl12.Image = ((System.Drawing.Image)(resources.GetObject("lbl12.Image")));
			this.lbl12.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl12.ImageAlign")));
			this.lbl12.ImageIndex = ((int)(resources.GetObject("lbl12.ImageIndex")));
			this.lbl12.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl12.ImeMode")));
			this.lbl12.Location = ((System.Drawing.Point)(resources.GetObject("lbl12.Location")));
			this.lbl12.Name = "lbl12";
			this.lbl12.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl12.RightToLeft")));
			this.lbl12.Size = ((System.Drawing.Size)(resources.GetObject("lbl12.Size")));
			this.lbl12.TabIndex = ((int)(resources.GetObject("lbl12.TabIndex")));
			this.lbl12.Text = resources.GetString("lbl12.Text");
			this.lbl12.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl12.TextAlign")));
			this.tt.SetToolTip(this.lbl12, resources.GetString("lbl12.ToolTip"));
			this.lbl12.Visible = ((bool)(resources.GetObject("lbl12.Visible")));
			this.lbl12.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl13
			// 
			this.lbl13.AccessibleDescription = resources.GetString("lbl13.AccessibleDescription");
			this.lbl13.AccessibleName = resources.GetString("lbl13.AccessibleName");
			this.lbl13.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl13.Anchor")));
			this.lbl13.AutoSize = ((bool)(resources.GetObject("lbl13.AutoSize")));
			this.lbl13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.lbl13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl13.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl13.Dock")));
			this.lbl13.Enabled = ((bool)(resources.GetObject("lbl13.Enabled")));
			this.lbl13.Font = ((System.Drawing.Font)(resources.GetObject("lbl13.Font")));
			this.lbl13.Image = ((System.Drawing.Image)(resources.GetObject("lbl13.Image")));
			this.lbl13.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl13.ImageAlign")));
			this.lbl13.ImageIndex = ((int)(resources.GetObject("lbl13.ImageIndex")));
			this.lbl13.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl13.ImeMode")));
			this.lbl13.Location = ((System.Drawing.Point)(resources.GetObject("lbl13.Location")));
			this.lbl13.Name = "lbl13";
			this.lbl13.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl13.RightToLeft")));
			this.lbl13.Size = ((System.Drawing.Size)(resources.GetObject("lbl13.Size")));
			this.lbl13.TabIndex = ((int)(resources.GetObject("lbl13.TabIndex")));
			this.lbl13.Text = resources.GetString("lbl13.Text");
			this.lbl13.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl13.TextAlign")));
			this.tt.SetToolTip(this.lbl13, resources.GetString("lbl13.ToolTip"));
			this.lbl13.Visible = ((bool)(resources.GetObject("lbl13.Visible")));
			this.lbl13.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl21
			// 
			this.lbl21.AccessibleDescription = resources.GetString("lbl21.AccessibleDescription");
			this.lbl21.AccessibleName = resources.GetString("lbl21.AccessibleName");
			this.lbl21.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl21.Anchor")));
			this.lbl21.AutoSize = ((bool)(resources.GetObject("lbl21.AutoSize")));
			this.lbl21.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.lbl21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl21.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl21.Dock")));
			this.lbl21.Enabled = ((bool)(resources.GetObject("lbl21.Enabled")));
			this.lbl21.Font = ((System.Drawing.Font)(resources.GetObject("lbl21.Font")));
			this.lbl21.Image = ((System.Drawing.Image)(resources.GetObject("lbl21.Image")));
			this.lbl21.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl21.ImageAlign")));
			this.lbl21.ImageIndex = ((int)(resources.GetObject("lbl21.ImageIndex")));
			this.lbl21.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl21.ImeMode")));
			this.lbl21.Location = ((System.Drawing.Point)(resources.GetObject("lbl21.Location")));
			this.lbl21.Name = "lbl21";
			this.lbl21.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl21.RightToLeft")));
			this.lbl21.Size = ((System.Drawing.Size)(resources.GetObject("lbl21.Size")));
			this.lbl21.TabIndex = ((int)(resources.GetObject("lbl21.TabIndex")));
			this.lbl21.Text = resources.GetString("lbl21.Text");
			this.lbl21.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl21.TextAlign")));
			this.tt.SetToolTip(this.lbl21, resources.GetString("lbl21.ToolTip"));
			this.lbl21.Visible = ((bool)(resources.GetObject("lbl21.Visible")));
			this.lbl21.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl22
			// 
			this.lbl22.AccessibleDescription = resources.GetString("lbl22.AccessibleDescription");
			this.lbl22.AccessibleName = resources.GetString("lbl22.AccessibleName");
			this.lbl22.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl22.Anchor")));
			this.lbl22.AutoSize = ((bool)(resources.GetObject("lbl22.AutoSize")));
			this.lbl22.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			this.lbl22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl22.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl22.Dock")));
			this.lbl22.Enabled = ((bool)(resources.GetObject("lbl22.Enabled")));
			this.lbl22.Font = ((System.Drawing.Font)(resources.GetObject("lbl22.Font")));
			this.lbl22.Image = ((System.Drawing.Image)(resources.GetObject("lbl22.Image")));
			this.lbl22.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl22.ImageAlign")));
			this.lbl22.ImageIndex = ((int)(resources.GetObject("lbl22.ImageIndex")));
			this.lbl22.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl22.ImeMode")));
			this.lbl22.Location = ((System.Drawing.Point)(resources.GetObject("lbl22.Location")));
			this.lbl22.Name = "lbl22";
			this.lbl22.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl22.RightToLeft")));
			this.lbl22.Size = ((System.Drawing.Size)(resources.GetObject("lbl22.Size")));
			this.lbl22.TabIndex = ((int)(resources.GetObject("lbl22.TabIndex")));
			this.lbl22.Text = resources.GetString("lbl22.Text");
			this.lbl22.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl22.TextAlign")));
			this.tt.SetToolTip(this.lbl22, resources.GetString("lbl22.ToolTip"));
			this.lbl22.Visible = ((bool)(resources.GetObject("lbl22.Visible")));
			this.lbl22.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl23
			// 
			this.lbl23.AccessibleDescription = resources.GetString("lbl23.AccessibleDescription");
			this.lbl23.AccessibleName = resources.GetString("lbl23.AccessibleName");
			this.lbl23.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl23.Anchor")));
			this.lbl23.AutoSize = ((bool)(resources.GetObject("lbl23.AutoSize")));
			this.lbl23.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.lbl23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl23.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl23.Dock")));
			this.lbl23.Enabled = ((bool)(resources.GetObject("lbl23.Enabled")));
			this.lbl23.Font = ((System.Drawing.Font)(resources.GetObject("lbl23.Font")));
			this.lbl23.Image = ((System.Drawing.Image)(resources.GetObject("lbl23.Image")));
			this.lbl23.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl23.ImageAlign")));
			this.lbl23.ImageIndex = ((int)(resources.GetObject("lbl23.ImageIndex")));
			this.lbl23.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl23.ImeMode")));
			this.lbl23.Location = ((System.Drawing.Point)(resources.GetObject("lbl23.Location")));
			this.lbl23.Name = "lbl23";
			this.lbl23.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl23.RightToLeft")));
			this.lbl23.Size = ((System.Drawing.Size)(resources.GetObject("lbl23.Size")));
			this.lbl23.TabIndex = ((int)(resources.GetObject("lbl23.TabIndex")));
			this.lbl23.Text = resources.GetString("lbl23.Text");
			this.lbl23.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl23.TextAlign")));
			this.tt.SetToolTip(this.lbl23, resources.GetString("lbl23.ToolTip"));
			this.lbl23.Visible = ((bool)(resources.GetObject("lbl23.Visible")));
			this.lbl23.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl31
			// 
			this.lbl31.AccessibleDescription = resources.GetString("lbl31.AccessibleDescription");
			this.lbl31.AccessibleName = resources.GetString("lbl31.AccessibleName");
			this.lbl31.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl31.Anchor")));
			this.lbl31.AutoSize = ((bool)(resources.GetObject("lbl31.AutoSize")));
			this.lbl31.BackColor = System.Drawing.Color.Red;
			this.lbl31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl31.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl31.Dock")));
			this.lbl31.Enabled = ((bool)(resources.GetObject("lbl31.Enabled")));
			this.lbl31.Font = ((System.Drawing.Font)(resources.GetObject("lbl31.Font")));
			this.lbl31.Image = ((System.Drawing.Image)(resources.GetObject("lbl31.Image")));
			this.lbl31.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl31.ImageAlign")));
			this.lbl31.ImageIndex = ((int)(resources.GetObject("lbl31.ImageIndex")));
			this.lbl31.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl31.ImeMode")));
			this.lbl31.Location = ((System.Drawing.Point)(resources.GetObject("lbl31.Location")));
			this.lbl31.Name = "lbl31";
			this.lbl31.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl31.RightToLeft")));
			this.lbl31.Size = ((System.Drawing.Size)(resources.GetObject("lbl31.Size")));
			this.lbl31.TabIndex = ((int)(resources.GetObject("lbl31.TabIndex")));
			this.lbl31.Text = resources.GetString("lbl31.Text");
			this.lbl31.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl31.TextAlign")));
			this.tt.SetToolTip(this.lbl31, resources.GetString("lbl31.ToolTip"));
			this.lbl31.Visible = ((bool)(resources.GetObject("lbl31.Visible")));
			this.lbl31.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl32
			// 
			this.lbl32.AccessibleDescription = resources.GetString("lbl32.AccessibleDescription");
			this.lbl32.AccessibleName = resources.GetString("lbl32.AccessibleName");
			this.lbl32.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl32.Anchor")));
			this.lbl32.AutoSize = ((bool)(resources.GetObject("lbl32.AutoSize")));
			this.lbl32.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(0)));
			this.lbl32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl32.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl32.Dock")));
			this.lbl32.Enabled = ((bool)(resources.GetObject("lbl32.Enabled")));
			this.lbl32.Font = ((System.Drawing.Font)(resources.GetObject("lbl32.Font")));
			this.lbl32.Image = ((System.Drawing.Image)(resources.GetObject("lbl32.Image")));
			this.lbl32.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl32.ImageAlign")));
			this.lbl32.ImageIndex = ((int)(resources.GetObject("lbl32.ImageIndex")));
			this.lbl32.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl32.ImeMode")));
			this.lbl32.Location = ((System.Drawing.Point)(resources.GetObject("lbl32.Location")));
			this.lbl32.Name = "lbl32";
			this.lbl32.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl32.RightToLeft")));
			this.lbl32.Size = ((System.Drawing.Size)(resources.GetObject("lbl32.Size")));
			this.lbl32.TabIndex = ((int)(resources.GetObject("lbl32.TabIndex")));
			this.lbl32.Text = resources.GetString("lbl32.Text");
			this.lbl32.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl32.TextAlign")));
			this.tt.SetToolTip(this.lbl32, resources.GetString("lbl32.ToolTip"));
			this.lbl32.Visible = ((bool)(resources.GetObject("lbl32.Visible")));
			this.lbl32.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl33
			// 
			this.lbl33.AccessibleDescription = resources.GetString("lbl33.AccessibleDescription");
			this.lbl33.AccessibleName = resources.GetString("lbl33.AccessibleName");
			this.lbl33.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl33.Anchor")));
			this.lbl33.AutoSize = ((bool)(resources.GetObject("lbl33.AutoSize")));
			this.lbl33.BackColor = System.Drawing.Color.Yellow;
			this.lbl33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl33.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl33.Dock")));
			this.lbl33.Enabled = ((bool)(resources.GetObject("lbl33.Enabled")));
			this.lbl33.Font = ((System.Drawing.Font)(resources.GetObject("lbl33.Font")));
			this.lbl33.Image = ((System.Drawing.Image)(resources.GetObject("lbl33.Image")));
			this.lbl33.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl33.ImageAlign")));
			this.lbl33.ImageIndex = ((int)(resources.GetObject("lbl33.ImageIndex")));
			this.lbl33.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl33.ImeMode")));
			this.lbl33.Location = ((System.Drawing.Point)(resources.GetObject("lbl33.Location")));
			this.lbl33.Name = "lbl33";
			this.lbl33.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl33.RightToLeft")));
			this.lbl33.Size = ((System.Drawing.Size)(resources.GetObject("lbl33.Size")));
			this.lbl33.TabIndex = ((int)(resources.GetObject("lbl33.TabIndex")));
			this.lbl33.Text = resources.GetString("lbl33.Text");
			this.lbl33.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl33.TextAlign")));
			this.tt.SetToolTip(this.lbl33, resources.GetString("lbl33.ToolTip"));
			this.lbl33.Visible = ((bool)(resources.GetObject("lbl33.Visible")));
			this.lbl33.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl14
			// 
			this.lbl14.AccessibleDescription = resources.GetString("lbl14.AccessibleDescription");
			this.lbl14.AccessibleName = resources.GetString("lbl14.AccessibleName");
			this.lbl14.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl14.Anchor")));
			this.lbl14.AutoSize = ((bool)(resources.GetObject("lbl14.AutoSize")));
			this.lbl14.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.lbl14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl14.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl14.Dock")));
			this.lbl14.Enabled = ((bool)(resources.GetObject("lbl14.Enabled")));
			this.lbl14.Font = ((System.Drawing.Font)(resources.GetObject("lbl14.Font")));
			this.lbl14.Image = ((System.Drawing.Image)(resources.GetObject("lbl14.Image")));
			this.lbl14.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl14.ImageAlign")));
			this.lbl14.ImageIndex = ((int)(resources.GetObject("lbl14.ImageIndex")));
			this.lbl14.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl14.ImeMode")));
			this.lbl14.Location = ((System.Drawing.Point)(resources.GetObject("lbl14.Location")));
			this.lbl14.Name = "lbl14";
			this.lbl14.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl14.RightToLeft")));
			this.lbl14.Size = ((System.Drawing.Size)(resources.GetObject("lbl14.Size")));
			this.lbl14.TabIndex = ((int)(resources.GetObject("lbl14.TabIndex")));
			this.lbl14.Text = resources.GetString("lbl14.Text");
			this.lbl14.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl14.TextAlign")));
			this.tt.SetToolTip(this.lbl14, resources.GetString("lbl14.ToolTip"));
			this.lbl14.Visible = ((bool)(resources.GetObject("lbl14.Visible")));
			this.lbl14.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl15
			// 
			this.lbl15.AccessibleDescription = resources.GetString("lbl15.AccessibleDescription");
			this.lbl15.AccessibleName = resources.GetString("lbl15.AccessibleName");
			this.lbl15.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl15.Anchor")));
			this.lbl15.AutoSize = ((bool)(resources.GetObject("lbl15.AutoSize")));
			this.lbl15.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.lbl15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl15.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl15.Dock")));
			this.lbl15.Enabled = ((bool)(resources.GetObject("lbl15.Enabled")));
			this.lbl15.Font = ((System.Drawing.Font)(resources.GetObject("lbl15.Font")));
			this.lbl15.Image = ((System.Drawing.Image)(resources.GetObject("lbl15.Image")));
			this.lbl15.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl15.ImageAlign")));
			this.lbl15.ImageIndex = ((int)(resources.GetObject("lbl15.ImageIndex")));
			this.lbl15.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl15.ImeMode")));
			this.lbl15.Location = ((System.Drawing.Point)(resources.GetObject("lbl15.Location")));
			this.lbl15.Name = "lbl15";
			this.lbl15.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl15.RightToLeft")));
			this.lbl15.Size = ((System.Drawing.Size)(resources.GetObject("lbl15.Size")));
			this.lbl15.TabIndex = ((int)(resources.GetObject("lbl15.TabIndex")));
			this.lbl15.Text = resources.GetString("lbl15.Text");
			this.lbl15.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl15.TextAlign")));
			this.tt.SetToolTip(this.lbl15, resources.GetString("lbl15.ToolTip"));
			this.lbl15.Visible = ((bool)(resources.GetObject("lbl15.Visible")));
			this.lbl15.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl16
			// 
			this.lbl16.AccessibleDescription = resources.GetString("lbl16.AccessibleDescription");
			this.lbl16.AccessibleName = resources.GetString("lbl16.AccessibleName");
			this.lbl16.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl16.Anchor")));
			this.lbl16.AutoSize = ((bool)(resources.GetObject("lbl16.AutoSize")));
			this.lbl16.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.lbl16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl16.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl16.Dock")));
			this.lbl16.Enabled = ((bool)(resources.GetObject("lbl16.Enabled")));
			this.lbl16.Font = ((System.Drawing.Font)(resources.GetObject("lbl16.Font")));
			this.lbl16.Image = ((System.Drawing.Image)(resources.GetObject("lbl16.Image")));
			this.lbl16.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl16.ImageAlign")));
			this.lbl16.ImageIndex = ((int)(resources.GetObject("lbl16.ImageIndex")));
			this.lbl16.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl16.ImeMode")));
			this.lbl16.Location = ((System.Drawing.Point)(resources.GetObject("lbl16.Location")));
			this.lbl16.Name = "lbl16";
			this.lbl16.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl16.RightToLeft")));
			this.lbl16.Size = ((System.Drawing.Size)(resources.GetObject("lbl16.Size")));
			this.lbl16.TabIndex = ((int)(resources.GetObject("lbl16.TabIndex")));
			this.lbl16.Text = resources.GetString("lbl16.Text");
			this.lbl16.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl16.TextAlign")));
			this.tt.SetToolTip(this.lbl16, resources.GetString("lbl16.ToolTip"));
			this.lbl16.Visible = ((bool)(resources.GetObject("lbl16.Visible")));
			this.lbl16.Click += new System.EventHandler(this.Color_Click);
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
			this.tt.SetToolTip(this.btnCancel, resources.GetString("btnCancel.ToolTip"));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			// 
			// lblName
			// 
			this.lblName.AccessibleDescription = resources.GetString("lblName.AccessibleDescription");
			this.lblName.AccessibleName = resources.GetString("lblName.AccessibleName");
			this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblName.Anchor")));
			this.lblName.AutoSize = ((bool)(resources.GetObject("lblName.AutoSize")));
			this.lblName.BackColor = System.Drawing.SystemColors.Control;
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
			this.tt.SetToolTip(this.lblName, resources.GetString("lblName.ToolTip"));
			this.lblName.Visible = ((bool)(resources.GetObject("lblName.Visible")));
			// 
			// lblCurrent
			// 
			this.lblCurrent.AccessibleDescription = resources.GetString("lblCurrent.AccessibleDescription");
			this.lblCurrent.AccessibleName = resources.GetString("lblCurrent.AccessibleName");
			this.lblCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCurrent.Anchor")));
			this.lblCurrent.AutoSize = ((bool)(resources.GetObject("lblCurrent.AutoSize")));
			this.lblCurrent.BackColor = System.Drawing.SystemColors.Control;
			this.lblCurrent.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCurrent.Dock")));
			this.lblCurrent.Enabled = ((bool)(resources.GetObject("lblCurrent.Enabled")));
			this.lblCurrent.Font = ((System.Drawing.Font)(resources.GetObject("lblCurrent.Font")));
			this.lblCurrent.Image = ((System.Drawing.Image)(resources.GetObject("lblCurrent.Image")));
			this.lblCurrent.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCurrent.ImageAlign")));
			this.lblCurrent.ImageIndex = ((int)(resources.GetObject("lblCurrent.ImageIndex")));
			this.lblCurrent.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCurrent.ImeMode")));
			this.lblCurrent.Location = ((System.Drawing.Point)(resources.GetObject("lblCurrent.Location")));
			this.lblCurrent.Name = "lblCurrent";
			this.lblCurrent.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCurrent.RightToLeft")));
			this.lblCurrent.Size = ((System.Drawing.Size)(resources.GetObject("lblCurrent.Size")));
			this.lblCurrent.TabIndex = ((int)(resources.GetObject("lblCurrent.TabIndex")));
			this.lblCurrent.Text = resources.GetString("lblCurrent.Text");
			this.lblCurrent.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCurrent.TextAlign")));
			this.tt.SetToolTip(this.lblCurrent, resources.GetString("lblCurrent.ToolTip"));
			this.lblCurrent.Visible = ((bool)(resources.GetObject("lblCurrent.Visible")));
			// 
			// lbl17
			// 
			this.lbl17.AccessibleDescription = resources.GetString("lbl17.AccessibleDescription");
			this.lbl17.AccessibleName = resources.GetString("lbl17.AccessibleName");
			this.lbl17.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl17.Anchor")));
			this.lbl17.AutoSize = ((bool)(resources.GetObject("lbl17.AutoSize")));
			this.lbl17.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.lbl17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl17.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl17.Dock")));
			this.lbl17.Enabled = ((bool)(resources.GetObject("lbl17.Enabled")));
			this.lbl17.Font = ((System.Drawing.Font)(resources.GetObject("lbl17.Font")));
			this.lbl17.Image = ((System.Drawing.Image)(resources.GetObject("lbl17.Image")));
			this.lbl17.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl17.ImageAlign")));
			this.lbl17.ImageIndex = ((int)(resources.GetObject("lbl17.ImageIndex")));
			this.lbl17.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl17.ImeMode")));
			this.lbl17.Location = ((System.Drawing.Point)(resources.GetObject("lbl17.Location")));
			this.lbl17.Name = "lbl17";
			this.lbl17.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl17.RightToLeft")));
			this.lbl17.Size = ((System.Drawing.Size)(resources.GetObject("lbl17.Size")));
			this.lbl17.TabIndex = ((int)(resources.GetObject("lbl17.TabIndex")));
			this.lbl17.Text = resources.GetString("lbl17.Text");
			this.lbl17.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl17.TextAlign")));
			this.tt.SetToolTip(this.lbl17, resources.GetString("lbl17.ToolTip"));
			this.lbl17.Visible = ((bool)(resources.GetObject("lbl17.Visible")));
			this.lbl17.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl18
			// 
			this.lbl18.AccessibleDescription = resources.GetString("lbl18.AccessibleDescription");
			this.lbl18.AccessibleName = resources.GetString("lbl18.AccessibleName");
			this.lbl18.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl18.Anchor")));
			this.lbl18.AutoSize = ((bool)(resources.GetObject("lbl18.AutoSize")));
			this.lbl18.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lbl18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl18.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl18.Dock")));
			this.lbl18.Enabled = ((bool)(resources.GetObject("lbl18.Enabled")));
			this.lbl18.Font = ((System.Drawing.Font)(resources.GetObject("lbl18.Font")));
			this.lbl18.Image = ((System.Drawing.Image)(resources.GetObject("lbl18.Image")));
			this.lbl18.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl18.ImageAlign")));
			this.lbl18.ImageIndex = ((int)(resources.GetObject("lbl18.ImageIndex")));
			this.lbl18.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl18.ImeMode")));
			this.lbl18.Location = ((System.Drawing.Point)(resources.GetObject("lbl18.Location")));
			this.lbl18.Name = "lbl18";
			this.lbl18.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl18.RightToLeft")));
			this.lbl18.Size = ((System.Drawing.Size)(resources.GetObject("lbl18.Size")));
			this.lbl18.TabIndex = ((int)(resources.GetObject("lbl18.TabIndex")));
			this.lbl18.Text = resources.GetString("lbl18.Text");
			this.lbl18.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl18.TextAlign")));
			this.tt.SetToolTip(this.lbl18, resources.GetString("lbl18.ToolTip"));
			this.lbl18.Visible = ((bool)(resources.GetObject("lbl18.Visible")));
			this.lbl18.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl24
			// 
			this.lbl24.AccessibleDescription = resources.GetString("lbl24.AccessibleDescription");
			this.lbl24.AccessibleName = resources.GetString("lbl24.AccessibleName");
			this.lbl24.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl24.Anchor")));
			this.lbl24.AutoSize = ((bool)(resources.GetObject("lbl24.AutoSize")));
			this.lbl24.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(128)));
			this.lbl24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl24.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl24.Dock")));
			this.lbl24.Enabled = ((bool)(resources.GetObject("lbl24.Enabled")));
			this.lbl24.Font = ((System.Drawing.Font)(resources.GetObject("lbl24.Font")));
			this.lbl24.Image = ((System.Drawing.Image)(resources.GetObject("lbl24.Image")));
			this.lbl24.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl24.ImageAlign")));
			this.lbl24.ImageIndex = ((int)(resources.GetObject("lbl24.ImageIndex")));
			this.lbl24.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl24.ImeMode")));
			this.lbl24.Location = ((System.Drawing.Point)(resources.GetObject("lbl24.Location")));
			this.lbl24.Name = "lbl24";
			this.lbl24.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl24.RightToLeft")));
			this.lbl24.Size = ((System.Drawing.Size)(resources.GetObject("lbl24.Size")));
			this.lbl24.TabIndex = ((int)(resources.GetObject("lbl24.TabIndex")));
			this.lbl24.Text = resources.GetString("lbl24.Text");
			this.lbl24.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl24.TextAlign")));
			this.tt.SetToolTip(this.lbl24, resources.GetString("lbl24.ToolTip"));
			this.lbl24.Visible = ((bool)(resources.GetObject("lbl24.Visible")));
			this.lbl24.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl25
			// 
			this.lbl25.AccessibleDescription = resources.GetString("lbl25.AccessibleDescription");
			this.lbl25.AccessibleName = resources.GetString("lbl25.AccessibleName");
			this.lbl25.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl25.Anchor")));
			this.lbl25.AutoSize = ((bool)(resources.GetObject("lbl25.AutoSize")));
			this.lbl25.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.lbl25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl25.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl25.Dock")));
			this.lbl25.Enabled = ((bool)(resources.GetObject("lbl25.Enabled")));
			this.lbl25.Font = ((System.Drawing.Font)(resources.GetObject("lbl25.Font")));
			this.lbl25.Image = ((System.Drawing.Image)(resources.GetObject("lbl25.Image")));
			this.lbl25.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl25.ImageAlign")));
			this.lbl25.ImageIndex = ((int)(resources.GetObject("lbl25.ImageIndex")));
			this.lbl25.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl25.ImeMode")));
			this.lbl25.Location = ((System.Drawing.Point)(resources.GetObject("lbl25.Location")));
			this.lbl25.Name = "lbl25";
			this.lbl25.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl25.RightToLeft")));
			this.lbl25.Size = ((System.Drawing.Size)(resources.GetObject("lbl25.Size")));
			this.lbl25.TabIndex = ((int)(resources.GetObject("lbl25.TabIndex")));
			this.lbl25.Text = resources.GetString("lbl25.Text");
			this.lbl25.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl25.TextAlign")));
			this.tt.SetToolTip(this.lbl25, resources.GetString("lbl25.ToolTip"));
			this.lbl25.Visible = ((bool)(resources.GetObject("lbl25.Visible")));
			this.lbl25.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl26
			// 
			this.lbl26.AccessibleDescription = resources.GetString("lbl26.AccessibleDescription");
			this.lbl26.AccessibleName = resources.GetString("lbl26.AccessibleName");
			this.lbl26.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl26.Anchor")));
			this.lbl26.AutoSize = ((bool)(resources.GetObject("lbl26.AutoSize")));
			this.lbl26.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(128)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.lbl26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl26.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl26.Dock")));
			this.lbl26.Enabled = ((bool)(resources.GetObject("lbl26.Enabled")));
			this.lbl26.Font = ((System.Drawing.Font)(resources.GetObject("lbl26.Font")));
			this.lbl26.Image = ((System.Drawing.Image)(resources.GetObject("lbl26.Image")));
			this.lbl26.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl26.ImageAlign")));
			this.lbl26.ImageIndex = ((int)(resources.GetObject("lbl26.ImageIndex")));
			this.lbl26.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl26.ImeMode")));
			this.lbl26.Location = ((System.Drawing.Point)(resources.GetObject("lbl26.Location")));
			this.lbl26.Name = "lbl26";
			this.lbl26.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl26.RightToLeft")));
			this.lbl26.Size = ((System.Drawing.Size)(resources.GetObject("lbl26.Size")));
			this.lbl26.TabIndex = ((int)(resources.GetObject("lbl26.TabIndex")));
			this.lbl26.Text = resources.GetString("lbl26.Text");
			this.lbl26.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl26.TextAlign")));
			this.tt.SetToolTip(this.lbl26, resources.GetString("lbl26.ToolTip"));
			this.lbl26.Visible = ((bool)(resources.GetObject("lbl26.Visible")));
			this.lbl26.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl27
			// 
			this.lbl27.AccessibleDescription = resources.GetString("lbl27.AccessibleDescription");
			this.lbl27.AccessibleName = resources.GetString("lbl27.AccessibleName");
			this.lbl27.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl27.Anchor")));
			this.lbl27.AutoSize = ((bool)(resources.GetObject("lbl27.AutoSize")));
			this.lbl27.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(255)));
			this.lbl27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl27.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl27.Dock")));
			this.lbl27.Enabled = ((bool)(resources.GetObject("lbl27.Enabled")));
			this.lbl27.Font = ((System.Drawing.Font)(resources.GetObject("lbl27.Font")));
			this.lbl27.Image = ((System.Drawing.Image)(resources.GetObject("lbl27.Image")));
			this.lbl27.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl27.ImageAlign")));
			this.lbl27.ImageIndex = ((int)(resources.GetObject("lbl27.ImageIndex")));
			this.lbl27.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl27.ImeMode")));
			this.lbl27.Location = ((System.Drawing.Point)(resources.GetObject("lbl27.Location")));
			this.lbl27.Name = "lbl27";
			this.lbl27.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl27.RightToLeft")));
			this.lbl27.Size = ((System.Drawing.Size)(resources.GetObject("lbl27.Size")));
			this.lbl27.TabIndex = ((int)(resources.GetObject("lbl27.TabIndex")));
			this.lbl27.Text = resources.GetString("lbl27.Text");
			this.lbl27.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl27.TextAlign")));
			this.tt.SetToolTip(this.lbl27, resources.GetString("lbl27.ToolTip"));
			this.lbl27.Visible = ((bool)(resources.GetObject("lbl27.Visible")));
			this.lbl27.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl28
			// 
			this.lbl28.AccessibleDescription = resources.GetString("lbl28.AccessibleDescription");
			this.lbl28.AccessibleName = resources.GetString("lbl28.AccessibleName");
			this.lbl28.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl28.Anchor")));
			this.lbl28.AutoSize = ((bool)(resources.GetObject("lbl28.AutoSize")));
			this.lbl28.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(0)), ((System.Byte)(192)));
			this.lbl28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl28.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl28.Dock")));
			this.lbl28.Enabled = ((bool)(resources.GetObject("lbl28.Enabled")));
			this.lbl28.Font = ((System.Drawing.Font)(resources.GetObject("lbl28.Font")));
			this.lbl28.Image = ((System.Drawing.Image)(resources.GetObject("lbl28.Image")));
			this.lbl28.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl28.ImageAlign")));
			this.lbl28.ImageIndex = ((int)(resources.GetObject("lbl28.ImageIndex")));
			this.lbl28.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl28.ImeMode")));
			this.lbl28.Location = ((System.Drawing.Point)(resources.GetObject("lbl28.Location")));
			this.lbl28.Name = "lbl28";
			this.lbl28.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl28.RightToLeft")));
			this.lbl28.Size = ((System.Drawing.Size)(resources.GetObject("lbl28.Size")));
			this.lbl28.TabIndex = ((int)(resources.GetObject("lbl28.TabIndex")));
			this.lbl28.Text = resources.GetString("lbl28.Text");
			this.lbl28.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl28.TextAlign")));
			this.tt.SetToolTip(this.lbl28, resources.GetString("lbl28.ToolTip"));
			this.lbl28.Visible = ((bool)(resources.GetObject("lbl28.Visible")));
			this.lbl28.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl34
			// 
			this.lbl34.AccessibleDescription = resources.GetString("lbl34.AccessibleDescription");
			this.lbl34.AccessibleName = resources.GetString("lbl34.AccessibleName");
			this.lbl34.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl34.Anchor")));
			this.lbl34.AutoSize = ((bool)(resources.GetObject("lbl34.AutoSize")));
			this.lbl34.BackColor = System.Drawing.Color.Lime;
			this.lbl34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl34.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl34.Dock")));
			this.lbl34.Enabled = ((bool)(resources.GetObject("lbl34.Enabled")));
			this.lbl34.Font = ((System.Drawing.Font)(resources.GetObject("lbl34.Font")));
			this.lbl34.Image = ((System.Drawing.Image)(resources.GetObject("lbl34.Image")));
			this.lbl34.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl34.ImageAlign")));
			this.lbl34.ImageIndex = ((int)(resources.GetObject("lbl34.ImageIndex")));
			this.lbl34.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl34.ImeMode")));
			this.lbl34.Location = ((System.Drawing.Point)(resources.GetObject("lbl34.Location")));
			this.lbl34.Name = "lbl34";
			this.lbl34.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl34.RightToLeft")));
			this.lbl34.Size = ((System.Drawing.Size)(resources.GetObject("lbl34.Size")));
			this.lbl34.TabIndex = ((int)(resources.GetObject("lbl34.TabIndex")));
			this.lbl34.Text = resources.GetString("lbl34.Text");
			this.lbl34.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl34.TextAlign")));
			this.tt.SetToolTip(this.lbl34, resources.GetString("lbl34.ToolTip"));
			this.lbl34.Visible = ((bool)(resources.GetObject("lbl34.Visible")));
			this.lbl34.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl35
			// 
			this.lbl35.AccessibleDescription = resources.GetString("lbl35.AccessibleDescription");
			this.lbl35.AccessibleName = resources.GetString("lbl35.AccessibleName");
			this.lbl35.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl35.Anchor")));
			this.lbl35.AutoSize = ((bool)(resources.GetObject("lbl35.AutoSize")));
			this.lbl35.BackColor = System.Drawing.Color.Aqua;
			this.lbl35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl35.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl35.Dock")));
			this.lbl35.Enabled = ((bool)(resources.GetObject("lbl35.Enabled")));
			this.lbl35.Font = ((System.Drawing.Font)(resources.GetObject("lbl35.Font")));
			this.lbl35.Image = ((System.Drawing.Image)(resources.GetObject("lbl35.Image")));
			this.lbl35.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl35.ImageAlign")));
			this.lbl35.ImageIndex = ((int)(resources.GetObject("lbl35.ImageIndex")));
			this.lbl35.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl35.ImeMode")));
			this.lbl35.Location = ((System.Drawing.Point)(resources.GetObject("lbl35.Location")));
			this.lbl35.Name = "lbl35";
			this.lbl35.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl35.RightToLeft")));
			this.lbl35.Size = ((System.Drawing.Size)(resources.GetObject("lbl35.Size")));
			this.lbl35.TabIndex = ((int)(resources.GetObject("lbl35.TabIndex")));
			this.lbl35.Text = resources.GetString("lbl35.Text");
			this.lbl35.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl35.TextAlign")));
			this.tt.SetToolTip(this.lbl35, resources.GetString("lbl35.ToolTip"));
			this.lbl35.Visible = ((bool)(resources.GetObject("lbl35.Visible")));
			this.lbl35.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl36
			// 
			this.lbl36.AccessibleDescription = resources.GetString("lbl36.AccessibleDescription");
			this.lbl36.AccessibleName = resources.GetString("lbl36.AccessibleName");
			this.lbl36.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl36.Anchor")));
			this.lbl36.AutoSize = ((bool)(resources.GetObject("lbl36.AutoSize")));
			this.lbl36.BackColor = System.Drawing.Color.Blue;
			this.lbl36.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl36.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl36.Dock")));
			this.lbl36.Enabled = ((bool)(resources.GetObject("lbl36.Enabled")));
			this.lbl36.Font = ((System.Drawing.Font)(resources.GetObject("lbl36.Font")));
			this.lbl36.Image = ((System.Drawing.Image)(resources.GetObject("lbl36.Image")));
			this.lbl36.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl36.ImageAlign")));
			this.lbl36.ImageIndex = ((int)(resources.GetObject("lbl36.ImageIndex")));
			this.lbl36.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl36.ImeMode")));
			this.lbl36.Location = ((System.Drawing.Point)(resources.GetObject("lbl36.Location")));
			this.lbl36.Name = "lbl36";
			this.lbl36.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl36.RightToLeft")));
			this.lbl36.Size = ((System.Drawing.Size)(resources.GetObject("lbl36.Size")));
			this.lbl36.TabIndex = ((int)(resources.GetObject("lbl36.TabIndex")));
			this.lbl36.Text = resources.GetString("lbl36.Text");
			this.lbl36.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl36.TextAlign")));
			this.tt.SetToolTip(this.lbl36, resources.GetString("lbl36.ToolTip"));
			this.lbl36.Visible = ((bool)(resources.GetObject("lbl36.Visible")));
			this.lbl36.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl37
			// 
			this.lbl37.AccessibleDescription = resources.GetString("lbl37.AccessibleDescription");
			this.lbl37.AccessibleName = resources.GetString("lbl37.AccessibleName");
			this.lbl37.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl37.Anchor")));
			this.lbl37.AutoSize = ((bool)(resources.GetObject("lbl37.AutoSize")));
			this.lbl37.BackColor = System.Drawing.Color.Magenta;
			this.lbl37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl37.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl37.Dock")));
			this.lbl37.Enabled = ((bool)(resources.GetObject("lbl37.Enabled")));
			this.lbl37.Font = ((System.Drawing.Font)(resources.GetObject("lbl37.Font")));
			this.lbl37.Image = ((System.Drawing.Image)(resources.GetObject("lbl37.Image")));
			this.lbl37.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl37.ImageAlign")));
			this.lbl37.ImageIndex = ((int)(resources.GetObject("lbl37.ImageIndex")));
			this.lbl37.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl37.ImeMode")));
			this.lbl37.Location = ((System.Drawing.Point)(resources.GetObject("lbl37.Location")));
			this.lbl37.Name = "lbl37";
			this.lbl37.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl37.RightToLeft")));
			this.lbl37.Size = ((System.Drawing.Size)(resources.GetObject("lbl37.Size")));
			this.lbl37.TabIndex = ((int)(resources.GetObject("lbl37.TabIndex")));
			this.lbl37.Text = resources.GetString("lbl37.Text");
			this.lbl37.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl37.TextAlign")));
			this.tt.SetToolTip(this.lbl37, resources.GetString("lbl37.ToolTip"));
			this.lbl37.Visible = ((bool)(resources.GetObject("lbl37.Visible")));
			this.lbl37.Click += new System.EventHandler(this.Color_Click);
			// 
			// lbl38
			// 
			this.lbl38.AccessibleDescription = resources.GetString("lbl38.AccessibleDescription");
			this.lbl38.AccessibleName = resources.GetString("lbl38.AccessibleName");
			this.lbl38.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbl38.Anchor")));
			this.lbl38.AutoSize = ((bool)(resources.GetObject("lbl38.AutoSize")));
			this.lbl38.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(192)));
			this.lbl38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl38.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbl38.Dock")));
			this.lbl38.Enabled = ((bool)(resources.GetObject("lbl38.Enabled")));
			this.lbl38.Font = ((System.Drawing.Font)(resources.GetObject("lbl38.Font")));
			this.lbl38.Image = ((System.Drawing.Image)(resources.GetObject("lbl38.Image")));
			this.lbl38.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl38.ImageAlign")));
			this.lbl38.ImageIndex = ((int)(resources.GetObject("lbl38.ImageIndex")));
			this.lbl38.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbl38.ImeMode")));
			this.lbl38.Location = ((System.Drawing.Point)(resources.GetObject("lbl38.Location")));
			this.lbl38.Name = "lbl38";
			this.lbl38.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbl38.RightToLeft")));
			this.lbl38.Size = ((System.Drawing.Size)(resources.GetObject("lbl38.Size")));
			this.lbl38.TabIndex = ((int)(resources.GetObject("lbl38.TabIndex")));
			this.lbl38.Text = resources.GetString("lbl38.Text");
			this.lbl38.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbl38.TextAlign")));
			this.tt.SetToolTip(this.lbl38, resources.GetString("lbl38.ToolTip"));
			this.lbl38.Visible = ((bool)(resources.GetObject("lbl38.Visible")));
			this.lbl38.Click += new System.EventHandler(this.Color_Click);
			// 
			// checkDimension
			// 
			this.checkDimension.AccessibleDescription = resources.GetString("checkDimension.AccessibleDescription");
			this.checkDimension.AccessibleName = resources.GetString("checkDimension.AccessibleName");
			this.checkDimension.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkDimension.Anchor")));
			this.checkDimension.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkDimension.Appearance")));
			this.checkDimension.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkDimension.BackgroundImage")));
			this.checkDimension.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDimension.CheckAlign")));
			this.checkDimension.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkDimension.Dock")));
			this.checkDimension.Enabled = ((bool)(resources.GetObject("checkDimension.Enabled")));
			this.checkDimension.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkDimension.FlatStyle")));
			this.checkDimension.Font = ((System.Drawing.Font)(resources.GetObject("checkDimension.Font")));
			this.checkDimension.Image = ((System.Drawing.Image)(resources.GetObject("checkDimension.Image")));
			this.checkDimension.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDimension.ImageAlign")));
			this.checkDimension.ImageIndex = ((int)(resources.GetObject("checkDimension.ImageIndex")));
			this.checkDimension.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkDimension.ImeMode")));
			this.checkDimension.Location = ((System.Drawing.Point)(resources.GetObject("checkDimension.Location")));
			this.checkDimension.Name = "checkDimension";
			this.checkDimension.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkDimension.RightToLeft")));
			this.checkDimension.Size = ((System.Drawing.Size)(resources.GetObject("checkDimension.Size")));
			this.checkDimension.TabIndex = ((int)(resources.GetObject("checkDimension.TabIndex")));
			this.checkDimension.Text = resources.GetString("checkDimension.Text");
			this.checkDimension.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkDimension.TextAlign")));
			this.tt.SetToolTip(this.checkDimension, resources.GetString("checkDimension.ToolTip"));
			this.checkDimension.Visible = ((bool)(resources.GetObject("checkDimension.Visible")));
			this.checkDimension.CheckStateChanged += new System.EventHandler(this.checkDimension_CheckStateChanged);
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
			this.tt.SetToolTip(this.txtName, resources.GetString("txtName.ToolTip"));
			this.txtName.Visible = ((bool)(resources.GetObject("txtName.Visible")));
			this.txtName.WordWrap = ((bool)(resources.GetObject("txtName.WordWrap")));
			// 
			// usGobalDefText
			// 
			this.usGobalDefText.AccessibleDescription = resources.GetString("usGobalDefText.AccessibleDescription");
			this.usGobalDefText.AccessibleName = resources.GetString("usGobalDefText.AccessibleName");
			this.usGobalDefText.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("usGobalDefText.Anchor")));
			this.usGobalDefText.AutoSize = ((bool)(resources.GetObject("usGobalDefText.AutoSize")));
			this.usGobalDefText.BackColor = System.Drawing.SystemColors.Window;
			this.usGobalDefText.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("usGobalDefText.BackgroundImage")));
			this.usGobalDefText.ButtonWidth = 16;
			this.usGobalDefText.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("usGobalDefText.Dock")));
			this.usGobalDefText.Enabled = ((bool)(resources.GetObject("usGobalDefText.Enabled")));
			this.usGobalDefText.Font = ((System.Drawing.Font)(resources.GetObject("usGobalDefText.Font")));
			this.usGobalDefText.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("usGobalDefText.ImeMode")));
			this.usGobalDefText.Location = ((System.Drawing.Point)(resources.GetObject("usGobalDefText.Location")));
			this.usGobalDefText.MaxLength = ((int)(resources.GetObject("usGobalDefText.MaxLength")));
			this.usGobalDefText.Multiline = ((bool)(resources.GetObject("usGobalDefText.Multiline")));
			this.usGobalDefText.Name = "usGobalDefText";
			this.usGobalDefText.PasswordChar = ((char)(resources.GetObject("usGobalDefText.PasswordChar")));
			this.usGobalDefText.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("usGobalDefText.RightToLeft")));
			this.usGobalDefText.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("usGobalDefText.ScrollBars")));
			this.usGobalDefText.Size = ((System.Drawing.Size)(resources.GetObject("usGobalDefText.Size")));
			this.usGobalDefText.TabIndex = ((int)(resources.GetObject("usGobalDefText.TabIndex")));
			this.usGobalDefText.Text = resources.GetString("usGobalDefText.Text");
			this.usGobalDefText.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("usGobalDefText.TextAlign")));
			this.tt.SetToolTip(this.usGobalDefText, resources.GetString("usGobalDefText.ToolTip"));
			this.usGobalDefText.Visible = ((bool)(resources.GetObject("usGobalDefText.Visible")));
			this.usGobalDefText.WordWrap = ((bool)(resources.GetObject("usGobalDefText.WordWrap")));
			this.usGobalDefText.ButtonClick += new System.EventHandler(this.btnGlobalDefSelect);
			// 
			// GroupingDialog
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.usGobalDefText);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.checkDimension);
			this.Controls.Add(this.lbl38);
			this.Controls.Add(this.lbl37);
			this.Controls.Add(this.lbl36);
			this.Controls.Add(this.lbl35);
			this.Controls.Add(this.lbl34);
			this.Controls.Add(this.lbl28);
			this.Controls.Add(this.lbl27);
			this.Controls.Add(this.lbl26);
			this.Controls.Add(this.lbl25);
			this.Controls.Add(this.lbl24);
			this.Controls.Add(this.lbl18);
			this.Controls.Add(this.lbl17);
			this.Controls.Add(this.lblCurrent);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lbl16);
			this.Controls.Add(this.lbl15);
			this.Controls.Add(this.lbl14);
			this.Controls.Add(this.lbl33);
			this.Controls.Add(this.lbl32);
			this.Controls.Add(this.lbl31);
			this.Controls.Add(this.lbl23);
			this.Controls.Add(this.lbl22);
			this.Controls.Add(this.lbl21);
			this.Controls.Add(this.lbl13);
			this.Controls.Add(this.lbl12);
			this.Controls.Add(this.lbl11);
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.lblColor);
			this.Controls.Add(this.lblName);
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
			this.Name = "GroupingDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.tt.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.Load += new System.EventHandler(this.FormOnLoad);
			this.ResumeLayout(false);

		}
		#endregion

		#region color value selection handling  methods
		/// <summary>
		/// クリックされた色ラベルの色をlblColorに設定します。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Color_Click(object sender, System.EventArgs e)
		{
			// Only the palette labels are wired to this handler, so sender is always a Label.
			lblColor.BackColor = ((Label)sender).BackColor;
		}
		/// <summary>
		/// Opens the standard color picker, starting from the current group color, and copies the
		/// picked color into the swatch label.
		/// </summary>
		private void btnColor_Click(object sender, System.EventArgs e)
		{
			// A new ColorDialog is created on each click and disposed at the end, so no picker
			// state is kept between clicks.
			ColorDialog cd = new ColorDialog();
			cd.Color = lblColor.BackColor;
			cd.ShowDialog(this);

			this.lblColor.BackColor = cd.Color;
			cd.Dispose();
		}

		#endregion

		private void checkDimension_CheckStateChanged(object sender, System.EventArgs e)
		{
			// The size field is editable only while the array box is checked.
			this.usGobalDefText.Enabled = this.checkDimension.Checked;
		}

		/// <summary>
		/// Runs when the button inside usGobalDefText is clicked, with that control as sender, so
		/// the selector is owned by it.
		/// </summary>
		private void btnGlobalDefSelect(object sender, System.EventArgs e)
		{
			string _Value = this.usGobalDefText.Text;
			// _Value is passed by ref and changed only when the selector closes with OK, so Cancel
			// leaves the text as it was.
			if (this.ShowGlobalDefSelectorDialog((Control)sender, ref _Value))
			{
				this.usGobalDefText.Text = _Value;
			}
		}

		/// <summary>
		/// Returns true only when the selector closes with OK, and only then overwrites gbdef with
		/// the selector's SelectedDef; on any other result gbdef keeps the value passed in.
		/// </summary>
		private bool ShowGlobalDefSelectorDialog(Control parent, ref string gbdef)
		{
			DradeVia.Symbol.Controls.GlobalConstValueSelector f = new DradeVia.Symbol.Controls.GlobalConstValueSelector();
			try
			{
				// Preselects the current text so the selector opens on the value already typed.
				f.SelectedDef = gbdef;
				f.ShowDialog(parent);

				if (f.DialogResult == DialogResult.OK)
				{
					gbdef = f.SelectedDef;
					return true;
				}
			}
			finally
			{
				// Disposes the selector even if ShowDialog throws.
				f.Dispose();
			}
			return false;
		}

		/// <summary>
		/// Setting DialogResult only at the end keeps the modal dialog open on every failed check,
		/// so the user can correct the input.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Only the length is checked, so a name made only of spaces, such as " ", passes this
			// step.
			if (! (this.txtName.Text.Length > 0))
			{
				ObsaTia.Class.MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.NOT_INPUT, ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.GROUPNAME));
				return;
			}
			// 文字上限を超える文字入力をした場合、テキストボックスにまだフォーカスがある場合があるので調べる。
			if (! this.txtName.IsCorrect())
			{
				ObsaTia.Class.MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.TEXTVALUE_ERROR
					, ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.GROUPNAME));
				return;
			}
			// 寸法を行なうのにチェックが入っている場合
			if (this.checkDimension.Checked)
			{
				// 寸法の公用変数名かどうか調べる
				DataRow	dr = ObsaTia.Class.T_GlobalDefinition.GetRowFromDefinition(this.usGobalDefText.Text);

				// 辞書に登録されている公用変数名でない
				if (dr == null)
				{
					// A registered global constant name is accepted before any parsing, so a name
					// is never checked against the 1 to 4096 range.
					int no = 1;
					// Traced: "8" passes; "0" and "5000" get the range message; "99999999999"
					// overflows; "abc" reaches the generic catch. int.Parse also accepts
					// surrounding spaces and a sign, so " 12 " passes.
					try 
					{
						// 整数値に変換
						no = int.Parse(this.usGobalDefText.Text);
						// The bounds are inclusive: 1 and 4096 pass, 0 and 4097 are rejected.
						if ( no < 1 || no > 4096 )
						{
							ObsaTia.Class.MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.INPUT_NUMBER_IS_INVALID_AT_NUMBER_OF_ARRAY, "1",  4096.ToString());
							return;
						}
					}
					catch (OverflowException)
					{
						// int.Parse raises this for digit strings beyond the int range, which are
						// reported as too large rather than as non-numeric.
						ObsaTia.Class.MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.INPUT_DIMENTION_NUMBER_IS_OVER, "1", 4096.ToString());
						return;
					}
					catch (Exception)
					{
						// Any other parse failure (letters, or text that is neither a number nor a
						// registered constant name) ends here.
						ObsaTia.Class.MessageManager.InformationMessage(APSTEnv.MMK.INPUT_VALUE_CHECK, APSTEnv.MMK.INPUT_STRING_NEITHER_NUMBER_NOR_GLOBAL_DEFINE);
						return;
					}
				}
			}
			// Reached only when the name is non-empty, IsCorrect holds, and the array box is
			// unchecked or the size is a registered name or an integer from 1 to 4096. Setting
			// DialogResult closes the modal form.
			DialogResult = System.Windows.Forms.DialogResult.OK;
		}

		/// <summary>
		/// 定数寸法指定と変形の可否に基づいて各コントロールの編集可否を設定する
		/// </summary>
		public  void SetControlProperty()
		{
			#region 指定がある場合
			// 初期化で定数モード指定がされていた場合(ひきずり等の初期化時)
			if (ConstDimention == true)
			{
				// ConstDimention is tested first and overrides CanDimensional: the box is forced
				// on and locked, and only the size can be edited.
				checkDimension.Checked   = true;
				checkDimension.Enabled   = false;

				usGobalDefText.Enabled   = true;
				return;
			}
			#endregion
			// 変形不可の場合は変形の有無を変更できない
			else if (CanDimensional == false)
			{
				// CanDimensional is false here, so IsDimensional reads the disabled box and only
				// ConstDimention could make it true.
				checkDimension.Checked = IsDimensional;
				// The size text is cleared when the array flag cannot be changed.
				usGobalDefText.Text    = "" ;
				
				// Both controls are locked, so the user sees the array flag but can change neither
				// it nor the size.
				checkDimension.Enabled = false;
				usGobalDefText.Enabled = false;
				return;
			}
				// 変形可能な場合
			else
			{
				// 変形有のシンボルの場合
				if (IsDimensional)
				{
					checkDimension.Checked   = true;
					// The box stays editable, so the user can still turn the array off, which
					// disables the size field through checkDimension_CheckStateChanged.
					checkDimension.Enabled   = true;

					this.usGobalDefText.Enabled   = true;
				}
					// 変形無のシンボルの場合
				else
				{
					checkDimension.Checked = false;
					checkDimension.Enabled = true;
				
					// The size text is kept but disabled; DimensionCountString returns "0" while
					// the box is unchecked, whatever text remains.
					this.usGobalDefText.Enabled   = false;
				}
			}
		}

		#region プロパティ
		/// <summary>
		/// SymbolSheetID プロパティ (int)が編集、参照されました。
		/// </summary>
		public int SymbolSheetID
		{
			get { return m_iSymbolSheetID; }
			set { m_iSymbolSheetID = value; }
		}
		
		/// <summary>
		/// プロパティ GroupNameは編集、参照されました。
		/// </summary>
		public string GroupName
		{
			get
			{
				return this.txtName.Text;
			}
			set
			{
				this.txtName.Text = value;
			}
		}

		/// <summary>
		/// プロパティ GroupColorは編集、参照されました。
		/// </summary>
		public System.Drawing.Color GroupColor
		{
			get
			{
				// The palette labels and the color dialog both write this same BackColor, so this
				// getter returns the last color chosen by either route.
				return this.lblColor.BackColor;
			}
			set
			{
				this.lblColor.BackColor = value;
			}
		}

		/// <summary>
		/// プロパティ CanDimensionalは編集、参照されました。
		/// </summary>
		public bool CanDimensional
		{
			get
			{
				// This reads the checkbox state, so the ConstDimention setter, which disables the
				// box, also makes this return false.
				return this.checkDimension.Enabled;
			}
			set
			{
				// Setting true enables only the checkbox; the size field is enabled later, by the
				// check handler or by SetControlProperty.
				this.checkDimension.Enabled =	value ;
				// 変形可でない場合は寸法を行なう変数のテキストボックスも不可能にする
				if (value == false)
				{
					this.usGobalDefText.Enabled  = false;
				}
			}
		}

		/// <summary>
		/// プロパティ IsDimensionalは編集、参照されました。
		/// </summary>
		public bool IsDimensional
		{
			get
			{
				// A checked but disabled box does not count. ConstDimention alone makes this true.
				if ( (this.checkDimension.Enabled && this.checkDimension.Checked) || ConstDimention)  return true;
				else return false;
			}
			set
			{
				// Changing Checked raises CheckStateChanged, so this setter also enables or
				// disables the size field to match.
				this.checkDimension.Checked		= value;
			}
		}

		/// <summary>
		/// プロパティ DimensionCountStringは編集、参照されました。
		/// </summary>
		public string DimensionCountString
		{
			get
			{
				// Unchecked returns "0", and the setter below treats "0" and "" as not an array,
				// so the value round-trips.
				if (this.checkDimension.Checked)
					return this.usGobalDefText.Text;
				else
					return "0";
			}
			set
			{
				// For example, "12" checks the box and sets the text to "12", while "0" or ""
				// unchecks it and leaves the old text in the disabled field.
				if (value == "0" || value == "")
				{
					this.checkDimension.Checked = false;
					this.usGobalDefText.Enabled = false;
				}
				else
				{
					// Checking the box enables the size field through the CheckStateChanged
					// handler when the state changes.
					this.checkDimension.Checked = true;
					this.usGobalDefText.Text = value.ToString();
				}
			}
		}

		/// <summary>
		/// プロパティ ToolTipActiveは編集、参照されました。
		/// </summary>
		public bool ToolTipActive
		{
			get
			{
				// While false, no tooltip on this form is shown, including those set in
				// InitializeComponent and InitializeToolTip.
				return this.tt.Active;
			}
			set
			{
				this.tt.Active	=	value;
			}
		}

		/// <summary>
		/// プロパティ  IsEditModeは編集、参照されました。
		/// </summary>
		public bool IsEditMode
		{
			get
			{
				return this.m_EditMode;
			}
			set
			{
				this.m_EditMode	=	value;
			}
		}

		/// <summary>
		/// プロパティ IsMadeFromPROPBorGLCSymbolSheetは編集、参照されました。
		/// </summary>
		public bool IsMadeFromPROPBorGLCSymbolSheet
		{
			get
			{
				return this.m_MadeFromPROPBorGLCSymbolSheet;
			}
			set
			{
				this.m_MadeFromPROPBorGLCSymbolSheet	=	value;
				// Setting false does not re-enable the name box.
				if (value == true)
				{
					// Locks the name so the group name cannot be edited in this dialog.
					this.txtName.Enabled = false;
				}
			}
		}

		/// <summary>
		/// プロパティ ConstDimentionは編集、参照されました。
		/// </summary>
		public bool ConstDimention
		{
			get
			{
				return this.m_ConstDimention;
			}
			set
			{
				this.m_ConstDimention	=	value;
				// Setting false does not re-enable the checkbox. The state is rebuilt by
				// SetControlProperty on Load.
				if (m_ConstDimention == true)
				{
					// Because the box is now disabled, CanDimensional reads false and
					// IsDimensional is true only through this flag.
					checkDimension.Enabled	=	false;
					usGobalDefText.Enabled	=	true;
				}
			}
		}

		#endregion プロパティ

		/// <summary>
		/// フォームロードイベントハンドラ(InitializeComponent()でイベント付加してる)
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FormOnLoad(object sender, System.EventArgs e)
		{
			// Runs on Load, so properties set between construction and ShowDialog decide the final
			// enabled and checked states.
			SetControlProperty();
		}

		/// <summary>
		/// 各テキストボックスに禁則文字を登録し、(必要に応じて)最大文字数設定
		/// </summary>
		private void InitializeControls()
		{
			// Registers the shared prohibited-character set with the name box; IsCorrect in
			// btnOK_Click then checks the text against it.
			this.txtName.AddRange(ObsaTia.Data.StringOperator.ProhibitionChar);

			// テーブル初期化後なら文字制限可能
			if(ObsaTia.Class.TableManager.IsInitialized)
			{
				// Without initialized tables, the MaxLength from resources stays in force.
				this.txtName.MaxLength = ObsaTia.Class.TableManager.NPJTables.Symbol.Columns[9].MaxLength;
			}
		}
		#region 文字列管理(StringManagerを使用してる。)

		/// <summary>
		/// Dialog-specific texts use keys under this form's prefix via GetLocalString, while OK and
		/// Cancel use shared keys that other dialogs can also use.
		/// </summary>
		private void InitializeString()
		{
			this.Text					= GetLocalString("Text");
			this.lblName.Text			= GetLocalString("lblName.Text");
			this.lblCurrent.Text		= GetLocalString("lblCurrent.Text");
			this.btnColor.Text			= GetLocalString("btnColor.Text");
			this.checkDimension.Text	= GetLocalString("checkDimension.Text");

			this.btnOK.Text				= ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.btnOK_Text);
			this.btnCancel.Text			= ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.btnCancel_Text);
		}
		// ローカルリソースからTextを取得する
		private string GetLocalString(string keyword)
		{
			// For example, "lblName.Text" looks up "DradeVia.Symbol.GroupingDialog.lblName.Text".
			return ObsaTia.Class.StringManager.GetString("DradeVia.Symbol.GroupingDialog." + keyword);
		}
		#endregion
		#region ToolTip
		/// <summary>
		/// Only these two controls get StringManager tooltips; the keys follow the same prefix rule
		/// as GetLocalString, such as "txtName.ToolTip".
		/// </summary>
		private void InitializeToolTip()
		{
			this.tt.SetToolTip(this.txtName,GetLocalString("txtName.ToolTip"));
			this.tt.SetToolTip(this.checkDimension,GetLocalString("checkDimension.ToolTip"));
		}
		#endregion

	}
}
