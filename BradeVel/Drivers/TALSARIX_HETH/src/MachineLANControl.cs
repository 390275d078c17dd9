/*
 * A WinForms settings page for a driver that edits three node values: a model series, a
 * destination IP address and a destination port. DoDataExchange moves each value between its
 * control and a "[node],..." key through the base class's DDX_Combo and DDX_Text, with bSave
 * choosing the direction. Before an exchange, invalid IP boxes and port text are replaced with
 * remembered values. After an exchange, those remembered values are refreshed from the controls,
 * so they carry over from one call to the next. The constructor fills the series list from a
 * resource set named after the namespace, and it records each key's label text in m_TitleTbl.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.TALSARIX_HETH
{
	/// <summary>
	/// Summary description for DMLANControl.
	/// </summary>
	public class MachineLANControl : DriverControl
	{
		/// <summary>
		/// These starting values are the restore targets until the first data exchange. The 1024
		/// matches the spinner's Minimum and Value set in InitializeComponent.
		/// </summary>
		decimal decDestPortNoOldVal = 1024; // 記錄DestPortNo的OldValue，當目的埠號超出設定值時可以還原
		/// <summary>
		/// There is one restore value for each inner box of the IP control, in the order textIpA to
		/// textIpD.
		/// </summary>
		uint OldipAddress0 = 192;// record IP Address0
		uint OldipAddress1 = 168;// record IP Address1
		uint OldipAddress2 = 0;// record IP Address2
		uint OldipAddress3 = 1;// record IP Address3
		/// <summary>
		/// SetDestIpAddress finds the four inner boxes of this control by name through ControlGet.
		/// </summary>
		private IPControl ipControl;
		private NumericUpDown udDestPortNo;
		private Label lbDestPortNo;
		private Label lbDestIpAddress;
		public Button bnDefault;
		private ComboBox cbSeries;
		private Label lbSeries;
		private Label ModelMsg;
		private System.ComponentModel.Container components = null;

		public MachineLANControl()
		{
			InitializeComponent();
			this.Group = "guimachinelan";

			string ResourcesName;
			string LangString;
			string SeriesString;
			// The resource base name is the namespace plus ".String", so the series and message
			// strings must live in that resource set.
			ResourcesName = string.Format("{0}.String", this.GetType().Namespace);
			ResourceManager rm = new ResourceManager(ResourcesName, Assembly.GetExecutingAssembly());
			// Items are added in the order Series0, Series1, Series2, so combo index i lines up
			// with the stored value i in SetDesSeries.
			SeriesString = rm.GetString("Series0");
			this.cbSeries.Items.Add(SeriesString);
			SeriesString = rm.GetString("Series1");
			this.cbSeries.Items.Add(SeriesString);
			SeriesString = rm.GetString("Series2");
			this.cbSeries.Items.Add(SeriesString);
			// This replaces the ModelMsg text that InitializeComponent loaded from the control's
			// own resources.
			LangString = rm.GetString("ModelMsg");
			this.ModelMsg.Text = LangString;

			// The title keys use the same "[node],..." keys that the DDX calls below read and
			// write.
			m_TitleTbl[string.Format("[node],{0}", "ipaddress")] = this.lbDestIpAddress.Text;
			m_TitleTbl[string.Format("[node],{0}", "portno")] = this.lbDestPortNo.Text;
			m_TitleTbl[string.Format("[node],{0}", "model")] = this.lbSeries.Text;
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineLANControl));
            this.ipControl = new BradeVel.BaseClasses.EditDriver.IPControl();
            this.udDestPortNo = new System.Windows.Forms.NumericUpDown();
            this.lbDestPortNo = new System.Windows.Forms.Label();
            this.lbDestIpAddress = new System.Windows.Forms.Label();
            this.bnDefault = new System.Windows.Forms.Button();
            this.cbSeries = new System.Windows.Forms.ComboBox();
            this.lbSeries = new System.Windows.Forms.Label();
            this.ModelMsg = new System.Windows.Forms.Label();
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
            this.udDestPortNo.Maximum = new System.Decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.udDestPortNo.Minimum = new System.Decimal(new int[] {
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
            this.udDestPortNo.Value = new System.Decimal(new int[] {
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
            // ModelMsg
            // 
            this.ModelMsg.AccessibleDescription = resources.GetString("ModelMsg.AccessibleDescription");
            this.ModelMsg.AccessibleName = resources.GetString("ModelMsg.AccessibleName");
            this.ModelMsg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ModelMsg.Anchor")));
            this.ModelMsg.AutoSize = ((bool)(resources.GetObject("ModelMsg.AutoSize")));
            this.ModelMsg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ModelMsg.Dock")));
            this.ModelMsg.Enabled = ((bool)(resources.GetObject("ModelMsg.Enabled")));
            this.ModelMsg.Font = ((System.Drawing.Font)(resources.GetObject("ModelMsg.Font")));
            this.ModelMsg.Image = ((System.Drawing.Image)(resources.GetObject("ModelMsg.Image")));
            this.ModelMsg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ModelMsg.ImageAlign")));
            this.ModelMsg.ImageIndex = ((int)(resources.GetObject("ModelMsg.ImageIndex")));
            this.ModelMsg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ModelMsg.ImeMode")));
            this.ModelMsg.Location = ((System.Drawing.Point)(resources.GetObject("ModelMsg.Location")));
            this.ModelMsg.Name = "ModelMsg";
            this.ModelMsg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ModelMsg.RightToLeft")));
            this.ModelMsg.Size = ((System.Drawing.Size)(resources.GetObject("ModelMsg.Size")));
            this.ModelMsg.TabIndex = ((int)(resources.GetObject("ModelMsg.TabIndex")));
            this.ModelMsg.Text = resources.GetString("ModelMsg.Text");
            this.ModelMsg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ModelMsg.TextAlign")));
            this.ModelMsg.Visible = ((bool)(resources.GetObject("ModelMsg.Visible")));
            // 
            // MachineLANControl
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.ModelMsg);
            this.Controls.Add(this.cbSeries);
            this.Controls.Add(this.lbSeries);
            this.Controls.Add(this.ipControl);
            this.Controls.Add(this.udDestPortNo);
            this.Controls.Add(this.lbDestPortNo);
            this.Controls.Add(this.lbDestIpAddress);
            this.Controls.Add(this.bnDefault);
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
		/// Controls with which data exchange
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{
			// Each exchange runs in turn and the method always returns 0. An exception in the IP
			// step stops the port step from running.
			SetDesSeries(bSave);
			SetDestIpAddress(bSave);
			SetDestPortNo(bSave);
            return 0;
        }

		//-----------------------------------------------------------------------
		private void SetDesSeries(bool bSave)
		{
			// The selected index is stored as "0", "1" or "2", so the series list must keep these
			// three entries in this order.
			this.DDX_Combo(bSave, this.cbSeries, string.Format("[node],{0}", "model"), new string[3]{"0", "1", "2"});
		}

		//-----------------------------------------------------------------------
		private void SetDestIpAddress(bool bSave)
		{
			// Each name must resolve to a TextBox, because the casts below assume it, and the Text
			// reads that follow need a non-null control.
			TextBox textIpA = (TextBox)ControlGet("textIpA");
			TextBox textIpB = (TextBox)ControlGet("textIpB");
			TextBox textIpC = (TextBox)ControlGet("textIpC");
			TextBox textIpD = (TextBox)ControlGet("textIpD");

			uint ipPart;
			// A box that is empty or not a number gets its remembered value back before the exchange.
			if (!uint.TryParse(textIpA.Text, out ipPart)) textIpA.Text = this.OldipAddress0.ToString();
			// For example, if box A is empty, it is set to "192" until an exchange first reads a
			// number from it.
			if (!uint.TryParse(textIpB.Text, out ipPart)) textIpB.Text = this.OldipAddress1.ToString();
			if (!uint.TryParse(textIpC.Text, out ipPart)) textIpC.Text = this.OldipAddress2.ToString();
			if (!uint.TryParse(textIpD.Text, out ipPart)) textIpD.Text = this.OldipAddress3.ToString();
			// On a save this reads the four boxes into the key. On a load it writes the stored
			// address into the boxes, which is why the remembered values are read again
			// afterwards.
			base.DDX_Text(bSave, ipControl, string.Format("[node],{0}", "ipaddress"));
			// These read the four inner boxes after the exchange. A box that is empty or not a
			// number keeps its remembered value.
			if (uint.TryParse(textIpA.Text, out ipPart)) this.OldipAddress0 = ipPart;
			if (uint.TryParse(textIpB.Text, out ipPart)) this.OldipAddress1 = ipPart;
			if (uint.TryParse(textIpC.Text, out ipPart)) this.OldipAddress2 = ipPart;
			if (uint.TryParse(textIpD.Text, out ipPart)) this.OldipAddress3 = ipPart;
		}

		private void SetDestPortNo(bool bSave)
		{
			// 先檢查文字長度，確認沒有輸入超出範圍的數字
			if( this.udDestPortNo.Text.Length <= 5 )
			{
                // Five characters are enough for 65535. Longer text is always replaced by the
                // remembered value, whether saving or loading.
                UInt64 dwIPPort;
                // UInt64.TryParse with default styles rejects group separators, so text such as
                // "1,024" counts as unparsed.
                bool bParsed = UInt64.TryParse(this.udDestPortNo.Text, out dwIPPort);
				// Only a save resets bad input. For example, "70000" passes the length check but
				// is above 65535, so it is restored to the last good value.
				if( bSave && (!bParsed || (dwIPPort < 1024) || (65535 < dwIPPort)) )
				{
					// Text and Value are both set so the displayed text and the spinner's numeric
					// value agree before DDX_Text reads the control.
					this.udDestPortNo.Text = this.decDestPortNoOldVal.ToString();
					udDestPortNo.Value = this.decDestPortNoOldVal;
				}
			}
			else
			{
				// For example, "123456" has six characters and is reset to the last good port,
				// even during a load.
				this.udDestPortNo.Text = this.decDestPortNoOldVal.ToString();
				udDestPortNo.Value = this.decDestPortNoOldVal;
			}

			
			// On a load this writes the stored port into the spinner, so the Value read next is
			// the stored one.
			base.DDX_Text(bSave, udDestPortNo, string.Format("[node],{0}", "portno"));
			// The value just exchanged becomes the restore target for the next invalid entry.
			this.decDestPortNoOldVal = udDestPortNo.Value;   
		}
		
	
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			// The button only forwards to the base class's SetDefaultValue with true.
			this.SetDefaultValue(true);
		}

		//----------------------------------------------------------------------------
		private void txDestIpAddress_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// This lets through only digits, '.', and backspace (char 8). Every other key is
			// swallowed.
			if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '.' && e.KeyChar != 8)) 
			{
				// Marking the key as handled keeps the character out of the text box.
				e.Handled = true; 
			}
		}
	}
}
