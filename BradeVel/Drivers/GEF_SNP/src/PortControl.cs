/*
 * Builds the serial-port settings panel for this driver by adjusting the inherited PortSIOControl
 * layout, then exchanges the panel's values with "[sio]" settings keys. The constructor disables
 * the RS-422 two-wire, XON/XOFF and data-length options, hides the station fields, limits the
 * speed list and moves the default button. DoDataExchange handles both directions, chosen by
 * bSave, and stores the final timeout, retry and TX-wait values in fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using BradeVel.BaseClasses.EditDriver;
using BradeVel.BaseClasses.EditDriver.Interface;

namespace BradeVel.Drivers.GEF_SNP
{
	public class PortControl : PortSIOControl
	{

		private System.ComponentModel.IContainer components = null;


		public PortControl()
		{
	
			InitializeComponent();

			// Runs after InitializeComponent, so the inherited child controls can be found by
			// name.
			ControlEnable("rdRS422_2", false);

			ComboBox cbSpeed = (ComboBox)base.ControlGet("cbSpeed");
			cbSpeed.Items.Clear();
			cbSpeed.Items.AddRange(
				new object[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200"});

			ControlEnable("panel2", false);
			ControlEnable("lbLength", false);

			ControlEnable("rdFlowXONXOFF", false);
			
			ControlShow("lbStation", false);
			ControlShow("udStation", false);

			Button bnDefault = (Button)ControlGet("bnDefault");
			// Places the button so its bottom-right corner meets the panel's, e.g. a 400x300 panel
			// and a 75x23 button give (325,277).
			Point p = new Point(this.Size.Width - bnDefault.Size.Width, this.Size.Height - bnDefault.Size.Height);
			bnDefault.Location = p;

		}
		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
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

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortControl));
			// 
			// $this
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Load += new System.EventHandler(this.PortControl_Load);

		}
		#endregion


		#region Public Method
		public override uint DoDataExchange(bool bSave)
		{
			// Radios that share a key, such as the three parity options, each carry a distinct
			// code for that key.
			DDX_Radio(bSave,"rdRS232c", string.Format("[sio],{0}",  "siotype"), "1");
			DDX_Radio(bSave,"rdRS422_4", string.Format("[sio],{0}", "siotype"), "4");
			// Holds seven codes in the same order as the seven speed items added in the
			// constructor.
			DDX_Combo(bSave, "cbSpeed", string.Format("[sio],{0}", "speed"), new string[] { "0024", "0048", "0096", "0192", "0384", "0576", "1152"});
			DDX_Radio(bSave,"rdLength8", string.Format("[sio],{0}", "length"), "2");
			DDX_Radio(bSave,"rdParityNone", string.Format("[sio],{0}", "parity"), "1");
			DDX_Radio(bSave,"rdParityEven", string.Format("[sio],{0}", "parity"), "2");
			DDX_Radio(bSave,"rdParityOdd", string.Format("[sio],{0}", "parity"), "4");
			DDX_Radio(bSave,"rdStop1", string.Format("[sio],{0}", "stop"), "1");
			DDX_Radio(bSave,"rdStop2", string.Format("[sio],{0}", "stop"), "2");
			DDX_Radio(bSave,"rdFlowNone", string.Format("[sio],{0}", "flow"), "1");
			DDX_Radio(bSave,"rdFlowEr", string.Format("[sio],{0}", "flow"), "4");

			NumericUpDown ud = (NumericUpDown)base.ControlGet("udTimeout");
			DDX_Text(bSave, ud, string.Format("[sio],{0}", "timeout"));
			// Records the value the control holds after the exchange, whichever direction ran.
			decTimeoutOldVal = ud.Value;

			ud = (NumericUpDown)base.ControlGet("udRetry");
			DDX_Text(bSave, ud, string.Format("[sio],{0}", "retry"));
			decRetryOldVal = ud.Value;

			ud = (NumericUpDown)base.ControlGet("udTxWait");
			DDX_Text(bSave, ud, string.Format("[sio],{0}", "txwait"));
			decTxWaitOldVal = ud.Value;

			// Always returns 0.
			return 0;
		}

		#endregion

		private void PortControl_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// These defaults apply until the first DoDataExchange call overwrites them.
		/// </summary>
		private decimal decTimeoutOldVal = 3;
		private decimal decRetryOldVal = 2;
		private decimal decTxWaitOldVal = 0;

	}
}
