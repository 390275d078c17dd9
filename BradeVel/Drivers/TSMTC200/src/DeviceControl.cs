/*
 * A WinForms control for editing a device address, split into a type prefix picked from a combo
 * box and an address typed into a text box. ControlInitialize fills the combo and the m_Tbl map
 * (device code to prefix) according to the group and whether the model is nonzero. DoDataExchange
 * uses that map in both directions. Saving joins prefix and address, parses the result and formats
 * it back through the driver API to check and normalize it, then stores it under "dev,address".
 * Loading parses the stored address and splits it back into the two fields, falling back to a
 * default address and retrying; ControlInitialize must run first.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

using System.Resources;

namespace BradeVel.Drivers.TSMTC200
{
	/// <summary>
	/// DeviceControl の概要の説明です。
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.Windows.Forms.TextBox EditAddress;
		private System.Windows.Forms.ComboBox ComboDeviceType;
		private System.Windows.Forms.Button BtnW;
		private System.ComponentModel.IContainer components = null;

		public DeviceControl()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// m_Tbl maps the 16-bit device code found in a parsed device item to its prefix; it
			// stays empty until ControlInitialize adds entries, and DoDataExchange refuses to work
			// while it is empty.
			m_Tbl = new Hashtable();

			// The child controls are fetched by name through the base class's ControlGet, since
			// InitializeComponent here only sets this control's own properties.
			EditAddress = (TextBox)ControlGet("EditAddress");
			ComboDeviceType = (ComboBox)ControlGet("ComboDeviceType");
			BtnW = (Button)ControlGet("BtnSep");
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
			if(components != null)
			{
				components.Dispose();
			}
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceControl));
			// 
			// DeviceControl
			// 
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
		#endregion

		public override void ControlInitialize( string strGroup, ushort usModel, string strAddress )
		{
			// A group other than these three adds nothing, so m_Tbl stays empty and DoDataExchange
			// returns uint.MaxValue.
			switch( strGroup )
			{
			case "guidsystemdevice" :
				ComboDeviceType.Items.Add( "D" );		m_Tbl[ 0 ] = "D";
				ComboDeviceType.Items.Add( "B" );		m_Tbl[ 1 ] = "B";
				// Model 0 offers only D and B; any other model also offers U, M and Q.
				if( usModel != 0 )
				{
					ComboDeviceType.Items.Add( "U" );		m_Tbl[ 4 ] = "U";
					ComboDeviceType.Items.Add( "M" );		m_Tbl[ 5 ] = "M";
					ComboDeviceType.Items.Add( "Q" );		m_Tbl[ 6 ] = "Q";
				}
				break;

			case "guibitdevice" :
			case "guiworddevice" :
				SetSeparator( "." );

				if( strGroup == "guiworddevice" )
				{
					BtnW.Text = "W";
				}
				// Each prefix is added to the combo and paired in m_Tbl with the code that loading
				// reads back from a parsed item.
				ComboDeviceType.Items.Add( "X" );		m_Tbl[ 128 ] = "X";
				ComboDeviceType.Items.Add( "Y" );		m_Tbl[ 130 ] = "Y";
				ComboDeviceType.Items.Add( "R" );		m_Tbl[ 132 ] = "R";
				ComboDeviceType.Items.Add( "G" );		m_Tbl[ 133 ] = "G";
				ComboDeviceType.Items.Add( "H" );		m_Tbl[ 134 ] = "H";
				ComboDeviceType.Items.Add( "A" );		m_Tbl[ 137 ] = "A";
				ComboDeviceType.Items.Add( "L" );		m_Tbl[ 138 ] = "L";
				ComboDeviceType.Items.Add( "S" );		m_Tbl[ 139 ] = "S";
				ComboDeviceType.Items.Add( "E" );		m_Tbl[ 140 ] = "E";
				ComboDeviceType.Items.Add( "T" );		m_Tbl[ 141 ] = "T";
				ComboDeviceType.Items.Add( "C" );		m_Tbl[ 142 ] = "C";
				ComboDeviceType.Items.Add("D");		m_Tbl[0] = "D";
				ComboDeviceType.Items.Add("B"); m_Tbl[1] = "B";
				ComboDeviceType.Items.Add("P"); m_Tbl[2] = "P";
				ComboDeviceType.Items.Add("V"); m_Tbl[3] = "V";

				if( usModel != 0 )
				{
					ComboDeviceType.Items.Add( "I" );		m_Tbl[ 129 ] = "I";
					ComboDeviceType.Items.Add( "O" );		m_Tbl[ 131 ] = "O";
					ComboDeviceType.Items.Add( "J" );		m_Tbl[ 135 ] = "J";
					ComboDeviceType.Items.Add( "K" );		m_Tbl[ 136 ] = "K";
					ComboDeviceType.Items.Add( "U" );		m_Tbl[ 4 ] = "U";
					ComboDeviceType.Items.Add( "M" );		m_Tbl[ 5 ] = "M";
					ComboDeviceType.Items.Add( "Q" );		m_Tbl[ 6 ] = "Q";
				}
				break;
			}
		}

		public override uint DoDataExchange( bool bSave )
		{
			if( m_Tbl.Count == 0 )
			{
				return uint.MaxValue;
			}

			try
			{
				// The model is passed to every conversion below, since it selects how address
				// strings are parsed and formatted.
				object val = m_api["dev,model"];
				ushort model = Convert.ToUInt16(val);
				val = m_api["[node],PCNo"];
				ushort board = Convert.ToUInt16(val);

				if( bSave )				// 保存処理
				{
					// Saving needs both a selected type and a non-empty address.
					if( ComboDeviceType.SelectedIndex == -1 ||
						EditAddress.Text.Length     <= 0 )
					{
						return uint.MaxValue;
					}

					string strText = ComboDeviceType.Text + EditAddress.Text;
					byte[] itemBuff = null;

					// The prompt flag is true only for the bit group and is passed to both
					// conversions.
					bool prompt = false;
					if (this.Group == "guibitdevice") {
						prompt = true;
					}
					// The text is parsed and then formatted back; a string over 32 characters, or
					// a failure in either step, selects the address for correction. On success
					// strText holds the formatted form, which is what gets stored.
					if (strText.Length > 32 ||
						m_api.StringToDeviceItem(model, strText, ref itemBuff, prompt) != 0 ||
						m_api.DeviceItemToString(model, itemBuff, ref strText, prompt) != 0) {
						EditAddress.SelectAll();
						EditAddress.Focus();
						return uint.MaxValue;
					}

					// The system group also rejects any item the API does not report as a system
					// device.
					if(this.Group == "guidsystemdevice" && !m_api.IsSystemDeviceItem(itemBuff) )
					{
						EditAddress.SelectAll();
						EditAddress.Focus();
						return uint.MaxValue;
					}
					
					m_api["dev,address"] = strText;
					return 0;
				}
				else                    // 参照処理
				{
					string strText = (string)m_api["dev,address"];
					byte[] itemBuff = null;

					bool prompt = false;
					if (this.Group == "guibitdevice") {
						prompt = true;
					}
					// A null address, a failed parse or a non-system item in the system group
					// skips straight to the default address.
					if (strText != null &&
						m_api.StringToDeviceItem(model, strText, ref itemBuff, prompt) == 0 &&
						(this.Group != "guidsystemdevice" || m_api.IsSystemDeviceItem(itemBuff))) {
						m_api.DeviceItemToString(model, itemBuff, ref strText, prompt);
						// The code is little-endian in bytes 2 and 3; for example bytes 0x80, 0x00
						// give 128, which the bit and word groups map to "X".
						ushort code = (ushort)( itemBuff[2] + ( itemBuff[3] << 8 ) );
						string strDevType = (string)m_Tbl[(int)code];
			
						// A code with no entry in m_Tbl, such as one only added for nonzero
						// models, also falls through to the default.
						if( strDevType != null && strDevType != "" )
						{
							ComboDeviceType.Text = strDevType;
							// This relies on the formatted text beginning with the prefix: "X10"
							// with prefix "X" leaves "10".
							EditAddress.Text = strText.Substring(strDevType.Length);
							return 0;
						}
					}

					// The API's default-address call takes 0 for the system group, 1 for the bit
					// group and 2 otherwise.
					byte devType;
					if( this.Group == "guidsystemdevice" ) {
						devType = 0;
					} else if( this.Group == "guibitdevice" ) {
						devType = 1;
					} else {
						devType = 2;
					}
					// The default is stored and the recursive call loads it through the path
					// above.
					if( m_api.GetDefaultAddress(model, devType, ref itemBuff) == 0 &&
						m_api.DeviceItemToString(model, itemBuff, ref strText, prompt) == 0) {
						m_api["dev,address"] = strText;
						return DoDataExchange(bSave);		// 再帰呼び出し
					}
				}
			} catch {
				// Any exception from the API, the conversions or the casts makes the exchange fail
				// with uint.MaxValue.
				return uint.MaxValue;
			}
			// Reached when no default address can be fetched or formatted.
			return uint.MaxValue;
		}
	}
}
