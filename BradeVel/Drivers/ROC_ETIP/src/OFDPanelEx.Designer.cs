using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using BradeVel.BaseClasses.EditDriver.Interface;

namespace BradeVel.Drivers.ROC_ETIP
{
    /// <summary>
    /// Summary description for OFDPanelEx.
    /// </summary>
    public class OFDPanelEx : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.Label       lblTagStruct;
        private System.Windows.Forms.ComboBox    cmbTagStruct;
        private System.Windows.Forms.CheckBox    chkForceUpd;
        private System.Windows.Forms.CheckBox    chkOnlyCtrlScope;
        private ResourceManager                  m_RM = null;
        private System.Windows.Forms.CheckBox    chkCustomStr; 

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public OFDPanelEx(bool bEnableCtrl) {
            InitializeComponent();
            chkOnlyCtrlScope.Checked = true;
            cmbTagStruct.SelectedIndex = 0;
            cmbTagStruct.Enabled       = bEnableCtrl;
            chkForceUpd.Enabled        = bEnableCtrl;

            chkForceUpd.Visible = false;   // Disabled feature

            string sResName = string.Format("{0}.String", GetType().Namespace);
            m_RM = new ResourceManager(sResName, Assembly.GetExecutingAssembly());
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OFDPanelEx));
            this.lblTagStruct = new System.Windows.Forms.Label();
            this.cmbTagStruct = new System.Windows.Forms.ComboBox();
            this.chkForceUpd = new System.Windows.Forms.CheckBox();
            this.chkOnlyCtrlScope = new System.Windows.Forms.CheckBox();
            this.chkCustomStr = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblTagStruct
            // 
            this.lblTagStruct.AccessibleDescription = ((string)(resources.GetObject("lblTagStruct.AccessibleDescription")));
            this.lblTagStruct.AccessibleName = ((string)(resources.GetObject("lblTagStruct.AccessibleName")));
            this.lblTagStruct.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTagStruct.Anchor")));
            this.lblTagStruct.AutoSize = ((bool)(resources.GetObject("lblTagStruct.AutoSize")));
            this.lblTagStruct.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTagStruct.Dock")));
            this.lblTagStruct.Enabled = ((bool)(resources.GetObject("lblTagStruct.Enabled")));
            this.lblTagStruct.Font = ((System.Drawing.Font)(resources.GetObject("lblTagStruct.Font")));
            this.lblTagStruct.Image = ((System.Drawing.Image)(resources.GetObject("lblTagStruct.Image")));
            this.lblTagStruct.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTagStruct.ImageAlign")));
            this.lblTagStruct.ImageIndex = ((int)(resources.GetObject("lblTagStruct.ImageIndex")));
            this.lblTagStruct.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTagStruct.ImeMode")));
            this.lblTagStruct.Location = ((System.Drawing.Point)(resources.GetObject("lblTagStruct.Location")));
            this.lblTagStruct.Name = "lblTagStruct";
            this.lblTagStruct.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTagStruct.RightToLeft")));
            this.lblTagStruct.Size = ((System.Drawing.Size)(resources.GetObject("lblTagStruct.Size")));
            this.lblTagStruct.TabIndex = ((int)(resources.GetObject("lblTagStruct.TabIndex")));
            this.lblTagStruct.Text = resources.GetString("lblTagStruct.Text");
            this.lblTagStruct.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTagStruct.TextAlign")));
            this.lblTagStruct.Visible = ((bool)(resources.GetObject("lblTagStruct.Visible")));
            // 
            // cmbTagStruct
            // 
            this.cmbTagStruct.AccessibleDescription = resources.GetString("cmbTagStruct.AccessibleDescription");
            this.cmbTagStruct.AccessibleName = resources.GetString("cmbTagStruct.AccessibleName");
            this.cmbTagStruct.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbTagStruct.Anchor")));
            this.cmbTagStruct.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbTagStruct.BackgroundImage")));
            this.cmbTagStruct.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbTagStruct.Dock")));
            this.cmbTagStruct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTagStruct.Enabled = ((bool)(resources.GetObject("cmbTagStruct.Enabled")));
            this.cmbTagStruct.Font = ((System.Drawing.Font)(resources.GetObject("cmbTagStruct.Font")));
            this.cmbTagStruct.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbTagStruct.ImeMode")));
            this.cmbTagStruct.IntegralHeight = ((bool)(resources.GetObject("cmbTagStruct.IntegralHeight")));
            this.cmbTagStruct.ItemHeight = ((int)(resources.GetObject("cmbTagStruct.ItemHeight")));
            this.cmbTagStruct.Items.AddRange(new object[] {
                                                              resources.GetString("cmbTagStruct.Items"),
                                                              resources.GetString("cmbTagStruct.Items1"),
                                                              resources.GetString("cmbTagStruct.Items2")});
            this.cmbTagStruct.Location = ((System.Drawing.Point)(resources.GetObject("cmbTagStruct.Location")));
            this.cmbTagStruct.MaxDropDownItems = ((int)(resources.GetObject("cmbTagStruct.MaxDropDownItems")));
            this.cmbTagStruct.MaxLength = ((int)(resources.GetObject("cmbTagStruct.MaxLength")));
            this.cmbTagStruct.Name = "cmbTagStruct";
            this.cmbTagStruct.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbTagStruct.RightToLeft")));
            this.cmbTagStruct.Size = ((System.Drawing.Size)(resources.GetObject("cmbTagStruct.Size")));
            this.cmbTagStruct.TabIndex = ((int)(resources.GetObject("cmbTagStruct.TabIndex")));
            this.cmbTagStruct.Text = resources.GetString("cmbTagStruct.Text");
            this.cmbTagStruct.Visible = ((bool)(resources.GetObject("cmbTagStruct.Visible")));
            this.cmbTagStruct.SelectedIndexChanged += new System.EventHandler(this.cmbTagStruct_SelectedIndexChanged);
            // 
            // chkForceUpd
            // 
            this.chkForceUpd.AccessibleDescription = resources.GetString("chkForceUpd.AccessibleDescription");
            this.chkForceUpd.AccessibleName = resources.GetString("chkForceUpd.AccessibleName");
            this.chkForceUpd.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkForceUpd.Anchor")));
            this.chkForceUpd.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkForceUpd.Appearance")));
            this.chkForceUpd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkForceUpd.BackgroundImage")));
            this.chkForceUpd.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkForceUpd.CheckAlign")));
            this.chkForceUpd.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkForceUpd.Dock")));
            this.chkForceUpd.Enabled = ((bool)(resources.GetObject("chkForceUpd.Enabled")));
            this.chkForceUpd.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkForceUpd.FlatStyle")));
            this.chkForceUpd.Font = ((System.Drawing.Font)(resources.GetObject("chkForceUpd.Font")));
            this.chkForceUpd.Image = ((System.Drawing.Image)(resources.GetObject("chkForceUpd.Image")));
            this.chkForceUpd.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkForceUpd.ImageAlign")));
            this.chkForceUpd.ImageIndex = ((int)(resources.GetObject("chkForceUpd.ImageIndex")));
            this.chkForceUpd.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkForceUpd.ImeMode")));
            this.chkForceUpd.Location = ((System.Drawing.Point)(resources.GetObject("chkForceUpd.Location")));
            this.chkForceUpd.Name = "chkForceUpd";
            this.chkForceUpd.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkForceUpd.RightToLeft")));
            this.chkForceUpd.Size = ((System.Drawing.Size)(resources.GetObject("chkForceUpd.Size")));
            this.chkForceUpd.TabIndex = ((int)(resources.GetObject("chkForceUpd.TabIndex")));
            this.chkForceUpd.Text = resources.GetString("chkForceUpd.Text");
            this.chkForceUpd.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkForceUpd.TextAlign")));
            this.chkForceUpd.Visible = ((bool)(resources.GetObject("chkForceUpd.Visible")));
            this.chkForceUpd.CheckedChanged += new System.EventHandler(this.chkForceUpd_CheckedChanged);
            // 
            // chkOnlyCtrlScope
            // 
            this.chkOnlyCtrlScope.AccessibleDescription = resources.GetString("chkOnlyCtrlScope.AccessibleDescription");
            this.chkOnlyCtrlScope.AccessibleName = resources.GetString("chkOnlyCtrlScope.AccessibleName");
            this.chkOnlyCtrlScope.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkOnlyCtrlScope.Anchor")));
            this.chkOnlyCtrlScope.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkOnlyCtrlScope.Appearance")));
            this.chkOnlyCtrlScope.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkOnlyCtrlScope.BackgroundImage")));
            this.chkOnlyCtrlScope.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOnlyCtrlScope.CheckAlign")));
            this.chkOnlyCtrlScope.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkOnlyCtrlScope.Dock")));
            this.chkOnlyCtrlScope.Enabled = ((bool)(resources.GetObject("chkOnlyCtrlScope.Enabled")));
            this.chkOnlyCtrlScope.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkOnlyCtrlScope.FlatStyle")));
            this.chkOnlyCtrlScope.Font = ((System.Drawing.Font)(resources.GetObject("chkOnlyCtrlScope.Font")));
            this.chkOnlyCtrlScope.Image = ((System.Drawing.Image)(resources.GetObject("chkOnlyCtrlScope.Image")));
            this.chkOnlyCtrlScope.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOnlyCtrlScope.ImageAlign")));
            this.chkOnlyCtrlScope.ImageIndex = ((int)(resources.GetObject("chkOnlyCtrlScope.ImageIndex")));
            this.chkOnlyCtrlScope.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkOnlyCtrlScope.ImeMode")));
            this.chkOnlyCtrlScope.Location = ((System.Drawing.Point)(resources.GetObject("chkOnlyCtrlScope.Location")));
            this.chkOnlyCtrlScope.Name = "chkOnlyCtrlScope";
            this.chkOnlyCtrlScope.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkOnlyCtrlScope.RightToLeft")));
            this.chkOnlyCtrlScope.Size = ((System.Drawing.Size)(resources.GetObject("chkOnlyCtrlScope.Size")));
            this.chkOnlyCtrlScope.TabIndex = ((int)(resources.GetObject("chkOnlyCtrlScope.TabIndex")));
            this.chkOnlyCtrlScope.Text = resources.GetString("chkOnlyCtrlScope.Text");
            this.chkOnlyCtrlScope.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkOnlyCtrlScope.TextAlign")));
            this.chkOnlyCtrlScope.Visible = ((bool)(resources.GetObject("chkOnlyCtrlScope.Visible")));
            // 
            // chkCustomStr
            // 
            this.chkCustomStr.AccessibleDescription = resources.GetString("chkCustomStr.AccessibleDescription");
            this.chkCustomStr.AccessibleName = resources.GetString("chkCustomStr.AccessibleName");
            this.chkCustomStr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkCustomStr.Anchor")));
            this.chkCustomStr.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkCustomStr.Appearance")));
            this.chkCustomStr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkCustomStr.BackgroundImage")));
            this.chkCustomStr.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCustomStr.CheckAlign")));
            this.chkCustomStr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkCustomStr.Dock")));
            this.chkCustomStr.Enabled = ((bool)(resources.GetObject("chkCustomStr.Enabled")));
            this.chkCustomStr.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkCustomStr.FlatStyle")));
            this.chkCustomStr.Font = ((System.Drawing.Font)(resources.GetObject("chkCustomStr.Font")));
            this.chkCustomStr.Image = ((System.Drawing.Image)(resources.GetObject("chkCustomStr.Image")));
            this.chkCustomStr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCustomStr.ImageAlign")));
            this.chkCustomStr.ImageIndex = ((int)(resources.GetObject("chkCustomStr.ImageIndex")));
            this.chkCustomStr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkCustomStr.ImeMode")));
            this.chkCustomStr.Location = ((System.Drawing.Point)(resources.GetObject("chkCustomStr.Location")));
            this.chkCustomStr.Name = "chkCustomStr";
            this.chkCustomStr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkCustomStr.RightToLeft")));
            this.chkCustomStr.Size = ((System.Drawing.Size)(resources.GetObject("chkCustomStr.Size")));
            this.chkCustomStr.TabIndex = ((int)(resources.GetObject("chkCustomStr.TabIndex")));
            this.chkCustomStr.Text = resources.GetString("chkCustomStr.Text");
            this.chkCustomStr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkCustomStr.TextAlign")));
            this.chkCustomStr.Visible = ((bool)(resources.GetObject("chkCustomStr.Visible")));
            // 
            // OFDPanelEx
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.chkCustomStr);
            this.Controls.Add(this.chkOnlyCtrlScope);
            this.Controls.Add(this.chkForceUpd);
            this.Controls.Add(this.cmbTagStruct);
            this.Controls.Add(this.lblTagStruct);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "OFDPanelEx";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.ResumeLayout(false);

        }
        #endregion

        private void cmbTagStruct_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ( this.Range == IMPORT_DATA_RANGE.NEW ) {
                chkForceUpd.Checked = false;
                chkForceUpd.Enabled = false;
            }
            else {
                chkForceUpd.Enabled = true;
            }
        }

        private void chkForceUpd_CheckedChanged(object sender, System.EventArgs e)
        {
            if ( this.chkForceUpd.Checked ) {
                MessageBox.Show(m_RM.GetString("FORCE_UPDATE_WARN_MSG"),
                                       m_RM.GetString("FORCE_UPDATE_WARN_TITLE"), 
                                       MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }        
        }

        /********************* PUBLIC PROPERTIES ******************************/
        public IMPORT_DATA_RANGE Range
        {
            get {
                switch ( this.cmbTagStruct.SelectedIndex ) {
                    case 0:
                        return IMPORT_DATA_RANGE.ALL;
                    case 1:
                        return IMPORT_DATA_RANGE.NEW;
                    case 2:
                        return IMPORT_DATA_RANGE.EXISTING;
                    default:
                        return IMPORT_DATA_RANGE.ALL;
                }
            }
        }

        public bool ImportControllerOnly
        {
            get {
                return this.chkOnlyCtrlScope.Checked;
            }
        }

        public bool ForceUpdate
        {
            get {
                return this.chkForceUpd.Checked;
            }
        }

        public bool CreateStringStruct
        {
            get
            {
                return this.chkCustomStr.Checked;
            }
        }

    }
}
