/*
 * Shows one worksheet's configuration, resource and worksheet names and, in edit mode, lets the
 * user change them. The caller builds the dialog with the edit flag and the existing worksheet
 * list, then fills m_stWorkSheet (and m_iIndexInList when an existing entry is being edited)
 * before showing it. On load the names go into the text boxes. OK checks each box as an identifier
 * through VARFile.IsValidVarName, writes the texts back into m_stWorkSheet, and refuses a name
 * triple that matches another list entry. Only then does it close with DialogResult.OK, after
 * which the caller reads m_stWorkSheet.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Text;
using BradeVel.BaseClasses.EditDriver.Interface;
using System.Drawing;
using System.Resources;
using System.Reflection;

#endregion

namespace BradeVel.Drivers.PRIVATO
{
	/// <summary>
	/// WorkSheet edit dialog.
	/// </summary>
	public class WorkSheet : System.Windows.Forms.Form
	{
        /// <summary>
        /// Its DialogResult is Cancel and it is the form's CancelButton, so a click or Esc closes
        /// the dialog with Cancel and skips every check in btOK_Click.
        /// </summary>
        private System.Windows.Forms.Button btCancel;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Label lbConfiguration;
        private System.Windows.Forms.TextBox tbConfiguration;
        private System.Windows.Forms.TextBox tbResource;
        private System.Windows.Forms.Label lbResource;
        private System.Windows.Forms.TextBox tbWorksheet;
        private System.Windows.Forms.Label lbWorksheet;

        private ResourceManager m_rmString;
        /// <summary>
        /// Works both ways: its names fill the boxes on load, and an accepted OK overwrites them
        /// with the typed text.
        /// </summary>
        public VarWorksheet m_stWorkSheet;
        /// <summary>
        /// Read only by the duplicate check and never changed here; each entry's three names go
        /// through ToUpper, so none may be null.
        /// </summary>
        private VarWorksheet[] m_stWorkSheetList;
        /// <summary>
        /// Position of m_stWorkSheet within m_stWorkSheetList; -1 means it is not in the list.
        /// </summary>
        public int m_iIndexInList = -1;
        
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// WorkSheets constructor.
		/// </summary>
		/// <param name="bEnableEdit">Is edit enable.</param>
        /// <param name="stWorkSheetList">Worksheet list.</param>
        public WorkSheet(bool bEnableEdit, VarWorksheet[] stWorkSheetList)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Init string resource manager.
            String sResourceFile = String.Format("{0}.String", this.GetType().Namespace);
            // The base name comes from the namespace, for example
            // "BradeVel.Drivers.PRIVATO.String".
            m_rmString = new ResourceManager(sResourceFile, Assembly.GetExecutingAssembly());

            // In view mode the boxes are disabled as well as OK being hidden, so the names cannot
            // be changed.
            this.tbConfiguration.Enabled = bEnableEdit;
            this.tbResource.Enabled = bEnableEdit;
            this.tbWorksheet.Enabled = bEnableEdit;

			// In view mode OK is hidden and Cancel becomes Close, so the dialog can only be
			// dismissed without saving.
			if (!bEnableEdit)
			{
                this.Text += String.Format(" - {0}", m_rmString.GetString("VAR_EDIT_VIEW"));
				this.btOK.Enabled = false;
				this.btOK.Visible = false;
				this.btCancel.Text = m_rmString.GetString("VAR_TITLE_CLOSE");
			}

            m_stWorkSheetList = stWorkSheetList;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new System.Resources.ResourceManager(typeof(WorkSheet));
            this.btCancel = new System.Windows.Forms.Button();
            this.btOK = new System.Windows.Forms.Button();
            this.lbConfiguration = new System.Windows.Forms.Label();
            this.tbConfiguration = new System.Windows.Forms.TextBox();
            this.tbResource = new System.Windows.Forms.TextBox();
            this.lbResource = new System.Windows.Forms.Label();
            this.tbWorksheet = new System.Windows.Forms.TextBox();
            this.lbWorksheet = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btCancel
            // 
            this.btCancel.AccessibleDescription = resources.GetString("btCancel.AccessibleDescription");
            this.btCancel.AccessibleName = resources.GetString("btCancel.AccessibleName");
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
            // btOK
            // 
            this.btOK.AccessibleDescription = resources.GetString("btOK.AccessibleDescription");
            this.btOK.AccessibleName = resources.GetString("btOK.AccessibleName");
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
            // lbConfiguration
            // 
            this.lbConfiguration.AccessibleDescription = resources.GetString("lbConfiguration.AccessibleDescription");
            this.lbConfiguration.AccessibleName = resources.GetString("lbConfiguration.AccessibleName");
            this.lbConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbConfiguration.Anchor")));
            this.lbConfiguration.AutoSize = ((bool)(resources.GetObject("lbConfiguration.AutoSize")));
            this.lbConfiguration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbConfiguration.Dock")));
            this.lbConfiguration.Enabled = ((bool)(resources.GetObject("lbConfiguration.Enabled")));
            this.lbConfiguration.Font = ((System.Drawing.Font)(resources.GetObject("lbConfiguration.Font")));
            this.lbConfiguration.Image = ((System.Drawing.Image)(resources.GetObject("lbConfiguration.Image")));
            this.lbConfiguration.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConfiguration.ImageAlign")));
            this.lbConfiguration.ImageIndex = ((int)(resources.GetObject("lbConfiguration.ImageIndex")));
            this.lbConfiguration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbConfiguration.ImeMode")));
            this.lbConfiguration.Location = ((System.Drawing.Point)(resources.GetObject("lbConfiguration.Location")));
            this.lbConfiguration.Name = "lbConfiguration";
            this.lbConfiguration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbConfiguration.RightToLeft")));
            this.lbConfiguration.Size = ((System.Drawing.Size)(resources.GetObject("lbConfiguration.Size")));
            this.lbConfiguration.TabIndex = ((int)(resources.GetObject("lbConfiguration.TabIndex")));
            this.lbConfiguration.Text = resources.GetString("lbConfiguration.Text");
            this.lbConfiguration.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConfiguration.TextAlign")));
            this.lbConfiguration.Visible = ((bool)(resources.GetObject("lbConfiguration.Visible")));
            // 
            // tbConfiguration
            // 
            this.tbConfiguration.AccessibleDescription = resources.GetString("tbConfiguration.AccessibleDescription");
            this.tbConfiguration.AccessibleName = resources.GetString("tbConfiguration.AccessibleName");
            this.tbConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbConfiguration.Anchor")));
            this.tbConfiguration.AutoSize = ((bool)(resources.GetObject("tbConfiguration.AutoSize")));
            this.tbConfiguration.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbConfiguration.BackgroundImage")));
            this.tbConfiguration.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbConfiguration.Dock")));
            this.tbConfiguration.Enabled = ((bool)(resources.GetObject("tbConfiguration.Enabled")));
            this.tbConfiguration.Font = ((System.Drawing.Font)(resources.GetObject("tbConfiguration.Font")));
            this.tbConfiguration.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbConfiguration.ImeMode")));
            this.tbConfiguration.Location = ((System.Drawing.Point)(resources.GetObject("tbConfiguration.Location")));
            this.tbConfiguration.MaxLength = ((int)(resources.GetObject("tbConfiguration.MaxLength")));
            this.tbConfiguration.Multiline = ((bool)(resources.GetObject("tbConfiguration.Multiline")));
            this.tbConfiguration.Name = "tbConfiguration";
            this.tbConfiguration.PasswordChar = ((char)(resources.GetObject("tbConfiguration.PasswordChar")));
            this.tbConfiguration.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbConfiguration.RightToLeft")));
            this.tbConfiguration.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbConfiguration.ScrollBars")));
            this.tbConfiguration.Size = ((System.Drawing.Size)(resources.GetObject("tbConfiguration.Size")));
            this.tbConfiguration.TabIndex = ((int)(resources.GetObject("tbConfiguration.TabIndex")));
            this.tbConfiguration.Text = resources.GetString("tbConfiguration.Text");
            this.tbConfiguration.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbConfiguration.TextAlign")));
            this.tbConfiguration.Visible = ((bool)(resources.GetObject("tbConfiguration.Visible")));
            this.tbConfiguration.WordWrap = ((bool)(resources.GetObject("tbConfiguration.WordWrap")));
            // 
            // tbResource
            // 
            this.tbResource.AccessibleDescription = resources.GetString("tbResource.AccessibleDescription");
            this.tbResource.AccessibleName = resources.GetString("tbResource.AccessibleName");
            this.tbResource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbResource.Anchor")));
            this.tbResource.AutoSize = ((bool)(resources.GetObject("tbResource.AutoSize")));
            this.tbResource.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbResource.BackgroundImage")));
            this.tbResource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbResource.Dock")));
            this.tbResource.Enabled = ((bool)(resources.GetObject("tbResource.Enabled")));
            this.tbResource.Font = ((System.Drawing.Font)(resources.GetObject("tbResource.Font")));
            this.tbResource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbResource.ImeMode")));
            this.tbResource.Location = ((System.Drawing.Point)(resources.GetObject("tbResource.Location")));
            this.tbResource.MaxLength = ((int)(resources.GetObject("tbResource.MaxLength")));
            this.tbResource.Multiline = ((bool)(resources.GetObject("tbResource.Multiline")));
            this.tbResource.Name = "tbResource";
            this.tbResource.PasswordChar = ((char)(resources.GetObject("tbResource.PasswordChar")));
            this.tbResource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbResource.RightToLeft")));
            this.tbResource.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbResource.ScrollBars")));
            this.tbResource.Size = ((System.Drawing.Size)(resources.GetObject("tbResource.Size")));
            this.tbResource.TabIndex = ((int)(resources.GetObject("tbResource.TabIndex")));
            this.tbResource.Text = resources.GetString("tbResource.Text");
            this.tbResource.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbResource.TextAlign")));
            this.tbResource.Visible = ((bool)(resources.GetObject("tbResource.Visible")));
            this.tbResource.WordWrap = ((bool)(resources.GetObject("tbResource.WordWrap")));
            // 
            // lbResource
            // 
            this.lbResource.AccessibleDescription = resources.GetString("lbResource.AccessibleDescription");
            this.lbResource.AccessibleName = resources.GetString("lbResource.AccessibleName");
            this.lbResource.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbResource.Anchor")));
            this.lbResource.AutoSize = ((bool)(resources.GetObject("lbResource.AutoSize")));
            this.lbResource.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbResource.Dock")));
            this.lbResource.Enabled = ((bool)(resources.GetObject("lbResource.Enabled")));
            this.lbResource.Font = ((System.Drawing.Font)(resources.GetObject("lbResource.Font")));
            this.lbResource.Image = ((System.Drawing.Image)(resources.GetObject("lbResource.Image")));
            this.lbResource.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbResource.ImageAlign")));
            this.lbResource.ImageIndex = ((int)(resources.GetObject("lbResource.ImageIndex")));
            this.lbResource.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbResource.ImeMode")));
            this.lbResource.Location = ((System.Drawing.Point)(resources.GetObject("lbResource.Location")));
            this.lbResource.Name = "lbResource";
            this.lbResource.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbResource.RightToLeft")));
            this.lbResource.Size = ((System.Drawing.Size)(resources.GetObject("lbResource.Size")));
            this.lbResource.TabIndex = ((int)(resources.GetObject("lbResource.TabIndex")));
            this.lbResource.Text = resources.GetString("lbResource.Text");
            this.lbResource.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbResource.TextAlign")));
            this.lbResource.Visible = ((bool)(resources.GetObject("lbResource.Visible")));
            // 
            // tbWorksheet
            // 
            this.tbWorksheet.AccessibleDescription = resources.GetString("tbWorksheet.AccessibleDescription");
            this.tbWorksheet.AccessibleName = resources.GetString("tbWorksheet.AccessibleName");
            this.tbWorksheet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbWorksheet.Anchor")));
            this.tbWorksheet.AutoSize = ((bool)(resources.GetObject("tbWorksheet.AutoSize")));
            this.tbWorksheet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbWorksheet.BackgroundImage")));
            this.tbWorksheet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbWorksheet.Dock")));
            this.tbWorksheet.Enabled = ((bool)(resources.GetObject("tbWorksheet.Enabled")));
            this.tbWorksheet.Font = ((System.Drawing.Font)(resources.GetObject("tbWorksheet.Font")));
            this.tbWorksheet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbWorksheet.ImeMode")));
            this.tbWorksheet.Location = ((System.Drawing.Point)(resources.GetObject("tbWorksheet.Location")));
            this.tbWorksheet.MaxLength = ((int)(resources.GetObject("tbWorksheet.MaxLength")));
            this.tbWorksheet.Multiline = ((bool)(resources.GetObject("tbWorksheet.Multiline")));
            this.tbWorksheet.Name = "tbWorksheet";
            this.tbWorksheet.PasswordChar = ((char)(resources.GetObject("tbWorksheet.PasswordChar")));
            this.tbWorksheet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbWorksheet.RightToLeft")));
            this.tbWorksheet.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbWorksheet.ScrollBars")));
            this.tbWorksheet.Size = ((System.Drawing.Size)(resources.GetObject("tbWorksheet.Size")));
            this.tbWorksheet.TabIndex = ((int)(resources.GetObject("tbWorksheet.TabIndex")));
            this.tbWorksheet.Text = resources.GetString("tbWorksheet.Text");
            this.tbWorksheet.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbWorksheet.TextAlign")));
            this.tbWorksheet.Visible = ((bool)(resources.GetObject("tbWorksheet.Visible")));
            this.tbWorksheet.WordWrap = ((bool)(resources.GetObject("tbWorksheet.WordWrap")));
            // 
            // lbWorksheet
            // 
            this.lbWorksheet.AccessibleDescription = resources.GetString("lbWorksheet.AccessibleDescription");
            this.lbWorksheet.AccessibleName = resources.GetString("lbWorksheet.AccessibleName");
            this.lbWorksheet.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWorksheet.Anchor")));
            this.lbWorksheet.AutoSize = ((bool)(resources.GetObject("lbWorksheet.AutoSize")));
            this.lbWorksheet.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWorksheet.Dock")));
            this.lbWorksheet.Enabled = ((bool)(resources.GetObject("lbWorksheet.Enabled")));
            this.lbWorksheet.Font = ((System.Drawing.Font)(resources.GetObject("lbWorksheet.Font")));
            this.lbWorksheet.Image = ((System.Drawing.Image)(resources.GetObject("lbWorksheet.Image")));
            this.lbWorksheet.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWorksheet.ImageAlign")));
            this.lbWorksheet.ImageIndex = ((int)(resources.GetObject("lbWorksheet.ImageIndex")));
            this.lbWorksheet.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWorksheet.ImeMode")));
            this.lbWorksheet.Location = ((System.Drawing.Point)(resources.GetObject("lbWorksheet.Location")));
            this.lbWorksheet.Name = "lbWorksheet";
            this.lbWorksheet.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWorksheet.RightToLeft")));
            this.lbWorksheet.Size = ((System.Drawing.Size)(resources.GetObject("lbWorksheet.Size")));
            this.lbWorksheet.TabIndex = ((int)(resources.GetObject("lbWorksheet.TabIndex")));
            this.lbWorksheet.Text = resources.GetString("lbWorksheet.Text");
            this.lbWorksheet.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWorksheet.TextAlign")));
            this.lbWorksheet.Visible = ((bool)(resources.GetObject("lbWorksheet.Visible")));
            // 
            // WorkSheet
            // 
            this.AcceptButton = this.btOK;
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CancelButton = this.btCancel;
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.tbWorksheet);
            this.Controls.Add(this.tbResource);
            this.Controls.Add(this.tbConfiguration);
            this.Controls.Add(this.lbWorksheet);
            this.Controls.Add(this.lbResource);
            this.Controls.Add(this.lbConfiguration);
            this.Controls.Add(this.btCancel);
            this.Controls.Add(this.btOK);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximizeBox = false;
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimizeBox = false;
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "WorkSheet";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.ControlBox = false;
            this.Load += new System.EventHandler(this.WorkSheet_Load);
            this.ResumeLayout(false);

		}
		#endregion

        // Refresh dialog with selected worksheet.
        private void WorkSheet_Load(object sender, System.EventArgs e)
        {
            // m_stWorkSheet must be set by the caller before the dialog is shown.
            tbConfiguration.Text = m_stWorkSheet.m_strConfigurationName;
            tbResource.Text = m_stWorkSheet.m_strResourceName;
            tbWorksheet.Text = m_stWorkSheet.m_strWorkSheetName;
        }

        private void btOK_Click(object sender, System.EventArgs e)
        {
            // CheckWorkSheetName has already focused and selected the failing box, so returning
            // here leaves the dialog open for correction.
            if (!CheckWorkSheetName())
            {
                MessageBox.Show(this, m_rmString.GetString("VAR_MSG_WORKSHEET_FORMAT"),
                            m_rmString.GetString("VAR_TITLE_WORKSHEET_ERROR"),
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The duplicate loop below compares against these values, so they are copied in before
            // it runs.
            m_stWorkSheet.m_strConfigurationName = tbConfiguration.Text;
            m_stWorkSheet.m_strResourceName = tbResource.Text;
            m_stWorkSheet.m_strWorkSheetName = tbWorksheet.Text;

            // For example, a list holding (CFG, RES1, MAIN) rejects (cfg, res1, main) unless
            // m_iIndexInList points at that entry; (CFG, RES1, AUX) passes because only a full
            // three-name match counts.
            for (int i = 0; i < m_stWorkSheetList.Length; i++)
            {
                // Skips the entry being edited so it does not count as its own duplicate; with the
                // default -1 every entry is compared. All three names must match, compared
                // case-insensitively through ToUpper.
                if (i != m_iIndexInList
                    && m_stWorkSheetList[i].m_strConfigurationName.ToUpper() == m_stWorkSheet.m_strConfigurationName.ToUpper()
                    && m_stWorkSheetList[i].m_strResourceName.ToUpper() == m_stWorkSheet.m_strResourceName.ToUpper()
                    && m_stWorkSheetList[i].m_strWorkSheetName.ToUpper() == m_stWorkSheet.m_strWorkSheetName.ToUpper())
                {
                    MessageBox.Show(this, m_rmString.GetString("VAR_MSG_WORKSHEET_EXIST"),
                                m_rmString.GetString("VAR_TITLE_WORKSHEET_ERROR"));
                    return;
                }
            }

            // This is the only path that sets OK, so a caller that checks for DialogResult.OK sees
            // only validated, non-duplicate names.
            DialogResult = DialogResult.OK;

            Close();
        }

        /// <summary>
        /// For example, "Res_1" passes, while "1Res" (leading digit), "Res-1" (hyphen) and a
        /// 25-character name fail. An empty resource or worksheet name also fails, since the
        /// identifier check needs at least one character.
        /// </summary>
        private bool CheckWorkSheetName()
        {
            // The configuration name is optional: an empty one skips the check. The resource and
            // worksheet names are always checked, each limited to 24.
            if (tbConfiguration.Text != "" 
                && !VARFile.IsValidVarName(tbConfiguration.Text, 24))
            {
                tbConfiguration.Focus();
                tbConfiguration.SelectAll();
                return false;
            }
            // Boxes are checked in screen order, and the first failure stops the check, so only
            // one box is focused per attempt.
            if (!VARFile.IsValidVarName(tbResource.Text, 24))
            {
                tbResource.Focus();
                tbResource.SelectAll();
                return false;
            }
            if (!VARFile.IsValidVarName(tbWorksheet.Text, 24))
            {
                tbWorksheet.Focus();
                tbWorksheet.SelectAll();
                return false;
            }

            return true;
        }
    }
}
