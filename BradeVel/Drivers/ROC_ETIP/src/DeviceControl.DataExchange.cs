/*
 * Edits a driver's device address. Models below 4 use a structured editor built from combos for
 * device type, file, slot, address and sub-element; models 4 and above use a native tag-name
 * editor. Setting Group picks which set of controls is shown and initializes it. DoDataExchange
 * either builds an address from the combos and checks it by a round trip through m_api, or loads
 * the stored "dev,address" back into the combos, falling back to a default address. The Enter
 * button commits through UpdateData(true) and closes the dialog, while the keypad buttons edit
 * EditAddress at the caret.
 */
using System;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// Summary description for DeviceControl.
	/// </summary>
	public partial class DeviceControl : DriverControl
	{
		public override string Group
		{
			get
			{
				return base.Group;
			}
			set
			{
				// The base value is stored first, so the Group comparisons made later during
				// initialization already see the new group.
				base.Group = value;
				if(Model<4){
					ShowStandardDialogControls( true);
					ShowNativeDialogControls( false);
					ControlInitialize((string)m_api["dev,address"]);
				}
				else{
					ShowStandardDialogControls( false);
					ShowNativeDialogControls( true);
					ControlInitializeNative();
				}
			}
		}

		/// <summary>
		/// Read from m_api "dev,model" on every access; Convert.ToUInt16 throws if the stored value
		/// cannot be converted or is out of range.
		/// </summary>
		private ushort Model
		{
			get
			{
				object obj = m_api["dev,model"];
				return Convert.ToUInt16(obj);
			}
		}

		/// <summary>
		/// Returns 0 on success and 0xFFFFFFFF on failure; models 4 and above go entirely to
		/// DoDataExchangeNative.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{
			if(Model>=4)return DoDataExchangeNative( bSave);
			
			byte[] tmp1 = null;
			string strAdd;
					
			// An empty m_Tbl leaves nothing to map a device index to a name, so the exchange fails
			// at once.
			if ( m_Tbl.Count == 0) return 0xFFFFFFFF;

			if (bSave)
			{
				bool bBitDevice=false;
				// Bit addressing is chosen only by the group string "guibitdevice"; any other
				// group builds a word address.
				if (Group == "guibitdevice")
					bBitDevice = true;

				if( bBitDevice)
				{
					// I/O on models 0 and 3 carries a slot, so type I, file 1, slot 2, address 3
					// and bit 4 give "I1:2.3/4".
					if((ComboDeviceType.Text == "I" || ComboDeviceType.Text == "O")&&(Model==0||Model==3))
						strAdd = ComboDeviceType.Text + ComboFileNum.Text + ":" + ComboSlotNum.Text + "." + EditAddress.Text + "/" + ComboSubElementNum.Text;
					else	
						strAdd = ComboDeviceType.Text + ComboFileNum.Text + ":" + EditAddress.Text + "/" + ComboSubElementNum.Text;
				}
				else
				{
					// Timer, counter and control words name a member after a dot, for example
					// "T4:5.ACC".
					if (ComboDeviceType.Text == "T" || ComboDeviceType.Text == "C" || ComboDeviceType.Text == "R")
						strAdd = ComboDeviceType.Text + ComboFileNum.Text + ":" + EditAddress.Text + "." + ComboSubElementNum.Text;
					else if((ComboDeviceType.Text == "I" || ComboDeviceType.Text == "O")&&(Model==0||Model==3))
						strAdd = ComboDeviceType.Text + ComboFileNum.Text + ":" + ComboSlotNum.Text + "." + EditAddress.Text;
					else	
						strAdd = ComboDeviceType.Text + ComboFileNum.Text + ":" + EditAddress.Text;
				}

				// The address is accepted only if it parses into a device item and formats back
				// again, and the reformatted text is what gets stored.
				if( 0 == m_api.StringToDeviceItem(Model, strAdd, ref( tmp1), bBitDevice) &&
					0 == m_api.DeviceItemToString(Model, tmp1, ref( strAdd), bBitDevice))
				{
					m_api["dev,address"] = strAdd;
					return 0;
				}
			}
			else
			{
				string strResult;

				strResult = (string)m_api["dev,address"];

				bool bBitDevice = false;
				if (Group == "guibitdevice")
					bBitDevice = true;
	
				// The load path parses the stored address and then unpacks the item's bytes into
				// the controls.
				if( 0 == m_api.StringToDeviceItem(Model, strResult, ref( tmp1), bBitDevice))
				{
					// Bytes 2–3 are read as a little-endian index into m_Tbl and m_Tbl2, bytes 4–5
					// as the element address, bytes 6–7 as the file number, and the low 5 bits of
					// byte 0 as the sub-element.
					ushort nValueToShow;
					nValueToShow = tmp1[2];
					nValueToShow |= (ushort)(( tmp1[3]) << 8);

					ushort nDisplayAddr;
					nDisplayAddr = tmp1[4];
					nDisplayAddr |= (ushort)(( tmp1[5]) << 8);
	
					ushort nDisplayNum;
					nDisplayNum = tmp1[6];
					nDisplayNum |= (ushort)(( tmp1[7]) << 8);

					byte nDisplaySubElement;
					nDisplaySubElement = (byte)(tmp1[0] & 0x1f); // 5 bits for sub-element

					// m_Tbl gives the device type name, and m_Tbl2 gives the member name that T, C
					// and R select by text.
					string strDevName = (string)m_Tbl[(int)nValueToShow];
					string strCurSub = (string)m_Tbl2[(int)nValueToShow];

					if( strDevName == "SINT")
					{
						// SINT addresses count bytes, so the element address is doubled and bits
						// above 7 move into the next byte: address 5 with bit 10 becomes address
						// 11 with bit 2.
						nDisplayAddr *= 2;
						if( nDisplaySubElement > 7)
						{
							nDisplayAddr++;
							nDisplaySubElement -= 8;
						}
					} 

					else if( strDevName == "ST") nDisplayAddr /= 64;
					// A null or empty type name skips the controls and falls through to loading
					// the default address below.
					if (strDevName != null && strDevName != "")
					{
						ComboDeviceType.Text = strDevName;
						if( bBitDevice)
						{
							ComboSubElementNum.Enabled = true;
							ComboSubElementNum.Items.Clear();
							// For bit access, T, C and R offer named status bits selected by text;
							// the other types offer numbered bits selected by index.
							if (strDevName == "T")
							{
								ComboSubElementNum.Items.Add("EN");
								ComboSubElementNum.Items.Add("TT");
								ComboSubElementNum.Items.Add("DN");
								ComboSubElementNum.Text = strCurSub;
							}
							else if (strDevName == "C")
							{
								ComboSubElementNum.Items.Add("CU");
								ComboSubElementNum.Items.Add("CD");
								ComboSubElementNum.Items.Add("DN");
								ComboSubElementNum.Items.Add("OV");
								ComboSubElementNum.Items.Add("UN");
								ComboSubElementNum.Items.Add("UA");
								ComboSubElementNum.Text = strCurSub;
							}
							else if (strDevName == "R")
							{
								ComboSubElementNum.Items.Add("EN");
								ComboSubElementNum.Items.Add("EU");
								ComboSubElementNum.Items.Add("DN");
								ComboSubElementNum.Items.Add("EM");
								ComboSubElementNum.Items.Add("ER");
								ComboSubElementNum.Items.Add("UL");
								ComboSubElementNum.Items.Add("IN");
								ComboSubElementNum.Items.Add("FD");
								ComboSubElementNum.Text = strCurSub;
							}
							else if (strDevName == "I" || strDevName == "O")
							{
								// Model 1 lists I/O bits in octal, "0" to "17". Other models list
								// them in decimal and keep the slot in the address's high byte, so
								// 0x0203 becomes slot 2, address 3.
								if(Model==1)
								{
									for (long i=0; i<16; i++)
										ComboSubElementNum.Items.Add(Convert.ToString(i, 8));
								} else {
									for (long i=0; i<16; i++)
										ComboSubElementNum.Items.Add(Convert.ToString(i, 10));
									byte nTmpSlot = (byte)(nDisplayAddr >> 8);
									nDisplayAddr &= 0x00ff;
									ComboSlotNum.SelectedIndex = nTmpSlot;
								}
								// SelectedIndex is the raw sub-element number, so it has to fall
								// within the list just filled (16, 32 or 8 entries), or the combo
								// throws.
								ComboSubElementNum.SelectedIndex = nDisplaySubElement;
							}
							else if (strDevName == "BOOL" || strDevName == "DINT" || strDevName == "L")
							{
								for (long i=0; i<32; i++)
									ComboSubElementNum.Items.Add(Convert.ToString(i, 10));
								ComboSubElementNum.SelectedIndex = nDisplaySubElement;
							}
							else if (strDevName == "SINT")
							{
								for (long i=0; i<8; i++)
									ComboSubElementNum.Items.Add(Convert.ToString(i, 10));
								ComboSubElementNum.SelectedIndex = nDisplaySubElement;
							}
							else
							{
								for (long i=0; i<16; i++)
									ComboSubElementNum.Items.Add(Convert.ToString(i, 10));
								ComboSubElementNum.SelectedIndex = nDisplaySubElement;
							}
							ComboSubElementNum.Enabled = true;
						} else
						{
							// For word access only T, C and R have selectable members; for every
							// other type the sub-element combo is disabled.
							ComboSubElementNum.Items.Clear();
							if (strDevName == "T")
							{
								ComboSubElementNum.Items.Add("PRE");
								ComboSubElementNum.Items.Add("ACC");
								ComboSubElementNum.Text = strCurSub;
								ComboSubElementNum.Enabled = true;
							}
							else if (strDevName == "C")
							{
								ComboSubElementNum.Items.Add("PRE");
								ComboSubElementNum.Items.Add("ACC");
								ComboSubElementNum.Text = strCurSub;
								ComboSubElementNum.Enabled = true;
							}
							else if (strDevName == "R")
							{
								ComboSubElementNum.Items.Add("LEN");
								ComboSubElementNum.Items.Add("POS");
								ComboSubElementNum.Text = strCurSub;
								ComboSubElementNum.Enabled = true;
							}
							else if (strDevName == "I" || strDevName == "O")
							{
								if(Model==1)
								{
									for (long i=0; i<16; i++)
										ComboSubElementNum.Items.Add(Convert.ToString(i, 8));
								} else {
									// The slot is split off the high byte the same way as in the
									// bit case, for models other than 1.
									byte nTmpSlot = (byte)(nDisplayAddr >> 8);
									nDisplayAddr &= 0x00ff;
									ComboSlotNum.SelectedIndex = nTmpSlot;
								}
								ComboSubElementNum.Enabled = false;
							}
							else
							{
								ComboSubElementNum.Enabled = false;
							}
						}
						ComboFileNum.Text = nDisplayNum.ToString();
						// Model 1 I/O addresses are shown in octal, so 8 appears as "10".
						if(( strDevName == "I" || strDevName == "O") && (Model==1))
							EditAddress.Text = Convert.ToString(nDisplayAddr, 8);
						else EditAddress.Text = nDisplayAddr.ToString();
						return 0;
					}
				}
				
				// The default kind passed to GetDefaultAddress is 0 for system devices, 1 for bit
				// devices and 2 otherwise.
				byte nDefType;
				if (Group == "guidsystemdevice")
					nDefType = 0;
				else if (Group == "guibitdevice")
					nDefType = 1;
				else
					nDefType = 2;
				m_api.GetDefaultAddress(Model, nDefType, ref tmp1);
				m_api.DeviceItemToString(Model, tmp1, ref strResult, bBitDevice);
				m_api["dev,address"] = strResult;
				// After the default is stored, the method calls itself so that the default is
				// loaded through the same parse path above.
				return DoDataExchange(bSave);
			}
			// Reached when the save round trip fails; the stored address is left unchanged.
			return 0xFFFFFFFF;
		}

		private void DeviceControl_Load(object sender, System.EventArgs e)
		{
			// Selecting all of the address text lets the first keypad press replace it.
			EditAddress.Select();
			EditAddress.SelectAll();
			tbTagName.Text =(string)m_api["dev,address"];
			if(Model<4){
				BtnEnt.Text="ENT";
			}
			else{
				BtnEnt.Text="ENTER";
			}
		}

		private void BtnEnt_Click(object sender, System.EventArgs e)
		{
			string current_value=(string)m_api["dev,address"];
			if(Model<4){
				// Standard mode needs a device type selected and a non-empty address; otherwise it
				// beeps and returns focus for correction.
				if(ComboDeviceType.SelectedIndex == -1)
				{
					ComboDeviceType.SelectAll();
					ComboDeviceType.Focus();
					MessageBeep(0);
					return;
				}
					
				if(EditAddress.Text.Length > 0)
				{
					if(UpdateData(true) == 0)
					{
						PerformClosed(this, new EventArgs());
						return;
					}
				}
				EditAddress.SelectAll();
				EditAddress.Focus();
				MessageBeep(0);
			}
			else
			{
				// Native mode needs a tag name and a successful exchange before it closes.
				if((tbTagName.Text.Length > 0) && (UpdateData(true) == 0))
				{
					PerformClosed(this, new EventArgs());
					return;
				}
				tbTagName.SelectAll();
				tbTagName.Focus();
				MessageBeep(0);
			}
		}

		private void Btn0_Click(object sender, System.EventArgs e)
		{
			// Each keypad button inserts its character at the caret through AddAddressString.
			AddAddressString("0");
		}

		private void Btn1_Click(object sender, System.EventArgs e)
		{
			AddAddressString("1");
		}

		private void Btn2_Click(object sender, System.EventArgs e)
		{
			AddAddressString("2");
		}

		private void Btn3_Click(object sender, System.EventArgs e)
		{
			AddAddressString("3");
		}

		private void Btn4_Click(object sender, System.EventArgs e)
		{
			AddAddressString("4");
		}

		private void Btn5_Click(object sender, System.EventArgs e)
		{
			AddAddressString("5");
		}

		private void Btn6_Click(object sender, System.EventArgs e)
		{
			AddAddressString("6");
		}

		private void Btn7_Click(object sender, System.EventArgs e)
		{
			AddAddressString("7");
		}

		private void Btn8_Click(object sender, System.EventArgs e)
		{
			AddAddressString("8");
		}

		private void Btn9_Click(object sender, System.EventArgs e)
		{
			AddAddressString("9");
		}

		private void BtnA_Click(object sender, System.EventArgs e)
		{
			AddAddressString("A");
		}

		private void BtnB_Click(object sender, System.EventArgs e)
		{
			AddAddressString("B");
		}

		private void BtnC_Click(object sender, System.EventArgs e)
		{
			AddAddressString("C");
		}

		private void BtnD_Click(object sender, System.EventArgs e)
		{
			AddAddressString("D");
		}

		private void BtnE_Click(object sender, System.EventArgs e)
		{
			AddAddressString("E");
		}

		private void BtnF_Click(object sender, System.EventArgs e)
		{
			AddAddressString("F");
		}

		private void BtnSep_Click(object sender, System.EventArgs e)
		{
			// The separator button inserts its own caption, so changing that caption changes the
			// character typed.
			AddAddressString(BtnSep.Text);
		}

		private void BtnBack_Click(object sender, System.EventArgs e)
		{
			int nStartPos = EditAddress.SelectionStart;
			int nLen = EditAddress.SelectionLength;
			String strText = EditAddress.Text.ToString();
			// With the caret at the start and no selection there is nothing to delete, so the
			// method only refocuses.
			if(nLen == 0 && nStartPos == 0)
			{
				EditAddress.Select(0, 0);
				EditAddress.Focus();
				return;
			}

			// With no selection, one character before the caret is removed: in "N7:12" with the
			// caret at 5, the result is "N7:1" with the caret at 4.
			if(nLen <= 0)
			{
				nLen = 1;
				nStartPos--;
			}
			strText = strText.Remove(nStartPos, nLen);
			EditAddress.Text = strText;
			EditAddress.Select(nStartPos, 0);
			EditAddress.Focus();
		}

		private void BtnClr_Click(object sender, System.EventArgs e)
		{
			EditAddress.Text = "";
			EditAddress.Focus();
		}

		/// <summary>
		/// Replaces any selection with strAdd and puts the caret after it: in "N7:15" with "5"
		/// selected, inserting "3" gives "N7:13" with the caret at 5.
		/// </summary>
		private void AddAddressString(string strAdd)
		{
			int index = EditAddress.SelectionStart;
			int length = EditAddress.SelectionLength;
			String strText = EditAddress.Text.ToString();
			if(length > 0)
			{
				strText = strText.Remove(index, length);
			}
			strText = strText.Insert(index, strAdd);
			EditAddress.Text = strText;
			EditAddress.Select(index + strAdd.Length, 0);
			EditAddress.Focus();
		}
	}
}
