/*
 * A modal Windows Forms dialog that lets the user create a driver tag, or edit or view one, and
 * hands the result back to its caller. A constructor sets up either a fresh TagEntry or one
 * fetched from DriverStorage, then InitializeEx loads the message resources, the tag limit and the
 * scope list. TagEdit_Load fills the data-type combo, the name and the three dimension boxes.
 * While the dialog is open, the dimension and data-type handlers keep the boxes cascading: dim1
 * needs dim0 and dim2 needs dim1, and BOOL allows one dimension only. btOK_Click validates
 * everything, decides whether the edit is a rename or a full change, writes into m_TagEntry and
 * closes with OK, after which the caller reads TagEntry and Changed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// Dialog that creates a tag, or edits or views one, held in DriverStorage. m_TagIndex of -1
	/// marks a new tag; otherwise the tag is looked up by name. On OK the result is written into
	/// TagEntry and DialogResult becomes OK.
	/// </summary>
	public class TagEdit : System.Windows.Forms.Form
	{
        #region Embedded Controls
        private System.Windows.Forms.TextBox tbTagName;
        private System.Windows.Forms.Label lbTagName;
        private System.Windows.Forms.Label lbDataType;
        private System.Windows.Forms.ComboBox cbDataType;
        private System.Windows.Forms.GroupBox gbArray;
        private System.Windows.Forms.NumericUpDown udDim2;
        private System.Windows.Forms.NumericUpDown udDim1;
        /// <summary>
        /// Unlike the other two dimension boxes, this is a MyNumUpDown, and InitializeEx hands it
        /// cbDataType through SetDTCombo.
        /// </summary>
        private MyNumUpDown udDim0;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Label lblScope;
        private System.Windows.Forms.ComboBox cmbScope;
        /// <summary>
        /// Created in InitializeEx. Every message box text and title in btOK_Click is looked up
        /// through it.
        /// </summary>
        private System.Resources.ResourceManager m_RM;
        /// <summary>
        /// Set from XMLFile in InitializeEx. btOK_Click compares the summed leaf count of enabled
        /// tags against it and only warns when the total is over.
        /// </summary>
        private uint m_MaxTagCount = 0;
        #endregion

		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.Container components = null;

        #region Member Variables
        /// <summary>
        /// The tag being built or edited. Its fields are written only at the end of btOK_Click,
        /// after every check has passed and every confirmation is answered, so Cancel or any early
        /// return leaves it untouched by this dialog.
        /// </summary>
        TagEntry m_TagEntry;
        /// <summary>
        /// Supplies the tags, scope names, data-type list, index lookups and leaf counts.
        /// </summary>
        DriverStorage m_DriverStorage;
        /// <summary>
        /// Stays -1 for a new tag. Every "existing tag" branch in btOK_Click tests this value.
        /// </summary>
        int m_TagIndex = -1;
        /// <summary>
        /// Besides the constructor, the dimension handlers read this so that they never re-enable a
        /// box in view-only mode.
        /// </summary>
        bool m_bViewOnly = false;
        /// <summary>
        /// Scope preselected in cmbScope by InitializeEx. It must be a valid index into the scope
        /// name list.
        /// </summary>
        ushort m_ScopeIndex = 0;
        System.Windows.Forms.CheckBox chkEnable;

        /// <summary>
        /// Starts with the caller's value. btOK_Click may raise it to CHANGED or RENAMED, and the
        /// caller reads it through Changed.
        /// </summary>
        IOI_CHANGED_VALUE m_Changed = IOI_CHANGED_VALUE.NONE;
        bool m_bInUseChanged = false;
        bool m_bStopTrackInUse = true;

        /// <summary>
        /// True lets a pure rename in btOK_Click become RENAMED without asking. False asks the user
        /// and records CHANGED.
        /// </summary>
        bool m_bSupportRename = false;
        #endregion

        /// <summary>
        /// New tag: the tag starts out enabled, in scope 0, with m_TagIndex left at -1.
        /// </summary>
        public TagEdit(DriverStorage driverStorage)
        {
            // Must run first: it creates chkEnable and the other controls that the following lines
            // use.
            InitializeComponent();

            m_DriverStorage = driverStorage;
            // A fresh entry. TagEdit_Load shows its Name, dimensions and DataType as the starting
            // values.
            m_TagEntry = new TagEntry();
            m_ScopeIndex = 0;
            m_Changed = IOI_CHANGED_VALUE.NONE;
            m_bStopTrackInUse = true;
            // Checked means enabled, and btOK_Click stores the opposite in IsDisabled.
            chkEnable.Checked = true;
            // Runs last because it reads m_DriverStorage and m_ScopeIndex.
            InitializeEx();
        }
        /// <summary>
        /// Existing tag looked up by tagName. When bEnableEdit is false every input control is
        /// disabled, and OK then acts like Cancel.
        /// </summary>
        public TagEdit(DriverStorage driverStorage, string tagName, ushort scopeIndex, bool bEnableEdit, bool bStopTrackInUse, bool bSupportRename, IOI_CHANGED_VALUE Changed)
        {
            InitializeComponent();

            // Only the input controls are disabled. OK stays clickable and takes the early Cancel
            // path in btOK_Click.
            m_bViewOnly = !bEnableEdit;
            if (m_bViewOnly)
            {
                tbTagName.Enabled = false;
                cbDataType.Enabled = false;
                udDim0.Enabled = false;
                udDim1.Enabled = false;
                udDim2.Enabled = false;
                cmbScope.Enabled = false;
                chkEnable.Enabled = false;
            }
            m_DriverStorage = driverStorage;
            // GetTag and GetTagIndex receive the same name. The index is what the duplicate check
            // in btOK_Click compares against, so that finding this same tag is not a clash.
            m_TagEntry = m_DriverStorage.GetTag(tagName);
            m_TagIndex = m_DriverStorage.GetTagIndex(tagName);
            chkEnable.Checked = !m_TagEntry.IsDisabled;
            m_ScopeIndex = scopeIndex;
            // The caller's earlier change state. It affects which branch a pure rename takes in
            // btOK_Click.
            m_Changed = Changed;
            m_bStopTrackInUse = bStopTrackInUse;

            m_bSupportRename = bSupportRename;

            // Called after every field is set, for the same reason as in the other constructor.
            InitializeEx();
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeEx()
        {
            // Gives udDim0 a reference to the data-type combo before the form is shown.
            udDim0.SetDTCombo(cbDataType);
            // Resource base name built from the namespace. For this class it gives
            // "BradeVel.Drivers.ROC_ETIP.String".
            string sRes = string.Format("{0}.{1}", this.GetType().Namespace, "String");
            m_RM = new ResourceManager(sRes, Assembly.GetExecutingAssembly());

            XMLFile xmlFile = new XMLFile();
            m_MaxTagCount = xmlFile.MaxTagCount;

            System.Collections.ArrayList scopeNameList;
            m_DriverStorage.GetScopeNameList(out scopeNameList);

            // Binding the list replaces any items in cmbScope, and the list order defines the
            // scope indexes stored in ScopeIndex.
            cmbScope.DataSource = scopeNameList;
                
            // Must follow the DataSource assignment, and m_ScopeIndex must be a valid index into
            // scopeNameList.
            cmbScope.SelectedIndex = m_ScopeIndex;
            // Called after the list is bound, so the width is based on the loaded scope names.
            DriverStorage.AdjustComboBoxWidth(cmbScope);
        }

        /// <summary>
        /// Read by the caller after OK. By then it holds the new name, type, dimensions, enabled
        /// state and ScopeIndex.
        /// </summary>
        public TagEntry TagEntry
        {
            get { return m_TagEntry; }
        }
        /// <summary>
        /// Writes straight into m_TagEntry. If set before the form loads, TagEdit_Load selects this
        /// type in the combo.
        /// </summary>
        public ushort DataType
        {
            set { m_TagEntry.DataType = value; }
        }
        /// <summary>
        /// One of NONE, CHANGED or RENAMED as left by btOK_Click. A new tag never changes it from
        /// the constructor's value.
        /// </summary>
        public IOI_CHANGED_VALUE Changed
        {
            get { return m_Changed; }
        }


        public bool InUseChanged
        {
            get { return m_bInUseChanged; }
        }

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TagEdit));
            this.tbTagName = new System.Windows.Forms.TextBox();
            this.lbTagName = new System.Windows.Forms.Label();
            this.lbDataType = new System.Windows.Forms.Label();
            this.cbDataType = new System.Windows.Forms.ComboBox();
            this.gbArray = new System.Windows.Forms.GroupBox();
            this.udDim2 = new System.Windows.Forms.NumericUpDown();
            this.udDim1 = new System.Windows.Forms.NumericUpDown();
            this.udDim0 = new MyNumUpDown();
            this.btOK = new System.Windows.Forms.Button();
            this.btCancel = new System.Windows.Forms.Button();
            this.lblScope = new System.Windows.Forms.Label();
            this.cmbScope = new System.Windows.Forms.ComboBox();
            this.chkEnable = new System.Windows.Forms.CheckBox();
            this.gbArray.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.udDim2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDim1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDim0)).BeginInit();
            this.SuspendLayout();
            // 
            // tbTagName
            // 
            this.tbTagName.AccessibleDescription = ((string)(resources.GetObject("tbTagName.AccessibleDescription")));
            this.tbTagName.AccessibleName = ((string)(resources.GetObject("tbTagName.AccessibleName")));
            this.tbTagName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbTagName.Anchor")));
            this.tbTagName.AutoSize = ((bool)(resources.GetObject("tbTagName.AutoSize")));
            this.tbTagName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbTagName.BackgroundImage")));
            this.tbTagName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbTagName.Dock")));
            this.tbTagName.Enabled = ((bool)(resources.GetObject("tbTagName.Enabled")));
            this.tbTagName.Font = ((System.Drawing.Font)(resources.GetObject("tbTagName.Font")));
            this.tbTagName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbTagName.ImeMode")));
            this.tbTagName.Location = ((System.Drawing.Point)(resources.GetObject("tbTagName.Location")));
            this.tbTagName.MaxLength = ((int)(resources.GetObject("tbTagName.MaxLength")));
            this.tbTagName.Multiline = ((bool)(resources.GetObject("tbTagName.Multiline")));
            this.tbTagName.Name = "tbTagName";
            this.tbTagName.PasswordChar = ((char)(resources.GetObject("tbTagName.PasswordChar")));
            this.tbTagName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbTagName.RightToLeft")));
            this.tbTagName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbTagName.ScrollBars")));
            this.tbTagName.Size = ((System.Drawing.Size)(resources.GetObject("tbTagName.Size")));
            this.tbTagName.TabIndex = ((int)(resources.GetObject("tbTagName.TabIndex")));
            this.tbTagName.Text = resources.GetString("tbTagName.Text");
            this.tbTagName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbTagName.TextAlign")));
            this.tbTagName.Visible = ((bool)(resources.GetObject("tbTagName.Visible")));
            this.tbTagName.WordWrap = ((bool)(resources.GetObject("tbTagName.WordWrap")));
            this.tbTagName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTagName_KeyPress);
            // 
            // lbTagName
            // 
            this.lbTagName.AccessibleDescription = ((string)(resources.GetObject("lbTagName.AccessibleDescription")));
            this.lbTagName.AccessibleName = ((string)(resources.GetObject("lbTagName.AccessibleName")));
            this.lbTagName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTagName.Anchor")));
            this.lbTagName.AutoSize = ((bool)(resources.GetObject("lbTagName.AutoSize")));
            this.lbTagName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTagName.Dock")));
            this.lbTagName.Enabled = ((bool)(resources.GetObject("lbTagName.Enabled")));
            this.lbTagName.Font = ((System.Drawing.Font)(resources.GetObject("lbTagName.Font")));
            this.lbTagName.Image = ((System.Drawing.Image)(resources.GetObject("lbTagName.Image")));
            this.lbTagName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTagName.ImageAlign")));
            this.lbTagName.ImageIndex = ((int)(resources.GetObject("lbTagName.ImageIndex")));
            this.lbTagName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTagName.ImeMode")));
            this.lbTagName.Location = ((System.Drawing.Point)(resources.GetObject("lbTagName.Location")));
            this.lbTagName.Name = "lbTagName";
            this.lbTagName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTagName.RightToLeft")));
            this.lbTagName.Size = ((System.Drawing.Size)(resources.GetObject("lbTagName.Size")));
            this.lbTagName.TabIndex = ((int)(resources.GetObject("lbTagName.TabIndex")));
            this.lbTagName.Text = resources.GetString("lbTagName.Text");
            this.lbTagName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTagName.TextAlign")));
            this.lbTagName.Visible = ((bool)(resources.GetObject("lbTagName.Visible")));
            // 
            // lbDataType
            // 
            this.lbDataType.AccessibleDescription = ((string)(resources.GetObject("lbDataType.AccessibleDescription")));
            this.lbDataType.AccessibleName = ((string)(resources.GetObject("lbDataType.AccessibleName")));
            this.lbDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDataType.Anchor")));
            this.lbDataType.AutoSize = ((bool)(resources.GetObject("lbDataType.AutoSize")));
            this.lbDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDataType.Dock")));
            this.lbDataType.Enabled = ((bool)(resources.GetObject("lbDataType.Enabled")));
            this.lbDataType.Font = ((System.Drawing.Font)(resources.GetObject("lbDataType.Font")));
            this.lbDataType.Image = ((System.Drawing.Image)(resources.GetObject("lbDataType.Image")));
            this.lbDataType.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDataType.ImageAlign")));
            this.lbDataType.ImageIndex = ((int)(resources.GetObject("lbDataType.ImageIndex")));
            this.lbDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDataType.ImeMode")));
            this.lbDataType.Location = ((System.Drawing.Point)(resources.GetObject("lbDataType.Location")));
            this.lbDataType.Name = "lbDataType";
            this.lbDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDataType.RightToLeft")));
            this.lbDataType.Size = ((System.Drawing.Size)(resources.GetObject("lbDataType.Size")));
            this.lbDataType.TabIndex = ((int)(resources.GetObject("lbDataType.TabIndex")));
            this.lbDataType.Text = resources.GetString("lbDataType.Text");
            this.lbDataType.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDataType.TextAlign")));
            this.lbDataType.Visible = ((bool)(resources.GetObject("lbDataType.Visible")));
            // 
            // cbDataType
            // 
            this.cbDataType.AccessibleDescription = ((string)(resources.GetObject("cbDataType.AccessibleDescription")));
            this.cbDataType.AccessibleName = ((string)(resources.GetObject("cbDataType.AccessibleName")));
            this.cbDataType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbDataType.Anchor")));
            this.cbDataType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbDataType.BackgroundImage")));
            this.cbDataType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbDataType.Dock")));
            this.cbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDataType.Enabled = ((bool)(resources.GetObject("cbDataType.Enabled")));
            this.cbDataType.Font = ((System.Drawing.Font)(resources.GetObject("cbDataType.Font")));
            this.cbDataType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbDataType.ImeMode")));
            this.cbDataType.IntegralHeight = ((bool)(resources.GetObject("cbDataType.IntegralHeight")));
            this.cbDataType.ItemHeight = ((int)(resources.GetObject("cbDataType.ItemHeight")));
            this.cbDataType.Location = ((System.Drawing.Point)(resources.GetObject("cbDataType.Location")));
            this.cbDataType.MaxDropDownItems = ((int)(resources.GetObject("cbDataType.MaxDropDownItems")));
            this.cbDataType.MaxLength = ((int)(resources.GetObject("cbDataType.MaxLength")));
            this.cbDataType.Name = "cbDataType";
            this.cbDataType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbDataType.RightToLeft")));
            this.cbDataType.Size = ((System.Drawing.Size)(resources.GetObject("cbDataType.Size")));
            this.cbDataType.TabIndex = ((int)(resources.GetObject("cbDataType.TabIndex")));
            this.cbDataType.Text = resources.GetString("cbDataType.Text");
            this.cbDataType.Visible = ((bool)(resources.GetObject("cbDataType.Visible")));
            this.cbDataType.SelectedIndexChanged += new System.EventHandler(this.cbDataType_SelectedIndexChanged);
            // 
            // gbArray
            // 
            this.gbArray.AccessibleDescription = ((string)(resources.GetObject("gbArray.AccessibleDescription")));
            this.gbArray.AccessibleName = ((string)(resources.GetObject("gbArray.AccessibleName")));
            this.gbArray.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbArray.Anchor")));
            this.gbArray.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbArray.BackgroundImage")));
            this.gbArray.Controls.Add(this.udDim2);
            this.gbArray.Controls.Add(this.udDim1);
            this.gbArray.Controls.Add(this.udDim0);
            this.gbArray.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbArray.Dock")));
            this.gbArray.Enabled = ((bool)(resources.GetObject("gbArray.Enabled")));
            this.gbArray.Font = ((System.Drawing.Font)(resources.GetObject("gbArray.Font")));
            this.gbArray.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbArray.ImeMode")));
            this.gbArray.Location = ((System.Drawing.Point)(resources.GetObject("gbArray.Location")));
            this.gbArray.Name = "gbArray";
            this.gbArray.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbArray.RightToLeft")));
            this.gbArray.Size = ((System.Drawing.Size)(resources.GetObject("gbArray.Size")));
            this.gbArray.TabIndex = ((int)(resources.GetObject("gbArray.TabIndex")));
            this.gbArray.TabStop = false;
            this.gbArray.Text = resources.GetString("gbArray.Text");
            this.gbArray.Visible = ((bool)(resources.GetObject("gbArray.Visible")));
            // 
            // udDim2
            // 
            this.udDim2.AccessibleDescription = ((string)(resources.GetObject("udDim2.AccessibleDescription")));
            this.udDim2.AccessibleName = ((string)(resources.GetObject("udDim2.AccessibleName")));
            this.udDim2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDim2.Anchor")));
            this.udDim2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDim2.Dock")));
            this.udDim2.Enabled = ((bool)(resources.GetObject("udDim2.Enabled")));
            this.udDim2.Font = ((System.Drawing.Font)(resources.GetObject("udDim2.Font")));
            this.udDim2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDim2.ImeMode")));
            this.udDim2.Location = ((System.Drawing.Point)(resources.GetObject("udDim2.Location")));
            this.udDim2.Maximum = new decimal(new int[] {int.MaxValue, 0, 0, 0});
            this.udDim2.Name = "udDim2";
            this.udDim2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDim2.RightToLeft")));
            this.udDim2.Size = ((System.Drawing.Size)(resources.GetObject("udDim2.Size")));
            this.udDim2.TabIndex = ((int)(resources.GetObject("udDim2.TabIndex")));
            this.udDim2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDim2.TextAlign")));
            this.udDim2.ThousandsSeparator = ((bool)(resources.GetObject("udDim2.ThousandsSeparator")));
            this.udDim2.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDim2.UpDownAlign")));
            this.udDim2.Visible = ((bool)(resources.GetObject("udDim2.Visible")));
            // 
            // udDim1
            // 
            this.udDim1.AccessibleDescription = ((string)(resources.GetObject("udDim1.AccessibleDescription")));
            this.udDim1.AccessibleName = ((string)(resources.GetObject("udDim1.AccessibleName")));
            this.udDim1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDim1.Anchor")));
            this.udDim1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDim1.Dock")));
            this.udDim1.Enabled = ((bool)(resources.GetObject("udDim1.Enabled")));
            this.udDim1.Font = ((System.Drawing.Font)(resources.GetObject("udDim1.Font")));
            this.udDim1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDim1.ImeMode")));
            this.udDim1.Location = ((System.Drawing.Point)(resources.GetObject("udDim1.Location")));
            this.udDim1.Maximum = new decimal(new int[] {int.MaxValue, 0, 0, 0});
            this.udDim1.Name = "udDim1";
            this.udDim1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDim1.RightToLeft")));
            this.udDim1.Size = ((System.Drawing.Size)(resources.GetObject("udDim1.Size")));
            this.udDim1.TabIndex = ((int)(resources.GetObject("udDim1.TabIndex")));
            this.udDim1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDim1.TextAlign")));
            this.udDim1.ThousandsSeparator = ((bool)(resources.GetObject("udDim1.ThousandsSeparator")));
            this.udDim1.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDim1.UpDownAlign")));
            this.udDim1.Visible = ((bool)(resources.GetObject("udDim1.Visible")));
            this.udDim1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.udDim1_KeyUp);
            this.udDim1.ValueChanged += new System.EventHandler(this.udDim1_ValueChanged);
            this.udDim1.Leave += new System.EventHandler(this.udDim1_Leave);
            // 
            // udDim0
            // 
            this.udDim0.AccessibleDescription = ((string)(resources.GetObject("udDim0.AccessibleDescription")));
            this.udDim0.AccessibleName = ((string)(resources.GetObject("udDim0.AccessibleName")));
            this.udDim0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDim0.Anchor")));
            this.udDim0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDim0.Dock")));
            this.udDim0.Enabled = ((bool)(resources.GetObject("udDim0.Enabled")));
            this.udDim0.Font = ((System.Drawing.Font)(resources.GetObject("udDim0.Font")));
            this.udDim0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDim0.ImeMode")));
            this.udDim0.Location = ((System.Drawing.Point)(resources.GetObject("udDim0.Location")));
            this.udDim0.Maximum = new decimal(new int[] {int.MaxValue, 0, 0, 0});
            this.udDim0.Name = "udDim0";
            this.udDim0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDim0.RightToLeft")));
            this.udDim0.Size = ((System.Drawing.Size)(resources.GetObject("udDim0.Size")));
            this.udDim0.TabIndex = ((int)(resources.GetObject("udDim0.TabIndex")));
            this.udDim0.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDim0.TextAlign")));
            this.udDim0.ThousandsSeparator = ((bool)(resources.GetObject("udDim0.ThousandsSeparator")));
            this.udDim0.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDim0.UpDownAlign")));
            this.udDim0.Visible = ((bool)(resources.GetObject("udDim0.Visible")));
            this.udDim0.KeyUp += new System.Windows.Forms.KeyEventHandler(this.udDim0_KeyUp);
            this.udDim0.Leave += new System.EventHandler(this.udDim0_Leave);
            this.udDim0.ValueChanged += new System.EventHandler(this.udDim0_ValueChanged);
            // 
            // btOK
            // 
            this.btOK.AccessibleDescription = ((string)(resources.GetObject("btOK.AccessibleDescription")));
            this.btOK.AccessibleName = ((string)(resources.GetObject("btOK.AccessibleName")));
            this.btOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btOK.Anchor")));
            this.btOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btOK.BackgroundImage")));
            this.btOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btOK.Dock")));
            this.btOK.Enabled = ((bool)(resources.GetObject("btOK.Enabled")));
            this.btOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btOK.FlatStyle")));
            this.btOK.Font = ((System.Drawing.Font)(resources.GetObject("btOK.Font")));
            this.btOK.Image = ((System.Drawing.Image)(resources.GetObject("btOK.Image")));
            this.btOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOK.ImageAlign")));
            this.btOK.ImageIndex = ((int)(resources.GetObject("btOK.ImageIndex")));
            this.btOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btOK.ImeMode")));
            this.btOK.Location = ((System.Drawing.Point)(resources.GetObject("btOK.Location")));
            this.btOK.Name = "btOK";
            this.btOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btOK.RightToLeft")));
            this.btOK.Size = ((System.Drawing.Size)(resources.GetObject("btOK.Size")));
            this.btOK.TabIndex = ((int)(resources.GetObject("btOK.TabIndex")));
            this.btOK.Text = resources.GetString("btOK.Text");
            this.btOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btOK.TextAlign")));
            this.btOK.Visible = ((bool)(resources.GetObject("btOK.Visible")));
            this.btOK.Click += new System.EventHandler(this.btOK_Click);
            // 
            // btCancel
            // 
            this.btCancel.AccessibleDescription = ((string)(resources.GetObject("btCancel.AccessibleDescription")));
            this.btCancel.AccessibleName = ((string)(resources.GetObject("btCancel.AccessibleName")));
            this.btCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btCancel.Anchor")));
            this.btCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btCancel.BackgroundImage")));
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btCancel.Dock")));
            this.btCancel.Enabled = ((bool)(resources.GetObject("btCancel.Enabled")));
            this.btCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btCancel.FlatStyle")));
            this.btCancel.Font = ((System.Drawing.Font)(resources.GetObject("btCancel.Font")));
            this.btCancel.Image = ((System.Drawing.Image)(resources.GetObject("btCancel.Image")));
            this.btCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancel.ImageAlign")));
            this.btCancel.ImageIndex = ((int)(resources.GetObject("btCancel.ImageIndex")));
            this.btCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btCancel.ImeMode")));
            this.btCancel.Location = ((System.Drawing.Point)(resources.GetObject("btCancel.Location")));
            this.btCancel.Name = "btCancel";
            this.btCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btCancel.RightToLeft")));
            this.btCancel.Size = ((System.Drawing.Size)(resources.GetObject("btCancel.Size")));
            this.btCancel.TabIndex = ((int)(resources.GetObject("btCancel.TabIndex")));
            this.btCancel.Text = resources.GetString("btCancel.Text");
            this.btCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btCancel.TextAlign")));
            this.btCancel.Visible = ((bool)(resources.GetObject("btCancel.Visible")));
            // 
            // lblScope
            // 
            this.lblScope.AccessibleDescription = ((string)(resources.GetObject("lblScope.AccessibleDescription")));
            this.lblScope.AccessibleName = ((string)(resources.GetObject("lblScope.AccessibleName")));
            this.lblScope.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblScope.Anchor")));
            this.lblScope.AutoSize = ((bool)(resources.GetObject("lblScope.AutoSize")));
            this.lblScope.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblScope.Dock")));
            this.lblScope.Enabled = ((bool)(resources.GetObject("lblScope.Enabled")));
            this.lblScope.Font = ((System.Drawing.Font)(resources.GetObject("lblScope.Font")));
            this.lblScope.Image = ((System.Drawing.Image)(resources.GetObject("lblScope.Image")));
            this.lblScope.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblScope.ImageAlign")));
            this.lblScope.ImageIndex = ((int)(resources.GetObject("lblScope.ImageIndex")));
            this.lblScope.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblScope.ImeMode")));
            this.lblScope.Location = ((System.Drawing.Point)(resources.GetObject("lblScope.Location")));
            this.lblScope.Name = "lblScope";
            this.lblScope.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblScope.RightToLeft")));
            this.lblScope.Size = ((System.Drawing.Size)(resources.GetObject("lblScope.Size")));
            this.lblScope.TabIndex = ((int)(resources.GetObject("lblScope.TabIndex")));
            this.lblScope.Text = resources.GetString("lblScope.Text");
            this.lblScope.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblScope.TextAlign")));
            this.lblScope.Visible = ((bool)(resources.GetObject("lblScope.Visible")));
            // 
            // cmbScope
            // 
            this.cmbScope.AccessibleDescription = ((string)(resources.GetObject("cmbScope.AccessibleDescription")));
            this.cmbScope.AccessibleName = ((string)(resources.GetObject("cmbScope.AccessibleName")));
            this.cmbScope.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbScope.Anchor")));
            this.cmbScope.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbScope.BackgroundImage")));
            this.cmbScope.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbScope.Dock")));
            this.cmbScope.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbScope.Enabled = ((bool)(resources.GetObject("cmbScope.Enabled")));
            this.cmbScope.Font = ((System.Drawing.Font)(resources.GetObject("cmbScope.Font")));
            this.cmbScope.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbScope.ImeMode")));
            this.cmbScope.IntegralHeight = ((bool)(resources.GetObject("cmbScope.IntegralHeight")));
            this.cmbScope.ItemHeight = ((int)(resources.GetObject("cmbScope.ItemHeight")));
            this.cmbScope.Location = ((System.Drawing.Point)(resources.GetObject("cmbScope.Location")));
            this.cmbScope.MaxDropDownItems = ((int)(resources.GetObject("cmbScope.MaxDropDownItems")));
            this.cmbScope.MaxLength = ((int)(resources.GetObject("cmbScope.MaxLength")));
            this.cmbScope.Name = "cmbScope";
            this.cmbScope.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbScope.RightToLeft")));
            this.cmbScope.Size = ((System.Drawing.Size)(resources.GetObject("cmbScope.Size")));
            this.cmbScope.TabIndex = ((int)(resources.GetObject("cmbScope.TabIndex")));
            this.cmbScope.Text = resources.GetString("cmbScope.Text");
            this.cmbScope.Visible = ((bool)(resources.GetObject("cmbScope.Visible")));
            // 
            // chkEnable
            // 
            this.chkEnable.AccessibleDescription = ((string)(resources.GetObject("chkEnable.AccessibleDescription")));
            this.chkEnable.AccessibleName = ((string)(resources.GetObject("chkEnable.AccessibleName")));
            this.chkEnable.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkEnable.Anchor")));
            this.chkEnable.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkEnable.Appearance")));
            this.chkEnable.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkEnable.BackgroundImage")));
            this.chkEnable.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEnable.CheckAlign")));
            this.chkEnable.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkEnable.Dock")));
            this.chkEnable.Enabled = ((bool)(resources.GetObject("chkEnable.Enabled")));
            this.chkEnable.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkEnable.FlatStyle")));
            this.chkEnable.Font = ((System.Drawing.Font)(resources.GetObject("chkEnable.Font")));
            this.chkEnable.Image = ((System.Drawing.Image)(resources.GetObject("chkEnable.Image")));
            this.chkEnable.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEnable.ImageAlign")));
            this.chkEnable.ImageIndex = ((int)(resources.GetObject("chkEnable.ImageIndex")));
            this.chkEnable.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkEnable.ImeMode")));
            this.chkEnable.Location = ((System.Drawing.Point)(resources.GetObject("chkEnable.Location")));
            this.chkEnable.Name = "chkEnable";
            this.chkEnable.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkEnable.RightToLeft")));
            this.chkEnable.Size = ((System.Drawing.Size)(resources.GetObject("chkEnable.Size")));
            this.chkEnable.TabIndex = ((int)(resources.GetObject("chkEnable.TabIndex")));
            this.chkEnable.Text = resources.GetString("chkEnable.Text");
            this.chkEnable.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkEnable.TextAlign")));
            this.chkEnable.Visible = ((bool)(resources.GetObject("chkEnable.Visible")));
            // 
            // TagEdit
            // 
            this.AcceptButton = this.btOK;
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.btCancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.chkEnable);
            this.Controls.Add(this.cmbScope);
            this.Controls.Add(this.lblScope);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Controls.Add(this.gbArray);
            this.Controls.Add(this.cbDataType);
            this.Controls.Add(this.lbDataType);
            this.Controls.Add(this.lbTagName);
            this.Controls.Add(this.tbTagName);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "TagEdit";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ControlBox = false;
            this.Load += new System.EventHandler(this.TagEdit_Load);
            this.gbArray.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.udDim2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDim1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.udDim0)).EndInit();
            this.ResumeLayout(false);

        }
		#endregion

        /// <summary>
        /// Runs once the form is first shown, so both constructors and InitializeEx have already
        /// finished.
        /// </summary>
        private void TagEdit_Load(object sender, EventArgs e)
        {
            // Cleared first so that the data types are not appended on top of existing items.
            cbDataType.Items.Clear();
            m_DriverStorage.PopulateControlWithDataTypes(cbDataType.Items, null, -1);

            tbTagName.Text = m_TagEntry.Name;
            // Dims cascade: dim1 is only usable with dim0 non-zero, and dim2 only with dim1
            // non-zero.
            udDim0.Value = m_TagEntry.ArrayData.Dim0;
            if (udDim0.Value == 0)
            {
                udDim1.Enabled = false;
                udDim2.Enabled = false;
            }
            // The enable state is settled from the loaded values. The value-changed handlers that
            // fire here may also adjust it.
            udDim1.Value = m_TagEntry.ArrayData.Dim1;
            if (udDim1.Value == 0)
            {
                udDim2.Enabled = false;
            }
            udDim2.Value = m_TagEntry.ArrayData.Dim2;
            
            // If this changes the selection, cbDataType_SelectedIndexChanged runs, and for BOOL it
            // zeroes and locks dims 1 and 2 after they were loaded.
            IOIEntryList.SelectDataTypeInCombo(m_TagEntry.DataType, cbDataType);
            
            // Sized after the list is filled, so the widest type name counts.
            DriverStorage.AdjustComboBoxWidth(cbDataType);     
        }

        /// <summary>
        /// Each failed check below shows a warning, moves focus and returns with the dialog still
        /// open. Only the view-only path and the no-change path close with Cancel.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            // View-only: nothing is validated or written back.
            if (m_bViewOnly)
            {
                DialogResult = DialogResult.Cancel;
                Close();
                return;
            }
            // An empty name is rejected before any format or duplicate test.
            if(tbTagName.Text.Length == 0)
            {   // Tag Name should have at least 1 character
                MessageBox.Show(m_RM.GetString("CONTROLLER_TAG_NAME_LENGTH"),
                    m_RM.GetString("CONTROLLER_TAG_ERROR_TITLE"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Puts the original name back so the field is not left empty.
                tbTagName.Text = m_TagEntry.Name;
                tbTagName.Focus();
                return;
            }

            // Upper-cased before the test, so "prg:" and "Program:" are rejected as well.
            if (tbTagName.Text.ToUpper().IndexOf("PRG:") == 0 ||
                tbTagName.Text.ToUpper().IndexOf("PROGRAM:") == 0)
            {   // Program-scope tag names are not allowed
                MessageBox.Show(m_RM.GetString("IOI_MSG_NO_PROG_TAG_NAME"),
                    m_RM.GetString("CONTROLLER_TAG_ERROR_TITLE"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Unlike the empty-name case, the typed text is kept so that the user can correct
                // it.
                tbTagName.Focus();
                return;
            }

            // Applies only to existing tags. A colon appearing in or disappearing from the name
            // moves the tag between naming forms, so the user must confirm.
            if (m_TagIndex != -1)
            {   // Only UD tag will have tag name starting with scope
                // Only the presence of a colon is compared, not its position. When both names have
                // one, or neither does, no prompt appears.
                int newColomn = tbTagName.Text.IndexOf(':');
                int origColomn = m_TagEntry.Name.IndexOf(':');
                string warnStr = null;
                if (newColomn != -1 && origColomn == -1)
                {   // Old tag is Controller-scope, and new tag have a valid scope
                    warnStr = m_RM.GetString("UD2MD_NAME_EXCHANGE");
                }
                else if (newColomn == -1 && origColomn != -1)
                {   // Old tag is UD-scope, and new tag has no scope
                    warnStr = m_RM.GetString("MD2UD_NAME_EXCHANGE");
                }
                if (warnStr != null)
                {
                    DialogResult result = MessageBox.Show(warnStr,
                        m_RM.GetString("CONTROLLER_TAG_ERROR_TITLE"), 
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.No)
                    {   // Not continue
                        tbTagName.Focus();
                        return;
                    }
                }
            }

            // The second argument is passed as it stands.
            if (!DriverStorage.IsValidName(tbTagName.Text, true))
            {   // Must be a valid DH tag name
                MessageBox.Show(m_RM.GetString("CONTROLLER_TAG_NAME_FORMAT"),
                    m_RM.GetString("CONTROLLER_TAG_ERROR_TITLE"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbTagName.Focus();
                return;
            }
            
            // Scopes other than index 0 need IsValidEditName as well as IsValidName.
            if (cmbScope.SelectedIndex != 0 && !DriverStorage.IsValidEditName(tbTagName.Text))
            {   // Must be a valid DH tag name
                MessageBox.Show(m_RM.GetString("CONTROLLER_TAG_NAME_FORMAT"),
                    m_RM.GetString("CONTROLLER_TAG_ERROR_TITLE"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbTagName.Focus();
                return;
            }

            // Key used for the duplicate lookup: scope index as four hex digits, "!", then the
            // upper-cased name. Example: scope 10 and "Motor1" give "000A!MOTOR1".
            string newTagName = cmbScope.SelectedIndex.ToString("X4") + "!" + tbTagName.Text.ToUpper();

            // Returns -1 when no tag in storage matches the key.
            int tagIndex = m_DriverStorage.GetTagIndex(newTagName);
            // Finding the tag being edited is not a duplicate.
            if (tagIndex != -1 && tagIndex != m_TagIndex)
            {   // No two same name tag
                MessageBox.Show(m_RM.GetString("CONTROLLER_TAG_NAME_DUPLICATE"),
                    m_RM.GetString("CONTROLLER_TAG_ERROR_TITLE"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                tbTagName.Text = m_TagEntry.Name;
                tbTagName.Focus();
                return;
            }           

            // Clears values left in disabled controls so they cannot reach IsValidArray or the
            // stored dimensions.
            if (udDim0.Value == 0)
            {   // array unchecked
                // Setting these may run the dimension ValueChanged handlers, which also re-disable
                // the boxes.
                udDim1.Value = 0;
                udDim2.Value = 0;
            }

            if (udDim1.Value == 0)
            {   // 1-D array
                udDim2.Value = 0;
            }
            // Any non-zero result means the dimensions are rejected.
            uint res = m_TagEntry.ArrayData.IsValidArray((uint)udDim0.Value, (uint)udDim1.Value, (uint)udDim2.Value);
            // IsValidArray uses the values that were just cleared above, not what the disabled
            // boxes showed.
            if ( res != 0)
            {   // Maximum 3 dimentions, maximum index is 65535 (0 and 65535 for UD2)

                MessageBox.Show(m_RM.GetString("IOI_MSG_STRUCTURE_DIMENSION"),
                    m_RM.GetString("CONTROLLER_TAG_ERROR_TITLE"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus goes to dim0 because that box controls whether dims 1 and 2 are usable.
                udDim0.Focus();
                return;
            }

            // Compared against the combo's display text, so this depends on the list showing
            // exactly "BOOL".
            if (cbDataType.Text == "BOOL")
            {
                // Example: dim0 of 64 passes and 40 fails. A dim0 of 0 passes, because 0 % 32 is
                // 0.
                if (udDim1.Value != 0 || udDim2.Value != 0 || udDim0.Value % 32 != 0)
                {   // BOOL type must within 1 dimension and the 1st dimension is a multiple of 32
                    MessageBox.Show(m_RM.GetString("BOOL_TAG_DIMENSION"),
                        m_RM.GetString("CONTROLLER_TAG_ERROR_TITLE"), 
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    udDim0.Focus();
                    return;
                }
            }

            // Old values for checking if any changes
            string oldTagName = m_TagEntry.Name;
            uint oldDim0 = m_TagEntry.ArrayData.Dim0;
            uint oldDim1 = m_TagEntry.ArrayData.Dim1;
            uint oldDim2 = m_TagEntry.ArrayData.Dim2;
            // Compared below with cmbScope.SelectedIndex, so an unchanged scope means the same
            // list position.
            uint oldScopeIndex = m_TagEntry.ScopeIndex;
            // Despite its name, this holds the old enabled state so it can be compared with
            // chkEnable.Checked.
            bool oldDisabled = !m_TagEntry.IsDisabled;
            ushort oldDataType = m_TagEntry.DataType;
            
            // Item.Index is the data type code compared with and stored in DataType.
            ListBoxItem Item = (ListBoxItem)cbDataType.SelectedItem;

            // For a new tag the change detection is skipped completely, and m_Changed keeps the
            // caller's value.
            if (m_TagIndex != -1)
            {   // Old tag modified
                // The name comparison is case-sensitive and uses the raw text, not the upper-cased
                // lookup key.
                if (oldTagName == tbTagName.Text
                    && oldScopeIndex == cmbScope.SelectedIndex
                    && oldDisabled == chkEnable.Checked
                    && oldDim0 == udDim0.Value
                    && oldDim1 == udDim1.Value
                    && oldDim2 == udDim2.Value
                    && oldDataType == Item.Index
                    )
                {       // Nothing changed, just return
                    // Pressing OK with nothing changed still closes as Cancel, so the caller sees
                    // no edit.
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }
                else if (oldDim0 == udDim0.Value
                    && oldScopeIndex == cmbScope.SelectedIndex
                    && oldDisabled == chkEnable.Checked
                    && oldDim1 == udDim1.Value
                    && oldDim2 == udDim2.Value
                    && oldDataType == Item.Index
                    && m_Changed != IOI_CHANGED_VALUE.CHANGED
                    )
                {   // Only tag name changed (rename), let caller to handle the case

                    // Reached only when the name alone differs and the caller did not already pass
                    // CHANGED. If the caller passed CHANGED, a rename falls to the general branch
                    // and is confirmed there.
                    if (m_bSupportRename)
                    {
                        // With rename support there is no confirmation; the caller handles
                        // RENAMED.
                        m_Changed = IOI_CHANGED_VALUE.RENAMED;
                    }
                    else
                    {

                        // The prompt is three resource strings joined around the new name.
                        DialogResult res2 = MessageBox.Show(m_RM.GetString("IOI_MSG_WARN_ALT_TAG") 
                            + m_RM.GetString("IOI_MSG_EDIT_TAG")
                            + tbTagName.Text + m_RM.GetString("IOI_MSG_WARN_CONTINUE"),
                            m_RM.GetString("IOI_TITLE_EDIT_TAG"),
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (res2 == DialogResult.No)
                        {   // User cancel
                            // Returning without setting DialogResult keeps the dialog open for
                            // more edits.
                            return;
                        }

                        // A confirmed rename without rename support is reported as a full change.
                        m_Changed = IOI_CHANGED_VALUE.CHANGED;
                    }


                }
                else
                {   // Array size changed, everything is possible
                    // Reached whenever any field other than the name differs. The name may differ
                    // too.
                    DialogResult res2 = MessageBox.Show(m_RM.GetString("IOI_MSG_WARN_ALT_TAG") 
                        + m_RM.GetString("IOI_MSG_EDIT_TAG")
                        + tbTagName.Text + m_RM.GetString("IOI_MSG_WARN_CONTINUE"),
                        m_RM.GetString("IOI_TITLE_EDIT_TAG"),
                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (res2 == DialogResult.No)
                    {   // User cancel
                        return;
                    }
                   
                    // Once set here, CHANGED also sends a later rename in the same session down
                    // this branch.
                    m_Changed = IOI_CHANGED_VALUE.CHANGED;
                }
            }

            // Create or alter new tag
            m_TagEntry.ArrayData.AssignDimensions((uint)udDim0.Value, 
                (uint)udDim1.Value, (uint)udDim2.Value);
            // The selected item's Index is the stored type code.
            m_TagEntry.DataType = (ushort)Item.Index;
            m_TagEntry.Name = tbTagName.Text;
            // From here on, m_TagEntry holds the edited values even though the tag-count warning
            // below may still appear.
            m_TagEntry.IsDisabled = !(chkEnable.Checked);
            
            // Sums leaf counts of the enabled tags in storage. A new, enabled tag is added
            // separately because it is not in storage yet.
            uint TotalLeafCount = 0;
            // For an existing tag, the loop counts it through storage, and nothing is added for it
            // after the loop.
            int i = 0;
            TagEntry checkTagEntry;
            for(i = 0; i < m_DriverStorage.TagCount; i++)
            {
                checkTagEntry = m_DriverStorage.GetTag(i);
                if (!checkTagEntry.IsDisabled)
                    TotalLeafCount += m_DriverStorage.GetTagLeafCount(i);
            }
            // A new but disabled tag adds nothing, the same as disabled tags already in storage.
            if (m_TagIndex == -1 && !m_TagEntry.IsDisabled)
                TotalLeafCount += m_DriverStorage.GetTagLeafCount(m_TagEntry);
            // This is only a warning. The dialog still closes with OK.
            if (TotalLeafCount > m_MaxTagCount)
            {
                // Arguments are the limit and the excess. Example: limit 1000 and total 1200
                // report 200. The check above guarantees the subtraction cannot wrap.
                MessageBox.Show(string.Format(m_RM.GetString("TAG_SIZE_OVERFLOW"), m_MaxTagCount, TotalLeafCount - m_MaxTagCount), 
                    m_RM.GetString("CONTROLLER_TAG_ERROR_TITLE"), 
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // The combo index is narrowed to ushort and becomes the tag's scope.
            m_TagEntry.ScopeIndex = (ushort)cmbScope.SelectedIndex;

            // OK is the only result that tells the caller to use TagEntry and Changed.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void tbTagName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Allows only ASCII letters, digits, '_' and ':'. Control characters pass so editing
            // keys still work. Pasted text is not filtered here, which is why btOK_Click checks
            // the name again.
            if (!Char.IsControl(e.KeyChar) && !IsAsciiLetter(e.KeyChar)
                && !IsAsciiDigit(e.KeyChar) && e.KeyChar != '_'
                && e.KeyChar != ':')
            {
                // Marking the key handled drops the character before it reaches the text box.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Handle tag type selection change
        /// </summary>
        private void cbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fires for any selection change, including one made in code during TagEdit_Load.
            if (cbDataType.Text == "BOOL")
            {   // BOOL is max 1-D array
                // BOOL arrays step by 32 to match the multiple-of-32 rule in btOK_Click.
                udDim0.Increment = 32;   // An entire DWORD
                // Zeroing dim1 may also run udDim1_ValueChanged, which clears dim2. Dim2 is still
                // reset here on its own.
                udDim1.Value = 0;
                udDim1.Enabled = false;
                udDim2.Value = 0;
                udDim2.Enabled = false;
            }
            else
            {
                udDim0.Increment = 1;   // Increment by single index
                // Outside BOOL the cascade is restored: dim1 needs a non-zero dim0, and dim2 needs
                // a non-zero dim1. View-only keeps both disabled.
                udDim1.Enabled = (udDim0.Value != 0 && !m_bViewOnly);
                // udDim1.Enabled already includes the dim0 and view-only tests, so dim2 needs all
                // of them plus a non-zero dim1. Example: dim0 5 and dim1 0 leave dim2 disabled.
                udDim2.Enabled = (udDim1.Enabled && udDim1.Value > 0);
            }
        }

        /// <summary>
        /// An explicit range test keeps only A to Z and a to z, whereas Char.IsLetter would also
        /// accept non-ASCII letters.
        /// </summary>
        private bool IsAsciiLetter(char c)
        {
            return (((c >= 'A') && (c <= 'Z')) || ((c >= 'a') && (c <= 'z')));
        }

        /// <summary>
        /// Only the ten ASCII digits pass. Other Unicode digits are rejected.
        /// </summary>
        private bool IsAsciiDigit(char c)
        {
            return ((c >= '0') && (c <= '9'));
        }
        /// <summary>
        /// Runs for user edits and for values set in code, such as the zeroing in
        /// udDim0_ValueChanged.
        /// </summary>
        private void udDim1_ValueChanged(object sender, EventArgs e)
        {
            // Dim2 has no meaning without dim1, so it is zeroed and locked.
            if (udDim1.Value == 0)
            {
                // Text and Value are both set so that the box shows 0 while holding 0.
                udDim2.Text = "0";
                udDim2.Value = 0;
                udDim2.Enabled = false;
            }
            else
            {
                udDim2.Enabled = !m_bViewOnly;
            }
        }

        /// <summary>
        /// Repeats the ValueChanged cascade while typing, because ValueChanged may not fire until
        /// the text is committed.
        /// </summary>
        private void udDim1_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // An empty field is skipped while typing; udDim1_Leave restores "0".
            if (udDim1.Text == "")
                return;

            // The same cascade as udDim1_ValueChanged, applied on each key release while typing.
            if (udDim1.Value == 0)
            {
                udDim2.Text = "0";
                udDim2.Value = 0;
                udDim2.Enabled = false;
            }
            else
            {
                udDim2.Enabled = !m_bViewOnly;
            }
        }

        /// <summary>
        /// Keeps dims 1 and 2 in step with dim0 for every type except BOOL.
        /// </summary>
        private void udDim0_ValueChanged(object sender, EventArgs e)
        {
            // For BOOL, dims 1 and 2 stay locked by cbDataType_SelectedIndexChanged, so dim0
            // changes must not re-enable them.
            if (cbDataType.Text != "BOOL")
            {   // Array enabled
                // Clearing dim0 removes the whole array, so both further dimensions are zeroed and
                // locked.
                if (udDim0.Value == 0)
                {   // Array unchecked
                    udDim1.Text = "0";
                    udDim1.Value = 0;
                    udDim2.Text = "0";
                    udDim2.Value = 0;
                    udDim1.Enabled = false;
                    udDim2.Enabled = false;
                }
                else
                {
                    udDim1.Enabled = !m_bViewOnly;
                    // Example: dim0 4 and dim1 0 enable dim1, but dim2 stays disabled until dim1
                    // is non-zero.
                    udDim2.Enabled = (udDim1.Value != 0 && !m_bViewOnly);
                }
            }
        }

        /// <summary>
        /// The same logic as udDim0_ValueChanged, run on each key release so that the enable state
        /// follows the typed text.
        /// </summary>
        private void udDim0_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // An empty field is skipped while typing; udDim0_Leave restores "0".
            if (udDim0.Text == "")
                return;

            if (cbDataType.Text != "BOOL")
            {   // Array enabled
                if (udDim0.Value == 0)
                {   // Array unchecked
                    udDim1.Text = "0";
                    udDim1.Value = 0;
                    udDim1.Enabled = false;
                    udDim2.Text = "0";
                    udDim2.Value = 0;
                    udDim2.Enabled = false;
                }
                else
                {
                    udDim1.Enabled = !m_bViewOnly;
                    udDim2.Enabled = (udDim1.Value != 0 && !m_bViewOnly);
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the box, so a field cleared by the user is never left empty.
        /// </summary>
        private void udDim0_Leave(object sender, EventArgs e)
        {
            // Text and Value are both reset so the control does not show empty while holding an
            // older value.
            if (udDim0.Text == "")
            {
                udDim0.Text = "0";
                udDim0.Value = 0;
            }
        }

        /// <summary>
        /// The dim1 counterpart of udDim0_Leave. Dim2 has no Leave handler.
        /// </summary>
        private void udDim1_Leave(object sender, EventArgs e)
        {
            if (udDim1.Text == "")
            {
                udDim1.Text = "0";
                udDim1.Value = 0;
            }
        }
    }
}
