/*
 * Fills and shows the address-entry dialog in two layouts: a standard one, where device-type,
 * file, slot and sub-element combos plus a keypad form an address, and a native one, where a tag
 * tree and array-dimension controls form a tag address. The device-type handler rebuilds the
 * combos from Group and Model, and the two Show...DialogControls methods switch which set of
 * controls is visible. DoDataExchangeNative checks an address by passing it through m_api's
 * StringToDeviceItem, and when saving also back through DeviceItemToString, before storing it
 * under m_api["dev,address"]. DrawTree, AddDataType and SetNodeColor build the tag tree from
 * m_DriverStorage, giving expandable nodes a placeholder "DummyNode" child with a null Tag.
 */
namespace BradeVel.Drivers.ROC_ETIP
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Text;

	public partial class DeviceControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		#region device dialog handlers
		/// <summary>
		/// Every call first clears all three combos and restores the file-number layout (file combo
		/// shown, ":" delimiter, slot combo hidden), so the slot layout appears only when a later
		/// branch turns it back on.
		/// </summary>
		void ComboDeviceType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ComboSubElementNum.Items.Clear();
			ComboFileNum.Items.Clear();
			ComboSlotNum.Items.Clear();
			ComboSlotNum.Enabled = false;
			ComboSlotNum.Visible = false;
			ComboFileNum.Visible = true;
			lbElementDelimiter.Text = ":";
			lbSlotDelimiter.Visible = false;
		
			// In the bit-device group the sub-element combo lists bit numbers or bit names and is
			// always refilled; other groups mostly disable it instead.
			if (Group == "guibitdevice")
			{
				switch (ComboDeviceType.Text)
				{
					// File numbers here start at 3 and stop at 255, so SelectedIndex 6 preselects
					// "9" (3 + 6).
					case "I":	//0
						for(long i=0;i<32;i++)
						{
							ComboSubElementNum.Items.Add(Convert.ToString(i,10));
						}
						for(long i=3;i<256;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 6;
						break;
					// These three types share one list: bits 0..31 and files 0..999, with index 0
					// preselecting file "0".
					case "O":	//1
					case "S":	//2	
					case "B":	//3			
						for(long i=0;i<32;i++)
						{
							ComboSubElementNum.Items.Add(Convert.ToString(i,10));
						}
						for(long i=0;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 0;
						break;
					// Timers get only eight sub-element entries, 0..7.
					case "T":	//4
						for(long i=0;i<8;i++)
						{
							ComboSubElementNum.Items.Add(Convert.ToString(i,10));
						}
						for(long i=0;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 0;
						break;
					// Model 1 keeps the file layout but shows sub-elements in octal, so i = 8
					// shows "10" and i = 15 shows "17"; any other model switches to the slot
					// layout with decimal entries and a "." delimiter.
					case "C":	//5
						// IPACS Addressing.......
						if (Model == 1)
						{
							for(long i=0;i<16;i++)
							{
								ComboSubElementNum.Items.Add(Convert.ToString(i,8));
							}
						}
						else
						{	// Wsm Addressing....
							for(long i=0;i<16;i++)
							{
								ComboSubElementNum.Items.Add(Convert.ToString(i,10));
							}
							ComboFileNum.Visible = false;
							lbElementDelimiter.Text = ".";
							lbSlotDelimiter.Visible = true;

							for(long i = 0; i < 64; i++)
							{
								ComboSlotNum.Items.Add(Convert.ToString(i, 10));
							}
							ComboSlotNum.Enabled = true;
							ComboSlotNum.Visible = true;
							ComboSlotNum.SelectedIndex = 0;
						}
						// The fixed file "1" is added and locked in both layouts, even when the
						// file combo is hidden.
						ComboFileNum.Items.Add("1");
						ComboFileNum.Enabled = false;
						ComboFileNum.SelectedIndex = 0;
						break;
					// Same as "C" except the locked file number is "0".
					case "R":	//6
						// IPACS Addressing.......
						if (Model == 1)
						{
							for(long i=0;i<16;i++)
							{
								ComboSubElementNum.Items.Add(Convert.ToString(i,8));
							}
						}
						else
						{	// Wsm Addressing....
							for(long i=0;i<16;i++)
							{
								ComboSubElementNum.Items.Add(Convert.ToString(i,10));
							}
							ComboFileNum.Visible = false;
							lbElementDelimiter.Text = ".";
							lbSlotDelimiter.Visible = true;

							for(long i = 0; i < 64; i++)
							{
								ComboSlotNum.Items.Add(Convert.ToString(i, 10));
							}
							ComboSlotNum.Enabled = true;
							ComboSlotNum.Visible = true;
							ComboSlotNum.SelectedIndex = 0;
						}
						ComboFileNum.Items.Add("0");
						ComboFileNum.Enabled = false;
						ComboFileNum.SelectedIndex = 0;
						break;
					// Sixteen word bits and a locked file "2"; no slot layout, so the slot combo
					// stays empty.
					case "N":	//7
						for(long i=0;i<16;i++)
						{
							ComboSubElementNum.Items.Add(Convert.ToString(i,10));	//word bit
						}
						ComboFileNum.Items.Add("2");
						ComboFileNum.Enabled = false;
						ComboFileNum.SelectedIndex = 0;
						break;
					// Named bits replace numbers here; files start at 3, so index 1 preselects
					// "4".
					case "F":
						ComboSubElementNum.Items.Add("EN");
						ComboSubElementNum.Items.Add("TT");
						ComboSubElementNum.Items.Add("DN");
						for(long i=3;i<1000;i++)
						{					//8
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 1;
						break;
					// Files start at 3, so index 2 preselects "5".
					case "A":	//9
						ComboSubElementNum.Items.Add("CU");
						ComboSubElementNum.Items.Add("CD");
						ComboSubElementNum.Items.Add("DN");
						ComboSubElementNum.Items.Add("OV");
						ComboSubElementNum.Items.Add("UN");
						ComboSubElementNum.Items.Add("UA");
						for(long i=3;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 2;
						break;
					// Files start at 3, so index 3 preselects "6".
					case "D":	//10
						ComboSubElementNum.Items.Add("EN");
						ComboSubElementNum.Items.Add("EU");
						ComboSubElementNum.Items.Add("DN");
						ComboSubElementNum.Items.Add("EM");
						ComboSubElementNum.Items.Add("ER");
						ComboSubElementNum.Items.Add("UL");
						ComboSubElementNum.Items.Add("IN");
						ComboSubElementNum.Items.Add("FD");
						for(long i=3;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 3;
						break;
					// Files start at 3, so index 4 preselects "7".
					case "ST":	//11
					{
						for(long i=0;i<16;i++)
						{
							ComboSubElementNum.Items.Add(Convert.ToString(i,10));	//word bit
						}
						for(long i=3;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 4;
					}	
						break;
					// Files start at 3, so index 6 preselects "9", the same default as "BOOL".
					case "L":	//12
					{
						for(long i=0;i<16;i++)
						{
							ComboSubElementNum.Items.Add(Convert.ToString(i,10));	//word bit
						}
						for(long i=3;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 6;
					}	
						break;
					case "BOOL":	//13
					{
						for(long i=0;i<16;i++)
						{
							ComboSubElementNum.Items.Add(Convert.ToString(i,10));	
						}
						for(long i=3;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 6;
					}	
						break;
					// Unlike the neighbouring cases, index 0 here preselects file "3".
					case "INT":		//14
					{
						for(long i=0;i<16;i++)
						{
							ComboSubElementNum.Items.Add(Convert.ToString(i,10));	
						}
						for(long i=3;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 0;
					}	
						break;
					// Files start at 0 here, so index 0 preselects "0".
					case "REAL":	//15
					{						
						for(long i=0;i<16;i++)
						{
							ComboSubElementNum.Items.Add(Convert.ToString(i,10));
						}
						for(long i=0;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 0;
					}		
						break;
					default:
						break;
				}
				ComboSubElementNum.SelectedIndex = 0;
			}
			else
			{
				// In this branch the sub-element combo's Enabled flag is not reset at the top, so
				// its state comes only from the case taken; the default case leaves it as it was.
				switch (ComboDeviceType.Text)
				{
					// Locked file "1"; only Model 0 or 3 switches to the slot layout with slots
					// 0..63.
					case "L":
						ComboSubElementNum.Enabled = false;
						ComboFileNum.Items.Add("1");
						ComboFileNum.Enabled = false;
						ComboFileNum.SelectedIndex = 0;
					{
						if ((Model == 0)||(Model == 3))
						{
							ComboFileNum.Visible = false;
							lbElementDelimiter.Text = ".";
							lbSlotDelimiter.Visible = true;

							for(long i = 0; i < 64; i++)
							{
								ComboSlotNum.Items.Add(Convert.ToString(i, 10));
							}
							ComboSlotNum.Enabled = true;
							ComboSlotNum.Visible = true;
							ComboSlotNum.SelectedIndex = 0;
						}
					}
						break;
					// Mirrors "L" with a locked file "0".
					case "REAL":
						ComboSubElementNum.Enabled = false;
						ComboFileNum.Items.Add("0");
						ComboFileNum.Enabled = false;
						ComboFileNum.SelectedIndex = 0;
					{
						if ((Model == 0)||(Model == 3))
						{
							ComboFileNum.Visible = false;
							lbElementDelimiter.Text = ".";
							lbSlotDelimiter.Visible = true;

							for(long i = 0; i < 64; i++)
							{
								ComboSlotNum.Items.Add(Convert.ToString(i, 10));
							}
							ComboSlotNum.Enabled = true;
							ComboSlotNum.Visible = true;
							ComboSlotNum.SelectedIndex = 0;
						}
					}
						break;
					// Locked file "2", and no slot layout for any model.
					case "DINT":
						ComboSubElementNum.Enabled = false;
						ComboFileNum.Items.Add("2");
						ComboFileNum.Enabled = false;
						ComboFileNum.SelectedIndex = 0;
						break;
					case "BOOL":
						ComboSubElementNum.Enabled = false;
						for(long i=3;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 0;
						break;
					// Two named sub-elements; files start at 3, so index 1 preselects "4".
					case "SINT":
						ComboSubElementNum.Items.Add("PRE");
						ComboSubElementNum.Items.Add("ACC");
						ComboSubElementNum.Enabled = true;
						ComboSubElementNum.SelectedIndex = 0;
						for(long i=3;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 1;
						break;
					// Same sub-elements as "SINT"; index 2 preselects "5".
					case "I":
						ComboSubElementNum.Items.Add("PRE");
						ComboSubElementNum.Items.Add("ACC");
						ComboSubElementNum.Enabled = true;
						ComboSubElementNum.SelectedIndex = 0;
						for(long i=3;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 2;
						break;
					// Index 3 of the list starting at 3 preselects "6".
					case "O":
						ComboSubElementNum.Items.Add("LEN");
						ComboSubElementNum.Items.Add("POS");
						ComboSubElementNum.Enabled = true;
						ComboSubElementNum.SelectedIndex = 0;
						for(long i=3;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 3;
						break;
					// Index 4 preselects "7".
					case "S":
						ComboSubElementNum.Enabled = false;
						for(long i=3;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 4;
						break;
					// Index 5 preselects "8".
					case "T":	
						ComboSubElementNum.Enabled = false;
						for(long i=3;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 5;
						break;
					case "C":	
					case "R":	
					case "N":
					case "ST":
						ComboSubElementNum.Enabled = false;
						for(long i= 3;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 6;
						break;
					// Files 3..255 here, and index 6 preselects "9".
					case "B":	
						ComboSubElementNum.Enabled = false;
						for(long i=3;i<256;i++)
						{					
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 6;
						break;
					// Files start at 0, so index 0 preselects "0".
					case "F":	
					case "A":
					case "D":
					case "INT":
						ComboSubElementNum.Enabled = false;
						for(long i=0;i<1000;i++)
						{
							ComboFileNum.Items.Add(Convert.ToString(i, 10));
						}
						ComboFileNum.Enabled = true;
						ComboFileNum.SelectedIndex = 0;
						break;
					default:
						break;
				}
			}
		}
		/// <summary>
		/// Toggles only the hex digit keys A–F; the decimal keys are left as they are.
		/// </summary>
		void ShowHexButtons(bool Show)
		{
			BtnA.Visible = Show;
			BtnB.Visible = Show;
			BtnC.Visible = Show;
			BtnD.Visible = Show;
			BtnE.Visible = Show;
			BtnF.Visible = Show;
		}
		#endregion

		#region dialog design handlers
		/// <summary>
		/// Showing also sets the control size and puts the Enter button at the lower right; hiding
		/// only moves Enter to tab position 36.
		/// </summary>
		void ShowStandardDialogControls(bool Show)
		{
			if (Show)
			{
				this.Size = new Size(200,144);
				
				BtnEnt.Location = new Point(152, 120);
				BtnEnt.Size = new Size(48,24);				
				BtnEnt.TabIndex = 25;
			}
			else
			{
				BtnEnt.TabIndex = 36;
			}				

			// hide the following controls
			ComboFileNum.Visible = Show;
			// Every control below is set straight to Show, including the slot combo and slot
			// delimiter that the device-type handler shows only for slot layouts.
			ComboSlotNum.Visible = Show;
			ComboSubElementNum.Visible = Show; 
			ComboDeviceType.Visible = Show;
			Btn0.Visible = Show;
			Btn1.Visible = Show;
			Btn2.Visible = Show;
			Btn3.Visible = Show;
			Btn4.Visible = Show;
			Btn5.Visible = Show;
			Btn6.Visible = Show;
			Btn7.Visible = Show;
			Btn8.Visible = Show;
			Btn9.Visible = Show;
			BtnBack.Visible = Show;
			BtnA.Visible = Show;
			BtnB.Visible = Show;
			BtnC.Visible = Show;
			BtnD.Visible = Show;
			BtnE.Visible = Show;
			BtnF.Visible = Show;
			BtnSep.Visible = Show;
			BtnClr.Visible = Show;
			ComboSlotNum.Visible = Show;
			EditAddress.Visible = Show;
			lbElementDelimiter.Visible = Show;
			lbSlotDelimiter.Visible = Show;
			lbSubElementDelimiter.Visible = Show;
		}
		#endregion

		#region native dialog handlers
		/// <summary>
		/// Strips a trailing numeric member and then the array index of the last name part, e.g.
		/// "Prog.Tag[2].5" drops ".5" to give "Prog.Tag[2]", then '[' at offset 3 of "Tag[2]" gives
		/// Substring(0, 4 + 3 + 1) = "Prog.Tag"; without any dot, "Tag[3]" gives Substring(0, -1 +
		/// 3 + 1) = "Tag".
		/// </summary>
		string TrimLastArrayBit(string strAddress)
		{
			string strReturn = null;
			string strEndOfAddress = null;
			// remove all trailing '.' characters
			while(strAddress.Length > 0 && strAddress[strAddress.Length -1] == '.')
			{
				strAddress = strAddress.Substring(0, (strAddress.Length - 1));
			}

			// An empty or all-dot address yields null rather than an empty string.
			if ( strAddress.Length == 0 )
			{
				return strReturn;
			}

			// look for a valid array bit
			int nArrayBitStart = strAddress.LastIndexOf('.');
			if ( nArrayBitStart != -1 )
			{
				// check to see if it is an array bit ( strAddress should end with '.' + <number> )
				bool bArrayBit;
				bArrayBit = true;
				try 
				{
					// Parsing is used only as a test: a suffix such as ".Member" fails and is
					// kept, a suffix such as ".5" succeeds and is removed.
					int.Parse(strAddress.Substring(nArrayBitStart+1));
				}
				catch
				{
					bArrayBit = false;
				}

				if ( bArrayBit ) 
				{
					// we have it - remove array bit then check for array details
					strReturn = strAddress.Substring(0, nArrayBitStart);
				}
				else 
				{
					strReturn = strAddress;
				}
			}
			else 
			{
				strReturn = strAddress;
			}
			
			// now chop off whole tag name
			nArrayBitStart = strReturn.LastIndexOf('.');
			int nArrayStart;
			if ( nArrayBitStart != -1 )
			{
				strEndOfAddress = strReturn.Substring(nArrayBitStart+1);
				nArrayStart = nArrayBitStart;
			}
			else 
			{
				strEndOfAddress = strReturn;
				nArrayStart = -1;
			}


			// now if it is an aray, chop off the last part of the tag name
			nArrayBitStart = strEndOfAddress.IndexOf('[');
			if ( nArrayBitStart != -1 )
			{
				// we have it - remove array bit then check for array details
				strReturn = strReturn.Substring(0, nArrayStart + nArrayBitStart + 1);
			}
			
			return strReturn;
		}
		/// <summary>
		/// Returns 0 when the address is accepted and UInt32.MaxValue otherwise, including when no
		/// storage is loaded.
		/// </summary>
		uint DoDataExchangeNative(bool bSave)
		{
			if (m_DriverStorage == null)
			{
				return UInt32.MaxValue;
			}
			string address;
			bool bRequireFileNumber = false;
			byte[] pDevice = null;
			bool bGuids;
			byte[] pAddr = null;
			if(bSave)
			{			
				if(!BtnEnt.Enabled)
				{//no attribute selected
					return UInt32.MaxValue;
				}
				// The address is rebuilt from the tag name, e.g. "Arr[1].3" trims to "Arr"; with
				// dimensions 4 and 2 enabled it becomes "Arr[4,2]", and in the bit group with bit
				// 7 enabled "Arr[4,2].7".
				address = TrimLastArrayBit(tbTagName.Text);
				bRequireFileNumber = false;

				// Only the bit-device group asks for a bit suffix, and the same flag is passed to
				// the m_api conversions.
				if (Group == "guibitdevice")
				{
					bRequireFileNumber = true;
				}

				if(udDim0.Enabled)
				{
					address += "[" + udDim0.Text;
				}
				if(udDim1.Enabled)
				{
					address += "," + udDim1.Text;
				}
				if(udDim2.Enabled)
				{
					address += "," + udDim2.Text;
				}
				if(udDim0.Enabled)
				{
					address += "]";
				}

				if(bRequireFileNumber && cbNativeBit.Enabled)
				{
					address += "." + cbNativeBit.Text;
				}

				if(address.Length > 255)
				{
					MessageBox.Show(m_RM.GetString("TAG_ADDR_LENGTH"), m_RM.GetString("TAG_ADDR_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					return UInt32.MaxValue;
				}

				//check if string correct
				if(m_api.StringToDeviceItem(Model, address, out pDevice, bRequireFileNumber) == (uint)0)
				{
					if(m_api.DeviceItemToString(Model, pDevice, out address, bRequireFileNumber) == (uint)0)
					{
						m_api["dev,address"] = address;
						return (uint)0;
					}
				}
			}
			else
			{
				// Loading only checks that the stored address parses; no dialog control is filled
				// here.
				address = (string)m_api["dev,address"];
				bGuids = false;

				if (Group == "guibitdevice")
				{
					bGuids = true;
				}
				//check if in gui buf correct
				if(m_api.StringToDeviceItem(Model, address, out pAddr, bGuids) == 0)
				{
					return (uint)0;
				}
			}
			return UInt32.MaxValue;
		}
		/// <summary>
		/// Showing sets the native size of 400 by 400; hiding leaves the size unchanged.
		/// </summary>
		void ShowNativeDialogControls(bool Show)
		{
			if (Show)
			{
				this.Size = new Size(400,400);
			}
			tbTagName.Visible = Show;
			udDim0.Visible = Show;
			udDim1.Visible = Show;
			udDim2.Visible = Show;
			cbNativeBit.Visible = Show;
			grpArray.Visible = Show;
			lbDim0.Visible = Show;
			tvEntryList.Visible = Show;
		}
		/// <summary>
		/// tagCounts is indexed by scope: entry 0 gates the unscoped tags, and every later index
		/// with a nonzero count gets a scope node; tag data itself comes from scanning all stored
		/// tags once per scope.
		/// </summary>
		void DrawTree(ushort [] tagCounts)
		{
			tvEntryList.Nodes.Clear();
			TreeNode tn;

			// first do root tags
			if (tagCounts[0] > 0)
			{
				for (int i = 0 ; i < m_DriverStorage.TagCount ; ++i)
				{
					TagEntry tEntry = m_DriverStorage.GetTag(i);
					// Disabled tags are skipped; NodeInfo.Index keeps the tag's position in
					// storage for later lookups.
					if (tEntry.ScopeIndex == (ushort)0 && !tEntry.IsDisabled)
					{
						tn = tvEntryList.Nodes.Add(tEntry.NameWithArray);
						NodeInfo ni = new NodeInfo();
						ni.Tag = tEntry;
						ni.Index = i;
						tn.Tag = ni;
						DataTypeEntry dtEntry = m_DriverStorage.GetDataType(tEntry.DataType);
						SetNodeColor(tn, dtEntry);
						if (dtEntry.SubItems.Count > 0)
						{
							// In the bit group LINT_TC tags get no placeholder child, so they
							// cannot be expanded.
							if(Group == "guibitdevice" && dtEntry.Name == "LINT_TC")
							{
							}
							else
							{
								tn.Nodes.Add("DummyNode").Tag = null;
							}
						}
					}
				}
			}

			// now do scoped root tacks
			for (int i = 1 ; i < tagCounts.Length ; ++i)
			{
				// A scope whose count is zero gets no node, even if storage holds tags for that
				// index.
				if (tagCounts[i] > 0)
				{
					string scopeName = m_DriverStorage.GetScopeNameWithPrefix((ushort)i);
					TreeNode tnScope = tvEntryList.Nodes.Add(scopeName);
					NodeInfo ni = new NodeInfo();
					ni.IsScope = true;
					tnScope.Tag = ni;
					for (int j = 0 ; j < m_DriverStorage.TagCount ; ++j)
					{
						TagEntry tEntry = m_DriverStorage.GetTag(j);
						if (tEntry.ScopeIndex == (ushort)i && !tEntry.IsDisabled)
						{
							tn = tnScope.Nodes.Add(tEntry.NameWithArray);
							ni = new NodeInfo();
							ni.Tag = tEntry;
							ni.Index = j;
							tn.Tag = ni;
							DataTypeEntry dtEntry = m_DriverStorage.GetDataType(tEntry.DataType);
							SetNodeColor(tn, dtEntry);
							if (dtEntry.SubItems.Count > 0)
							{
								if(Group == "guibitdevice" && dtEntry.Name == "LINT_TC")
								{
								}
								else
								{
									tn.Nodes.Add("DummyNode").Tag = null;
								}

							}
						}
					}				
				}
			}

		}
		/// <summary>
		/// Colours a node by fitness for the current Group: dark gray for entries that don't fit,
		/// dark slate gray for structures, black otherwise.
		/// </summary>
		void SetNodeColor(TreeNode treeNode, DataTypeEntry dtEntry)
		{
			// unselectable were specified otherwise
			if(Group == "guibitdevice" && dtEntry.Name == "LINT_TC")
			{
				treeNode.ForeColor = Color.DarkGray;
				return;
			}				

			// if this is a complex element show it until we decide if is valif
			treeNode.ForeColor = Color.Black;
			if (dtEntry.SubItems.Count > 0)
			{
				treeNode.ForeColor = Color.DarkSlateGray;
				return;
			}

			// optimize since have a look up table
			int dt = m_DriverStorage.DataTypeIndex(dtEntry.Name);
			
			switch(Group)
			{
				case "guidsystemdevice":	//BOOL,SINT,INT,DINT,REAL,L,STR,BIT,LINT_TC
					if(dt != 0 )
					{
						treeNode.ForeColor = Color.DarkGray;
					}
					break;
				case "guibitdevice":	//BOOL,SINT,INT,DINT,REAL,L,STR,BIT,LINT_TC
					// Types with a custom string size are grayed in the bit group as well as
					// indexes 1 and 5.
					if(dt == 1 || dt == 5 || dtEntry.CustomStringSize != 0 )
					{
						treeNode.ForeColor = Color.DarkGray;
					}
					break;
				case "guiworddevice":	//BOOL,SINT,INT,DINT,REAL,L,STR,BIT,LINT_TC
					if(dt == 4 )
					{
						treeNode.ForeColor = Color.DarkGray;
					}
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Adds one level of children for a structure node; each child inherits the parent's
		/// storage Index, so any depth maps back to the same top-level tag.
		/// </summary>
		void AddDataType(DataTypeEntry dtParentEntry, System.Windows.Forms.TreeNode trParentNode)
		{
			// now do its children
			for (int i = 0 ; i < dtParentEntry.SubItems.Count ; ++i)
			{
				SubEntry sEntry = (SubEntry)dtParentEntry.SubItems[i];
				TreeNode tnSubData = trParentNode.Nodes.Add(sEntry.NameWithArray);
							
				// The parent's Tag must be a NodeInfo, so this cannot be called for a placeholder
				// node, whose Tag is null.
				NodeInfo parentNi = (NodeInfo)trParentNode.Tag;
				NodeInfo childNi = new NodeInfo();
				childNi.Index = parentNi.Index;
				childNi.IsChild = true;
				childNi.Tag = sEntry;
				tnSubData.Tag = childNi;

				DataTypeEntry dtEntry = m_DriverStorage.GetDataType(sEntry.DataType);
				SetNodeColor(tnSubData, dtEntry);
				// Nested structures again get a placeholder so they can be expanded one level at a
				// time.
				if (dtEntry.SubItems.Count > 0)
				{
					if(Group == "guibitdevice" && dtEntry.Name == "LINT_TC")
					{
					}
					else
					{
						tnSubData.Nodes.Add("DummyNode").Tag = null;
					}
				}
			}
		}


		#endregion
	}
}
