/*
 * Shows the serial-port settings page, binding radio buttons, the speed combo and three spin boxes
 * to "[sio],..." keys through the DDX helpers. The constructor replaces the speed list and hides
 * or disables controls not used here. DoDataExchange binds every setting in one pass. Before
 * binding each spin box, it checks the typed text and reverts it to the last accepted value when
 * rejected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.Drivers.GEF_SNPX
{
	public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
	{
		#region	内部

		/// <summary>
		/// Fallback values for the spin boxes, restored when the typed text is out of range, not a
		/// number, or four or more characters long.
		/// </summary>
		private decimal mdecTimeout_OldVal = 3;
		private decimal mdecRetry_OldVal = 2;
		private decimal mdecTxWait_OldVal = 0;
		private System.ComponentModel.Container components = null;

		#endregion
		
		public PortSIOControl()
			:base()
		{
			InitializeComponent();

			// These seven items line up with the seven codes DoDataExchange passes to DDX_Combo
			// for this combo, such as "9600" beside "0096", so both lists must change together.
			ComboBox comboSpeed = (ComboBox)ControlGet("cbSpeed");
			comboSpeed.Items.Clear();
			comboSpeed.Items.AddRange(new object[] { "2400", "4800", "9600", "19200", "38400", "57600", "115200" });

			ControlShow("lbStation", false);
			ControlShow("udStation", false);
			ControlEnable("panel2", false);
			ControlEnable("lbLength", false);
		
			Button button = (Button)ControlGet("bnDefault");
			// Moves the default button flush with the bottom-right corner of the control's current
			// size.
			Point p = new Point(this.Size.Width - button.Width, this.Size.Height - button.Height);
			button.Location = p;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing)
				components?.Dispose();
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#region	ドライバに対するデータ交換

		public override uint DoDataExchange(bool bSave)
		{
			// Buttons sharing a key form one choice with a value each, so siotype takes "1", "2"
			// or "4". For length, only rdLength8 is bound.
			DDX_Radio(bSave, "rdRS232c", string.Format("[sio],{0}", "siotype"), "1");
			DDX_Radio(bSave, "rdRS422_2", string.Format("[sio],{0}", "siotype"), "2");
			DDX_Radio(bSave, "rdRS422_4", string.Format("[sio],{0}", "siotype"), "4");

			DDX_Combo(bSave, "cbSpeed", string.Format("[sio],{0}", "speed"), "0024", "0048", "0096", "0192", "0384", "0576", "1152");

			DDX_Radio(bSave, "rdLength8", string.Format("[sio],{0}", "length"), "2");

			DDX_Radio(bSave, "rdParityNone", string.Format("[sio],{0}", "parity"), "1");
			DDX_Radio(bSave, "rdParityEven", string.Format("[sio],{0}", "parity"), "2");
			DDX_Radio(bSave, "rdParityOdd", string.Format("[sio],{0}", "parity"), "4");

			DDX_Radio(bSave, "rdStop1", string.Format("[sio],{0}", "stop"), "1");
			DDX_Radio(bSave, "rdStop2", string.Format("[sio],{0}", "stop"), "2");

			DDX_Radio(bSave, "rdFlowNone", string.Format("[sio],{0}", "flow"), "1");
			DDX_Radio(bSave, "rdFlowXONXOFF", string.Format("[sio],{0}", "flow"), "2");
			DDX_Radio(bSave, "rdFlowEr", string.Format("[sio],{0}", "flow"), "4");

			NumericUpDown udTimeout = (NumericUpDown)ControlGet("udTimeout");
			// Text of four or more characters is treated as out of range before parsing, which
			// also keeps the parsed value within range.
			UInt32 uiTimeout;
			if (udTimeout.Text.Length < 4 && UInt32.TryParse(udTimeout.Text, out uiTimeout))
			{
				// The 1 to 127 range is checked only when bSave is true. Otherwise, only
				// non-numeric or overlong text is replaced.
				if (bSave) // ドライバのコントロール --> UI
				{
					if (uiTimeout < 1 || uiTimeout > 127)
					{
						udTimeout.Text = mdecTimeout_OldVal.ToString();
						udTimeout.Value = mdecTimeout_OldVal;
					}
				}
			}
			else
			{
				udTimeout.Text = mdecTimeout_OldVal.ToString();
				udTimeout.Value = mdecTimeout_OldVal;
			}
			DDX_Text(bSave, udTimeout, string.Format("[sio],{0}", "timeout"));
			// The fallback tracks the value held after the exchange, so a later rejected entry
			// reverts to the latest accepted value rather than the initial 3.
			mdecTimeout_OldVal = udTimeout.Value;

			NumericUpDown udRetry = (NumericUpDown)ControlGet("udRetry");
			UInt32 uiRetry;
			if (udRetry.Text.Length < 4 && UInt32.TryParse(udRetry.Text, out uiRetry))
			{
				if (bSave) // ドライバのコントロール --> UI
				{
					// Retry and transmit wait accept 0 to 255 and otherwise follow the same steps
					// as the timeout.
					if (uiRetry < 0 || uiRetry > 255)
					{
						udRetry.Text = mdecRetry_OldVal.ToString();
						udRetry.Value = mdecRetry_OldVal;
					}
				}
			}
			else
			{
				udRetry.Text = mdecRetry_OldVal.ToString();
				udRetry.Value = mdecRetry_OldVal;
			}
			DDX_Text(bSave, udRetry, string.Format("[sio],{0}", "retry"));
			mdecRetry_OldVal = udRetry.Value;

			NumericUpDown udTxWait = (NumericUpDown)ControlGet("udTxWait");
			UInt32 uiTxWait;
			if (udTxWait.Text.Length < 4 && UInt32.TryParse(udTxWait.Text, out uiTxWait))
			{
				if (bSave) // ドライバのコントロール --> UI
				{
					if (uiTxWait < 0 || uiTxWait > 255)
					{
						udTxWait.Text = mdecTxWait_OldVal.ToString();
						udTxWait.Value = mdecTxWait_OldVal;
					}
				}
			}
			else
			{
				udTxWait.Text = mdecTxWait_OldVal.ToString();
				udTxWait.Value = mdecTxWait_OldVal;
			}
			DDX_Text(bSave, udTxWait, string.Format("[sio],{0}", "txwait"));
			mdecTxWait_OldVal = udTxWait.Value;

			// Always returns 0, because rejected spin-box text is corrected in place rather than
			// reported.
			return 0;
		}

		#endregion
	}
}
