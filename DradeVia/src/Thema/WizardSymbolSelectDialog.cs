/*
 * Builds a wizard dialog whose layout and default texts come from the form's resources, then
 * replaces label and button texts with strings from StringManager. A caller fills it through
 * SetTitle and SetControl. The Back, Next and Cancel buttons, plus the clickable lblNext1 and
 * lblNext2 labels, set the form's DialogResult to No, Yes or Cancel.
 */
namespace DradeVia.Thema
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using ObsaTia.Class;
	using APSTEnv;

	/// <summary>
	/// ウィザード用コントロール選択ダイアログ．
	/// </summary>
	public class WizardSymbolSelectDialog : System.Windows.Forms.Form
	{

		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblCaution;
		/// <summary>
		/// Holds at most one caller-supplied control, placed by SetControl.
		/// </summary>
		private System.Windows.Forms.Panel pnlBody;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblNext0;
		private System.Windows.Forms.Label lblNext3;
		private System.Windows.Forms.Label lblAction;
		/// <summary>
		/// Clicking this label yields Yes, the same result as btnNext.
		/// </summary>
		private System.Windows.Forms.Label lblNext2;
		private System.Windows.Forms.Label lblSymbol;
		/// <summary>
		/// Clicking this label yields No, the same result as btnBack.
		/// </summary>
		private System.Windows.Forms.Label lblNext1;
		private System.Windows.Forms.Label lblNode;
		/// <summary>
		/// Contains lblNext1, lblNode and lblNext0.
		/// </summary>
		private System.Windows.Forms.Panel pnlBefore;
		/// <summary>
		/// Contains lblNext3, lblAction and lblNext2.
		/// </summary>
		private System.Windows.Forms.Panel pnlNext;
		/// <summary>
		/// デザイナ用必須変数。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// コンストラクタ．
		/// </summary>
		public WizardSymbolSelectDialog()
		{
			// デザイナサポートに必要
			InitializeComponent();

			// リソースの初期化
			InitializeString();
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this check keeps Dispose from
				// dereferencing null.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base form disposes every control added to Controls, including the panels'
			// children.
			base.Dispose( disposing );
		}

		#region デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardSymbolSelectDialog));
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblCaution = new System.Windows.Forms.Label();
			this.pnlBody = new System.Windows.Forms.Panel();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.lblNext0 = new System.Windows.Forms.Label();
			this.lblNext3 = new System.Windows.Forms.Label();
			this.lblAction = new System.Windows.Forms.Label();
			this.lblNext2 = new System.Windows.Forms.Label();
			this.lblSymbol = new System.Windows.Forms.Label();
			this.lblNext1 = new System.Windows.Forms.Label();
			this.lblNode = new System.Windows.Forms.Label();
			this.pnlBefore = new System.Windows.Forms.Panel();
			this.pnlNext = new System.Windows.Forms.Panel();
			this.pnlBefore.SuspendLayout();
			this.pnlNext.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.AccessibleDescription = ((string)(resources.GetObject("lblTitle.AccessibleDescription")));
			this.lblTitle.AccessibleName = ((string)(resources.GetObject("lblTitle.AccessibleName")));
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
			// lblCaution
			// 
			this.lblCaution.AccessibleDescription = ((string)(resources.GetObject("lblCaution.AccessibleDescription")));
			this.lblCaution.AccessibleName = ((string)(resources.GetObject("lblCaution.AccessibleName")));
			this.lblCaution.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblCaution.Anchor")));
			this.lblCaution.AutoSize = ((bool)(resources.GetObject("lblCaution.AutoSize")));
			this.lblCaution.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblCaution.Dock")));
			this.lblCaution.Enabled = ((bool)(resources.GetObject("lblCaution.Enabled")));
			this.lblCaution.Font = ((System.Drawing.Font)(resources.GetObject("lblCaution.Font")));
			this.lblCaution.Image = ((System.Drawing.Image)(resources.GetObject("lblCaution.Image")));
			this.lblCaution.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCaution.ImageAlign")));
			this.lblCaution.ImageIndex = ((int)(resources.GetObject("lblCaution.ImageIndex")));
			this.lblCaution.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblCaution.ImeMode")));
			this.lblCaution.Location = ((System.Drawing.Point)(resources.GetObject("lblCaution.Location")));
			this.lblCaution.Name = "lblCaution";
			this.lblCaution.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblCaution.RightToLeft")));
			this.lblCaution.Size = ((System.Drawing.Size)(resources.GetObject("lblCaution.Size")));
			this.lblCaution.TabIndex = ((int)(resources.GetObject("lblCaution.TabIndex")));
			this.lblCaution.Text = resources.GetString("lblCaution.Text");
			this.lblCaution.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblCaution.TextAlign")));
			this.lblCaution.Visible = ((bool)(resources.GetObject("lblCaution.Visible")));
			// 
			// pnlBody
			// 
			this.pnlBody.AccessibleDescription = ((string)(resources.GetObject("pnlBody.AccessibleDescription")));
			this.pnlBody.AccessibleName = ((string)(resources.GetObject("pnlBody.AccessibleName")));
			this.pnlBody.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlBody.Anchor")));
			this.pnlBody.AutoScroll = ((bool)(resources.GetObject("pnlBody.AutoScroll")));
			this.pnlBody.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlBody.AutoScrollMargin")));
			this.pnlBody.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlBody.AutoScrollMinSize")));
			this.pnlBody.BackColor = System.Drawing.SystemColors.Window;
			this.pnlBody.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBody.BackgroundImage")));
			this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBody.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlBody.Dock")));
			this.pnlBody.Enabled = ((bool)(resources.GetObject("pnlBody.Enabled")));
			this.pnlBody.Font = ((System.Drawing.Font)(resources.GetObject("pnlBody.Font")));
			this.pnlBody.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlBody.ImeMode")));
			this.pnlBody.Location = ((System.Drawing.Point)(resources.GetObject("pnlBody.Location")));
			this.pnlBody.Name = "pnlBody";
			this.pnlBody.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlBody.RightToLeft")));
			this.pnlBody.Size = ((System.Drawing.Size)(resources.GetObject("pnlBody.Size")));
			this.pnlBody.TabIndex = ((int)(resources.GetObject("pnlBody.TabIndex")));
			this.pnlBody.Text = resources.GetString("pnlBody.Text");
			this.pnlBody.Visible = ((bool)(resources.GetObject("pnlBody.Visible")));
			// 
			// btnBack
			// 
			this.btnBack.AccessibleDescription = ((string)(resources.GetObject("btnBack.AccessibleDescription")));
			this.btnBack.AccessibleName = ((string)(resources.GetObject("btnBack.AccessibleName")));
			this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnBack.Anchor")));
			this.btnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnBack.BackgroundImage")));
			this.btnBack.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnBack.Dock")));
			this.btnBack.Enabled = ((bool)(resources.GetObject("btnBack.Enabled")));
			this.btnBack.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnBack.FlatStyle")));
			this.btnBack.Font = ((System.Drawing.Font)(resources.GetObject("btnBack.Font")));
			this.btnBack.Image = ((System.Drawing.Image)(resources.GetObject("btnBack.Image")));
			this.btnBack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBack.ImageAlign")));
			this.btnBack.ImageIndex = ((int)(resources.GetObject("btnBack.ImageIndex")));
			this.btnBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnBack.ImeMode")));
			this.btnBack.Location = ((System.Drawing.Point)(resources.GetObject("btnBack.Location")));
			this.btnBack.Name = "btnBack";
			this.btnBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnBack.RightToLeft")));
			this.btnBack.Size = ((System.Drawing.Size)(resources.GetObject("btnBack.Size")));
			this.btnBack.TabIndex = ((int)(resources.GetObject("btnBack.TabIndex")));
			this.btnBack.Text = resources.GetString("btnBack.Text");
			this.btnBack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnBack.TextAlign")));
			this.btnBack.Visible = ((bool)(resources.GetObject("btnBack.Visible")));
			// 
			// btnNext
			// 
			this.btnNext.AccessibleDescription = ((string)(resources.GetObject("btnNext.AccessibleDescription")));
			this.btnNext.AccessibleName = ((string)(resources.GetObject("btnNext.AccessibleName")));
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
			this.btnCancel.AccessibleDescription = ((string)(resources.GetObject("btnCancel.AccessibleDescription")));
			this.btnCancel.AccessibleName = ((string)(resources.GetObject("btnCancel.AccessibleName")));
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
			// lblNext0
			// 
			this.lblNext0.AccessibleDescription = ((string)(resources.GetObject("lblNext0.AccessibleDescription")));
			this.lblNext0.AccessibleName = ((string)(resources.GetObject("lblNext0.AccessibleName")));
			this.lblNext0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext0.Anchor")));
			this.lblNext0.AutoSize = ((bool)(resources.GetObject("lblNext0.AutoSize")));
			this.lblNext0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext0.Dock")));
			this.lblNext0.Enabled = ((bool)(resources.GetObject("lblNext0.Enabled")));
			this.lblNext0.Font = ((System.Drawing.Font)(resources.GetObject("lblNext0.Font")));
			this.lblNext0.Image = ((System.Drawing.Image)(resources.GetObject("lblNext0.Image")));
			this.lblNext0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext0.ImageAlign")));
			this.lblNext0.ImageIndex = ((int)(resources.GetObject("lblNext0.ImageIndex")));
			this.lblNext0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext0.ImeMode")));
			this.lblNext0.Location = ((System.Drawing.Point)(resources.GetObject("lblNext0.Location")));
			this.lblNext0.Name = "lblNext0";
			this.lblNext0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext0.RightToLeft")));
			this.lblNext0.Size = ((System.Drawing.Size)(resources.GetObject("lblNext0.Size")));
			this.lblNext0.TabIndex = ((int)(resources.GetObject("lblNext0.TabIndex")));
			this.lblNext0.Text = resources.GetString("lblNext0.Text");
			this.lblNext0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext0.TextAlign")));
			this.lblNext0.Visible = ((bool)(resources.GetObject("lblNext0.Visible")));
			// 
			// lblNext3
			// 
			this.lblNext3.AccessibleDescription = ((string)(resources.GetObject("lblNext3.AccessibleDescription")));
			this.lblNext3.AccessibleName = ((string)(resources.GetObject("lblNext3.AccessibleName")));
			this.lblNext3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext3.Anchor")));
			this.lblNext3.AutoSize = ((bool)(resources.GetObject("lblNext3.AutoSize")));
			this.lblNext3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext3.Dock")));
			this.lblNext3.Enabled = ((bool)(resources.GetObject("lblNext3.Enabled")));
			this.lblNext3.Font = ((System.Drawing.Font)(resources.GetObject("lblNext3.Font")));
			this.lblNext3.Image = ((System.Drawing.Image)(resources.GetObject("lblNext3.Image")));
			this.lblNext3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext3.ImageAlign")));
			this.lblNext3.ImageIndex = ((int)(resources.GetObject("lblNext3.ImageIndex")));
			this.lblNext3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext3.ImeMode")));
			this.lblNext3.Location = ((System.Drawing.Point)(resources.GetObject("lblNext3.Location")));
			this.lblNext3.Name = "lblNext3";
			this.lblNext3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext3.RightToLeft")));
			this.lblNext3.Size = ((System.Drawing.Size)(resources.GetObject("lblNext3.Size")));
			this.lblNext3.TabIndex = ((int)(resources.GetObject("lblNext3.TabIndex")));
			this.lblNext3.Text = resources.GetString("lblNext3.Text");
			this.lblNext3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext3.TextAlign")));
			this.lblNext3.Visible = ((bool)(resources.GetObject("lblNext3.Visible")));
			// 
			// lblAction
			// 
			this.lblAction.AccessibleDescription = ((string)(resources.GetObject("lblAction.AccessibleDescription")));
			this.lblAction.AccessibleName = ((string)(resources.GetObject("lblAction.AccessibleName")));
			this.lblAction.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblAction.Anchor")));
			this.lblAction.AutoSize = ((bool)(resources.GetObject("lblAction.AutoSize")));
			this.lblAction.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblAction.Dock")));
			this.lblAction.Enabled = ((bool)(resources.GetObject("lblAction.Enabled")));
			this.lblAction.Font = ((System.Drawing.Font)(resources.GetObject("lblAction.Font")));
			this.lblAction.Image = ((System.Drawing.Image)(resources.GetObject("lblAction.Image")));
			this.lblAction.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAction.ImageAlign")));
			this.lblAction.ImageIndex = ((int)(resources.GetObject("lblAction.ImageIndex")));
			this.lblAction.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblAction.ImeMode")));
			this.lblAction.Location = ((System.Drawing.Point)(resources.GetObject("lblAction.Location")));
			this.lblAction.Name = "lblAction";
			this.lblAction.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblAction.RightToLeft")));
			this.lblAction.Size = ((System.Drawing.Size)(resources.GetObject("lblAction.Size")));
			this.lblAction.TabIndex = ((int)(resources.GetObject("lblAction.TabIndex")));
			this.lblAction.Text = resources.GetString("lblAction.Text");
			this.lblAction.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblAction.TextAlign")));
			this.lblAction.Visible = ((bool)(resources.GetObject("lblAction.Visible")));
			// 
			// lblNext2
			// 
			this.lblNext2.AccessibleDescription = ((string)(resources.GetObject("lblNext2.AccessibleDescription")));
			this.lblNext2.AccessibleName = ((string)(resources.GetObject("lblNext2.AccessibleName")));
			this.lblNext2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext2.Anchor")));
			this.lblNext2.AutoSize = ((bool)(resources.GetObject("lblNext2.AutoSize")));
			this.lblNext2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext2.Dock")));
			this.lblNext2.Enabled = ((bool)(resources.GetObject("lblNext2.Enabled")));
			this.lblNext2.Font = ((System.Drawing.Font)(resources.GetObject("lblNext2.Font")));
			this.lblNext2.Image = ((System.Drawing.Image)(resources.GetObject("lblNext2.Image")));
			this.lblNext2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext2.ImageAlign")));
			this.lblNext2.ImageIndex = ((int)(resources.GetObject("lblNext2.ImageIndex")));
			this.lblNext2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext2.ImeMode")));
			this.lblNext2.Location = ((System.Drawing.Point)(resources.GetObject("lblNext2.Location")));
			this.lblNext2.Name = "lblNext2";
			this.lblNext2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext2.RightToLeft")));
			this.lblNext2.Size = ((System.Drawing.Size)(resources.GetObject("lblNext2.Size")));
			this.lblNext2.TabIndex = ((int)(resources.GetObject("lblNext2.TabIndex")));
			this.lblNext2.Text = resources.GetString("lblNext2.Text");
			this.lblNext2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext2.TextAlign")));
			this.lblNext2.Visible = ((bool)(resources.GetObject("lblNext2.Visible")));
			this.lblNext2.Click += new System.EventHandler(this.lblNext2_Click);
			// 
			// lblSymbol
			// 
			this.lblSymbol.AccessibleDescription = ((string)(resources.GetObject("lblSymbol.AccessibleDescription")));
			this.lblSymbol.AccessibleName = ((string)(resources.GetObject("lblSymbol.AccessibleName")));
			this.lblSymbol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSymbol.Anchor")));
			this.lblSymbol.AutoSize = ((bool)(resources.GetObject("lblSymbol.AutoSize")));
			this.lblSymbol.BackColor = System.Drawing.SystemColors.Window;
			this.lblSymbol.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSymbol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSymbol.Dock")));
			this.lblSymbol.Enabled = ((bool)(resources.GetObject("lblSymbol.Enabled")));
			this.lblSymbol.Font = ((System.Drawing.Font)(resources.GetObject("lblSymbol.Font")));
			this.lblSymbol.Image = ((System.Drawing.Image)(resources.GetObject("lblSymbol.Image")));
			this.lblSymbol.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSymbol.ImageAlign")));
			this.lblSymbol.ImageIndex = ((int)(resources.GetObject("lblSymbol.ImageIndex")));
			this.lblSymbol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSymbol.ImeMode")));
			this.lblSymbol.Location = ((System.Drawing.Point)(resources.GetObject("lblSymbol.Location")));
			this.lblSymbol.Name = "lblSymbol";
			this.lblSymbol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSymbol.RightToLeft")));
			this.lblSymbol.Size = ((System.Drawing.Size)(resources.GetObject("lblSymbol.Size")));
			this.lblSymbol.TabIndex = ((int)(resources.GetObject("lblSymbol.TabIndex")));
			this.lblSymbol.Text = resources.GetString("lblSymbol.Text");
			this.lblSymbol.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSymbol.TextAlign")));
			this.lblSymbol.Visible = ((bool)(resources.GetObject("lblSymbol.Visible")));
			// 
			// lblNext1
			// 
			this.lblNext1.AccessibleDescription = ((string)(resources.GetObject("lblNext1.AccessibleDescription")));
			this.lblNext1.AccessibleName = ((string)(resources.GetObject("lblNext1.AccessibleName")));
			this.lblNext1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNext1.Anchor")));
			this.lblNext1.AutoSize = ((bool)(resources.GetObject("lblNext1.AutoSize")));
			this.lblNext1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblNext1.Dock")));
			this.lblNext1.Enabled = ((bool)(resources.GetObject("lblNext1.Enabled")));
			this.lblNext1.Font = ((System.Drawing.Font)(resources.GetObject("lblNext1.Font")));
			this.lblNext1.Image = ((System.Drawing.Image)(resources.GetObject("lblNext1.Image")));
			this.lblNext1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext1.ImageAlign")));
			this.lblNext1.ImageIndex = ((int)(resources.GetObject("lblNext1.ImageIndex")));
			this.lblNext1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblNext1.ImeMode")));
			this.lblNext1.Location = ((System.Drawing.Point)(resources.GetObject("lblNext1.Location")));
			this.lblNext1.Name = "lblNext1";
			this.lblNext1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblNext1.RightToLeft")));
			this.lblNext1.Size = ((System.Drawing.Size)(resources.GetObject("lblNext1.Size")));
			this.lblNext1.TabIndex = ((int)(resources.GetObject("lblNext1.TabIndex")));
			this.lblNext1.Text = resources.GetString("lblNext1.Text");
			this.lblNext1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblNext1.TextAlign")));
			this.lblNext1.Visible = ((bool)(resources.GetObject("lblNext1.Visible")));
			this.lblNext1.Click += new System.EventHandler(this.lblNext1_Click);
			// 
			// lblNode
			// 
			this.lblNode.AccessibleDescription = ((string)(resources.GetObject("lblNode.AccessibleDescription")));
			this.lblNode.AccessibleName = ((string)(resources.GetObject("lblNode.AccessibleName")));
			this.lblNode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblNode.Anchor")));
			this.lblNode.AutoSize = ((bool)(resources.GetObject("lblNode.AutoSize")));
			this.lblNode.BackColor = System.Drawing.SystemColors.Control;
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
			// pnlBefore
			// 
			this.pnlBefore.AccessibleDescription = ((string)(resources.GetObject("pnlBefore.AccessibleDescription")));
			this.pnlBefore.AccessibleName = ((string)(resources.GetObject("pnlBefore.AccessibleName")));
			this.pnlBefore.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlBefore.Anchor")));
			this.pnlBefore.AutoScroll = ((bool)(resources.GetObject("pnlBefore.AutoScroll")));
			this.pnlBefore.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlBefore.AutoScrollMargin")));
			this.pnlBefore.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlBefore.AutoScrollMinSize")));
			this.pnlBefore.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlBefore.BackgroundImage")));
			this.pnlBefore.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlBefore.Controls.Add(this.lblNext1);
			this.pnlBefore.Controls.Add(this.lblNode);
			this.pnlBefore.Controls.Add(this.lblNext0);
			this.pnlBefore.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlBefore.Dock")));
			this.pnlBefore.Enabled = ((bool)(resources.GetObject("pnlBefore.Enabled")));
			this.pnlBefore.Font = ((System.Drawing.Font)(resources.GetObject("pnlBefore.Font")));
			this.pnlBefore.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlBefore.ImeMode")));
			this.pnlBefore.Location = ((System.Drawing.Point)(resources.GetObject("pnlBefore.Location")));
			this.pnlBefore.Name = "pnlBefore";
			this.pnlBefore.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlBefore.RightToLeft")));
			this.pnlBefore.Size = ((System.Drawing.Size)(resources.GetObject("pnlBefore.Size")));
			this.pnlBefore.TabIndex = ((int)(resources.GetObject("pnlBefore.TabIndex")));
			this.pnlBefore.Text = resources.GetString("pnlBefore.Text");
			this.pnlBefore.Visible = ((bool)(resources.GetObject("pnlBefore.Visible")));
			// 
			// pnlNext
			// 
			this.pnlNext.AccessibleDescription = ((string)(resources.GetObject("pnlNext.AccessibleDescription")));
			this.pnlNext.AccessibleName = ((string)(resources.GetObject("pnlNext.AccessibleName")));
			this.pnlNext.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pnlNext.Anchor")));
			this.pnlNext.AutoScroll = ((bool)(resources.GetObject("pnlNext.AutoScroll")));
			this.pnlNext.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("pnlNext.AutoScrollMargin")));
			this.pnlNext.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("pnlNext.AutoScrollMinSize")));
			this.pnlNext.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlNext.BackgroundImage")));
			this.pnlNext.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pnlNext.Controls.Add(this.lblNext3);
			this.pnlNext.Controls.Add(this.lblAction);
			this.pnlNext.Controls.Add(this.lblNext2);
			this.pnlNext.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pnlNext.Dock")));
			this.pnlNext.Enabled = ((bool)(resources.GetObject("pnlNext.Enabled")));
			this.pnlNext.Font = ((System.Drawing.Font)(resources.GetObject("pnlNext.Font")));
			this.pnlNext.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pnlNext.ImeMode")));
			this.pnlNext.Location = ((System.Drawing.Point)(resources.GetObject("pnlNext.Location")));
			this.pnlNext.Name = "pnlNext";
			this.pnlNext.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pnlNext.RightToLeft")));
			this.pnlNext.Size = ((System.Drawing.Size)(resources.GetObject("pnlNext.Size")));
			this.pnlNext.TabIndex = ((int)(resources.GetObject("pnlNext.TabIndex")));
			this.pnlNext.Text = resources.GetString("pnlNext.Text");
			this.pnlNext.Visible = ((bool)(resources.GetObject("pnlNext.Visible")));
			// 
			// WizardSymbolSelectDialog
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.pnlNext);
			this.Controls.Add(this.pnlBefore);
			this.Controls.Add(this.lblSymbol);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.pnlBody);
			this.Controls.Add(this.lblCaution);
			this.Controls.Add(this.lblTitle);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "WizardSymbolSelectDialog";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.pnlBefore.ResumeLayout(false);
			this.pnlNext.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Backボタンがクリックされた場合の処理．
		/// </summary>
		private void lblNext1_Click(object sender, System.EventArgs e)
		{
			// ダイアログの結果をNoとする
			DialogResult = DialogResult.No;
		}

		/// <summary>
		/// Nextボタンがクリックされた場合の処理．
		/// </summary>
		private void lblNext2_Click(object sender, System.EventArgs e)
		{
			// ダイアログの結果をYesとする
			DialogResult = DialogResult.Yes;
		}

		/// <summary>
		/// ダイアログのタイトルを設定する．
		/// </summary>
		public void SetTitle(string title)
		{
			// Overwrites the resource-loaded title text, so it must be called after construction.
			lblTitle.Text = title;
		}

		/// <summary>
		/// ダイアログ内に表示するコントロールを設定する．
		/// </summary>
		public void SetControl(Control ctrl)
		{
			// コントロールを初期化
			pnlBody.Controls.Clear();

			// コントロールを設定
			ctrl.Dock = DockStyle.Top;
			// Clear detaches the previous control without disposing it, so its owner must dispose
			// it. Docking to Top stretches the new control to the panel's width while keeping its
			// own height.
			pnlBody.Controls.Add(ctrl);
		}

		/// <summary>
		/// リソース文字列を初期設定する．
		/// </summary>
		private void InitializeString()
		{
			// 上部の説明
			this.lblNode.Text = StringManager.GetString(SMK.AdvanceMenu_NODE);
			// These assignments overwrite texts that InitializeComponent loaded, so the
			// constructor must call InitializeComponent first.
			this.lblSymbol.Text = StringManager.GetString(SMK.AdvanceMenu_SYMBOL);
			this.lblAction.Text = StringManager.GetString(SMK.AdvanceMenu_ACTION); 
			// The key gets the full type name as prefix, e.g. "lblCaution.Text" becomes
			// "DradeVia.Thema.WizardSymbolSelectDialog.lblCaution.Text".
			this.lblCaution.Text = GetLocalString("lblCaution.Text");

			// ボタンの名前を再セットする
			this.btnBack.Text = StringManager.GetString(SMK.btnBack_Text);
			// Only the captions change here. The designer-set DialogResult values on the buttons
			// stay in place.
			this.btnNext.Text = StringManager.GetString(SMK.btnNext_Text);
			this.btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
		}

		/// <summary>
		/// ローカライズされた文字列を取り出す．
		/// </summary>
		private string GetLocalString(string keyword)
		{
			// リソースを取り出す
			string retStr = StringManager.GetString("DradeVia.Thema.WizardSymbolSelectDialog." + keyword);

			// 取り出した文字列を返却する
			return retStr;
		}

	}
}
