using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver ;
using System.Xml.XPath ;

namespace BradeVel.Drivers.MOD_TELVABEX
{
	/// <summary>
	/// Summary description for Control.
	/// </summary>
	public class MOD_TELVABEX_PortLANControl : BradeVel.BaseClasses.EditDriver.PortLANControl
	{
		#region controller code rewrite
		//keep the old value of the numeric up down control
		decimal decTimeoutOldVal = 10;
		decimal decRetryOldVal = 2;
		decimal decTxWaitOldVal = 0;
		private System.ComponentModel.IContainer components = null;

		public MOD_TELVABEX_PortLANControl()
		{
			InitializeComponent();
			//Initialize the value of adjustment controls
			NumericUpDown udTxWait = (NumericUpDown)ControlGet("udTxWait") ;
			// Matches the 0-5000 ms limit checked in SetTxWaitValue.
			udTxWait.Maximum = 5000;
			udTxWait.Minimum = 0;
			TcpMode  = enMode.MODE_UDP_PORT_BASE ;
			NumericUpDown udMyPort = (NumericUpDown)ControlGet("udMyPort") ;
			// Ports below 1024 are the well-known range, so entries are held to 1024-65535.
			udMyPort.Minimum = 1024;//MAGIC NUMBER
			udMyPort.Maximum = 65535;//MAGIC NUMBER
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MOD_TELVABEX_PortLANControl));
			// 
			// MOD_TELVABEX_PortLANControl
			// 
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
			this.Name = "MOD_TELVABEX_PortLANControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		#endregion Windows Form Designer generated code

		//database <-> controller
		override public uint DoDataExchange(bool bSave)
		{
			// The same steps run in both directions; bSave picks whether values are saved to or
			// loaded from the "[lan]" keys.
			CheckPortAuto( bSave ) ;

			SetPortNo( bSave ) ;

			SetTimeoutValue( bSave ) ;
			SetRetryValue( bSave ) ;
			SetTxWaitValue( bSave ) ;
			return 0 ;
		}

		private void CheckPortAuto( bool bSave )
		{
			CheckBox chPortAuto = (CheckBox)ControlGet("chAutoAlloc") ;
			DDX_Check( bSave, chPortAuto, string.Format("[lan],{0}", "portauto") );
		}

		private void SetPortNo( bool bSave )
		{
			NumericUpDown udMyPort = (NumericUpDown)ControlGet("udMyPort") ;
			DDX_Text(bSave, udMyPort, string.Format("[lan],{0}", "myport") );
		}

		private void SetTimeoutValue( bool bSave )
		{
			NumericUpDown udTimeOut = (NumericUpDown)ControlGet("udTimeout") ;
			// Three digits cap the text at 999, so UInt16.TryParse cannot overflow; longer or
			// non-numeric text falls back to the last kept value.
			UInt16 timeOut;
			if(udTimeOut.Text.Length <= 3 && UInt16.TryParse(udTimeOut.Text, out timeOut))	//string format, should not be null
			{
				// The range is checked only on save; for example, "200" is replaced by the last
				// kept value, which starts at 10.
				//timeout setting range is 1-127s
				if(bSave && (timeOut < 1 || timeOut > 127))
				{
					udTimeOut.Text = decTimeoutOldVal.ToString();
					udTimeOut.Value = decTimeoutOldVal;
				}
			}
			else
			{
				udTimeOut.Text = decTimeoutOldVal.ToString();
				udTimeOut.Value = decTimeoutOldVal;
			}
			// Runs after the fallback so a rejected entry is never stored.
			DDX_Text(bSave, udTimeOut, string.Format("[lan],{0}", "timeout") ) ;
			// Keeps what was just saved or loaded as the next fallback.
			decTimeoutOldVal = udTimeOut.Value;
		}

		private void SetRetryValue( bool bSave )
		{
			NumericUpDown udRetry = (NumericUpDown)ControlGet("udRetry") ;
			UInt16 retry;
			if(udRetry.Text.Length <= 3 && UInt16.TryParse(udRetry.Text, out retry))
			{
				// Retry is limited to 255, but three digits still allow up to 999.
				if(bSave && (retry < 0 || retry > 255))
				{
					udRetry.Text = decRetryOldVal.ToString();
					udRetry.Value = decRetryOldVal;
				}
			}
			else
			{
				udRetry.Text = decRetryOldVal.ToString();
				udRetry.Value = decRetryOldVal;
			}
			DDX_Text(bSave, udRetry, string.Format("[lan],{0}", "retry") ) ;
			decRetryOldVal = udRetry.Value;
		}

		private void SetTxWaitValue( bool bSave )
		{
			NumericUpDown udTxWait = (NumericUpDown)ControlGet("udTxWait") ;
			// Four digits allow up to 9999, which is above the 5000 ms limit checked next.
			UInt16 timeWait;
			if(udTxWait.Text.Length <= 4 && UInt16.TryParse(udTxWait.Text, out timeWait))	//string format, should not be null
			{
				//wait setting range is 0-5000ms
				if(bSave && (timeWait < 0 || timeWait > 5000))
				{
					udTxWait.Text = decTxWaitOldVal.ToString();
					udTxWait.Value = decTxWaitOldVal;
				}
			}
			else
			{
				udTxWait.Text = decTxWaitOldVal.ToString();
				udTxWait.Value = decTxWaitOldVal;
			}
			DDX_Text(bSave, udTxWait, string.Format("[lan],{0}", "txwait") ) ;
			decTxWaitOldVal = udTxWait.Value;
		}
		#endregion controller code rewrite
	}
}
