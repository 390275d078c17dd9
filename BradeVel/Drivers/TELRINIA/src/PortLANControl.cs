/*
 * Extends the shared LAN port edit panel with a demand-polling group and an Option button, and
 * keeps TCP and UDP connection tables behind them. The constructor hides the base panel's retry
 * and timeout rows, shifts the remaining controls and seeds 16 TCP and 32 UDP slots.
 * DoDataExchange moves the polling settings, the display language and both tables between controls
 * or fields and the m_api store under "[lan],<key>" keys, writing each slot as a comma-separated
 * record. The Option button hands the tables to FrmOption_E and takes them back only on OK, and a
 * load with m_IsSummary set also appends the tables to the summary string.
 */
#region using
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Text;
using System.Resources;
using System.Reflection;
using EditDriver;

#endregion

namespace BradeVel.Drivers.TELRINIA
{
	/// <summary>
	/// LAN edit dialog for Keyence Mechatoro Controller
	/// </summary>
	public class PortLANControl : BradeVel.BaseClasses.EditDriver.PortLANControl 
	{
		/// <summary>
		/// Designer-created controls for the polling group and the Option button; the constructor
		/// repositions gpDemandPolling and btnOption at run time, so their resource locations are
		/// only starting values.
		/// </summary>
		private System.Windows.Forms.GroupBox gpDemandPolling;
		private System.Windows.Forms.CheckBox ckUsePolling;
		private System.Windows.Forms.Label lbPollingCycle;
		private System.Windows.Forms.Label lbCycleSec;
		private System.Windows.Forms.NumericUpDown nupPollingCycle;
		private System.Windows.Forms.Button btnOption;

		private System.ComponentModel.IContainer components;

		#region key define

		/// <summary>
		/// Each key is used as "[lan],&lt;key&gt;" in m_api and the summary tables; the TCP and UDP
		/// formats take the 1-based slot number, so slot 0 is stored under "tcp01" or "udp01".
		/// </summary>
		private const string TELRINIA_LAN_USE_POLLING			= "usepol";
		private const string TELRINIA_LAN_POLLING_CYCLE			= "polcycle";
		private const string TELRINIA_LAN_STRLANG				= "strlang";
		// TCPポート情報
		private const string TELRINIA_LAN_TCP_FORMAT				= "tcp{0:00}";			// format char for TCP key (01-16)
		private const string TELRINIA_LAN_TCP_COUNT				= "tcpcnt";				// TCP port count on display
		private const string TELRINIA_LAN_TCP_LIMIT				= "tcplimit";			// limitation ON/OFF
		// UDPポート情報
		private const string TELRINIA_LAN_UDP_FORMAT				= "udp{0:00}";			// format char for UDP key (01-32)
		private const string TELRINIA_LAN_UDP_COUNT				= "udpcnt";				// UDP port count on display
		private const string TELRINIA_LAN_UDP_LIMIT				= "udplimit";			// limitation ON/OFF

		#endregion

		#region private member
		private short	m_iStrLang;									// language of window "0":JPN "1":ENG "2":CHS
		/// <summary>
		/// Slot tables edited through the Option dialog: 16 TCP entries and 32 UDP entries, whose
		/// count and limit flag decide how many slots are written, read and summarized.
		/// </summary>
		private TELRINIA_TcpInfo		stTcpInfo;				// TCP/IP settng
		private TELRINIA_UdpInfo		stUdpInfo;				// UDP/IP settng
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		public PortLANControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		
			// Hides base-panel rows by control name, so these strings must match the base panel's
			// control names.
			ControlShow("label10",false);
			ControlShow("udRetry",false);
			ControlShow("label9",false);
			ControlShow("udTimeout",false);
			ControlShow("label3",false);
            

			// MyPort
			NumericUpDown		nudMyPort = (NumericUpDown)ControlGet("udMyPort");
			// The spinner keeps the local port in 1024..65535, which is the range later passed to
			// the Option dialog as DisplayPort.
			nudMyPort.Minimum	= 1024;
			nudMyPort.Maximum	= 65535;

			Label				lbTO = (Label)ControlGet("label9");
			Label				lbTW = (Label)ControlGet("label7");
			NumericUpDown		nudTW = (NumericUpDown)ControlGet("udTxWait");
			Label				lbTxWait = (Label)ControlGet("label4");
			
			// Moves the transmit-wait row down by the vertical gap between label9 and label7 so it
			// fills the hidden timeout row; with label9 at Y=100 and label7 at Y=76 the row shifts
			// 24 pixels.
			int					iDistY = lbTO.Location.Y - lbTW.Location.Y;
			lbTW.Location		= new Point(lbTW.Location.X, (lbTW.Location.Y + iDistY));
			nudTW.Location		= new Point(nudTW.Location.X, (nudTW.Location.Y + iDistY));
			lbTxWait.Location	= new Point(lbTxWait.Location.X, (lbTxWait.Location.Y + iDistY));

			
			
			Label				lbEH = (Label)ControlGet("label10");

			// FWの入らない可変長のグループの位置
			gpDemandPolling.Location	= new Point(gpDemandPolling.Location.X, lbEH.Location.Y);
			// The polling group takes the hidden label10's height and the Option button sits 8
			// pixels below it; the panel height is then cut to the button's bottom edge, so this
			// order must hold.
			btnOption.Location			= new Point(btnOption.Location.X, gpDemandPolling.Location.Y + gpDemandPolling.Size.Height + 8 );

			// Set window size
			Size = new System.Drawing.Size(Size.Width, btnOption.Location.Y + btnOption.Size.Height);

			// set defalut button
			Button btnDefault					= (Button)ControlGet("bnDefault");
			// Anchors the default button to the bottom-right corner of the just-resized panel,
			// which is why this comes after the Size assignment.
			Point btnPosition					= new Point(Size.Width - btnDefault.Size.Width ,Size.Height - btnDefault.Size.Height );
			btnDefault.Location					= btnPosition;
            

			//サマリー編集用
			m_TitleTbl[string.Format("[lan],{0}", TELRINIA_LAN_POLLING_CYCLE)] = this.lbPollingCycle.Text;
			// Title and footer for the polling-cycle entry sit under the same "[lan],polcycle" key
			// that DoDataExchange uses for nupPollingCycle.
			m_FooterTbl[string.Format("[lan],{0}", TELRINIA_LAN_POLLING_CYCLE)] = this.lbCycleSec.Text;
			
			// TCP setting
			stTcpInfo.stConInfo	= new TELRINIA_ConnectInfoTcp[16];
			stTcpInfo.usConCount  = 0;
			stTcpInfo.bLimitConnection = false;
			// Every TCP slot starts with no IP or remote port, local port 0 and remote port 1024;
			// with usConCount 0 and the limit off, none of them is saved as a defined record.
			for (int nLoop=0; nLoop<16; nLoop++)
			{
				stTcpInfo.stConInfo[nLoop].usMyPortNo		= 0;
				stTcpInfo.stConInfo[nLoop].bUseIpAddress	= false;
				stTcpInfo.stConInfo[nLoop].strIpAddress		= "  0.  0.  0.  0";
				stTcpInfo.stConInfo[nLoop].bUsePort			= false;
				stTcpInfo.stConInfo[nLoop].usPortNo			= 1024;
			}
            
			// UDP setting
			stUdpInfo.stConInfo	= new TELRINIA_ConnectInfoUdp[32];
			// UDP slots get the same IP and port defaults; the UDP count and limit flag are not
			// set here and keep their default values until a load.
			for (int nLoop=0; nLoop<32; nLoop++)
			{
				stUdpInfo.stConInfo[nLoop].strIpAddress		= "  0.  0.  0.  0";
				stUdpInfo.stConInfo[nLoop].bUsePort			= false;
				stUdpInfo.stConInfo[nLoop].usPortNo			= 1024;
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortLANControl));
			this.gpDemandPolling = new System.Windows.Forms.GroupBox();
			this.lbCycleSec = new System.Windows.Forms.Label();
			this.nupPollingCycle = new System.Windows.Forms.NumericUpDown();
			this.lbPollingCycle = new System.Windows.Forms.Label();
			this.ckUsePolling = new System.Windows.Forms.CheckBox();
			this.btnOption = new System.Windows.Forms.Button();
			this.gpDemandPolling.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupPollingCycle)).BeginInit();
			this.SuspendLayout();
			// 
			// gpDemandPolling
			// 
			this.gpDemandPolling.AccessibleDescription = resources.GetString("gpDemandPolling.AccessibleDescription");
			this.gpDemandPolling.AccessibleName = resources.GetString("gpDemandPolling.AccessibleName");
			this.gpDemandPolling.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gpDemandPolling.Anchor")));
			this.gpDemandPolling.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gpDemandPolling.BackgroundImage")));
			this.gpDemandPolling.Controls.Add(this.lbCycleSec);
			this.gpDemandPolling.Controls.Add(this.nupPollingCycle);
			this.gpDemandPolling.Controls.Add(this.lbPollingCycle);
			this.gpDemandPolling.Controls.Add(this.ckUsePolling);
			this.gpDemandPolling.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gpDemandPolling.Dock")));
			this.gpDemandPolling.Enabled = ((bool)(resources.GetObject("gpDemandPolling.Enabled")));
			this.gpDemandPolling.Font = ((System.Drawing.Font)(resources.GetObject("gpDemandPolling.Font")));
			this.gpDemandPolling.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gpDemandPolling.ImeMode")));
			this.gpDemandPolling.Location = ((System.Drawing.Point)(resources.GetObject("gpDemandPolling.Location")));
			this.gpDemandPolling.Name = "gpDemandPolling";
			this.gpDemandPolling.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gpDemandPolling.RightToLeft")));
			this.gpDemandPolling.Size = ((System.Drawing.Size)(resources.GetObject("gpDemandPolling.Size")));
			this.gpDemandPolling.TabIndex = ((int)(resources.GetObject("gpDemandPolling.TabIndex")));
			this.gpDemandPolling.TabStop = false;
			this.gpDemandPolling.Text = resources.GetString("gpDemandPolling.Text");
			this.gpDemandPolling.Visible = ((bool)(resources.GetObject("gpDemandPolling.Visible")));
			// 
			// lbCycleSec
			// 
			this.lbCycleSec.AccessibleDescription = resources.GetString("lbCycleSec.AccessibleDescription");
			this.lbCycleSec.AccessibleName = resources.GetString("lbCycleSec.AccessibleName");
			this.lbCycleSec.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbCycleSec.Anchor")));
			this.lbCycleSec.AutoSize = ((bool)(resources.GetObject("lbCycleSec.AutoSize")));
			this.lbCycleSec.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbCycleSec.Dock")));
			this.lbCycleSec.Enabled = ((bool)(resources.GetObject("lbCycleSec.Enabled")));
			this.lbCycleSec.Font = ((System.Drawing.Font)(resources.GetObject("lbCycleSec.Font")));
			this.lbCycleSec.Image = ((System.Drawing.Image)(resources.GetObject("lbCycleSec.Image")));
			this.lbCycleSec.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCycleSec.ImageAlign")));
			this.lbCycleSec.ImageIndex = ((int)(resources.GetObject("lbCycleSec.ImageIndex")));
			this.lbCycleSec.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbCycleSec.ImeMode")));
			this.lbCycleSec.Location = ((System.Drawing.Point)(resources.GetObject("lbCycleSec.Location")));
			this.lbCycleSec.Name = "lbCycleSec";
			this.lbCycleSec.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbCycleSec.RightToLeft")));
			this.lbCycleSec.Size = ((System.Drawing.Size)(resources.GetObject("lbCycleSec.Size")));
			this.lbCycleSec.TabIndex = ((int)(resources.GetObject("lbCycleSec.TabIndex")));
			this.lbCycleSec.Text = resources.GetString("lbCycleSec.Text");
			this.lbCycleSec.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbCycleSec.TextAlign")));
			this.lbCycleSec.Visible = ((bool)(resources.GetObject("lbCycleSec.Visible")));
			// 
			// nupPollingCycle
			// 
			this.nupPollingCycle.AccessibleDescription = resources.GetString("nupPollingCycle.AccessibleDescription");
			this.nupPollingCycle.AccessibleName = resources.GetString("nupPollingCycle.AccessibleName");
			this.nupPollingCycle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("nupPollingCycle.Anchor")));
			this.nupPollingCycle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("nupPollingCycle.Dock")));
			this.nupPollingCycle.Enabled = ((bool)(resources.GetObject("nupPollingCycle.Enabled")));
			this.nupPollingCycle.Font = ((System.Drawing.Font)(resources.GetObject("nupPollingCycle.Font")));
			this.nupPollingCycle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("nupPollingCycle.ImeMode")));
			this.nupPollingCycle.Increment = new System.Decimal(new int[] {
																			  10,
																			  0,
																			  0,
																			  0});
			this.nupPollingCycle.Location = ((System.Drawing.Point)(resources.GetObject("nupPollingCycle.Location")));
			this.nupPollingCycle.Minimum = new System.Decimal(new int[] {
																			10,
																			0,
																			0,
																			0});
			this.nupPollingCycle.Name = "nupPollingCycle";
			this.nupPollingCycle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("nupPollingCycle.RightToLeft")));
			this.nupPollingCycle.Size = ((System.Drawing.Size)(resources.GetObject("nupPollingCycle.Size")));
			this.nupPollingCycle.TabIndex = ((int)(resources.GetObject("nupPollingCycle.TabIndex")));
			this.nupPollingCycle.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("nupPollingCycle.TextAlign")));
			this.nupPollingCycle.ThousandsSeparator = ((bool)(resources.GetObject("nupPollingCycle.ThousandsSeparator")));
			this.nupPollingCycle.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("nupPollingCycle.UpDownAlign")));
			this.nupPollingCycle.Value = new System.Decimal(new int[] {
																		  20,
																		  0,
																		  0,
																		  0});
			this.nupPollingCycle.Visible = ((bool)(resources.GetObject("nupPollingCycle.Visible")));
			this.nupPollingCycle.ValueChanged += new System.EventHandler(this.nupPollingCycle_ValueChanged);
			// 
			// lbPollingCycle
			// 
			this.lbPollingCycle.AccessibleDescription = resources.GetString("lbPollingCycle.AccessibleDescription");
			this.lbPollingCycle.AccessibleName = resources.GetString("lbPollingCycle.AccessibleName");
			this.lbPollingCycle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbPollingCycle.Anchor")));
			this.lbPollingCycle.AutoSize = ((bool)(resources.GetObject("lbPollingCycle.AutoSize")));
			this.lbPollingCycle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbPollingCycle.Dock")));
			this.lbPollingCycle.Enabled = ((bool)(resources.GetObject("lbPollingCycle.Enabled")));
			this.lbPollingCycle.Font = ((System.Drawing.Font)(resources.GetObject("lbPollingCycle.Font")));
			this.lbPollingCycle.Image = ((System.Drawing.Image)(resources.GetObject("lbPollingCycle.Image")));
			this.lbPollingCycle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPollingCycle.ImageAlign")));
			this.lbPollingCycle.ImageIndex = ((int)(resources.GetObject("lbPollingCycle.ImageIndex")));
			this.lbPollingCycle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbPollingCycle.ImeMode")));
			this.lbPollingCycle.Location = ((System.Drawing.Point)(resources.GetObject("lbPollingCycle.Location")));
			this.lbPollingCycle.Name = "lbPollingCycle";
			this.lbPollingCycle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbPollingCycle.RightToLeft")));
			this.lbPollingCycle.Size = ((System.Drawing.Size)(resources.GetObject("lbPollingCycle.Size")));
			this.lbPollingCycle.TabIndex = ((int)(resources.GetObject("lbPollingCycle.TabIndex")));
			this.lbPollingCycle.Text = resources.GetString("lbPollingCycle.Text");
			this.lbPollingCycle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbPollingCycle.TextAlign")));
			this.lbPollingCycle.Visible = ((bool)(resources.GetObject("lbPollingCycle.Visible")));
			// 
			// ckUsePolling
			// 
			this.ckUsePolling.AccessibleDescription = resources.GetString("ckUsePolling.AccessibleDescription");
			this.ckUsePolling.AccessibleName = resources.GetString("ckUsePolling.AccessibleName");
			this.ckUsePolling.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ckUsePolling.Anchor")));
			this.ckUsePolling.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("ckUsePolling.Appearance")));
			this.ckUsePolling.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ckUsePolling.BackgroundImage")));
			this.ckUsePolling.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckUsePolling.CheckAlign")));
			this.ckUsePolling.Checked = true;
			this.ckUsePolling.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckUsePolling.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ckUsePolling.Dock")));
			this.ckUsePolling.Enabled = ((bool)(resources.GetObject("ckUsePolling.Enabled")));
			this.ckUsePolling.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("ckUsePolling.FlatStyle")));
			this.ckUsePolling.Font = ((System.Drawing.Font)(resources.GetObject("ckUsePolling.Font")));
			this.ckUsePolling.Image = ((System.Drawing.Image)(resources.GetObject("ckUsePolling.Image")));
			this.ckUsePolling.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckUsePolling.ImageAlign")));
			this.ckUsePolling.ImageIndex = ((int)(resources.GetObject("ckUsePolling.ImageIndex")));
			this.ckUsePolling.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ckUsePolling.ImeMode")));
			this.ckUsePolling.Location = ((System.Drawing.Point)(resources.GetObject("ckUsePolling.Location")));
			this.ckUsePolling.Name = "ckUsePolling";
			this.ckUsePolling.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ckUsePolling.RightToLeft")));
			this.ckUsePolling.Size = ((System.Drawing.Size)(resources.GetObject("ckUsePolling.Size")));
			this.ckUsePolling.TabIndex = ((int)(resources.GetObject("ckUsePolling.TabIndex")));
			this.ckUsePolling.Text = resources.GetString("ckUsePolling.Text");
			this.ckUsePolling.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("ckUsePolling.TextAlign")));
			this.ckUsePolling.Visible = ((bool)(resources.GetObject("ckUsePolling.Visible")));
			this.ckUsePolling.CheckedChanged += new System.EventHandler(this.ckUsePolling_CheckedChanged);
			// 
			// btnOption
			// 
			this.btnOption.AccessibleDescription = resources.GetString("btnOption.AccessibleDescription");
			this.btnOption.AccessibleName = resources.GetString("btnOption.AccessibleName");
			this.btnOption.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOption.Anchor")));
			this.btnOption.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOption.BackgroundImage")));
			this.btnOption.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOption.Dock")));
			this.btnOption.Enabled = ((bool)(resources.GetObject("btnOption.Enabled")));
			this.btnOption.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOption.FlatStyle")));
			this.btnOption.Font = ((System.Drawing.Font)(resources.GetObject("btnOption.Font")));
			this.btnOption.Image = ((System.Drawing.Image)(resources.GetObject("btnOption.Image")));
			this.btnOption.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOption.ImageAlign")));
			this.btnOption.ImageIndex = ((int)(resources.GetObject("btnOption.ImageIndex")));
			this.btnOption.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOption.ImeMode")));
			this.btnOption.Location = ((System.Drawing.Point)(resources.GetObject("btnOption.Location")));
			this.btnOption.Name = "btnOption";
			this.btnOption.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOption.RightToLeft")));
			this.btnOption.Size = ((System.Drawing.Size)(resources.GetObject("btnOption.Size")));
			this.btnOption.TabIndex = ((int)(resources.GetObject("btnOption.TabIndex")));
			this.btnOption.Text = resources.GetString("btnOption.Text");
			this.btnOption.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOption.TextAlign")));
			this.btnOption.Visible = ((bool)(resources.GetObject("btnOption.Visible")));
			this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
			// 
			// PortLANControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.btnOption);
			this.Controls.Add(this.gpDemandPolling);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortLANControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.gpDemandPolling, 0);
			this.Controls.SetChildIndex(this.btnOption, 0);
			this.gpDemandPolling.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nupPollingCycle)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

		#region private method
		private void ckUsePolling_CheckedChanged(object sender, System.EventArgs e)
		{
			// Greys out the cycle label, spinner and unit label whenever polling is switched off.
			EnablePollingCycle(ckUsePolling.Checked);
		}

		/// <summary>
		/// デマポのcycle使用可否
		/// </summary>
		/// <param name="bEnable">使用可</param>
		private void EnablePollingCycle(bool bEnable)
		{
			lbPollingCycle.Enabled	= bEnable;
			nupPollingCycle.Enabled	= bEnable;
			lbCycleSec.Enabled		= bEnable;
		}

		private void nupPollingCycle_ValueChanged(object sender, System.EventArgs e)
		{
			// Rounds the entered cycle to the nearest multiple of 10, half up: 25 becomes 30 and
			// 24 becomes 20. Assigning the rounded value raises this handler again, but a multiple
			// of 10 maps to itself, so the second pass changes nothing.
			int		iValue = (int)nupPollingCycle.Value;
			if( (iValue % 10) >= 5 )
				nupPollingCycle.Value = (decimal)((iValue / 10 + 1) * 10);
			else
			{
				nupPollingCycle.Value = (decimal)((iValue / 10) * 10);
			}
		}
		private void btnOption_Click(object sender, System.EventArgs e)
		{
			// Hands the display language, this panel, the current local port and both slot tables
			// to the Option dialog.
			FrmOption_E dlg = new FrmOption_E();
			dlg.LanguageSetting = m_iStrLang;
			dlg.ParentControl = this;
			NumericUpDown		nudMyPort = (NumericUpDown)ControlGet("udMyPort");
			dlg.DisplayPort = (ushort)nudMyPort.Value;
			dlg.TcpInfo = stTcpInfo;
			dlg.UdpInfo = stUdpInfo;

			// Only an OK result copies the language and the edited TCP and UDP tables back into
			// this panel's fields; they reach m_api on the next save.
			if(dlg.ShowDialog(this) == DialogResult.OK){
				m_iStrLang = dlg.LanguageSetting;
				dlg.copyTcpSetting(ref stTcpInfo, dlg.TcpInfo);
				dlg.copyUdpSetting(ref stUdpInfo, dlg.UdpInfo);
			}
			dlg.Dispose();
		}
			
		/// <summary>
		/// Fill the controls with DB information with saveflag on
		/// Set the DB to controls with saveflag off.
		/// </summary>
		/// <param name="bSave">SAVE is true,LOAD is false.</param>
		/// <returns>res:Return success code NO_ERR =0.</returns>
		public override uint DoDataExchange( bool bSave ){
			// The base exchange runs first, then the polling controls, then the language and slot
			// tables; the value returned is that of DoDataExchangeOption.
			base.DoDataExchange(bSave);

			// Polling checkbox
			DDX_Check(bSave, ckUsePolling, string.Format("[lan],{0}", TELRINIA_LAN_USE_POLLING));
			DDX_Text(bSave, nupPollingCycle, string.Format("[lan],{0}", TELRINIA_LAN_POLLING_CYCLE));

			// sub dialog data
			return DoDataExchangeOption(bSave);
		}

		/// <summary>
		/// 言語を保持する
		/// 複数の画面がある場合、逐次この関数を呼ぶ
		/// </summary>
		/// <param name="bSave">Save:true</param>
		/// <returns></returns>
		private uint DoDataExchangeOption(bool bSave)
		{
			// If reading or converting the language entry throws, the exception is dropped and
			// m_iStrLang keeps its current value.
			try
			{
				if (bSave)
				{
					m_api[string.Format("[lan],{0}", TELRINIA_LAN_STRLANG)] = m_iStrLang.ToString();
				}
				else
				{
					m_iStrLang = Convert.ToInt16(m_api[string.Format("[lan],{0}", TELRINIA_LAN_STRLANG)].ToString());
				}
			}
			catch
			{
			}

			// TCP settings
			DoDataExchangeTcp(bSave);

			// UDP settings
			DoDataExchangeUdp(bSave);
            
			// The TCP and UDP results are not checked, so this always returns NO_ERR.
			return(ComDefine.NO_ERR);
		}
		
		private uint DoDataExchangeTcp(bool bSave)
		{
			try
			{
				if (bSave)
				{
					// The count is stored space-padded to two characters, e.g. 5 becomes " 5" and
					// 12 stays "12", and it is written even when the limit is off.
					m_api[string.Format("[lan],{0}", TELRINIA_LAN_TCP_COUNT)] =
						makeZeroSupress(stTcpInfo.usConCount, 2);		// Style 05 as 00005
					m_api[string.Format("[lan],{0}", TELRINIA_LAN_TCP_LIMIT)] = stTcpInfo.bLimitConnection ? "1" : "0";

					uint	unLoop;
					for (unLoop=0; unLoop<16; unLoop++)
					{
						string		strConnInfo;			// JRセパレータレコードを構成するフィールドたち 
						// Make data withl TELRINIA format
						if (stTcpInfo.bLimitConnection && unLoop<stTcpInfo.usConCount)
						{
							strConnInfo = string.Format("{0:00000}", stTcpInfo.stConInfo[unLoop].usMyPortNo) + ",";
							if (! stTcpInfo.stConInfo[unLoop].bUseIpAddress)
								// IP指定無し
								strConnInfo += "---.---.---.---,-----";
							else
							{
								strConnInfo += makeZeroSupressIp(stTcpInfo.stConInfo[unLoop].strIpAddress, false) + ",";
								if (! stTcpInfo.stConInfo[unLoop].bUsePort)
									// port指定無し
									strConnInfo += "-----";
								else
									// IP指定
									strConnInfo += string.Format("{0:00000}", stTcpInfo.stConInfo[unLoop].usPortNo);
							}
						}
						else
						{
							// Connection not defined, make undefined
							strConnInfo = "-----,---.---.---.---,-----";
						}
						// All 16 slots are always written, so slots beyond usConCount, or every
						// slot when the limit is off, get the all-dash record.
						m_api[string.Format("[lan],{0}", string.Format(TELRINIA_LAN_TCP_FORMAT, unLoop+1))] = strConnInfo;
					}
				}
				else
				{											// TCP/IP情報
					// Count and limit are read first because they decide which slots are parsed;
					// slots outside the limited range are reset instead of read.
					stTcpInfo.usConCount = Convert.ToUInt16(m_api[string.Format("[lan],{0}", TELRINIA_LAN_TCP_COUNT)].ToString());
					stTcpInfo.bLimitConnection = (m_api[string.Format("[lan],{0}", TELRINIA_LAN_TCP_LIMIT)].ToString() == "1"? true: false);

					uint	unLoop;
					for (unLoop=0; unLoop<16; unLoop++)
					{
						if (stTcpInfo.bLimitConnection && unLoop<stTcpInfo.usConCount)
						{
							CsvRecord	CsvRec = new CsvRecord(m_api[string.Format("[lan],{0}", string.Format(TELRINIA_LAN_TCP_FORMAT, unLoop+1))].ToString());
							// Fields are read by position: local port, IP, remote port. The dash
							// IP fails parsing in makeZeroSupressIp and comes back unchanged,
							// which the comparison below relies on.
							stTcpInfo.stConInfo[unLoop].usMyPortNo = Convert.ToUInt16(CsvRec[0]);
							stTcpInfo.stConInfo[unLoop].strIpAddress = makeZeroSupressIp(CsvRec[1], true);
							if (stTcpInfo.stConInfo[unLoop].strIpAddress == "---.---.---.---")
							{
								// IP指定無し
								stTcpInfo.stConInfo[unLoop].bUseIpAddress = false;
								stTcpInfo.stConInfo[unLoop].bUsePort = false;	// port指定なし
							}
							else
							{
								// IP指定有り
								stTcpInfo.stConInfo[unLoop].bUseIpAddress = true;
								if (CsvRec[2] == "-----")
								{
									// port指定無し
									stTcpInfo.stConInfo[unLoop].bUsePort = false;
								}
								else
								{
									// Port
									stTcpInfo.stConInfo[unLoop].bUsePort = true;
									stTcpInfo.stConInfo[unLoop].usPortNo = Convert.ToUInt16(CsvRec[2]);
								}
							}
						}
						else
						{
							// Unused slots get the dash IP here, unlike the space-padded zero
							// address set by the constructor and by the UDP load.
							stTcpInfo.stConInfo[unLoop].usMyPortNo = 0;
							stTcpInfo.stConInfo[unLoop].bUseIpAddress = false;
							stTcpInfo.stConInfo[unLoop].strIpAddress = "---.---.---.---";
							stTcpInfo.stConInfo[unLoop].bUsePort = false;
							stTcpInfo.stConInfo[unLoop].usPortNo = 1024;
						}
					}
					
					// The summary is built only after all 16 slots are handled; an exception in
					// any slot skips the rest of the slots and the summary, and NO_ERR is still
					// returned.
					if (m_IsSummary)
						AddSummaryTcp();
				}
			}
			catch
			{
			}
            
			return(ComDefine.NO_ERR);
		}

		private uint DoDataExchangeUdp(bool bSave)
		{
			try
			{
				if (bSave)
				{
					// With the limit off the count is stored as "- " instead of a number; the load
					// never parses it in that case.
					m_api[string.Format("[lan],{0}", TELRINIA_LAN_UDP_LIMIT)] = stUdpInfo.bLimitConnection ? "1" : "0";
					if (stUdpInfo.bLimitConnection)
						m_api[string.Format("[lan],{0}", TELRINIA_LAN_UDP_COUNT)] = makeZeroSupress(stUdpInfo.usConCount, 2);
					else
						m_api[string.Format("[lan],{0}", TELRINIA_LAN_UDP_COUNT)] = "- ";

					uint	unLoop;
					for (unLoop=0; unLoop<32; unLoop++)
					{
						string		strConnInfo;			// JRセパレータレコードを構成するフィールドたち 
						// Make data withl TELRINIA format
						if (stUdpInfo.bLimitConnection && unLoop<stUdpInfo.usConCount)
						{
							strConnInfo = makeZeroSupressIp(stUdpInfo.stConInfo[unLoop].strIpAddress, false) + ",";
							if (! stUdpInfo.stConInfo[unLoop].bUsePort)
								// port指定無し
								strConnInfo += "-----";
							else
								// IP指定
								strConnInfo += string.Format("{0:00000}", stUdpInfo.stConInfo[unLoop].usPortNo);
						}
						else
						{
							// Connection not defined, make undefined
							strConnInfo = "---.---.---.---,-----";
						}
						m_api[string.Format("[lan],{0}", string.Format(TELRINIA_LAN_UDP_FORMAT, unLoop+1))] = strConnInfo;
					}
				}
				else
				{											// UDP/IP情報
					// With the limit off the count is forced to 1 and every slot is reset to the
					// defaults below.
					stUdpInfo.bLimitConnection = (m_api[string.Format("[lan],{0}", TELRINIA_LAN_UDP_LIMIT)].ToString() == "1"? true: false);
					if (stUdpInfo.bLimitConnection)
						stUdpInfo.usConCount = Convert.ToUInt16(m_api[string.Format("[lan],{0}", TELRINIA_LAN_UDP_COUNT)].ToString());
					else
						stUdpInfo.usConCount = 1;
					
					uint	unLoop;
					for (unLoop=0; unLoop<32; unLoop++)
					{
						if (stUdpInfo.bLimitConnection && unLoop<stUdpInfo.usConCount)
						{
							CsvRecord	CsvRec = new CsvRecord(m_api[string.Format("[lan],{0}", string.Format(TELRINIA_LAN_UDP_FORMAT, unLoop+1))].ToString());
							// Fields are read by position, IP then remote port; an IP that does
							// not parse is kept as stored.
							stUdpInfo.stConInfo[unLoop].strIpAddress = makeZeroSupressIp(CsvRec[0], true);
							if (CsvRec[1] == "-----")
							{
								// port指定無し
								stUdpInfo.stConInfo[unLoop].bUsePort = false;
							}
							else
							{
								// Port
								stUdpInfo.stConInfo[unLoop].bUsePort = true;
								stUdpInfo.stConInfo[unLoop].usPortNo = Convert.ToUInt16(CsvRec[1]);
							}
						}
						else
						{
							stUdpInfo.stConInfo[unLoop].strIpAddress = "  0.  0.  0.  0";
							stUdpInfo.stConInfo[unLoop].bUsePort = false;
							stUdpInfo.stConInfo[unLoop].usPortNo = 1024;
						}
					}

					if (m_IsSummary)
						AddSummaryUdp();
				}
			}
			catch
			{
			}
            
			return(ComDefine.NO_ERR);
		}

		/// <summary>
		/// Pads on the left with spaces up to iLength and returns longer values whole: (5,2) gives
		/// " 5", (7,3) gives "  7" and (123,2) gives "123".
		/// </summary>
		private string makeZeroSupress(int iValue, int iLength)
		{
			string		strRt, strWork;

			strWork = iValue.ToString();
			strRt = strWork;
			if (strWork.Length < iLength)
			{
				strRt = "";
				for (int iLp=0; iLp<(iLength - strWork.Length); iLp++)
					strRt += " ";
				strRt += strWork;
			}
			return strRt;
		}
	
		private string makeZeroSupressIp(string strValue, bool bSupress)
		{
			uint	ui1 = 0, ui2 = 0, ui3 = 0, ui4 = 0;
			
			if (SeparateIp(strValue, ref ui1, ref ui2, ref ui3, ref ui4))
			{
				string		strRt;

				if (bSupress)
					strRt = string.Format("{0}.{1}.{2}.{3}"
						, makeZeroSupress((int)ui1, 3)
						, makeZeroSupress((int)ui2, 3)
						, makeZeroSupress((int)ui3, 3)
						, makeZeroSupress((int)ui4, 3)
						);
				else
					strRt = string.Format("{0:000}.{1:000}.{2:000}.{3:000}"
						, ui1
						, ui2
						, ui3
						, ui4
						);
				return strRt;
			}
			else
				return strValue;
		}

		/// <summary>
		/// Splits on the first three dots and parses the remainder as the fourth octet; uint.Parse
		/// accepts the leading spaces of the padded form, so both forms read back. A missing dot, a
		/// non-numeric part or an octet over 255 returns false, and the ref values are set only on
		/// success.
		/// </summary>
		private bool SeparateIp(string strValue, 
			ref uint ui1, ref uint ui2, ref uint ui3, ref uint ui4)
		{
			try
			{
				uint[]	uiArray = new uint[4]; 
				string	strWork = null;
				string	strWorkRem = strValue;

				for (uint nLoop=0; nLoop<4; nLoop++)
				{
					if (nLoop == 3)
					{
						uiArray[nLoop] = uint.Parse(strWorkRem);
					}
					else
					{
						{
							int iFind = strWorkRem.IndexOf(".");
							if (iFind == -1)
								return false;
							strWork = strWorkRem.Substring(0, iFind);
							uiArray[nLoop] = uint.Parse(strWork);
							strWorkRem = strWorkRem.Substring(iFind+1);
						}
					}
					if (uiArray[nLoop] < 0 || 255 < uiArray[nLoop])
						return false;
				}
				ui1 = uiArray[0];
				ui2 = uiArray[1];
				ui3 = uiArray[2];
				ui4 = uiArray[3];
			}
			catch
			{
				return false;
			}
			return true;
		}


		#region サマリー機能
		/// <summary>
		/// サマリーに情報を付加する
		/// </summary>
		/// <param name="strTitle"></param>
		/// <param name="strValue"></param>
		public override void AddSummary(string strTitle, string strValue)
		{
			//Demad Pollingが未設定の場合なにもしない
			if(ckUsePolling.Checked == false){
				//pollingcycleはだめ
				if(strTitle == lbPollingCycle.Text || strTitle == string.Format("[lan],{0}", TELRINIA_LAN_POLLING_CYCLE)){
					return;
				}
			}
			// With polling off, the polling-cycle entry is dropped whether it arrives by its label
			// text or by its data key; every other entry goes to the base class.
			base.AddSummary (strTitle, strValue);
		}
		private void AddSummaryString(string strTitle, string strValue)
		{
			// Entries are joined as title=value with commas: an empty summary plus ("A","1") and
			// ("B","ON") gives "A=1,B=ON".
			if (m_strSummary.Length != 0)
				m_strSummary += ",";

			m_strSummary = m_strSummary + strTitle + "=" + strValue;
		}

		/// <summary>
		/// サマリー(TCP)の生成
		/// </summary>
		private void AddSummaryTcp()
		{
			// Titles and column names come from the "<namespace>.String" resources of this
			// assembly, looked up by the current UI culture rather than by m_iStrLang.
			string strNameSpace = string.Format("{0}.String", this.GetType().Namespace);
			ResourceManager rm  = new ResourceManager(strNameSpace, Assembly.GetExecutingAssembly());

			string      strWorkTitle;
			string      strWorkValue;
	        
			strWorkTitle = rm.GetString("TitleTcpConnect");
			strWorkValue = stTcpInfo.usConCount.ToString();
			AddSummaryString(strWorkTitle, strWorkValue);
	        
			strWorkTitle = rm.GetString("TitleTcpLimit");
			strWorkValue = stTcpInfo.bLimitConnection ? "ON" : "OFF";
			AddSummaryString(strWorkTitle, strWorkValue);

			// Per-slot entries appear only when the limit is on, one per slot up to usConCount,
			// while count and limit are added either way.
			if (stTcpInfo.bLimitConnection)
			{
				string  strValue = "";
					
				for (uint nLoop=0; nLoop<stTcpInfo.usConCount; nLoop++)
				{
					// An entry reads like "<disp>:8501/<ip>:192.168.  0.  1/<port>:1024", with the
					// KeyUndefine text replacing an unset IP (the port part is then left out) or
					// an unset port.
					strValue = string.Format("{0}:{1}/",rm.GetString("ColDispPort"), stTcpInfo.stConInfo[nLoop].usMyPortNo.ToString());

					if (stTcpInfo.stConInfo[nLoop].bUseIpAddress == false)
					{
						strValue += string.Format("{0}:{1}", rm.GetString("ColIpAddress"), rm.GetString("KeyUndefine"));
					}
					else
					{
						strValue += string.Format("{0}:{1}/", rm.GetString("ColIpAddress"), stTcpInfo.stConInfo[nLoop].strIpAddress);
						if (stTcpInfo.stConInfo[nLoop].bUsePort == false)
						{
							strValue += string.Format("{0}:{1}", rm.GetString("ColPort"), rm.GetString("KeyUndefine"));
						}
						else
						{
							strValue += string.Format("{0}:{1}", rm.GetString("ColPort"), stTcpInfo.stConInfo[nLoop].usPortNo.ToString());
						}
					}
					// TitleTcpDevice is a format string that takes the 1-based slot number.
					strWorkTitle = string.Format(rm.GetString("TitleTcpDevice"), nLoop+1);
					AddSummaryString(strWorkTitle, strValue);
				}                
			}
		}

		/// <summary>
		/// サマリー(UDP)の生成
		/// </summary>
		private void AddSummaryUdp()
		{
			string strNameSpace = string.Format("{0}.String", this.GetType().Namespace);
			ResourceManager rm  = new ResourceManager(strNameSpace, Assembly.GetExecutingAssembly());

			string strWorkTitle;
			string strWorkValue;
	        
			// Unlike TCP, the UDP count and slot entries are added only when the limit is on,
			// after the limit flag.
			strWorkTitle = rm.GetString("TitleUdpLimit");
			strWorkValue = stUdpInfo.bLimitConnection ? "ON" : "OFF";
			AddSummaryString(strWorkTitle, strWorkValue);

			if (stUdpInfo.bLimitConnection)
			{
				strWorkTitle = rm.GetString("TitleUdpConnect");
				strWorkValue = stUdpInfo.usConCount.ToString();
				AddSummaryString(strWorkTitle, strWorkValue);

				string  strValue = "";
					
				for (uint unLoop=0; unLoop<stUdpInfo.usConCount; unLoop++)
				{
					strWorkTitle = string.Format(rm.GetString("TitleUdpDevice"), unLoop+1);
					strValue = string.Format("{0}:{1}/", rm.GetString("ColIpAddress"), stUdpInfo.stConInfo[unLoop].strIpAddress);

					if (stUdpInfo.stConInfo[unLoop].bUsePort == false)
					{
						strValue += string.Format("{0}:{1}", rm.GetString("ColPort"), rm.GetString("KeyUndefine"));
					}
					else
					{
						strValue += string.Format("{0}:{1}", rm.GetString("ColPort"), stUdpInfo.stConInfo[unLoop].usPortNo.ToString());
					}
					AddSummaryString(strWorkTitle, strValue);                    
				}                
			}			
		}
		#endregion

		#endregion
	}
}
