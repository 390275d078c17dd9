/*
 * A Windows Forms control that shows and edits a table of function-code settings per device code;
 * each entry has a start address, a range, read and write function codes and their boundaries.
 * m_ListView holds the entries as MOD_TELVABEX_FuncItem objects sorted by StartAddressCompare, and
 * UpdateListView rebuilds the visible listView from it. A double-click opens a
 * MOD_TELVABEX_FuncCodeForm dialog, and ConfigList takes its result. ConfigList deletes the old
 * entry and lets AddList merge the new one into the same device code's entries, splitting or
 * dropping any it overlaps. Bit 0x2 of the model value shortens the default table and makes row
 * and entry indices be mapped into each other.
 */
#region 引用
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
#endregion
namespace BradeVel.Drivers.MOD_TELVABEX
{

	/// <summary>
	/// MOD_TELVABEX_FuncCodeControl에 대한 요약 설명입니다.
	/// </summary>
	public class MOD_TELVABEX_FuncCodeControl : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.ListView listView;
		private System.Windows.Forms.ColumnHeader colAddress;
		private System.Windows.Forms.ColumnHeader colRange;
		private System.Windows.Forms.ColumnHeader colRead;
		private System.Windows.Forms.ColumnHeader colRBoundary;
		private System.Windows.Forms.ColumnHeader colWrite;
		private System.Windows.Forms.ColumnHeader colWBoundary;


		/// <summary>
		/// Positions in this list are the IDs taken by ConfigList and DeleteList. AddList needs the
		/// entries of one device code to sit next to each other here.
		/// </summary>
		public System.Collections.ArrayList m_ListView = new ArrayList();
		/// <summary>
		/// Only bit 0x2 is tested here. When set, two default rows are left out and the
		/// double-click handler maps between rows and entries.
		/// </summary>
		private uint uimodel;
		private myCompare StartAddressCompare = new myCompare();


		private System.ComponentModel.Container components = null;

		//default constructor
		public MOD_TELVABEX_FuncCodeControl()
		{
			InitializeComponent();
		}

		//constructor
		public MOD_TELVABEX_FuncCodeControl(uint uimodel,bool bCustom):this()
		{
			// Stored before Set_m_ListView runs, because that method reads bit 0x2 to choose the
			// default rows.
			this.uimodel = uimodel;


			if(bCustom == false)
			{
				Set_m_ListView(bCustom);
			}
		}


		//destruct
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

		///////////////////////////////////////
		///    Windows Form Designer support

		/// <summary>
		/// Unable to UI Design when modify this>>
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MOD_TELVABEX_FuncCodeControl));
			this.listView = new System.Windows.Forms.ListView();
			this.colAddress = new System.Windows.Forms.ColumnHeader();
			this.colRange = new System.Windows.Forms.ColumnHeader();
			this.colRead = new System.Windows.Forms.ColumnHeader();
			this.colRBoundary = new System.Windows.Forms.ColumnHeader();
			this.colWrite = new System.Windows.Forms.ColumnHeader();
			this.colWBoundary = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			// 
			// listView
			// 
			this.listView.AccessibleDescription = resources.GetString("listView.AccessibleDescription");
			this.listView.AccessibleName = resources.GetString("listView.AccessibleName");
			this.listView.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("listView.Alignment")));
			this.listView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listView.Anchor")));
			this.listView.BackColor = System.Drawing.SystemColors.Window;
			this.listView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listView.BackgroundImage")));
			this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																						this.colAddress,
																						this.colRange,
																						this.colRead,
																						this.colRBoundary,
																						this.colWrite,
																						this.colWBoundary});
			this.listView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listView.Dock")));
			this.listView.Enabled = ((bool)(resources.GetObject("listView.Enabled")));
			this.listView.Font = ((System.Drawing.Font)(resources.GetObject("listView.Font")));
			this.listView.FullRowSelect = true;
			this.listView.GridLines = true;
			this.listView.HeaderStyle = ((System.Windows.Forms.ColumnHeaderStyle)(resources.GetObject("listView.HeaderStyle")));
			this.listView.HideSelection = false;
			this.listView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listView.ImeMode")));
			this.listView.LabelWrap = ((bool)(resources.GetObject("listView.LabelWrap")));
			this.listView.Location = ((System.Drawing.Point)(resources.GetObject("listView.Location")));
			this.listView.MultiSelect = false;
			this.listView.Name = "listView";
			this.listView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listView.RightToLeft")));
			this.listView.Size = ((System.Drawing.Size)(resources.GetObject("listView.Size")));
			this.listView.TabIndex = ((int)(resources.GetObject("listView.TabIndex")));
			this.listView.Text = resources.GetString("listView.Text");
			this.listView.View = System.Windows.Forms.View.Details;
			this.listView.Visible = ((bool)(resources.GetObject("listView.Visible")));
			this.listView.DoubleClick += new System.EventHandler(this.listView_DoubleClick);
			// 
			// colAddress
			// 
			this.colAddress.Text = resources.GetString("colAddress.Text");
			this.colAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colAddress.TextAlign")));
			this.colAddress.Width = ((int)(resources.GetObject("colAddress.Width")));
			// 
			// colRange
			// 
			this.colRange.Text = resources.GetString("colRange.Text");
			this.colRange.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRange.TextAlign")));
			this.colRange.Width = ((int)(resources.GetObject("colRange.Width")));
			// 
			// colRead
			// 
			this.colRead.Text = resources.GetString("colRead.Text");
			this.colRead.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRead.TextAlign")));
			this.colRead.Width = ((int)(resources.GetObject("colRead.Width")));
			// 
			// colRBoundary
			// 
			this.colRBoundary.Text = resources.GetString("colRBoundary.Text");
			this.colRBoundary.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colRBoundary.TextAlign")));
			this.colRBoundary.Width = ((int)(resources.GetObject("colRBoundary.Width")));
			// 
			// colWrite
			// 
			this.colWrite.Text = resources.GetString("colWrite.Text");
			this.colWrite.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colWrite.TextAlign")));
			this.colWrite.Width = ((int)(resources.GetObject("colWrite.Width")));
			// 
			// colWBoundary
			// 
			this.colWBoundary.Text = resources.GetString("colWBoundary.Text");
			this.colWBoundary.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("colWBoundary.TextAlign")));
			this.colWBoundary.Width = ((int)(resources.GetObject("colWBoundary.Width")));
			// 
			// MOD_TELVABEX_FuncCodeControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.listView);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MOD_TELVABEX_FuncCodeControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.EnabledChanged += new System.EventHandler(this.MOD_TELVABEX_FuncCodeControl_EnabledChanged);
			this.ResumeLayout(false);

		}

		public void SetPlcModelForListView(uint uimodel)
		{
			 // Only stores the value. Existing rows and entries keep their contents until
			 // Set_m_ListView or an edit runs.
			 this.uimodel = uimodel;
		}
		//set the member variable "m_ListView"(ArrayList)
		public bool Set_m_ListView(bool bCustom)
		{
			if(bCustom == false)
			{
				int i;
				// One array is refilled for every row; AddRange takes the strings at call time, so
				// later rows leave earlier ones unchanged.
				string[] items = new String[5];
				ListViewItem item;

				listView.Items.Clear();
				m_ListView.Clear();
				
				item = listView.Items.Add("000001");
				items[0] = "65536";
				items[1] = "01";
				items[2] = "2000";
				items[3] = "0F";
				items[4] = "800";
				item.SubItems.AddRange(items);

				// With bit 0x2 clear, four rows result (000001, 100001, 300001, 400001); with it
				// set, only the first and last.
				if((uimodel & 0x2) == 0)
				{
					item = listView.Items.Add("100001");
					items[0] = "65536";
					items[1] = "02";
					items[2] = "2000";
					items[3] = "--";
					items[4] = "----";
					item.SubItems.AddRange(items);

					item = listView.Items.Add("300001");
					items[0] = "65536";
					items[1] = "04";
					items[2] = "125";
					items[3] = "--";
					items[4] = "----";
					item.SubItems.AddRange(items);

				}
				item = listView.Items.Add("400001");
				items[0] = "65536";
				items[1] = "03";
				items[2] = "125";
				items[3] = "10";
				items[4] = "100";
				item.SubItems.AddRange(items);

				// Each row is parsed back into an entry through a form built with model 8, so
				// m_ListView holds the same defaults as the rows.
				for(i = 0; i < listView.Items.Count;i++)
				{
					ListViewItem item2 = listView.Items[i];
					MOD_TELVABEX_FuncCodeForm frm = new MOD_TELVABEX_FuncCodeForm(8,true,item2);

					frm.SetFuncItem(item2);
					m_ListView.Add(frm.m_stItem);
				}
				m_ListView.Sort(StartAddressCompare);
			}
			return true;		
		}

		private void AddDefaultItem(ref MOD_TELVABEX_FuncItem ItemTemp, uint uiDeviceCode)
		 {
			 // Here 0x10000 is 65536, 0x07D0 is 2000, 0x007D is 125, 0x0320 is 800 and 0x0064 is
			 // 100, the numbers of the default rows. Any other code leaves ItemTemp unchanged.
			 switch(uiDeviceCode)
			 {
				 case 0x80: //COIL_A
					 ItemTemp.uiDevCode = 0x80;	
					 ItemTemp.uiAddress = 0x0;
					 ItemTemp.uiRange = 0x10000;
					 ItemTemp.uiReadFunc = 0x01;
					 ItemTemp.uiReadBoundary = 0x07D0;
					 ItemTemp.uiWriteFunc = 0x0F;
					 ItemTemp.uiWriteBoundary = 0x0320;
					 break;
				 case 0x81: //COIL_B
					 ItemTemp.uiDevCode = 0x81;							
					 ItemTemp.uiAddress = 0x0;
					 ItemTemp.uiRange = 0x10000;
					 ItemTemp.uiReadFunc = 0x02;
					 ItemTemp.uiReadBoundary = 0x07D0;
					 ItemTemp.uiWriteFunc = 0x00;
					 ItemTemp.uiWriteBoundary = 0x0000;
					 break;
				 case 0x01: //RFILE
					 ItemTemp.uiDevCode = 0x01;							
					 ItemTemp.uiAddress = 0x0;
					 ItemTemp.uiRange = 0x10000;
					 ItemTemp.uiReadFunc = 0x04;
					 ItemTemp.uiReadBoundary = 0x007D;
					 ItemTemp.uiWriteFunc = 0x00;
					 ItemTemp.uiWriteBoundary = 0x0000;
					 break;
				 case 0x00: //DATA_RWD
					 ItemTemp.uiDevCode = 0x00;								
					 ItemTemp.uiAddress = 0x0;
					 ItemTemp.uiRange = 0x10000;
					 ItemTemp.uiReadFunc = 0x03;
					 ItemTemp.uiReadBoundary = 0x007D;
					 ItemTemp.uiWriteFunc = 0x10;
					 ItemTemp.uiWriteBoundary = 0x0064;
					 break;
			 }
		 }

		//ListView Config, called at TELVABEX Driver
		public int ConfigList(MOD_TELVABEX_FuncItem CfgListItem, int ID)
		{
			// The old entry goes first so AddList does not treat it as an overlap of its
			// replacement. The incoming ID is not returned; AddList's result is.
			DeleteList(ID);
			ID = AddList(CfgListItem);

			return ID;
		}
		
		//function for "Add" Button
		public int AddList(MOD_TELVABEX_FuncItem AddListItem)
		{
			ResourceManager resm = new System.Resources.ResourceManager(GetType().Namespace + ".MOD_TELVABEX_String", System.Reflection.Assembly.GetExecutingAssembly());  
			System.Collections.ArrayList Devices = new ArrayList();
			System.Collections.ArrayList AddedList = new ArrayList(); 
			int iTemp = 0;
			int iTempCnt = 0;
			int i,n,m;
			bool added = false;
			bool bPass = false;
			int ParkingCnt = 0;
			int NextIndex = 0;
			uint tempAddress;
			uint tempAddressBoundary;
			MOD_TELVABEX_FuncItem TempItem;
			
			// iTemp becomes the index of the first same-code entry and iTempCnt their count, which
			// lets RemoveRange cut the whole group out later.
			for(i=0;i<m_ListView.Count;i++)
			{
				if(AddListItem.uiDevCode == ((MOD_TELVABEX_FuncItem) m_ListView[i]).uiDevCode)
				{
					Devices.Add(m_ListView[i]);
					
					if (iTempCnt == 0)
					{
						iTemp = i;
					}
					iTempCnt++;
				}
			}
			// Clamps the range so the span ends at 65535: address 65000 with range 1000 would end
			// at 65999, so the range becomes 536.
			if(AddListItem.uiAddress + AddListItem.uiRange - 1 > 65535)
			{
				AddListItem.uiRange = 65535 - (uint)AddListItem.uiAddress + 1;
			}

			//configure the new list
			//DACECKING WHETHER THE RANGE IS OVERLAPPED
			//the setted address is same to other
			for(n = 0;n<Devices.Count;n++)
			{
				tempAddress = ((MOD_TELVABEX_FuncItem) Devices[n]).uiAddress;

				if(added == false)
				{
					// An entry with the same start and range is replaced outright; the continue
					// leaves the old one out.
					if(AddListItem.uiAddress == tempAddress)
					{
						if(AddListItem.uiRange == ((MOD_TELVABEX_FuncItem) Devices[n]).uiRange)
						{
							added = true;
							bPass = true;
							AddedList.Add(AddListItem);
							ParkingCnt = n;
							continue;
						}
					}
				}
				
				tempAddressBoundary = tempAddress + ((MOD_TELVABEX_FuncItem) Devices[n]).uiRange - 1;
				// NextIndex ends one past the last entry, in loop order, that starts below the new
				// address. It is the fallback when no entry contains the new start.
				if(AddListItem.uiAddress > tempAddress)
				NextIndex = n+1;


				// The new span starts inside this entry. The part before it is kept with a
				// shortened range, and any part past the new end is kept as a tail.
				if((AddListItem.uiAddress <= tempAddressBoundary) && (AddListItem.uiAddress >= tempAddress) && bPass == false)
				{
					//in range
					if(added == false)//if add...
					{
						TempItem = ((MOD_TELVABEX_FuncItem) Devices[n]);
						if((AddListItem.uiAddress - tempAddress) != 0)
						{
							TempItem.uiRange = AddListItem.uiAddress - tempAddress;
							AddedList.Add(TempItem);
							ParkingCnt++;
						}
						AddedList.Add(AddListItem);
						ParkingCnt += n;
						added = true;
					}
					// If the new span ends beyond this entry, bPass stays false and later entries
					// are still trimmed or dropped.
					if((AddListItem.uiAddress + AddListItem.uiRange - 1) == tempAddressBoundary)
					{
						bPass = true;
					}
					else if(((AddListItem.uiAddress + AddListItem.uiRange - 1) >= tempAddress)
						&&((AddListItem.uiAddress + AddListItem.uiRange - 1) < tempAddressBoundary))
					{
						TempItem = ((MOD_TELVABEX_FuncItem) Devices[n]);
						TempItem.uiAddress = AddListItem.uiAddress + AddListItem.uiRange;
						//overlap
						TempItem.uiRange = tempAddressBoundary - TempItem.uiAddress + 1;
						AddedList.Add(TempItem);
						
						bPass = true;
						ParkingCnt++;
					}
				}
				else if(((AddListItem.uiAddress + AddListItem.uiRange - 1) >= tempAddress)
					&&((AddListItem.uiAddress + AddListItem.uiRange - 1) < tempAddressBoundary)
					&&(bPass == false))
				{
					TempItem = ((MOD_TELVABEX_FuncItem) Devices[n]);
					TempItem.uiAddress = AddListItem.uiAddress + AddListItem.uiRange;
					TempItem.uiRange = tempAddressBoundary - TempItem.uiAddress + 1;
					AddedList.Add(TempItem);
					bPass = true;
					ParkingCnt++;
				}
				else if((AddListItem.uiAddress > tempAddress) || (AddListItem.uiAddress + AddListItem.uiRange - 1 < tempAddressBoundary))
				{
					AddedList.Add(Devices[n]);
				}
			}
			// No entry contained the new start address, or the group was empty, so the new item is
			// appended here.
			if(added == false)
			{
				AddedList.Add(AddListItem);
				if(ParkingCnt == 0)
				{
					ParkingCnt = NextIndex;
				}

			}
			m_ListView.RemoveRange(iTemp,iTempCnt);
			for(m=0;m<AddedList.Count;m++)
			{
				m_ListView.Add(AddedList[m]);
			}
			
			m_ListView.Sort(StartAddressCompare);
			// With no earlier same-code entries, the new item's own sorted index is the base
			// offset.
			if(iTempCnt == 0)
			{
				iTemp = m_ListView.IndexOf(AddListItem);
			}
			ParkingCnt += iTemp;
			Devices.Clear();
			AddedList.Clear();
			return ParkingCnt;
			
		}

		public int DeleteList(int ID)
		{
			m_ListView.RemoveAt(ID);
			m_ListView.Sort(StartAddressCompare);
			return ID;
		}

		public void UpdateListView(MOD_TELVABEX_FuncCodeForm frm)
		{
			listView.Items.Clear();
			string[] items = new string[5];

			string temp;
			int i;
			for(i=0; i<m_ListView.Count;i++)
			{
				// Entries whose label comes back empty get no row, so row indices can fall behind
				// entry indices.
				temp = frm.DeviceItemtoString(((MOD_TELVABEX_FuncItem )m_ListView[i]).uiDevCode,((MOD_TELVABEX_FuncItem)m_ListView[i]).uiAddress);
				if(temp != "")
				{
					ListViewItem item = listView.Items.Add(temp);
					items[0] = ((MOD_TELVABEX_FuncItem) m_ListView[i]).uiRange.ToString();
					items[1] = ChangetoHexString(((MOD_TELVABEX_FuncItem) m_ListView[i]).uiReadFunc);
					items[2] = ((MOD_TELVABEX_FuncItem) m_ListView[i]).uiReadBoundary.ToString();
					// Codes 0x01 and 0x81 have write function 0 in AddDefaultItem, so dashes are
					// shown instead.
					if(((MOD_TELVABEX_FuncItem) m_ListView[i]).uiDevCode == 0x01
						||((MOD_TELVABEX_FuncItem) m_ListView[i]).uiDevCode == 0x81)
					{
						items[3] = "--";
						items[4] = "----";
					}
					else
					{
						items[3] = ChangetoHexString(((MOD_TELVABEX_FuncItem) m_ListView[i]).uiWriteFunc);
						items[4] = ((MOD_TELVABEX_FuncItem) m_ListView[i]).uiWriteBoundary.ToString();
					}
					item.SubItems.AddRange(items);
				}
			}
		}

		/// <summary>
		/// Only the low byte is used: 0x0F gives "0F", 0x10 gives "10" and 0x1AB gives "AB".
		/// </summary>
		public string ChangetoHexString(uint uicode)
		{
			string strItem = null;
			String strHex="0123456789ABCDEF";
			char [] achHex = strHex.ToCharArray();

			strItem = achHex[(uicode & 0xF0) >> 4].ToString();
			strItem += achHex[uicode & 0x0F].ToString();

			return strItem;
		}
		#region Event function
		private void MOD_TELVABEX_FuncCodeControl_EnabledChanged(object sender, System.EventArgs e)
		{
			if(Enabled == false)
			{
				listView.BackColor = SystemColors.ControlLight;
			}
			else
			{
				listView.BackColor = SystemColors.Window;
			}
		}

		private void listView_DoubleClick(object sender, System.EventArgs e)
		{
			//make the FuncCodeSet form dialogbox
			//double click
			ListViewItem item = listView.SelectedItems[0];
			// Built before the dialog is shown, so m_stItem still holds the entry parsed from the
			// clicked row.
			MOD_TELVABEX_FuncCodeForm fcSet = new MOD_TELVABEX_FuncCodeForm(uimodel,false, item);
			int id = listView.SelectedIndices[0];
			int iTemp = 0;
			// Rows and entries may not line up in this mode, so the entry is looked up by its
			// values.
			if((uimodel & 0x2) != 0)
				id = GetID_ListView(fcSet.m_stItem);

			if(fcSet.ShowDialog() == DialogResult.OK)
			{
				iTemp = ConfigList(fcSet.m_stItem,id);
				UpdateListView(fcSet);
				if((uimodel & 0x2) != 0)
					iTemp = SetFocus_ListView(iTemp);

				// A result equal to the row count is moved back onto the last row.
				if(iTemp == listView.Items.Count)
					iTemp--;
				listView.Items[iTemp].Selected = true;
				listView.Items[iTemp].EnsureVisible();
				listView.Select();

			}
			fcSet.Dispose();

		}

		/// <summary>
		/// Matches device code, address and range. It returns 0 when nothing matches, the same as a
		/// match at index 0.
		/// </summary>
		public int GetID_ListView(MOD_TELVABEX_FuncItem selItem)
		{
			int iTemp;

			for(iTemp = 0; iTemp < m_ListView.Count; iTemp++)
			{
				if(selItem.uiDevCode == ((MOD_TELVABEX_FuncItem) m_ListView[iTemp]).uiDevCode)
				{
					if(selItem.uiAddress == ((MOD_TELVABEX_FuncItem) m_ListView[iTemp]).uiAddress)
					{
						if(selItem.uiRange == ((MOD_TELVABEX_FuncItem) m_ListView[iTemp]).uiRange)
							return iTemp;
					}
				}
			}
			return 0;
		}

		public int SetFocus_ListView(int ID)
		{
			int i;
			MOD_TELVABEX_FuncCodeForm frm;
			string strTemp;
			int iSel = 0;

			try
			{
				i = 0;

				// A form with no item is built only for DeviceItemtoString, which gives the label
				// UpdateListView put in the first column.
				frm = new MOD_TELVABEX_FuncCodeForm(uimodel,false,null);
				
				strTemp = frm.DeviceItemtoString(((MOD_TELVABEX_FuncItem) m_ListView[ID]).uiDevCode,((MOD_TELVABEX_FuncItem)m_ListView[ID]).uiAddress);
				
				for(i = 0; i<listView.Items.Count;i++)
				{
					if(strTemp == listView.Items[i].SubItems[0].Text)
					{
						// The range column is parsed back to a number and compared with the
						// entry's range.
						if(((MOD_TELVABEX_FuncItem)m_ListView[ID]).uiRange == System.UInt32.Parse(listView.Items[i].SubItems[1].Text))
						{
						iSel = i;
						break;
						}
					}
				}	
			}
			catch
			{
				// Any failure, such as an ID outside m_ListView or a range column that does not
				// parse, selects row 0, as does finding no match.
				iSel = 0;
			}
			return iSel;
		}


		#endregion
	}
}
