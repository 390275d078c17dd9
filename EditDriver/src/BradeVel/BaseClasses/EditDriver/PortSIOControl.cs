/*
 * Lays out the standard serial-port page and ties each control to a [sio] key: radio buttons to
 * one-digit codes, the speed list to four-character codes and the numeric boxes to their values.
 * The constructor builds the controls, hides the station pair and copies label texts into the
 * title and footer tables. ControlInitialize may then append a driver's VCC panel and grow the
 * page. DoDataExchange passes one bSave flag to every key's exchange.
 */
using System;
using System.Drawing;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// PortSIOControl : シリアルポート設定の親クラス
	/// The serial port page: the standard [sio] keys (siotype 1/2/4, speed "0024".."1152", length
	/// 1/2, parity 1/2/4, stop 1/2, flow 1/2/4, timeout, retry, txwait). Each radio group sits in its
	/// own panel (panel1..panel5). A driver may add a VCC panel through NewVccControl.
	/// </summary>
	public class PortSIOControl : DriverControl
	{
		private System.Windows.Forms.Label lbSioType;
		/// <summary>
		/// Each radio group has its own panel because WinForms makes radio buttons exclusive only
		/// within one container, so each key gets one chosen code.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.RadioButton rdRS232c;
		private System.Windows.Forms.RadioButton rdRS422_2;
		private System.Windows.Forms.RadioButton rdRS422_4;
		private System.Windows.Forms.Label lbSpeed;
		/// <summary>
		/// A DropDownList, so only the seven listed speeds can be picked; their order must stay in
		/// step with the code array in DoDataExchange.
		/// </summary>
		private System.Windows.Forms.ComboBox cbSpeed;
		private System.Windows.Forms.Label lbLength;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.RadioButton rdLength7;
		private System.Windows.Forms.RadioButton rdLength8;
		private System.Windows.Forms.Label lbParity;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.RadioButton rdParityNone;
		private System.Windows.Forms.RadioButton rdParityEven;
		private System.Windows.Forms.RadioButton rdParityOdd;
		private System.Windows.Forms.Label lbStop;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.RadioButton rdStop1;
		private System.Windows.Forms.RadioButton rdStop2;
		private System.Windows.Forms.Label lbFlow;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.RadioButton rdFlowNone;
		private System.Windows.Forms.RadioButton rdFlowXONXOFF;
		private System.Windows.Forms.RadioButton rdFlowEr;
		private System.Windows.Forms.Label lbTimeout;
		private System.Windows.Forms.NumericUpDown udTimeout;
		private System.Windows.Forms.Label lbTimeout1;
		private System.Windows.Forms.Label lbRetry;
		private System.Windows.Forms.NumericUpDown udRetry;
		private System.Windows.Forms.Label lbTxWait;
		private System.Windows.Forms.NumericUpDown udTxWait;
		private System.Windows.Forms.Label lbTxWait1;
		private System.Windows.Forms.Label lbStation;
		private System.Windows.Forms.NumericUpDown udStation;
		private System.Windows.Forms.Button bnDefault;
		/// <summary>
		/// Stays null until ControlInitialize gets a panel from NewVccControl; if the driver
		/// returns none, a later ControlInitialize asks again.
		/// </summary>
		private VccControl m_VccControl;

		/// <summary>
		/// InitializeComponent must run before ControlShow and the tables, which rely on the named
		/// controls and label texts it sets up.
		/// </summary>
		public PortSIOControl()
		{
			// この呼び出しは、Windows.Forms のデザイナで必要
			InitializeComponent();

			// No station key is exchanged here; a driver that needs one shows its own.
			ControlShow("lbStation", false);
			ControlShow("udStation", false);

			// サマリー用のタイトル
			m_TitleTbl[string.Format("[sio],{0}", "siotype")] = lbSioType.Text;
			m_TitleTbl[string.Format("[sio],{0}", "speed")] = lbSpeed.Text;
			m_TitleTbl[string.Format("[sio],{0}", "length")] = lbLength.Text;
			m_TitleTbl[string.Format("[sio],{0}", "parity")] = lbParity.Text;
			m_TitleTbl[string.Format("[sio],{0}", "stop")] = lbStop.Text;
			m_TitleTbl[string.Format("[sio],{0}", "flow")] = lbFlow.Text;
			m_TitleTbl[string.Format("[sio],{0}", "timeout")] = lbTimeout.Text;
			// The timeout and txwait keys also take a footer, the unit label beside their box.
			m_FooterTbl[string.Format("[sio],{0}", "timeout")] = lbTimeout1.Text;
			m_TitleTbl[string.Format("[sio],{0}", "retry")] = lbRetry.Text;
			m_TitleTbl[string.Format("[sio],{0}", "txwait")] = lbTxWait.Text;
			m_FooterTbl[string.Format("[sio],{0}", "txwait")] = lbTxWait1.Text;
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortSIOControl));
			this.lbSioType = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.rdRS232c = new System.Windows.Forms.RadioButton();
			this.rdRS422_2 = new System.Windows.Forms.RadioButton();
			this.rdRS422_4 = new System.Windows.Forms.RadioButton();
			this.lbSpeed = new System.Windows.Forms.Label();
			this.cbSpeed = new System.Windows.Forms.ComboBox();
			this.lbLength = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.rdLength7 = new System.Windows.Forms.RadioButton();
			this.rdLength8 = new System.Windows.Forms.RadioButton();
			this.lbParity = new System.Windows.Forms.Label();
			this.panel3 = new System.Windows.Forms.Panel();
			this.rdParityNone = new System.Windows.Forms.RadioButton();
			this.rdParityEven = new System.Windows.Forms.RadioButton();
			this.rdParityOdd = new System.Windows.Forms.RadioButton();
			this.lbStop = new System.Windows.Forms.Label();
			this.panel4 = new System.Windows.Forms.Panel();
			this.rdStop1 = new System.Windows.Forms.RadioButton();
			this.rdStop2 = new System.Windows.Forms.RadioButton();
			this.lbFlow = new System.Windows.Forms.Label();
			this.panel5 = new System.Windows.Forms.Panel();
			this.rdFlowNone = new System.Windows.Forms.RadioButton();
			this.rdFlowXONXOFF = new System.Windows.Forms.RadioButton();
			this.rdFlowEr = new System.Windows.Forms.RadioButton();
			this.lbTimeout = new System.Windows.Forms.Label();
			this.udTimeout = new System.Windows.Forms.NumericUpDown();
			this.lbTimeout1 = new System.Windows.Forms.Label();
			this.lbRetry = new System.Windows.Forms.Label();
			this.udRetry = new System.Windows.Forms.NumericUpDown();
			this.lbTxWait = new System.Windows.Forms.Label();
			this.udTxWait = new System.Windows.Forms.NumericUpDown();
			this.lbTxWait1 = new System.Windows.Forms.Label();
			this.lbStation = new System.Windows.Forms.Label();
			this.udStation = new System.Windows.Forms.NumericUpDown();
			this.bnDefault = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.udTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udRetry)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udTxWait)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udStation)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbSioType
			// 
			resources.ApplyResources(this.lbSioType, "lbSioType");
			this.lbSioType.Name = "lbSioType";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.rdRS422_4);
			this.panel1.Controls.Add(this.rdRS422_2);
			this.panel1.Controls.Add(this.rdRS232c);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// rdRS232c
			// 
			resources.ApplyResources(this.rdRS232c, "rdRS232c");
			this.rdRS232c.Name = "rdRS232c";
			// 
			// rdRS422_2
			// 
			resources.ApplyResources(this.rdRS422_2, "rdRS422_2");
			this.rdRS422_2.Name = "rdRS422_2";
			// 
			// rdRS422_4
			// 
			resources.ApplyResources(this.rdRS422_4, "rdRS422_4");
			this.rdRS422_4.Name = "rdRS422_4";
			// 
			// lbSpeed
			// 
			resources.ApplyResources(this.lbSpeed, "lbSpeed");
			this.lbSpeed.Name = "lbSpeed";
			// 
			// cbSpeed
			// 
			this.cbSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSpeed.Items.AddRange(new object[] {"2400", "4800", "9600", "19200", "38400", "57600", "115200"});
			resources.ApplyResources(this.cbSpeed, "cbSpeed");
			this.cbSpeed.Name = "cbSpeed";
			// 
			// lbLength
			// 
			resources.ApplyResources(this.lbLength, "lbLength");
			this.lbLength.Name = "lbLength";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.rdLength8);
			this.panel2.Controls.Add(this.rdLength7);
			resources.ApplyResources(this.panel2, "panel2");
			this.panel2.Name = "panel2";
			// 
			// rdLength7
			// 
			resources.ApplyResources(this.rdLength7, "rdLength7");
			this.rdLength7.Name = "rdLength7";
			// 
			// rdLength8
			// 
			resources.ApplyResources(this.rdLength8, "rdLength8");
			this.rdLength8.Name = "rdLength8";
			// 
			// lbParity
			// 
			resources.ApplyResources(this.lbParity, "lbParity");
			this.lbParity.Name = "lbParity";
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.rdParityOdd);
			this.panel3.Controls.Add(this.rdParityEven);
			this.panel3.Controls.Add(this.rdParityNone);
			resources.ApplyResources(this.panel3, "panel3");
			this.panel3.Name = "panel3";
			// 
			// rdParityNone
			// 
			resources.ApplyResources(this.rdParityNone, "rdParityNone");
			this.rdParityNone.Name = "rdParityNone";
			// 
			// rdParityEven
			// 
			resources.ApplyResources(this.rdParityEven, "rdParityEven");
			this.rdParityEven.Name = "rdParityEven";
			// 
			// rdParityOdd
			// 
			resources.ApplyResources(this.rdParityOdd, "rdParityOdd");
			this.rdParityOdd.Name = "rdParityOdd";
			// 
			// lbStop
			// 
			resources.ApplyResources(this.lbStop, "lbStop");
			this.lbStop.Name = "lbStop";
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.rdStop2);
			this.panel4.Controls.Add(this.rdStop1);
			resources.ApplyResources(this.panel4, "panel4");
			this.panel4.Name = "panel4";
			// 
			// rdStop1
			// 
			resources.ApplyResources(this.rdStop1, "rdStop1");
			this.rdStop1.Name = "rdStop1";
			// 
			// rdStop2
			// 
			resources.ApplyResources(this.rdStop2, "rdStop2");
			this.rdStop2.Name = "rdStop2";
			// 
			// lbFlow
			// 
			resources.ApplyResources(this.lbFlow, "lbFlow");
			this.lbFlow.Name = "lbFlow";
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.rdFlowEr);
			this.panel5.Controls.Add(this.rdFlowXONXOFF);
			this.panel5.Controls.Add(this.rdFlowNone);
			resources.ApplyResources(this.panel5, "panel5");
			this.panel5.Name = "panel5";
			// 
			// rdFlowNone
			// 
			resources.ApplyResources(this.rdFlowNone, "rdFlowNone");
			this.rdFlowNone.Name = "rdFlowNone";
			// 
			// rdFlowXONXOFF
			// 
			resources.ApplyResources(this.rdFlowXONXOFF, "rdFlowXONXOFF");
			this.rdFlowXONXOFF.Name = "rdFlowXONXOFF";
			// 
			// rdFlowEr
			// 
			resources.ApplyResources(this.rdFlowEr, "rdFlowEr");
			this.rdFlowEr.Name = "rdFlowEr";
			// 
			// lbTimeout
			// 
			resources.ApplyResources(this.lbTimeout, "lbTimeout");
			this.lbTimeout.Name = "lbTimeout";
			// 
			// udTimeout
			// 
			resources.ApplyResources(this.udTimeout, "udTimeout");
			this.udTimeout.Maximum = new decimal(new int[] {127, 0, 0, 0});
			this.udTimeout.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.udTimeout.Value = new decimal(new int[] {3, 0, 0, 0});
			this.udTimeout.Name = "udTimeout";
			// 
			// lbTimeout1
			// 
			resources.ApplyResources(this.lbTimeout1, "lbTimeout1");
			this.lbTimeout1.Name = "lbTimeout1";
			// 
			// lbRetry
			// 
			resources.ApplyResources(this.lbRetry, "lbRetry");
			this.lbRetry.Name = "lbRetry";
			// 
			// udRetry
			// 
			resources.ApplyResources(this.udRetry, "udRetry");
			this.udRetry.Maximum = new decimal(new int[] {255, 0, 0, 0});
			this.udRetry.Minimum = new decimal(new int[] {0, 0, 0, 0});
			this.udRetry.Value = new decimal(new int[] {2, 0, 0, 0});
			this.udRetry.Name = "udRetry";
			// 
			// lbTxWait
			// 
			resources.ApplyResources(this.lbTxWait, "lbTxWait");
			this.lbTxWait.Name = "lbTxWait";
			// 
			// udTxWait
			// 
			resources.ApplyResources(this.udTxWait, "udTxWait");
			this.udTxWait.Maximum = new decimal(new int[] {255, 0, 0, 0});
			this.udTxWait.Minimum = new decimal(new int[] {0, 0, 0, 0});
			this.udTxWait.Value = new decimal(new int[] {0, 0, 0, 0});
			this.udTxWait.Name = "udTxWait";
			// 
			// lbTxWait1
			// 
			resources.ApplyResources(this.lbTxWait1, "lbTxWait1");
			this.lbTxWait1.Name = "lbTxWait1";
			// 
			// lbStation
			// 
			resources.ApplyResources(this.lbStation, "lbStation");
			this.lbStation.Name = "lbStation";
			// 
			// udStation
			// 
			resources.ApplyResources(this.udStation, "udStation");
			this.udStation.Maximum = new decimal(new int[] {255, 0, 0, 0});
			this.udStation.Minimum = new decimal(new int[] {0, 0, 0, 0});
			this.udStation.Value = new decimal(new int[] {0, 0, 0, 0});
			this.udStation.Name = "udStation";
			// 
			// bnDefault
			// 
			resources.ApplyResources(this.bnDefault, "bnDefault");
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.Click += new System.EventHandler(this.DefaultClick);
			// 
			// PortSIOControl
			// 
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.udStation);
			this.Controls.Add(this.lbStation);
			this.Controls.Add(this.lbTxWait1);
			this.Controls.Add(this.udTxWait);
			this.Controls.Add(this.lbTxWait);
			this.Controls.Add(this.udRetry);
			this.Controls.Add(this.lbRetry);
			this.Controls.Add(this.lbTimeout1);
			this.Controls.Add(this.udTimeout);
			this.Controls.Add(this.lbTimeout);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.lbFlow);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.lbStop);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.lbParity);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.lbLength);
			this.Controls.Add(this.cbSpeed);
			this.Controls.Add(this.lbSpeed);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lbSioType);
			resources.ApplyResources(this, "$this");
			this.Name = "PortSIOControl";
			((System.ComponentModel.ISupportInitialize)(this.udTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udRetry)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udTxWait)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udStation)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// VCC設定パネルの生成（オーバーライド用）: a driver returns its panel, shown below the page.
		/// </summary>
		public virtual VccControl NewVccControl()
		{
			// Returning null leaves the page at its designed size.
			return null;
		}

		/// <summary>
		/// The driver's VCC panel, if it has one, is added below the page once the group is set.
		/// </summary>
		public override void ControlInitialize()
		{
			// Once a panel is in place, this check keeps a repeat call from adding a second one.
			if(m_VccControl == null){
				m_VccControl = NewVccControl();
				if(m_VccControl != null){
					m_VccControl.Location = new Point(0, Size.Height);
					Controls.Add(m_VccControl);
					// Width becomes the larger of the two and height the sum: a 400x300 page with
					// a 350x80 panel becomes 400x380, with the panel's top at y=300.
					Size = new Size(Math.Max(Size.Width, m_VccControl.Size.Width), Size.Height + m_VccControl.Size.Height);
				}
			}
		}

		public override uint DoDataExchange(bool bSave)
		{
			DDX_Radio(bSave, "rdRS232c", string.Format("[sio],{0}", "siotype"), "1");
			DDX_Radio(bSave, "rdRS422_2", string.Format("[sio],{0}", "siotype"), "2");
			DDX_Radio(bSave, "rdRS422_4", string.Format("[sio],{0}", "siotype"), "4");
			// The codes pair by position with the cbSpeed list: 2400 with "0024" ... 115200 with "1152".
			DDX_Combo(bSave, "cbSpeed", string.Format("[sio],{0}", "speed"),
				new string[]{"0024", "0048", "0096", "0192", "0384", "0576", "1152"});
			// The stored codes are not bit counts: rdLength7 writes 1 and rdLength8 writes 2.
			DDX_Radio(bSave, "rdLength7", string.Format("[sio],{0}", "length"), "1");
			DDX_Radio(bSave, "rdLength8", string.Format("[sio],{0}", "length"), "2");
			DDX_Radio(bSave, "rdParityNone", string.Format("[sio],{0}", "parity"), "1");
			DDX_Radio(bSave, "rdParityEven", string.Format("[sio],{0}", "parity"), "2");
			DDX_Radio(bSave, "rdParityOdd", string.Format("[sio],{0}", "parity"), "4");
			DDX_Radio(bSave, "rdStop1", string.Format("[sio],{0}", "stop"), "1");
			DDX_Radio(bSave, "rdStop2", string.Format("[sio],{0}", "stop"), "2");
			DDX_Radio(bSave, "rdFlowNone", string.Format("[sio],{0}", "flow"), "1");
			DDX_Radio(bSave, "rdFlowXONXOFF", string.Format("[sio],{0}", "flow"), "2");
			DDX_Radio(bSave, "rdFlowEr", string.Format("[sio],{0}", "flow"), "4");
			// udTimeout holds 1 to 127 (starting at 3), and udRetry and udTxWait hold 0 to 255
			// (starting at 2 and 0), as InitializeComponent sets.
			DDX_Text(bSave, "udTimeout", string.Format("[sio],{0}", "timeout"));
			DDX_Text(bSave, "udRetry", string.Format("[sio],{0}", "retry"));
			DDX_Text(bSave, "udTxWait", string.Format("[sio],{0}", "txwait"));
			return 0;
		}
	}
}
