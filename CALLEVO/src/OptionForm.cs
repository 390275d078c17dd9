/*
 * Shows a fixed, topmost options dialog that loads three settings when it opens and saves them
 * only when OK is pressed. The startup-check flag is a DWORD in the local machine registry, the
 * transfer mode is a field of a project table row, and the address-range check goes through the
 * application-info get and set calls. The constructor raises an initialization flag around the
 * loading calls so that the programmatic selection of a radio button does not trigger the
 * mode-change warning. Cancel closes the dialog without writing anything.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CALLEVO
{
	/// <summary>
	/// Summary description for OptionForm.
	/// </summary>
	public class OptionForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// True only while the constructor runs InitializeString, SetInitializeValue and
		/// InitializeToolTip; rdNPXDiffTransferMode_CheckedChanged returns early while it is set.
		/// </summary>
		bool m_initilizing_flag = false;
		private System.Windows.Forms.GroupBox grbUpdate;
		private System.Windows.Forms.CheckBox cbxUpdate;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.GroupBox grbConnectionCheckMode;
		private System.Windows.Forms.RadioButton rdIDCompareMode;
		private System.Windows.Forms.RadioButton rdNPXDiffTransferMode;
		private System.Windows.Forms.ToolTip tt;
        private CheckBox cbxRTChkAddressRange;
		private System.ComponentModel.IContainer components;

        public OptionForm()
		{
			InitializeComponent();
			// The flag must be raised before SetInitializeValue, because that method may check
			// rdNPXDiffTransferMode, which would otherwise show the warning as the dialog opens.
			m_initilizing_flag = true;
			InitializeString();
			SetInitializeValue();
			InitializeToolTip();
			m_initilizing_flag = false;
		}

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

		#region Windows フォーム デザイナで生成されたコード 
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionForm));
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.grbUpdate = new System.Windows.Forms.GroupBox();
			this.cbxUpdate = new System.Windows.Forms.CheckBox();
			this.grbConnectionCheckMode = new System.Windows.Forms.GroupBox();
			this.rdNPXDiffTransferMode = new System.Windows.Forms.RadioButton();
			this.rdIDCompareMode = new System.Windows.Forms.RadioButton();
			this.tt = new System.Windows.Forms.ToolTip(this.components);
            this.cbxRTChkAddressRange = new System.Windows.Forms.CheckBox();
			this.grbUpdate.SuspendLayout();
			this.grbConnectionCheckMode.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// grbUpdate
			// 
			this.grbUpdate.Controls.Add(this.cbxUpdate);
			resources.ApplyResources(this.grbUpdate, "grbUpdate");
			this.grbUpdate.Name = "grbUpdate";
			this.grbUpdate.TabStop = false;
			// 
			// cbxUpdate
			// 
			this.cbxUpdate.Checked = true;
			this.cbxUpdate.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.cbxUpdate, "cbxUpdate");
			this.cbxUpdate.Name = "cbxUpdate";
			// 
			// grbConnectionCheckMode
			// 
			this.grbConnectionCheckMode.Controls.Add(this.rdNPXDiffTransferMode);
			this.grbConnectionCheckMode.Controls.Add(this.rdIDCompareMode);
			resources.ApplyResources(this.grbConnectionCheckMode, "grbConnectionCheckMode");
			this.grbConnectionCheckMode.Name = "grbConnectionCheckMode";
			this.grbConnectionCheckMode.TabStop = false;
			// 
			// rdNPXDiffTransferMode
			// 
			resources.ApplyResources(this.rdNPXDiffTransferMode, "rdNPXDiffTransferMode");
			this.rdNPXDiffTransferMode.Name = "rdNPXDiffTransferMode";
			this.rdNPXDiffTransferMode.TabStop = true;
			this.rdNPXDiffTransferMode.CheckedChanged += new System.EventHandler(this.rdNPXDiffTransferMode_CheckedChanged);
			// 
			// rdIDCompareMode
			// 
			this.rdIDCompareMode.Checked = true;
			resources.ApplyResources(this.rdIDCompareMode, "rdIDCompareMode");
			this.rdIDCompareMode.Name = "rdIDCompareMode";
			this.rdIDCompareMode.TabStop = true;
			this.rdIDCompareMode.CheckedChanged += new System.EventHandler(this.rdIDCompareMode_CheckedChanged);
			// 
			// tt
			// 
			this.tt.AutoPopDelay = 10000;
			this.tt.InitialDelay = 100;
			this.tt.ReshowDelay = 100;
			// 
			// cbxRTChkAddressRange
			// 
			this.cbxRTChkAddressRange.Checked = true;
			this.cbxRTChkAddressRange.CheckState = System.Windows.Forms.CheckState.Checked;
			resources.ApplyResources(this.cbxRTChkAddressRange, "cbxRTChkAddressRange");
			this.cbxRTChkAddressRange.Name = "cbxRTChkAddressRange";
			// 
			// OptionForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.cbxRTChkAddressRange);
			this.Controls.Add(this.grbConnectionCheckMode);
			this.Controls.Add(this.grbUpdate);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OptionForm";
			this.TopMost = true;
			this.grbUpdate.ResumeLayout(false);
			this.grbConnectionCheckMode.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			Microsoft.Win32.RegistryKey key;

			try
			{
				// When the key is missing, OpenSubKey returns null and SetValue throws; the catch
				// then creates the key and writes the value there, and a failure of that second
				// attempt is ignored.
				key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Peltetro\Pro-Server EX\Environment", true);
				key.SetValue("UpdateStartupCheck", cbxUpdate.CheckState == CheckState.Checked ? 1 : 0);
				key.Close();
			}
			catch
			{

				try
				{
					key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Peltetro\Pro-Server EX\Environment");
					key.SetValue("UpdateStartupCheck", cbxUpdate.CheckState == CheckState.Checked ? 1 : 0);
					key.Close();
				}
				catch
				{
				}

			}

			// SetRow loads the current row, so the mode comparison below uses the stored value
			// rather than the default.
			ObsaTia.Class.T_ProjectCommon project_common = new ObsaTia.Class.T_ProjectCommon();
			project_common.SetRow();
			// The table is only written when the selected radio differs from the stored mode, and
			// the assignment is bracketed by PackStart and PackEnd; PackClear runs on every OK.
			if ((project_common.NPXDiffTransferMode == false && rdNPXDiffTransferMode.Checked == true) ||
				(project_common.NPXDiffTransferMode == true && rdIDCompareMode.Checked == true))
			{
				ObsaTia.Class.TableManager.NPJTables.PackStart();

				if (rdNPXDiffTransferMode.Checked == true)
				{
					project_common.NPXDiffTransferMode = true;
				}
				else
				{ 
					project_common.NPXDiffTransferMode=false;
				}
				ObsaTia.Class.TableManager.NPJTables.PackEnd();
			}
			ObsaTia.Class.TableManager.NPJTables.PackClear();

            if(cbxRTChkAddressRange.CheckState == CheckState.Checked)
            {
                // A false return shows the localized INVALIDUAC message, but the dialog still
                // closes. The result of the unchecking call below is not checked.
                if (APSTEnv.APSTApplicationInfo.SetRTSymbolErrorChek(1) == false)
                {
                    MessageBox.Show(this.GetLocalString("INVALIDUAC"), "Option", 
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            else
            {
                APSTEnv.APSTApplicationInfo.SetRTSymbolErrorChek(0);
            }
			// Closed first: under Mono only closing a modal form enables its owner again.
			this.Close();
			this.Dispose();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
			this.Dispose();
		}

		private void InitializeString()
		{
			this.Text = GetLocalString("title.Text");
			grbUpdate.Text = GetLocalString("grbUpdate.Text");
			cbxUpdate.Text = GetLocalString("cbxUpdate.Text");

            grbConnectionCheckMode.Text = GetLocalString("grbConnectionCheckMode.Text");
            rdIDCompareMode.Text = GetLocalString("rdIDCompareMode.Text");
            rdNPXDiffTransferMode.Text = GetLocalString("rdNPXDiffTransferMode.Text");

            cbxRTChkAddressRange.Text = GetLocalString("cbxRTChkAddressRange.Text");

			// Takes the shared cancel-caption key rather than a key under this form's prefix.
			btnCancel.Text=(ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.btnCancel_Text));
		}

		private void InitializeToolTip()
		{
			tt.SetToolTip(rdIDCompareMode, GetLocalString("rdIDCompareMode.ToolTip"));
			tt.SetToolTip(rdNPXDiffTransferMode, GetLocalString("rdNPXDiffTransferMode.ToolTip"));
		}

		private string GetLocalString(string keyword)
		{
			string str;
			// For example, "title.Text" becomes "APST.OptionForm.title.Text".
			str = ObsaTia.Class.StringManager.GetString("APST.OptionForm." + keyword);
			return str;
		}

		private void SetInitializeValue()
		{
			// Keeps the default of 1 when the value is missing or is not an int, because the cast
			// throws; the catch then creates the key and writes 1.
			int updatecheck = 1;
			Microsoft.Win32.RegistryKey key;

			try
			{
				key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Peltetro\Pro-Server EX\Environment");
				updatecheck = (int)key.GetValue("UpdateStartupCheck");
				key.Close();
			}
			catch
			{
				try
				{
					key = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Peltetro\Pro-Server EX\Environment");
					key.SetValue("UpdateStartupCheck", updatecheck);
					key.Close();
				}
				catch
				{
				}

			}

			// The designer checks the box, so only a stored 0 unchecks it; a stored 2 leaves it
			// checked.
			if (updatecheck == 0)
			{
				cbxUpdate.CheckState = System.Windows.Forms.CheckState.Unchecked;
			}

			ObsaTia.Class.T_ProjectCommon project_common = new ObsaTia.Class.T_ProjectCommon();
			project_common.SetRow();

			if (project_common.NPXDiffTransferMode == true)
			{
				// Checking this radio clears rdIDCompareMode, which the designer selects by
				// default.
				rdNPXDiffTransferMode.Checked = true;
			}

            this.KeyPreview = true;

            if (APSTEnv.APSTApplicationInfo.GetRTSymbolErrorChek() == 1)
            {
                cbxRTChkAddressRange.CheckState = System.Windows.Forms.CheckState.Checked;
            }
            else
            {
                cbxRTChkAddressRange.CheckState = System.Windows.Forms.CheckState.Unchecked;
            }
		}

		private void rdIDCompareMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_initilizing_flag == true)
			{
			}
		}

		private void rdNPXDiffTransferMode_CheckedChanged(object sender, System.EventArgs e)
		{
			if(m_initilizing_flag == true)
			{
				return;
			}
			
			// The handler also runs when the radio becomes unchecked, so the check limits the
			// warning to switching into this mode.
			if(rdNPXDiffTransferMode.Checked == true)
			{
				ObsaTia.Class.MessageManager.WarningMessage(this,APSTEnv.SMK.APST_OptionForm_rdNPXDiffTransferMode_Text,APSTEnv.SMK.NPXDiffTransferChangeWarningMessage);
			}
		}  
	}
}
