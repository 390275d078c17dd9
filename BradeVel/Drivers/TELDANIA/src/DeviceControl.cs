/*
 * Serves as the address editor for the bit, word and system device groups. ControlInitialize must
 * run first: it fills the device-type combo and the key-to-type table m_Tbl, and it stores the
 * model series and BitFlag. The details button then reads that state. It resets or refreshes the
 * address, picks a symbol file name from the model series, and builds a path beside the driver
 * assembly. It opens the SignalName dialog only when that file exists.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.IO;
using System.Resources;

using BradeVel.Drivers.GALBETO;


namespace BradeVel.Drivers.TELDANIA
{
	/// <summary>
	/// Derives from the shared edit-driver panel, which owns the named controls that ControlGet,
	/// ControlShow and SetSeparator reach.
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		private System.Windows.Forms.Button  bnDetails;
		/// <summary>
		/// These two are public and refer to controls held by the base class, so code outside this
		/// class can read or fill the device type and address.
		/// </summary>
		public System.Windows.Forms.ComboBox ComboDeviceType;
		public System.Windows.Forms.TextBox  EditAddress;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Raw model number passed to ControlInitialize and compared against the Controller_Model
		/// values when choosing the symbol file.
		/// </summary>
		public ushort				usModelSeries;
		public bool					BitFlag = false;
		public string				path;
		/// <summary>
		/// Set only by the model switch in the click handler, and kept between clicks.
		/// </summary>
		private string				FileName;
		private System.Resources.ResourceManager m_resxString;
	
		public DeviceControl()
		{
			InitializeComponent();

			// The table is created before ControlInitialize writes into it, so the constructor
			// must run first.
			m_Tbl = new System.Collections.Hashtable();

			//変数⇒シンボル
			ComboDeviceType = (ComboBox)ControlGet("ComboDeviceType");
			// Neither control is built in InitializeComponent; both come from the base class by
			// name.
			EditAddress		= (TextBox)ControlGet("EditAddress");

			// This string set supplies the SDFDir folder name and the missing-file warning texts.
			m_resxString = new ResourceManager("BradeVel.Drivers.TELDANIA.String", Assembly.GetExecutingAssembly());
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			this.bnDetails = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bnDetails
			// 
			this.bnDetails.AccessibleDescription = resources.GetString("bnDetails.AccessibleDescription");
			this.bnDetails.AccessibleName = resources.GetString("bnDetails.AccessibleName");
			this.bnDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDetails.Anchor")));
			this.bnDetails.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDetails.BackgroundImage")));
			this.bnDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDetails.Dock")));
			this.bnDetails.Enabled = ((bool)(resources.GetObject("bnDetails.Enabled")));
			this.bnDetails.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDetails.FlatStyle")));
			this.bnDetails.Font = ((System.Drawing.Font)(resources.GetObject("bnDetails.Font")));
			this.bnDetails.Image = ((System.Drawing.Image)(resources.GetObject("bnDetails.Image")));
			this.bnDetails.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDetails.ImageAlign")));
			this.bnDetails.ImageIndex = ((int)(resources.GetObject("bnDetails.ImageIndex")));
			this.bnDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDetails.ImeMode")));
			this.bnDetails.Location = ((System.Drawing.Point)(resources.GetObject("bnDetails.Location")));
			this.bnDetails.Name = "bnDetails";
			this.bnDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDetails.RightToLeft")));
			this.bnDetails.Size = ((System.Drawing.Size)(resources.GetObject("bnDetails.Size")));
			this.bnDetails.TabIndex = ((int)(resources.GetObject("bnDetails.TabIndex")));
			this.bnDetails.Text = resources.GetString("bnDetails.Text");
			this.bnDetails.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDetails.TextAlign")));
			this.bnDetails.Visible = ((bool)(resources.GetObject("bnDetails.Visible")));
			this.bnDetails.Click += new System.EventHandler(this.bnDetails_Click);
			// 
			// DeviceControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.bnDetails);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DeviceControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.bnDetails, 0);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Fills the device-type combo and m_Tbl for the given group; items are only added, so a
		/// second call on the same control would list them twice.
		/// </summary>
		public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			// Same control as ComboDeviceType, fetched again by name.
			ComboBox	CB = (ComboBox)ControlGet("ComboDeviceType");

			//シンボル画面を呼び出す際にコントローラーレジスタ対応型の情報を受け取る
			usModelSeries = usModel;

			// An unrecognised group adds no items and leaves BitFlag unchanged.
			switch(strGroup){
				case "guidsystemdevice":	//Dシステム
					ControlShow("BtnSep", false);
					CB.Items.Add("4");
					// Key 0x0 maps to type "4" in every group; bit devices also map 0x90 to "0".
					m_Tbl[0x0] = "4";
					BitFlag = false;
					break;
				case "guibitdevice":		//ビットデバイス
					// Only the bit group keeps the separator, set to "." to split word and bit
					// parts; the other groups hide BtnSep.
					SetSeparator(".");
					CB.Items.Add("0");
					m_Tbl[0x80] = "0";
					m_Tbl[0x90] = "0";
					CB.Items.Add("4");
					m_Tbl[0x0] = "4";
					// BitFlag makes the details button prefill "0000.0" for type "4" bit addresses
					// instead of "0000".
					BitFlag = true;
					break;
				case "guiworddevice":		//ワードデバイス
					ControlShow("BtnSep", false);
					CB.Items.Add("0");
					m_Tbl[0x80] = "0";
					CB.Items.Add("4");
					m_Tbl[0x0] = "4";
					BitFlag = false;
					break;
			}
		}

		private void bnDetails_Click(object sender, System.EventArgs e)
		{
			// When UpdateData(true) is nonzero the address is reset to a zero template before the
			// symbol dialog opens; otherwise the form is refreshed from stored data.
			if (this.UpdateData(true) != 0)
			{
				// BitFlag is true only after ControlInitialize ran for "guibitdevice".
				if(BitFlag){
					switch(ComboDeviceType.Text){
						case "0":
							EditAddress.Text = "0000";
							break;
						case "4":
							EditAddress.Text = "0000.0";
							break;
						default:
							EditAddress.Text = "0000";
							break;
					}
				}else{
					EditAddress.Text = "0000";
				}
			}
			else
			{
				this.UpdateData(false);
			}

			//シンボルファイル(*.sdf)
			switch(usModelSeries){
				// Each enum member is cast to ushort so it can be compared with the raw
				// usModelSeries value.
				case (ushort)Controller_Model.X200:
					FileName = "X200.sdf";
					break;
				case (ushort)Controller_Model.SJ700:
					FileName = "SJ700.sdf";
					break;
				case (ushort)Controller_Model.SJ700_2:
					FileName = "SJ700-2.sdf";
					break;
				case (ushort)Controller_Model.SJ200:
					FileName = "SJ200.sdf";
					break;
				case (ushort)Controller_Model.L200:
					FileName = "L200.sdf";
					break;
				case (ushort)Controller_Model.WJ200:
					FileName = "WJ200.sdf";
					break;
				default:
					break;
			}

			Assembly	asm;
			// Uses the assembly of the runtime type, so the folder is the one the driver DLL was
			// loaded from.
			asm  = Assembly.GetAssembly(this.GetType());
			// The folder comes from the loaded assembly's location, not the working directory, so
			// the symbol files must sit beside the driver DLL under the SDFDir resource folder.
			path = string.Format("{0}{1}", Path.GetDirectoryName(asm.Location), Path.DirectorySeparatorChar);
			// The path is the assembly folder, a separator, the SDFDir resource text and then
			// FileName, joined in that order.
			path += m_resxString.GetString("SDFDir") + FileName;

			// Without the symbol file the dialog is not opened; only a warning is shown.
			if(!File.Exists(path)){
				MessageBox.Show(this, m_resxString.GetString("NotExists"), m_resxString.GetString("TitleWarn"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			// The dialog receives this control, is shown modally over the owning form, and is
			// disposed once it closes.
			SignalName	SignalNameDlg = new SignalName(this);
			SignalNameDlg.ShowDialog(this.FindForm());
			SignalNameDlg.Dispose();
		}

		/// <summary>
		/// Values 0 to 5 match the "0" to "5" codes stored for the cbSeries selection in
		/// MachineSIOControl.
		/// </summary>
		private enum Controller_Model{
			/// <summary>
			/// Declaration order fixes the values 0 through 5, so inserting a member would shift
			/// every later value.
			/// </summary>
			X200 = 0,
			SJ700,
			SJ700_2,
			SJ200,
			L200,
			WJ200
		}

	}
}
