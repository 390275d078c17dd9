/*
 * A modal form that collects one save-history entry: a management number, a comment, a company, a
 * charge, a read-only build value and a history checkbox. The caller fills the fields through the
 * public properties, calls ShowDialog, and reads the same properties back. The constructor runs
 * InitializeComponent first, which loads layout and default texts from the form's resource file.
 * It then runs InitializeString, which overwrites the title, label, checkbox and button texts with
 * StringManager lookups keyed by SMK values. Reversing those two calls would put the resource
 * texts back over the table strings.
 */
using System.Drawing;
using System.Windows.Forms;
using APSTEnv;
using ObsaTia.Class;
using DradeVia;
using APSTLw;

namespace CALLEVO.Save
{
    /// <summary>
    /// Dialog for one save-history entry. Register and Cancel close it through their DialogResult,
    /// giving OK or Cancel from ShowDialog. The constructor replaces the resource-file label texts
    /// with strings from the table.
    /// </summary>
    public class HistoryInputDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Each label sits beside the text box declared after it, and each text box backs one
        /// public string property further down.
        /// </summary>
        private System.Windows.Forms.Label lblManageNumber;
        private System.Windows.Forms.TextBox txtManageNumber;
        private System.Windows.Forms.Label lblComment;
        private System.Windows.Forms.TextBox txtComment;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.TextBox txtCompany;
        private System.Windows.Forms.Label lblCharge;
        private System.Windows.Forms.TextBox txtCharge;
        private System.Windows.Forms.Label lblBuild;
        private System.Windows.Forms.TextBox txtBuild;
        /// <summary>
        /// Backs IsSave; its Text comes from the string table rather than the resource file.
        /// </summary>
        private System.Windows.Forms.CheckBox chkHistory;
        /// <summary>
        /// Neither button has a Click handler in this class, so the DialogResult set on each button
        /// in InitializeComponent is the only thing that ends ShowDialog.
        /// </summary>
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public HistoryInputDialog()
        {
            //
            // InitializeComponent はデザイナに必須です。
            //
            InitializeComponent();

            //文字列初期化
            InitializeString();
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // disposing is true only on an explicit Dispose call, not from the finalizer. Managed
            // members such as the container may be touched only in that case.
            if( disposing )
            {
                // InitializeComponent never creates this container, so the null check keeps
                // Dispose from throwing.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The Form base class releases the child controls added in InitializeComponent and the
            // window handle, so those controls need no separate disposal here.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HistoryInputDialog));
            this.lblManageNumber = new System.Windows.Forms.Label();
            this.txtManageNumber = new System.Windows.Forms.TextBox();
            this.lblComment = new System.Windows.Forms.Label();
            this.txtComment = new System.Windows.Forms.TextBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.txtCompany = new System.Windows.Forms.TextBox();
            this.lblCharge = new System.Windows.Forms.Label();
            this.txtCharge = new System.Windows.Forms.TextBox();
            this.lblBuild = new System.Windows.Forms.Label();
            this.txtBuild = new System.Windows.Forms.TextBox();
            this.chkHistory = new System.Windows.Forms.CheckBox();
            this.btnRegister = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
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
            // txtManageNumber
            // 
            this.txtManageNumber.AccessibleDescription = resources.GetString("txtManageNumber.AccessibleDescription");
            this.txtManageNumber.AccessibleName = resources.GetString("txtManageNumber.AccessibleName");
            this.txtManageNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtManageNumber.Anchor")));
            this.txtManageNumber.AutoSize = ((bool)(resources.GetObject("txtManageNumber.AutoSize")));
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
            // txtComment
            // 
            this.txtComment.AccessibleDescription = resources.GetString("txtComment.AccessibleDescription");
            this.txtComment.AccessibleName = resources.GetString("txtComment.AccessibleName");
            this.txtComment.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtComment.Anchor")));
            this.txtComment.AutoSize = ((bool)(resources.GetObject("txtComment.AutoSize")));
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
            // txtCompany
            // 
            this.txtCompany.AccessibleDescription = resources.GetString("txtCompany.AccessibleDescription");
            this.txtCompany.AccessibleName = resources.GetString("txtCompany.AccessibleName");
            this.txtCompany.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCompany.Anchor")));
            this.txtCompany.AutoSize = ((bool)(resources.GetObject("txtCompany.AutoSize")));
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
            // txtCharge
            // 
            this.txtCharge.AccessibleDescription = resources.GetString("txtCharge.AccessibleDescription");
            this.txtCharge.AccessibleName = resources.GetString("txtCharge.AccessibleName");
            this.txtCharge.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtCharge.Anchor")));
            this.txtCharge.AutoSize = ((bool)(resources.GetObject("txtCharge.AutoSize")));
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
            // txtBuild
            // 
            this.txtBuild.AccessibleDescription = resources.GetString("txtBuild.AccessibleDescription");
            this.txtBuild.AccessibleName = resources.GetString("txtBuild.AccessibleName");
            this.txtBuild.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtBuild.Anchor")));
            this.txtBuild.AutoSize = ((bool)(resources.GetObject("txtBuild.AutoSize")));
            this.txtBuild.BackColor = System.Drawing.SystemColors.Control;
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
            // chkHistory
            // 
            this.chkHistory.AccessibleDescription = resources.GetString("chkHistory.AccessibleDescription");
            this.chkHistory.AccessibleName = resources.GetString("chkHistory.AccessibleName");
            this.chkHistory.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkHistory.Anchor")));
            this.chkHistory.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkHistory.Appearance")));
            this.chkHistory.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkHistory.BackgroundImage")));
            this.chkHistory.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkHistory.CheckAlign")));
            this.chkHistory.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkHistory.Dock")));
            this.chkHistory.Enabled = ((bool)(resources.GetObject("chkHistory.Enabled")));
            this.chkHistory.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkHistory.FlatStyle")));
            this.chkHistory.Font = ((System.Drawing.Font)(resources.GetObject("chkHistory.Font")));
            this.chkHistory.Image = ((System.Drawing.Image)(resources.GetObject("chkHistory.Image")));
            this.chkHistory.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkHistory.ImageAlign")));
            this.chkHistory.ImageIndex = ((int)(resources.GetObject("chkHistory.ImageIndex")));
            this.chkHistory.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkHistory.ImeMode")));
            this.chkHistory.Location = ((System.Drawing.Point)(resources.GetObject("chkHistory.Location")));
            this.chkHistory.Name = "chkHistory";
            this.chkHistory.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkHistory.RightToLeft")));
            this.chkHistory.Size = ((System.Drawing.Size)(resources.GetObject("chkHistory.Size")));
            this.chkHistory.TabIndex = ((int)(resources.GetObject("chkHistory.TabIndex")));
            this.chkHistory.Text = resources.GetString("chkHistory.Text");
            this.chkHistory.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkHistory.TextAlign")));
            this.chkHistory.Visible = ((bool)(resources.GetObject("chkHistory.Visible")));
            // 
            // btnRegister
            // 
            this.btnRegister.AccessibleDescription = resources.GetString("btnRegister.AccessibleDescription");
            this.btnRegister.AccessibleName = resources.GetString("btnRegister.AccessibleName");
            this.btnRegister.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRegister.Anchor")));
            this.btnRegister.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRegister.BackgroundImage")));
            this.btnRegister.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRegister.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRegister.Dock")));
            this.btnRegister.Enabled = ((bool)(resources.GetObject("btnRegister.Enabled")));
            this.btnRegister.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRegister.FlatStyle")));
            this.btnRegister.Font = ((System.Drawing.Font)(resources.GetObject("btnRegister.Font")));
            this.btnRegister.Image = ((System.Drawing.Image)(resources.GetObject("btnRegister.Image")));
            this.btnRegister.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRegister.ImageAlign")));
            this.btnRegister.ImageIndex = ((int)(resources.GetObject("btnRegister.ImageIndex")));
            this.btnRegister.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRegister.ImeMode")));
            this.btnRegister.Location = ((System.Drawing.Point)(resources.GetObject("btnRegister.Location")));
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRegister.RightToLeft")));
            this.btnRegister.Size = ((System.Drawing.Size)(resources.GetObject("btnRegister.Size")));
            this.btnRegister.TabIndex = ((int)(resources.GetObject("btnRegister.TabIndex")));
            this.btnRegister.Text = resources.GetString("btnRegister.Text");
            this.btnRegister.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRegister.TextAlign")));
            this.btnRegister.Visible = ((bool)(resources.GetObject("btnRegister.Visible")));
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
            // HistoryInputDialog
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
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.chkHistory);
            this.Controls.Add(this.txtBuild);
            this.Controls.Add(this.txtCharge);
            this.Controls.Add(this.txtCompany);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.txtManageNumber);
            this.Controls.Add(this.lblBuild);
            this.Controls.Add(this.lblCharge);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.lblManageNumber);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "HistoryInputDialog";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ResumeLayout(false);
        }
		#endregion

		/// <summary>
		/// These properties read and write the text boxes directly, so values come back exactly as
		/// typed, untrimmed and possibly empty.
		/// </summary>
		public string ManageNumber
		{
			// These values stay readable after ShowDialog returns, because a modal form is hidden
			// rather than disposed. A caller must therefore check the DialogResult to tell
			// Register from Cancel before using them.
			get { return this.txtManageNumber.Text; }
			set { this.txtManageNumber.Text = value; }
		}
		public string Comment
		{
			get { return this.txtComment.Text; }
			set { this.txtComment.Text = value; }
		}
		public string Company
		{
			get { return this.txtCompany.Text; }
			set { this.txtCompany.Text = value; }
		}
		public string Charge
		{
			get { return this.txtCharge.Text; }
			set { this.txtCharge.Text = value; }
		}
		/// <summary>
		/// txtBuild is read-only, so this setter is the only way the build number gets into the
		/// dialog.
		/// </summary>
		public string Build
		{
			get { return this.txtBuild.Text; }
			set { this.txtBuild.Text = value; }
		}
		/// <summary>
		/// True when the history checkbox is ticked. It starts unchecked because the designer code
		/// never sets Checked.
		/// </summary>
		public bool IsSave
		{
			// Setting this before ShowDialog pre-ticks the box. Reading it afterwards gives the
			// user's final choice, whichever button closed the dialog.
			get { return this.chkHistory.Checked; }
			set { this.chkHistory.Checked = value; }
		}

		/// <summary>
		/// 文字列初期化
		/// </summary>
		private void InitializeString()
		{
            //画面タイトル
            this.Text = StringManager.GetString(SMK.APST_Save_HistoryInputDialog_Text);
            //管理番号
            lblManageNumber.Text = StringManager.GetString(SMK.APST_Save_HistoryInputDialog_lblManageNumber_Text);
            //コメント
            lblComment.Text = StringManager.GetString(SMK.APST_Save_HistoryInputDialog_lblComment_Text);
            //メーカー
            lblCompany.Text = StringManager.GetString(SMK.APST_Save_HistoryInputDialog_lblCompany_Text);
            //担当者
            lblCharge.Text = StringManager.GetString(SMK.APST_Save_HistoryInputDialog_lblCharge_Text);
            //ビルド番号
            lblBuild.Text = StringManager.GetString(SMK.APST_Save_HistoryInputDialog_lblBuild_Text);
            //履歴書き込みチェックボックス
            chkHistory.Text = StringManager.GetString(SMK.APST_Save_HistoryInputDialog_chkHistory_Text);

            //登録ボタン
            btnRegister.Text	= StringManager.GetString(SMK.btnRegister_Text);
            //キャンセルボタン
            btnCancel.Text		= StringManager.GetString(SMK.btnCancel_Text);
		}

		/// <summary>
		/// Prefixes the keyword with the dialog's key path, e.g. "lblComment" becomes
		/// "APST.Save.HistoryInputDialog.lblComment".
		/// </summary>
		private string GetLocalString(string keyword)
		{
			// The prefix and the keyword are joined with no separator between them, so the keyword
			// must not start with a dot.
			return StringManager.GetString("APST.Save.HistoryInputDialog."+keyword);
		}
    }
}
