/*
 * A dialog for choosing a device type, a station or CPU number and an address typed with an
 * on-screen keypad, which builds address text and checks it with EXTFile by converting it to bytes
 * and back. Initialize must run before the form loads: it fills the combo box and m_Tbl for the
 * group. Address_Load then calls UpdateData(false), which splits the stored m_strAddress into the
 * three controls. On Enter, BtnEnt_Click checks the selection and the number, and UpdateData(true)
 * rebuilds, normalises and stores the address before closing with OK.
 */
namespace BradeVel.Drivers.PRIVATO
{
	public class DirectAddress : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbSXNo;
		private System.Windows.Forms.NumericUpDown udCPUNo;
		private System.Windows.Forms.Label lbCPUNo;
		private System.Windows.Forms.Button BtnDot;
		private System.Windows.Forms.Button BtnEnt;
		private System.Windows.Forms.Button Btn0;
		private System.Windows.Forms.Button Btn3;
		private System.Windows.Forms.Button Btn2;
		private System.Windows.Forms.Button Btn1;
		private System.Windows.Forms.Button Btn6;
		private System.Windows.Forms.Button Btn5;
		private System.Windows.Forms.Button Btn4;
		private System.Windows.Forms.Button Btn9;
		private System.Windows.Forms.Button Btn8;
		private System.Windows.Forms.Button Btn7;
		private System.Windows.Forms.Button BtnClr;
		private System.Windows.Forms.Button BtnBack;
		private System.Windows.Forms.TextBox EditAddress;
		private System.Windows.Forms.ComboBox ComboDeviceType;
		
		/// <summary>
		/// Maps a device type code, boxed as int, to its combo prefix. Initialize fills it and the
		/// load path reads it. While it is empty, DoDataExchange fails at once.
		/// </summary>
		private System.Collections.Hashtable m_Tbl;
		/// <summary>
		/// Group name passed to Initialize. "guibitdevice" turns on bit conversion in EXTFile and
		/// selects default address kind 1.
		/// </summary>
		private string Group;
		private EXTFile m_EXTFile;
		private ushort m_usModel;
		private System.Windows.Forms.Button btCancel;

		/// <summary>
		/// Holds the caller's address before the dialog runs, and the normalised address after a
		/// successful save. Callers should read it only after an OK result.
		/// </summary>
		public string m_strAddress;

		/// <summary>
		/// The user32 beep is used to signal rejected input, always with argument 0.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", SetLastError=false)]
		private static extern int MessageBeep(uint n);

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// m_Tbl stays empty until Initialize is called, so a form shown without Initialize loads
		/// nothing.
		/// </summary>
		public DirectAddress()
		{
			InitializeComponent();

			m_Tbl = new System.Collections.Hashtable();

			EditAddress.Select(EditAddress.Text.Length, 0);
			EditAddress.Focus();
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DirectAddress));
			this.lbSXNo = new System.Windows.Forms.Label();
			this.udCPUNo = new System.Windows.Forms.NumericUpDown();
			this.lbCPUNo = new System.Windows.Forms.Label();
			this.BtnDot = new System.Windows.Forms.Button();
			this.BtnEnt = new System.Windows.Forms.Button();
			this.Btn0 = new System.Windows.Forms.Button();
			this.Btn3 = new System.Windows.Forms.Button();
			this.Btn2 = new System.Windows.Forms.Button();
			this.Btn1 = new System.Windows.Forms.Button();
			this.Btn6 = new System.Windows.Forms.Button();
			this.Btn5 = new System.Windows.Forms.Button();
			this.Btn4 = new System.Windows.Forms.Button();
			this.Btn9 = new System.Windows.Forms.Button();
			this.Btn8 = new System.Windows.Forms.Button();
			this.Btn7 = new System.Windows.Forms.Button();
			this.BtnClr = new System.Windows.Forms.Button();
			this.BtnBack = new System.Windows.Forms.Button();
			this.EditAddress = new System.Windows.Forms.TextBox();
			this.ComboDeviceType = new System.Windows.Forms.ComboBox();
			this.btCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udCPUNo)).BeginInit();
			this.SuspendLayout();
			// 
			// lbSXNo
			// 
			this.lbSXNo.AccessibleDescription = resources.GetString("lbSXNo.AccessibleDescription");
			this.lbSXNo.AccessibleName = resources.GetString("lbSXNo.AccessibleName");
			this.lbSXNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSXNo.Anchor")));
			this.lbSXNo.AutoSize = ((bool)(resources.GetObject("lbSXNo.AutoSize")));
			this.lbSXNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSXNo.Dock")));
			this.lbSXNo.Enabled = ((bool)(resources.GetObject("lbSXNo.Enabled")));
			this.lbSXNo.Font = ((System.Drawing.Font)(resources.GetObject("lbSXNo.Font")));
			this.lbSXNo.Image = ((System.Drawing.Image)(resources.GetObject("lbSXNo.Image")));
			this.lbSXNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSXNo.ImageAlign")));
			this.lbSXNo.ImageIndex = ((int)(resources.GetObject("lbSXNo.ImageIndex")));
			this.lbSXNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSXNo.ImeMode")));
			this.lbSXNo.Location = ((System.Drawing.Point)(resources.GetObject("lbSXNo.Location")));
			this.lbSXNo.Name = "lbSXNo";
			this.lbSXNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSXNo.RightToLeft")));
			this.lbSXNo.Size = ((System.Drawing.Size)(resources.GetObject("lbSXNo.Size")));
			this.lbSXNo.TabIndex = ((int)(resources.GetObject("lbSXNo.TabIndex")));
			this.lbSXNo.Text = resources.GetString("lbSXNo.Text");
			this.lbSXNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSXNo.TextAlign")));
			this.lbSXNo.Visible = ((bool)(resources.GetObject("lbSXNo.Visible")));
			// 
			// udCPUNo
			// 
			this.udCPUNo.AccessibleDescription = resources.GetString("udCPUNo.AccessibleDescription");
			this.udCPUNo.AccessibleName = resources.GetString("udCPUNo.AccessibleName");
			this.udCPUNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udCPUNo.Anchor")));
			this.udCPUNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udCPUNo.Dock")));
			this.udCPUNo.Enabled = ((bool)(resources.GetObject("udCPUNo.Enabled")));
			this.udCPUNo.Font = ((System.Drawing.Font)(resources.GetObject("udCPUNo.Font")));
			this.udCPUNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udCPUNo.ImeMode")));
			this.udCPUNo.Location = ((System.Drawing.Point)(resources.GetObject("udCPUNo.Location")));
			this.udCPUNo.Maximum = new System.Decimal(new int[] {
																	238,
																	0,
																	0,
																	0});
			this.udCPUNo.Name = "udCPUNo";
			this.udCPUNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udCPUNo.RightToLeft")));
			this.udCPUNo.Size = ((System.Drawing.Size)(resources.GetObject("udCPUNo.Size")));
			this.udCPUNo.TabIndex = ((int)(resources.GetObject("udCPUNo.TabIndex")));
			this.udCPUNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udCPUNo.TextAlign")));
			this.udCPUNo.ThousandsSeparator = ((bool)(resources.GetObject("udCPUNo.ThousandsSeparator")));
			this.udCPUNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udCPUNo.UpDownAlign")));
			this.udCPUNo.Visible = ((bool)(resources.GetObject("udCPUNo.Visible")));
			// 
			// lbCPUNo
			// 
			this.lbCPUNo.AccessibleDescription = resources.GetString("lbCPUNo.AccessibleDescription");
			this.lbCPUNo.AccessibleName = resources.GetString("lbCPUNo.AccessibleName");
			this.lbCPUNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbCPUNo.Anchor")));
			this.lbCPUNo.AutoSize = ((bool)(resources.GetObject("lbCPUNo.AutoSize")));
			this.lbCPUNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbCPUNo.Dock")));
			this.lbCPUNo.Enabled = ((bool)(resources.GetObject("lbCPUNo.Enabled")));
			this.lbCPUNo.Font = ((System.Drawing.Font)(resources.GetObject("lbCPUNo.Font")));
			this.lbCPUNo.Image = ((System.Drawing.Image)(resources.GetObject("lbCPUNo.Image")));
			this.lbCPUNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCPUNo.ImageAlign")));
			this.lbCPUNo.ImageIndex = ((int)(resources.GetObject("lbCPUNo.ImageIndex")));
			this.lbCPUNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbCPUNo.ImeMode")));
			this.lbCPUNo.Location = ((System.Drawing.Point)(resources.GetObject("lbCPUNo.Location")));
			this.lbCPUNo.Name = "lbCPUNo";
			this.lbCPUNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbCPUNo.RightToLeft")));
			this.lbCPUNo.Size = ((System.Drawing.Size)(resources.GetObject("lbCPUNo.Size")));
			this.lbCPUNo.TabIndex = ((int)(resources.GetObject("lbCPUNo.TabIndex")));
			this.lbCPUNo.Text = resources.GetString("lbCPUNo.Text");
			this.lbCPUNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCPUNo.TextAlign")));
			this.lbCPUNo.Visible = ((bool)(resources.GetObject("lbCPUNo.Visible")));
			// 
			// BtnDot
			// 
			this.BtnDot.AccessibleDescription = resources.GetString("BtnDot.AccessibleDescription");
			this.BtnDot.AccessibleName = resources.GetString("BtnDot.AccessibleName");
			this.BtnDot.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnDot.Anchor")));
			this.BtnDot.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnDot.BackgroundImage")));
			this.BtnDot.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnDot.Dock")));
			this.BtnDot.Enabled = ((bool)(resources.GetObject("BtnDot.Enabled")));
			this.BtnDot.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnDot.FlatStyle")));
			this.BtnDot.Font = ((System.Drawing.Font)(resources.GetObject("BtnDot.Font")));
			this.BtnDot.Image = ((System.Drawing.Image)(resources.GetObject("BtnDot.Image")));
			this.BtnDot.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDot.ImageAlign")));
			this.BtnDot.ImageIndex = ((int)(resources.GetObject("BtnDot.ImageIndex")));
			this.BtnDot.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnDot.ImeMode")));
			this.BtnDot.Location = ((System.Drawing.Point)(resources.GetObject("BtnDot.Location")));
			this.BtnDot.Name = "BtnDot";
			this.BtnDot.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnDot.RightToLeft")));
			this.BtnDot.Size = ((System.Drawing.Size)(resources.GetObject("BtnDot.Size")));
			this.BtnDot.TabIndex = ((int)(resources.GetObject("BtnDot.TabIndex")));
			this.BtnDot.Text = resources.GetString("BtnDot.Text");
			this.BtnDot.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnDot.TextAlign")));
			this.BtnDot.Visible = ((bool)(resources.GetObject("BtnDot.Visible")));
			this.BtnDot.Click += new System.EventHandler(this.BtnDot_Click);
			// 
			// BtnEnt
			// 
			this.BtnEnt.AccessibleDescription = resources.GetString("BtnEnt.AccessibleDescription");
			this.BtnEnt.AccessibleName = resources.GetString("BtnEnt.AccessibleName");
			this.BtnEnt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnEnt.Anchor")));
			this.BtnEnt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnEnt.BackgroundImage")));
			this.BtnEnt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnEnt.Dock")));
			this.BtnEnt.Enabled = ((bool)(resources.GetObject("BtnEnt.Enabled")));
			this.BtnEnt.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnEnt.FlatStyle")));
			this.BtnEnt.Font = ((System.Drawing.Font)(resources.GetObject("BtnEnt.Font")));
			this.BtnEnt.Image = ((System.Drawing.Image)(resources.GetObject("BtnEnt.Image")));
			this.BtnEnt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.ImageAlign")));
			this.BtnEnt.ImageIndex = ((int)(resources.GetObject("BtnEnt.ImageIndex")));
			this.BtnEnt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnEnt.ImeMode")));
			this.BtnEnt.Location = ((System.Drawing.Point)(resources.GetObject("BtnEnt.Location")));
			this.BtnEnt.Name = "BtnEnt";
			this.BtnEnt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnEnt.RightToLeft")));
			this.BtnEnt.Size = ((System.Drawing.Size)(resources.GetObject("BtnEnt.Size")));
			this.BtnEnt.TabIndex = ((int)(resources.GetObject("BtnEnt.TabIndex")));
			this.BtnEnt.Text = resources.GetString("BtnEnt.Text");
			this.BtnEnt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnEnt.TextAlign")));
			this.BtnEnt.Visible = ((bool)(resources.GetObject("BtnEnt.Visible")));
			this.BtnEnt.Click += new System.EventHandler(this.BtnEnt_Click);
			// 
			// Btn0
			// 
			this.Btn0.AccessibleDescription = resources.GetString("Btn0.AccessibleDescription");
			this.Btn0.AccessibleName = resources.GetString("Btn0.AccessibleName");
			this.Btn0.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn0.Anchor")));
			this.Btn0.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn0.BackgroundImage")));
			this.Btn0.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn0.Dock")));
			this.Btn0.Enabled = ((bool)(resources.GetObject("Btn0.Enabled")));
			this.Btn0.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn0.FlatStyle")));
			this.Btn0.Font = ((System.Drawing.Font)(resources.GetObject("Btn0.Font")));
			this.Btn0.Image = ((System.Drawing.Image)(resources.GetObject("Btn0.Image")));
			this.Btn0.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.ImageAlign")));
			this.Btn0.ImageIndex = ((int)(resources.GetObject("Btn0.ImageIndex")));
			this.Btn0.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn0.ImeMode")));
			this.Btn0.Location = ((System.Drawing.Point)(resources.GetObject("Btn0.Location")));
			this.Btn0.Name = "Btn0";
			this.Btn0.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn0.RightToLeft")));
			this.Btn0.Size = ((System.Drawing.Size)(resources.GetObject("Btn0.Size")));
			this.Btn0.TabIndex = ((int)(resources.GetObject("Btn0.TabIndex")));
			this.Btn0.Text = resources.GetString("Btn0.Text");
			this.Btn0.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn0.TextAlign")));
			this.Btn0.Visible = ((bool)(resources.GetObject("Btn0.Visible")));
			this.Btn0.Click += new System.EventHandler(this.Btn0_Click);
			// 
			// Btn3
			// 
			this.Btn3.AccessibleDescription = resources.GetString("Btn3.AccessibleDescription");
			this.Btn3.AccessibleName = resources.GetString("Btn3.AccessibleName");
			this.Btn3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn3.Anchor")));
			this.Btn3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn3.BackgroundImage")));
			this.Btn3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn3.Dock")));
			this.Btn3.Enabled = ((bool)(resources.GetObject("Btn3.Enabled")));
			this.Btn3.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn3.FlatStyle")));
			this.Btn3.Font = ((System.Drawing.Font)(resources.GetObject("Btn3.Font")));
			this.Btn3.Image = ((System.Drawing.Image)(resources.GetObject("Btn3.Image")));
			this.Btn3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.ImageAlign")));
			this.Btn3.ImageIndex = ((int)(resources.GetObject("Btn3.ImageIndex")));
			this.Btn3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn3.ImeMode")));
			this.Btn3.Location = ((System.Drawing.Point)(resources.GetObject("Btn3.Location")));
			this.Btn3.Name = "Btn3";
			this.Btn3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn3.RightToLeft")));
			this.Btn3.Size = ((System.Drawing.Size)(resources.GetObject("Btn3.Size")));
			this.Btn3.TabIndex = ((int)(resources.GetObject("Btn3.TabIndex")));
			this.Btn3.Text = resources.GetString("Btn3.Text");
			this.Btn3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn3.TextAlign")));
			this.Btn3.Visible = ((bool)(resources.GetObject("Btn3.Visible")));
			this.Btn3.Click += new System.EventHandler(this.Btn3_Click);
			// 
			// Btn2
			// 
			this.Btn2.AccessibleDescription = resources.GetString("Btn2.AccessibleDescription");
			this.Btn2.AccessibleName = resources.GetString("Btn2.AccessibleName");
			this.Btn2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn2.Anchor")));
			this.Btn2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn2.BackgroundImage")));
			this.Btn2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn2.Dock")));
			this.Btn2.Enabled = ((bool)(resources.GetObject("Btn2.Enabled")));
			this.Btn2.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn2.FlatStyle")));
			this.Btn2.Font = ((System.Drawing.Font)(resources.GetObject("Btn2.Font")));
			this.Btn2.Image = ((System.Drawing.Image)(resources.GetObject("Btn2.Image")));
			this.Btn2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.ImageAlign")));
			this.Btn2.ImageIndex = ((int)(resources.GetObject("Btn2.ImageIndex")));
			this.Btn2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn2.ImeMode")));
			this.Btn2.Location = ((System.Drawing.Point)(resources.GetObject("Btn2.Location")));
			this.Btn2.Name = "Btn2";
			this.Btn2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn2.RightToLeft")));
			this.Btn2.Size = ((System.Drawing.Size)(resources.GetObject("Btn2.Size")));
			this.Btn2.TabIndex = ((int)(resources.GetObject("Btn2.TabIndex")));
			this.Btn2.Text = resources.GetString("Btn2.Text");
			this.Btn2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn2.TextAlign")));
			this.Btn2.Visible = ((bool)(resources.GetObject("Btn2.Visible")));
			this.Btn2.Click += new System.EventHandler(this.Btn2_Click);
			// 
			// Btn1
			// 
			this.Btn1.AccessibleDescription = resources.GetString("Btn1.AccessibleDescription");
			this.Btn1.AccessibleName = resources.GetString("Btn1.AccessibleName");
			this.Btn1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn1.Anchor")));
			this.Btn1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn1.BackgroundImage")));
			this.Btn1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn1.Dock")));
			this.Btn1.Enabled = ((bool)(resources.GetObject("Btn1.Enabled")));
			this.Btn1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn1.FlatStyle")));
			this.Btn1.Font = ((System.Drawing.Font)(resources.GetObject("Btn1.Font")));
			this.Btn1.Image = ((System.Drawing.Image)(resources.GetObject("Btn1.Image")));
			this.Btn1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.ImageAlign")));
			this.Btn1.ImageIndex = ((int)(resources.GetObject("Btn1.ImageIndex")));
			this.Btn1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn1.ImeMode")));
			this.Btn1.Location = ((System.Drawing.Point)(resources.GetObject("Btn1.Location")));
			this.Btn1.Name = "Btn1";
			this.Btn1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn1.RightToLeft")));
			this.Btn1.Size = ((System.Drawing.Size)(resources.GetObject("Btn1.Size")));
			this.Btn1.TabIndex = ((int)(resources.GetObject("Btn1.TabIndex")));
			this.Btn1.Text = resources.GetString("Btn1.Text");
			this.Btn1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn1.TextAlign")));
			this.Btn1.Visible = ((bool)(resources.GetObject("Btn1.Visible")));
			this.Btn1.Click += new System.EventHandler(this.Btn1_Click);
			// 
			// Btn6
			// 
			this.Btn6.AccessibleDescription = resources.GetString("Btn6.AccessibleDescription");
			this.Btn6.AccessibleName = resources.GetString("Btn6.AccessibleName");
			this.Btn6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn6.Anchor")));
			this.Btn6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn6.BackgroundImage")));
			this.Btn6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn6.Dock")));
			this.Btn6.Enabled = ((bool)(resources.GetObject("Btn6.Enabled")));
			this.Btn6.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn6.FlatStyle")));
			this.Btn6.Font = ((System.Drawing.Font)(resources.GetObject("Btn6.Font")));
			this.Btn6.Image = ((System.Drawing.Image)(resources.GetObject("Btn6.Image")));
			this.Btn6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.ImageAlign")));
			this.Btn6.ImageIndex = ((int)(resources.GetObject("Btn6.ImageIndex")));
			this.Btn6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn6.ImeMode")));
			this.Btn6.Location = ((System.Drawing.Point)(resources.GetObject("Btn6.Location")));
			this.Btn6.Name = "Btn6";
			this.Btn6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn6.RightToLeft")));
			this.Btn6.Size = ((System.Drawing.Size)(resources.GetObject("Btn6.Size")));
			this.Btn6.TabIndex = ((int)(resources.GetObject("Btn6.TabIndex")));
			this.Btn6.Text = resources.GetString("Btn6.Text");
			this.Btn6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn6.TextAlign")));
			this.Btn6.Visible = ((bool)(resources.GetObject("Btn6.Visible")));
			this.Btn6.Click += new System.EventHandler(this.Btn6_Click);
			// 
			// Btn5
			// 
			this.Btn5.AccessibleDescription = resources.GetString("Btn5.AccessibleDescription");
			this.Btn5.AccessibleName = resources.GetString("Btn5.AccessibleName");
			this.Btn5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn5.Anchor")));
			this.Btn5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn5.BackgroundImage")));
			this.Btn5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn5.Dock")));
			this.Btn5.Enabled = ((bool)(resources.GetObject("Btn5.Enabled")));
			this.Btn5.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn5.FlatStyle")));
			this.Btn5.Font = ((System.Drawing.Font)(resources.GetObject("Btn5.Font")));
			this.Btn5.Image = ((System.Drawing.Image)(resources.GetObject("Btn5.Image")));
			this.Btn5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.ImageAlign")));
			this.Btn5.ImageIndex = ((int)(resources.GetObject("Btn5.ImageIndex")));
			this.Btn5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn5.ImeMode")));
			this.Btn5.Location = ((System.Drawing.Point)(resources.GetObject("Btn5.Location")));
			this.Btn5.Name = "Btn5";
			this.Btn5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn5.RightToLeft")));
			this.Btn5.Size = ((System.Drawing.Size)(resources.GetObject("Btn5.Size")));
			this.Btn5.TabIndex = ((int)(resources.GetObject("Btn5.TabIndex")));
			this.Btn5.Text = resources.GetString("Btn5.Text");
			this.Btn5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn5.TextAlign")));
			this.Btn5.Visible = ((bool)(resources.GetObject("Btn5.Visible")));
			this.Btn5.Click += new System.EventHandler(this.Btn5_Click);
			// 
			// Btn4
			// 
			this.Btn4.AccessibleDescription = resources.GetString("Btn4.AccessibleDescription");
			this.Btn4.AccessibleName = resources.GetString("Btn4.AccessibleName");
			this.Btn4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn4.Anchor")));
			this.Btn4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn4.BackgroundImage")));
			this.Btn4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn4.Dock")));
			this.Btn4.Enabled = ((bool)(resources.GetObject("Btn4.Enabled")));
			this.Btn4.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn4.FlatStyle")));
			this.Btn4.Font = ((System.Drawing.Font)(resources.GetObject("Btn4.Font")));
			this.Btn4.Image = ((System.Drawing.Image)(resources.GetObject("Btn4.Image")));
			this.Btn4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.ImageAlign")));
			this.Btn4.ImageIndex = ((int)(resources.GetObject("Btn4.ImageIndex")));
			this.Btn4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn4.ImeMode")));
			this.Btn4.Location = ((System.Drawing.Point)(resources.GetObject("Btn4.Location")));
			this.Btn4.Name = "Btn4";
			this.Btn4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn4.RightToLeft")));
			this.Btn4.Size = ((System.Drawing.Size)(resources.GetObject("Btn4.Size")));
			this.Btn4.TabIndex = ((int)(resources.GetObject("Btn4.TabIndex")));
			this.Btn4.Text = resources.GetString("Btn4.Text");
			this.Btn4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn4.TextAlign")));
			this.Btn4.Visible = ((bool)(resources.GetObject("Btn4.Visible")));
			this.Btn4.Click += new System.EventHandler(this.Btn4_Click);
			// 
			// Btn9
			// 
			this.Btn9.AccessibleDescription = resources.GetString("Btn9.AccessibleDescription");
			this.Btn9.AccessibleName = resources.GetString("Btn9.AccessibleName");
			this.Btn9.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn9.Anchor")));
			this.Btn9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn9.BackgroundImage")));
			this.Btn9.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn9.Dock")));
			this.Btn9.Enabled = ((bool)(resources.GetObject("Btn9.Enabled")));
			this.Btn9.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn9.FlatStyle")));
			this.Btn9.Font = ((System.Drawing.Font)(resources.GetObject("Btn9.Font")));
			this.Btn9.Image = ((System.Drawing.Image)(resources.GetObject("Btn9.Image")));
			this.Btn9.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.ImageAlign")));
			this.Btn9.ImageIndex = ((int)(resources.GetObject("Btn9.ImageIndex")));
			this.Btn9.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn9.ImeMode")));
			this.Btn9.Location = ((System.Drawing.Point)(resources.GetObject("Btn9.Location")));
			this.Btn9.Name = "Btn9";
			this.Btn9.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn9.RightToLeft")));
			this.Btn9.Size = ((System.Drawing.Size)(resources.GetObject("Btn9.Size")));
			this.Btn9.TabIndex = ((int)(resources.GetObject("Btn9.TabIndex")));
			this.Btn9.Text = resources.GetString("Btn9.Text");
			this.Btn9.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn9.TextAlign")));
			this.Btn9.Visible = ((bool)(resources.GetObject("Btn9.Visible")));
			this.Btn9.Click += new System.EventHandler(this.Btn9_Click);
			// 
			// Btn8
			// 
			this.Btn8.AccessibleDescription = resources.GetString("Btn8.AccessibleDescription");
			this.Btn8.AccessibleName = resources.GetString("Btn8.AccessibleName");
			this.Btn8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn8.Anchor")));
			this.Btn8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn8.BackgroundImage")));
			this.Btn8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn8.Dock")));
			this.Btn8.Enabled = ((bool)(resources.GetObject("Btn8.Enabled")));
			this.Btn8.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn8.FlatStyle")));
			this.Btn8.Font = ((System.Drawing.Font)(resources.GetObject("Btn8.Font")));
			this.Btn8.Image = ((System.Drawing.Image)(resources.GetObject("Btn8.Image")));
			this.Btn8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.ImageAlign")));
			this.Btn8.ImageIndex = ((int)(resources.GetObject("Btn8.ImageIndex")));
			this.Btn8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn8.ImeMode")));
			this.Btn8.Location = ((System.Drawing.Point)(resources.GetObject("Btn8.Location")));
			this.Btn8.Name = "Btn8";
			this.Btn8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn8.RightToLeft")));
			this.Btn8.Size = ((System.Drawing.Size)(resources.GetObject("Btn8.Size")));
			this.Btn8.TabIndex = ((int)(resources.GetObject("Btn8.TabIndex")));
			this.Btn8.Text = resources.GetString("Btn8.Text");
			this.Btn8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn8.TextAlign")));
			this.Btn8.Visible = ((bool)(resources.GetObject("Btn8.Visible")));
			this.Btn8.Click += new System.EventHandler(this.Btn8_Click);
			// 
			// Btn7
			// 
			this.Btn7.AccessibleDescription = resources.GetString("Btn7.AccessibleDescription");
			this.Btn7.AccessibleName = resources.GetString("Btn7.AccessibleName");
			this.Btn7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("Btn7.Anchor")));
			this.Btn7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("Btn7.BackgroundImage")));
			this.Btn7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("Btn7.Dock")));
			this.Btn7.Enabled = ((bool)(resources.GetObject("Btn7.Enabled")));
			this.Btn7.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("Btn7.FlatStyle")));
			this.Btn7.Font = ((System.Drawing.Font)(resources.GetObject("Btn7.Font")));
			this.Btn7.Image = ((System.Drawing.Image)(resources.GetObject("Btn7.Image")));
			this.Btn7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.ImageAlign")));
			this.Btn7.ImageIndex = ((int)(resources.GetObject("Btn7.ImageIndex")));
			this.Btn7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("Btn7.ImeMode")));
			this.Btn7.Location = ((System.Drawing.Point)(resources.GetObject("Btn7.Location")));
			this.Btn7.Name = "Btn7";
			this.Btn7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("Btn7.RightToLeft")));
			this.Btn7.Size = ((System.Drawing.Size)(resources.GetObject("Btn7.Size")));
			this.Btn7.TabIndex = ((int)(resources.GetObject("Btn7.TabIndex")));
			this.Btn7.Text = resources.GetString("Btn7.Text");
			this.Btn7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("Btn7.TextAlign")));
			this.Btn7.Visible = ((bool)(resources.GetObject("Btn7.Visible")));
			this.Btn7.Click += new System.EventHandler(this.Btn7_Click);
			// 
			// BtnClr
			// 
			this.BtnClr.AccessibleDescription = resources.GetString("BtnClr.AccessibleDescription");
			this.BtnClr.AccessibleName = resources.GetString("BtnClr.AccessibleName");
			this.BtnClr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnClr.Anchor")));
			this.BtnClr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnClr.BackgroundImage")));
			this.BtnClr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnClr.Dock")));
			this.BtnClr.Enabled = ((bool)(resources.GetObject("BtnClr.Enabled")));
			this.BtnClr.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnClr.FlatStyle")));
			this.BtnClr.Font = ((System.Drawing.Font)(resources.GetObject("BtnClr.Font")));
			this.BtnClr.Image = ((System.Drawing.Image)(resources.GetObject("BtnClr.Image")));
			this.BtnClr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.ImageAlign")));
			this.BtnClr.ImageIndex = ((int)(resources.GetObject("BtnClr.ImageIndex")));
			this.BtnClr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnClr.ImeMode")));
			this.BtnClr.Location = ((System.Drawing.Point)(resources.GetObject("BtnClr.Location")));
			this.BtnClr.Name = "BtnClr";
			this.BtnClr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnClr.RightToLeft")));
			this.BtnClr.Size = ((System.Drawing.Size)(resources.GetObject("BtnClr.Size")));
			this.BtnClr.TabIndex = ((int)(resources.GetObject("BtnClr.TabIndex")));
			this.BtnClr.Text = resources.GetString("BtnClr.Text");
			this.BtnClr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnClr.TextAlign")));
			this.BtnClr.Visible = ((bool)(resources.GetObject("BtnClr.Visible")));
			this.BtnClr.Click += new System.EventHandler(this.BtnClr_Click);
			// 
			// BtnBack
			// 
			this.BtnBack.AccessibleDescription = resources.GetString("BtnBack.AccessibleDescription");
			this.BtnBack.AccessibleName = resources.GetString("BtnBack.AccessibleName");
			this.BtnBack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("BtnBack.Anchor")));
			this.BtnBack.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("BtnBack.BackgroundImage")));
			this.BtnBack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("BtnBack.Dock")));
			this.BtnBack.Enabled = ((bool)(resources.GetObject("BtnBack.Enabled")));
			this.BtnBack.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("BtnBack.FlatStyle")));
			this.BtnBack.Font = ((System.Drawing.Font)(resources.GetObject("BtnBack.Font")));
			this.BtnBack.Image = ((System.Drawing.Image)(resources.GetObject("BtnBack.Image")));
			this.BtnBack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.ImageAlign")));
			this.BtnBack.ImageIndex = ((int)(resources.GetObject("BtnBack.ImageIndex")));
			this.BtnBack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("BtnBack.ImeMode")));
			this.BtnBack.Location = ((System.Drawing.Point)(resources.GetObject("BtnBack.Location")));
			this.BtnBack.Name = "BtnBack";
			this.BtnBack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("BtnBack.RightToLeft")));
			this.BtnBack.Size = ((System.Drawing.Size)(resources.GetObject("BtnBack.Size")));
			this.BtnBack.TabIndex = ((int)(resources.GetObject("BtnBack.TabIndex")));
			this.BtnBack.Text = resources.GetString("BtnBack.Text");
			this.BtnBack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("BtnBack.TextAlign")));
			this.BtnBack.Visible = ((bool)(resources.GetObject("BtnBack.Visible")));
			this.BtnBack.Click += new System.EventHandler(this.BtnBack_Click);
			// 
			// EditAddress
			// 
			this.EditAddress.AccessibleDescription = resources.GetString("EditAddress.AccessibleDescription");
			this.EditAddress.AccessibleName = resources.GetString("EditAddress.AccessibleName");
			this.EditAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("EditAddress.Anchor")));
			this.EditAddress.AutoSize = ((bool)(resources.GetObject("EditAddress.AutoSize")));
			this.EditAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("EditAddress.BackgroundImage")));
			this.EditAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("EditAddress.Dock")));
			this.EditAddress.Enabled = ((bool)(resources.GetObject("EditAddress.Enabled")));
			this.EditAddress.Font = ((System.Drawing.Font)(resources.GetObject("EditAddress.Font")));
			this.EditAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("EditAddress.ImeMode")));
			this.EditAddress.Location = ((System.Drawing.Point)(resources.GetObject("EditAddress.Location")));
			this.EditAddress.MaxLength = ((int)(resources.GetObject("EditAddress.MaxLength")));
			this.EditAddress.Multiline = ((bool)(resources.GetObject("EditAddress.Multiline")));
			this.EditAddress.Name = "EditAddress";
			this.EditAddress.PasswordChar = ((char)(resources.GetObject("EditAddress.PasswordChar")));
			this.EditAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("EditAddress.RightToLeft")));
			this.EditAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("EditAddress.ScrollBars")));
			this.EditAddress.Size = ((System.Drawing.Size)(resources.GetObject("EditAddress.Size")));
			this.EditAddress.TabIndex = ((int)(resources.GetObject("EditAddress.TabIndex")));
			this.EditAddress.Text = resources.GetString("EditAddress.Text");
			this.EditAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("EditAddress.TextAlign")));
			this.EditAddress.Visible = ((bool)(resources.GetObject("EditAddress.Visible")));
			this.EditAddress.WordWrap = ((bool)(resources.GetObject("EditAddress.WordWrap")));
			// 
			// ComboDeviceType
			// 
			this.ComboDeviceType.AccessibleDescription = resources.GetString("ComboDeviceType.AccessibleDescription");
			this.ComboDeviceType.AccessibleName = resources.GetString("ComboDeviceType.AccessibleName");
			this.ComboDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ComboDeviceType.Anchor")));
			this.ComboDeviceType.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ComboDeviceType.BackgroundImage")));
			this.ComboDeviceType.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ComboDeviceType.Dock")));
			this.ComboDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ComboDeviceType.Enabled = ((bool)(resources.GetObject("ComboDeviceType.Enabled")));
			this.ComboDeviceType.Font = ((System.Drawing.Font)(resources.GetObject("ComboDeviceType.Font")));
			this.ComboDeviceType.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ComboDeviceType.ImeMode")));
			this.ComboDeviceType.IntegralHeight = ((bool)(resources.GetObject("ComboDeviceType.IntegralHeight")));
			this.ComboDeviceType.ItemHeight = ((int)(resources.GetObject("ComboDeviceType.ItemHeight")));
			this.ComboDeviceType.Location = ((System.Drawing.Point)(resources.GetObject("ComboDeviceType.Location")));
			this.ComboDeviceType.MaxDropDownItems = ((int)(resources.GetObject("ComboDeviceType.MaxDropDownItems")));
			this.ComboDeviceType.MaxLength = ((int)(resources.GetObject("ComboDeviceType.MaxLength")));
			this.ComboDeviceType.Name = "ComboDeviceType";
			this.ComboDeviceType.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ComboDeviceType.RightToLeft")));
			this.ComboDeviceType.Size = ((System.Drawing.Size)(resources.GetObject("ComboDeviceType.Size")));
			this.ComboDeviceType.TabIndex = ((int)(resources.GetObject("ComboDeviceType.TabIndex")));
			this.ComboDeviceType.Text = resources.GetString("ComboDeviceType.Text");
			this.ComboDeviceType.Visible = ((bool)(resources.GetObject("ComboDeviceType.Visible")));
			this.ComboDeviceType.SelectedIndexChanged += new System.EventHandler(this.ComboDeviceType_SelectedIndexChanged);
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
			// DirectAddress
			// 
			this.AcceptButton = this.BtnEnt;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btCancel);
			this.Controls.Add(this.lbSXNo);
			this.Controls.Add(this.udCPUNo);
			this.Controls.Add(this.lbCPUNo);
			this.Controls.Add(this.BtnDot);
			this.Controls.Add(this.BtnEnt);
			this.Controls.Add(this.Btn0);
			this.Controls.Add(this.Btn3);
			this.Controls.Add(this.Btn2);
			this.Controls.Add(this.Btn1);
			this.Controls.Add(this.Btn6);
			this.Controls.Add(this.Btn5);
			this.Controls.Add(this.Btn4);
			this.Controls.Add(this.Btn9);
			this.Controls.Add(this.Btn8);
			this.Controls.Add(this.Btn7);
			this.Controls.Add(this.BtnClr);
			this.Controls.Add(this.BtnBack);
			this.Controls.Add(this.EditAddress);
			this.Controls.Add(this.ComboDeviceType);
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
			this.Name = "DirectAddress";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ControlBox = false;
			this.Load += new System.EventHandler(this.Address_Load);
			((System.ComponentModel.ISupportInitialize)(this.udCPUNo)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Stores the inputs and fills the combo box in the same order as the codes are added to
		/// m_Tbl. Any group other than the three listed leaves both empty.
		/// </summary>
		public virtual void Initialize(EXTFile ExtFile, ushort usModel, string strGroup, string strAddress)
		{
			m_EXTFile = ExtFile;
			m_usModel = usModel;
			m_strAddress = strAddress;
			
			Group = strGroup;

			// The dot key is shown only for bit devices.
			this.BtnDot.Visible = false;

			// Codes 128 to 130 are the memory areas and 131 and 132 the input and output areas.
			// The load path relies on 131 and 132 to choose the 1 to 238 station range.
			switch( strGroup )
			{
				case "guidsystemdevice":
					this.ComboDeviceType.Items.Add( "%MW1." ); 
					m_Tbl[128] = "%MW1.";
					this.ComboDeviceType.Items.Add( "%MW3." ); 
					m_Tbl[129] = "%MW3.";
					break;
				case "guibitdevice":
					this.BtnDot.Visible = true;
					this.ComboDeviceType.Items.Add( "%IX" ); 
					m_Tbl[131] = "%IX";
					this.ComboDeviceType.Items.Add( "%QX" ); 
					m_Tbl[132] = "%QX";
					this.ComboDeviceType.Items.Add( "%MX1." ); 
					m_Tbl[128] = "%MX1.";
					this.ComboDeviceType.Items.Add( "%MX3." ); 
					m_Tbl[129] = "%MX3.";
					this.ComboDeviceType.Items.Add( "%MX10." ); 
					m_Tbl[130] = "%MX10.";
					break;
				case "guiworddevice":
					this.ComboDeviceType.Items.Add( "%IW" ); 
					m_Tbl[131] = "%IW";
					this.ComboDeviceType.Items.Add( "%QW" ); 
					m_Tbl[132] = "%QW";
					this.ComboDeviceType.Items.Add( "%MW1." ); 
					m_Tbl[128] = "%MW1.";
					this.ComboDeviceType.Items.Add( "%MW3." ); 
					m_Tbl[129] = "%MW3.";
					this.ComboDeviceType.Items.Add( "%MW10." ); 
					m_Tbl[130] = "%MW10.";
					break;
			}
		}
		
		/// <summary>
		/// Returns 0 on success and UInt32.MaxValue on any failure.
		/// </summary>
		private uint UpdateData(bool bSave)
		{
			// Errors are reported only through the return value; 0 means success.
			uint nRet = DoDataExchange(bSave);
			
			if( nRet != 0 )
			{
				if( bSave )
				{
					// Focus and beep only when the form is shown, so a failed save before display
					// stays silent.
					if( this.Visible )
					{
						this.EditAddress.SelectAll();
						this.EditAddress.Focus();
						MessageBeep(0);
					}
				}
			}

			return nRet;
		}
		/// <summary>
		/// Resets the number's range and value whenever the prefix changes. Input and output
		/// prefixes take a station from 1 to 238 and show lbSXNo. Memory prefixes take a CPU from 0
		/// to 7 and show lbCPUNo. Any other text leaves the controls unchanged.
		/// </summary>
		private void ComboDeviceType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			switch( this.ComboDeviceType.Text )
			{
				case "%IX":
				case "%IW":
				case "%QX":
				case "%QW":
					this.ControlShow("lbCPUNo", false );
					this.ControlShow("lbSXNo", true );
					this.udCPUNo.Minimum = 1;
					this.udCPUNo.Maximum = 238;
					this.udCPUNo.Value = 1;
					break;
				case "%MX1.":
				case "%MW1.":
				case "%MX3.":
				case "%MW3.":
				case "%MX10.":
				case "%MW10.":
					this.ControlShow("lbCPUNo", true );
					this.ControlShow("lbSXNo", false );
					this.udCPUNo.Minimum = 0;
					this.udCPUNo.Maximum = 7;
					this.udCPUNo.Value = 0;
					break;
			}
		}
		
		/// <summary>
		/// After the load, the address part is selected so the first key press replaces it.
		/// </summary>
		private void Address_Load(object sender, System.EventArgs e)
		{
			UpdateData( false );
			this.EditAddress.Select();
			this.EditAddress.SelectAll();
		}

		/// <summary>
		/// When bSave is false, it loads m_strAddress into the controls. When bSave is true, it
		/// builds and checks an address from them. It returns 0 on success and UInt32.MaxValue
		/// otherwise, including when any exception is thrown.
		/// </summary>
		private uint DoDataExchange(bool bSave)
		{
			// An empty table means Initialize was not called or the group was not recognised;
			// nothing can be loaded or saved.
			if( this.m_Tbl.Count == 0 )
				return System.UInt32.MaxValue;

			try
			{
				ushort usModel = this.m_usModel;
				string strAddress = m_strAddress;
				if(bSave)
				{
					// With station/CPU 0 the number is left out. Example: "%MX3." and "5" gives
					// "%MX3.5"; with CPU 2 it gives "%MX2.3.5"; "%IX" with station 5 gives
					// "%IX5.5".
					if( this.udCPUNo.Value == 0 )
						strAddress = this.ComboDeviceType.Text + this.EditAddress.Text;
					else if( this.ComboDeviceType.Text.Substring(0,2) == "%M" )
					{
						// Keeps "%MX" or "%MW", so the CPU number goes before the memory number.
						strAddress = this.ComboDeviceType.Text.Substring(0,3);
						// "%MX10." needs three characters ("10.") after the prefix; the other
						// memory types need two. Example: "%MW10.", CPU 1, typed "7" gives
						// "%MW1.10.7".
						if( this.ComboDeviceType.Text.Substring(3,2) == "10" )
							strAddress += this.udCPUNo.Value.ToString()+ "." + this.ComboDeviceType.Text.Substring(3,3) + this.EditAddress.Text;
						else
							strAddress += this.udCPUNo.Value.ToString()+ "." + this.ComboDeviceType.Text.Substring(3,2) + this.EditAddress.Text;
					}
					else
						strAddress = this.ComboDeviceType.Text + this.udCPUNo.Value.ToString() + "." + this.EditAddress.Text;
					
					bool bBit = false;
					if( this.Group == "guibitdevice" )
						bBit = true;

					// The address is accepted only if it parses and converts back. The converted
					// text, not what was typed, is stored, so m_strAddress always holds the
					// normalised form.
					if( strAddress.Length <= 32 && m_EXTFile.StringToDeviceItem(usModel, strAddress, out byte[] real_address, bBit ) == 0 && m_EXTFile.DeviceItemToString(usModel, real_address, out strAddress, bBit) == 0 )
					{
						m_strAddress = strAddress;
						return 0;
					}
					else
					{
						// A rejected address falls through to the UInt32.MaxValue return below.
						this.EditAddress.SelectAll();
						this.EditAddress.Focus();
					}
				}
				else
				{
					// Load path: m_strAddress is converted to bytes, and the type code and station
					// or CPU number are read from the bytes, not from the text.
					strAddress = m_strAddress;
					bool bBit = false;
					if( this.Group == "guibitdevice" )
						bBit = true;
					if( strAddress != null && m_EXTFile.StringToDeviceItem(usModel, strAddress, out byte[] real_address, bBit ) == 0 )
					{
						m_EXTFile.DeviceItemToString(usModel, real_address, out strAddress, bBit);
						// Bytes 2 and 3 hold the device type code, low byte first. It is looked up
						// in m_Tbl, so a code not added by Initialize for this group falls through
						// to the default address.
						ushort usType = real_address[2];
						usType |= (ushort)(real_address[3]<<8);
						string strType = (string)m_Tbl[(int)usType];
						// Byte 7 holds the station or CPU number; 0 means the address text carries
						// no number.
						ushort usCPUNo = real_address[7];
						if( strType != null && strType != "" )
						{
							// Set the combo text before the station/CPU value: selecting an item
							// raises SelectedIndexChanged, which resets udCPUNo to 1 or 0 and
							// would overwrite the value read from the address.
							this.ComboDeviceType.Text = strType;
							// NumericUpDown throws when Value is set below Minimum. The minimum is
							// lowered first for a number such as station 0, which falls under the
							// range of 1 set by the combo handler.
							if( usCPUNo < this.udCPUNo.Minimum )
								this.udCPUNo.Minimum = usCPUNo;
							this.udCPUNo.Value = usCPUNo;
							this.udCPUNo.Text = usCPUNo.ToString();

							if( usType == 131 || usType == 132 )
							{
								this.ControlShow("lbCPUNo", false );
								this.ControlShow("lbSXNo", true );
								// Zero stays selectable only when the loaded station is 0;
								// otherwise the range is 1 to 238.
								this.udCPUNo.Minimum = System.Math.Min((int)usCPUNo, 1);
								this.udCPUNo.Maximum = 238;
								// A non-zero station adds one dot ("%IX5.12"), so the text after
								// the first dot is shown.
								if( usCPUNo != 0 )
								{
									int nIndex = strAddress.IndexOf('.');
									// For example, "%IX5.12" has its first dot at index 3, so the
									// text from index 4, "12", goes in the edit box.
									this.EditAddress.Text = strAddress.Substring(nIndex+=1);
								}
								else
									this.EditAddress.Text = strAddress.Substring(strType.Length);
							}
							else
							{
								this.ControlShow("lbCPUNo", true );
								this.ControlShow("lbSXNo", false );
								this.udCPUNo.Minimum = 0;
								this.udCPUNo.Maximum = 7;
								// A non-zero CPU adds two dots ("%MX2.3.5"), so the part after the
								// second dot is what goes in the edit box.
								if( usCPUNo != 0 )
								{
									// For example, "%MX2.3.5" has its first dot at index 4, which
									// leaves "3.5"; that text's dot is at index 1, so "5" is
									// shown.
									int nIndex = strAddress.IndexOf('.');
									strAddress = strAddress.Substring(nIndex+=1);
									nIndex = strAddress.IndexOf('.');
									this.EditAddress.Text = strAddress.Substring(nIndex+=1);
								}
								else
									this.EditAddress.Text = strAddress.Substring(strType.Length);
							}

							return 0;
						}
					}
					
					// If the stored address is null, fails to parse or has an unknown type, a
					// default address for this model is fetched (1 for the bit group, 2
					// otherwise), stored and loaded again.
					byte dummy;
					// bBit and real_address here are the ones declared above in this block. After
					// a failed parse, real_address is overwritten by GetDefaultAddress.
					if( this.Group == "guibitdevice" )
						dummy = 1;
					else
						dummy = 2;
					if( m_EXTFile.GetDefaultAddress(usModel, dummy, out real_address) == 0 && m_EXTFile.DeviceItemToString(usModel, real_address, out strAddress,bBit) == 0)
					{
						m_strAddress = strAddress;
						// The recursive call loads the default address into the controls and
						// returns its result.
						return DoDataExchange(bSave);
					}
				}
			}
			catch
			{
				return System.UInt32.MaxValue;
			}
			return System.UInt32.MaxValue;
		}
		
		/// <summary>
		/// Also runs when Enter is pressed, because BtnEnt is the form's AcceptButton.
		/// </summary>
		private void BtnEnt_Click(object sender, System.EventArgs e)
		{
			BtnEnt_Click();
			return;
		}
		private void BtnEnt_Click()
		{
			// No device type is selected, so no prefix exists to build an address from.
			if( this.ComboDeviceType.SelectedIndex == -1 )
			{
				this.ComboDeviceType.SelectAll();
				this.ComboDeviceType.Focus();
				MessageBeep(0);
				return;
			}
			// The text is parsed because typed text may still be outside the range set for the
			// current device type.
			if( !uint.TryParse(this.udCPUNo.Text, out uint usCPUNo) || usCPUNo < udCPUNo.Minimum || usCPUNo > udCPUNo.Maximum )
			{
				this.udCPUNo.Select();
				this.udCPUNo.Focus();
				MessageBeep(0);
				return;
			}

			// An empty edit box is rejected before any conversion is tried. UpdateData(true) is
			// what stores the normalised m_strAddress.
			if(this.EditAddress.Text.Length <= 0 || UpdateData(true) != 0)
			{
				this.EditAddress.SelectAll();
				this.EditAddress.Focus();
				MessageBeep(0);
				return;
			}
			
			// Setting DialogResult to OK is what tells the caller that m_strAddress holds a
			// checked address.
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
			return;

		}

		/// <summary>
		/// Each digit key inserts its character at the caret through AddAddressString.
		/// </summary>
		private void Btn0_Click(object sender, System.EventArgs e)
		{
			AddAddressString("0");
			return;
		}
		
		private void Btn1_Click(object sender, System.EventArgs e)
		{
			AddAddressString("1");
			return;
		}
		
		private void Btn2_Click(object sender, System.EventArgs e)
		{
			AddAddressString("2");
			return;
		}
	
		private void Btn3_Click(object sender, System.EventArgs e)
		{
			AddAddressString("3");
			return;
		}
		
		private void Btn4_Click(object sender, System.EventArgs e)
		{
			AddAddressString("4");
			return;
		}

		private void Btn5_Click(object sender, System.EventArgs e)
		{
			AddAddressString("5");
			return;
		}
		
		private void Btn6_Click(object sender, System.EventArgs e)
		{
			AddAddressString("6");
			return;
		}
		
		private void Btn7_Click(object sender, System.EventArgs e)
		{
			AddAddressString("7");
			return;
		}

		private void Btn8_Click(object sender, System.EventArgs e)
		{
			AddAddressString("8");
			return;
		}

		private void Btn9_Click(object sender, System.EventArgs e)
		{
			AddAddressString("9");
			return;
		}
		/// <summary>
		/// This button is visible only for the bit group, where addresses can contain a dot.
		/// </summary>
		private void BtnDot_Click(object sender, System.EventArgs e)
		{
			AddAddressString(".");
			return;
		}
		/// <summary>
		/// Example: with text "123", the caret at 3 and no selection, start becomes 2 and length 1,
		/// so "12" is left and the caret moves to 2. With a selection, only the selected text is
		/// removed.
		/// </summary>
		private void BtnBack_Click(object sender, System.EventArgs e)
		{
			int start = this.EditAddress.SelectionStart;
			int length = this.EditAddress.SelectionLength;
			string strTemp = this.EditAddress.Text.ToString();
			
			// With no selection and the caret at the start there is nothing before it to delete.
			if( length == 0 && start == 0 )
			{
				this.EditAddress.Select(0,0);
				this.EditAddress.Focus();
				return;
			}
			// With no selection the character before the caret is removed.
			if( length <= 0 )
			{
				length = 1;
				start--;
			}

			strTemp = strTemp.Remove(start, length);
			this.EditAddress.Text = strTemp;
			this.EditAddress.Select( start, 0 );
			this.EditAddress.Focus();
			return;
		}

		/// <summary>
		/// Clears only the address text; the device type and the number are kept.
		/// </summary>
		private void BtnClr_Click(object sender, System.EventArgs e)
		{
			this.EditAddress.Text = "";
			this.EditAddress.Focus();
			return;
		}

		/// <summary>
		/// Example: with text "125" and "2" selected (start 1, length 1), adding "7" gives "175"
		/// and puts the caret at 2, right after the inserted text.
		/// </summary>
		private void AddAddressString( string strAdd )
		{
			int start = this.EditAddress.SelectionStart;
			int length = this.EditAddress.SelectionLength;
			string strTemp = this.EditAddress.Text.ToString();
			
			// A key press replaces the selected text, like typing into the box.
			if( length > 0 )
				strTemp = strTemp.Remove(start, length);
			
			strTemp = strTemp.Insert(start, strAdd);
			this.EditAddress.Text = strTemp;
			this.EditAddress.Select(start + strAdd.Length, 0);
			this.EditAddress.Focus();
		}
		
        /// <summary>
        /// Finds the control by its Name anywhere in the form's control tree, not only among direct
        /// children.
        /// </summary>
        private void ControlShow( string strName, bool bShow)
        {
            this.ControlShowHelper(this.Controls, strName, bShow);
        }

        /// <summary>
        /// Returns true when a control with the name was shown or hidden at this level or below, so
        /// callers up the tree stop searching.
        /// </summary>
        private bool ControlShowHelper(System.Windows.Forms.Control.ControlCollection ctls, string strName, bool bShow)
        {
            int nIndex;
            bool bFind = false;
            for( nIndex = 0; nIndex < ctls.Count; nIndex++ )
            {
                // Children are searched first; a match inside a child container ends the search.
                if( this.ControlShowHelper(ctls[nIndex].Controls,strName,bShow) )
                    break;
                if( ctls[nIndex].Name == strName )
                {
                    if( bShow )
                        ctls[nIndex].Show();
                    else
                        ctls[nIndex].Hide();
                    bFind = true;
                    break;
                }
            }
            // Returns false when no control in this collection, or in any of its children, has the
            // name; in that case nothing changes.
            return bFind;
        }
	}
}
