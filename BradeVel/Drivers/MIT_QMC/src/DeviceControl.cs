/*
 * Fills the device-type combo box of the editing control with the device names a GUI group may
 * use, and records each name against its numeric device code in m_Tbl, the Hashtable the
 * constructor creates. ControlInitialize picks the set by the group string: the system group gets
 * only D, while the bit and word groups share the X to SB, D to SW, R, ZR and 0R to 31R names and
 * differ in their timer and counter entries. Combo and table are filled side by side, so each
 * listed name has a code, but the combo keeps insertion order, not code order.
 */
using System.Resources;
using System.Windows.Forms;

namespace BradeVel.Drivers.MIT_QMC 
{
	/// <summary>
	/// DeviceControl
	/// </summary>
	public partial class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl 
	{
		// ==========================================================================

		#region --- Public Properties ---

		/// <summary>
		/// Initializing control for editing
		/// </summary>
		public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			// get the combo
			ComboBox _cmbCtrlType =
				(ComboBox)ControlGet("ComboDeviceType");

			// The control found under "ComboDeviceType" must be a ComboBox or the cast above
			// throws; a group matching no case, null included, adds nothing and leaves both the
			// combo and m_Tbl as they were.
			switch(strGroup)
			{
				// The system-device group offers a single entry, D on code 0x00.
				case "guidsystemdevice":
					//D : #0x00
					_cmbCtrlType.Items.Add("D");
					this.m_Tbl[0x00] = "D";
					break;

				// The keys are int literals, so m_Tbl holds boxed int keys; a lookup made with a
				// ushort or byte code finds nothing, because boxed values of different types are
				// never equal under Hashtable's Equals check.
				case "guibitdevice":
					// X : #0x80
					_cmbCtrlType.Items.Add("X");
					this.m_Tbl[0x80] = "X";
					// Y : #0x81
					_cmbCtrlType.Items.Add("Y");
					this.m_Tbl[0x81] = "Y";
					// M : #0x82
					_cmbCtrlType.Items.Add("M");
					this.m_Tbl[0x82] = "M";
					// SM : #0x83
					_cmbCtrlType.Items.Add("SM");
					this.m_Tbl[0x83] = "SM";
					// L : #0x84
					_cmbCtrlType.Items.Add("L");
					this.m_Tbl[0x84] = "L";
					// F : #0x85
					_cmbCtrlType.Items.Add("F");
					this.m_Tbl[0x85] = "F";
					// V : #0x86
					_cmbCtrlType.Items.Add("V");
					this.m_Tbl[0x86] = "V";
					// S : #0x87
					_cmbCtrlType.Items.Add("S");
					this.m_Tbl[0x87] = "S";
					// B : #0x88
					_cmbCtrlType.Items.Add("B");
					this.m_Tbl[0x88] = "B";
					// SB : #0x89
					_cmbCtrlType.Items.Add("SB");
					this.m_Tbl[0x89] = "SB";

					// TS : #0xE0
					_cmbCtrlType.Items.Add("TS");
					// TS, TC, SS, SC, CS and CC take codes 0xE0 to 0xE5 but are added in a
					// different order (SS and SC before CS and CC), so a combo index cannot be
					// turned into a code by arithmetic; the name has to be looked up through
					// m_Tbl.
					this.m_Tbl[0xE0] = "TS";
					// TC : #0xE1
					_cmbCtrlType.Items.Add("TC");
					this.m_Tbl[0xE1] = "TC";
					// SS : #0xE4
					_cmbCtrlType.Items.Add("SS");
					this.m_Tbl[0xE4] = "SS";
					// SC : #0xE5
					_cmbCtrlType.Items.Add("SC");
					this.m_Tbl[0xE5] = "SC";
					// CS : #0xE2
					_cmbCtrlType.Items.Add("CS");
					this.m_Tbl[0xE2] = "CS";
					// CC : #0xE3
					_cmbCtrlType.Items.Add("CC");
					this.m_Tbl[0xE3] = "CC";

					//D : #0x00
					_cmbCtrlType.Items.Add("D");
					// D keeps code 0x00 here as in the system group, so the same name maps to the
					// same code whichever group filled the table.
					this.m_Tbl[0x00] = "D";
					//SD : #0x01
					_cmbCtrlType.Items.Add("SD");
					this.m_Tbl[0x01] = "SD";
					//W : #0x02
					_cmbCtrlType.Items.Add("W");
					this.m_Tbl[0x02] = "W";
					//SW : #0x03
					_cmbCtrlType.Items.Add("SW");
					this.m_Tbl[0x03] = "SW";

					//R : #0x0F
					_cmbCtrlType.Items.Add("R");
					this.m_Tbl[0x0F] = "R";
					//ZR : #0x0E
					_cmbCtrlType.Items.Add("ZR");
					this.m_Tbl[0x0E] = "ZR";

					// Block register names run 0R to 31R on codes 0x10 to 0x2F, the number in the
					// name being the code minus 0x10; for example 0x1A minus 0x10 gives 10, hence
					// "10R", and 0x2F gives 31.
					_cmbCtrlType.Items.Add("0R");
					this.m_Tbl[0x10] = "0R";
					_cmbCtrlType.Items.Add("1R");
					this.m_Tbl[0x11] = "1R";
					_cmbCtrlType.Items.Add("2R");
					this.m_Tbl[0x12] = "2R";
					_cmbCtrlType.Items.Add("3R");
					this.m_Tbl[0x13] = "3R";
					_cmbCtrlType.Items.Add("4R");
					this.m_Tbl[0x14] = "4R";
					_cmbCtrlType.Items.Add("5R");
					this.m_Tbl[0x15] = "5R";
					_cmbCtrlType.Items.Add("6R");
					this.m_Tbl[0x16] = "6R";
					_cmbCtrlType.Items.Add("7R");
					this.m_Tbl[0x17] = "7R";
					_cmbCtrlType.Items.Add("8R");
					this.m_Tbl[0x18] = "8R";
					_cmbCtrlType.Items.Add("9R");
					this.m_Tbl[0x19] = "9R";
					_cmbCtrlType.Items.Add("10R");
					this.m_Tbl[0x1A] = "10R";
					_cmbCtrlType.Items.Add("11R");
					this.m_Tbl[0x1B] = "11R";
					_cmbCtrlType.Items.Add("12R");
					this.m_Tbl[0x1C] = "12R";
					_cmbCtrlType.Items.Add("13R");
					this.m_Tbl[0x1D] = "13R";
					_cmbCtrlType.Items.Add("14R");
					this.m_Tbl[0x1E] = "14R";
					_cmbCtrlType.Items.Add("15R");
					this.m_Tbl[0x1F] = "15R";
					_cmbCtrlType.Items.Add("16R");
					this.m_Tbl[0x20] = "16R";
					_cmbCtrlType.Items.Add("17R");
					this.m_Tbl[0x21] = "17R";
					_cmbCtrlType.Items.Add("18R");
					this.m_Tbl[0x22] = "18R";
					_cmbCtrlType.Items.Add("19R");
					this.m_Tbl[0x23] = "19R";
					_cmbCtrlType.Items.Add("20R");
					this.m_Tbl[0x24] = "20R";
					_cmbCtrlType.Items.Add("21R");
					this.m_Tbl[0x25] = "21R";
					_cmbCtrlType.Items.Add("22R");
					this.m_Tbl[0x26] = "22R";
					_cmbCtrlType.Items.Add("23R");
					this.m_Tbl[0x27] = "23R";
					_cmbCtrlType.Items.Add("24R");
					this.m_Tbl[0x28] = "24R";
					_cmbCtrlType.Items.Add("25R");
					this.m_Tbl[0x29] = "25R";
					_cmbCtrlType.Items.Add("26R");
					this.m_Tbl[0x2A] = "26R";
					_cmbCtrlType.Items.Add("27R");
					this.m_Tbl[0x2B] = "27R";
					_cmbCtrlType.Items.Add("28R");
					this.m_Tbl[0x2C] = "28R";
					_cmbCtrlType.Items.Add("29R");
					this.m_Tbl[0x2D] = "29R";
					_cmbCtrlType.Items.Add("30R");
					this.m_Tbl[0x2E] = "30R";
					_cmbCtrlType.Items.Add("31R");
					this.m_Tbl[0x2F] = "31R";
					// Only the bit group calls SetSeparator, after all its entries are added; the
					// word and system groups leave the separator as the base class holds it.
					this.SetSeparator(".");
					break;

				// Same names and codes as the bit group, except that TS to CC are replaced by TN,
				// SN and CN on codes 0x60 to 0x62, and no separator is set.
				case "guiworddevice":
					// X : #0x80
					_cmbCtrlType.Items.Add("X");
					this.m_Tbl[0x80] = "X";
					// Y : #0x81
					_cmbCtrlType.Items.Add("Y");
					this.m_Tbl[0x81] = "Y";
					// M : #0x82
					_cmbCtrlType.Items.Add("M");
					this.m_Tbl[0x82] = "M";
					// SM : #0x83
					_cmbCtrlType.Items.Add("SM");
					this.m_Tbl[0x83] = "SM";
					// L : #0x84
					_cmbCtrlType.Items.Add("L");
					this.m_Tbl[0x84] = "L";
					// F : #0x85
					_cmbCtrlType.Items.Add("F");
					this.m_Tbl[0x85] = "F";
					// V : #0x86
					_cmbCtrlType.Items.Add("V");
					this.m_Tbl[0x86] = "V";
					// S : #0x87
					_cmbCtrlType.Items.Add("S");
					this.m_Tbl[0x87] = "S";
					// B : #0x88
					_cmbCtrlType.Items.Add("B");
					this.m_Tbl[0x88] = "B";
					// SB : #0x89
					_cmbCtrlType.Items.Add("SB");
					this.m_Tbl[0x89] = "SB";
					// TN : #0x60
					_cmbCtrlType.Items.Add("TN");
					this.m_Tbl[0x60] = "TN";
					// SN : #0x62
					_cmbCtrlType.Items.Add("SN");
					this.m_Tbl[0x62] = "SN";
					// CN : #0x61
					_cmbCtrlType.Items.Add("CN");
					// CN is added after SN although its code 0x61 is lower than SN's 0x62, another
					// place where combo order and code order differ.
					this.m_Tbl[0x61] = "CN";
					//D : #0x00
					_cmbCtrlType.Items.Add("D");
					this.m_Tbl[0x00] = "D";
					//SD : #0x01
					_cmbCtrlType.Items.Add("SD");
					this.m_Tbl[0x01] = "SD";
					//W : #0x02
					_cmbCtrlType.Items.Add("W");
					this.m_Tbl[0x02] = "W";
					//SW : #0x03
					_cmbCtrlType.Items.Add("SW");
					this.m_Tbl[0x03] = "SW";
					//R : #0x0F
					_cmbCtrlType.Items.Add("R");
					this.m_Tbl[0x0F] = "R";
					//ZR : #0x0E
					_cmbCtrlType.Items.Add("ZR");
					this.m_Tbl[0x0E] = "ZR";

					_cmbCtrlType.Items.Add("0R");
					this.m_Tbl[0x10] = "0R";
					_cmbCtrlType.Items.Add("1R");
					this.m_Tbl[0x11] = "1R";
					_cmbCtrlType.Items.Add("2R");
					this.m_Tbl[0x12] = "2R";
					_cmbCtrlType.Items.Add("3R");
					this.m_Tbl[0x13] = "3R";
					_cmbCtrlType.Items.Add("4R");
					this.m_Tbl[0x14] = "4R";
					_cmbCtrlType.Items.Add("5R");
					this.m_Tbl[0x15] = "5R";
					_cmbCtrlType.Items.Add("6R");
					this.m_Tbl[0x16] = "6R";
					_cmbCtrlType.Items.Add("7R");
					this.m_Tbl[0x17] = "7R";
					_cmbCtrlType.Items.Add("8R");
					this.m_Tbl[0x18] = "8R";
					_cmbCtrlType.Items.Add("9R");
					this.m_Tbl[0x19] = "9R";
					_cmbCtrlType.Items.Add("10R");
					this.m_Tbl[0x1A] = "10R";
					_cmbCtrlType.Items.Add("11R");
					this.m_Tbl[0x1B] = "11R";
					_cmbCtrlType.Items.Add("12R");
					this.m_Tbl[0x1C] = "12R";
					_cmbCtrlType.Items.Add("13R");
					this.m_Tbl[0x1D] = "13R";
					_cmbCtrlType.Items.Add("14R");
					this.m_Tbl[0x1E] = "14R";
					_cmbCtrlType.Items.Add("15R");
					this.m_Tbl[0x1F] = "15R";
					_cmbCtrlType.Items.Add("16R");
					this.m_Tbl[0x20] = "16R";
					_cmbCtrlType.Items.Add("17R");
					this.m_Tbl[0x21] = "17R";
					_cmbCtrlType.Items.Add("18R");
					this.m_Tbl[0x22] = "18R";
					_cmbCtrlType.Items.Add("19R");
					this.m_Tbl[0x23] = "19R";
					_cmbCtrlType.Items.Add("20R");
					this.m_Tbl[0x24] = "20R";
					_cmbCtrlType.Items.Add("21R");
					this.m_Tbl[0x25] = "21R";
					_cmbCtrlType.Items.Add("22R");
					this.m_Tbl[0x26] = "22R";
					_cmbCtrlType.Items.Add("23R");
					this.m_Tbl[0x27] = "23R";
					_cmbCtrlType.Items.Add("24R");
					this.m_Tbl[0x28] = "24R";
					_cmbCtrlType.Items.Add("25R");
					this.m_Tbl[0x29] = "25R";
					_cmbCtrlType.Items.Add("26R");
					this.m_Tbl[0x2A] = "26R";
					_cmbCtrlType.Items.Add("27R");
					this.m_Tbl[0x2B] = "27R";
					_cmbCtrlType.Items.Add("28R");
					this.m_Tbl[0x2C] = "28R";
					_cmbCtrlType.Items.Add("29R");
					this.m_Tbl[0x2D] = "29R";
					_cmbCtrlType.Items.Add("30R");
					this.m_Tbl[0x2E] = "30R";
					_cmbCtrlType.Items.Add("31R");
					this.m_Tbl[0x2F] = "31R";
					// Items.Add appends, so a second call on the same control lists every name
					// twice in the combo, while the m_Tbl indexer simply overwrites the same keys
					// with the same names.
					break;
			}
		}

		#endregion
	}
}
