/*
 * A WinForms settings page for a dual LAN connection. Each of the primary and secondary sides has
 * an IP address, a port, a two-way check mode and a control address; the page also has a
 * dual-system switch and a double-word order. DoDataExchange moves values between these controls
 * and property keys of the form "[node],Name" through the base DDX helpers. It loads when bSave is
 * false and saves when it is true. A hidden NumericUpDown, Eb_DualSystem, carries the stored dual
 * flag (1 off, 2 on) and is kept in step with the checkbox. The word order is also saved as bit 0
 * of a "model" value.
 */
namespace BradeVel.Drivers.PELTETIX_MODT
{
	using System;
	using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
	using System.Resources;
	using System.Reflection;
	using System.Text;
	using System.ComponentModel.Design.Serialization;
	using BradeVel.BaseClasses.EditDriver;
	/// <summary>
	/// Settings page whose controls are read and written only through DoDataExchange; the checkbox
	/// handler keeps the secondary controls and the hidden flag consistent between exchanges.
	/// </summary>
	public class MachineLANControl : DriverControl
	{
		/// <summary>
		/// Source of the warning texts shown by CheckData.
		/// </summary>
		public ResourceManager m_resxString;
		private System.Windows.Forms.Button bnDefault;
		private System.Windows.Forms.Panel Panel_ControlMode;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox comboBox_DataOrder;
		private System.Windows.Forms.CheckBox checkBox_UseDualSystem;
		private System.Windows.Forms.RadioButton radioButton_Pri_CD0;
		private System.Windows.Forms.RadioButton radioButton_Pri_CD1;
		private BradeVel.BaseClasses.EditDriver.IPControl ipctrl_Pri_IP_Address;
		private System.Windows.Forms.NumericUpDown ud_Pri_PortNo;
		private System.Windows.Forms.NumericUpDown ud_Pri_CtrlAddress;
		private System.Windows.Forms.RadioButton radioButton_Sec_CD0;
		private System.Windows.Forms.RadioButton radioButton_Sec_CD1;
		private BradeVel.BaseClasses.EditDriver.IPControl ipctrl_Sec_IP_Address;
		private System.Windows.Forms.NumericUpDown ud_Sec_PortNo;
		private System.Windows.Forms.NumericUpDown ud_Sec_CtrlAddress;
		private System.Windows.Forms.Label lb_Pri_PortNo;
		private System.Windows.Forms.Label lb_Pri_IP_Address;
		private System.Windows.Forms.Label lb_Sec_CheckCtrlMode;
		private System.Windows.Forms.Label lb_Sec_PortNo;
		private System.Windows.Forms.Label lb_Sec_IP_Address;
		private System.Windows.Forms.Label lb_DoubleWordWordOrder;
		private System.Windows.Forms.GroupBox gr_Pri_Panel;
		private System.Windows.Forms.GroupBox gr_Sec_Panel;
		private System.Windows.Forms.Label lb_Pri_CheckCtrlMode;
		private NumericUpDown Eb_DualSystem;
		private Label lb_Primary;
		private Label lb_Secondary;
		private System.ComponentModel.IContainer components = null;

		public MachineLANControl()
		{
			InitializeComponent();
			this.Group = "guimachinelan";
			String strResxName = String.Format("{0}.String", this.GetType().Namespace);
			ResourceManager resxString = new ResourceManager(strResxName, System.Reflection.Assembly.GetExecutingAssembly());

			// Maps each property key to a display title taken from the label text. The two IP
			// titles are prefixed with the Primary or Secondary label so that the two entries can
			// be told apart.
			m_TitleTbl[String.Format("[node],{0}", "IPAddress_Pri")] = lb_Primary.Text + " " + lb_Pri_IP_Address.Text;
			m_TitleTbl[String.Format("[node],{0}", "Port_Pri")] = this.lb_Pri_PortNo.Text;
			m_TitleTbl[String.Format("[node],{0}", "CkDev_Pri")] = this.lb_Pri_CheckCtrlMode.Text;

			m_TitleTbl[String.Format("[node],{0}", "IPAddress_Sec")] = lb_Secondary.Text + " " + lb_Sec_IP_Address.Text;
			m_TitleTbl[String.Format("[node],{0}", "Port_Sec")] = this.lb_Sec_PortNo.Text;
			m_TitleTbl[String.Format("[node],{0}", "CkDev_Sec")] = this.lb_Sec_CheckCtrlMode.Text;

			m_TitleTbl[String.Format("[node],{0}", "UseDual")] = this.checkBox_UseDualSystem.Text;
			m_TitleTbl[String.Format("[node],{0}", "DWOdr")] = this.lb_DoubleWordWordOrder.Text;


			// Dual word order.
			this.comboBox_DataOrder.Items.Clear();
			// Item order is significant: index 0 is low word first and index 1 is high word first.
			// DDX_Combo maps these indexes to "0" and "1", and SetPlcModel maps them to bit 0 of
			// the model.
			this.comboBox_DataOrder.Items.AddRange(new object[]
                                                  {
													  resxString.GetString("LowWFirst"),
													  resxString.GetString("HighWFirst")
                                                  });
			// The base name is the same as strResxName because the class lives in that namespace,
			// so this loads the same string table as resxString.
			m_resxString = new ResourceManager("BradeVel.Drivers.PELTETIX_MODT.String", System.Reflection.Assembly.GetExecutingAssembly());
		}
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineLANControl));
			this.bnDefault = new System.Windows.Forms.Button();
			this.gr_Pri_Panel = new System.Windows.Forms.GroupBox();
			this.Panel_ControlMode = new System.Windows.Forms.Panel();
			this.radioButton_Pri_CD1 = new System.Windows.Forms.RadioButton();
			this.radioButton_Pri_CD0 = new System.Windows.Forms.RadioButton();
			this.lb_Pri_CheckCtrlMode = new System.Windows.Forms.Label();
			this.ipctrl_Pri_IP_Address = new BradeVel.BaseClasses.EditDriver.IPControl();
			this.ud_Pri_PortNo = new System.Windows.Forms.NumericUpDown();
			this.lb_Pri_PortNo = new System.Windows.Forms.Label();
			this.lb_Pri_IP_Address = new System.Windows.Forms.Label();
			this.ud_Pri_CtrlAddress = new System.Windows.Forms.NumericUpDown();
			this.gr_Sec_Panel = new System.Windows.Forms.GroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.radioButton_Sec_CD0 = new System.Windows.Forms.RadioButton();
			this.radioButton_Sec_CD1 = new System.Windows.Forms.RadioButton();
			this.lb_Sec_CheckCtrlMode = new System.Windows.Forms.Label();
			this.ipctrl_Sec_IP_Address = new BradeVel.BaseClasses.EditDriver.IPControl();
			this.ud_Sec_PortNo = new System.Windows.Forms.NumericUpDown();
			this.lb_Sec_PortNo = new System.Windows.Forms.Label();
			this.lb_Sec_IP_Address = new System.Windows.Forms.Label();
			this.ud_Sec_CtrlAddress = new System.Windows.Forms.NumericUpDown();
			this.checkBox_UseDualSystem = new System.Windows.Forms.CheckBox();
			this.comboBox_DataOrder = new System.Windows.Forms.ComboBox();
			this.lb_DoubleWordWordOrder = new System.Windows.Forms.Label();
			this.Eb_DualSystem = new System.Windows.Forms.NumericUpDown();
			this.lb_Primary = new System.Windows.Forms.Label();
			this.lb_Secondary = new System.Windows.Forms.Label();
			this.gr_Pri_Panel.SuspendLayout();
			this.Panel_ControlMode.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ud_Pri_PortNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ud_Pri_CtrlAddress)).BeginInit();
			this.gr_Sec_Panel.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ud_Sec_PortNo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ud_Sec_CtrlAddress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Eb_DualSystem)).BeginInit();
			this.SuspendLayout();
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
			// gr_Pri_Panel
			// 
			this.gr_Pri_Panel.AccessibleDescription = resources.GetString("gr_Pri_Panel.AccessibleDescription");
			this.gr_Pri_Panel.AccessibleName = resources.GetString("gr_Pri_Panel.AccessibleName");
			this.gr_Pri_Panel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gr_Pri_Panel.Anchor")));
			this.gr_Pri_Panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gr_Pri_Panel.BackgroundImage")));
			this.gr_Pri_Panel.Controls.Add(this.Panel_ControlMode);
			this.gr_Pri_Panel.Controls.Add(this.lb_Pri_CheckCtrlMode);
			this.gr_Pri_Panel.Controls.Add(this.ipctrl_Pri_IP_Address);
			this.gr_Pri_Panel.Controls.Add(this.ud_Pri_PortNo);
			this.gr_Pri_Panel.Controls.Add(this.lb_Pri_PortNo);
			this.gr_Pri_Panel.Controls.Add(this.lb_Pri_IP_Address);
			this.gr_Pri_Panel.Controls.Add(this.ud_Pri_CtrlAddress);
			this.gr_Pri_Panel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gr_Pri_Panel.Dock")));
			this.gr_Pri_Panel.Enabled = ((bool)(resources.GetObject("gr_Pri_Panel.Enabled")));
			this.gr_Pri_Panel.Font = ((System.Drawing.Font)(resources.GetObject("gr_Pri_Panel.Font")));
			this.gr_Pri_Panel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gr_Pri_Panel.ImeMode")));
			this.gr_Pri_Panel.Location = ((System.Drawing.Point)(resources.GetObject("gr_Pri_Panel.Location")));
			this.gr_Pri_Panel.Name = "gr_Pri_Panel";
			this.gr_Pri_Panel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gr_Pri_Panel.RightToLeft")));
			this.gr_Pri_Panel.Size = ((System.Drawing.Size)(resources.GetObject("gr_Pri_Panel.Size")));
			this.gr_Pri_Panel.TabIndex = ((int)(resources.GetObject("gr_Pri_Panel.TabIndex")));
			this.gr_Pri_Panel.TabStop = false;
			this.gr_Pri_Panel.Text = resources.GetString("gr_Pri_Panel.Text");
			this.gr_Pri_Panel.Visible = ((bool)(resources.GetObject("gr_Pri_Panel.Visible")));
			// 
			// Panel_ControlMode
			// 
			this.Panel_ControlMode.AccessibleDescription = resources.GetString("Panel_ControlMode.AccessibleDescription");
			this.Panel_ControlMode.AccessibleName = resources.GetString("Panel_ControlMode.AccessibleName");
			this.Panel_ControlMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Panel_ControlMode.Anchor")));
			this.Panel_ControlMode.AutoScroll = ((bool)(resources.GetObject("Panel_ControlMode.AutoScroll")));
			this.Panel_ControlMode.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("Panel_ControlMode.AutoScrollMargin")));
			this.Panel_ControlMode.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("Panel_ControlMode.AutoScrollMinSize")));
			this.Panel_ControlMode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Panel_ControlMode.BackgroundImage")));
			this.Panel_ControlMode.Controls.Add(this.radioButton_Pri_CD1);
			this.Panel_ControlMode.Controls.Add(this.radioButton_Pri_CD0);
			this.Panel_ControlMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Panel_ControlMode.Dock")));
			this.Panel_ControlMode.Enabled = ((bool)(resources.GetObject("Panel_ControlMode.Enabled")));
			this.Panel_ControlMode.Font = ((System.Drawing.Font)(resources.GetObject("Panel_ControlMode.Font")));
			this.Panel_ControlMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Panel_ControlMode.ImeMode")));
			this.Panel_ControlMode.Location = ((System.Drawing.Point)(resources.GetObject("Panel_ControlMode.Location")));
			this.Panel_ControlMode.Name = "Panel_ControlMode";
			this.Panel_ControlMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Panel_ControlMode.RightToLeft")));
			this.Panel_ControlMode.Size = ((System.Drawing.Size)(resources.GetObject("Panel_ControlMode.Size")));
			this.Panel_ControlMode.TabIndex = ((int)(resources.GetObject("Panel_ControlMode.TabIndex")));
			this.Panel_ControlMode.Text = resources.GetString("Panel_ControlMode.Text");
			this.Panel_ControlMode.Visible = ((bool)(resources.GetObject("Panel_ControlMode.Visible")));
			// 
			// radioButton_Pri_CD1
			// 
			this.radioButton_Pri_CD1.AccessibleDescription = resources.GetString("radioButton_Pri_CD1.AccessibleDescription");
			this.radioButton_Pri_CD1.AccessibleName = resources.GetString("radioButton_Pri_CD1.AccessibleName");
			this.radioButton_Pri_CD1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButton_Pri_CD1.Anchor")));
			this.radioButton_Pri_CD1.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButton_Pri_CD1.Appearance")));
			this.radioButton_Pri_CD1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButton_Pri_CD1.BackgroundImage")));
			this.radioButton_Pri_CD1.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButton_Pri_CD1.CheckAlign")));
			this.radioButton_Pri_CD1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButton_Pri_CD1.Dock")));
			this.radioButton_Pri_CD1.Enabled = ((bool)(resources.GetObject("radioButton_Pri_CD1.Enabled")));
			this.radioButton_Pri_CD1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButton_Pri_CD1.FlatStyle")));
			this.radioButton_Pri_CD1.Font = ((System.Drawing.Font)(resources.GetObject("radioButton_Pri_CD1.Font")));
			this.radioButton_Pri_CD1.Image = ((System.Drawing.Image)(resources.GetObject("radioButton_Pri_CD1.Image")));
			this.radioButton_Pri_CD1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButton_Pri_CD1.ImageAlign")));
			this.radioButton_Pri_CD1.ImageIndex = ((int)(resources.GetObject("radioButton_Pri_CD1.ImageIndex")));
			this.radioButton_Pri_CD1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButton_Pri_CD1.ImeMode")));
			this.radioButton_Pri_CD1.Location = ((System.Drawing.Point)(resources.GetObject("radioButton_Pri_CD1.Location")));
			this.radioButton_Pri_CD1.Name = "radioButton_Pri_CD1";
			this.radioButton_Pri_CD1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButton_Pri_CD1.RightToLeft")));
			this.radioButton_Pri_CD1.Size = ((System.Drawing.Size)(resources.GetObject("radioButton_Pri_CD1.Size")));
			this.radioButton_Pri_CD1.TabIndex = ((int)(resources.GetObject("radioButton_Pri_CD1.TabIndex")));
			this.radioButton_Pri_CD1.Text = resources.GetString("radioButton_Pri_CD1.Text");
			this.radioButton_Pri_CD1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButton_Pri_CD1.TextAlign")));
			this.radioButton_Pri_CD1.Visible = ((bool)(resources.GetObject("radioButton_Pri_CD1.Visible")));
			// 
			// radioButton_Pri_CD0
			// 
			this.radioButton_Pri_CD0.AccessibleDescription = resources.GetString("radioButton_Pri_CD0.AccessibleDescription");
			this.radioButton_Pri_CD0.AccessibleName = resources.GetString("radioButton_Pri_CD0.AccessibleName");
			this.radioButton_Pri_CD0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButton_Pri_CD0.Anchor")));
			this.radioButton_Pri_CD0.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButton_Pri_CD0.Appearance")));
			this.radioButton_Pri_CD0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButton_Pri_CD0.BackgroundImage")));
			this.radioButton_Pri_CD0.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButton_Pri_CD0.CheckAlign")));
			this.radioButton_Pri_CD0.Checked = true;
			this.radioButton_Pri_CD0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButton_Pri_CD0.Dock")));
			this.radioButton_Pri_CD0.Enabled = ((bool)(resources.GetObject("radioButton_Pri_CD0.Enabled")));
			this.radioButton_Pri_CD0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButton_Pri_CD0.FlatStyle")));
			this.radioButton_Pri_CD0.Font = ((System.Drawing.Font)(resources.GetObject("radioButton_Pri_CD0.Font")));
			this.radioButton_Pri_CD0.Image = ((System.Drawing.Image)(resources.GetObject("radioButton_Pri_CD0.Image")));
			this.radioButton_Pri_CD0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButton_Pri_CD0.ImageAlign")));
			this.radioButton_Pri_CD0.ImageIndex = ((int)(resources.GetObject("radioButton_Pri_CD0.ImageIndex")));
			this.radioButton_Pri_CD0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButton_Pri_CD0.ImeMode")));
			this.radioButton_Pri_CD0.Location = ((System.Drawing.Point)(resources.GetObject("radioButton_Pri_CD0.Location")));
			this.radioButton_Pri_CD0.Name = "radioButton_Pri_CD0";
			this.radioButton_Pri_CD0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButton_Pri_CD0.RightToLeft")));
			this.radioButton_Pri_CD0.Size = ((System.Drawing.Size)(resources.GetObject("radioButton_Pri_CD0.Size")));
			this.radioButton_Pri_CD0.TabIndex = ((int)(resources.GetObject("radioButton_Pri_CD0.TabIndex")));
			this.radioButton_Pri_CD0.TabStop = true;
			this.radioButton_Pri_CD0.Text = resources.GetString("radioButton_Pri_CD0.Text");
			this.radioButton_Pri_CD0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButton_Pri_CD0.TextAlign")));
			this.radioButton_Pri_CD0.Visible = ((bool)(resources.GetObject("radioButton_Pri_CD0.Visible")));
			// 
			// lb_Pri_CheckCtrlMode
			// 
			this.lb_Pri_CheckCtrlMode.AccessibleDescription = resources.GetString("lb_Pri_CheckCtrlMode.AccessibleDescription");
			this.lb_Pri_CheckCtrlMode.AccessibleName = resources.GetString("lb_Pri_CheckCtrlMode.AccessibleName");
			this.lb_Pri_CheckCtrlMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lb_Pri_CheckCtrlMode.Anchor")));
			this.lb_Pri_CheckCtrlMode.AutoSize = ((bool)(resources.GetObject("lb_Pri_CheckCtrlMode.AutoSize")));
			this.lb_Pri_CheckCtrlMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lb_Pri_CheckCtrlMode.Dock")));
			this.lb_Pri_CheckCtrlMode.Enabled = ((bool)(resources.GetObject("lb_Pri_CheckCtrlMode.Enabled")));
			this.lb_Pri_CheckCtrlMode.Font = ((System.Drawing.Font)(resources.GetObject("lb_Pri_CheckCtrlMode.Font")));
			this.lb_Pri_CheckCtrlMode.Image = ((System.Drawing.Image)(resources.GetObject("lb_Pri_CheckCtrlMode.Image")));
			this.lb_Pri_CheckCtrlMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Pri_CheckCtrlMode.ImageAlign")));
			this.lb_Pri_CheckCtrlMode.ImageIndex = ((int)(resources.GetObject("lb_Pri_CheckCtrlMode.ImageIndex")));
			this.lb_Pri_CheckCtrlMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lb_Pri_CheckCtrlMode.ImeMode")));
			this.lb_Pri_CheckCtrlMode.Location = ((System.Drawing.Point)(resources.GetObject("lb_Pri_CheckCtrlMode.Location")));
			this.lb_Pri_CheckCtrlMode.Name = "lb_Pri_CheckCtrlMode";
			this.lb_Pri_CheckCtrlMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lb_Pri_CheckCtrlMode.RightToLeft")));
			this.lb_Pri_CheckCtrlMode.Size = ((System.Drawing.Size)(resources.GetObject("lb_Pri_CheckCtrlMode.Size")));
			this.lb_Pri_CheckCtrlMode.TabIndex = ((int)(resources.GetObject("lb_Pri_CheckCtrlMode.TabIndex")));
			this.lb_Pri_CheckCtrlMode.Text = resources.GetString("lb_Pri_CheckCtrlMode.Text");
			this.lb_Pri_CheckCtrlMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Pri_CheckCtrlMode.TextAlign")));
			this.lb_Pri_CheckCtrlMode.Visible = ((bool)(resources.GetObject("lb_Pri_CheckCtrlMode.Visible")));
			// 
			// ipctrl_Pri_IP_Address
			// 
			this.ipctrl_Pri_IP_Address.AccessibleDescription = resources.GetString("ipctrl_Pri_IP_Address.AccessibleDescription");
			this.ipctrl_Pri_IP_Address.AccessibleName = resources.GetString("ipctrl_Pri_IP_Address.AccessibleName");
			this.ipctrl_Pri_IP_Address.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ipctrl_Pri_IP_Address.Anchor")));
			this.ipctrl_Pri_IP_Address.AutoScroll = ((bool)(resources.GetObject("ipctrl_Pri_IP_Address.AutoScroll")));
			this.ipctrl_Pri_IP_Address.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ipctrl_Pri_IP_Address.AutoScrollMargin")));
			this.ipctrl_Pri_IP_Address.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ipctrl_Pri_IP_Address.AutoScrollMinSize")));
			this.ipctrl_Pri_IP_Address.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ipctrl_Pri_IP_Address.BackgroundImage")));
			this.ipctrl_Pri_IP_Address.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ipctrl_Pri_IP_Address.Dock")));
			this.ipctrl_Pri_IP_Address.Enabled = ((bool)(resources.GetObject("ipctrl_Pri_IP_Address.Enabled")));
			this.ipctrl_Pri_IP_Address.Font = ((System.Drawing.Font)(resources.GetObject("ipctrl_Pri_IP_Address.Font")));
			this.ipctrl_Pri_IP_Address.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ipctrl_Pri_IP_Address.ImeMode")));
			this.ipctrl_Pri_IP_Address.Location = ((System.Drawing.Point)(resources.GetObject("ipctrl_Pri_IP_Address.Location")));
			this.ipctrl_Pri_IP_Address.Name = "ipctrl_Pri_IP_Address";
			this.ipctrl_Pri_IP_Address.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ipctrl_Pri_IP_Address.RightToLeft")));
			this.ipctrl_Pri_IP_Address.Size = ((System.Drawing.Size)(resources.GetObject("ipctrl_Pri_IP_Address.Size")));
			this.ipctrl_Pri_IP_Address.TabIndex = ((int)(resources.GetObject("ipctrl_Pri_IP_Address.TabIndex")));
			this.ipctrl_Pri_IP_Address.Visible = ((bool)(resources.GetObject("ipctrl_Pri_IP_Address.Visible")));
			// 
			// ud_Pri_PortNo
			// 
			this.ud_Pri_PortNo.AccessibleDescription = resources.GetString("ud_Pri_PortNo.AccessibleDescription");
			this.ud_Pri_PortNo.AccessibleName = resources.GetString("ud_Pri_PortNo.AccessibleName");
			this.ud_Pri_PortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ud_Pri_PortNo.Anchor")));
			this.ud_Pri_PortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ud_Pri_PortNo.Dock")));
			this.ud_Pri_PortNo.Enabled = ((bool)(resources.GetObject("ud_Pri_PortNo.Enabled")));
			this.ud_Pri_PortNo.Font = ((System.Drawing.Font)(resources.GetObject("ud_Pri_PortNo.Font")));
			this.ud_Pri_PortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ud_Pri_PortNo.ImeMode")));
			this.ud_Pri_PortNo.Location = ((System.Drawing.Point)(resources.GetObject("ud_Pri_PortNo.Location")));
			this.ud_Pri_PortNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.ud_Pri_PortNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ud_Pri_PortNo.Name = "ud_Pri_PortNo";
			this.ud_Pri_PortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ud_Pri_PortNo.RightToLeft")));
			this.ud_Pri_PortNo.Size = ((System.Drawing.Size)(resources.GetObject("ud_Pri_PortNo.Size")));
			this.ud_Pri_PortNo.TabIndex = ((int)(resources.GetObject("ud_Pri_PortNo.TabIndex")));
			this.ud_Pri_PortNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ud_Pri_PortNo.TextAlign")));
			this.ud_Pri_PortNo.ThousandsSeparator = ((bool)(resources.GetObject("ud_Pri_PortNo.ThousandsSeparator")));
			this.ud_Pri_PortNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("ud_Pri_PortNo.UpDownAlign")));
			this.ud_Pri_PortNo.Value = new decimal(new int[] {
            59710,
            0,
            0,
            0});
			this.ud_Pri_PortNo.Visible = ((bool)(resources.GetObject("ud_Pri_PortNo.Visible")));
			// 
			// lb_Pri_PortNo
			// 
			this.lb_Pri_PortNo.AccessibleDescription = resources.GetString("lb_Pri_PortNo.AccessibleDescription");
			this.lb_Pri_PortNo.AccessibleName = resources.GetString("lb_Pri_PortNo.AccessibleName");
			this.lb_Pri_PortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lb_Pri_PortNo.Anchor")));
			this.lb_Pri_PortNo.AutoSize = ((bool)(resources.GetObject("lb_Pri_PortNo.AutoSize")));
			this.lb_Pri_PortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lb_Pri_PortNo.Dock")));
			this.lb_Pri_PortNo.Enabled = ((bool)(resources.GetObject("lb_Pri_PortNo.Enabled")));
			this.lb_Pri_PortNo.Font = ((System.Drawing.Font)(resources.GetObject("lb_Pri_PortNo.Font")));
			this.lb_Pri_PortNo.Image = ((System.Drawing.Image)(resources.GetObject("lb_Pri_PortNo.Image")));
			this.lb_Pri_PortNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Pri_PortNo.ImageAlign")));
			this.lb_Pri_PortNo.ImageIndex = ((int)(resources.GetObject("lb_Pri_PortNo.ImageIndex")));
			this.lb_Pri_PortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lb_Pri_PortNo.ImeMode")));
			this.lb_Pri_PortNo.Location = ((System.Drawing.Point)(resources.GetObject("lb_Pri_PortNo.Location")));
			this.lb_Pri_PortNo.Name = "lb_Pri_PortNo";
			this.lb_Pri_PortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lb_Pri_PortNo.RightToLeft")));
			this.lb_Pri_PortNo.Size = ((System.Drawing.Size)(resources.GetObject("lb_Pri_PortNo.Size")));
			this.lb_Pri_PortNo.TabIndex = ((int)(resources.GetObject("lb_Pri_PortNo.TabIndex")));
			this.lb_Pri_PortNo.Text = resources.GetString("lb_Pri_PortNo.Text");
			this.lb_Pri_PortNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Pri_PortNo.TextAlign")));
			this.lb_Pri_PortNo.Visible = ((bool)(resources.GetObject("lb_Pri_PortNo.Visible")));
			// 
			// lb_Pri_IP_Address
			// 
			this.lb_Pri_IP_Address.AccessibleDescription = resources.GetString("lb_Pri_IP_Address.AccessibleDescription");
			this.lb_Pri_IP_Address.AccessibleName = resources.GetString("lb_Pri_IP_Address.AccessibleName");
			this.lb_Pri_IP_Address.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lb_Pri_IP_Address.Anchor")));
			this.lb_Pri_IP_Address.AutoSize = ((bool)(resources.GetObject("lb_Pri_IP_Address.AutoSize")));
			this.lb_Pri_IP_Address.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lb_Pri_IP_Address.Dock")));
			this.lb_Pri_IP_Address.Enabled = ((bool)(resources.GetObject("lb_Pri_IP_Address.Enabled")));
			this.lb_Pri_IP_Address.Font = ((System.Drawing.Font)(resources.GetObject("lb_Pri_IP_Address.Font")));
			this.lb_Pri_IP_Address.Image = ((System.Drawing.Image)(resources.GetObject("lb_Pri_IP_Address.Image")));
			this.lb_Pri_IP_Address.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Pri_IP_Address.ImageAlign")));
			this.lb_Pri_IP_Address.ImageIndex = ((int)(resources.GetObject("lb_Pri_IP_Address.ImageIndex")));
			this.lb_Pri_IP_Address.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lb_Pri_IP_Address.ImeMode")));
			this.lb_Pri_IP_Address.Location = ((System.Drawing.Point)(resources.GetObject("lb_Pri_IP_Address.Location")));
			this.lb_Pri_IP_Address.Name = "lb_Pri_IP_Address";
			this.lb_Pri_IP_Address.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lb_Pri_IP_Address.RightToLeft")));
			this.lb_Pri_IP_Address.Size = ((System.Drawing.Size)(resources.GetObject("lb_Pri_IP_Address.Size")));
			this.lb_Pri_IP_Address.TabIndex = ((int)(resources.GetObject("lb_Pri_IP_Address.TabIndex")));
			this.lb_Pri_IP_Address.Text = resources.GetString("lb_Pri_IP_Address.Text");
			this.lb_Pri_IP_Address.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Pri_IP_Address.TextAlign")));
			this.lb_Pri_IP_Address.Visible = ((bool)(resources.GetObject("lb_Pri_IP_Address.Visible")));
			// 
			// ud_Pri_CtrlAddress
			// 
			this.ud_Pri_CtrlAddress.AccessibleDescription = resources.GetString("ud_Pri_CtrlAddress.AccessibleDescription");
			this.ud_Pri_CtrlAddress.AccessibleName = resources.GetString("ud_Pri_CtrlAddress.AccessibleName");
			this.ud_Pri_CtrlAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ud_Pri_CtrlAddress.Anchor")));
			this.ud_Pri_CtrlAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ud_Pri_CtrlAddress.Dock")));
			this.ud_Pri_CtrlAddress.Enabled = ((bool)(resources.GetObject("ud_Pri_CtrlAddress.Enabled")));
			this.ud_Pri_CtrlAddress.Font = ((System.Drawing.Font)(resources.GetObject("ud_Pri_CtrlAddress.Font")));
			this.ud_Pri_CtrlAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ud_Pri_CtrlAddress.ImeMode")));
			this.ud_Pri_CtrlAddress.Location = ((System.Drawing.Point)(resources.GetObject("ud_Pri_CtrlAddress.Location")));
			this.ud_Pri_CtrlAddress.Maximum = new decimal(new int[] {
            65520,
            0,
            0,
            0});
			this.ud_Pri_CtrlAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ud_Pri_CtrlAddress.Name = "ud_Pri_CtrlAddress";
			this.ud_Pri_CtrlAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ud_Pri_CtrlAddress.RightToLeft")));
			this.ud_Pri_CtrlAddress.Size = ((System.Drawing.Size)(resources.GetObject("ud_Pri_CtrlAddress.Size")));
			this.ud_Pri_CtrlAddress.TabIndex = ((int)(resources.GetObject("ud_Pri_CtrlAddress.TabIndex")));
			this.ud_Pri_CtrlAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ud_Pri_CtrlAddress.TextAlign")));
			this.ud_Pri_CtrlAddress.ThousandsSeparator = ((bool)(resources.GetObject("ud_Pri_CtrlAddress.ThousandsSeparator")));
			this.ud_Pri_CtrlAddress.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("ud_Pri_CtrlAddress.UpDownAlign")));
			this.ud_Pri_CtrlAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ud_Pri_CtrlAddress.Visible = ((bool)(resources.GetObject("ud_Pri_CtrlAddress.Visible")));
			// 
			// gr_Sec_Panel
			// 
			this.gr_Sec_Panel.AccessibleDescription = resources.GetString("gr_Sec_Panel.AccessibleDescription");
			this.gr_Sec_Panel.AccessibleName = resources.GetString("gr_Sec_Panel.AccessibleName");
			this.gr_Sec_Panel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gr_Sec_Panel.Anchor")));
			this.gr_Sec_Panel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gr_Sec_Panel.BackgroundImage")));
			this.gr_Sec_Panel.Controls.Add(this.panel1);
			this.gr_Sec_Panel.Controls.Add(this.lb_Sec_CheckCtrlMode);
			this.gr_Sec_Panel.Controls.Add(this.ipctrl_Sec_IP_Address);
			this.gr_Sec_Panel.Controls.Add(this.ud_Sec_PortNo);
			this.gr_Sec_Panel.Controls.Add(this.lb_Sec_PortNo);
			this.gr_Sec_Panel.Controls.Add(this.lb_Sec_IP_Address);
			this.gr_Sec_Panel.Controls.Add(this.ud_Sec_CtrlAddress);
			this.gr_Sec_Panel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gr_Sec_Panel.Dock")));
			this.gr_Sec_Panel.Enabled = ((bool)(resources.GetObject("gr_Sec_Panel.Enabled")));
			this.gr_Sec_Panel.Font = ((System.Drawing.Font)(resources.GetObject("gr_Sec_Panel.Font")));
			this.gr_Sec_Panel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gr_Sec_Panel.ImeMode")));
			this.gr_Sec_Panel.Location = ((System.Drawing.Point)(resources.GetObject("gr_Sec_Panel.Location")));
			this.gr_Sec_Panel.Name = "gr_Sec_Panel";
			this.gr_Sec_Panel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gr_Sec_Panel.RightToLeft")));
			this.gr_Sec_Panel.Size = ((System.Drawing.Size)(resources.GetObject("gr_Sec_Panel.Size")));
			this.gr_Sec_Panel.TabIndex = ((int)(resources.GetObject("gr_Sec_Panel.TabIndex")));
			this.gr_Sec_Panel.TabStop = false;
			this.gr_Sec_Panel.Text = resources.GetString("gr_Sec_Panel.Text");
			this.gr_Sec_Panel.Visible = ((bool)(resources.GetObject("gr_Sec_Panel.Visible")));
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.Add(this.radioButton_Sec_CD0);
			this.panel1.Controls.Add(this.radioButton_Sec_CD1);
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// radioButton_Sec_CD0
			// 
			this.radioButton_Sec_CD0.AccessibleDescription = resources.GetString("radioButton_Sec_CD0.AccessibleDescription");
			this.radioButton_Sec_CD0.AccessibleName = resources.GetString("radioButton_Sec_CD0.AccessibleName");
			this.radioButton_Sec_CD0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButton_Sec_CD0.Anchor")));
			this.radioButton_Sec_CD0.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButton_Sec_CD0.Appearance")));
			this.radioButton_Sec_CD0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButton_Sec_CD0.BackgroundImage")));
			this.radioButton_Sec_CD0.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButton_Sec_CD0.CheckAlign")));
			this.radioButton_Sec_CD0.Checked = true;
			this.radioButton_Sec_CD0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButton_Sec_CD0.Dock")));
			this.radioButton_Sec_CD0.Enabled = ((bool)(resources.GetObject("radioButton_Sec_CD0.Enabled")));
			this.radioButton_Sec_CD0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButton_Sec_CD0.FlatStyle")));
			this.radioButton_Sec_CD0.Font = ((System.Drawing.Font)(resources.GetObject("radioButton_Sec_CD0.Font")));
			this.radioButton_Sec_CD0.Image = ((System.Drawing.Image)(resources.GetObject("radioButton_Sec_CD0.Image")));
			this.radioButton_Sec_CD0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButton_Sec_CD0.ImageAlign")));
			this.radioButton_Sec_CD0.ImageIndex = ((int)(resources.GetObject("radioButton_Sec_CD0.ImageIndex")));
			this.radioButton_Sec_CD0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButton_Sec_CD0.ImeMode")));
			this.radioButton_Sec_CD0.Location = ((System.Drawing.Point)(resources.GetObject("radioButton_Sec_CD0.Location")));
			this.radioButton_Sec_CD0.Name = "radioButton_Sec_CD0";
			this.radioButton_Sec_CD0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButton_Sec_CD0.RightToLeft")));
			this.radioButton_Sec_CD0.Size = ((System.Drawing.Size)(resources.GetObject("radioButton_Sec_CD0.Size")));
			this.radioButton_Sec_CD0.TabIndex = ((int)(resources.GetObject("radioButton_Sec_CD0.TabIndex")));
			this.radioButton_Sec_CD0.TabStop = true;
			this.radioButton_Sec_CD0.Text = resources.GetString("radioButton_Sec_CD0.Text");
			this.radioButton_Sec_CD0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButton_Sec_CD0.TextAlign")));
			this.radioButton_Sec_CD0.Visible = ((bool)(resources.GetObject("radioButton_Sec_CD0.Visible")));
			// 
			// radioButton_Sec_CD1
			// 
			this.radioButton_Sec_CD1.AccessibleDescription = resources.GetString("radioButton_Sec_CD1.AccessibleDescription");
			this.radioButton_Sec_CD1.AccessibleName = resources.GetString("radioButton_Sec_CD1.AccessibleName");
			this.radioButton_Sec_CD1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("radioButton_Sec_CD1.Anchor")));
			this.radioButton_Sec_CD1.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("radioButton_Sec_CD1.Appearance")));
			this.radioButton_Sec_CD1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("radioButton_Sec_CD1.BackgroundImage")));
			this.radioButton_Sec_CD1.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButton_Sec_CD1.CheckAlign")));
			this.radioButton_Sec_CD1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("radioButton_Sec_CD1.Dock")));
			this.radioButton_Sec_CD1.Enabled = ((bool)(resources.GetObject("radioButton_Sec_CD1.Enabled")));
			this.radioButton_Sec_CD1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("radioButton_Sec_CD1.FlatStyle")));
			this.radioButton_Sec_CD1.Font = ((System.Drawing.Font)(resources.GetObject("radioButton_Sec_CD1.Font")));
			this.radioButton_Sec_CD1.Image = ((System.Drawing.Image)(resources.GetObject("radioButton_Sec_CD1.Image")));
			this.radioButton_Sec_CD1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButton_Sec_CD1.ImageAlign")));
			this.radioButton_Sec_CD1.ImageIndex = ((int)(resources.GetObject("radioButton_Sec_CD1.ImageIndex")));
			this.radioButton_Sec_CD1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("radioButton_Sec_CD1.ImeMode")));
			this.radioButton_Sec_CD1.Location = ((System.Drawing.Point)(resources.GetObject("radioButton_Sec_CD1.Location")));
			this.radioButton_Sec_CD1.Name = "radioButton_Sec_CD1";
			this.radioButton_Sec_CD1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("radioButton_Sec_CD1.RightToLeft")));
			this.radioButton_Sec_CD1.Size = ((System.Drawing.Size)(resources.GetObject("radioButton_Sec_CD1.Size")));
			this.radioButton_Sec_CD1.TabIndex = ((int)(resources.GetObject("radioButton_Sec_CD1.TabIndex")));
			this.radioButton_Sec_CD1.Text = resources.GetString("radioButton_Sec_CD1.Text");
			this.radioButton_Sec_CD1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("radioButton_Sec_CD1.TextAlign")));
			this.radioButton_Sec_CD1.Visible = ((bool)(resources.GetObject("radioButton_Sec_CD1.Visible")));
			// 
			// lb_Sec_CheckCtrlMode
			// 
			this.lb_Sec_CheckCtrlMode.AccessibleDescription = resources.GetString("lb_Sec_CheckCtrlMode.AccessibleDescription");
			this.lb_Sec_CheckCtrlMode.AccessibleName = resources.GetString("lb_Sec_CheckCtrlMode.AccessibleName");
			this.lb_Sec_CheckCtrlMode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lb_Sec_CheckCtrlMode.Anchor")));
			this.lb_Sec_CheckCtrlMode.AutoSize = ((bool)(resources.GetObject("lb_Sec_CheckCtrlMode.AutoSize")));
			this.lb_Sec_CheckCtrlMode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lb_Sec_CheckCtrlMode.Dock")));
			this.lb_Sec_CheckCtrlMode.Enabled = ((bool)(resources.GetObject("lb_Sec_CheckCtrlMode.Enabled")));
			this.lb_Sec_CheckCtrlMode.Font = ((System.Drawing.Font)(resources.GetObject("lb_Sec_CheckCtrlMode.Font")));
			this.lb_Sec_CheckCtrlMode.Image = ((System.Drawing.Image)(resources.GetObject("lb_Sec_CheckCtrlMode.Image")));
			this.lb_Sec_CheckCtrlMode.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Sec_CheckCtrlMode.ImageAlign")));
			this.lb_Sec_CheckCtrlMode.ImageIndex = ((int)(resources.GetObject("lb_Sec_CheckCtrlMode.ImageIndex")));
			this.lb_Sec_CheckCtrlMode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lb_Sec_CheckCtrlMode.ImeMode")));
			this.lb_Sec_CheckCtrlMode.Location = ((System.Drawing.Point)(resources.GetObject("lb_Sec_CheckCtrlMode.Location")));
			this.lb_Sec_CheckCtrlMode.Name = "lb_Sec_CheckCtrlMode";
			this.lb_Sec_CheckCtrlMode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lb_Sec_CheckCtrlMode.RightToLeft")));
			this.lb_Sec_CheckCtrlMode.Size = ((System.Drawing.Size)(resources.GetObject("lb_Sec_CheckCtrlMode.Size")));
			this.lb_Sec_CheckCtrlMode.TabIndex = ((int)(resources.GetObject("lb_Sec_CheckCtrlMode.TabIndex")));
			this.lb_Sec_CheckCtrlMode.Text = resources.GetString("lb_Sec_CheckCtrlMode.Text");
			this.lb_Sec_CheckCtrlMode.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Sec_CheckCtrlMode.TextAlign")));
			this.lb_Sec_CheckCtrlMode.Visible = ((bool)(resources.GetObject("lb_Sec_CheckCtrlMode.Visible")));
			// 
			// ipctrl_Sec_IP_Address
			// 
			this.ipctrl_Sec_IP_Address.AccessibleDescription = resources.GetString("ipctrl_Sec_IP_Address.AccessibleDescription");
			this.ipctrl_Sec_IP_Address.AccessibleName = resources.GetString("ipctrl_Sec_IP_Address.AccessibleName");
			this.ipctrl_Sec_IP_Address.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ipctrl_Sec_IP_Address.Anchor")));
			this.ipctrl_Sec_IP_Address.AutoScroll = ((bool)(resources.GetObject("ipctrl_Sec_IP_Address.AutoScroll")));
			this.ipctrl_Sec_IP_Address.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ipctrl_Sec_IP_Address.AutoScrollMargin")));
			this.ipctrl_Sec_IP_Address.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ipctrl_Sec_IP_Address.AutoScrollMinSize")));
			this.ipctrl_Sec_IP_Address.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ipctrl_Sec_IP_Address.BackgroundImage")));
			this.ipctrl_Sec_IP_Address.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ipctrl_Sec_IP_Address.Dock")));
			this.ipctrl_Sec_IP_Address.Enabled = ((bool)(resources.GetObject("ipctrl_Sec_IP_Address.Enabled")));
			this.ipctrl_Sec_IP_Address.Font = ((System.Drawing.Font)(resources.GetObject("ipctrl_Sec_IP_Address.Font")));
			this.ipctrl_Sec_IP_Address.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ipctrl_Sec_IP_Address.ImeMode")));
			this.ipctrl_Sec_IP_Address.Location = ((System.Drawing.Point)(resources.GetObject("ipctrl_Sec_IP_Address.Location")));
			this.ipctrl_Sec_IP_Address.Name = "ipctrl_Sec_IP_Address";
			this.ipctrl_Sec_IP_Address.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ipctrl_Sec_IP_Address.RightToLeft")));
			this.ipctrl_Sec_IP_Address.Size = ((System.Drawing.Size)(resources.GetObject("ipctrl_Sec_IP_Address.Size")));
			this.ipctrl_Sec_IP_Address.TabIndex = ((int)(resources.GetObject("ipctrl_Sec_IP_Address.TabIndex")));
			this.ipctrl_Sec_IP_Address.Visible = ((bool)(resources.GetObject("ipctrl_Sec_IP_Address.Visible")));
			// 
			// ud_Sec_PortNo
			// 
			this.ud_Sec_PortNo.AccessibleDescription = resources.GetString("ud_Sec_PortNo.AccessibleDescription");
			this.ud_Sec_PortNo.AccessibleName = resources.GetString("ud_Sec_PortNo.AccessibleName");
			this.ud_Sec_PortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ud_Sec_PortNo.Anchor")));
			this.ud_Sec_PortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ud_Sec_PortNo.Dock")));
			this.ud_Sec_PortNo.Enabled = ((bool)(resources.GetObject("ud_Sec_PortNo.Enabled")));
			this.ud_Sec_PortNo.Font = ((System.Drawing.Font)(resources.GetObject("ud_Sec_PortNo.Font")));
			this.ud_Sec_PortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ud_Sec_PortNo.ImeMode")));
			this.ud_Sec_PortNo.Location = ((System.Drawing.Point)(resources.GetObject("ud_Sec_PortNo.Location")));
			this.ud_Sec_PortNo.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
			this.ud_Sec_PortNo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ud_Sec_PortNo.Name = "ud_Sec_PortNo";
			this.ud_Sec_PortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ud_Sec_PortNo.RightToLeft")));
			this.ud_Sec_PortNo.Size = ((System.Drawing.Size)(resources.GetObject("ud_Sec_PortNo.Size")));
			this.ud_Sec_PortNo.TabIndex = ((int)(resources.GetObject("ud_Sec_PortNo.TabIndex")));
			this.ud_Sec_PortNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ud_Sec_PortNo.TextAlign")));
			this.ud_Sec_PortNo.ThousandsSeparator = ((bool)(resources.GetObject("ud_Sec_PortNo.ThousandsSeparator")));
			this.ud_Sec_PortNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("ud_Sec_PortNo.UpDownAlign")));
			this.ud_Sec_PortNo.Value = new decimal(new int[] {
            59710,
            0,
            0,
            0});
			this.ud_Sec_PortNo.Visible = ((bool)(resources.GetObject("ud_Sec_PortNo.Visible")));
			// 
			// lb_Sec_PortNo
			// 
			this.lb_Sec_PortNo.AccessibleDescription = resources.GetString("lb_Sec_PortNo.AccessibleDescription");
			this.lb_Sec_PortNo.AccessibleName = resources.GetString("lb_Sec_PortNo.AccessibleName");
			this.lb_Sec_PortNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lb_Sec_PortNo.Anchor")));
			this.lb_Sec_PortNo.AutoSize = ((bool)(resources.GetObject("lb_Sec_PortNo.AutoSize")));
			this.lb_Sec_PortNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lb_Sec_PortNo.Dock")));
			this.lb_Sec_PortNo.Enabled = ((bool)(resources.GetObject("lb_Sec_PortNo.Enabled")));
			this.lb_Sec_PortNo.Font = ((System.Drawing.Font)(resources.GetObject("lb_Sec_PortNo.Font")));
			this.lb_Sec_PortNo.Image = ((System.Drawing.Image)(resources.GetObject("lb_Sec_PortNo.Image")));
			this.lb_Sec_PortNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Sec_PortNo.ImageAlign")));
			this.lb_Sec_PortNo.ImageIndex = ((int)(resources.GetObject("lb_Sec_PortNo.ImageIndex")));
			this.lb_Sec_PortNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lb_Sec_PortNo.ImeMode")));
			this.lb_Sec_PortNo.Location = ((System.Drawing.Point)(resources.GetObject("lb_Sec_PortNo.Location")));
			this.lb_Sec_PortNo.Name = "lb_Sec_PortNo";
			this.lb_Sec_PortNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lb_Sec_PortNo.RightToLeft")));
			this.lb_Sec_PortNo.Size = ((System.Drawing.Size)(resources.GetObject("lb_Sec_PortNo.Size")));
			this.lb_Sec_PortNo.TabIndex = ((int)(resources.GetObject("lb_Sec_PortNo.TabIndex")));
			this.lb_Sec_PortNo.Text = resources.GetString("lb_Sec_PortNo.Text");
			this.lb_Sec_PortNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Sec_PortNo.TextAlign")));
			this.lb_Sec_PortNo.Visible = ((bool)(resources.GetObject("lb_Sec_PortNo.Visible")));
			// 
			// lb_Sec_IP_Address
			// 
			this.lb_Sec_IP_Address.AccessibleDescription = resources.GetString("lb_Sec_IP_Address.AccessibleDescription");
			this.lb_Sec_IP_Address.AccessibleName = resources.GetString("lb_Sec_IP_Address.AccessibleName");
			this.lb_Sec_IP_Address.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lb_Sec_IP_Address.Anchor")));
			this.lb_Sec_IP_Address.AutoSize = ((bool)(resources.GetObject("lb_Sec_IP_Address.AutoSize")));
			this.lb_Sec_IP_Address.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lb_Sec_IP_Address.Dock")));
			this.lb_Sec_IP_Address.Enabled = ((bool)(resources.GetObject("lb_Sec_IP_Address.Enabled")));
			this.lb_Sec_IP_Address.Font = ((System.Drawing.Font)(resources.GetObject("lb_Sec_IP_Address.Font")));
			this.lb_Sec_IP_Address.Image = ((System.Drawing.Image)(resources.GetObject("lb_Sec_IP_Address.Image")));
			this.lb_Sec_IP_Address.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Sec_IP_Address.ImageAlign")));
			this.lb_Sec_IP_Address.ImageIndex = ((int)(resources.GetObject("lb_Sec_IP_Address.ImageIndex")));
			this.lb_Sec_IP_Address.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lb_Sec_IP_Address.ImeMode")));
			this.lb_Sec_IP_Address.Location = ((System.Drawing.Point)(resources.GetObject("lb_Sec_IP_Address.Location")));
			this.lb_Sec_IP_Address.Name = "lb_Sec_IP_Address";
			this.lb_Sec_IP_Address.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lb_Sec_IP_Address.RightToLeft")));
			this.lb_Sec_IP_Address.Size = ((System.Drawing.Size)(resources.GetObject("lb_Sec_IP_Address.Size")));
			this.lb_Sec_IP_Address.TabIndex = ((int)(resources.GetObject("lb_Sec_IP_Address.TabIndex")));
			this.lb_Sec_IP_Address.Text = resources.GetString("lb_Sec_IP_Address.Text");
			this.lb_Sec_IP_Address.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Sec_IP_Address.TextAlign")));
			this.lb_Sec_IP_Address.Visible = ((bool)(resources.GetObject("lb_Sec_IP_Address.Visible")));
			// 
			// ud_Sec_CtrlAddress
			// 
			this.ud_Sec_CtrlAddress.AccessibleDescription = resources.GetString("ud_Sec_CtrlAddress.AccessibleDescription");
			this.ud_Sec_CtrlAddress.AccessibleName = resources.GetString("ud_Sec_CtrlAddress.AccessibleName");
			this.ud_Sec_CtrlAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ud_Sec_CtrlAddress.Anchor")));
			this.ud_Sec_CtrlAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ud_Sec_CtrlAddress.Dock")));
			this.ud_Sec_CtrlAddress.Enabled = ((bool)(resources.GetObject("ud_Sec_CtrlAddress.Enabled")));
			this.ud_Sec_CtrlAddress.Font = ((System.Drawing.Font)(resources.GetObject("ud_Sec_CtrlAddress.Font")));
			this.ud_Sec_CtrlAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ud_Sec_CtrlAddress.ImeMode")));
			this.ud_Sec_CtrlAddress.Location = ((System.Drawing.Point)(resources.GetObject("ud_Sec_CtrlAddress.Location")));
			this.ud_Sec_CtrlAddress.Maximum = new decimal(new int[] {
            65520,
            0,
            0,
            0});
			this.ud_Sec_CtrlAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ud_Sec_CtrlAddress.Name = "ud_Sec_CtrlAddress";
			this.ud_Sec_CtrlAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ud_Sec_CtrlAddress.RightToLeft")));
			this.ud_Sec_CtrlAddress.Size = ((System.Drawing.Size)(resources.GetObject("ud_Sec_CtrlAddress.Size")));
			this.ud_Sec_CtrlAddress.TabIndex = ((int)(resources.GetObject("ud_Sec_CtrlAddress.TabIndex")));
			this.ud_Sec_CtrlAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ud_Sec_CtrlAddress.TextAlign")));
			this.ud_Sec_CtrlAddress.ThousandsSeparator = ((bool)(resources.GetObject("ud_Sec_CtrlAddress.ThousandsSeparator")));
			this.ud_Sec_CtrlAddress.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("ud_Sec_CtrlAddress.UpDownAlign")));
			this.ud_Sec_CtrlAddress.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.ud_Sec_CtrlAddress.Visible = ((bool)(resources.GetObject("ud_Sec_CtrlAddress.Visible")));
			// 
			// checkBox_UseDualSystem
			// 
			this.checkBox_UseDualSystem.AccessibleDescription = resources.GetString("checkBox_UseDualSystem.AccessibleDescription");
			this.checkBox_UseDualSystem.AccessibleName = resources.GetString("checkBox_UseDualSystem.AccessibleName");
			this.checkBox_UseDualSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkBox_UseDualSystem.Anchor")));
			this.checkBox_UseDualSystem.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkBox_UseDualSystem.Appearance")));
			this.checkBox_UseDualSystem.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkBox_UseDualSystem.BackgroundImage")));
			this.checkBox_UseDualSystem.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_UseDualSystem.CheckAlign")));
			this.checkBox_UseDualSystem.Checked = true;
			this.checkBox_UseDualSystem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_UseDualSystem.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkBox_UseDualSystem.Dock")));
			this.checkBox_UseDualSystem.Enabled = ((bool)(resources.GetObject("checkBox_UseDualSystem.Enabled")));
			this.checkBox_UseDualSystem.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkBox_UseDualSystem.FlatStyle")));
			this.checkBox_UseDualSystem.Font = ((System.Drawing.Font)(resources.GetObject("checkBox_UseDualSystem.Font")));
			this.checkBox_UseDualSystem.Image = ((System.Drawing.Image)(resources.GetObject("checkBox_UseDualSystem.Image")));
			this.checkBox_UseDualSystem.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_UseDualSystem.ImageAlign")));
			this.checkBox_UseDualSystem.ImageIndex = ((int)(resources.GetObject("checkBox_UseDualSystem.ImageIndex")));
			this.checkBox_UseDualSystem.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkBox_UseDualSystem.ImeMode")));
			this.checkBox_UseDualSystem.Location = ((System.Drawing.Point)(resources.GetObject("checkBox_UseDualSystem.Location")));
			this.checkBox_UseDualSystem.Name = "checkBox_UseDualSystem";
			this.checkBox_UseDualSystem.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkBox_UseDualSystem.RightToLeft")));
			this.checkBox_UseDualSystem.Size = ((System.Drawing.Size)(resources.GetObject("checkBox_UseDualSystem.Size")));
			this.checkBox_UseDualSystem.TabIndex = ((int)(resources.GetObject("checkBox_UseDualSystem.TabIndex")));
			this.checkBox_UseDualSystem.Text = resources.GetString("checkBox_UseDualSystem.Text");
			this.checkBox_UseDualSystem.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkBox_UseDualSystem.TextAlign")));
			this.checkBox_UseDualSystem.Visible = ((bool)(resources.GetObject("checkBox_UseDualSystem.Visible")));
			this.checkBox_UseDualSystem.CheckedChanged += new System.EventHandler(this.checkBox_UseDualSystem_CheckedChanged);
			// 
			// comboBox_DataOrder
			// 
			this.comboBox_DataOrder.AccessibleDescription = resources.GetString("comboBox_DataOrder.AccessibleDescription");
			this.comboBox_DataOrder.AccessibleName = resources.GetString("comboBox_DataOrder.AccessibleName");
			this.comboBox_DataOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("comboBox_DataOrder.Anchor")));
			this.comboBox_DataOrder.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("comboBox_DataOrder.BackgroundImage")));
			this.comboBox_DataOrder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("comboBox_DataOrder.Dock")));
			this.comboBox_DataOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_DataOrder.Enabled = ((bool)(resources.GetObject("comboBox_DataOrder.Enabled")));
			this.comboBox_DataOrder.Font = ((System.Drawing.Font)(resources.GetObject("comboBox_DataOrder.Font")));
			this.comboBox_DataOrder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("comboBox_DataOrder.ImeMode")));
			this.comboBox_DataOrder.IntegralHeight = ((bool)(resources.GetObject("comboBox_DataOrder.IntegralHeight")));
			this.comboBox_DataOrder.ItemHeight = ((int)(resources.GetObject("comboBox_DataOrder.ItemHeight")));
			this.comboBox_DataOrder.Location = ((System.Drawing.Point)(resources.GetObject("comboBox_DataOrder.Location")));
			this.comboBox_DataOrder.MaxDropDownItems = ((int)(resources.GetObject("comboBox_DataOrder.MaxDropDownItems")));
			this.comboBox_DataOrder.MaxLength = ((int)(resources.GetObject("comboBox_DataOrder.MaxLength")));
			this.comboBox_DataOrder.Name = "comboBox_DataOrder";
			this.comboBox_DataOrder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("comboBox_DataOrder.RightToLeft")));
			this.comboBox_DataOrder.Size = ((System.Drawing.Size)(resources.GetObject("comboBox_DataOrder.Size")));
			this.comboBox_DataOrder.TabIndex = ((int)(resources.GetObject("comboBox_DataOrder.TabIndex")));
			this.comboBox_DataOrder.Text = resources.GetString("comboBox_DataOrder.Text");
			this.comboBox_DataOrder.Visible = ((bool)(resources.GetObject("comboBox_DataOrder.Visible")));
			// 
			// lb_DoubleWordWordOrder
			// 
			this.lb_DoubleWordWordOrder.AccessibleDescription = resources.GetString("lb_DoubleWordWordOrder.AccessibleDescription");
			this.lb_DoubleWordWordOrder.AccessibleName = resources.GetString("lb_DoubleWordWordOrder.AccessibleName");
			this.lb_DoubleWordWordOrder.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lb_DoubleWordWordOrder.Anchor")));
			this.lb_DoubleWordWordOrder.AutoSize = ((bool)(resources.GetObject("lb_DoubleWordWordOrder.AutoSize")));
			this.lb_DoubleWordWordOrder.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lb_DoubleWordWordOrder.Dock")));
			this.lb_DoubleWordWordOrder.Enabled = ((bool)(resources.GetObject("lb_DoubleWordWordOrder.Enabled")));
			this.lb_DoubleWordWordOrder.Font = ((System.Drawing.Font)(resources.GetObject("lb_DoubleWordWordOrder.Font")));
			this.lb_DoubleWordWordOrder.Image = ((System.Drawing.Image)(resources.GetObject("lb_DoubleWordWordOrder.Image")));
			this.lb_DoubleWordWordOrder.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_DoubleWordWordOrder.ImageAlign")));
			this.lb_DoubleWordWordOrder.ImageIndex = ((int)(resources.GetObject("lb_DoubleWordWordOrder.ImageIndex")));
			this.lb_DoubleWordWordOrder.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lb_DoubleWordWordOrder.ImeMode")));
			this.lb_DoubleWordWordOrder.Location = ((System.Drawing.Point)(resources.GetObject("lb_DoubleWordWordOrder.Location")));
			this.lb_DoubleWordWordOrder.Name = "lb_DoubleWordWordOrder";
			this.lb_DoubleWordWordOrder.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lb_DoubleWordWordOrder.RightToLeft")));
			this.lb_DoubleWordWordOrder.Size = ((System.Drawing.Size)(resources.GetObject("lb_DoubleWordWordOrder.Size")));
			this.lb_DoubleWordWordOrder.TabIndex = ((int)(resources.GetObject("lb_DoubleWordWordOrder.TabIndex")));
			this.lb_DoubleWordWordOrder.Text = resources.GetString("lb_DoubleWordWordOrder.Text");
			this.lb_DoubleWordWordOrder.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_DoubleWordWordOrder.TextAlign")));
			this.lb_DoubleWordWordOrder.Visible = ((bool)(resources.GetObject("lb_DoubleWordWordOrder.Visible")));
			// 
			// Eb_DualSystem
			// 
			this.Eb_DualSystem.AccessibleDescription = resources.GetString("Eb_DualSystem.AccessibleDescription");
			this.Eb_DualSystem.AccessibleName = resources.GetString("Eb_DualSystem.AccessibleName");
			this.Eb_DualSystem.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Eb_DualSystem.Anchor")));
			this.Eb_DualSystem.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Eb_DualSystem.Dock")));
			this.Eb_DualSystem.Enabled = ((bool)(resources.GetObject("Eb_DualSystem.Enabled")));
			this.Eb_DualSystem.Font = ((System.Drawing.Font)(resources.GetObject("Eb_DualSystem.Font")));
			this.Eb_DualSystem.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Eb_DualSystem.ImeMode")));
			this.Eb_DualSystem.Location = ((System.Drawing.Point)(resources.GetObject("Eb_DualSystem.Location")));
			this.Eb_DualSystem.Maximum = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.Eb_DualSystem.Name = "Eb_DualSystem";
			this.Eb_DualSystem.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Eb_DualSystem.RightToLeft")));
			this.Eb_DualSystem.Size = ((System.Drawing.Size)(resources.GetObject("Eb_DualSystem.Size")));
			this.Eb_DualSystem.TabIndex = ((int)(resources.GetObject("Eb_DualSystem.TabIndex")));
			this.Eb_DualSystem.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("Eb_DualSystem.TextAlign")));
			this.Eb_DualSystem.ThousandsSeparator = ((bool)(resources.GetObject("Eb_DualSystem.ThousandsSeparator")));
			this.Eb_DualSystem.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("Eb_DualSystem.UpDownAlign")));
			this.Eb_DualSystem.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.Eb_DualSystem.Visible = ((bool)(resources.GetObject("Eb_DualSystem.Visible")));
			// 
			// lb_Primary
			// 
			this.lb_Primary.AccessibleDescription = resources.GetString("lb_Primary.AccessibleDescription");
			this.lb_Primary.AccessibleName = resources.GetString("lb_Primary.AccessibleName");
			this.lb_Primary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lb_Primary.Anchor")));
			this.lb_Primary.AutoSize = ((bool)(resources.GetObject("lb_Primary.AutoSize")));
			this.lb_Primary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lb_Primary.Dock")));
			this.lb_Primary.Enabled = ((bool)(resources.GetObject("lb_Primary.Enabled")));
			this.lb_Primary.Font = ((System.Drawing.Font)(resources.GetObject("lb_Primary.Font")));
			this.lb_Primary.Image = ((System.Drawing.Image)(resources.GetObject("lb_Primary.Image")));
			this.lb_Primary.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Primary.ImageAlign")));
			this.lb_Primary.ImageIndex = ((int)(resources.GetObject("lb_Primary.ImageIndex")));
			this.lb_Primary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lb_Primary.ImeMode")));
			this.lb_Primary.Location = ((System.Drawing.Point)(resources.GetObject("lb_Primary.Location")));
			this.lb_Primary.Name = "lb_Primary";
			this.lb_Primary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lb_Primary.RightToLeft")));
			this.lb_Primary.Size = ((System.Drawing.Size)(resources.GetObject("lb_Primary.Size")));
			this.lb_Primary.TabIndex = ((int)(resources.GetObject("lb_Primary.TabIndex")));
			this.lb_Primary.Text = resources.GetString("lb_Primary.Text");
			this.lb_Primary.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Primary.TextAlign")));
			this.lb_Primary.Visible = ((bool)(resources.GetObject("lb_Primary.Visible")));
			// 
			// lb_Secondary
			// 
			this.lb_Secondary.AccessibleDescription = resources.GetString("lb_Secondary.AccessibleDescription");
			this.lb_Secondary.AccessibleName = resources.GetString("lb_Secondary.AccessibleName");
			this.lb_Secondary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lb_Secondary.Anchor")));
			this.lb_Secondary.AutoSize = ((bool)(resources.GetObject("lb_Secondary.AutoSize")));
			this.lb_Secondary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lb_Secondary.Dock")));
			this.lb_Secondary.Enabled = ((bool)(resources.GetObject("lb_Secondary.Enabled")));
			this.lb_Secondary.Font = ((System.Drawing.Font)(resources.GetObject("lb_Secondary.Font")));
			this.lb_Secondary.Image = ((System.Drawing.Image)(resources.GetObject("lb_Secondary.Image")));
			this.lb_Secondary.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Secondary.ImageAlign")));
			this.lb_Secondary.ImageIndex = ((int)(resources.GetObject("lb_Secondary.ImageIndex")));
			this.lb_Secondary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lb_Secondary.ImeMode")));
			this.lb_Secondary.Location = ((System.Drawing.Point)(resources.GetObject("lb_Secondary.Location")));
			this.lb_Secondary.Name = "lb_Secondary";
			this.lb_Secondary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lb_Secondary.RightToLeft")));
			this.lb_Secondary.Size = ((System.Drawing.Size)(resources.GetObject("lb_Secondary.Size")));
			this.lb_Secondary.TabIndex = ((int)(resources.GetObject("lb_Secondary.TabIndex")));
			this.lb_Secondary.Text = resources.GetString("lb_Secondary.Text");
			this.lb_Secondary.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lb_Secondary.TextAlign")));
			this.lb_Secondary.Visible = ((bool)(resources.GetObject("lb_Secondary.Visible")));
			// 
			// MachineLANControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lb_Secondary);
			this.Controls.Add(this.lb_Primary);
			this.Controls.Add(this.Eb_DualSystem);
			this.Controls.Add(this.comboBox_DataOrder);
			this.Controls.Add(this.lb_DoubleWordWordOrder);
			this.Controls.Add(this.checkBox_UseDualSystem);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.gr_Pri_Panel);
			this.Controls.Add(this.gr_Sec_Panel);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineLANControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.gr_Pri_Panel.ResumeLayout(false);
			this.Panel_ControlMode.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ud_Pri_PortNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ud_Pri_CtrlAddress)).EndInit();
			this.gr_Sec_Panel.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ud_Sec_PortNo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ud_Sec_CtrlAddress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Eb_DualSystem)).EndInit();
			this.ResumeLayout(false);
		}

		public override uint DoDataExchange(bool bSave)
		{
			DDX_Text(bSave, ipctrl_Pri_IP_Address, String.Format("[node],{0}", "IPAddress_Pri"));
			DDX_Text(bSave, ud_Pri_PortNo, String.Format("[node],{0}", "Port_Pri"));
			// Eb_DualSystem is shown only while it is exchanged and is hidden again right after,
			// so it stays hidden once this method returns.
			this.Eb_DualSystem.Visible = true;
			DDX_Text(bSave, Eb_DualSystem, String.Format("[node],{0}", "UseDual"));
			this.Eb_DualSystem.Visible = false;
			// Both radio buttons share one key; the value "0" or "1" pairs with whichever button
			// is checked.
			DDX_Radio(bSave, radioButton_Pri_CD0, String.Format("[node],{0}", "CkDev_Pri"), "0");
			DDX_Radio(bSave, radioButton_Pri_CD1, String.Format("[node],{0}", "CkDev_Pri"), "1");
			DDX_Text(bSave, ud_Pri_CtrlAddress, String.Format("[node],{0}", "CkAddr_Pri"));
			DDX_Text(bSave, ipctrl_Sec_IP_Address, String.Format("[node],{0}", "IPAddress_Sec"));
			DDX_Text(bSave, ud_Sec_PortNo, String.Format("[node],{0}", "Port_Sec"));
			DDX_Radio(bSave, radioButton_Sec_CD0, String.Format("[node],{0}", "CkDev_Sec"), "0");
			DDX_Radio(bSave, radioButton_Sec_CD1, String.Format("[node],{0}", "CkDev_Sec"), "1");
			DDX_Text(bSave, ud_Sec_CtrlAddress, String.Format("[node],{0}", "CkAddr_Sec"));
			// The checkbox is stored under its own key, separate from the numeric UseDual flag.
			DDX_Check(bSave, checkBox_UseDualSystem, String.Format("[node],{0}", "DualSystemC"));
			DDX_Combo(bSave, "comboBox_DataOrder", String.Format("[node],{0}", "DWOdr"), new String[] { "0", "1" });
			// On load, the checkbox follows Eb_DualSystem: 1 means single system and anything else
			// means dual. Secondary controls are disabled explicitly because, if the checkbox is
			// already unchecked, setting Checked to false raises no CheckedChanged event.
			if (bSave == false)
			{
				if(this.Eb_DualSystem.Value == 1)
				{
					checkBox_UseDualSystem.Checked = false;
					gr_Sec_Panel.Enabled = false;
					ipctrl_Sec_IP_Address.Enabled = false;
					ud_Sec_PortNo.Enabled = false;
					radioButton_Sec_CD0.Enabled = false;
					radioButton_Sec_CD1.Enabled = false;
					ud_Sec_CtrlAddress.Enabled = false;
					lb_Sec_IP_Address.Enabled = false;
					lb_Sec_PortNo.Enabled = false;
					lb_Sec_CheckCtrlMode.Enabled = false;
				}
				else
				{
					// If the checkbox was unchecked, this raises CheckedChanged, which enables the
					// secondary controls and sets Eb_DualSystem to 2.
					checkBox_UseDualSystem.Checked = true;
				}
			}
			if (bSave) 
			{
				// The two addresses are checked one after the other, so both warnings can appear
				// in one save.
				CheckData(true);
				CheckData(false);
			}

			// Runs after the combo exchange so that, on save, SelectedIndex holds the chosen
			// order.
			SetPlcModel(bSave);

			return 0;
		}

		/// <summary>
		/// Packs the word order into bit 0 of a numeric model value. Example: SelectedIndex 1 saves
		/// "1". On load, "3" has bit 0 set and selects index 1, while "2" selects index 0.
		/// </summary>
		private void SetPlcModel(bool bSave)
		{
			uint Model = 0;

			if (bSave)
			{
				if (comboBox_DataOrder.SelectedIndex != 0) 
				{
					Model |= 0x0001;
				}
				DDX_PlcModel(bSave, String.Format("[node],{0}", "model"), Model.ToString());
			}
			else
			{
				String strModel = DDX_PlcModel(bSave, String.Format("[node],{0}", "model"), Model.ToString());
				// uint.Parse throws if the stored or default value is null or not numeric.
				Model = uint.Parse(strModel);
				if((Model & 0x0001) != 0) 
				{	
					comboBox_DataOrder.SelectedIndex = 1;
				}
				else 
				{	
					comboBox_DataOrder.SelectedIndex = 0;
				}
			}
		}
		/// <summary>
		/// On save, stores strValue and returns it. On load, returns the stored value; if nothing
		/// is stored, it fetches the default, writes it back into m_api and returns that.
		/// </summary>
		public virtual String DDX_PlcModel(bool bSave, String strPropertyName, String strValue)
		{
			if (bSave)
			{
				m_api[strPropertyName] = strValue;
				return strValue;
			}
			if (m_api[strPropertyName] == null) 
			{
				m_api[strPropertyName] = GetDefaultProperty(strPropertyName);
				return (String)m_api[strPropertyName];
			}
			if (m_api[strPropertyName] == null) 
			{
				return GetDefaultProperty(strPropertyName);
			}
			return (String)m_api[strPropertyName];
		}
		/// <summary>
		/// Returns null when there is no m_api; otherwise returns whatever m_api supplies for the
		/// name.
		/// </summary>
		public virtual String GetDefaultProperty(String strPropertyName)
		{
			if (m_api == null) 
			{
				return null;
			}
			String strValue = null;
			m_api.GetDefaultProperty(strPropertyName, ref strValue);
			return (String)strValue;
		}

		private bool CheckData(bool bPrimary)
		{
			String strIPAddress = "192.168";
			char[] chrIPAddress;
			char[] chrIPAddress2;
			bool bRtn = true;

			chrIPAddress = strIPAddress.ToString().ToCharArray();
            if (bPrimary)
            {
                chrIPAddress2 = ipctrl_Pri_IP_Address.Text.ToString().ToCharArray();
            }
            else
            {
                chrIPAddress2 = ipctrl_Sec_IP_Address.Text.ToString().ToCharArray();
            }

			for(uint i = 0; i < chrIPAddress.Length; i++)
			{
				if (chrIPAddress[i] != chrIPAddress2[i])
				{
					string strTemp;
                    if (bPrimary)
                    {
                        strTemp = "PrimaryIPAddress";
                    }
                    else
                    {
                        strTemp = "SecondaryIPAddress";
                    }
					// The title string comes from the base class's m_rmString; only the message
					// text comes from this page's table.
					MessageBox.Show(this, m_resxString.GetString(strTemp),
						            m_rmString.GetString("TitleRange"),
						            MessageBoxButtons.OK, 
						            MessageBoxIcon.Warning);
					bRtn = false;
					break;
				}
			}
			return bRtn;
		}

		private void bnDefault_Click(object sender, System.EventArgs e) 
		{
			// Hands the reset to the base class's SetDefaultValue.
			SetDefaultValue(true);
		}

		/// <summary>
		/// Enables or disables every secondary control together and writes the matching flag into
		/// Eb_DualSystem: 2 when checked, 1 when unchecked.
		/// </summary>
		private void checkBox_UseDualSystem_CheckedChanged(object sender, System.EventArgs e)
		{
			if(checkBox_UseDualSystem.Checked)
			{
				gr_Sec_Panel.Enabled           = true;
				ipctrl_Sec_IP_Address.Enabled  = true;
				ud_Sec_PortNo.Enabled          = true;
				radioButton_Sec_CD0.Enabled    = true;
				radioButton_Sec_CD1.Enabled    = true;
				ud_Sec_CtrlAddress.Enabled     = true;
				lb_Sec_IP_Address.Enabled      = true;
				lb_Sec_PortNo.Enabled          = true;
				lb_Sec_CheckCtrlMode.Enabled   = true;
				this.Eb_DualSystem.Value       = 2;
			}
			else
			{
				gr_Sec_Panel.Enabled           = false;
				ipctrl_Sec_IP_Address.Enabled  = false;
				ud_Sec_PortNo.Enabled          = false;
				radioButton_Sec_CD0.Enabled    = false;
				radioButton_Sec_CD1.Enabled    = false;
				ud_Sec_CtrlAddress.Enabled     = false;
				lb_Sec_IP_Address.Enabled      = false;
				lb_Sec_PortNo.Enabled          = false;
				lb_Sec_CheckCtrlMode.Enabled   = false;
				this.Eb_DualSystem.Value       = 1;
			}
		}

		/// <summary>
		/// Control addresses are trimmed, padded with leading zeros to five digits and appended to
		/// m_strSummary directly, bypassing the base formatting; for example " 12" becomes "00012".
		/// The UseDual flag is shown as OFF for "1" and ON for any other value.
		/// </summary>
		public override void AddSummary(string strTitle, string strValue)
		{
			if (strTitle == String.Format("[node],{0}","CkAddr_Pri") || strTitle == String.Format("[node],{0}", "CkAddr_Sec"))
			{
				strValue = strValue.Trim();
				strValue = strValue.PadLeft(5, '0');
				m_strSummary += strValue;
			}
			else if (strTitle == String.Format("[node],{0}", "UseDual"))
			{
				if (strValue == "1")
					strValue = "OFF";
				else
					strValue = "ON";
				base.AddSummary(strTitle, strValue);
			}
			else
				base.AddSummary(strTitle, strValue);
		}
	}
}
