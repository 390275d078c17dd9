/*
 * Serial-port settings panel built on the base PortSIOControl. The constructor narrows the speed
 * list to seven rates, hides the station fields and moves the default button to the bottom-right
 * corner. DoDataExchange maps each radio group and the speed combo to codes under "[sio]" keys. It
 * then checks timeout, retry and transmit wait the same way: text of four or more characters,
 * unparsable text, or a saved value outside its range is replaced by the last accepted value
 * before DDX_Text runs, and the resulting Value becomes the new fallback.
 */
using System;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.FTK_FBS
{
	/// <summary>
	/// PortSIOControl summary
	/// </summary>
	public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
	{
		/// <summary>
		/// Last accepted timeout, retry and transmit-wait values, used to overwrite rejected input;
		/// they start at 3, 2 and 0.
		/// </summary>
		private decimal decTimeoutOldVal = 3;
		private decimal decRetryOldVal = 2;
		private decimal decTxWaitOldVal = 0;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// PortSIOControl 構築
		/// </summary>
		public PortSIOControl()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			ComboBox ctl = (ComboBox)ControlGet("cbSpeed");

			Button btn;
			Point	pos;

			ctl.Items.Clear();
			// The displayed rates are in the same order as the four-character codes passed to
			// DDX_Combo in DoDataExchange; for example, "9600" is third in both lists, matching
			// "0096".
			ctl.Items.AddRange(new Object[]{"2400","4800","9600","19200","38400","57600","115200"});
			ControlShow("lbStation", false);
			ControlShow("udStation", false);

			btn = (Button)ControlGet("bnDefault");
			// Subtracting the button's own size from the panel's size makes the button's
			// bottom-right corner meet the panel's.
			pos = new Point(Size.Width - btn.Size.Width, Size.Height - btn.Size.Height);
			btn.Location = pos;
		}

		#region Dispose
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
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		#endregion

		#region DoDataExchange
		/// <summary>
		/// DoDataExchange
		/// </summary>
		/// <param name="bSave">設定or取得</param>
		/// <return>0:正常</return>
		public override uint DoDataExchange(bool bSave)
		{
			// Radios that share a key each carry their own code; rdRS232c, rdRS422_2 and rdRS422_4
			// all use "[sio],siotype" with 1, 2 and 4.
			DDX_Radio(bSave, "rdRS232c", "[sio],siotype", "1");
			DDX_Radio(bSave, "rdRS422_2", "[sio],siotype", "2");
			DDX_Radio(bSave, "rdRS422_4", "[sio],siotype", "4");
			DDX_Combo(bSave, "cbSpeed", "[sio],speed", new string[]{"0024","0048","0096","0192","0384","0576","1152"});
			DDX_Radio(bSave, "rdLength7", "[sio],length", "1");
			DDX_Radio(bSave, "rdLength8", "[sio],length", "2");
			DDX_Radio(bSave, "rdParityNone", "[sio],parity", "1");
			DDX_Radio(bSave, "rdParityEven", "[sio],parity", "2");
			DDX_Radio(bSave, "rdParityOdd", "[sio],parity", "4");
			DDX_Radio(bSave, "rdStop1", "[sio],stop", "1");
			DDX_Radio(bSave, "rdStop2", "[sio],stop", "2");
			DDX_Radio(bSave, "rdFlowNone", "[sio],flow", "1");
			DDX_Radio(bSave, "rdFlowXONXOFF", "[sio],flow", "2");
			DDX_Radio(bSave, "rdFlowEr", "[sio],flow", "4");

			//Timeout
			NumericUpDown ctl1 = (NumericUpDown)ControlGet("udTimeout");
			if (ctl1.Text.Length < 4)
			{
				uint ver;
				bool valid = uint.TryParse(ctl1.Text, out ver);
				// When saving with "200" typed, the text has length 3 and parses to 200, which is
				// above 127, so the box reverts to decTimeoutOldVal (3 until a value has been
				// accepted); on load the range is not checked.
				if (!valid || (bSave && ((ver < 1) || (127 < ver))))
				{
					ctl1.Text = decTimeoutOldVal.ToString();
					ctl1.Value = decTimeoutOldVal;
				}
			}
			else
			{
				ctl1.Text = decTimeoutOldVal.ToString();
				ctl1.Value = decTimeoutOldVal;
			}
			DDX_Text(bSave, ctl1, "[sio],timeout");
			// This is recorded after DDX_Text so that the next rejected entry falls back to the
			// value just exchanged.
			decTimeoutOldVal = ctl1.Value;

			//Retry
			NumericUpDown ctl2 = (NumericUpDown)ControlGet("udRetry");
			if (ctl2.Text.Length < 4)
			{
				uint ver;
				bool valid = uint.TryParse(ctl2.Text, out ver);
				// Same rule as the timeout, with 255 as the upper bound, so saving "300" reverts
				// to decRetryOldVal.
				if (!valid || (bSave && ((ver < 0) || (255 < ver))))
				{
					ctl2.Text = decRetryOldVal.ToString();
					ctl2.Value = decRetryOldVal;
				}
			}
			else
			{
				ctl2.Text = decRetryOldVal.ToString();
				ctl2.Value = decRetryOldVal;
			}
			DDX_Text(bSave, ctl2, "[sio],retry");
			decRetryOldVal = ctl2.Value;

			//TxWait
			NumericUpDown ctl3 = (NumericUpDown)ControlGet("udTxWait");
			if (ctl3.Text.Length < 4)
			{
				uint ver;
				bool valid = uint.TryParse(ctl3.Text, out ver);
				// Same rule as retry: saving a value above 255 restores decTxWaitOldVal, which
				// starts at 0.
				if (!valid || (bSave && ((ver < 0) || (255 < ver))))
				{
					ctl3.Text = decTxWaitOldVal.ToString();
					ctl3.Value = decTxWaitOldVal;
				}
			}
			else
			{
				ctl3.Text = decTxWaitOldVal.ToString();
				ctl3.Value = decTxWaitOldVal;
			}
			DDX_Text(bSave, ctl3, "[sio],txwait");
			decTxWaitOldVal = ctl3.Value;

			return 0;
		}
		#endregion
	}
}
