/*
 * Fills the device-type combo box of an edit panel with the device names allowed for one group,
 * and records a numeric key for each name in the hashtable m_Tbl. The constructor creates m_Tbl
 * after building the components. ControlInitialize then picks the name list by group string: seven
 * names for the system group, eighteen for the bit group and twenty-one for the word group. Each
 * known group ends by calling SetSeparator.
 */
namespace BradeVel.Drivers.FUJ_FSIO
{
	using System.Collections;
	using System.ComponentModel;
	using System.Windows.Forms;
	using BradeVel.BaseClasses.EditDriver;

	/// <summary>
	/// Derives from the base edit-driver DeviceControl of the same name; only the full namespace on
	/// the base type tells the two apart.
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		private System.ComponentModel.Container components = null;

		public DeviceControl()
		{
			InitializeComponent();
			// m_Tbl is created here and is filled only in ControlInitialize, so that method must
			// run after construction.
			m_Tbl = new Hashtable();
		}


		protected override void Dispose(bool disposing)
		{
			// Child components are disposed only on an explicit Dispose; the base class is
			// disposed in both cases.
			if (disposing)
				if (components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region ѤąĿǰҾԷ Designer

		/// <summary> 
		/// Designer ¹Ѻ¢ͧ.
		/// Ҿش㹺ҧ ¡Էҡ InitializeComponent üԡˡŻԴط
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}

		#endregion

		/// <summary>
		///  owner ¾زҹCtlŬ ŧʹյшѹ͹Թ仨
		/// </summary>
		/// <param name="strGroup">͡Ũʹշ Ź˹Ŵ都涨Ш.
		/// "guibitdevice":Bit Device
		/// "guiworddevice":Word Device
		/// "guidsystemdevice":Systemance Device
		/// </param>
		public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			// ControlGet looks the combo box up by name. If it returns another control type the
			// cast throws, and if it returns null the first Items.Add throws.
			ComboBox cboCtl = (ComboBox)ControlGet("ComboDeviceType");

			// An unrecognised group matches no case, so no items are added, m_Tbl is left
			// unchanged and SetSeparator is not called. Items are appended without clearing, while
			// m_Tbl entries with an equal key are overwritten.
			switch (strGroup)
			{
				case "guidsystemdevice":
					cboCtl.Items.Add("BD");
					m_Tbl[0] =  "BD";
					cboCtl.Items.Add("DI");
					m_Tbl[1] =  "DI";
					cboCtl.Items.Add("SI");
					m_Tbl[2] =  "SI";
					cboCtl.Items.Add("W30.");
					m_Tbl[0x10] =  "W30.";
					cboCtl.Items.Add("W31.");
					m_Tbl[0x11] =  "W31.";
					cboCtl.Items.Add("W32.");
					m_Tbl[0x12] =  "W32.";
					cboCtl.Items.Add("W33.");
					m_Tbl[0x13] =  "W33.";
					SetSeparator(null);
					break;
				// Keys are reused across groups with different names: 0x80 maps to "B" here and to
				// "WB" in the word group, so a key's name depends on the group used.
				case "guibitdevice":
					cboCtl.Items.Add("B");
					m_Tbl[0x80] =  "B";
					cboCtl.Items.Add("M");
					m_Tbl[0x81] =  "M";
					cboCtl.Items.Add("K");
					m_Tbl[0x84] =  "K";
					cboCtl.Items.Add("L");
					m_Tbl[0x88] =  "L";
					cboCtl.Items.Add("D");
					m_Tbl[0x83] =  "D";
					cboCtl.Items.Add("F");
					m_Tbl[0x82] =  "F";
					cboCtl.Items.Add("A");
					m_Tbl[0x85] =  "A";
					cboCtl.Items.Add("T");
					m_Tbl[0xe0] =  "T";
					cboCtl.Items.Add("C");
					m_Tbl[0xe2] =  "C";
					cboCtl.Items.Add("BD");
					m_Tbl[0] =  "BD";
					cboCtl.Items.Add("DI");
					m_Tbl[1] =  "DI";
					cboCtl.Items.Add("SI");
					m_Tbl[2] =  "SI";
					cboCtl.Items.Add("W24.");
					m_Tbl[0x15] =  "W24.";
					cboCtl.Items.Add("W30.");
					m_Tbl[0x10] =  "W30.";
					cboCtl.Items.Add("W31.");
					m_Tbl[0x11] =  "W31.";
					cboCtl.Items.Add("W32.");
					m_Tbl[0x12] =  "W32.";
					cboCtl.Items.Add("W33.");
					m_Tbl[0x13] =  "W33.";
					cboCtl.Items.Add("W34.");
					m_Tbl[0x14] =  "W34.";
					// Only the bit group passes "." as separator; the other two groups pass null.
					SetSeparator(".");
					break;
				case "guiworddevice":
					cboCtl.Items.Add("BD");
					m_Tbl[0] =  "BD";
					cboCtl.Items.Add("DI");
					m_Tbl[1] =  "DI";
					cboCtl.Items.Add("SI");
					m_Tbl[2] =  "SI";
					cboCtl.Items.Add("W24.");
					m_Tbl[0x15] =  "W24.";
					cboCtl.Items.Add("TR");
					m_Tbl[0x62] =  "TR";
					cboCtl.Items.Add("TS");
					m_Tbl[0x65] =  "TS";
					cboCtl.Items.Add("W9.");
					m_Tbl[0x63] =  "W9.";
					cboCtl.Items.Add("CR");
					m_Tbl[0x61] =  "CR";
					cboCtl.Items.Add("CS");
					// 100 and 130 here are decimal literals, equal to 0x64 and 0x82, so they sit
					// in the same key series as the hexadecimal ones. For example, 130 is the key
					// "F" has in the bit group.
					m_Tbl[100] =  "CS";
					cboCtl.Items.Add("W30.");
					m_Tbl[0x10] =  "W30.";
					cboCtl.Items.Add("W31.");
					m_Tbl[0x11] =  "W31.";
					cboCtl.Items.Add("W32.");
					m_Tbl[0x12] =  "W32.";
					cboCtl.Items.Add("W33.");
					m_Tbl[0x13] =  "W33.";
					cboCtl.Items.Add("W34.");
					m_Tbl[0x14] =  "W34.";
					cboCtl.Items.Add("WB");
					m_Tbl[0x80] =  "WB";
					cboCtl.Items.Add("WM");
					m_Tbl[0x81] =  "WM";
					cboCtl.Items.Add("WK");
					m_Tbl[0x84] =  "WK";
					cboCtl.Items.Add("WL");
					m_Tbl[0x88] =  "WL";
					cboCtl.Items.Add("WD");
					m_Tbl[0x83] =  "WD";
					cboCtl.Items.Add("WF");
					m_Tbl[130] =  "WF";
					cboCtl.Items.Add("WA");
					m_Tbl[0x85] =  "WA";
					SetSeparator(null);
					break;
			}
		}

	}
}
