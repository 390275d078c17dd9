/*
 * Builds the address-entry panel of a device driver editor: a prefix combo box, an address text
 * box and a details button. ControlInitialize fills the combo for one address group and model, and
 * records each prefix in m_Tbl under a numeric code. DoDataExchange then moves the address between
 * the controls and m_api["dev,address"]. When saving, it joins prefix and number and checks them
 * through m_api. When loading, it reads the code out of the parsed item and uses m_Tbl to split
 * the text back into prefix and number. The details button locates a per-model .sdf file next to
 * the assembly and opens a SignalName dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Collections;
using BradeVel.BaseClasses.EditDriver.Interface;
using System.Resources;
using System.Reflection;

namespace BradeVel.Drivers.GALBETO
{
	/// <summary>
	/// Derives from the shared edit-driver DeviceControl, which provides m_api, m_Tbl, Group,
	/// ControlGet, SetSeparator and UpdateData. ControlInitialize must run before DoDataExchange,
	/// because an empty m_Tbl makes DoDataExchange fail at once.
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		// Model Code
		enum GALBETO_Series : ushort
		{
			/// <summary>
			/// The numeric values are the model codes read from usModel and m_api["dev,model"].
			/// Their order 0 to 6 also indexes strSDFFileList in bnDetails_Click, so the two lists
			/// must stay aligned. Any other code matches no case in ControlInitialize.
			/// </summary>
			FRENIC5000G11S_P11S			= 0,
			FVR_E11S					= 1,
			FVR_C11S					= 2,
			FRENIC_MEGA					= 3,
			FRENIC_Mini					= 4,
			FRENIC_Eco					= 5,
			FRENIC_Multi				= 6
		}

		/// <summary>
		/// Public and filled by name lookup in the constructor, not by InitializeComponent, which
		/// creates only bnDetails.
		/// </summary>
		public System.Windows.Forms.TextBox EditAddress;
		/// <summary>
		/// Its Enabled state is driven by ComboDeviceType_SelectedIndexChanged, which disables it
		/// for the "m" prefix.
		/// </summary>
		private System.Windows.Forms.Button bnDetails;
		// Private routines of designer's management
		private System.ComponentModel.IContainer components = null;
		public System.Windows.Forms.ComboBox ComboDeviceType;
		public string path;
		/// <summary>
		/// Set only by ControlInitialize, and true only for "guibitdevice". bnDetails_Click uses it
		/// as the bit mode for parsing and for the default text. DoDataExchange tests Group
		/// directly instead.
		/// </summary>
		public bool	BitFlag;
		/// <summary>
		/// Holds the combo text captured when the details button is clicked, just before the dialog
		/// is created.
		/// </summary>
		public string strDeviceType;
        //フォームリソース | Form resources | Formressourcen | Ressources de formulaire | Risorse modulo | Recursos de formulario | 
        //윈도우 폼 리소스 | Formulärets resurser | Form oluşturma kaynakları | 窗体设计资源 | 窗體設計資源 | 
        private ResourceManager m_resxString;

		// Constructor
		public DeviceControl() : base()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Hashtable for DeviceTypeCode
			m_Tbl = new Hashtable();

			// The casts throw if the named controls are of another type. The event hookup on the
			// next lines then needs a non-null combo.
			EditAddress = (System.Windows.Forms.TextBox)this.ControlGet("EditAddress");
			ComboDeviceType = (System.Windows.Forms.ComboBox)this.ControlGet("ComboDeviceType");
			ComboDeviceType.SelectedIndexChanged += new System.EventHandler(this.ComboDeviceType_SelectedIndexChanged);

            //フォームリソース | Form resources | Formressourcen | Ressources de formulaire | Risorse modulo | Recursos de formulario | 
            //윈도우 폼 리소스 | Formulärets resurser | Form oluşturma kaynakları | 窗体设计资源 | 窗體設計資源 | 
            m_resxString = new ResourceManager(
                "BradeVel.Drivers.GALBETO.String",
                Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Releases the designer container when one exists, then always lets the base class finish
		/// disposal.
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

		// Required method for Designer support.
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			this.bnDetails = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// bnDetails
			// 
			this.bnDetails.AccessibleDescription = ((string)(resources.GetObject("bnDetails.AccessibleDescription")));
			this.bnDetails.AccessibleName = ((string)(resources.GetObject("bnDetails.AccessibleName")));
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
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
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
		/// Fills the combo box and m_Tbl in step. Each prefix added to the combo is stored under
		/// its numeric code, so DoDataExchange can map a parsed item back to its prefix. An unknown
		/// group or model adds nothing, and m_Tbl stays empty. Items are appended and never
		/// cleared, so a second call duplicates combo entries, while m_Tbl entries with the same
		/// key are overwritten.
		/// </summary>
		public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			// Looks up the same control as the ComboDeviceType field, through a local.
			ComboBox ComboDevice = (System.Windows.Forms.ComboBox)this.ControlGet("ComboDeviceType");

			switch (strGroup)
			{
				// System group: up to nine prefixes from codes 0x80 to 0x88, without the "."
				// separator.
				case "guidsystemdevice":
					BitFlag = false;
					switch ((GALBETO_Series)usModel)
					{
						case GALBETO_Series.FRENIC5000G11S_P11S:
							// The keys are int literals. DoDataExchange casts its offset to int
							// before the lookup so the boxed key types match.
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("A");
							m_Tbl[0x85] = "A";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							break;
						case GALBETO_Series.FVR_E11S:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("A");
							m_Tbl[0x85] = "A";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							break;
						// This model has no "A" (0x85) entry in any group.
						case GALBETO_Series.FVR_C11S:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							break;
						case GALBETO_Series.FRENIC_MEGA:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("A");
							m_Tbl[0x85] = "A";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							break;
						// This model lacks both "A" (0x85) and "o" (0x86), so its codes jump from
						// 0x84 to 0x87.
						case GALBETO_Series.FRENIC_Mini:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							break;
						// This model lacks "A" (0x85) but keeps "o".
						case GALBETO_Series.FRENIC_Eco:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							break;
						case GALBETO_Series.FRENIC_Multi:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("A");
							m_Tbl[0x85] = "A";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							break;
					}
					break;

				// Bit group: BitFlag becomes true and "." is passed to SetSeparator. The bit
				// default "00.00" in bnDetails_Click contains the same character.
				case "guibitdevice":
					BitFlag = true;
					SetSeparator(".");
					switch ((GALBETO_Series)usModel)
					{
						case GALBETO_Series.FRENIC5000G11S_P11S:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("A");
							m_Tbl[0x85] = "A";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							break;
						case GALBETO_Series.FVR_E11S:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("A");
							m_Tbl[0x85] = "A";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							break;
						case GALBETO_Series.FVR_C11S:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							break;
						case GALBETO_Series.FRENIC_MEGA:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("A");
							m_Tbl[0x85] = "A";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							// Only this model adds "b", "r" and "d". With them its bit list runs
							// without a gap from 0x80 to 0x90.
							ComboDevice.Items.Add("b");
							m_Tbl[0x89] = "b";
							ComboDevice.Items.Add("r");
							m_Tbl[0x8A] = "r";
							ComboDevice.Items.Add("J");
							m_Tbl[0x8B] = "J";
							ComboDevice.Items.Add("d");
							m_Tbl[0x8C] = "d";
							ComboDevice.Items.Add("y");
							m_Tbl[0x8D] = "y";
							ComboDevice.Items.Add("W");
							m_Tbl[0x8E] = "W";
							ComboDevice.Items.Add("X");
							m_Tbl[0x8F] = "X";
							ComboDevice.Items.Add("Z");
							m_Tbl[0x90] = "Z";
							break;
						case GALBETO_Series.FRENIC_Mini:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							// The Mini, Eco and Multi bit lists add "J", "y", "W", "X" and "Z"
							// (0x8B, 0x8D to 0x90), but not "b", "r" or "d".
							ComboDevice.Items.Add("J");
							m_Tbl[0x8B] = "J";
							ComboDevice.Items.Add("y");
							m_Tbl[0x8D] = "y";
							ComboDevice.Items.Add("W");
							m_Tbl[0x8E] = "W";
							ComboDevice.Items.Add("X");
							m_Tbl[0x8F] = "X";
							ComboDevice.Items.Add("Z");
							m_Tbl[0x90] = "Z";
							break;
						case GALBETO_Series.FRENIC_Eco:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							ComboDevice.Items.Add("J");
							m_Tbl[0x8B] = "J";
							ComboDevice.Items.Add("y");
							m_Tbl[0x8D] = "y";
							ComboDevice.Items.Add("W");
							m_Tbl[0x8E] = "W";
							ComboDevice.Items.Add("X");
							m_Tbl[0x8F] = "X";
							ComboDevice.Items.Add("Z");
							m_Tbl[0x90] = "Z";
							break;
						case GALBETO_Series.FRENIC_Multi:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("A");
							m_Tbl[0x85] = "A";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							ComboDevice.Items.Add("J");
							m_Tbl[0x8B] = "J";
							ComboDevice.Items.Add("y");
							m_Tbl[0x8D] = "y";
							ComboDevice.Items.Add("W");
							m_Tbl[0x8E] = "W";
							ComboDevice.Items.Add("X");
							m_Tbl[0x8F] = "X";
							ComboDevice.Items.Add("Z");
							m_Tbl[0x90] = "Z";
							break;
					}
					break;

				// Word group: the same lists as the bit group, plus "m" under 0x60. It lies
				// outside the 0x80 run and is added last, so it is the final combo entry.
				case "guiworddevice":
					BitFlag = false;
					switch ((GALBETO_Series)usModel)
					{
						// The first three models have no extended prefixes here either. Their word
						// lists equal their system lists plus "m".
						case GALBETO_Series.FRENIC5000G11S_P11S:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("A");
							m_Tbl[0x85] = "A";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							ComboDevice.Items.Add("m");
							m_Tbl[0x60] = "m";
							break;
						case GALBETO_Series.FVR_E11S:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("A");
							m_Tbl[0x85] = "A";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							ComboDevice.Items.Add("m");
							m_Tbl[0x60] = "m";
							break;
						case GALBETO_Series.FVR_C11S:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							ComboDevice.Items.Add("m");
							m_Tbl[0x60] = "m";
							break;
						case GALBETO_Series.FRENIC_MEGA:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("A");
							m_Tbl[0x85] = "A";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							ComboDevice.Items.Add("b");
							m_Tbl[0x89] = "b";
							ComboDevice.Items.Add("r");
							m_Tbl[0x8A] = "r";
							ComboDevice.Items.Add("J");
							m_Tbl[0x8B] = "J";
							ComboDevice.Items.Add("d");
							m_Tbl[0x8C] = "d";
							ComboDevice.Items.Add("y");
							m_Tbl[0x8D] = "y";
							ComboDevice.Items.Add("W");
							m_Tbl[0x8E] = "W";
							ComboDevice.Items.Add("X");
							m_Tbl[0x8F] = "X";
							ComboDevice.Items.Add("Z");
							m_Tbl[0x90] = "Z";
							ComboDevice.Items.Add("m");
							m_Tbl[0x60] = "m";
							break;
						case GALBETO_Series.FRENIC_Mini:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							ComboDevice.Items.Add("J");
							m_Tbl[0x8B] = "J";
							ComboDevice.Items.Add("y");
							m_Tbl[0x8D] = "y";
							ComboDevice.Items.Add("W");
							m_Tbl[0x8E] = "W";
							ComboDevice.Items.Add("X");
							m_Tbl[0x8F] = "X";
							ComboDevice.Items.Add("Z");
							m_Tbl[0x90] = "Z";
							ComboDevice.Items.Add("m");
							m_Tbl[0x60] = "m";
							break;
						case GALBETO_Series.FRENIC_Eco:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							ComboDevice.Items.Add("J");
							m_Tbl[0x8B] = "J";
							ComboDevice.Items.Add("y");
							m_Tbl[0x8D] = "y";
							ComboDevice.Items.Add("W");
							m_Tbl[0x8E] = "W";
							ComboDevice.Items.Add("X");
							m_Tbl[0x8F] = "X";
							ComboDevice.Items.Add("Z");
							m_Tbl[0x90] = "Z";
							ComboDevice.Items.Add("m");
							m_Tbl[0x60] = "m";
							break;
						case GALBETO_Series.FRENIC_Multi:
							ComboDevice.Items.Add("F");
							m_Tbl[0x80] = "F";
							ComboDevice.Items.Add("E");
							m_Tbl[0x81] = "E";
							ComboDevice.Items.Add("C");
							m_Tbl[0x82] = "C";
							ComboDevice.Items.Add("P");
							m_Tbl[0x83] = "P";
							ComboDevice.Items.Add("H");
							m_Tbl[0x84] = "H";
							ComboDevice.Items.Add("A");
							m_Tbl[0x85] = "A";
							ComboDevice.Items.Add("o");
							m_Tbl[0x86] = "o";
							ComboDevice.Items.Add("S");
							m_Tbl[0x87] = "S";
							ComboDevice.Items.Add("M");
							m_Tbl[0x88] = "M";
							ComboDevice.Items.Add("J");
							m_Tbl[0x8B] = "J";
							ComboDevice.Items.Add("y");
							m_Tbl[0x8D] = "y";
							ComboDevice.Items.Add("W");
							m_Tbl[0x8E] = "W";
							ComboDevice.Items.Add("X");
							m_Tbl[0x8F] = "X";
							ComboDevice.Items.Add("Z");
							m_Tbl[0x90] = "Z";
							ComboDevice.Items.Add("m");
							m_Tbl[0x60] = "m";
							break;
					}
					break;
			}
		}

		/// <summary>
		/// With bSave true, it writes the controls into m_api["dev,address"]. With bSave false, it
		/// fills the controls from that value. It returns 0 on success and uint.MaxValue on any
		/// failure.
		/// </summary>
		public override uint DoDataExchange(bool bSave)
		{
			// Nothing was registered by ControlInitialize, so no prefix can be mapped.
			if (m_Tbl.Count == 0) return uint.MaxValue;

			object objModel;
			ushort usModel;
			string strDevice;
			bool bBitAdd;
			byte[] pbtDeviceItem = null;
			bool bBitAdd1;
			byte[] pbtDeviceItem1 = null;

			try
			{
				// Device Info
				objModel = m_api["dev,model"];
				// Exceptions from reading or converting the model, like all others below, are
				// caught and turned into uint.MaxValue.
				usModel = Convert.ToUInt16(objModel);

				if (bSave == true)
				{
					if (ComboDeviceType.SelectedIndex == -1 || EditAddress.Text.Length <= 0)
					{
						return uint.MaxValue;
					}
					else
					{
						// Example: combo "P" and text "12" give "P12". The prefix has to be a
						// selected combo item, and the number must be non-empty.
						strDevice = ComboDeviceType.Text + EditAddress.Text;
						bBitAdd = false;
						if (this.Group == "guibitdevice")
						{
							bBitAdd = true;
						}
						// Strings longer than 32 characters skip all checks and go to the failure
						// path.
						if (strDevice.Length <= 32)
						{
							// The round trip through StringToDeviceItem and DeviceItemToString
							// makes the stored value the string produced by m_api, not the raw
							// typed text.
							if (m_api.StringToDeviceItem(usModel, strDevice, ref pbtDeviceItem, bBitAdd) == 0)
							{
								if (m_api.DeviceItemToString(usModel, pbtDeviceItem, ref strDevice, bBitAdd) == 0)
								{
									// Only the system group must also pass IsSystemDeviceItem. The
									// other groups accept any parsed item.
									if (this.Group != "guidsystemdevice" || m_api.IsSystemDeviceItem(pbtDeviceItem))
									{
										m_api["dev,address"] = strDevice;
										return 0;
									}
								}
							}
						}
						// Reached whenever a check fails. The text is selected and focused so the
						// user can correct it, then failure is returned.
						EditAddress.SelectAll();
						EditAddress.Focus();
						return uint.MaxValue;
					}
				}
				else
				{
					ushort usOffset;
					string strSignalType;
					byte btSignalID;

					// Throws InvalidCastException if the stored value is not a string. The catch
					// handles that.
					strDevice = (string)m_api["dev,address"];
					bBitAdd1 = false;
					if (this.Group == "guibitdevice")
					{
						bBitAdd1 = true;
					}
					if (strDevice != null)
					{
						if (m_api.StringToDeviceItem(usModel, strDevice, ref pbtDeviceItem1, bBitAdd1) == 0)
						{
							if (this.Group != "guidsystemdevice" || m_api.IsSystemDeviceItem(pbtDeviceItem1))
							{
								m_api.DeviceItemToString(usModel, pbtDeviceItem1, ref strDevice, bBitAdd1);
								usOffset = 0;
								// Bytes 2 and 3 form a little-endian code. For example, [2]=0x86
								// and [3]=0x00 give 0x0086, which maps to "o". An item shorter
								// than four bytes throws and ends in the catch.
								usOffset = (byte)pbtDeviceItem1[2];
								usOffset += (ushort)((byte)pbtDeviceItem1[3] << 8);
								// Try to find device type
								strSignalType = (string)m_Tbl[(int)usOffset];
								// The lookup key is cast to int because m_Tbl keys were stored as
								// boxed int, and a boxed ushort would never equal them. A code
								// with no prefix registered for this group and model gives null
								// and falls through to the default path.
								if (strSignalType != null && strSignalType != "")
								{
									// If device type is found, Split string
									ComboDeviceType.Text = strSignalType;
									// strDevice is the normalized string from DeviceItemToString
									// at this point. Example: "P12" with prefix "P" leaves "12" in
									// the text box.
									EditAddress.Text = strDevice.Substring(strSignalType.Length);
									return 0;
								}
							}
						}
					}

					// If string is invalid, Get default value
					btSignalID = 0;
					// The signal ID passed to GetDefaultAddress follows the group: 0 for system, 1
					// for bit, and 2 for word or any other group.
					if (this.Group == "guidsystemdevice")
					{
						btSignalID = 0;
					}
					else if (this.Group == "guibitdevice")
					{
						btSignalID = 1;
					}
					else
					{
						btSignalID = 2;
					}

					// The default item is converted to text with the load-side bit mode and stored
					// as the address.
					if (m_api.GetDefaultAddress(usModel, btSignalID, ref pbtDeviceItem1) == 0)
					{
						if (m_api.DeviceItemToString(usModel, pbtDeviceItem1, ref strDevice, bBitAdd1) == 0)
						{
							m_api["dev,address"] = strDevice;
							// Runs the load path again, now on the stored default, so the controls
							// get split the same way as for a saved address.
							return DoDataExchange(bSave);
						}
					}
				}
			}
			catch
			{
				// Any exception, such as a bad model value, a bad cast or a too-short item, yields
				// failure without a message.
				return uint.MaxValue;
			}

			// Reached when the default address cannot be fetched or converted.
			return uint.MaxValue;
		}

		/// <summary>
		/// Before opening the signal dialog, it brings the address controls into a known state. If
		/// UpdateData(true) reports failure, a zero address is written. Otherwise the typed address
		/// is normalized through m_api.
		/// </summary>
		private void bnDetails_Click(object sender, System.EventArgs e)
		{
			object objModel;
			ushort usModel;

			// First, updata control
			objModel = m_api["dev,model"];
			usModel = Convert.ToUInt16(objModel);

			// Resets the number to "00.00" in bit mode or "00" otherwise. The prefix stays as
			// selected.
			if (UpdateData(true) != 0)
			{
				if (BitFlag)
				{
                    EditAddress.Text = "00.00";
				}
				else
				{
					EditAddress.Text = "00";
				}
			}
			else
			{
				byte[] pbtDeviceItem = null;
				string strDevice = null;
				// Round-trips prefix and number so the text box shows the normalized form. If
				// either call fails, the text stays unchanged.
				if (m_api.StringToDeviceItem(usModel, ((string)(ComboDeviceType.Text +	EditAddress.Text)), ref pbtDeviceItem, BitFlag) == 0)
				{
					if (m_api.DeviceItemToString(usModel, pbtDeviceItem, ref strDevice, BitFlag) == 0)
					{
						// Strips the prefix. For example, "P12" with prefix "P" shows "12".
						EditAddress.Text = strDevice.Substring(ComboDeviceType.Text.Length);
					}
				}
			}

			// Create signal list dialog box
			strDeviceType = this.ComboDeviceType.Text;
			string strFileName = string.Empty;
			// Entries are indexed by model code, in the same order as the GALBETO_Series values 0
			// to 6.
			string[] strSDFFileList =
			{
				"FRENIC5000G11S_P11S.sdf",
				"FVR-E11S.sdf",
				"FVR-C11S.sdf",
				"FRENIC-MEGA.sdf",
				"FRENIC-Mini.sdf",
				"FRENIC-Eco.sdf",
				"FRENIC-Multi.sdf"
			};
			// Other model codes leave the file name empty.
			if (usModel < strSDFFileList.Length)
			{
				strFileName = strSDFFileList[(int)usModel];
			}

            //フォームリソース | Form resources | Formressourcen | Ressources de formulaire | Risorse modulo | Recursos de formulario | 
            //윈도우 폼 리소스 | Formulärets resurser | Form oluşturma kaynakları | 窗体设计资源 | 窗體設計資源 | 
            Assembly asm = Assembly.GetAssembly(this.GetType());
            // The directory of the assembly holding this control's type, plus a trailing
            // separator. The resource "SDFDir" and the file name are appended after it.
            path = string.Format("{0}{1}", Path.GetDirectoryName(asm.Location), Path.DirectorySeparatorChar);
            path += m_resxString.GetString("SDFDir") + strFileName;
            // File.Exists is false for directories too, so an empty file name also ends here, with
            // the localized warning and no dialog.
            if (!File.Exists(path))
            {
                MessageBox.Show(this, m_resxString.GetString("NotExists"), m_resxString.GetString("TitleWarn"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

			// The dialog receives this control, whose public path, strDeviceType, EditAddress and
			// ComboDeviceType were set above. It is shown modally and disposed after it closes.
			SignalName signal_dlg = new SignalName(this);
			signal_dlg.ShowDialog();
			signal_dlg.Dispose();
		}

		private void ComboDeviceType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Disables the details button only for the "m" prefix. Any other text, including
			// empty, enables it.
			bnDetails.Enabled = (ComboDeviceType.Text == "m" ? false : true);
		}
	}
}
