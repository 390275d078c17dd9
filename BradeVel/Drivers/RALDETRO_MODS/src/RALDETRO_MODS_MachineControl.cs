/*
 * Builds a settings panel for one serial controller node: a slave-address spinner and a series
 * combo whose entries come from a fixed first item plus the SER_nnn.sdf files found beside the
 * assembly. DoDataExchange moves the values between the panel and the m_api property store, first
 * the address, then the series, then the model number. The model packs an interface flag and the
 * combo index into one number, and on load it keeps only the low byte. The device address and
 * model fields are captured on load and written back unchanged on save.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Reflection;
using BradeVel.BaseClasses.EditDriver;


namespace BradeVel.Drivers.RALDETRO_MODS
{
	public class RALDETRO_MODS_MachineControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		/// <summary>
		/// Limited to 1 to 247 and starting at 127 by InitializeComponent; bound to the SlvAddr
		/// node property.
		/// </summary>
		private System.Windows.Forms.NumericUpDown udSlaveAddr;
		private System.Windows.Forms.Label lbSlaveAddr;
		private System.Windows.Forms.Button bnDefault;

		public uint uiPlcModel = 0;
		/// <summary>
		/// Set to uiPlcModel at the end of every DoDataExchange.
		/// </summary>
		private uint uiPlcModelOld = 0;
		private object oldDevModel;
		private string oldDevString;
		private System.Windows.Forms.ComboBox cbSeries;
		private System.Windows.Forms.Label lbSeries;

		private myCompare StartAddressCompare = new myCompare();
		private string path;
		/// <summary>
		/// Counts the combo entries: the fixed first item plus each series file found, so it equals
		/// cbSeries.Items.Count after the constructor.
		/// </summary>
		private int m_ControllerSeriesCount = 0;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public RALDETRO_MODS_MachineControl()
		{
			InitializeComponent();

			Group = "guimachinesio";

			// Resource base name is the namespace plus ".RALDETRO_MODS_String"; here it only
			// supplies SDFDir.
			string strRes = string.Format("{0}.RALDETRO_MODS_String", GetType().Namespace); 
			System.Resources.ResourceManager ResMgr =new System.Resources.ResourceManager(strRes,System.Reflection.Assembly.GetExecutingAssembly());

			// These keys must match the property names passed to the DDX calls.
			m_TitleTbl[string.Format("[node],{0}", "Series")] = lbSeries.Text;
			m_TitleTbl[string.Format("[node],{0}", "SlvAddr")] = lbSlaveAddr.Text;

			// Removes the four items the designer added, so the list holds only the entries built
			// below.
			cbSeries.Items.Clear();

			Assembly selfAssembly = System.Reflection.Assembly.GetAssembly(this.GetType());
			path = System.IO.Path.GetDirectoryName(selfAssembly.Location) + System.IO.Path.DirectorySeparatorChar;
			// The series file names are appended straight to this, so the SDFDir value needs its
			// own trailing separator to place them inside that folder.
			path += ResMgr.GetString("SDFDir");

			m_ControllerSeriesCount = 0;
			cbSeries.Items.Add("NX-D15/25/35");
			m_ControllerSeriesCount ++;
			// The scan stops at the first missing SER_nnn.sdf, so only an unbroken run from series
			// 2 appears, and each entry's combo index matches its position.
			for (RALDETRO_MOD_ControllerSeries En = RALDETRO_MOD_ControllerSeries.RALDETRO_MOD_SERIES_2; (int)En <= 255; En ++)
			{
				// For series 2 this gives "SER_002.sdf" under the SDF folder.
				string strSdfFile = path + string.Format("SER_{0:d3}.sdf", (int)En);
				if (!File.Exists(strSdfFile))
					break;

				cbSeries.Items.Add(string.Format("Series {0:d}", (int)En));
				m_ControllerSeriesCount ++;
			}
			if (m_ControllerSeriesCount < 1)
				cbSeries.Enabled = false;
		}

		/// <summary> 
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RALDETRO_MODS_MachineControl));
			this.udSlaveAddr = new System.Windows.Forms.NumericUpDown();
			this.lbSlaveAddr = new System.Windows.Forms.Label();
			this.bnDefault = new System.Windows.Forms.Button();
			this.cbSeries = new System.Windows.Forms.ComboBox();
			this.lbSeries = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.udSlaveAddr)).BeginInit();
			this.SuspendLayout();
			// 
			// udSlaveAddr
			// 
			this.udSlaveAddr.AccessibleDescription = resources.GetString("udSlaveAddr.AccessibleDescription");
			this.udSlaveAddr.AccessibleName = resources.GetString("udSlaveAddr.AccessibleName");
			this.udSlaveAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udSlaveAddr.Anchor")));
			this.udSlaveAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udSlaveAddr.Dock")));
			this.udSlaveAddr.Enabled = ((bool)(resources.GetObject("udSlaveAddr.Enabled")));
			this.udSlaveAddr.Font = ((System.Drawing.Font)(resources.GetObject("udSlaveAddr.Font")));
			this.udSlaveAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udSlaveAddr.ImeMode")));
			this.udSlaveAddr.Location = ((System.Drawing.Point)(resources.GetObject("udSlaveAddr.Location")));
			this.udSlaveAddr.Maximum = new System.Decimal(new int[] {
																										247,
																										0,
																										0,
																										0});
			this.udSlaveAddr.Minimum = new System.Decimal(new int[] {
																										1,
																										0,
																										0,
																										0});
			this.udSlaveAddr.Name = "udSlaveAddr";
			this.udSlaveAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udSlaveAddr.RightToLeft")));
			this.udSlaveAddr.Size = ((System.Drawing.Size)(resources.GetObject("udSlaveAddr.Size")));
			this.udSlaveAddr.TabIndex = ((int)(resources.GetObject("udSlaveAddr.TabIndex")));
			this.udSlaveAddr.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udSlaveAddr.TextAlign")));
			this.udSlaveAddr.ThousandsSeparator = ((bool)(resources.GetObject("udSlaveAddr.ThousandsSeparator")));
			this.udSlaveAddr.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udSlaveAddr.UpDownAlign")));
			this.udSlaveAddr.Value = new System.Decimal(new int[] {
																										127,
																										0,
																										0,
																										0});
			this.udSlaveAddr.Visible = ((bool)(resources.GetObject("udSlaveAddr.Visible")));
			// 
			// lbSlaveAddr
			// 
			this.lbSlaveAddr.AccessibleDescription = resources.GetString("lbSlaveAddr.AccessibleDescription");
			this.lbSlaveAddr.AccessibleName = resources.GetString("lbSlaveAddr.AccessibleName");
			this.lbSlaveAddr.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSlaveAddr.Anchor")));
			this.lbSlaveAddr.AutoSize = ((bool)(resources.GetObject("lbSlaveAddr.AutoSize")));
			this.lbSlaveAddr.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSlaveAddr.Dock")));
			this.lbSlaveAddr.Enabled = ((bool)(resources.GetObject("lbSlaveAddr.Enabled")));
			this.lbSlaveAddr.Font = ((System.Drawing.Font)(resources.GetObject("lbSlaveAddr.Font")));
			this.lbSlaveAddr.Image = ((System.Drawing.Image)(resources.GetObject("lbSlaveAddr.Image")));
			this.lbSlaveAddr.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveAddr.ImageAlign")));
			this.lbSlaveAddr.ImageIndex = ((int)(resources.GetObject("lbSlaveAddr.ImageIndex")));
			this.lbSlaveAddr.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSlaveAddr.ImeMode")));
			this.lbSlaveAddr.Location = ((System.Drawing.Point)(resources.GetObject("lbSlaveAddr.Location")));
			this.lbSlaveAddr.Name = "lbSlaveAddr";
			this.lbSlaveAddr.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSlaveAddr.RightToLeft")));
			this.lbSlaveAddr.Size = ((System.Drawing.Size)(resources.GetObject("lbSlaveAddr.Size")));
			this.lbSlaveAddr.TabIndex = ((int)(resources.GetObject("lbSlaveAddr.TabIndex")));
			this.lbSlaveAddr.Text = resources.GetString("lbSlaveAddr.Text");
			this.lbSlaveAddr.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSlaveAddr.TextAlign")));
			this.lbSlaveAddr.Visible = ((bool)(resources.GetObject("lbSlaveAddr.Visible")));
			// 
			// bnDefault
			// 
			this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
			this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
			this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
			this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
			this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
			this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
			this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
			this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
			this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
			this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
			this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
			this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
			this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
			this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
			this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
			this.bnDefault.Text = resources.GetString("bnDefault.Text");
			this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
			this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
			this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
			// 
			// cbSeries
			// 
			this.cbSeries.AccessibleDescription = resources.GetString("cbSeries.AccessibleDescription");
			this.cbSeries.AccessibleName = resources.GetString("cbSeries.AccessibleName");
			this.cbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbSeries.Anchor")));
			this.cbSeries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbSeries.BackgroundImage")));
			this.cbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbSeries.Dock")));
			this.cbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSeries.Enabled = ((bool)(resources.GetObject("cbSeries.Enabled")));
			this.cbSeries.Font = ((System.Drawing.Font)(resources.GetObject("cbSeries.Font")));
			this.cbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbSeries.ImeMode")));
			this.cbSeries.IntegralHeight = ((bool)(resources.GetObject("cbSeries.IntegralHeight")));
			this.cbSeries.ItemHeight = ((int)(resources.GetObject("cbSeries.ItemHeight")));
			this.cbSeries.Items.AddRange(new object[] {
																									resources.GetString("cbSeries.Items"),
																									resources.GetString("cbSeries.Items1"),
																									resources.GetString("cbSeries.Items2"),
																									resources.GetString("cbSeries.Items3")});
			this.cbSeries.Location = ((System.Drawing.Point)(resources.GetObject("cbSeries.Location")));
			this.cbSeries.MaxDropDownItems = ((int)(resources.GetObject("cbSeries.MaxDropDownItems")));
			this.cbSeries.MaxLength = ((int)(resources.GetObject("cbSeries.MaxLength")));
			this.cbSeries.Name = "cbSeries";
			this.cbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbSeries.RightToLeft")));
			this.cbSeries.Size = ((System.Drawing.Size)(resources.GetObject("cbSeries.Size")));
			this.cbSeries.TabIndex = ((int)(resources.GetObject("cbSeries.TabIndex")));
			this.cbSeries.Text = resources.GetString("cbSeries.Text");
			this.cbSeries.Visible = ((bool)(resources.GetObject("cbSeries.Visible")));
			// 
			// lbSeries
			// 
			this.lbSeries.AccessibleDescription = resources.GetString("lbSeries.AccessibleDescription");
			this.lbSeries.AccessibleName = resources.GetString("lbSeries.AccessibleName");
			this.lbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSeries.Anchor")));
			this.lbSeries.AutoSize = ((bool)(resources.GetObject("lbSeries.AutoSize")));
			this.lbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSeries.Dock")));
			this.lbSeries.Enabled = ((bool)(resources.GetObject("lbSeries.Enabled")));
			this.lbSeries.Font = ((System.Drawing.Font)(resources.GetObject("lbSeries.Font")));
			this.lbSeries.Image = ((System.Drawing.Image)(resources.GetObject("lbSeries.Image")));
			this.lbSeries.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.ImageAlign")));
			this.lbSeries.ImageIndex = ((int)(resources.GetObject("lbSeries.ImageIndex")));
			this.lbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSeries.ImeMode")));
			this.lbSeries.Location = ((System.Drawing.Point)(resources.GetObject("lbSeries.Location")));
			this.lbSeries.Name = "lbSeries";
			this.lbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSeries.RightToLeft")));
			this.lbSeries.Size = ((System.Drawing.Size)(resources.GetObject("lbSeries.Size")));
			this.lbSeries.TabIndex = ((int)(resources.GetObject("lbSeries.TabIndex")));
			this.lbSeries.Text = resources.GetString("lbSeries.Text");
			this.lbSeries.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.TextAlign")));
			this.lbSeries.Visible = ((bool)(resources.GetObject("lbSeries.Visible")));
			// 
			// RALDETRO_MODS_MachineControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.cbSeries);
			this.Controls.Add(this.lbSeries);
			this.Controls.Add(this.bnDefault);
			this.Controls.Add(this.udSlaveAddr);
			this.Controls.Add(this.lbSlaveAddr);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "RALDETRO_MODS_MachineControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.udSlaveAddr)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public override uint DoDataExchange(bool bSave)
		{
			if (bSave)
			{
				// Writes back the values captured at the last load, so a save without an earlier
				// load writes nulls.
				m_api["dev,address"] = oldDevString;
				m_api["dev,model"] = oldDevModel;
			}
			else
			{
				// The address is read as a string; a non-string value would make this cast throw.
				oldDevString = (string)m_api["dev,address"];
				oldDevModel = m_api["dev,model"];
			}

			// Series must run before model: saving the model reads cbSeries.SelectedIndex, and a
			// load that rewrites the model uses it too.
			SetSlaveAddress(bSave);
			SetSeries(bSave);
			SetPlcModel(bSave);

			// for do initialization
			uiPlcModelOld = uiPlcModel;

			// Always returns 0.
			return 0;
		}

		private void SetSeries(bool bSave)
		{
			if (m_ControllerSeriesCount < 1)
				return;

			// Szerializálás nélküli string típusu tömb
			string [] strSerField;
			// Combo keys are "000", "001", … one per combo index, including the fixed first entry.
			strSerField = new string[m_ControllerSeriesCount];
			// With three combo entries this gives "000", "001" and "002".
			for (int i = 0; i < m_ControllerSeriesCount; i ++)
				strSerField[i] = string.Format("{0:d3}", i);

			DDX_Combo(bSave, "cbSeries", string.Format("[node],{0}", "Series"), strSerField);
		}

		private void SetSlaveAddress(bool bSave)
		{
			DDX_Text(bSave, udSlaveAddr, string.Format("[node],{0}", "SlvAddr"));
		}

		private void SetPlcModel(bool bSave)
		{
			string strModel;

			if (bSave)
			{
				// Starts from zero so no bits from an earlier load carry into the saved value.
				uiPlcModel = 0;
				uiPlcModel &= (uint)0x000000ED; // automatikus slave cim valasztas
				uiPlcModel |= 0x00000008; // RS232C

				uint nIndex;
				// Clamped to 0–254 so the shifted index fits in bits 8–15.
				if (cbSeries.SelectedIndex >= 0 && 255 > cbSeries.SelectedIndex)
					nIndex = (uint)cbSeries.SelectedIndex;
				else
					nIndex = 0;

				// Series index goes in bits 8 and up, beside the interface flag 0x08; index 2
				// gives 0x208 = 520.
				uiPlcModel |= nIndex << 8; // controller series

				// Stores the number as a decimal string, e.g. "520".
				strModel = DDX_PlcModel(bSave, string.Format("[node],{0}", "model"), uiPlcModel.ToString());
			}
			else
			{
				// On load the passed value is ignored; the stored string or its default comes
				// back.
				strModel = DDX_PlcModel(bSave, string.Format("[node],{0}", "model"), uiPlcModel.ToString());

				uiPlcModel = 0;
				try
				{
					// A null, non-numeric or out-of-range string throws here and ends in the
					// catch, leaving 0.
					uiPlcModel = uint.Parse(strModel);

					// Only the low byte is kept on load, so 520 reads back as 8 and the series
					// bits are not part of uiPlcModel after a load.
					uiPlcModel &= 0xff; // mask IF

					// A low byte above 31 is rewritten from the current combo selection and read
					// back again.
					if (uiPlcModel > 31)
					{
						// csak RS232C interfész használható
						SetPlcModel(true);
						// Reads back the value just written, without the low-byte mask, so it
						// keeps the series bits, e.g. 520 for index 2.
						uiPlcModel = uint.Parse(DDX_PlcModel(bSave, string.Format("[node],{0}", "model"), uiPlcModel.ToString()));
					}
				}
				catch
				{
					uiPlcModel = 0;
				}
			}
		}

		public virtual string DDX_PlcModel(bool bSave, string strPropertyName, string strValue)
		{
			if (bSave)
			{
				// save value
				m_api[strPropertyName] = strValue;
				return strValue;
			}
			else   // load value
			{
				// A missing entry is filled with the default and stored, so later loads find it.
				if (m_api[strPropertyName] == null) // no property entry
				{
					// get default property
					m_api[strPropertyName] = GetDefaultProperty(strPropertyName);
					// The stored default can still be null when GetDefaultProperty finds none.
					return (string)m_api[strPropertyName];
				}

				if (m_api[strPropertyName] == null)
				{
					// get default property
					return GetDefaultProperty(strPropertyName);
				}
				return (string)m_api[strPropertyName];
			}
		}


		public virtual string GetDefaultProperty(string strPropertyName)
		{
			// With no store there is nothing to ask, so callers get null.
			if (m_api == null) return null;

			string strDefValue = null;
			// strDefValue starts null, so null is returned unless the store sets it through the
			// ref argument.
			this.m_api.GetDefaultProperty(strPropertyName, ref strDefValue);
			return strDefValue;
		}


		/// <summary>
		/// Wired to the default button's Click in InitializeComponent.
		/// </summary>
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			this.SetDefaultValue(true);
		}
	}
}
