/*
 * Edits one row of a Modbus block table in a modal dialog: the start address, the range, the read
 * function code with its maximum length, and the write function code with its maximum length. The
 * three-argument constructor loads an existing row from a ListViewItem into m_stItem and into the
 * controls. Each field's Leave handler validates the typed text, restores the last accepted value
 * when it is rejected, and sets a check flag. Address text goes through the driver API, which
 * turns it into a device code and an address, and a change of device code picks the read code and
 * the list of write codes. The OK button reruns all four checks and closes with DialogResult.OK
 * only when every flag is set, leaving the results in m_stItem and the public string fields.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using System.Resources;

namespace BradeVel.Drivers.MOD_TELVABEX
{
	/// <summary>
	/// MOD_TELVABEX_FuncCodeForm 的摘要描述。
	/// </summary>
	public class MOD_TELVABEX_FuncCodeForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbAddress;
		private System.Windows.Forms.Label lbRange;
		private System.Windows.Forms.Label lbRead;
		private System.Windows.Forms.Label lbReadFunc;
		private System.Windows.Forms.Label lbReadBoundary;
		private System.Windows.Forms.Label lbWriteBoundary;
		private System.Windows.Forms.Label lbWriteFunc;
		private System.Windows.Forms.Label lbWrite;
		public System.Windows.Forms.TextBox textAddress;
		private System.Windows.Forms.NumericUpDown spingRange;
		private System.Windows.Forms.ComboBox cmbReadFunc;
		private System.Windows.Forms.ComboBox cmbWriteFunc;
		private System.Windows.Forms.NumericUpDown spinReadBoundary;
		private System.Windows.Forms.NumericUpDown spinWriteBoundary;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnAddress;
		/// <summary>
		/// Model flags passed to every driver API call as a ushort. btnAddress_Click also tests
		/// bits 2 and 16 to choose a default address.
		/// </summary>
		private uint uimodel;
		private MOD_TELVABEX_DeviceControl ctlDeviceInput;
		/// <summary>
		/// Collects the row being edited: device code, address, range, read and write codes, and
		/// boundaries. It is filled by SetFuncItem and then updated by each handler.
		/// </summary>
		public MOD_TELVABEX_FuncItem m_stItem = new MOD_TELVABEX_FuncItem();
		private BradeVel.BaseClasses.EditDriver.IDriverAPIs m_api;
		/// <summary>
		/// strAddress holds the address text as last typed, and strReadFunc and strWriteFunc hold
		/// two-character hex codes. These public strings hold the results alongside m_stItem.
		/// </summary>
		public string strAddress;
		public string strReadFunc;
		public string strWriteFunc;
		/// <summary>
		/// These hold the last accepted value of each field, which a rejected entry restores. Their
		/// initial values equal the designer maxima 65536, 2000 and 800.
		/// </summary>
		private string strOldAddress = "000001";
		private decimal decOldRange = 65536;
		private decimal decOldReadBoundary = 2000;
		private decimal decOldWriteBoundary = 800;
		private System.Windows.Forms.ComboBox cmbWriteNull;
		private System.Windows.Forms.NumericUpDown spinWriteBoundaryNull;
		private System.Windows.Forms.TextBox tbFunCode;
		/// <summary>
		/// Each Leave handler sets its flag, and btnOK_Click requires all four flags to be true
		/// before it closes.
		/// </summary>
		private bool bAddressCheck=false;
		private bool bRangeCheck=false;
		private bool bReadBoundaryCheck=false;
		private bool bWriteBoundaryCheck=false;
		private System.Windows.Forms.Panel panel_StartAddr;
		private System.ComponentModel.Container components = null;


		/// <summary>
		/// Builds the controls and fills the read combo. It does not set m_api or uimodel, so
		/// address resolution depends on the three-argument constructor.
		/// </summary>
		public MOD_TELVABEX_FuncCodeForm()
		{
			//
			// Windows Form 設計工具支援的必要項
			//
			InitializeComponent();

			//真正的讀取位置
			string strTemp=GetType().Namespace+".MOD_TELVABEX_String";
			System.Resources.ResourceManager rm=new System.Resources.ResourceManager(strTemp,System.Reflection.Assembly.GetExecutingAssembly());

			//comboBox1 items
			cmbReadFunc.Items.Clear();
			cmbWriteFunc.Items.Clear();
			// The item order matters: other handlers use index 0 to 3 to mean read codes 01, 02,
			// 03 and 04.
			cmbReadFunc.Items.AddRange(new object[] {"01","02","03","04"});
		}	
		
		/// <summary>
		/// Sets the title for add or configure mode and, when a row is given, copies its six
		/// columns into the controls. Any exception is swallowed, so steps before the failure keep
		/// their effect and later controls keep their defaults.
		/// </summary>
		public MOD_TELVABEX_FuncCodeForm(uint uimodel,bool bAdd,ListViewItem SelItem):this()
		{	
			try
			{
				ctlDeviceInput = new MOD_TELVABEX_DeviceControl();
				// m_api has to be assigned before SetFuncItem, because StringToDeviceItem calls
				// through it.
				m_api = DriverProperty.DrvProperty.DriverAPIs(DriverProperty.DriverID_Native);
				ctlDeviceInput.DriverAPIs = m_api;
				
				this.uimodel = uimodel;

				//真正的讀取位置
				string strTemp=GetType().Namespace+".MOD_TELVABEX_String";
				System.Resources.ResourceManager rm=new System.Resources.ResourceManager(strTemp,System.Reflection.Assembly.GetExecutingAssembly());
				if(bAdd)
					Text = rm.GetString("ADD_ROW");
				else
					Text = rm.GetString("CONFIG_ROW");
				
				if(SelItem != null)
				{
					// This has to run before the write combo is filled, because m_stItem.uiDevCode
					// decides which write codes are listed.
					SetFuncItem(SelItem);

					int i=0;
					// Column layout: 0 address, 1 range, 2 read code in hex, 3 read boundary, 4
					// write code or "--", 5 write boundary.
					textAddress.Text = SelItem.SubItems[0].Text;	//地址
					strAddress = textAddress.Text;
					
					// A NumericUpDown throws when the value is outside Minimum to Maximum, which
					// ends the setup through the catch.
					spingRange.Value= uint.Parse(SelItem.SubItems[1].Text);		//長度
					
					//讀功能碼
					i = cmbReadFunc.FindString(SelItem.SubItems[2].Text);		
					// Setting Text on this DropDownList combo selects the item and raises
					// cmbReadFunc_SelectedIndexChanged, which resets the read boundary to its
					// maximum. For that reason the stored boundary is applied afterwards.
					cmbReadFunc.Text = cmbReadFunc.Items[i].ToString();
					tbFunCode.Text = SelItem.SubItems[2].Text;
					strReadFunc = cmbReadFunc.Text;
					
					spinReadBoundary.Value = uint.Parse(SelItem.SubItems[3].Text);	//Max length

					// "--" in the write column marks a block with no write function, so the
					// placeholder controls are shown instead.
					if(SelItem.SubItems[4].Text=="--")
					{
						cmbWriteFunc.Visible = false;
						spinWriteBoundary.Visible = false;
						cmbWriteNull.Visible = true;
						spinWriteBoundaryNull.Visible = true;
					}
					else
					{
						//寫功能碼
						cmbWriteFunc.Items.Clear();
						if(m_stItem.uiDevCode==128u) 
							cmbWriteFunc.Items.AddRange(new object[] {rm.GetString("05_SING"),rm.GetString("0F_MULTI")});
						else if(m_stItem.uiDevCode==0u) 
							cmbWriteFunc.Items.AddRange(new object[] {rm.GetString("06_SING"),rm.GetString("10_MULTI")});
						
						i = cmbWriteFunc.FindString(SelItem.SubItems[4].Text);		
						cmbWriteFunc.Text = cmbWriteFunc.Items[i].ToString();
						strWriteFunc = cmbWriteFunc.Text.Substring(0,2);
						
						spinWriteBoundary.Value = uint.Parse(SelItem.SubItems[5].Text);	//Max Length
						// Index 0 is the single write (05 or 06), whose boundary is fixed, so the
						// spin box is shown but disabled.
						if(i==0) 	//05,06
						{
							cmbWriteFunc.Visible = true;				//WriteFunc ComboBox
							cmbWriteNull.Visible = false;	
							spinWriteBoundary.Visible = true;			//WriteBoundary spinBox
							spinWriteBoundary.Enabled = false;
							spinWriteBoundaryNull.Visible = false;	
						}
						else
						{
							cmbWriteFunc.Visible = true;
							cmbWriteNull.Visible = false;	
							spinWriteBoundary.Visible = true;			
							spinWriteBoundaryNull.Visible = false;	
						}
					}
					
					// These snapshots are what the Leave checks restore when input is rejected.
					strOldAddress = textAddress.Text;
					decOldRange = spingRange.Value;
					decOldReadBoundary = spinReadBoundary.Value;
					decOldWriteBoundary = spinWriteBoundary.Value;
				}
			}
			catch
			{
			}
		}
		


		/// <summary>
		/// Only stores the model. An address that is already shown is not resolved again.
		/// </summary>
		public void SetModel(uint uimodel)
		{
			this.uimodel = uimodel;
		}

		/// <summary>
		/// set default value(device code/address)
		/// </summary>
		public void SetFuncItem(ListViewItem SelItem)
		{
			// Fills m_stItem from a row without touching the controls. A parse failure stops
			// partway, so fields before it are updated and later ones keep their old values.
			try
			{
				// The result is ignored. If the address cannot be resolved, m_stItem keeps its
				// previous device code and address.
				StringToDeviceItem(SelItem.SubItems[0].Text);	//ListView's 1st item (Modbus address)
		
				m_stItem.uiRange = uint.Parse(SelItem.SubItems[1].Text);			//ListView's 2nd item (Range)
				// Parsed as hex, so "03" gives 3 and "10" would give 16.
				m_stItem.uiReadFunc = Convert.ToUInt32(SelItem.SubItems[2].Text,16);	//ListView's 3rd item (Read Function)
				m_stItem.uiReadBoundary = uint.Parse(SelItem.SubItems[3].Text);		//ListView's 4th item (Read Boundary)

				// Write fields are read only for codes 0 and 128; every other code gets zero for
				// both.
				if(m_stItem.uiDevCode==0u || m_stItem.uiDevCode==128u)
				{
					m_stItem.uiWriteFunc = Convert.ToUInt32(SelItem.SubItems[4].Text,16);	//ListView's 5th item (Write Function)
					m_stItem.uiWriteBoundary = uint.Parse(SelItem.SubItems[5].Text);		//ListView's 6th item (Write Boundary)
				}
				else 
				{
					m_stItem.uiWriteFunc = 0;
					m_stItem.uiWriteBoundary = 0;
				}
			}
			catch
			{
			}
		
		}



		/// <summary>
		/// 清除任何使用中的資源。
		/// </summary>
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

		#region Windows Form 設計工具產生的程式碼
		/// <summary>
		/// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器修改
		/// 這個方法的內容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MOD_TELVABEX_FuncCodeForm));
			this.lbAddress = new System.Windows.Forms.Label();
			this.lbRange = new System.Windows.Forms.Label();
			this.lbRead = new System.Windows.Forms.Label();
			this.lbReadFunc = new System.Windows.Forms.Label();
			this.lbReadBoundary = new System.Windows.Forms.Label();
			this.lbWriteBoundary = new System.Windows.Forms.Label();
			this.lbWriteFunc = new System.Windows.Forms.Label();
			this.lbWrite = new System.Windows.Forms.Label();
			this.textAddress = new System.Windows.Forms.TextBox();
			this.spingRange = new System.Windows.Forms.NumericUpDown();
			this.cmbReadFunc = new System.Windows.Forms.ComboBox();
			this.cmbWriteFunc = new System.Windows.Forms.ComboBox();
			this.spinReadBoundary = new System.Windows.Forms.NumericUpDown();
			this.spinWriteBoundary = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnAddress = new System.Windows.Forms.Button();
			this.cmbWriteNull = new System.Windows.Forms.ComboBox();
			this.spinWriteBoundaryNull = new System.Windows.Forms.NumericUpDown();
			this.tbFunCode = new System.Windows.Forms.TextBox();
			this.panel_StartAddr = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.spingRange)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinReadBoundary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinWriteBoundary)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinWriteBoundaryNull)).BeginInit();
			this.panel_StartAddr.SuspendLayout();
			this.SuspendLayout();
			// 
			// lbAddress
			// 
			this.lbAddress.AccessibleDescription = resources.GetString("lbAddress.AccessibleDescription");
			this.lbAddress.AccessibleName = resources.GetString("lbAddress.AccessibleName");
			this.lbAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbAddress.Anchor")));
			this.lbAddress.AutoSize = ((bool)(resources.GetObject("lbAddress.AutoSize")));
			this.lbAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbAddress.Dock")));
			this.lbAddress.Enabled = ((bool)(resources.GetObject("lbAddress.Enabled")));
			this.lbAddress.Font = ((System.Drawing.Font)(resources.GetObject("lbAddress.Font")));
			this.lbAddress.Image = ((System.Drawing.Image)(resources.GetObject("lbAddress.Image")));
			this.lbAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddress.ImageAlign")));
			this.lbAddress.ImageIndex = ((int)(resources.GetObject("lbAddress.ImageIndex")));
			this.lbAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbAddress.ImeMode")));
			this.lbAddress.Location = ((System.Drawing.Point)(resources.GetObject("lbAddress.Location")));
			this.lbAddress.Name = "lbAddress";
			this.lbAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbAddress.RightToLeft")));
			this.lbAddress.Size = ((System.Drawing.Size)(resources.GetObject("lbAddress.Size")));
			this.lbAddress.TabIndex = ((int)(resources.GetObject("lbAddress.TabIndex")));
			this.lbAddress.Text = resources.GetString("lbAddress.Text");
			this.lbAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddress.TextAlign")));
			this.lbAddress.Visible = ((bool)(resources.GetObject("lbAddress.Visible")));
			// 
			// lbRange
			// 
			this.lbRange.AccessibleDescription = resources.GetString("lbRange.AccessibleDescription");
			this.lbRange.AccessibleName = resources.GetString("lbRange.AccessibleName");
			this.lbRange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbRange.Anchor")));
			this.lbRange.AutoSize = ((bool)(resources.GetObject("lbRange.AutoSize")));
			this.lbRange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbRange.Dock")));
			this.lbRange.Enabled = ((bool)(resources.GetObject("lbRange.Enabled")));
			this.lbRange.Font = ((System.Drawing.Font)(resources.GetObject("lbRange.Font")));
			this.lbRange.Image = ((System.Drawing.Image)(resources.GetObject("lbRange.Image")));
			this.lbRange.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRange.ImageAlign")));
			this.lbRange.ImageIndex = ((int)(resources.GetObject("lbRange.ImageIndex")));
			this.lbRange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbRange.ImeMode")));
			this.lbRange.Location = ((System.Drawing.Point)(resources.GetObject("lbRange.Location")));
			this.lbRange.Name = "lbRange";
			this.lbRange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbRange.RightToLeft")));
			this.lbRange.Size = ((System.Drawing.Size)(resources.GetObject("lbRange.Size")));
			this.lbRange.TabIndex = ((int)(resources.GetObject("lbRange.TabIndex")));
			this.lbRange.Text = resources.GetString("lbRange.Text");
			this.lbRange.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRange.TextAlign")));
			this.lbRange.Visible = ((bool)(resources.GetObject("lbRange.Visible")));
			// 
			// lbRead
			// 
			this.lbRead.AccessibleDescription = resources.GetString("lbRead.AccessibleDescription");
			this.lbRead.AccessibleName = resources.GetString("lbRead.AccessibleName");
			this.lbRead.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbRead.Anchor")));
			this.lbRead.AutoSize = ((bool)(resources.GetObject("lbRead.AutoSize")));
			this.lbRead.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbRead.Dock")));
			this.lbRead.Enabled = ((bool)(resources.GetObject("lbRead.Enabled")));
			this.lbRead.Font = ((System.Drawing.Font)(resources.GetObject("lbRead.Font")));
			this.lbRead.Image = ((System.Drawing.Image)(resources.GetObject("lbRead.Image")));
			this.lbRead.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRead.ImageAlign")));
			this.lbRead.ImageIndex = ((int)(resources.GetObject("lbRead.ImageIndex")));
			this.lbRead.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbRead.ImeMode")));
			this.lbRead.Location = ((System.Drawing.Point)(resources.GetObject("lbRead.Location")));
			this.lbRead.Name = "lbRead";
			this.lbRead.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbRead.RightToLeft")));
			this.lbRead.Size = ((System.Drawing.Size)(resources.GetObject("lbRead.Size")));
			this.lbRead.TabIndex = ((int)(resources.GetObject("lbRead.TabIndex")));
			this.lbRead.Text = resources.GetString("lbRead.Text");
			this.lbRead.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbRead.TextAlign")));
			this.lbRead.Visible = ((bool)(resources.GetObject("lbRead.Visible")));
			// 
			// lbReadFunc
			// 
			this.lbReadFunc.AccessibleDescription = resources.GetString("lbReadFunc.AccessibleDescription");
			this.lbReadFunc.AccessibleName = resources.GetString("lbReadFunc.AccessibleName");
			this.lbReadFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbReadFunc.Anchor")));
			this.lbReadFunc.AutoSize = ((bool)(resources.GetObject("lbReadFunc.AutoSize")));
			this.lbReadFunc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbReadFunc.Dock")));
			this.lbReadFunc.Enabled = ((bool)(resources.GetObject("lbReadFunc.Enabled")));
			this.lbReadFunc.Font = ((System.Drawing.Font)(resources.GetObject("lbReadFunc.Font")));
			this.lbReadFunc.Image = ((System.Drawing.Image)(resources.GetObject("lbReadFunc.Image")));
			this.lbReadFunc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbReadFunc.ImageAlign")));
			this.lbReadFunc.ImageIndex = ((int)(resources.GetObject("lbReadFunc.ImageIndex")));
			this.lbReadFunc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbReadFunc.ImeMode")));
			this.lbReadFunc.Location = ((System.Drawing.Point)(resources.GetObject("lbReadFunc.Location")));
			this.lbReadFunc.Name = "lbReadFunc";
			this.lbReadFunc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbReadFunc.RightToLeft")));
			this.lbReadFunc.Size = ((System.Drawing.Size)(resources.GetObject("lbReadFunc.Size")));
			this.lbReadFunc.TabIndex = ((int)(resources.GetObject("lbReadFunc.TabIndex")));
			this.lbReadFunc.Text = resources.GetString("lbReadFunc.Text");
			this.lbReadFunc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbReadFunc.TextAlign")));
			this.lbReadFunc.Visible = ((bool)(resources.GetObject("lbReadFunc.Visible")));
			// 
			// lbReadBoundary
			// 
			this.lbReadBoundary.AccessibleDescription = resources.GetString("lbReadBoundary.AccessibleDescription");
			this.lbReadBoundary.AccessibleName = resources.GetString("lbReadBoundary.AccessibleName");
			this.lbReadBoundary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbReadBoundary.Anchor")));
			this.lbReadBoundary.AutoSize = ((bool)(resources.GetObject("lbReadBoundary.AutoSize")));
			this.lbReadBoundary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbReadBoundary.Dock")));
			this.lbReadBoundary.Enabled = ((bool)(resources.GetObject("lbReadBoundary.Enabled")));
			this.lbReadBoundary.Font = ((System.Drawing.Font)(resources.GetObject("lbReadBoundary.Font")));
			this.lbReadBoundary.Image = ((System.Drawing.Image)(resources.GetObject("lbReadBoundary.Image")));
			this.lbReadBoundary.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbReadBoundary.ImageAlign")));
			this.lbReadBoundary.ImageIndex = ((int)(resources.GetObject("lbReadBoundary.ImageIndex")));
			this.lbReadBoundary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbReadBoundary.ImeMode")));
			this.lbReadBoundary.Location = ((System.Drawing.Point)(resources.GetObject("lbReadBoundary.Location")));
			this.lbReadBoundary.Name = "lbReadBoundary";
			this.lbReadBoundary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbReadBoundary.RightToLeft")));
			this.lbReadBoundary.Size = ((System.Drawing.Size)(resources.GetObject("lbReadBoundary.Size")));
			this.lbReadBoundary.TabIndex = ((int)(resources.GetObject("lbReadBoundary.TabIndex")));
			this.lbReadBoundary.Text = resources.GetString("lbReadBoundary.Text");
			this.lbReadBoundary.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbReadBoundary.TextAlign")));
			this.lbReadBoundary.Visible = ((bool)(resources.GetObject("lbReadBoundary.Visible")));
			// 
			// lbWriteBoundary
			// 
			this.lbWriteBoundary.AccessibleDescription = resources.GetString("lbWriteBoundary.AccessibleDescription");
			this.lbWriteBoundary.AccessibleName = resources.GetString("lbWriteBoundary.AccessibleName");
			this.lbWriteBoundary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWriteBoundary.Anchor")));
			this.lbWriteBoundary.AutoSize = ((bool)(resources.GetObject("lbWriteBoundary.AutoSize")));
			this.lbWriteBoundary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWriteBoundary.Dock")));
			this.lbWriteBoundary.Enabled = ((bool)(resources.GetObject("lbWriteBoundary.Enabled")));
			this.lbWriteBoundary.Font = ((System.Drawing.Font)(resources.GetObject("lbWriteBoundary.Font")));
			this.lbWriteBoundary.Image = ((System.Drawing.Image)(resources.GetObject("lbWriteBoundary.Image")));
			this.lbWriteBoundary.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWriteBoundary.ImageAlign")));
			this.lbWriteBoundary.ImageIndex = ((int)(resources.GetObject("lbWriteBoundary.ImageIndex")));
			this.lbWriteBoundary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWriteBoundary.ImeMode")));
			this.lbWriteBoundary.Location = ((System.Drawing.Point)(resources.GetObject("lbWriteBoundary.Location")));
			this.lbWriteBoundary.Name = "lbWriteBoundary";
			this.lbWriteBoundary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWriteBoundary.RightToLeft")));
			this.lbWriteBoundary.Size = ((System.Drawing.Size)(resources.GetObject("lbWriteBoundary.Size")));
			this.lbWriteBoundary.TabIndex = ((int)(resources.GetObject("lbWriteBoundary.TabIndex")));
			this.lbWriteBoundary.Text = resources.GetString("lbWriteBoundary.Text");
			this.lbWriteBoundary.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWriteBoundary.TextAlign")));
			this.lbWriteBoundary.Visible = ((bool)(resources.GetObject("lbWriteBoundary.Visible")));
			// 
			// lbWriteFunc
			// 
			this.lbWriteFunc.AccessibleDescription = resources.GetString("lbWriteFunc.AccessibleDescription");
			this.lbWriteFunc.AccessibleName = resources.GetString("lbWriteFunc.AccessibleName");
			this.lbWriteFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWriteFunc.Anchor")));
			this.lbWriteFunc.AutoSize = ((bool)(resources.GetObject("lbWriteFunc.AutoSize")));
			this.lbWriteFunc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWriteFunc.Dock")));
			this.lbWriteFunc.Enabled = ((bool)(resources.GetObject("lbWriteFunc.Enabled")));
			this.lbWriteFunc.Font = ((System.Drawing.Font)(resources.GetObject("lbWriteFunc.Font")));
			this.lbWriteFunc.Image = ((System.Drawing.Image)(resources.GetObject("lbWriteFunc.Image")));
			this.lbWriteFunc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWriteFunc.ImageAlign")));
			this.lbWriteFunc.ImageIndex = ((int)(resources.GetObject("lbWriteFunc.ImageIndex")));
			this.lbWriteFunc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWriteFunc.ImeMode")));
			this.lbWriteFunc.Location = ((System.Drawing.Point)(resources.GetObject("lbWriteFunc.Location")));
			this.lbWriteFunc.Name = "lbWriteFunc";
			this.lbWriteFunc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWriteFunc.RightToLeft")));
			this.lbWriteFunc.Size = ((System.Drawing.Size)(resources.GetObject("lbWriteFunc.Size")));
			this.lbWriteFunc.TabIndex = ((int)(resources.GetObject("lbWriteFunc.TabIndex")));
			this.lbWriteFunc.Text = resources.GetString("lbWriteFunc.Text");
			this.lbWriteFunc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWriteFunc.TextAlign")));
			this.lbWriteFunc.Visible = ((bool)(resources.GetObject("lbWriteFunc.Visible")));
			// 
			// lbWrite
			// 
			this.lbWrite.AccessibleDescription = resources.GetString("lbWrite.AccessibleDescription");
			this.lbWrite.AccessibleName = resources.GetString("lbWrite.AccessibleName");
			this.lbWrite.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbWrite.Anchor")));
			this.lbWrite.AutoSize = ((bool)(resources.GetObject("lbWrite.AutoSize")));
			this.lbWrite.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbWrite.Dock")));
			this.lbWrite.Enabled = ((bool)(resources.GetObject("lbWrite.Enabled")));
			this.lbWrite.Font = ((System.Drawing.Font)(resources.GetObject("lbWrite.Font")));
			this.lbWrite.Image = ((System.Drawing.Image)(resources.GetObject("lbWrite.Image")));
			this.lbWrite.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWrite.ImageAlign")));
			this.lbWrite.ImageIndex = ((int)(resources.GetObject("lbWrite.ImageIndex")));
			this.lbWrite.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbWrite.ImeMode")));
			this.lbWrite.Location = ((System.Drawing.Point)(resources.GetObject("lbWrite.Location")));
			this.lbWrite.Name = "lbWrite";
			this.lbWrite.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbWrite.RightToLeft")));
			this.lbWrite.Size = ((System.Drawing.Size)(resources.GetObject("lbWrite.Size")));
			this.lbWrite.TabIndex = ((int)(resources.GetObject("lbWrite.TabIndex")));
			this.lbWrite.Text = resources.GetString("lbWrite.Text");
			this.lbWrite.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbWrite.TextAlign")));
			this.lbWrite.Visible = ((bool)(resources.GetObject("lbWrite.Visible")));
			// 
			// textAddress
			// 
			this.textAddress.AccessibleDescription = resources.GetString("textAddress.AccessibleDescription");
			this.textAddress.AccessibleName = resources.GetString("textAddress.AccessibleName");
			this.textAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("textAddress.Anchor")));
			this.textAddress.AutoSize = ((bool)(resources.GetObject("textAddress.AutoSize")));
			this.textAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("textAddress.BackgroundImage")));
			this.textAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("textAddress.Dock")));
			this.textAddress.Enabled = ((bool)(resources.GetObject("textAddress.Enabled")));
			this.textAddress.Font = ((System.Drawing.Font)(resources.GetObject("textAddress.Font")));
			this.textAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("textAddress.ImeMode")));
			this.textAddress.Location = ((System.Drawing.Point)(resources.GetObject("textAddress.Location")));
			this.textAddress.MaxLength = ((int)(resources.GetObject("textAddress.MaxLength")));
			this.textAddress.Multiline = ((bool)(resources.GetObject("textAddress.Multiline")));
			this.textAddress.Name = "textAddress";
			this.textAddress.PasswordChar = ((char)(resources.GetObject("textAddress.PasswordChar")));
			this.textAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("textAddress.RightToLeft")));
			this.textAddress.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("textAddress.ScrollBars")));
			this.textAddress.Size = ((System.Drawing.Size)(resources.GetObject("textAddress.Size")));
			this.textAddress.TabIndex = ((int)(resources.GetObject("textAddress.TabIndex")));
			this.textAddress.Text = resources.GetString("textAddress.Text");
			this.textAddress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("textAddress.TextAlign")));
			this.textAddress.Visible = ((bool)(resources.GetObject("textAddress.Visible")));
			this.textAddress.WordWrap = ((bool)(resources.GetObject("textAddress.WordWrap")));
			// 
			// spingRange
			// 
			this.spingRange.AccessibleDescription = resources.GetString("spingRange.AccessibleDescription");
			this.spingRange.AccessibleName = resources.GetString("spingRange.AccessibleName");
			this.spingRange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spingRange.Anchor")));
			this.spingRange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spingRange.Dock")));
			this.spingRange.Enabled = ((bool)(resources.GetObject("spingRange.Enabled")));
			this.spingRange.Font = ((System.Drawing.Font)(resources.GetObject("spingRange.Font")));
			this.spingRange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spingRange.ImeMode")));
			this.spingRange.Location = ((System.Drawing.Point)(resources.GetObject("spingRange.Location")));
			this.spingRange.Maximum = new System.Decimal(new int[] {
																	   65536,
																	   0,
																	   0,
																	   0});
			this.spingRange.Minimum = new System.Decimal(new int[] {
																	   1,
																	   0,
																	   0,
																	   0});
			this.spingRange.Name = "spingRange";
			this.spingRange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spingRange.RightToLeft")));
			this.spingRange.Size = ((System.Drawing.Size)(resources.GetObject("spingRange.Size")));
			this.spingRange.TabIndex = ((int)(resources.GetObject("spingRange.TabIndex")));
			this.spingRange.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("spingRange.TextAlign")));
			this.spingRange.ThousandsSeparator = ((bool)(resources.GetObject("spingRange.ThousandsSeparator")));
			this.spingRange.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("spingRange.UpDownAlign")));
			this.spingRange.Value = new System.Decimal(new int[] {
																	 65536,
																	 0,
																	 0,
																	 0});
			this.spingRange.Visible = ((bool)(resources.GetObject("spingRange.Visible")));
			this.spingRange.Leave += new System.EventHandler(this.spingRange_Leave);
			// 
			// cmbReadFunc
			// 
			this.cmbReadFunc.AccessibleDescription = resources.GetString("cmbReadFunc.AccessibleDescription");
			this.cmbReadFunc.AccessibleName = resources.GetString("cmbReadFunc.AccessibleName");
			this.cmbReadFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbReadFunc.Anchor")));
			this.cmbReadFunc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbReadFunc.BackgroundImage")));
			this.cmbReadFunc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbReadFunc.Dock")));
			this.cmbReadFunc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReadFunc.Enabled = ((bool)(resources.GetObject("cmbReadFunc.Enabled")));
			this.cmbReadFunc.Font = ((System.Drawing.Font)(resources.GetObject("cmbReadFunc.Font")));
			this.cmbReadFunc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbReadFunc.ImeMode")));
			this.cmbReadFunc.IntegralHeight = ((bool)(resources.GetObject("cmbReadFunc.IntegralHeight")));
			this.cmbReadFunc.ItemHeight = ((int)(resources.GetObject("cmbReadFunc.ItemHeight")));
			this.cmbReadFunc.Items.AddRange(new object[] {
															 resources.GetString("cmbReadFunc.Items")});
			this.cmbReadFunc.Location = ((System.Drawing.Point)(resources.GetObject("cmbReadFunc.Location")));
			this.cmbReadFunc.MaxDropDownItems = ((int)(resources.GetObject("cmbReadFunc.MaxDropDownItems")));
			this.cmbReadFunc.MaxLength = ((int)(resources.GetObject("cmbReadFunc.MaxLength")));
			this.cmbReadFunc.Name = "cmbReadFunc";
			this.cmbReadFunc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbReadFunc.RightToLeft")));
			this.cmbReadFunc.Size = ((System.Drawing.Size)(resources.GetObject("cmbReadFunc.Size")));
			this.cmbReadFunc.TabIndex = ((int)(resources.GetObject("cmbReadFunc.TabIndex")));
			this.cmbReadFunc.Text = resources.GetString("cmbReadFunc.Text");
			this.cmbReadFunc.Visible = ((bool)(resources.GetObject("cmbReadFunc.Visible")));
			this.cmbReadFunc.SelectedIndexChanged += new System.EventHandler(this.cmbReadFunc_SelectedIndexChanged);
			// 
			// cmbWriteFunc
			// 
			this.cmbWriteFunc.AccessibleDescription = resources.GetString("cmbWriteFunc.AccessibleDescription");
			this.cmbWriteFunc.AccessibleName = resources.GetString("cmbWriteFunc.AccessibleName");
			this.cmbWriteFunc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbWriteFunc.Anchor")));
			this.cmbWriteFunc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbWriteFunc.BackgroundImage")));
			this.cmbWriteFunc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbWriteFunc.Dock")));
			this.cmbWriteFunc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWriteFunc.Enabled = ((bool)(resources.GetObject("cmbWriteFunc.Enabled")));
			this.cmbWriteFunc.Font = ((System.Drawing.Font)(resources.GetObject("cmbWriteFunc.Font")));
			this.cmbWriteFunc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbWriteFunc.ImeMode")));
			this.cmbWriteFunc.IntegralHeight = ((bool)(resources.GetObject("cmbWriteFunc.IntegralHeight")));
			this.cmbWriteFunc.ItemHeight = ((int)(resources.GetObject("cmbWriteFunc.ItemHeight")));
			this.cmbWriteFunc.Location = ((System.Drawing.Point)(resources.GetObject("cmbWriteFunc.Location")));
			this.cmbWriteFunc.MaxDropDownItems = ((int)(resources.GetObject("cmbWriteFunc.MaxDropDownItems")));
			this.cmbWriteFunc.MaxLength = ((int)(resources.GetObject("cmbWriteFunc.MaxLength")));
			this.cmbWriteFunc.Name = "cmbWriteFunc";
			this.cmbWriteFunc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbWriteFunc.RightToLeft")));
			this.cmbWriteFunc.Size = ((System.Drawing.Size)(resources.GetObject("cmbWriteFunc.Size")));
			this.cmbWriteFunc.TabIndex = ((int)(resources.GetObject("cmbWriteFunc.TabIndex")));
			this.cmbWriteFunc.Text = resources.GetString("cmbWriteFunc.Text");
			this.cmbWriteFunc.Visible = ((bool)(resources.GetObject("cmbWriteFunc.Visible")));
			this.cmbWriteFunc.SelectedIndexChanged += new System.EventHandler(this.cmbWriteFunc_SelectedIndexChanged);
			// 
			// spinReadBoundary
			// 
			this.spinReadBoundary.AccessibleDescription = resources.GetString("spinReadBoundary.AccessibleDescription");
			this.spinReadBoundary.AccessibleName = resources.GetString("spinReadBoundary.AccessibleName");
			this.spinReadBoundary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinReadBoundary.Anchor")));
			this.spinReadBoundary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinReadBoundary.Dock")));
			this.spinReadBoundary.Enabled = ((bool)(resources.GetObject("spinReadBoundary.Enabled")));
			this.spinReadBoundary.Font = ((System.Drawing.Font)(resources.GetObject("spinReadBoundary.Font")));
			this.spinReadBoundary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinReadBoundary.ImeMode")));
			this.spinReadBoundary.Location = ((System.Drawing.Point)(resources.GetObject("spinReadBoundary.Location")));
			this.spinReadBoundary.Maximum = new System.Decimal(new int[] {
																			 2000,
																			 0,
																			 0,
																			 0});
			this.spinReadBoundary.Minimum = new System.Decimal(new int[] {
																			 1,
																			 0,
																			 0,
																			 0});
			this.spinReadBoundary.Name = "spinReadBoundary";
			this.spinReadBoundary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinReadBoundary.RightToLeft")));
			this.spinReadBoundary.Size = ((System.Drawing.Size)(resources.GetObject("spinReadBoundary.Size")));
			this.spinReadBoundary.TabIndex = ((int)(resources.GetObject("spinReadBoundary.TabIndex")));
			this.spinReadBoundary.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("spinReadBoundary.TextAlign")));
			this.spinReadBoundary.ThousandsSeparator = ((bool)(resources.GetObject("spinReadBoundary.ThousandsSeparator")));
			this.spinReadBoundary.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("spinReadBoundary.UpDownAlign")));
			this.spinReadBoundary.Value = new System.Decimal(new int[] {
																		   125,
																		   0,
																		   0,
																		   0});
			this.spinReadBoundary.Visible = ((bool)(resources.GetObject("spinReadBoundary.Visible")));
			this.spinReadBoundary.Leave += new System.EventHandler(this.spinReadBoundary_Leave);
			// 
			// spinWriteBoundary
			// 
			this.spinWriteBoundary.AccessibleDescription = resources.GetString("spinWriteBoundary.AccessibleDescription");
			this.spinWriteBoundary.AccessibleName = resources.GetString("spinWriteBoundary.AccessibleName");
			this.spinWriteBoundary.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinWriteBoundary.Anchor")));
			this.spinWriteBoundary.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinWriteBoundary.Dock")));
			this.spinWriteBoundary.Enabled = ((bool)(resources.GetObject("spinWriteBoundary.Enabled")));
			this.spinWriteBoundary.Font = ((System.Drawing.Font)(resources.GetObject("spinWriteBoundary.Font")));
			this.spinWriteBoundary.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinWriteBoundary.ImeMode")));
			this.spinWriteBoundary.Location = ((System.Drawing.Point)(resources.GetObject("spinWriteBoundary.Location")));
			this.spinWriteBoundary.Maximum = new System.Decimal(new int[] {
																			  800,
																			  0,
																			  0,
																			  0});
			this.spinWriteBoundary.Name = "spinWriteBoundary";
			this.spinWriteBoundary.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinWriteBoundary.RightToLeft")));
			this.spinWriteBoundary.Size = ((System.Drawing.Size)(resources.GetObject("spinWriteBoundary.Size")));
			this.spinWriteBoundary.TabIndex = ((int)(resources.GetObject("spinWriteBoundary.TabIndex")));
			this.spinWriteBoundary.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("spinWriteBoundary.TextAlign")));
			this.spinWriteBoundary.ThousandsSeparator = ((bool)(resources.GetObject("spinWriteBoundary.ThousandsSeparator")));
			this.spinWriteBoundary.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("spinWriteBoundary.UpDownAlign")));
			this.spinWriteBoundary.Visible = ((bool)(resources.GetObject("spinWriteBoundary.Visible")));
			this.spinWriteBoundary.Leave += new System.EventHandler(this.spinWriteBoundary_Leave);
			// 
			// btnOK
			// 
			this.btnOK.AccessibleDescription = resources.GetString("btnOK.AccessibleDescription");
			this.btnOK.AccessibleName = resources.GetString("btnOK.AccessibleName");
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOK.Anchor")));
			this.btnOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOK.BackgroundImage")));
			this.btnOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOK.Dock")));
			this.btnOK.Enabled = ((bool)(resources.GetObject("btnOK.Enabled")));
			this.btnOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOK.FlatStyle")));
			this.btnOK.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Font")));
			this.btnOK.Image = ((System.Drawing.Image)(resources.GetObject("btnOK.Image")));
			this.btnOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.ImageAlign")));
			this.btnOK.ImageIndex = ((int)(resources.GetObject("btnOK.ImageIndex")));
			this.btnOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOK.ImeMode")));
			this.btnOK.Location = ((System.Drawing.Point)(resources.GetObject("btnOK.Location")));
			this.btnOK.Name = "btnOK";
			this.btnOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOK.RightToLeft")));
			this.btnOK.Size = ((System.Drawing.Size)(resources.GetObject("btnOK.Size")));
			this.btnOK.TabIndex = ((int)(resources.GetObject("btnOK.TabIndex")));
			this.btnOK.Text = resources.GetString("btnOK.Text");
			this.btnOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOK.TextAlign")));
			this.btnOK.Visible = ((bool)(resources.GetObject("btnOK.Visible")));
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.AccessibleDescription = resources.GetString("btnCancel.AccessibleDescription");
			this.btnCancel.AccessibleName = resources.GetString("btnCancel.AccessibleName");
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCancel.Anchor")));
			this.btnCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCancel.BackgroundImage")));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCancel.Dock")));
			this.btnCancel.Enabled = ((bool)(resources.GetObject("btnCancel.Enabled")));
			this.btnCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCancel.FlatStyle")));
			this.btnCancel.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Font")));
			this.btnCancel.Image = ((System.Drawing.Image)(resources.GetObject("btnCancel.Image")));
			this.btnCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.ImageAlign")));
			this.btnCancel.ImageIndex = ((int)(resources.GetObject("btnCancel.ImageIndex")));
			this.btnCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCancel.ImeMode")));
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCancel.RightToLeft")));
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			this.btnCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.TextAlign")));
			this.btnCancel.Visible = ((bool)(resources.GetObject("btnCancel.Visible")));
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnAddress
			// 
			this.btnAddress.AccessibleDescription = resources.GetString("btnAddress.AccessibleDescription");
			this.btnAddress.AccessibleName = resources.GetString("btnAddress.AccessibleName");
			this.btnAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnAddress.Anchor")));
			this.btnAddress.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddress.BackgroundImage")));
			this.btnAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnAddress.Dock")));
			this.btnAddress.Enabled = ((bool)(resources.GetObject("btnAddress.Enabled")));
			this.btnAddress.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnAddress.FlatStyle")));
			this.btnAddress.Font = ((System.Drawing.Font)(resources.GetObject("btnAddress.Font")));
			this.btnAddress.Image = ((System.Drawing.Image)(resources.GetObject("btnAddress.Image")));
			this.btnAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddress.ImageAlign")));
			this.btnAddress.ImageIndex = ((int)(resources.GetObject("btnAddress.ImageIndex")));
			this.btnAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnAddress.ImeMode")));
			this.btnAddress.Location = ((System.Drawing.Point)(resources.GetObject("btnAddress.Location")));
			this.btnAddress.Name = "btnAddress";
			this.btnAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnAddress.RightToLeft")));
			this.btnAddress.Size = ((System.Drawing.Size)(resources.GetObject("btnAddress.Size")));
			this.btnAddress.TabIndex = ((int)(resources.GetObject("btnAddress.TabIndex")));
			this.btnAddress.TabStop = false;
			this.btnAddress.Text = resources.GetString("btnAddress.Text");
			this.btnAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnAddress.TextAlign")));
			this.btnAddress.Visible = ((bool)(resources.GetObject("btnAddress.Visible")));
			this.btnAddress.Click += new System.EventHandler(this.btnAddress_Click);
			// 
			// cmbWriteNull
			// 
			this.cmbWriteNull.AccessibleDescription = resources.GetString("cmbWriteNull.AccessibleDescription");
			this.cmbWriteNull.AccessibleName = resources.GetString("cmbWriteNull.AccessibleName");
			this.cmbWriteNull.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cmbWriteNull.Anchor")));
			this.cmbWriteNull.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbWriteNull.BackgroundImage")));
			this.cmbWriteNull.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cmbWriteNull.Dock")));
			this.cmbWriteNull.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbWriteNull.Enabled = ((bool)(resources.GetObject("cmbWriteNull.Enabled")));
			this.cmbWriteNull.Font = ((System.Drawing.Font)(resources.GetObject("cmbWriteNull.Font")));
			this.cmbWriteNull.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cmbWriteNull.ImeMode")));
			this.cmbWriteNull.IntegralHeight = ((bool)(resources.GetObject("cmbWriteNull.IntegralHeight")));
			this.cmbWriteNull.ItemHeight = ((int)(resources.GetObject("cmbWriteNull.ItemHeight")));
			this.cmbWriteNull.Location = ((System.Drawing.Point)(resources.GetObject("cmbWriteNull.Location")));
			this.cmbWriteNull.MaxDropDownItems = ((int)(resources.GetObject("cmbWriteNull.MaxDropDownItems")));
			this.cmbWriteNull.MaxLength = ((int)(resources.GetObject("cmbWriteNull.MaxLength")));
			this.cmbWriteNull.Name = "cmbWriteNull";
			this.cmbWriteNull.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cmbWriteNull.RightToLeft")));
			this.cmbWriteNull.Size = ((System.Drawing.Size)(resources.GetObject("cmbWriteNull.Size")));
			this.cmbWriteNull.TabIndex = ((int)(resources.GetObject("cmbWriteNull.TabIndex")));
			this.cmbWriteNull.Text = resources.GetString("cmbWriteNull.Text");
			this.cmbWriteNull.Visible = ((bool)(resources.GetObject("cmbWriteNull.Visible")));
			// 
			// spinWriteBoundaryNull
			// 
			this.spinWriteBoundaryNull.AccessibleDescription = resources.GetString("spinWriteBoundaryNull.AccessibleDescription");
			this.spinWriteBoundaryNull.AccessibleName = resources.GetString("spinWriteBoundaryNull.AccessibleName");
			this.spinWriteBoundaryNull.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("spinWriteBoundaryNull.Anchor")));
			this.spinWriteBoundaryNull.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("spinWriteBoundaryNull.Dock")));
			this.spinWriteBoundaryNull.Enabled = ((bool)(resources.GetObject("spinWriteBoundaryNull.Enabled")));
			this.spinWriteBoundaryNull.Font = ((System.Drawing.Font)(resources.GetObject("spinWriteBoundaryNull.Font")));
			this.spinWriteBoundaryNull.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("spinWriteBoundaryNull.ImeMode")));
			this.spinWriteBoundaryNull.Location = ((System.Drawing.Point)(resources.GetObject("spinWriteBoundaryNull.Location")));
			this.spinWriteBoundaryNull.Maximum = new System.Decimal(new int[] {
																				  800,
																				  0,
																				  0,
																				  0});
			this.spinWriteBoundaryNull.Name = "spinWriteBoundaryNull";
			this.spinWriteBoundaryNull.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("spinWriteBoundaryNull.RightToLeft")));
			this.spinWriteBoundaryNull.Size = ((System.Drawing.Size)(resources.GetObject("spinWriteBoundaryNull.Size")));
			this.spinWriteBoundaryNull.TabIndex = ((int)(resources.GetObject("spinWriteBoundaryNull.TabIndex")));
			this.spinWriteBoundaryNull.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("spinWriteBoundaryNull.TextAlign")));
			this.spinWriteBoundaryNull.ThousandsSeparator = ((bool)(resources.GetObject("spinWriteBoundaryNull.ThousandsSeparator")));
			this.spinWriteBoundaryNull.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("spinWriteBoundaryNull.UpDownAlign")));
			this.spinWriteBoundaryNull.Visible = ((bool)(resources.GetObject("spinWriteBoundaryNull.Visible")));
			// 
			// tbFunCode
			// 
			this.tbFunCode.AccessibleDescription = resources.GetString("tbFunCode.AccessibleDescription");
			this.tbFunCode.AccessibleName = resources.GetString("tbFunCode.AccessibleName");
			this.tbFunCode.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbFunCode.Anchor")));
			this.tbFunCode.AutoSize = ((bool)(resources.GetObject("tbFunCode.AutoSize")));
			this.tbFunCode.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbFunCode.BackgroundImage")));
			this.tbFunCode.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbFunCode.Dock")));
			this.tbFunCode.Enabled = ((bool)(resources.GetObject("tbFunCode.Enabled")));
			this.tbFunCode.Font = ((System.Drawing.Font)(resources.GetObject("tbFunCode.Font")));
			this.tbFunCode.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbFunCode.ImeMode")));
			this.tbFunCode.Location = ((System.Drawing.Point)(resources.GetObject("tbFunCode.Location")));
			this.tbFunCode.MaxLength = ((int)(resources.GetObject("tbFunCode.MaxLength")));
			this.tbFunCode.Multiline = ((bool)(resources.GetObject("tbFunCode.Multiline")));
			this.tbFunCode.Name = "tbFunCode";
			this.tbFunCode.PasswordChar = ((char)(resources.GetObject("tbFunCode.PasswordChar")));
			this.tbFunCode.ReadOnly = true;
			this.tbFunCode.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbFunCode.RightToLeft")));
			this.tbFunCode.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbFunCode.ScrollBars")));
			this.tbFunCode.Size = ((System.Drawing.Size)(resources.GetObject("tbFunCode.Size")));
			this.tbFunCode.TabIndex = ((int)(resources.GetObject("tbFunCode.TabIndex")));
			this.tbFunCode.Text = resources.GetString("tbFunCode.Text");
			this.tbFunCode.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbFunCode.TextAlign")));
			this.tbFunCode.Visible = ((bool)(resources.GetObject("tbFunCode.Visible")));
			this.tbFunCode.WordWrap = ((bool)(resources.GetObject("tbFunCode.WordWrap")));
			// 
			// panel_StartAddr
			// 
			this.panel_StartAddr.AccessibleDescription = resources.GetString("panel_StartAddr.AccessibleDescription");
			this.panel_StartAddr.AccessibleName = resources.GetString("panel_StartAddr.AccessibleName");
			this.panel_StartAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel_StartAddr.Anchor")));
			this.panel_StartAddr.AutoScroll = ((bool)(resources.GetObject("panel_StartAddr.AutoScroll")));
			this.panel_StartAddr.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel_StartAddr.AutoScrollMargin")));
			this.panel_StartAddr.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel_StartAddr.AutoScrollMinSize")));
			this.panel_StartAddr.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel_StartAddr.BackgroundImage")));
			this.panel_StartAddr.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.btnAddress,
																						  this.textAddress});
			this.panel_StartAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel_StartAddr.Dock")));
			this.panel_StartAddr.Enabled = ((bool)(resources.GetObject("panel_StartAddr.Enabled")));
			this.panel_StartAddr.Font = ((System.Drawing.Font)(resources.GetObject("panel_StartAddr.Font")));
			this.panel_StartAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel_StartAddr.ImeMode")));
			this.panel_StartAddr.Location = ((System.Drawing.Point)(resources.GetObject("panel_StartAddr.Location")));
			this.panel_StartAddr.Name = "panel_StartAddr";
			this.panel_StartAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel_StartAddr.RightToLeft")));
			this.panel_StartAddr.Size = ((System.Drawing.Size)(resources.GetObject("panel_StartAddr.Size")));
			this.panel_StartAddr.TabIndex = ((int)(resources.GetObject("panel_StartAddr.TabIndex")));
			this.panel_StartAddr.Text = resources.GetString("panel_StartAddr.Text");
			this.panel_StartAddr.Visible = ((bool)(resources.GetObject("panel_StartAddr.Visible")));
			this.panel_StartAddr.Leave += new System.EventHandler(this.textAddress_Leave);
			// 
			// MOD_TELVABEX_FuncCodeForm
			// 
			this.AcceptButton = this.btnOK;
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.btnCancel;
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel_StartAddr,
																		  this.tbFunCode,
																		  this.spinWriteBoundaryNull,
																		  this.cmbWriteNull,
																		  this.btnCancel,
																		  this.btnOK,
																		  this.spinWriteBoundary,
																		  this.spinReadBoundary,
																		  this.cmbWriteFunc,
																		  this.cmbReadFunc,
																		  this.spingRange,
																		  this.lbWriteBoundary,
																		  this.lbWriteFunc,
																		  this.lbWrite,
																		  this.lbReadBoundary,
																		  this.lbReadFunc,
																		  this.lbRead,
																		  this.lbRange,
																		  this.lbAddress});
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "MOD_TELVABEX_FuncCodeForm";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ControlBox = false;
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.spingRange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinReadBoundary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinWriteBoundary)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinWriteBoundaryNull)).EndInit();
			this.panel_StartAddr.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region  Event Procedure and Method
		/// <summary>
		/// Confirms the dialog. If any check fails, the dialog stays open and the failing handler
		/// has already shown its message.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Every Leave check runs again here because pressing Enter on the AcceptButton may not
			// fire Leave on the focused field. The address check runs last, and it can still lower
			// the range maximum and clamp the range value.
			spingRange_Leave(sender,e);
			spinReadBoundary_Leave(sender,e);
			spinWriteBoundary_Leave(sender,e);
			textAddress_Leave(sender,e);
			if(bAddressCheck &&bRangeCheck&&bReadBoundaryCheck&&bWriteBoundaryCheck)
			{
				// The flags are cleared so that the next confirm must pass every check again.
				bAddressCheck=false;
				bRangeCheck=false;
				bReadBoundaryCheck=false;
				bWriteBoundaryCheck=false;

				DialogResult = DialogResult.OK;
				Close();
			}
		}


		/// <summary>
		/// btnCancel also has DialogResult.Cancel set, so ShowDialog returns Cancel.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();		
		}


		/// <summary>
		/// Opens the address picker, seeded with the current text or, when that is empty, a default
		/// chosen from uimodel.
		/// </summary>
		private void btnAddress_Click(object sender, System.EventArgs e)
		{
			// This local hides the field of the same name, so the field is updated only through
			// textAddress_Leave.
			string strAddress = textAddress.Text;	//modbus symbol table
			if(strAddress.Length==0)
			{
				// With no text entered, the picker is seeded with a default. When bit 2 of uimodel
				// is set, it uses %MW syntax, and bit 16 selects 00001 instead of 00000.
				if((uimodel & 2u)!=0)
				{
					if((uimodel & 16u)==0)	strAddress	= "%MW00000";			
					else					strAddress	= "%MW00001";	
				}
				else						strAddress	= "400001";	
			}


			MOD_TELVABEX_DeviceInput	DeviceInput = new MOD_TELVABEX_DeviceInput(	this,
																		uimodel,
																		strAddress);
			// The picker writes into textAddress through the owner passed in, so the same address
			// check is run on its result.
			if(DeviceInput.ShowDialog() == DialogResult.OK)
				textAddress_Leave(sender,e);
			// A form shown with ShowDialog is not disposed when it closes, so it is released here.
			DeviceInput.Dispose();
		}


		/// <summary>
		/// Sets the write boundary limits for the selected write code and copies the code and
		/// boundary into m_stItem. When the device code is neither 0 nor 128 and index 1 is
		/// selected, the limits are left as they were.
		/// </summary>
		private void cmbWriteFunc_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// A single write always has a boundary of exactly 1. For multi writes the maximum
				// is 800 for 0F and 100 for 10, and the value is reset to that maximum.
				if(cmbWriteFunc.SelectedIndex==0)	//05,06
				{
					spinWriteBoundary.Minimum = 1;
					spinWriteBoundary.Maximum = 1;
					spinWriteBoundary.Value = 1;
					spinWriteBoundary.Visible = true;
					spinWriteBoundary.Enabled = false;
					spinWriteBoundaryNull.Visible = false;
					// Updating the saved value means a later rejected entry restores the new
					// default instead of a value from the previous code.
					decOldWriteBoundary = 1;
				}
				else if(m_stItem.uiDevCode==128u)	//0F
				{
					spinWriteBoundary.Minimum = 1;
					spinWriteBoundary.Maximum = 800;
					spinWriteBoundary.Value = 800;
					spinWriteBoundary.Visible = true;
					spinWriteBoundary.Enabled = true;
					spinWriteBoundaryNull.Visible = false;
					decOldWriteBoundary = 800;
				}
				else if(m_stItem.uiDevCode==0u)		//10
				{
					spinWriteBoundary.Minimum = 1;
					spinWriteBoundary.Maximum = 100;
					spinWriteBoundary.Value = 100;
					spinWriteBoundary.Visible = true;
					spinWriteBoundary.Enabled = true;
					spinWriteBoundaryNull.Visible = false;
					decOldWriteBoundary = 100;
				}
				
				// The first two characters of the item text are parsed as hex, so an item starting
				// with "0F" gives 15.
				m_stItem.uiWriteFunc = Convert.ToUInt32(cmbWriteFunc.Text.Substring(0,2),16);
				strWriteFunc = cmbWriteFunc.Text.Substring(0,2);
				m_stItem.uiWriteBoundary = (uint)spinWriteBoundary.Value;
			}
			catch
			{
			}			
		}


		/// <summary>
		/// Sets the read boundary limits for the selected read code and copies the code and
		/// boundary into m_stItem and strReadFunc.
		/// </summary>
		private void cmbReadFunc_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Codes 01 and 02 allow up to 2000 and codes 03 and 04 up to 125. Changing the
				// selection resets the boundary to that maximum.
				if(cmbReadFunc.SelectedIndex==0 || cmbReadFunc.SelectedIndex==1)	//01,02
				{
					spinReadBoundary.Minimum = 1;
					spinReadBoundary.Maximum = 2000;
					spinReadBoundary.Value = 2000;
					decOldReadBoundary = 2000;
				}
				else																//03,04
				{
					spinReadBoundary.Minimum = 1;
					spinReadBoundary.Maximum = 125;
					spinReadBoundary.Value = 125;	
					decOldReadBoundary = 125;
				}

				
				// Items are plain two-digit hex text, so "04" gives 4.
				m_stItem.uiReadFunc = Convert.ToUInt32(cmbReadFunc.Text,16);
				strReadFunc = cmbReadFunc.Text;
				m_stItem.uiReadBoundary = (uint)spinReadBoundary.Value;
			}
			catch
			{
			}

		}


		/// <summary>
		/// Wired to the Leave event of the panel that holds the text box and the picker button, so
		/// moving focus between those two does not trigger it. btnOK_Click and btnAddress_Click
		/// also call it directly.
		/// </summary>
		private void textAddress_Leave(object sender, System.EventArgs e)
		{	
			try
			{
				strAddress = textAddress.Text;

				// The old code is kept so that a change of device type can be detected after
				// StringToDeviceItem overwrites m_stItem.
				uint uiOldDevCode = m_stItem.uiDevCode;

				if(StringToDeviceItem(strAddress))
				{				
					// The accepted text is replaced with the driver's own formatting of the
					// resolved code and address.
					textAddress.Text = DeviceItemtoString(m_stItem.uiDevCode,m_stItem.uiAddress);
					strOldAddress = textAddress.Text;
					// Function codes are reset only when the device type changes. Editing the
					// address within the same type keeps the chosen codes and boundaries.
					if(uiOldDevCode!=m_stItem.uiDevCode)	
						DialogDynamicChange(m_stItem.uiDevCode);

					
					//auto range maximum/modify range value
					spingRange.Maximum = (decimal)(65536u - m_stItem.uiAddress);

					// The range maximum is 65536 minus the address. For example, address 160 gives
					// 65376, and a range of 65536 is clamped to 65376. Empty range text makes
					// uint.Parse throw, which sends control to the catch and restores the old
					// address text.
					uint uiRangeValue = uint.Parse(spingRange.Text);
					if(spingRange.Maximum<(decimal)uiRangeValue)	
					{
						spingRange.Text=spingRange.Maximum.ToString();
						spingRange.Value = spingRange.Maximum;
					}


					// This is stored after clamping so that a later rejected range restores the
					// clamped value.
					decOldRange = spingRange.Value; 	//保留原來的decimal值
					bAddressCheck=true;
				}
				else
				{
					//get resource
					System.Resources.ResourceManager rm=new System.Resources.ResourceManager(GetType().Namespace+".MOD_TELVABEX_String",System.Reflection.Assembly.GetExecutingAssembly());
					string strErrorString= rm.GetString("Illegal_Addr");
					MessageBox.Show(this,strErrorString,rm.GetString("INPUT_ERROR"),MessageBoxButtons.OK,MessageBoxIcon.Error);					
					// A rejected address puts back the last accepted text, and m_stItem keeps its
					// previous device code.
					textAddress.Text = strOldAddress;
					bAddressCheck = false;
				}
					
			}
			catch
			{
				// Any exception, including one from the driver API or the range parse, counts as a
				// failed address check.
				bAddressCheck = false;
				textAddress.Text = strOldAddress;
			}		
		}

	

		/// <summary>
		/// Resolves an address text through the driver API into m_stItem and returns true only for
		/// device codes this dialog accepts. Non-steal mode is tried first, then steal mode. A null
		/// string returns false without calling the API.
		/// </summary>
		public bool StringToDeviceItem(string strAddress)
		{
			if(strAddress == null)	return false;

			byte[]	byItem	= null;
			uint	uiStatus;		

			// A status of 0 means success, and byItem is filled by the API through the ref
			// argument.
			uiStatus=m_api.StringToDeviceItem((ushort)uimodel,strAddress,ref byItem,false);	//check if Non-Steal-Mode
			if(uiStatus==0)
			{
				// The formatted text is written to the by-value parameter, so the caller's string
				// is not changed.
				m_api.DeviceItemToString((ushort)uimodel,byItem,ref strAddress,false);
				// Byte 2 is the low byte and byte 3 the high byte of the device code; bytes 4 and
				// 5 hold the address the same way. Example: bytes 2..5 = 80 00 0A 00 give code 128
				// and address 10.
				uint uiNewDevCode = (uint)(byItem[3]<<8 | byItem[2]);
				// The code is rejected before m_stItem is written, so a refused address leaves the
				// item unchanged.
				if(uiNewDevCode == 2u || uiNewDevCode == 3u)	return false;	//warning icon
				m_stItem.uiDevCode		= uiNewDevCode;
				m_stItem.uiAddress		= (uint)(byItem[5]<<8 | byItem[4]);
				// For codes 128 and 129 the address is scaled by 16, so address 10 is stored as
				// 160.
				if(m_stItem.uiDevCode == 128u || m_stItem.uiDevCode == 129u)	m_stItem.uiAddress *= 16;		//word address  
				else if(m_stItem.uiDevCode == 2 || m_stItem.uiDevCode == 3)		//warning icon
				{				
					return false;
				}				
				return true;
			}
			
			// Steal mode is tried only when the non-steal lookup fails.
			uiStatus=m_api.StringToDeviceItem((ushort)uimodel,strAddress,ref byItem,true);	//check if Steal-Mode
			if(uiStatus==0)
			{
				m_api.DeviceItemToString((ushort)uimodel,byItem,ref strAddress,true);
				uint uiDevCode = (uint)(byItem[3]<<8 | byItem[2]);
				if(uiDevCode == 0u || uiDevCode == 1u)			return false;//warning icon
				else if( uiDevCode == 2u || uiDevCode == 3u)	return false;//warning icon
				// Steal-mode codes sit 16 above the codes used in this dialog, so 144 is stored as
				// 128. Raw codes 0 to 3 are rejected before this subtraction.
				m_stItem.uiDevCode	= uiDevCode-16u;
				// In this path the address is stored without the ×16 scaling used in the non-steal
				// path.
				m_stItem.uiAddress = (uint)(byItem[5]<<8 | byItem[4]);	
				return true;
			}

			//local scope symbol
			return false;
		}

		
		/// <summary>
		/// Matches the controls to a device code. 128 gives read 01 with writes 05 or 0F, 129 gives
		/// read 02 with no write, 1 gives read 04 with no write, and 0 or any other code gives read
		/// 03 with writes 06 or 10.
		/// </summary>
		private void DialogDynamicChange(uint uiDeviceCode)
		{
			string strTemp=GetType().Namespace+".MOD_TELVABEX_String";
			System.Resources.ResourceManager rm=new System.Resources.ResourceManager(strTemp,System.Reflection.Assembly.GetExecutingAssembly());
			
			// The write handler raised by setting cmbWriteFunc.Text reads m_stItem.uiDevCode, so
			// that field must already hold the new code. textAddress_Leave updates it before
			// calling here.
			switch(uiDeviceCode)
			{
				case 128:						
					tbFunCode.Text		= "01";

					cmbWriteFunc.Visible	= true;		//WriteFunc ComboBox
					cmbWriteFunc.Items.Clear();
					cmbWriteFunc.Items.AddRange(new object[] {	rm.GetString("05_SING"),rm.GetString("0F_MULTI")});
					cmbWriteNull.Visible	= false;	
					spinWriteBoundary.Visible	= true;		//WriteBoundary spinBox					
					spinWriteBoundaryNull.Visible	= false;	

					// Setting Text raises SelectedIndexChanged, which resets the read boundary.
					// The index check avoids that reset when the right code is already selected.
					if(cmbReadFunc.SelectedIndex!=0)	cmbReadFunc.Text	= cmbReadFunc.Items[0].ToString();
					// After the items are refilled, the multi write (index 1) is chosen as the
					// default.
					cmbWriteFunc.Text	= cmbWriteFunc.Items[1].ToString();
					break;


				case 129:						
					tbFunCode.Text		= "02";

					// For codes 129 and 1, cmbWriteFunc keeps its previous items and is only
					// hidden.
					if(cmbReadFunc.SelectedIndex!=1)	cmbReadFunc.Text	= cmbReadFunc.Items[1].ToString();
					// Codes 129 and 1 get no write function, so only the placeholder controls are
					// shown.
					cmbWriteFunc.Visible	= false;		//WriteFunc ComboBox
					cmbWriteNull.Visible	= true;	
					spinWriteBoundary.Visible= false;		//WriteBoundary spinBox		
					spinWriteBoundaryNull.Visible	= true;	
					break;


				case 0:
				default:
					tbFunCode.Text		= "03";

					cmbWriteFunc.Visible	= true;		//WriteFunc ComboBox
					cmbWriteFunc.Items.Clear();
					cmbWriteFunc.Items.AddRange(new object[] { rm.GetString("06_SING"),rm.GetString("10_MULTI")});
					cmbWriteNull.Visible	= false;	
					spinWriteBoundary.Visible	= true;		//WriteBoundary spinBox					
					spinWriteBoundaryNull.Visible	= false;	

					if(cmbReadFunc.SelectedIndex!=2)	cmbReadFunc.Text	= cmbReadFunc.Items[2].ToString();
					// Selecting index 1 runs cmbWriteFunc_SelectedIndexChanged. With device code 0
					// it sets the write boundary to 1 to 100, with value 100.
					cmbWriteFunc.Text	= cmbWriteFunc.Items[1].ToString();
					break;


				case 1:						
					tbFunCode.Text		= "04";

					if(cmbReadFunc.SelectedIndex!=3)	cmbReadFunc.Text	= cmbReadFunc.Items[3].ToString();
					cmbWriteFunc.Visible	= false;		//WriteFunc ComboBox
					cmbWriteNull.Visible	= true;	
					spinWriteBoundary.Visible= false;		//WriteBoundary spinBox					
					spinWriteBoundaryNull.Visible	= true;	
					break;
			}		
		}


		/// <summary>
		/// Validates the read boundary against the spin box's current limits and stores the result
		/// in m_stItem.
		/// </summary>
		private void spinReadBoundary_Leave(object sender, System.EventArgs e)
		{
			try
			{
				// Text is parsed instead of Value, because Value may not yet reflect what was
				// typed. uint.Parse throws on empty text, decimals, signs or overflow, and those
				// cases are handled by the catch.
				uint uiRange = uint.Parse(spinReadBoundary.Text);				
				if((decimal)uiRange<spinReadBoundary.Minimum || spinReadBoundary.Maximum<(decimal)uiRange)
				{
					ShowRangeError(spinReadBoundary.Minimum.ToString(),spinReadBoundary.Maximum.ToString());
					// Both Text and Value are restored so that the display and Value agree again.
					spinReadBoundary.Text = decOldReadBoundary.ToString();
					spinReadBoundary.Value = decOldReadBoundary;
					bReadBoundaryCheck = false;
				}
				else
				{
					decOldReadBoundary = spinReadBoundary.Value;
					bReadBoundaryCheck = true;
				}
					
				// This runs after a rejection too, so m_stItem receives the restored value.
				m_stItem.uiReadBoundary = (uint)spinReadBoundary.Value;
			}
			catch
			{
				//other input error.
				bReadBoundaryCheck = false;

				// Empty text or a decimal point gets the input message; any other parse failure,
				// such as a negative number, gets the range message.
				if(spinReadBoundary.Text.Length==0 || spinReadBoundary.Text.IndexOf('.')!=-1)	ShowInputError();
				else	ShowRangeError(spinReadBoundary.Minimum.ToString(),spinReadBoundary.Maximum.ToString());
				spinReadBoundary.Text = decOldReadBoundary.ToString();
				spinReadBoundary.Value = decOldReadBoundary;
			}
		}


		/// <summary>
		/// Works the same way as spinReadBoundary_Leave for the write boundary. The limits come
		/// from cmbWriteFunc_SelectedIndexChanged, for example 1 to 1 for a single write.
		/// </summary>
		private void spinWriteBoundary_Leave(object sender, System.EventArgs e)
		{
			try
			{
				uint uiRange = uint.Parse(spinWriteBoundary.Text);				
				if((decimal)uiRange<spinWriteBoundary.Minimum || spinWriteBoundary.Maximum<(decimal)uiRange)
				{
					ShowRangeError(spinWriteBoundary.Minimum.ToString(),spinWriteBoundary.Maximum.ToString());
					spinWriteBoundary.Text = decOldWriteBoundary.ToString();
					spinWriteBoundary.Value = decOldWriteBoundary;
					bWriteBoundaryCheck = false;
				}
				else
				{
					decOldWriteBoundary = spinWriteBoundary.Value;
					bWriteBoundaryCheck = true;
				}
					
				// Written after acceptance or after the restore, so m_stItem always matches the
				// spin box here.
				m_stItem.uiWriteBoundary = (uint)spinWriteBoundary.Value;
			}
			catch
			{
				//other input error.
				bWriteBoundaryCheck = false;

				// Empty text or a decimal point gets the input message; any other parse failure
				// gets the range message.
				if(spinWriteBoundary.Text.Length==0 || spinWriteBoundary.Text.IndexOf('.')!=-1)	ShowInputError();
				else	ShowRangeError(spinWriteBoundary.Minimum.ToString(),spinWriteBoundary.Maximum.ToString());
				spinWriteBoundary.Text = decOldWriteBoundary.ToString();
				spinWriteBoundary.Value = decOldWriteBoundary;
			}
		}



		/// <summary>
		/// Rebuilds the display text for a device code and address. Codes 128 and 129 are passed
		/// with the 16 offset in steal mode; all other codes are passed as they are in non-steal
		/// mode.
		/// </summary>
		public string DeviceItemtoString(uint uiDevCode,uint uiDevNo)
		{	
			// Builds an 8-byte item with byte 3 as zero, so only device codes that fit in one byte
			// are represented. Bytes 0, 1, 6 and 7 stay zero.
			string	strAddress		= null;
			byte[]	byAddress		= new byte[8];
						
			byAddress[3]	= 0;
			// The address is split high byte then low byte, so 0x0123 gives [5]=0x01 and [4]=0x23.
			byAddress[5]	= (byte)(uiDevNo>>8);
			byAddress[4]	= (byte)(uiDevNo&0xff);
			if(uiDevCode == 128u || uiDevCode == 129u)	//Input Coils and Status must Steal-Mode!, no single mode
			{	
				// This reverses the −16 of the steal-mode path in StringToDeviceItem, so 128 is
				// sent as 144.
				byAddress[2] = (byte)(uiDevCode+16);
				m_api.DeviceItemToString((ushort)uimodel,byAddress,ref strAddress,true);
			}
			else
			{
				byAddress[2] = (byte)uiDevCode;
				m_api.DeviceItemToString((ushort)uimodel,byAddress,ref strAddress,false);

			}

			return strAddress;
		}


		/// <summary>
		/// Validates the range against 1 to the current maximum, which textAddress_Leave lowers
		/// according to the start address.
		/// </summary>
		private void spingRange_Leave(object sender, System.EventArgs e)
		{
			//Check Value OR Show Error
			try
			{
				// The limits are read at the time of the call, so after address 160 a typed 65400
				// fails against the maximum 65376.
				uint uiRange = uint.Parse(spingRange.Text);				
				if((decimal)uiRange<spingRange.Minimum || spingRange.Maximum<(decimal)uiRange)
				{
					ShowRangeError(spingRange.Minimum.ToString(),spingRange.Maximum.ToString());
					bRangeCheck = false;
					spingRange.Text = decOldRange.ToString();
					spingRange.Value = decOldRange;
				}
				else
				{
					decOldRange = spingRange.Value;
					bRangeCheck = true;
				}
					
				// Written after acceptance or after the restore, so m_stItem.uiRange always
				// matches the spin box here.
				m_stItem.uiRange = (uint)spingRange.Value;
			}
			catch
			{
				//other input error.
				bRangeCheck = false;

				// Empty text or a decimal point gets the input message; any other parse failure
				// gets the range message.
				if(spingRange.Text.Length==0 || spingRange.Text.IndexOf('.')!=-1)	ShowInputError();
				else	ShowRangeError(spingRange.Minimum.ToString(),spingRange.Maximum.ToString());
				spingRange.Text = decOldRange.ToString();
				spingRange.Value = decOldRange;
			}
		}

		/// <summary>
		/// Shows the first range message on one line, then the second message with the "min to max"
		/// text formatted by RangeFormat inserted into it.
		/// </summary>
		private void ShowRangeError(string strMin,string strMax)
		{			
			//get resource
			System.Resources.ResourceManager rm=new System.Resources.ResourceManager(GetType().Namespace+".MOD_TELVABEX_String",System.Reflection.Assembly.GetExecutingAssembly());
			// The MsgRange2 and RangeFormat resources must each contain the placeholders that
			// string.Format fills, or it throws.
			string	strTemp		= rm.GetString("MsgRange1") + "\n" 
								+ string.Format(rm.GetString("MsgRange2"),
					   		     string.Format(rm.GetString("RangeFormat"),strMin,strMax));
			MessageBox.Show(this,strTemp,rm.GetString("TitleRange"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}

		/// <summary>
		/// Shown for empty text or text with a decimal point. The caller then restores the old
		/// value.
		/// </summary>
		private void ShowInputError()
		{	
			//get resource
			System.Resources.ResourceManager rm=new System.Resources.ResourceManager(GetType().Namespace+".MOD_TELVABEX_String",System.Reflection.Assembly.GetExecutingAssembly());
			MessageBox.Show(this,rm.GetString("MsgInput"),rm.GetString("TitleInput"),MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}
		#endregion

	}
}
