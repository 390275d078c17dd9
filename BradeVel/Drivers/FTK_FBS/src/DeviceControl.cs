using System.Resources;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.FTK_FBS
{
	/// <summary>
	/// DeviceControl Class
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// DeviceControl Class Constructor
		/// </summary>
		public DeviceControl()
		{
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			// デバイスタイプテーブル初期化
			m_Tbl = new Hashtable();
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

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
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
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
		}
		#endregion

		#region ControlInitialize
		/// <summary>
		/// EDIT初期化関数.
		/// 各GUIの初期化を行います。
		/// </summary>
		/// <param name="strGroup">GUID</param>
		/// <param name="usModel">型式</param>
		/// <param name="strAddress">アドレスＨ</param>
		public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			// Fills the device-type list for one group. A group not matched below leaves both the
			// list and m_Tbl empty.
			ComboBox ctl = (ComboBox)ControlGet("ComboDeviceType");
			switch (strGroup)
			{
				case "guidsystemdevice":
					// The system group offers only R, under the same key 128 that R has in the
					// other groups.
					ControlShow("BtnSep", false);
					ctl.Items.Add("R");	m_Tbl[128] = "R";
					break;
				case "guibitdevice":
					// Only the bit group sets a separator; the system and word groups hide BtnSep
					// instead.
					SetSeparator(".");
					// m_Tbl is keyed by number, not by list position: X is item 0 but key 130. A
					// Hashtable store replaces silently, so each key must stay unique within a
					// group.
					ctl.Items.Add("X");		m_Tbl[130] = "X";	// X
					ctl.Items.Add("Y");		m_Tbl[131] = "Y";	// Y
					ctl.Items.Add("S");		m_Tbl[148] = "S";	// S
					ctl.Items.Add("M");		m_Tbl[149] = "M";	// M
					ctl.Items.Add("SM");	m_Tbl[150] = "SM";	// SM
					ctl.Items.Add("T");		m_Tbl[224] = "T";	// T
					ctl.Items.Add("C");		m_Tbl[225] = "C";	// C
					ctl.Items.Add("HR");	m_Tbl[0]   = "HR";	// HR
					ctl.Items.Add("R");		m_Tbl[128] = "R";	// R
					ctl.Items.Add("D");		m_Tbl[129] = "D";	// D
					ctl.Items.Add("IR");	m_Tbl[1]   = "IR";	// IR
					ctl.Items.Add("OR");	m_Tbl[2]   = "OR";	// OR
					ctl.Items.Add("SR");	m_Tbl[3]   = "SR";	// SR
					ctl.Items.Add("HSC");	m_Tbl[4]   = "HSC";	// HSC
					ctl.Items.Add("RTC");	m_Tbl[5]   = "RTC";	// RTC
					ctl.Items.Add("HST");	m_Tbl[8]   = "HST";	// HST
					ctl.Items.Add("ROR");	m_Tbl[6]   = "ROR";	// ROR
					ctl.Items.Add("F");		m_Tbl[7]   = "F";	// F
					break;
				case "guiworddevice":
					ControlShow("BtnSep", false);
					// Word names reuse the bit group's keys: WX and WY take 130 and 131 like X and
					// Y, while HR, R and D keep 0, 128 and 129.
					ctl.Items.Add("WX" );	m_Tbl[130] = "WX" ;	// WX
					ctl.Items.Add("WY" );	m_Tbl[131] = "WY" ;	// WY
					ctl.Items.Add("WS" );	m_Tbl[132] = "WS" ;	// WS
					ctl.Items.Add("WM" );	m_Tbl[133] = "WM" ;	// WM
					ctl.Items.Add("WSM" );	m_Tbl[134] = "WSM" ;	// WSM
					ctl.Items.Add("TMR" );	m_Tbl[96]  = "TMR" ;	// TMR
					ctl.Items.Add("CTR" );	m_Tbl[97]  = "CTR" ;	// CTR
					ctl.Items.Add("HC"  );	m_Tbl[98]  = "HC"  ;	// HC
					ctl.Items.Add("HR"  );	m_Tbl[0]   = "HR"  ;	// HR
					ctl.Items.Add("R"   );	m_Tbl[128] = "R"   ;	// R
					ctl.Items.Add("D"   );	m_Tbl[129] = "D"   ;	// D
					ctl.Items.Add("IR"  );	m_Tbl[1]   = "IR"  ;	// IR
					ctl.Items.Add("OR"  );	m_Tbl[2]   = "OR"  ;	// OR
					ctl.Items.Add("SR"  );	m_Tbl[3]   = "SR"  ;	// SR
					ctl.Items.Add("HSC" );	m_Tbl[4]   = "HSC" ;	// HSC
					ctl.Items.Add("RTC" );	m_Tbl[5]   = "RTC" ;	// RTC
					ctl.Items.Add("HST" );	m_Tbl[8]   = "HST" ;	// HST
					ctl.Items.Add("ROR" );	m_Tbl[6]   = "ROR" ;	// ROR
					ctl.Items.Add("F"   );	m_Tbl[7]   = "F"   ;	// F
					break;
			}
		}
		#endregion
	}
}
