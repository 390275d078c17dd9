/*
 * Customizes the base serial-port page for this driver: it swaps in seven baud rates, hides the
 * station fields and moves the default button to the bottom-right corner. DoDataExchange binds
 * each radio group and the speed list to coded values under "[sio]" keys. The timeout, retry and
 * TxWait boxes are checked before binding. Any text that fails to parse, or is out of range on
 * save, is replaced by the last accepted value. That value is kept in per-instance fields that
 * each call updates, so a bad entry falls back to whatever the previous exchange stored.
 */
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;

using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.GALBETO
{
	/// <summary>
	/// PortSIOControl の概要の説明です。
	/// </summary>
	public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
	{
		/// <summary>
		/// Last accepted value for each numeric field, restored when input is rejected. Starting
		/// values are 3, 2 and 0.
		/// </summary>
		private decimal	decTimeoutOldVal	= (decimal)3;
		private decimal	decRetryOldVal		= (decimal)2;
		private decimal	decTxWaitOldVal		= (decimal)0;

		// Required designer variable.
		private System.ComponentModel.IContainer components = null;

		public PortSIOControl()
		{
			// この呼び出しはデザイナで必要です。
			InitializeComponent();
			
			//Change to Special Speed
			{
				ComboBox cbSpeed = (ComboBox)ControlGet("cbSpeed");
				cbSpeed.Items.Clear();
				// The order must match the codes in DoDataExchange's speed DDX_Combo, so "9600"
				// pairs with "0096" and "115200" with "1152".
				cbSpeed.Items.AddRange(new object[]{"2400", "4800", "9600", "19200", "38400", "57600", "115200"});
				
			}
			//Hide Statio Setting
			ControlShow("lbStation", false);
			ControlShow("udStation", false);

			// Move to Default Button to LowerRight.
			{
				Button	btn = (Button)ControlGet("bnDefault");
				// Puts the button flush with the bottom-right corner. A 400x300 control with a
				// 75x23 button gives a location of (325, 277).
				Point	pt  = new Point(this.Size.Width - btn.Size.Width, this.Size.Height - btn.Size.Height);
				btn.Location	= pt;
			}
		}

		/// <summary> 使用されているリソースに後始末をします。 </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on explicit disposal.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナ生成コード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。 
		/// </summary> 
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
			// 
			// PortSIOControl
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
			this.Name = "PortSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		#endregion

		#region public method
		//
		override public uint DoDataExchange(bool bSave)
		{
			// The three radios share one key. The checked radio decides whether siotype is 1, 2 or
			// 4.
			DDX_Radio(bSave, "rdRS232c", string.Format("[sio],{0}","siotype"), "1");
			DDX_Radio(bSave, "rdRS422_2", string.Format("[sio],{0}","siotype"), "2");
			DDX_Radio(bSave, "rdRS422_4", string.Format("[sio],{0}","siotype"), "4");

			// Seven codes, one for each speed added in the constructor, taken in list order.
			DDX_Combo(bSave, "cbSpeed", string.Format("[sio],{0}","speed"),
				"0024", "0048", "0096", "0192", "0384", "0576", "1152");

			DDX_Radio(bSave, "rdLength7", string.Format("[sio],{0}","length"), "1");
			DDX_Radio(bSave, "rdLength8", string.Format("[sio],{0}","length"), "2");

			DDX_Radio(bSave, "rdParityNone", string.Format("[sio],{0}","parity"), "1");
			DDX_Radio(bSave, "rdParityEven", string.Format("[sio],{0}","parity"), "2");
			DDX_Radio(bSave, "rdParityOdd", string.Format("[sio],{0}","parity"), "4");

			DDX_Radio(bSave, "rdStop1", string.Format("[sio],{0}","stop"), "1");
			DDX_Radio(bSave, "rdStop2", string.Format("[sio],{0}","stop"), "2");

			DDX_Radio(bSave, "rdFlowNone", string.Format("[sio],{0}","flow"), "1");
			DDX_Radio(bSave, "rdFlowXONXOFF", string.Format("[sio],{0}","flow"), "2");
			DDX_Radio(bSave, "rdFlowEr", string.Format("[sio],{0}","flow"), "4");
			
			// Timeout
			{
				NumericUpDown ndTimeout = (NumericUpDown)ControlGet("udTimeout");
				// Text of four or more characters is rejected outright. For example, "1000"
				// reverts to the saved value without parsing.
				if(ndTimeout.Text.Length < 4)
				{
					uint val;
					// On load only a parse failure resets the box. On save the 1–127 range is
					// checked as well. Saving "0" with the initial state restores 3.
					if(uint.TryParse(ndTimeout.Text, out val) == false
						|| (bSave == true
						&& (val <(uint)1 || (uint)127 < val)))
					{
						ndTimeout.Text  = decTimeoutOldVal.ToString();
						ndTimeout.Value = decTimeoutOldVal;
					}
				}
				else
				{
					ndTimeout.Text	= decTimeoutOldVal.ToString();
					ndTimeout.Value = decTimeoutOldVal;
				}
				DDX_Text(bSave, ndTimeout, string.Format("[sio],{0}","timeout"));
				// Records the value just exchanged as the fallback for the next call.
				decTimeoutOldVal = ndTimeout.Value;
			}
			
			// Retry
			{
				NumericUpDown ndRetry = (NumericUpDown)ControlGet("udRetry");
				// Same rule as the timeout: four or more characters are rejected, and only the
				// upper bound of 255 can reject a parsed value on save. For example, "300"
				// reverts.
				if(ndRetry.Text.Length < 4)
				{
					uint val;
					if(uint.TryParse(ndRetry.Text, out val) == false
						|| (bSave == true
						&& (val < (uint)0 || (uint)255 < val)))
					{
						ndRetry.Text = decRetryOldVal.ToString();
						ndRetry.Value = decRetryOldVal;
					}
				}
				else
				{
					ndRetry.Text = decRetryOldVal.ToString();
					ndRetry.Value = decRetryOldVal;
				}
				DDX_Text(bSave, ndRetry, string.Format("[sio],{0}","retry"));
				// Becomes the retry fallback for the next exchange.
				decRetryOldVal = ndRetry.Value;
			}

			// TxWait
			{
				NumericUpDown ndTxWait = (NumericUpDown)ControlGet("udTxWait");
				// Same length, parse and 255 limit rule. The initial fallback is 0.
				if(ndTxWait.Text.Length < 4)
				{
					uint val;
					if(uint.TryParse(ndTxWait.Text, out val) == false
						|| (bSave == true
						&& (val < (uint)0 || (uint)255 < val)))
					{
						ndTxWait.Text = decTxWaitOldVal.ToString();
						ndTxWait.Value = decTxWaitOldVal;
					}
				}
				else
				{
					ndTxWait.Text = decTxWaitOldVal.ToString();
					ndTxWait.Value = decTxWaitOldVal;
				}
				DDX_Text(bSave, ndTxWait, string.Format("[sio],{0}","txwait"));
				// Becomes the TxWait fallback for the next exchange.
				decTxWaitOldVal = ndTxWait.Value;
			}
			return(0);
		}
		#endregion
	}
}
