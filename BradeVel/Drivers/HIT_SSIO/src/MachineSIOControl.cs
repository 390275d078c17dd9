/*
 * A settings panel offers a choice between two models, set by the rdS10V and rdS10mini radio
 * buttons, plus a hexadecimal extended address in txtExtAddress. DoDataExchange uses the base
 * class DDX helpers to map the radio pair to the "[node],model" key and the text box to
 * "[node],ExtAddress". It left-pads the address with zeros up to the box's MaxLength. The key
 * handlers keep the text to hex digits whose value is at most 0xFFFFFFFF, and strPreExtAddress
 * holds the last accepted text to roll back to. Checking rdS10V disables the address label and
 * box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BradeVel.Drivers.HIT_SSIO
{
	public class MachineSIOControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
       //--變數宣告處--------------------------------
        private System.Windows.Forms.RadioButton rdS10mini;
        private System.Windows.Forms.Label lbWarning;
        private System.Windows.Forms.RadioButton rdS10V;
        private System.Windows.Forms.Label lbPlcModel;
        /// <summary>
        /// Key suffix shared by the title table and the address data exchange, so renaming it
        /// changes the stored node key for both.
        /// </summary>
        private string DefExtAddress = "ExtAddress";
        private System.Windows.Forms.Button bnDefault;
        private System.Windows.Forms.Label lbExtMemAddress;
        private System.Windows.Forms.TextBox txtExtAddress;
		//--End---------------------------------------
        /// <summary> 
        /// 必要的設計工具變數。
        /// </summary>
		private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// MachineSIOControl Constructor
        /// </summary>
        public MachineSIOControl()
		{
			// 此為 Windows.Forms 設計工具所要求的呼叫。
			InitializeComponent();

            //MultiLanguage----
            m_TitleTbl[string.Format("[node],{0}", "model")]      = lbPlcModel.Text;
            // Captions are registered under the same key strings DoDataExchange uses, so each
            // title lines up with its stored value.
            m_TitleTbl[string.Format("[node],{0}", DefExtAddress)]      = lbExtMemAddress.Text;
            //MultiLanguage----
		}

		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer 產生的程式碼
		/// <summary> 
		/// 此為 Designer 支援所需的方法 - 請勿使用程式碼編輯器
		/// 修改這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = 
				new System.Resources.ResourceManager(typeof(MachineSIOControl));
			this.lbWarning = new System.Windows.Forms.Label();
			this.rdS10mini = new System.Windows.Forms.RadioButton();
			this.rdS10V = new System.Windows.Forms.RadioButton();
			this.lbPlcModel = new System.Windows.Forms.Label();
			this.bnDefault = new System.Windows.Forms.Button();
			this.lbExtMemAddress = new System.Windows.Forms.Label();
			this.txtExtAddress = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lbWarning
			// 
			this.lbWarning.AccessibleDescription = resources.GetString("lbWarning.AccessibleDescription");
			this.lbWarning.AccessibleName = resources.GetString("lbWarning.AccessibleName");
			this.lbWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWarning.Anchor")));
			this.lbWarning.AutoSize = ((bool)(resources.GetObject("lbWarning.AutoSize")));
			this.lbWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWarning.Dock")));
			this.lbWarning.Enabled = ((bool)(resources.GetObject("lbWarning.Enabled")));
			this.lbWarning.Font = ((System.Drawing.Font)(resources.GetObject("lbWarning.Font")));
			this.lbWarning.Image = ((System.Drawing.Image)(resources.GetObject("lbWarning.Image")));
			this.lbWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWarning.ImageAlign")));
			this.lbWarning.ImageIndex = ((int)(resources.GetObject("lbWarning.ImageIndex")));
			this.lbWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWarning.ImeMode")));
			this.lbWarning.Location = ((System.Drawing.Point)(resources.GetObject("lbWarning.Location")));
			this.lbWarning.Name = "lbWarning";
			this.lbWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWarning.RightToLeft")));
			this.lbWarning.Size = ((System.Drawing.Size)(resources.GetObject("lbWarning.Size")));
			this.lbWarning.TabIndex = ((int)(resources.GetObject("lbWarning.TabIndex")));
			this.lbWarning.Text = resources.GetString("lbWarning.Text");
			this.lbWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWarning.TextAlign")));
			this.lbWarning.Visible = ((bool)(resources.GetObject("lbWarning.Visible")));
			// 
			// rdS10mini
			// 
			this.rdS10mini.AccessibleDescription = resources.GetString("rdS10mini.AccessibleDescription");
			this.rdS10mini.AccessibleName = resources.GetString("rdS10mini.AccessibleName");
			this.rdS10mini.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdS10mini.Anchor")));
			this.rdS10mini.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdS10mini.Appearance")));
			this.rdS10mini.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdS10mini.BackgroundImage")));
			this.rdS10mini.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdS10mini.CheckAlign")));
			this.rdS10mini.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdS10mini.Dock")));
			this.rdS10mini.Enabled = ((bool)(resources.GetObject("rdS10mini.Enabled")));
			this.rdS10mini.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdS10mini.FlatStyle")));
			this.rdS10mini.Font = ((System.Drawing.Font)(resources.GetObject("rdS10mini.Font")));
			this.rdS10mini.Image = ((System.Drawing.Image)(resources.GetObject("rdS10mini.Image")));
			this.rdS10mini.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdS10mini.ImageAlign")));
			this.rdS10mini.ImageIndex = ((int)(resources.GetObject("rdS10mini.ImageIndex")));
			this.rdS10mini.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdS10mini.ImeMode")));
			this.rdS10mini.Location = ((System.Drawing.Point)(resources.GetObject("rdS10mini.Location")));
			this.rdS10mini.Name = "rdS10mini";
			this.rdS10mini.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdS10mini.RightToLeft")));
			this.rdS10mini.Size = ((System.Drawing.Size)(resources.GetObject("rdS10mini.Size")));
			this.rdS10mini.TabIndex = ((int)(resources.GetObject("rdS10mini.TabIndex")));
			this.rdS10mini.Text = resources.GetString("rdS10mini.Text");
			this.rdS10mini.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdS10mini.TextAlign")));
			this.rdS10mini.Visible = ((bool)(resources.GetObject("rdS10mini.Visible")));
			// 
			// rdS10V
			// 
			this.rdS10V.AccessibleDescription = resources.GetString("rdS10V.AccessibleDescription");
			this.rdS10V.AccessibleName = resources.GetString("rdS10V.AccessibleName");
			this.rdS10V.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rdS10V.Anchor")));
			this.rdS10V.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rdS10V.Appearance")));
			this.rdS10V.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rdS10V.BackgroundImage")));
			this.rdS10V.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdS10V.CheckAlign")));
			this.rdS10V.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rdS10V.Dock")));
			this.rdS10V.Enabled = ((bool)(resources.GetObject("rdS10V.Enabled")));
			this.rdS10V.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rdS10V.FlatStyle")));
			this.rdS10V.Font = ((System.Drawing.Font)(resources.GetObject("rdS10V.Font")));
			this.rdS10V.Image = ((System.Drawing.Image)(resources.GetObject("rdS10V.Image")));
			this.rdS10V.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdS10V.ImageAlign")));
			this.rdS10V.ImageIndex = ((int)(resources.GetObject("rdS10V.ImageIndex")));
			this.rdS10V.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rdS10V.ImeMode")));
			this.rdS10V.Location = ((System.Drawing.Point)(resources.GetObject("rdS10V.Location")));
			this.rdS10V.Name = "rdS10V";
			this.rdS10V.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rdS10V.RightToLeft")));
			this.rdS10V.Size = ((System.Drawing.Size)(resources.GetObject("rdS10V.Size")));
			this.rdS10V.TabIndex = ((int)(resources.GetObject("rdS10V.TabIndex")));
			this.rdS10V.Text = resources.GetString("rdS10V.Text");
			this.rdS10V.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rdS10V.TextAlign")));
			this.rdS10V.Visible = ((bool)(resources.GetObject("rdS10V.Visible")));
			this.rdS10V.CheckedChanged += new System.EventHandler(this.rdS10V_CheckedChanged);
			// 
			// lbPlcModel
			// 
			this.lbPlcModel.AccessibleDescription = resources.GetString("lbPlcModel.AccessibleDescription");
			this.lbPlcModel.AccessibleName = resources.GetString("lbPlcModel.AccessibleName");
			this.lbPlcModel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbPlcModel.Anchor")));
			this.lbPlcModel.AutoSize = ((bool)(resources.GetObject("lbPlcModel.AutoSize")));
			this.lbPlcModel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbPlcModel.Dock")));
			this.lbPlcModel.Enabled = ((bool)(resources.GetObject("lbPlcModel.Enabled")));
			this.lbPlcModel.Font = ((System.Drawing.Font)(resources.GetObject("lbPlcModel.Font")));
			this.lbPlcModel.Image = ((System.Drawing.Image)(resources.GetObject("lbPlcModel.Image")));
			this.lbPlcModel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPlcModel.ImageAlign")));
			this.lbPlcModel.ImageIndex = ((int)(resources.GetObject("lbPlcModel.ImageIndex")));
			this.lbPlcModel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbPlcModel.ImeMode")));
			this.lbPlcModel.Location = ((System.Drawing.Point)(resources.GetObject("lbPlcModel.Location")));
			this.lbPlcModel.Name = "lbPlcModel";
			this.lbPlcModel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbPlcModel.RightToLeft")));
			this.lbPlcModel.Size = ((System.Drawing.Size)(resources.GetObject("lbPlcModel.Size")));
			this.lbPlcModel.TabIndex = ((int)(resources.GetObject("lbPlcModel.TabIndex")));
			this.lbPlcModel.Text = resources.GetString("lbPlcModel.Text");
			this.lbPlcModel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPlcModel.TextAlign")));
			this.lbPlcModel.Visible = ((bool)(resources.GetObject("lbPlcModel.Visible")));
			// 
			// bnDefault
			// 
			this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
			this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
			this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
			this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
			this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
			this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
			this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
			this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
			this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
			this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
			this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
			this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
			this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
			this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
			this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
			this.bnDefault.Text = resources.GetString("bnDefault.Text");
			this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
			this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
			this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
			// 
			// lbExtMemAddress
			// 
			this.lbExtMemAddress.AccessibleDescription = resources.GetString("lbExtMemAddress.AccessibleDescription");
			this.lbExtMemAddress.AccessibleName = resources.GetString("lbExtMemAddress.AccessibleName");
			this.lbExtMemAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbExtMemAddress.Anchor")));
			this.lbExtMemAddress.AutoSize = ((bool)(resources.GetObject("lbExtMemAddress.AutoSize")));
			this.lbExtMemAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbExtMemAddress.Dock")));
			this.lbExtMemAddress.Enabled = ((bool)(resources.GetObject("lbExtMemAddress.Enabled")));
			this.lbExtMemAddress.Font = ((System.Drawing.Font)(resources.GetObject("lbExtMemAddress.Font")));
			this.lbExtMemAddress.Image = ((System.Drawing.Image)(resources.GetObject("lbExtMemAddress.Image")));
			this.lbExtMemAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbExtMemAddress.ImageAlign")));
			this.lbExtMemAddress.ImageIndex = ((int)(resources.GetObject("lbExtMemAddress.ImageIndex")));
			this.lbExtMemAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbExtMemAddress.ImeMode")));
			this.lbExtMemAddress.Location = ((System.Drawing.Point)(resources.GetObject("lbExtMemAddress.Location")));
			this.lbExtMemAddress.Name = "lbExtMemAddress";
			this.lbExtMemAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbExtMemAddress.RightToLeft")));
			this.lbExtMemAddress.Size = ((System.Drawing.Size)(resources.GetObject("lbExtMemAddress.Size")));
			this.lbExtMemAddress.TabIndex = ((int)(resources.GetObject("lbExtMemAddress.TabIndex")));
			this.lbExtMemAddress.Text = resources.GetString("lbExtMemAddress.Text");
			this.lbExtMemAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbExtMemAddress.TextAlign")));
			this.lbExtMemAddress.Visible = ((bool)(resources.GetObject("lbExtMemAddress.Visible")));
			// 
			// txtExtAddress
			// 
			this.txtExtAddress.AccessibleDescription = resources.GetString("txtExtAddress.AccessibleDescription");
			this.txtExtAddress.AccessibleName = resources.GetString("txtExtAddress.AccessibleName");
			this.txtExtAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("txtExtAddress.Anchor")));
			this.txtExtAddress.AutoSize = ((bool)(resources.GetObject("txtExtAddress.AutoSize")));
			this.txtExtAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("txtExtAddress.BackgroundImage")));
			this.txtExtAddress.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtExtAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("txtExtAddress.Dock")));
			this.txtExtAddress.Enabled = ((bool)(resources.GetObject("txtExtAddress.Enabled")));
			this.txtExtAddress.Font = ((System.Drawing.Font)(resources.GetObject("txtExtAddress.Font")));
			this.txtExtAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("txtExtAddress.ImeMode")));
			this.txtExtAddress.Location = ((System.Drawing.Point)(resources.GetObject("txtExtAddress.Location")));
			this.txtExtAddress.MaxLength = ((int)(resources.GetObject("txtExtAddress.MaxLength")));
			this.txtExtAddress.Multiline = ((bool)(resources.GetObject("txtExtAddress.Multiline")));
			this.txtExtAddress.Name = "txtExtAddress";
			this.txtExtAddress.PasswordChar = ((char)(resources.GetObject("txtExtAddress.PasswordChar")));
			this.txtExtAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("txtExtAddress.RightToLeft")));
			this.txtExtAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("txtExtAddress.ScrollBars")));
			this.txtExtAddress.Size = ((System.Drawing.Size)(resources.GetObject("txtExtAddress.Size")));
			this.txtExtAddress.TabIndex = ((int)(resources.GetObject("txtExtAddress.TabIndex")));
			this.txtExtAddress.Text = resources.GetString("txtExtAddress.Text");
			this.txtExtAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("txtExtAddress.TextAlign")));
			this.txtExtAddress.Visible = ((bool)(resources.GetObject("txtExtAddress.Visible")));
			this.txtExtAddress.WordWrap = ((bool)(resources.GetObject("txtExtAddress.WordWrap")));
			this.txtExtAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtExtAddress_KeyPress);
			this.txtExtAddress.TextChanged += new System.EventHandler(this.txtExtAddress_TextChanged);
			// 
			// MachineSIOControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.txtExtAddress,
																		  this.lbWarning,
																		  this.rdS10mini,
																		  this.rdS10V,
																		  this.lbPlcModel,
																		  this.bnDefault,
																		  this.lbExtMemAddress});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

        #region 資料交換
        /// <summary>
        /// 設定簡略時應該有的連線狀態與ＴＩＴＬＥ設定
        /// </summary>
        public override uint DoDataExchange(bool bSave)
        {
            //建立對映，控制項與Node屬性
            DDX_Radio(bSave, rdS10V, string.Format("[node],{0}", "model"), "0");
            // Both radios write the same key: "0" means rdS10V and "1" means rdS10mini.
            DDX_Radio(bSave, rdS10mini, string.Format("[node],{0}", "model"), "1");

            if (rdS10mini.Checked)
            {
                if (bSave)
                {
                    int i;
                    string str = string.Empty;
                    // Pads on the left with zeros up to MaxLength; for example, if MaxLength were
                    // 8, "1A" becomes "0000001A". Empty text becomes all zeros.
                    for (i = txtExtAddress.Text.Length; i < txtExtAddress.MaxLength; i++)
                    {
                        str += '0';
                    }
                    if (str != string.Empty)
                    {
                        txtExtAddress.Text = str + txtExtAddress.Text;
                    }
                    // The padded text becomes the rollback value before it is written out.
                    strPreExtAddress = txtExtAddress.Text;

                }
                // Copies the address in the direction given by bSave: into the node when saving,
                // into the box when loading.
                DDX_Text(bSave, txtExtAddress, string.Format("[node],{0}", DefExtAddress));

                // On load, the stored text is padded and checked again; text that is too large or
                // not hex is replaced by the last accepted text.
                if (!bSave)
                {
                    int i;
                    string str = string.Empty;
                    for (i = txtExtAddress.Text.Length; i < txtExtAddress.MaxLength; i++)
                    {
                        str += '0';
                    }
                    if (str != string.Empty)
                    {
                        txtExtAddress.Text = str + txtExtAddress.Text;
                    }
                    try
                    {
                        UInt64 u = Convert.ToUInt64(txtExtAddress.Text, 16);
                        if (u > 0xFFFFFFFF)
                        {
                            txtExtAddress.Text = strPreExtAddress;
                        }
                    }
                    catch
                    {
                        txtExtAddress.Text = strPreExtAddress;
                    }
                }
            }
            else if (!m_IsSummary)
            {
                // The address is always read here, never saved, so the box still shows the stored
                // value while it is disabled.
                DDX_Text(false, txtExtAddress, string.Format("[node],{0}", DefExtAddress));
                int i;
                string str = string.Empty;
                for (i = txtExtAddress.Text.Length; i < txtExtAddress.MaxLength; i++)
                {
                    str += '0';
                }
                if (str != string.Empty)
                {
                    txtExtAddress.Text = str + txtExtAddress.Text;
                }
                try
                {
                    UInt64 u = Convert.ToUInt64(txtExtAddress.Text, 16);
                    if (u > 0xFFFFFFFF)
                    {
                        txtExtAddress.Text = strPreExtAddress;
                    }
                }
                catch
                {
                    txtExtAddress.Text = strPreExtAddress;
                }
            }
            // Returns 0 on every path.
            return 0;
		}

		private void bnDefault_Click(object sender, System.EventArgs e)
		{
            SetDefaultValue(true);
		}
		/// <summary>
		/// Last address text that parsed as hex within 32 bits; TextChanged restores it when new
		/// text is rejected.
		/// </summary>
		string strPreExtAddress = string.Empty;

        private void txtExtAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            // 0x08 is backspace; every other key outside 0-9, A-F and a-f is swallowed. Text set
            // from code skips this check and is handled by TextChanged.
            if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'F') || (c >= 'a' && c <= 'f') || c == 0x08)
            {
                
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txtExtAddress_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Convert.ToUInt64 with base 16 throws on empty, non-hex or over-64-bit text,
                // which sends control to the catch.
                UInt64 u = Convert.ToUInt64(txtExtAddress.Text,16);
                if (u > 0xFFFFFFFF)
                {
                    // Setting Text runs this handler again with the previous value, which parses
                    // and is stored unchanged.
                    txtExtAddress.Text = strPreExtAddress;
                }
                else
                {
                    strPreExtAddress = txtExtAddress.Text;
                }
            }
            catch
            {
                // Blank or whitespace-only text counts as a deliberate clear, so the rollback
                // value is also reset to empty.
                if (txtExtAddress.Text.Trim().Length == 0)
                {
                    txtExtAddress.Text = "";
                    strPreExtAddress = "";
                }
                else
                {
                    txtExtAddress.Text = strPreExtAddress;
                }

            }
        }

        private void rdS10V_CheckedChanged(object sender, System.EventArgs e)
        {
            // Unchecking rdS10V, as happens when rdS10mini is picked, enables the address again.
            if (rdS10V.Checked)
            {
                lbExtMemAddress.Enabled = false;
                txtExtAddress.Enabled = false;
            }
            else
            {
                lbExtMemAddress.Enabled = true;
                txtExtAddress.Enabled = true;
            }
        }
    
        #endregion
    }
}
