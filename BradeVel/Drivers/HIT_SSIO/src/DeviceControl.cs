/*
 * Edits one device address for the HIT_SSIO driver, held in the m_api "dev,address" entry.
 * ControlInitialize fills the type combo box and the m_Tbl lookup for one group (bit, word or
 * system device) and model. DoDataExchange then moves the address between the two controls and
 * that entry. Saving joins the chosen prefix with the typed number, checks it by converting it to
 * a device item and back to text, and stores the formatted text. Loading parses the stored
 * address, reads a type code from bytes 2 and 3 of the device item and looks up its prefix in
 * m_Tbl, falling back to the driver's default address when that fails. ControlInitialize must run
 * before DoDataExchange, because an empty m_Tbl makes every exchange fail.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.Drivers.HIT_SSIO
{
	/// <summary>
	/// m_Tbl, m_api, Group, ControlGet and SetSeparator are not declared in this class, so they
	/// come from the base DeviceControl.
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		/// <summary>
		/// Holds only the part of the address after the type prefix; the prefix comes from
		/// ComboDeviceType.
		/// </summary>
		public  System.Windows.Forms.TextBox EditAddress;
		private System.Windows.Forms.ComboBox ComboDeviceType;

		/// <summary>
		/// Stays null here because InitializeComponent adds no components, so Dispose skips it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DeviceControl() : base()
		{
			InitializeComponent();

			// The table must exist before ControlInitialize fills it; it maps an int type code to
			// the prefix text shown in the combo box.
			m_Tbl = new Hashtable();
			// Both fields are taken from ControlGet by control name rather than created in
			// InitializeComponent, so these names must match the controls the base provides.
			EditAddress = (System.Windows.Forms.TextBox)ControlGet("EditAddress");
			ComboDeviceType = (System.Windows.Forms.ComboBox)ControlGet("ComboDeviceType");

		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Every property except Name is read from this type's resource file, so changing the
		/// layout means editing the resources rather than this method.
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

		/// <summary>
		/// Fills the combo box and m_Tbl in step, so each listed prefix can be found again from its
		/// code when loading. The lists depend on whether usModel is zero; strAddress is not read
		/// here.
		/// </summary>
		public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			System.Windows.Forms.ComboBox hwndComboType = (System.Windows.Forms.ComboBox)ControlGet("ComboDeviceType");
			// Model 0 offers the A, LB and L-prefixed types; any other model drops those and adds
			// MS (code 0x06).
			if (usModel == 0)
			{
				switch (strGroup)
				{
					case "guibitdevice":
						// Only the bit group sets "." as separator, which matches the bFlag = true
						// passed to the conversions in DoDataExchange for this group.
						SetSeparator(".");
						hwndComboType.Items.Add("X");	m_Tbl[(int)0x80] = "X";
						hwndComboType.Items.Add("Y");	m_Tbl[(int)0x81] = "Y";
						hwndComboType.Items.Add("R");	m_Tbl[(int)0x82] = "R";
						hwndComboType.Items.Add("K");	m_Tbl[(int)0x85] = "K";
						hwndComboType.Items.Add("G");	m_Tbl[(int)0x83] = "G";
						hwndComboType.Items.Add("S");	m_Tbl[(int)0x86] = "S";
						hwndComboType.Items.Add("E");	m_Tbl[(int)0x84] = "E";
						hwndComboType.Items.Add("T");	m_Tbl[(int)0x87] = "T";
						hwndComboType.Items.Add("U");	m_Tbl[(int)0x88] = "U";
						hwndComboType.Items.Add("C");	m_Tbl[(int)0x89] = "C";
						// Word-type prefixes also appear in the bit list, under the same codes as
						// in the word group.
						hwndComboType.Items.Add("DW");	m_Tbl[(int)0x00] = "DW";
						hwndComboType.Items.Add("FW");	m_Tbl[(int)0x01] = "FW";
						hwndComboType.Items.Add("EW");	m_Tbl[(int)0x91] = "EW";
						hwndComboType.Items.Add("J");	m_Tbl[(int)0x8A] = "J";
						hwndComboType.Items.Add("Q");	m_Tbl[(int)0x8B] = "Q";
						hwndComboType.Items.Add("M");	m_Tbl[(int)0x8C] = "M";
						hwndComboType.Items.Add("A");	m_Tbl[(int)0x8D] = "A";
						hwndComboType.Items.Add("LB");	m_Tbl[(int)0x8E] = "LB";
						hwndComboType.Items.Add("LWW");	m_Tbl[(int)0x02] = "LWW";
						hwndComboType.Items.Add("LLL");	m_Tbl[(int)0x03] = "LLL";
						hwndComboType.Items.Add("LXW");	m_Tbl[(int)0x04] = "LXW";
						hwndComboType.Items.Add("LML");	m_Tbl[(int)0x05] = "LML";
						hwndComboType.Items.Add("LR");	m_Tbl[(int)0x8F] = "LR";
						hwndComboType.Items.Add("LV");	m_Tbl[(int)0x90] = "LV";
						// DM gets one combo entry, but the following lines also map codes 0x07
						// through 0x16 to it, so any of those 16 codes loads as DM.
						hwndComboType.Items.Add("DM");	m_Tbl[(int)0x07] = "DM";
						m_Tbl[(int)0x08] = "DM";
						m_Tbl[(int)0x09] = "DM";
						m_Tbl[(int)0x0a] = "DM";
						m_Tbl[(int)0x0b] = "DM";
						m_Tbl[(int)0x0c] = "DM";
						m_Tbl[(int)0x0d] = "DM";
						m_Tbl[(int)0x0e] = "DM";
						m_Tbl[(int)0x0f] = "DM";
						m_Tbl[(int)0x10] = "DM";
						m_Tbl[(int)0x11] = "DM";
						m_Tbl[(int)0x12] = "DM";
						m_Tbl[(int)0x13] = "DM";
						m_Tbl[(int)0x14] = "DM";
						m_Tbl[(int)0x15] = "DM";
						m_Tbl[(int)0x16] = "DM";
						break;
					case "guiworddevice":
						hwndComboType.Items.Add("DW");	m_Tbl[(int)0x00] = "DW";
						hwndComboType.Items.Add("FW");	m_Tbl[(int)0x01] = "FW";
						// In the word group, EW is stored under both 0x84 and 0x91, so either code
						// loads as EW; in the bit group 0x84 is E instead.
						hwndComboType.Items.Add("EW");	m_Tbl[(int)0x84] = "EW";
						m_Tbl[(int)0x91] = "EW";
						hwndComboType.Items.Add("TC");	m_Tbl[(int)0x60] = "TC";
						hwndComboType.Items.Add("TS");	m_Tbl[(int)0x61] = "TS";
						hwndComboType.Items.Add("UC");	m_Tbl[(int)0x62] = "UC";
						hwndComboType.Items.Add("US");	m_Tbl[(int)0x63] = "US";
						hwndComboType.Items.Add("CC");	m_Tbl[(int)0x64] = "CC";
						hwndComboType.Items.Add("CS");	m_Tbl[(int)0x65] = "CS";
						hwndComboType.Items.Add("XW");	m_Tbl[(int)0x80] = "XW";
						hwndComboType.Items.Add("YW");	m_Tbl[(int)0x81] = "YW";
						hwndComboType.Items.Add("RW");	m_Tbl[(int)0x82] = "RW";
						hwndComboType.Items.Add("KW");	m_Tbl[(int)0x85] = "KW";
						hwndComboType.Items.Add("GW");	m_Tbl[(int)0x83] = "GW";
						hwndComboType.Items.Add("SW");	m_Tbl[(int)0x86] = "SW";
						hwndComboType.Items.Add("TW");	m_Tbl[(int)0x87] = "TW";
						hwndComboType.Items.Add("UW");	m_Tbl[(int)0x88] = "UW";
						hwndComboType.Items.Add("CW");	m_Tbl[(int)0x89] = "CW";
						hwndComboType.Items.Add("JW");	m_Tbl[(int)0x8A] = "JW";
						hwndComboType.Items.Add("QW");	m_Tbl[(int)0x8B] = "QW";
						hwndComboType.Items.Add("MW");	m_Tbl[(int)0x8C] = "MW";
						hwndComboType.Items.Add("AW");	m_Tbl[(int)0x8D] = "AW";
						hwndComboType.Items.Add("LBW");	m_Tbl[(int)0x8E] = "LBW";
						hwndComboType.Items.Add("LWW");	m_Tbl[(int)0x02] = "LWW";
						hwndComboType.Items.Add("LLL");	m_Tbl[(int)0x03] = "LLL";
						hwndComboType.Items.Add("LF");	m_Tbl[(int)0x66] = "LF";
						hwndComboType.Items.Add("LXW");	m_Tbl[(int)0x04] = "LXW";
						hwndComboType.Items.Add("LML");	m_Tbl[(int)0x05] = "LML";
						hwndComboType.Items.Add("LG");	m_Tbl[(int)0x67] = "LG";
						hwndComboType.Items.Add("LRW");	m_Tbl[(int)0x8F] = "LRW";
						hwndComboType.Items.Add("LVW");	m_Tbl[(int)0x90] = "LVW";
						hwndComboType.Items.Add("DM");	m_Tbl[(int)0x07] = "DM";
						m_Tbl[(int)0x08] = "DM";
						m_Tbl[(int)0x09] = "DM";
						m_Tbl[(int)0x0a] = "DM";
						m_Tbl[(int)0x0b] = "DM";
						m_Tbl[(int)0x0c] = "DM";
						m_Tbl[(int)0x0d] = "DM";
						m_Tbl[(int)0x0e] = "DM";
						m_Tbl[(int)0x0f] = "DM";
						m_Tbl[(int)0x10] = "DM";
						m_Tbl[(int)0x11] = "DM";
						m_Tbl[(int)0x12] = "DM";
						m_Tbl[(int)0x13] = "DM";
						m_Tbl[(int)0x14] = "DM";
						m_Tbl[(int)0x15] = "DM";
						m_Tbl[(int)0x16] = "DM";
						break;
					// The system group offers only DW.
					case "guidsystemdevice":
						hwndComboType.Items.Add("DW");	m_Tbl[(int)0x00] = "DW";
						break;
					// Any other group leaves the combo box and m_Tbl empty, so DoDataExchange
					// returns uint.MaxValue right away.
					default:
						break;
				}
			}
			else
			{
				switch (strGroup)
				{
					case "guibitdevice":
						SetSeparator(".");
						hwndComboType.Items.Add("X");	m_Tbl[(int)0x80] = "X";
						hwndComboType.Items.Add("Y");	m_Tbl[(int)0x81] = "Y";
						hwndComboType.Items.Add("R");	m_Tbl[(int)0x82] = "R";
						hwndComboType.Items.Add("K");	m_Tbl[(int)0x85] = "K";
						hwndComboType.Items.Add("G");	m_Tbl[(int)0x83] = "G";
						hwndComboType.Items.Add("S");	m_Tbl[(int)0x86] = "S";
						hwndComboType.Items.Add("E");	m_Tbl[(int)0x84] = "E";
						hwndComboType.Items.Add("T");	m_Tbl[(int)0x87] = "T";
						hwndComboType.Items.Add("U");	m_Tbl[(int)0x88] = "U";
						hwndComboType.Items.Add("C");	m_Tbl[(int)0x89] = "C";
						hwndComboType.Items.Add("DW");	m_Tbl[(int)0x00] = "DW";
						hwndComboType.Items.Add("FW");	m_Tbl[(int)0x01] = "FW";
						hwndComboType.Items.Add("EW");	m_Tbl[(int)0x91] = "EW";
						hwndComboType.Items.Add("MS");	m_Tbl[(int)0x06] = "MS";
						hwndComboType.Items.Add("J");	m_Tbl[(int)0x8A] = "J";
						hwndComboType.Items.Add("Q");	m_Tbl[(int)0x8B] = "Q";
						hwndComboType.Items.Add("M");	m_Tbl[(int)0x8C] = "M";
						hwndComboType.Items.Add("DM");	m_Tbl[(int)0x07] = "DM";
						m_Tbl[(int)0x08] = "DM";
						m_Tbl[(int)0x09] = "DM";
						m_Tbl[(int)0x0a] = "DM";
						m_Tbl[(int)0x0b] = "DM";
						m_Tbl[(int)0x0c] = "DM";
						m_Tbl[(int)0x0d] = "DM";
						m_Tbl[(int)0x0e] = "DM";
						m_Tbl[(int)0x0f] = "DM";
						m_Tbl[(int)0x10] = "DM";
						m_Tbl[(int)0x11] = "DM";
						m_Tbl[(int)0x12] = "DM";
						m_Tbl[(int)0x13] = "DM";
						m_Tbl[(int)0x14] = "DM";
						m_Tbl[(int)0x15] = "DM";
						m_Tbl[(int)0x16] = "DM";
						break;
					case "guiworddevice":
						hwndComboType.Items.Add("DW");	m_Tbl[(int)0x00] = "DW";
						hwndComboType.Items.Add("FW");	m_Tbl[(int)0x01] = "FW";
						hwndComboType.Items.Add("EW");	m_Tbl[(int)0x84] = "EW";
						m_Tbl[(int)0x91] = "EW";
						hwndComboType.Items.Add("MS");	m_Tbl[(int)0x06] = "MS";
						hwndComboType.Items.Add("TC");	m_Tbl[(int)0x60] = "TC";
						hwndComboType.Items.Add("TS");	m_Tbl[(int)0x61] = "TS";
						hwndComboType.Items.Add("UC");	m_Tbl[(int)0x62] = "UC";
						hwndComboType.Items.Add("US");	m_Tbl[(int)0x63] = "US";
						hwndComboType.Items.Add("CC");	m_Tbl[(int)0x64] = "CC";
						hwndComboType.Items.Add("CS");	m_Tbl[(int)0x65] = "CS";
						hwndComboType.Items.Add("XW");	m_Tbl[(int)0x80] = "XW";
						hwndComboType.Items.Add("YW");	m_Tbl[(int)0x81] = "YW";
						hwndComboType.Items.Add("RW");	m_Tbl[(int)0x82] = "RW";
						hwndComboType.Items.Add("KW");	m_Tbl[(int)0x85] = "KW";
						hwndComboType.Items.Add("GW");	m_Tbl[(int)0x83] = "GW";
						hwndComboType.Items.Add("SW");	m_Tbl[(int)0x86] = "SW";
						hwndComboType.Items.Add("TW");	m_Tbl[(int)0x87] = "TW";
						hwndComboType.Items.Add("UW");	m_Tbl[(int)0x88] = "UW";
						hwndComboType.Items.Add("CW");	m_Tbl[(int)0x89] = "CW";
						hwndComboType.Items.Add("JW");	m_Tbl[(int)0x8A] = "JW";
						hwndComboType.Items.Add("QW");	m_Tbl[(int)0x8B] = "QW";
						hwndComboType.Items.Add("MW");	m_Tbl[(int)0x8C] = "MW";
						hwndComboType.Items.Add("DM");	m_Tbl[(int)0x07] = "DM";
						m_Tbl[(int)0x08] = "DM";
						m_Tbl[(int)0x09] = "DM";
						m_Tbl[(int)0x0a] = "DM";
						m_Tbl[(int)0x0b] = "DM";
						m_Tbl[(int)0x0c] = "DM";
						m_Tbl[(int)0x0d] = "DM";
						m_Tbl[(int)0x0e] = "DM";
						m_Tbl[(int)0x0f] = "DM";
						m_Tbl[(int)0x10] = "DM";
						m_Tbl[(int)0x11] = "DM";
						m_Tbl[(int)0x12] = "DM";
						m_Tbl[(int)0x13] = "DM";
						m_Tbl[(int)0x14] = "DM";
						m_Tbl[(int)0x15] = "DM";
						m_Tbl[(int)0x16] = "DM";
						break;
					case "guidsystemdevice":
						hwndComboType.Items.Add("DW");	m_Tbl[(int)0x00] = "DW";
						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Returns 0 on success and uint.MaxValue on any failure. bSave true writes the controls to
		/// "dev,address"; false fills the controls from it.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{
			if (m_Tbl.Count == 0)
				return uint.MaxValue;
			try
			{
				object vModel;
				ushort usModel;
				// The model is read again on each call and passed to every conversion, so the
				// parse rules follow the current model.
				vModel = m_api["dev,model"];
				usModel = Convert.ToUInt16(vModel);
				string strAddress;
				byte[] cDevItem;
				if (bSave)
				{
					// Nothing is selected or the number is empty, so there is nothing to save.
					if ((ComboDeviceType.SelectedIndex == -1) ||
						(EditAddress.Text.Length <= 0))
						return uint.MaxValue;
					// For example, prefix "DW" and text "12" give "DW12".
					strAddress = ComboDeviceType.Text + EditAddress.Text;
					bool bFlag = false;
					if (this.Group == "guibitdevice")
						bFlag = true;
					// The string must be at most 32 characters and must survive parsing and
					// formatting; the formatted text replaces strAddress, so the stored value is
					// the normalized form.
					if (strAddress.Length <= 32				&&
						m_api.StringToDeviceItem(usModel, strAddress, out cDevItem, bFlag) == 0	&&
						m_api.DeviceItemToString(usModel, cDevItem, out strAddress, bFlag) == 0)
					{
						// The system group also requires the item to pass IsSystemDeviceItem.
						if (Group != "guidsystemdevice"				||
							m_api.IsSystemDeviceItem(cDevItem))
						{
							m_api["dev,address"] = strAddress;
							return 0;
						}
					}
					// On any rejected input the text is selected and focused so the user can
					// retype it, then the method returns uint.MaxValue.
					EditAddress.SelectAll();
					EditAddress.Focus();
				}
				else
				{
					// A null entry skips the parse and goes to the default address; a non-string
					// value throws and is caught below.
					strAddress = (string)m_api["dev,address"];
					bool bFlag = false;
					if (this.Group == "guibitdevice")
						bFlag = true;
					if (strAddress != null					&&
						m_api.StringToDeviceItem(usModel, strAddress, out cDevItem, bFlag) == 0)
					{
						if (Group != "guidsystemdevice"				||
							m_api.IsSystemDeviceItem(cDevItem))
						{
							m_api.DeviceItemToString(usModel, cDevItem, out strAddress, bFlag);
							ushort usAddress;
							// The type code is bytes 2 and 3 read little-endian. For example,
							// bytes 0x8C and 0x00 give 0x8C, which in the bit group looks up "M".
							usAddress = cDevItem[2];
							usAddress += (ushort)(cDevItem[3] << 8);

							string strType;
							strType = (string)m_Tbl[(int)usAddress];
							if (strType != null					&&
								strType != "")
							{
								ComboDeviceType.Text = strType;
								// Cuts the prefix from the formatted string; for "DW12" with
								// prefix "DW" the edit box gets "12". This assumes the formatted
								// text starts with the table prefix.
								EditAddress.Text = strAddress.Substring(strType.Length);
								return 0;
							}
						}
					}
					// Any load failure (null, unparsable, not a system item, or a code missing
					// from m_Tbl) falls through to here.
					byte cDevType;
					// The type code passed to GetDefaultAddress is 0 for the system group, 1 for
					// the bit group and 2 for any other group.
					if (Group == "guidsystemdevice")
						cDevType = 0;
					else if (Group == "guibitdevice")
						cDevType = 1;	// bit device
					else
						cDevType = 2;	// word device

					// The default address is stored under "dev,address" first, so the next load
					// pass reads it like any saved value.
					if (m_api.GetDefaultAddress(usModel, cDevType, out cDevItem)	== 0		&&
						m_api.DeviceItemToString(usModel, cDevItem, out strAddress, bFlag) == 0)
					{
						m_api["dev,address"] = strAddress;
						// Runs the load path again with bSave still false, now starting from the
						// stored default.
						return DoDataExchange(bSave);
					}
				}
			}
			catch
			{
				// Any exception during the exchange is reported only as uint.MaxValue.
				return uint.MaxValue;
			}
			return uint.MaxValue;
		}

	}
}
