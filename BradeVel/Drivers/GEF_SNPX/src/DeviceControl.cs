/*
 * Edits a device address for the bit, word and system device groups. ControlInitialize must run
 * first: it fills the type combo and m_Tbl, which maps a numeric device type code to its prefix
 * text. DoDataExchange then moves the address between m_api["dev,address"] and the two controls.
 * It uses the driver API to parse the text into a device item and format it back, and m_Tbl to
 * split the result into the combo prefix and the address remainder.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace BradeVel.Drivers.GEF_SNPX
{
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		private System.ComponentModel.Container components = null;
        private ComboBox ComboDeviceType;
		private TextBox EditAddress;
		
		public DeviceControl() :
			base()
		{
			InitializeComponent();
			
            // Both controls are looked up by name, and the explicit casts throw if a control found
            // under that name is of another type.
            ComboDeviceType = (ComboBox)base.ControlGet("ComboDeviceType");
			EditAddress = (TextBox)base.ControlGet("EditAddress");
			
			// Starts empty, so DoDataExchange returns UInt32.MaxValue until ControlInitialize adds
			// entries.
			m_Tbl = new Hashtable();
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
	
		#region	コントロールイベント

		/// <summary>
		/// Keys are the type codes DoDataExchange reads from bytes 2 and 3 of a device item, so
		/// each prefix offered in the combo can be found again from a parsed address. Groups not
		/// listed add nothing.
		/// </summary>
		public override void ControlInitialize(string strGroup, UInt16 usModel, string strAddress)
		{
		    switch (strGroup)
		    {
                	case "guidsystemdevice":
						ControlShow("BtnSep", false);

                        ComboDeviceType.Items.Add("%R");
						m_Tbl[(int)0] = "%R";
				break;
			case "guibitdevice":
						// The bit group uses "." as separator, and its prefixes and codes match
						// the word group's.
						SetSeparator(".");

                        ComboDeviceType.Items.Add("%I");
						m_Tbl[(int)0x80] = "%I";
                        ComboDeviceType.Items.Add("%Q");
						m_Tbl[(int)0x81] = "%Q";
                        ComboDeviceType.Items.Add("%M");
						m_Tbl[(int)0x83] = "%M";
                        ComboDeviceType.Items.Add("%G");
						m_Tbl[(int)0x82] = "%G";
                        ComboDeviceType.Items.Add("%T");
						m_Tbl[(int)0x84] = "%T";
                        ComboDeviceType.Items.Add("%SA");
						m_Tbl[(int)0x86] = "%SA";
                        ComboDeviceType.Items.Add("%SB");
						m_Tbl[(int)0x87] = "%SB";
                        ComboDeviceType.Items.Add("%SC");
						m_Tbl[(int)0x88] = "%SC";
                        ComboDeviceType.Items.Add("%S");
						m_Tbl[(int)0x85] = "%S";
                        ComboDeviceType.Items.Add("%R");
						m_Tbl[(int)0x00] = "%R";
                        ComboDeviceType.Items.Add("%AI");
						m_Tbl[(int)0x01] = "%AI";
                        ComboDeviceType.Items.Add("%AQ");
						m_Tbl[(int)0x02] = "%AQ";
				break;
			case "guiworddevice":
						ControlShow("BtnSep", false);

				    ComboDeviceType.Items.Add("%I");
						m_Tbl[(int)0x80] = "%I";
                        ComboDeviceType.Items.Add("%Q");
						m_Tbl[(int)0x81] = "%Q";
                        ComboDeviceType.Items.Add("%M");
						m_Tbl[(int)0x83] = "%M";
                        ComboDeviceType.Items.Add("%G");
						m_Tbl[(int)0x82] = "%G";
                        ComboDeviceType.Items.Add("%T");
						m_Tbl[(int)0x84] = "%T";
                        ComboDeviceType.Items.Add("%SA");
						m_Tbl[(int)0x86] = "%SA";
                        ComboDeviceType.Items.Add("%SB");
						m_Tbl[(int)0x87] = "%SB";
                        ComboDeviceType.Items.Add("%SC");
						m_Tbl[(int)0x88] = "%SC";
                        ComboDeviceType.Items.Add("%S");
						m_Tbl[(int)0x85] = "%S";
                        ComboDeviceType.Items.Add("%R");
						m_Tbl[(int)0x00] = "%R";
                        ComboDeviceType.Items.Add("%AI");
						m_Tbl[(int)0x01] = "%AI";
                        ComboDeviceType.Items.Add("%AQ");
						m_Tbl[(int)0x02] = "%AQ";
				break;
		    }
		}

		/// <summary>
		/// Returns 0 when the address was exchanged, otherwise UInt32.MaxValue.
		/// </summary>
		public override UInt32 DoDataExchange(bool bSave)
		{
			if (m_Tbl.Count == 0)
			{
				return UInt32.MaxValue;
			}

			object objModel = m_api["dev,model"];
			UInt16 usModel = Convert.ToUInt16(objModel);

			string strZone;
			if (bSave) // コントロール --> UI
			{
				// Parsing and then formatting the combined text stores only what the API accepts
				// and rewrites both controls in the formatted form.
				strZone = ComboDeviceType.Text + EditAddress.Text;
				bool bByte = false;
				if (Group == "guibitdevice")
				{
					bByte = true;
				}

				byte[] bDevice = null;
				if (m_api.StringToDeviceItem(usModel, strZone, ref bDevice, bByte) == 0)
				{
					if (m_api.DeviceItemToString(usModel, bDevice, ref strZone, bByte) == 0)
					{
						ushort usType;
						// The type code is stored low byte first: bytes 0x80 and 0x00 give 0x0080,
						// which maps to "%I".
						usType = (ushort)bDevice[2];
						usType |= (ushort)(bDevice[3] << 8);
						string strType = (string)m_Tbl[(int)usType];
						if (strType != null && strType != "")
						{
                            ComboDeviceType.Text = strType;
							// For a formatted text of "%AI12" and prefix "%AI", the address box
							// gets "12".
							EditAddress.Text = strZone.Substring(strType.Length);

							m_api["dev,address"] = strZone;
							return 0;
						}
					}
				}
			}
			else	// コントロール <-- UI
			{
				// 0 is used for the system group, 1 for the bit group and 2 for all others, so the
				// initial 3 is always replaced.
				byte byRangeType = 3;
				if (Group == "guidsystemdevice")
				{
					byRangeType = 0;
				}
				else if (Group == "guibitdevice")
				{
					byRangeType = 1;
				}
				else
				{
					byRangeType = 2;
				}

				strZone = (string)m_api["dev,address"];
				
				bool bByte = false;
				if (Group == "guibitdevice")
				{
					bByte = true;
				}

				byte[] bDevice = null;
				if (m_api.StringToDeviceItem(usModel, strZone, ref bDevice, bByte) == 0)
				{
					m_api.DeviceItemToString(usModel, bDevice, ref strZone, bByte);

					ushort usType;
					usType = (ushort)bDevice[2];
					usType |= (ushort)(bDevice[3] << 8);
					string strType = (string)m_Tbl[(int)usType];
					if (strType != null && strType != "")
					{
                        ComboDeviceType.Text = strType;
						EditAddress.Text = strZone.Substring(strType.Length);
						return 0;
					}
				}

				// A stored address that fails to parse or has an unknown type code is replaced by
				// the default for the range type, and the method calls itself to load the controls
				// from it.
				m_api.GetDefaultAddress(usModel, byRangeType, ref bDevice);
				m_api.DeviceItemToString(usModel, bDevice, ref strZone, bByte);

				m_api["dev,address"] = strZone;

				return DoDataExchange(bSave);
			}
			// Reached when saving fails at parse, format or prefix lookup, with the stored address
			// left unchanged.
			return UInt32.MaxValue;
		}
		
		#endregion
	}
}
