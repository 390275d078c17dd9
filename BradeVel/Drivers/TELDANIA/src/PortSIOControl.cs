/*
 * Edits serial-line settings on top of the base port panel. It limits the speed list, disables the
 * 7-bit and XON/XOFF choices, hides the station field and the base wait field, and replaces the
 * wait field with its own group. DoDataExchange exchanges the line settings, timeout, retry, wait
 * value and automatic-wait flag, in that order. While chTxWaitDef is checked, any speed, length,
 * parity or stop change recomputes the wait from the bit count and baud rate, rounding up. The two
 * bool flags separate the panel's own writes from user edits, so a user edit turns automatic mode
 * off.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel;
using BradeVel.BaseClasses;

namespace BradeVel.Drivers.TELDANIA
{
	/// <summary>
	/// Serial-line settings panel for this driver, adding a transmit wait that can be typed in or
	/// derived from speed, data length, parity and stop bits.
	/// </summary>
	public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
	{
		/// <summary>
		/// Last accepted values, restored when a field's text is too long or, on save, out of
		/// range.
		/// </summary>
		private decimal decTimeoutOldVal = 3;
		/// <summary>
		/// Retry starts at 2 and the wait value at 0, matching the initial accepted values.
		/// </summary>
		private decimal decRetryOldVal = 2;
		private decimal decTxWaitOldVal = 0;
		/// <summary>
		/// Last wait value this panel wrote or accepted, compared against to tell a user edit from
		/// a recomputation.
		/// </summary>
		private decimal decTxWaitValue = 0;
		/// <summary>
		/// These four fields are filled by the Get_ helpers just before each calculation in
		/// AccountingTxWait.
		/// </summary>
		private ulong	ulBaudrate = 0;
		private ulong	ulDataLen = 0;
		private ulong	ulParity = 0;
		private ulong	ulStopBit = 0;

		#region	Parameter
		/// <summary>
		/// Cleared just before a computed value is written, so the ValueChanged that follows does
		/// not uncheck automatic mode.
		/// </summary>
		bool bchTxWaitDef_ctl = false;
		/// <summary>
		/// Set while Leave rewrites the value, so ValueChanged ignores those writes.
		/// </summary>
		bool budTxWait_L_Leave = false;
		/// <summary>
		/// While checked, the wait value is computed instead of typed.
		/// </summary>
		private System.Windows.Forms.CheckBox chTxWaitDef;
		private System.Windows.Forms.GroupBox grTxWait;
		private System.Windows.Forms.Label lbTxWait_L;
		private System.Windows.Forms.NumericUpDown udTxWait_L;
		private System.Windows.Forms.Label lbTxWait1_L;
		private System.ComponentModel.IContainer components;
		#endregion	//Parameter

		#region	Constructor
        public PortSIOControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // These controls belong to the base panel and are fetched by name; each cast assumes
            // the named control has that type.
            System.Windows.Forms.ComboBox cbSpeed = (System.Windows.Forms.ComboBox)this.ControlGet("cbSpeed");
            System.Windows.Forms.RadioButton rdLength8 = (System.Windows.Forms.RadioButton)this.ControlGet("rdLength8");
            System.Windows.Forms.RadioButton rdParityNone = (System.Windows.Forms.RadioButton)this.ControlGet("rdParityNone");
            System.Windows.Forms.RadioButton rdParityEven = (System.Windows.Forms.RadioButton)this.ControlGet("rdParityEven");
            System.Windows.Forms.RadioButton rdParityOdd = (System.Windows.Forms.RadioButton)this.ControlGet("rdParityOdd");
            System.Windows.Forms.RadioButton rdStop1 = (System.Windows.Forms.RadioButton)this.ControlGet("rdStop1");
            System.Windows.Forms.RadioButton rdStop2 = (System.Windows.Forms.RadioButton)this.ControlGet("rdStop2");
            System.Windows.Forms.Label lbTxWait = (System.Windows.Forms.Label)this.ControlGet("lbTxWait");
            System.Windows.Forms.Label lbTxWait1 = (System.Windows.Forms.Label)this.ControlGet("lbTxWait1");
            System.Windows.Forms.NumericUpDown udTxWait = (System.Windows.Forms.NumericUpDown)this.ControlGet("udTxWait");
            System.Windows.Forms.Button bnDefault = (System.Windows.Forms.Button)this.ControlGet("bnDefault");

            // Add Event
            cbSpeed.SelectedIndexChanged += new System.EventHandler(this.cbSpeed_SelectedIndexChanged);
            // A radio button's Click fires on user clicks but not when Checked is set in code, so
            // data loading does not trigger recomputation through these handlers. A combo's
            // SelectedIndexChanged also fires when its index is changed in code.
            rdLength8.Click += new System.EventHandler(this.rdLength8_Click);
            rdParityNone.Click += new System.EventHandler(this.rdParityNone_Click);
            rdParityEven.Click += new System.EventHandler(this.rdParityEven_Click);
            rdParityOdd.Click += new System.EventHandler(this.rdParityOdd_Click);
            rdStop1.Click += new System.EventHandler(this.rdStop1_Click);
            rdStop2.Click += new System.EventHandler(this.rdStop2_Click);

            // Sets the same 0 to 255 range as the designer and as the save-time check in
            // SetTxWait.
            udTxWait_L.Maximum = 255;
            udTxWait_L.Minimum = 0;

            // The item order must match the stored codes in DoDataExchange and the cases in
            // Get_cbSpeed_SelectedIndex.
            cbSpeed.Items.Clear();
            // Seven items, indexes 0 to 6, which Get_cbSpeed_SelectedIndex turns back into rates.
            cbSpeed.Items.AddRange(new object[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
			// Only the 8-bit length is stored, so the 7-bit choice is disabled and gets no Click
			// handler.
			this.ControlEnable("rdLength7", false);
			// XON/XOFF is disabled and has no exchange line in DoDataExchange.
			this.ControlEnable("rdFlowXONXOFF", false);
			this.ControlShow("lbStation",false);
			this.ControlShow("udStation",false);
			// The base wait controls are hidden because udTxWait_L in grTxWait replaces them.
			this.ControlShow("lbTxWait",false);
			this.ControlShow("udTxWait",false);
			// Moves the wait group up into the space left by the hidden label, then shrinks the
			// panel to end at the group's bottom edge.
			this.grTxWait.Location = new System.Drawing.Point(this.grTxWait.Location.X, lbTxWait.Location.Y);
			// Reuses the base label text so both wait fields share one caption.
			this.lbTxWait_L.Text = lbTxWait.Text;
			// The new height is the group's bottom edge.
			this.Size = new System.Drawing.Size(this.Size.Width, this.grTxWait.Location.Y + this.grTxWait.Size.Height);

			Point	pt;
			// Keeps the default button in the bottom-right corner of the resized panel.
			pt = new Point(this.Size.Width - bnDefault.Size.Width,this.Size.Height - bnDefault.Size.Height);
			bnDefault.Location = pt;
        }
		#endregion	//Constructor

		#region	Generated by Generation Wizard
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
		
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
			this.chTxWaitDef = new System.Windows.Forms.CheckBox();
			this.grTxWait = new System.Windows.Forms.GroupBox();
			this.lbTxWait_L = new System.Windows.Forms.Label();
			this.udTxWait_L = new System.Windows.Forms.NumericUpDown();
			this.lbTxWait1_L = new System.Windows.Forms.Label();
			this.grTxWait.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udTxWait_L)).BeginInit();
			this.SuspendLayout();
			// 
			// chTxWaitDef
			// 
			this.chTxWaitDef.AccessibleDescription = resources.GetString("chTxWaitDef.AccessibleDescription");
			this.chTxWaitDef.AccessibleName = resources.GetString("chTxWaitDef.AccessibleName");
			this.chTxWaitDef.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chTxWaitDef.Anchor")));
			this.chTxWaitDef.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chTxWaitDef.Appearance")));
			this.chTxWaitDef.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chTxWaitDef.BackgroundImage")));
			this.chTxWaitDef.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chTxWaitDef.CheckAlign")));
			this.chTxWaitDef.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chTxWaitDef.Dock")));
			this.chTxWaitDef.Enabled = ((bool)(resources.GetObject("chTxWaitDef.Enabled")));
			this.chTxWaitDef.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chTxWaitDef.FlatStyle")));
			this.chTxWaitDef.Font = ((System.Drawing.Font)(resources.GetObject("chTxWaitDef.Font")));
			this.chTxWaitDef.Image = ((System.Drawing.Image)(resources.GetObject("chTxWaitDef.Image")));
			this.chTxWaitDef.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chTxWaitDef.ImageAlign")));
			this.chTxWaitDef.ImageIndex = ((int)(resources.GetObject("chTxWaitDef.ImageIndex")));
			this.chTxWaitDef.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chTxWaitDef.ImeMode")));
			this.chTxWaitDef.Location = ((System.Drawing.Point)(resources.GetObject("chTxWaitDef.Location")));
			this.chTxWaitDef.Name = "chTxWaitDef";
			this.chTxWaitDef.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chTxWaitDef.RightToLeft")));
			this.chTxWaitDef.Size = ((System.Drawing.Size)(resources.GetObject("chTxWaitDef.Size")));
			this.chTxWaitDef.TabIndex = ((int)(resources.GetObject("chTxWaitDef.TabIndex")));
			this.chTxWaitDef.Text = resources.GetString("chTxWaitDef.Text");
			this.chTxWaitDef.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chTxWaitDef.TextAlign")));
			this.chTxWaitDef.Visible = ((bool)(resources.GetObject("chTxWaitDef.Visible")));
			this.chTxWaitDef.CheckedChanged += new System.EventHandler(this.chTxWaitDef_CheckedChanged);
			// 
			// grTxWait
			// 
			this.grTxWait.AccessibleDescription = resources.GetString("grTxWait.AccessibleDescription");
			this.grTxWait.AccessibleName = resources.GetString("grTxWait.AccessibleName");
			this.grTxWait.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("grTxWait.Anchor")));
			this.grTxWait.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("grTxWait.BackgroundImage")));
			this.grTxWait.Controls.Add(this.lbTxWait_L);
			this.grTxWait.Controls.Add(this.udTxWait_L);
			this.grTxWait.Controls.Add(this.lbTxWait1_L);
			this.grTxWait.Controls.Add(this.chTxWaitDef);
			this.grTxWait.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("grTxWait.Dock")));
			this.grTxWait.Enabled = ((bool)(resources.GetObject("grTxWait.Enabled")));
			this.grTxWait.Font = ((System.Drawing.Font)(resources.GetObject("grTxWait.Font")));
			this.grTxWait.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("grTxWait.ImeMode")));
			this.grTxWait.Location = ((System.Drawing.Point)(resources.GetObject("grTxWait.Location")));
			this.grTxWait.Name = "grTxWait";
			this.grTxWait.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("grTxWait.RightToLeft")));
			this.grTxWait.Size = ((System.Drawing.Size)(resources.GetObject("grTxWait.Size")));
			this.grTxWait.TabIndex = ((int)(resources.GetObject("grTxWait.TabIndex")));
			this.grTxWait.TabStop = false;
			this.grTxWait.Text = resources.GetString("grTxWait.Text");
			this.grTxWait.Visible = ((bool)(resources.GetObject("grTxWait.Visible")));
			// 
			// lbTxWait_L
			// 
			this.lbTxWait_L.AccessibleDescription = resources.GetString("lbTxWait_L.AccessibleDescription");
			this.lbTxWait_L.AccessibleName = resources.GetString("lbTxWait_L.AccessibleName");
			this.lbTxWait_L.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTxWait_L.Anchor")));
			this.lbTxWait_L.AutoSize = ((bool)(resources.GetObject("lbTxWait_L.AutoSize")));
			this.lbTxWait_L.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTxWait_L.Dock")));
			this.lbTxWait_L.Enabled = ((bool)(resources.GetObject("lbTxWait_L.Enabled")));
			this.lbTxWait_L.Font = ((System.Drawing.Font)(resources.GetObject("lbTxWait_L.Font")));
			this.lbTxWait_L.Image = ((System.Drawing.Image)(resources.GetObject("lbTxWait_L.Image")));
			this.lbTxWait_L.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxWait_L.ImageAlign")));
			this.lbTxWait_L.ImageIndex = ((int)(resources.GetObject("lbTxWait_L.ImageIndex")));
			this.lbTxWait_L.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTxWait_L.ImeMode")));
			this.lbTxWait_L.Location = ((System.Drawing.Point)(resources.GetObject("lbTxWait_L.Location")));
			this.lbTxWait_L.Name = "lbTxWait_L";
			this.lbTxWait_L.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTxWait_L.RightToLeft")));
			this.lbTxWait_L.Size = ((System.Drawing.Size)(resources.GetObject("lbTxWait_L.Size")));
			this.lbTxWait_L.TabIndex = ((int)(resources.GetObject("lbTxWait_L.TabIndex")));
			this.lbTxWait_L.Text = resources.GetString("lbTxWait_L.Text");
			this.lbTxWait_L.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxWait_L.TextAlign")));
			this.lbTxWait_L.Visible = ((bool)(resources.GetObject("lbTxWait_L.Visible")));
			// 
			// udTxWait_L
			// 
			this.udTxWait_L.AccessibleDescription = resources.GetString("udTxWait_L.AccessibleDescription");
			this.udTxWait_L.AccessibleName = resources.GetString("udTxWait_L.AccessibleName");
			this.udTxWait_L.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udTxWait_L.Anchor")));
			this.udTxWait_L.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udTxWait_L.Dock")));
			this.udTxWait_L.Enabled = ((bool)(resources.GetObject("udTxWait_L.Enabled")));
			this.udTxWait_L.Font = ((System.Drawing.Font)(resources.GetObject("udTxWait_L.Font")));
			this.udTxWait_L.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udTxWait_L.ImeMode")));
			this.udTxWait_L.Location = ((System.Drawing.Point)(resources.GetObject("udTxWait_L.Location")));
			this.udTxWait_L.Maximum = new System.Decimal(new int[] {
																	   255,
																	   0,
																	   0,
																	   0});
			this.udTxWait_L.Name = "udTxWait_L";
			this.udTxWait_L.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udTxWait_L.RightToLeft")));
			this.udTxWait_L.Size = ((System.Drawing.Size)(resources.GetObject("udTxWait_L.Size")));
			this.udTxWait_L.TabIndex = ((int)(resources.GetObject("udTxWait_L.TabIndex")));
			this.udTxWait_L.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udTxWait_L.TextAlign")));
			this.udTxWait_L.ThousandsSeparator = ((bool)(resources.GetObject("udTxWait_L.ThousandsSeparator")));
			this.udTxWait_L.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udTxWait_L.UpDownAlign")));
			this.udTxWait_L.Visible = ((bool)(resources.GetObject("udTxWait_L.Visible")));
			this.udTxWait_L.ValueChanged += new System.EventHandler(this.udTxWait_L_ValueChanged);
			this.udTxWait_L.Leave += new System.EventHandler(this.udTxWait_L_Leave);
			// 
			// lbTxWait1_L
			// 
			this.lbTxWait1_L.AccessibleDescription = resources.GetString("lbTxWait1_L.AccessibleDescription");
			this.lbTxWait1_L.AccessibleName = resources.GetString("lbTxWait1_L.AccessibleName");
			this.lbTxWait1_L.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTxWait1_L.Anchor")));
			this.lbTxWait1_L.AutoSize = ((bool)(resources.GetObject("lbTxWait1_L.AutoSize")));
			this.lbTxWait1_L.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTxWait1_L.Dock")));
			this.lbTxWait1_L.Enabled = ((bool)(resources.GetObject("lbTxWait1_L.Enabled")));
			this.lbTxWait1_L.Font = ((System.Drawing.Font)(resources.GetObject("lbTxWait1_L.Font")));
			this.lbTxWait1_L.Image = ((System.Drawing.Image)(resources.GetObject("lbTxWait1_L.Image")));
			this.lbTxWait1_L.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxWait1_L.ImageAlign")));
			this.lbTxWait1_L.ImageIndex = ((int)(resources.GetObject("lbTxWait1_L.ImageIndex")));
			this.lbTxWait1_L.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTxWait1_L.ImeMode")));
			this.lbTxWait1_L.Location = ((System.Drawing.Point)(resources.GetObject("lbTxWait1_L.Location")));
			this.lbTxWait1_L.Name = "lbTxWait1_L";
			this.lbTxWait1_L.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTxWait1_L.RightToLeft")));
			this.lbTxWait1_L.Size = ((System.Drawing.Size)(resources.GetObject("lbTxWait1_L.Size")));
			this.lbTxWait1_L.TabIndex = ((int)(resources.GetObject("lbTxWait1_L.TabIndex")));
			this.lbTxWait1_L.Text = resources.GetString("lbTxWait1_L.Text");
			this.lbTxWait1_L.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTxWait1_L.TextAlign")));
			this.lbTxWait1_L.Visible = ((bool)(resources.GetObject("lbTxWait1_L.Visible")));
			// 
			// PortSIOControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.grTxWait);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.grTxWait, 0);
			this.grTxWait.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udTxWait_L)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion	//Generated by Generation Wizard

		#region Extended confirmation

		#region	DDX Function
		/// <summary>
		/// Returns 0 in every case; bad timeout, retry or wait input is corrected in place.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{
			// The three interface radios share one key, each with its own code: "1", "2" or "4".
			this.DDX_Radio(bSave, "rdRS232c", String.Format("{0},{1}", "[sio]", "siotype"), "1");
			this.DDX_Radio(bSave, "rdRS422_2", String.Format("{0},{1}", "[sio]", "siotype"), "2");
			this.DDX_Radio(bSave, "rdRS422_4", String.Format("{0},{1}", "[sio]", "siotype"), "4");
			// Combo index i maps to the i-th code; for example, index 2, 9600 baud, is stored as
			// "0096".
			this.DDX_Combo(bSave, "cbSpeed", String.Format("{0},{1}", "[sio]", "speed"), new String[] { "0024", "0048", "0096", "0192", "0384", "0576", "1152" });
			// Only the 8-bit choice has a stored code.
			this.DDX_Radio(bSave, "rdLength8", String.Format("{0},{1}", "[sio]", "length"), "2");
			this.DDX_Radio(bSave, "rdParityNone", String.Format("{0},{1}", "[sio]", "parity"), "1");
			this.DDX_Radio(bSave, "rdParityEven", String.Format("{0},{1}", "[sio]", "parity"), "2");
			this.DDX_Radio(bSave, "rdParityOdd", String.Format("{0},{1}", "[sio]", "parity"), "4");
			this.DDX_Radio(bSave, "rdStop1", String.Format("{0},{1}", "[sio]", "stop"), "1");
			this.DDX_Radio(bSave, "rdStop2", String.Format("{0},{1}", "[sio]", "stop"), "2");
			this.DDX_Radio(bSave, "rdFlowNone", String.Format("{0},{1}", "[sio]", "flow"), "1");
			this.DDX_Radio(bSave, "rdFlowEr", String.Format("{0},{1}", "[sio]", "flow"), "4");
			// The flag is exchanged after the wait value, so a recomputation fired by checking the
			// box on load reads line settings that are already loaded.
			SetTimeout(bSave);
			SetRetry(bSave);
			SetTxWait(bSave);
			SetTxWaitFlag(bSave);
			return 0;
		}
		/// <summary>
		/// Follows the same restore-last-value pattern as the station number in MachineSIOControl.
		/// </summary>
		private void SetTimeout(bool bSave)
		{
			System.Windows.Forms.NumericUpDown ctl = (System.Windows.Forms.NumericUpDown)this.ControlGet("udTimeout");

			// Text longer than three characters is replaced by the last accepted value, and the 1
			// to 127 range is only enforced on save. Empty or negative text is also replaced.
			uint value;
			// For example, "1000" fails the length test and "-5" fails the parse, so both are
			// replaced by the last accepted value.
			if ((ctl.Text.Length <= 3) && uint.TryParse(ctl.Text, out value))
			{
				if ((bSave) && ((value < 1) || (127 < value)))
				{
					ctl.Text = decTimeoutOldVal.ToString();
					ctl.Value = decTimeoutOldVal;
				}
			}
			else
			{
				ctl.Text = decTimeoutOldVal.ToString();
				ctl.Value = decTimeoutOldVal;
			}

			// The exchange follows the correction, and the accepted value is then remembered for
			// the next pass.
			this.DDX_Text(bSave, ctl, String.Format("{0},{1}", "[sio]", "timeout"));
			decTimeoutOldVal = ctl.Value;
		}
		private void SetRetry(bool bSave)
		{
			// Same pattern as SetTimeout, with a 0 to 255 range and the "retry" key.
			System.Windows.Forms.NumericUpDown ctl = (System.Windows.Forms.NumericUpDown)this.ControlGet("udRetry");

			uint value;
			if ((ctl.Text.Length <= 3) && uint.TryParse(ctl.Text, out value))
			{
				if ((bSave) && ((value < 0) || (255 < value)))
				{
					ctl.Text = decRetryOldVal.ToString();
					ctl.Value = decRetryOldVal;
				}
			}
			else
			{
				ctl.Text = decRetryOldVal.ToString();
				ctl.Value = decRetryOldVal;
			}

			this.DDX_Text(bSave, ctl, String.Format("{0},{1}", "[sio]", "retry"));
			decRetryOldVal = ctl.Value;
		}
		/// <summary>
		/// Same pattern again, using uint.Parse inside a try block in place of TryParse.
		/// </summary>
		private void SetTxWait(bool bSave)
		{
			// Any parse failure is swallowed, which leaves the previous accepted wait value in
			// place.
			try
			{
				// Empty or negative text makes uint.Parse throw, which jumps to the empty catch
				// block and skips the exchange.
				if (this.udTxWait_L.Text.Length <= 3)
				{
					uint value = uint.Parse(this.udTxWait_L.Text);
					if ((bSave) && ((value < 0) || (255 < value)))
					{
						this.udTxWait_L.Text = decTxWaitOldVal.ToString();
						this.udTxWait_L.Value = decTxWaitOldVal;
					}
				}
				else
				{
					this.udTxWait_L.Text = decTxWaitOldVal.ToString();
					this.udTxWait_L.Value = decTxWaitOldVal;
				}

				this.DDX_Text(bSave, this.udTxWait_L, String.Format("{0},{1}", "[sio]", "txwait"));
				decTxWaitOldVal = this.udTxWait_L.Value;
				// Keeps the comparison base in step with the loaded or saved value.
				decTxWaitValue = decTxWaitOldVal;
			}
			catch
			{
			}
		}
		/// <summary>
		/// Does nothing unless automatic mode is on. It refreshes the four line fields, computes
		/// the wait and writes it only when it differs from decTxWaitValue.
		/// </summary>
		private void AccountingTxWait()
		{
			if(this.Is_chTxWaitDef())
			{
				this.Get_cbSpeed_SelectedIndex();
				this.Get_rdLengthValue();
				this.Get_rdParityValue();
				this.Get_rdStopValue();

				// Rounds up. At 9600 baud with 8 data bits, no parity and 1 stop bit, a = 3500 *
				// 10 = 35000 and 35000 / 9600 = 3 rem 6200, giving 4. The largest case, 2400 baud
				// with 12 bits, gives 18, which stays under the 255 limit.
				ulong a,b;
				// The start bit plus data, stop and parity bits. At most 3500 * 12 = 42000, well
				// inside ulong.
				a = 3500 * (1 + ulDataLen + ulStopBit + ulParity);
				b = a / ulBaudrate;
				if (a % ulBaudrate != 0)
				{
					b++;
				}
				// Skipping an equal value avoids a ValueChanged event that would otherwise be
				// taken as a user edit.
				if (decTxWaitValue != b)
				{
					bchTxWaitDef_ctl = false;
					this.udTxWait_L.Text = b.ToString();
					// The result is at most 18, inside the 0 to 255 range, so setting Value does
					// not throw ArgumentOutOfRangeException.
					this.udTxWait_L.Value = b;
					decTxWaitValue = this.udTxWait_L.Value;
				}
			}
		}
		private bool Is_chTxWaitDef()
		{
			return this.chTxWaitDef.Checked;
		}
		/// <summary>
		/// Turns the combo index back into a rate using the same order as the item list built in
		/// the constructor.
		/// </summary>
		private void Get_cbSpeed_SelectedIndex()
		{
			System.Windows.Forms.ComboBox cbSpeed = (System.Windows.Forms.ComboBox)this.ControlGet("cbSpeed");
			switch( cbSpeed.SelectedIndex )
			{
			case 0:
				ulBaudrate = 2400;
				break;
			case 1:
				ulBaudrate = 4800;
				break;
			case 2:
				ulBaudrate = 9600;
				break;
			case 3:
				ulBaudrate = 19200;
				break;
			case 4:
				ulBaudrate = 38400;
				break;
			case 5:
				ulBaudrate = 57600;
				break;
			case 6:
				ulBaudrate = 115200;
				break;
			// With no selection (-1) this falls back to 19200, so the divisor is never zero.
			default:
				ulBaudrate = 19200;
				break;
			}
		}
		private void Get_rdLengthValue()
		{
			// rdLength7 is disabled, but its Checked state is still read. With 7 bits, no parity
			// and 1 stop bit, a = 3500 * 9 = 31500.
			System.Windows.Forms.RadioButton rdLength7 = (System.Windows.Forms.RadioButton)this.ControlGet("rdLength7");
			if(rdLength7.Checked)
			{
				ulDataLen = 7;
			}
			else
			{
				ulDataLen = 8;
			}
		}
		private void Get_rdParityValue()
		{
			System.Windows.Forms.RadioButton rdParityNone = (System.Windows.Forms.RadioButton)this.ControlGet("rdParityNone");
			if(rdParityNone.Checked)
			{
				ulParity = 0;
			}
			else
			{
				// Even and odd parity both count as one bit.
				ulParity = 1;
			}
		}
		/// <summary>
		/// Any state other than rdStop1 checked counts as two stop bits.
		/// </summary>
		private void Get_rdStopValue()
		{
			System.Windows.Forms.RadioButton rdStop1 = (System.Windows.Forms.RadioButton)this.ControlGet("rdStop1");
			if(rdStop1.Checked)
			{
				ulStopBit = 1;
			}
			else
			{
				ulStopBit = 2;
			}
		}


		private void SetTxWaitFlag(bool bSave)
		{
			// The same "[sio],DefTxVal" string is used as the control name and as the property
			// key.
			string defDataInfo = String.Format("{0},{1}", "[sio]", "DefTxVal");
			this.DDX_TxWaitFlag(bSave, this.ControlGet(defDataInfo), defDataInfo);
		}
		public virtual void DDX_TxWaitFlag(bool bSave, System.Windows.Forms.Control ctl, String strPropertyName)
		{
			// Saving stores "1" for checked and "0" for unchecked.
			if (bSave)
			{
				if (Is_chTxWaitDef() == true)
				{
					m_api[strPropertyName] =  "1";
				}
				else
				{
					m_api[strPropertyName] =  "0";
				}
			}
			else
			{
				// A missing property is filled from the default and written back to the store. If
				// it is still null, the checkbox stays as it is, and any value other than "1"
				// unchecks it.
				String defalutData = null;
				if (m_api[strPropertyName] == null)
				{
					m_api.GetDefaultProperty(strPropertyName, ref defalutData);
					m_api[strPropertyName] = defalutData;
				}
				if(m_api[strPropertyName] == null)
				{
					return;
				}
				if (m_api[strPropertyName].ToString() == "1")
				{
					// Checking the box raises CheckedChanged, which recomputes the wait from line
					// settings already loaded.
					chTxWaitDef.Checked = true;
				}
				else
				{
					chTxWaitDef.Checked = false;
				}
			}
		}
		#endregion	//DDX Function
		#region	Event Handler
		/// <summary>
		/// Each line-setting handler recomputes the wait only when automatic mode is on.
		/// </summary>
		private void cbSpeed_SelectedIndexChanged(object sender,EventArgs e)
		{
			AccountingTxWait();
		}
		private void rdLength8_Click(object sender,EventArgs e)
		{
			AccountingTxWait();
		}
		private void rdParityNone_Click(object sender,EventArgs e)
		{
			AccountingTxWait();
		}
		private void rdParityEven_Click(object sender,EventArgs e)
		{
			AccountingTxWait();
		}
		private void rdParityOdd_Click(object sender,EventArgs e)
		{
			AccountingTxWait();
		}
		private void rdStop1_Click(object sender,EventArgs e)
		{
			AccountingTxWait();
		}
		private void rdStop2_Click(object sender,EventArgs e)
		{
			AccountingTxWait();
		}
		/// <summary>EventDefault</summary>
		public override uint EventDefault()
		{
			uint rt;
			// Runs the base default handling first, then recomputes the wait for the restored line
			// settings.
			rt = base.EventDefault();
			// If the base reports a non-zero result, it is returned without recomputing.
			if (rt != 0)
			{
				return rt;
			}
			AccountingTxWait();
			return 0;
		}
		/// <summary>
		/// Checking the box computes a value at once from the current line settings.
		/// </summary>
		private void chTxWaitDef_CheckedChanged(object sender,System.EventArgs e)
		{
			// Unchecking keeps the current value rather than recomputing it.
			if(Is_chTxWaitDef())
			{
				AccountingTxWait();
			}
		}
		/// <summary>
		/// For example, AccountingTxWait writes 4 with bchTxWaitDef_ctl false. The resulting change
		/// only sets the flag, so the box stays checked. If the user then spins to 5, the flag is
		/// already true and the box is unchecked.
		/// </summary>
		private void udTxWait_L_ValueChanged(object sender,System.EventArgs e)
		{
			if(budTxWait_L_Leave)
			{
				return;
			}

			// The first change after a computed write only re-arms the flag. Later changes count
			// as user edits and turn automatic mode off.
			if (bchTxWaitDef_ctl == false)
			{
				bchTxWaitDef_ctl = true;
			}
			else
			{
				this.chTxWaitDef.Checked = false;
			}

			// Caps the value at 255 before it becomes the new comparison base.
			if (this.udTxWait_L.Value > 255)
			{
				this.udTxWait_L.Value = 255;
			}
			decTxWaitValue = this.udTxWait_L.Value;
		}
		private void udTxWait_L_Leave(object sender, System.EventArgs e)
		{
			// CheckSpin is skipped while the control is being disposed.
			if (Disposing == false)
			{
				// The base CheckSpin is given the control being left.
				base.CheckSpin(sender);
			}

			// Raised before the writes below so that ValueChanged returns at once for them.
			budTxWait_L_Leave = true;
			if(this.udTxWait_L.Value > 255)
			{
				// An over-range value is replaced by the last recorded one.
				this.udTxWait_L.Text = decTxWaitValue.ToString();
				this.udTxWait_L.Value = decTxWaitValue;
			}
			// A typed value committed on leaving counts as a user edit and turns automatic mode
			// off.
			if (decTxWaitValue != this.udTxWait_L.Value)
			{
				this.chTxWaitDef.Checked = false;
				bchTxWaitDef_ctl = true;
				decTxWaitValue = this.udTxWait_L.Value;
			}
			// Lowered after all writes so that later user changes reach ValueChanged.
			budTxWait_L_Leave = false;
		}

		#endregion	//Event Handler
		#endregion Extended confirmation
	}
}
