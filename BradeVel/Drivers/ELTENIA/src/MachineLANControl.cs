/*
 * A node settings panel for the driver edits the model, the destination IP address and the port
 * number, and stores them in the shared settings under "[node]," keys. DoDataExchange moves values
 * between the controls and m_api. On save it also rewrites four fixed tables, C0 to C3, which hold
 * the address and port as hex text made by IPConverter, PortConverter and ChangetoHexString. The
 * default button hands the reset to the base class.
 */
namespace BradeVel.Drivers.ELTENIA
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class MachineLANControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		private BradeVel.BaseClasses.EditDriver.IPControl ipControl;
		private System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.NumericUpDown udDestPortNo;
		private System.Windows.Forms.Label lbDestPortNo, lbDestIpAddress;
		private System.Windows.Forms.Label lbSeries;
		private System.Windows.Forms.ComboBox cbSeries;
		private System.Windows.Forms.Label lbWarning;
		private System.ComponentModel.IContainer components = null;

		#region Initialize
		public MachineLANControl() : base()
		{
			InitializeComponent();

			Group = "guimachinelan";

			// These title keys are the same "[node],name" keys that DoDataExchange stores under,
			// so each stored value has a matching label text.
			m_TitleTbl[string.Format("[node],{0}", "model")] = lbSeries.Text;
			m_TitleTbl[string.Format("[node],{0}", "ipaddress")] = lbDestIpAddress.Text;
			m_TitleTbl[string.Format("[node],{0}", "portno")] = lbDestPortNo.Text;

			// Pins the default button to the bottom-right corner of the panel.
			Point ptButton = new Point(this.Size.Width - bnDefault.Size.Width, this.Size.Height - bnDefault.Size.Height);
			bnDefault.Location = ptButton;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region コード提供者が生成したコード

		/// <summary>
		/// All layout and label text come from the resources of MachineLANControl; the port up-down
		/// is limited to 1024 to 65535 and starts at 1024, and the model list offers two entries.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineLANControl));
			this.ipControl = new BradeVel.BaseClasses.EditDriver.IPControl();
			this.bnDefault = new System.Windows.Forms.Button();
			this.udDestPortNo = new System.Windows.Forms.NumericUpDown();
			this.lbDestPortNo = new System.Windows.Forms.Label();
			this.lbDestIpAddress = new System.Windows.Forms.Label();
			this.lbSeries = new System.Windows.Forms.Label();
			this.cbSeries = new System.Windows.Forms.ComboBox();
			this.lbWarning = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.udDestPortNo)).BeginInit();
			this.SuspendLayout();
			// 
			// ipControl
			// 
			this.ipControl.AccessibleDescription = resources.GetString("ipControl.AccessibleDescription");
			this.ipControl.AccessibleName = resources.GetString("ipControl.AccessibleName");
			this.ipControl.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ipControl.Anchor")));
			this.ipControl.AutoScroll = ((bool)(resources.GetObject("ipControl.AutoScroll")));
			this.ipControl.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ipControl.AutoScrollMargin")));
			this.ipControl.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ipControl.AutoScrollMinSize")));
			this.ipControl.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ipControl.BackgroundImage")));
			this.ipControl.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ipControl.Dock")));
			this.ipControl.Enabled = ((bool)(resources.GetObject("ipControl.Enabled")));
			this.ipControl.Font = ((System.Drawing.Font)(resources.GetObject("ipControl.Font")));
			this.ipControl.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ipControl.ImeMode")));
			this.ipControl.Location = ((System.Drawing.Point)(resources.GetObject("ipControl.Location")));
			this.ipControl.Name = "ipControl";
			this.ipControl.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ipControl.RightToLeft")));
			this.ipControl.Size = ((System.Drawing.Size)(resources.GetObject("ipControl.Size")));
			this.ipControl.TabIndex = ((int)(resources.GetObject("ipControl.TabIndex")));
			this.ipControl.Visible = ((bool)(resources.GetObject("ipControl.Visible")));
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
			// udDestPortNo
			// 
			this.udDestPortNo.AccessibleDescription = resources.GetString("udDestPortNo.AccessibleDescription");
			this.udDestPortNo.AccessibleName = resources.GetString("udDestPortNo.AccessibleName");
			this.udDestPortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDestPortNo.Anchor")));
			this.udDestPortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDestPortNo.Dock")));
			this.udDestPortNo.Enabled = ((bool)(resources.GetObject("udDestPortNo.Enabled")));
			this.udDestPortNo.Font = ((System.Drawing.Font)(resources.GetObject("udDestPortNo.Font")));
			this.udDestPortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDestPortNo.ImeMode")));
			this.udDestPortNo.Location = ((System.Drawing.Point)(resources.GetObject("udDestPortNo.Location")));
			this.udDestPortNo.Maximum = new decimal(new int[] {
																  65535,
																  0,
																  0,
																  0});
			this.udDestPortNo.Minimum = new decimal(new int[] {
																  1024,
																  0,
																  0,
																  0});
			this.udDestPortNo.Name = "udDestPortNo";
			this.udDestPortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDestPortNo.RightToLeft")));
			this.udDestPortNo.Size = ((System.Drawing.Size)(resources.GetObject("udDestPortNo.Size")));
			this.udDestPortNo.TabIndex = ((int)(resources.GetObject("udDestPortNo.TabIndex")));
			this.udDestPortNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDestPortNo.TextAlign")));
			this.udDestPortNo.ThousandsSeparator = ((bool)(resources.GetObject("udDestPortNo.ThousandsSeparator")));
			this.udDestPortNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDestPortNo.UpDownAlign")));
			this.udDestPortNo.Value = new decimal(new int[] {
																1024,
																0,
																0,
																0});
			this.udDestPortNo.Visible = ((bool)(resources.GetObject("udDestPortNo.Visible")));
			// 
			// lbDestPortNo
			// 
			this.lbDestPortNo.AccessibleDescription = resources.GetString("lbDestPortNo.AccessibleDescription");
			this.lbDestPortNo.AccessibleName = resources.GetString("lbDestPortNo.AccessibleName");
			this.lbDestPortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestPortNo.Anchor")));
			this.lbDestPortNo.AutoSize = ((bool)(resources.GetObject("lbDestPortNo.AutoSize")));
			this.lbDestPortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestPortNo.Dock")));
			this.lbDestPortNo.Enabled = ((bool)(resources.GetObject("lbDestPortNo.Enabled")));
			this.lbDestPortNo.Font = ((System.Drawing.Font)(resources.GetObject("lbDestPortNo.Font")));
			this.lbDestPortNo.Image = ((System.Drawing.Image)(resources.GetObject("lbDestPortNo.Image")));
			this.lbDestPortNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestPortNo.ImageAlign")));
			this.lbDestPortNo.ImageIndex = ((int)(resources.GetObject("lbDestPortNo.ImageIndex")));
			this.lbDestPortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestPortNo.ImeMode")));
			this.lbDestPortNo.Location = ((System.Drawing.Point)(resources.GetObject("lbDestPortNo.Location")));
			this.lbDestPortNo.Name = "lbDestPortNo";
			this.lbDestPortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestPortNo.RightToLeft")));
			this.lbDestPortNo.Size = ((System.Drawing.Size)(resources.GetObject("lbDestPortNo.Size")));
			this.lbDestPortNo.TabIndex = ((int)(resources.GetObject("lbDestPortNo.TabIndex")));
			this.lbDestPortNo.Text = resources.GetString("lbDestPortNo.Text");
			this.lbDestPortNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestPortNo.TextAlign")));
			this.lbDestPortNo.Visible = ((bool)(resources.GetObject("lbDestPortNo.Visible")));
			// 
			// lbDestIpAddress
			// 
			this.lbDestIpAddress.AccessibleDescription = resources.GetString("lbDestIpAddress.AccessibleDescription");
			this.lbDestIpAddress.AccessibleName = resources.GetString("lbDestIpAddress.AccessibleName");
			this.lbDestIpAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestIpAddress.Anchor")));
			this.lbDestIpAddress.AutoSize = ((bool)(resources.GetObject("lbDestIpAddress.AutoSize")));
			this.lbDestIpAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestIpAddress.Dock")));
			this.lbDestIpAddress.Enabled = ((bool)(resources.GetObject("lbDestIpAddress.Enabled")));
			this.lbDestIpAddress.Font = ((System.Drawing.Font)(resources.GetObject("lbDestIpAddress.Font")));
			this.lbDestIpAddress.Image = ((System.Drawing.Image)(resources.GetObject("lbDestIpAddress.Image")));
			this.lbDestIpAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestIpAddress.ImageAlign")));
			this.lbDestIpAddress.ImageIndex = ((int)(resources.GetObject("lbDestIpAddress.ImageIndex")));
			this.lbDestIpAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestIpAddress.ImeMode")));
			this.lbDestIpAddress.Location = ((System.Drawing.Point)(resources.GetObject("lbDestIpAddress.Location")));
			this.lbDestIpAddress.Name = "lbDestIpAddress";
			this.lbDestIpAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestIpAddress.RightToLeft")));
			this.lbDestIpAddress.Size = ((System.Drawing.Size)(resources.GetObject("lbDestIpAddress.Size")));
			this.lbDestIpAddress.TabIndex = ((int)(resources.GetObject("lbDestIpAddress.TabIndex")));
			this.lbDestIpAddress.Text = resources.GetString("lbDestIpAddress.Text");
			this.lbDestIpAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestIpAddress.TextAlign")));
			this.lbDestIpAddress.Visible = ((bool)(resources.GetObject("lbDestIpAddress.Visible")));
			// 
			// lbSeries
			// 
			this.lbSeries.AccessibleDescription = resources.GetString("lbSeries.AccessibleDescription");
			this.lbSeries.AccessibleName = resources.GetString("lbSeries.AccessibleName");
			this.lbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSeries.Anchor")));
			this.lbSeries.AutoSize = ((bool)(resources.GetObject("lbSeries.AutoSize")));
			this.lbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSeries.Dock")));
			this.lbSeries.Enabled = ((bool)(resources.GetObject("lbSeries.Enabled")));
			this.lbSeries.Font = ((System.Drawing.Font)(resources.GetObject("lbSeries.Font")));
			this.lbSeries.Image = ((System.Drawing.Image)(resources.GetObject("lbSeries.Image")));
			this.lbSeries.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.ImageAlign")));
			this.lbSeries.ImageIndex = ((int)(resources.GetObject("lbSeries.ImageIndex")));
			this.lbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSeries.ImeMode")));
			this.lbSeries.Location = ((System.Drawing.Point)(resources.GetObject("lbSeries.Location")));
			this.lbSeries.Name = "lbSeries";
			this.lbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSeries.RightToLeft")));
			this.lbSeries.Size = ((System.Drawing.Size)(resources.GetObject("lbSeries.Size")));
			this.lbSeries.TabIndex = ((int)(resources.GetObject("lbSeries.TabIndex")));
			this.lbSeries.Text = resources.GetString("lbSeries.Text");
			this.lbSeries.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.TextAlign")));
			this.lbSeries.Visible = ((bool)(resources.GetObject("lbSeries.Visible")));
			// 
			// cbSeries
			// 
			this.cbSeries.AccessibleDescription = resources.GetString("cbSeries.AccessibleDescription");
			this.cbSeries.AccessibleName = resources.GetString("cbSeries.AccessibleName");
			this.cbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSeries.Anchor")));
			this.cbSeries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSeries.BackgroundImage")));
			this.cbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSeries.Dock")));
			this.cbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSeries.Enabled = ((bool)(resources.GetObject("cbSeries.Enabled")));
			this.cbSeries.Font = ((System.Drawing.Font)(resources.GetObject("cbSeries.Font")));
			this.cbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSeries.ImeMode")));
			this.cbSeries.IntegralHeight = ((bool)(resources.GetObject("cbSeries.IntegralHeight")));
			this.cbSeries.ItemHeight = ((int)(resources.GetObject("cbSeries.ItemHeight")));
			this.cbSeries.Items.AddRange(new object[] {
														  resources.GetString("cbSeries.Items"),
														  resources.GetString("cbSeries.Items1")});
			this.cbSeries.Location = ((System.Drawing.Point)(resources.GetObject("cbSeries.Location")));
			this.cbSeries.MaxDropDownItems = ((int)(resources.GetObject("cbSeries.MaxDropDownItems")));
			this.cbSeries.MaxLength = ((int)(resources.GetObject("cbSeries.MaxLength")));
			this.cbSeries.Name = "cbSeries";
			this.cbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSeries.RightToLeft")));
			this.cbSeries.Size = ((System.Drawing.Size)(resources.GetObject("cbSeries.Size")));
			this.cbSeries.TabIndex = ((int)(resources.GetObject("cbSeries.TabIndex")));
			this.cbSeries.Text = resources.GetString("cbSeries.Text");
			this.cbSeries.Visible = ((bool)(resources.GetObject("cbSeries.Visible")));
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
			// MachineLANControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lbWarning);
			this.Controls.Add(this.cbSeries);
			this.Controls.Add(this.lbSeries);
			this.Controls.Add(this.ipControl);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.udDestPortNo);
			this.Controls.Add(this.lbDestPortNo);
			this.Controls.Add(this.lbDestIpAddress);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineLANControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.udDestPortNo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The combo's two entries map to the stored values "0" and "1". The result is always 0.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{
			DDX_Combo(bSave, "cbSeries", string.Format("[node],{0}", "model"), new string[]{"0", "1"});
			DDX_Text(bSave, ipControl, string.Format("[node],{0}", "ipaddress"));
			DDX_Text(bSave, udDestPortNo, string.Format("[node],{0}", "portno"));

			if(bSave)
			{
				//Config Registration Setting
				m_api[string.Format("[node],{0}", "ListReg")] = "0";

				m_api[string.Format("[node],{0}", "CustomCnt")] = "001";
				// These reads rely on the DDX calls above having just stored the page values, so
				// the conversions must come after them.
				string strIpaddress = m_api[string.Format("[node],{0}", "ipaddress")].ToString();
				string strPortNo = m_api[string.Format("[node],{0}", "portno")].ToString();
				// Each converter's result is not checked; on failure the string keeps the text it
				// was read with.
				this.IPConverter(ref strIpaddress, true);
				this.PortConverter(ref strPortNo, true);

				// C0 holds the one used slot: "00", the IP as 8 hex digits and the port as 4 hex
				// digits. Then come 15 empty slots whose dashes keep the same 2/8/4 widths, giving
				// 16 slots in all.
				string sData = "00" + "," + strIpaddress + "," + strPortNo;
				for(int ii=1;ii<16;ii++)
				{
					sData += ",--,--------,----";
				}
				m_api[string.Format("[node],{0}", "C0")] = sData;

				// C1 to C3 each carry 16 empty slots, so every table has the same fixed layout.
				for(int iCount=1;iCount<4;iCount++)
				{
					string strTag = "C";
					strTag += iCount.ToString();
					sData = "--,--------,----";
					for(int ii=1;ii<16;ii++)
					{
						sData += ",--,--------,----";
					}
					m_api[string.Format("[node],{0}", strTag)] = sData;
				}
			}

			return 0;
		}

		private bool IPConverter(ref string strIP, bool bSave)
		{
			try
			{
				string dispIP = null;
				if(bSave){
					// Dec -> Hex
					string strTmp = null;
					uint outData = 0;
					string inData = strIP;
					for(uint ii = 0;ii < 4;ii++)
					{
						if(ii == 3)
						{
							// The last part is whatever follows the third dot, so trailing text
							// makes uint.Parse throw and the catch returns false.
							outData = uint.Parse(inData);
						}
						else
						{
							int iIndex = inData.IndexOf(".");
							if(iIndex == -1)
							{
								// With fewer than four dotted parts, strIP is left unchanged and
								// false is returned.
								return false;
							}
							strTmp = inData.Substring(0,iIndex);
							outData = uint.Parse(strTmp);
							inData = inData.Substring(iIndex+1);
						}
						// Each part gives exactly two hex digits, so the result has 8 digits.
						dispIP += ChangetoHexString(outData,2);
					}
				}else{
					// Hex -> Dec
					if(strIP.Length != 8 )
					{
						return false;
					}
					// Each pair of hex digits is read in base 16, so C0A80001 gives 192, 168, 0
					// and 1 and becomes 192.168.0.1.
					dispIP = System.Convert.ToUInt32(strIP.Substring(0,2),16).ToString();
					dispIP += ".";
					dispIP += System.Convert.ToUInt32(strIP.Substring(2,2),16).ToString();
					dispIP += ".";
					dispIP += System.Convert.ToUInt32(strIP.Substring(4,2),16).ToString();
					dispIP += ".";
					dispIP += System.Convert.ToUInt32(strIP.Substring(6,2),16).ToString();
				}
				strIP = dispIP;
				return true;
			}
			catch
			{
				return false;
			}
		}

		private bool PortConverter(ref string strPortNo, bool bSave)
		{
			try
			{
				if(bSave){
					uint outData = 0;
					outData = uint.Parse(strPortNo);
					// The port field is 4 hex digits, e.g. 1024 gives 0400; the up-down range of
					// 1024 to 65535 always fits.
					strPortNo = ChangetoHexString(outData,4);
				}else{
					// The reverse reads the text in base 16, e.g. 0400 gives 1024.
					strPortNo = System.Convert.ToUInt32(strPortNo,16).ToString();
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Writes the low uiNum hex digits of uicode, most significant first. Higher bits are
		/// dropped, and a uiNum outside 1 to 4 gives null.
		/// </summary>
		private string ChangetoHexString(uint uicode,uint uiNum)
		{
			string outData = null;
			string strData = "0123456789ABCDEF";
			char[] strHex = strData.ToCharArray();

			if(uiNum == 4)
			{
				outData = strHex[(uicode&0xF000) >> 12].ToString();
				outData += strHex[(uicode&0x0F00) >> 8].ToString();
				outData += strHex[(uicode&0x00F0) >> 4].ToString();
				outData += strHex[(uicode&0x000F)].ToString();
			}else if(uiNum== 3){
				outData = strHex[(uicode&0x0F00) >> 8].ToString();
				outData += strHex[(uicode&0x00F0) >> 4].ToString();
				outData += strHex[(uicode&0x000F)].ToString();
			}else if(uiNum== 2){
				outData = strHex[(uicode&0x00F0) >> 4].ToString();
				outData += strHex[(uicode&0x000F)].ToString();
			}else if(uiNum== 1){
				outData = strHex[(uicode&0x000F)].ToString();
			}
			return outData;
		}

		/// <summary>
		/// Resets the page through the base class's SetDefaultValue.
		/// </summary>
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(true);
		} 
	}
}
