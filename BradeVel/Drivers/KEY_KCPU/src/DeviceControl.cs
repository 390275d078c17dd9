/*
 * Builds the device-selection editor. ControlInitialize fills the device-type combo and a
 * code-to-name table (m_Tbl) for the chosen group and PLC model. DoDataExchange uses that table to
 * split a stored address into a device name and the rest. The table is the state the two methods
 * share, so ControlInitialize must run before a load exchange, and an empty table makes the
 * exchange return early. Saving goes to the base class; loading parses the stored address and
 * falls back to a model default address when the parse or the lookup fails.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using BradeVel;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.KEY_KCPU
{
	/// <summary>
	/// DeviceControl の概Źの説明です。
	/// </summary>
	public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		/// <summary>
		/// These values are compared with the usModel argument; any other model value gets only the
		/// entries common to both branches.
		/// </summary>
		private enum PLC_Model
		{
			KV_700_1000 = ( 0 ),			// For KV-700, KV-1000.
			KV_3000_5000 = ( 1 ) 			// For KV-3000, KV-5000.
		}
		/// <summary>
		/// 必ユのデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DeviceControl()
		{
			//
			// ウィンドウ デザイナ サポートに必ユなメソッドです。
			//
			InitializeComponent();

			// Starts empty; for a group the switch in ControlInitialize does not handle, it stays
			// empty.
			m_Tbl = new Hashtable();
		}

		/// <summary>
		/// 使コ中のリソースをクリーンアップ咜る。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必ユなメソッドです。コ¨ン咜るかをエディ
		/// タで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
		/// <summary>
		/// Each Items.Add is paired with a table write, so change them together. The add order sets
		/// the combo's list order, and the key is the 16-bit device code that DoDataExchange reads
		/// back from the parsed item.
		/// </summary>
		public override void ControlInitialize( string strGroup , ushort usModel , string strAddress )
		{
			ComboBox cb = ( ComboBox ) ControlGet( "ComboDeviceType" );
						
			switch( strGroup )
			{
				// For device id.
				case "guidsystemdevice":
						cb.Items.Add( "DM" );
						m_Tbl[ 0   ] = "DM";
						break;
				case "guibitdevice":
						// for KvX: Bit device.
						if( usModel == ( ushort )( PLC_Model.KV_700_1000 ) )
						{
							// "..." and "R" share key 128, but the two model checks exclude each
							// other, so only one of them is stored.
							cb.Items.Add( "..." );
							m_Tbl[ 128 ] = "...";
						}

						if( usModel == ( ushort )( PLC_Model.KV_3000_5000 ) )
						{
							cb.Items.Add( "R" );
							m_Tbl[ 128 ] = "R";
							cb.Items.Add( "B" );
							m_Tbl[ 139 ] = "B";
						}

						cb.Items.Add( "MR" );
						m_Tbl[ 130 ] = "MR";
						cb.Items.Add( "LR" );
						m_Tbl[ 132 ] = "LR";
						cb.Items.Add( "CR" );
						m_Tbl[ 138 ] = "CR";
						if( usModel == ( ushort )( PLC_Model.KV_3000_5000 ) )
						{
							cb.Items.Add( "VB" );
							m_Tbl[ 140 ] = "VB";
						}
						cb.Items.Add( "T" );
						m_Tbl[ 224 ] = "T";
						cb.Items.Add( "C" );
						m_Tbl[ 225 ] = "C";
						cb.Items.Add( "CTC" );
						m_Tbl[ 226 ] = "CTC";
						cb.Items.Add( "DM" );	// 000000000
						m_Tbl[  0 ] = "DM";
						cb.Items.Add( "EM" );	// 000010000
						m_Tbl[ 16 ] = "EM";
						cb.Items.Add( "FM" );	// 000010001
						m_Tbl[ 17 ] = "FM";
						if( usModel == ( ushort )( PLC_Model.KV_3000_5000 ) )
						{
							cb.Items.Add( "ZF" );	// 000010010
							m_Tbl[ 18 ] = "ZF";
						}
						cb.Items.Add( "TM" );	// 000000001
						m_Tbl[  1 ] = "TM";
						cb.Items.Add( "CM" );	// 000000010
						m_Tbl[  2 ] = "CM";
						if( usModel == ( ushort )( PLC_Model.KV_3000_5000 ) )
						{
							cb.Items.Add( "W" );	// 000010011
							m_Tbl[ 19 ] = "W";
							cb.Items.Add( "VM" );	// 000010100
							m_Tbl[ 20 ] = "VM";
						}
						if( usModel == ( ushort )( PLC_Model.KV_700_1000 ) )
						{
							cb.Items.Add( "Z" );
							m_Tbl[  3 ] = "Z";
						}
						// Only the bit group sets "." as the separator; the word and system groups
						// leave it unchanged.
						SetSeparator( "." );
						break;
				case "guiworddevice":
						// for KvX: Word device.
						if( usModel == ( ushort )( PLC_Model.KV_700_1000 ) )
						{
							cb.Items.Add( "..." );
							m_Tbl[ 128 ] = "...";
						}

						if( usModel == ( ushort )( PLC_Model.KV_3000_5000 ) )
						{
							cb.Items.Add( "R" );
							m_Tbl[ 128 ] = "R";
							cb.Items.Add( "B" );
							m_Tbl[ 139 ] = "B";
						}

						cb.Items.Add( "MR" );
						m_Tbl[ 130 ] = "MR";
						cb.Items.Add( "LR" );
						m_Tbl[ 132 ] = "LR";
						cb.Items.Add( "CR" );
						m_Tbl[ 138 ] = "CR";
						if( usModel == ( ushort )( PLC_Model.KV_3000_5000 ) )
						{
							cb.Items.Add( "VB" );
							m_Tbl[ 140 ] = "VB";
						}
						cb.Items.Add( "TS" );	// 001100010
						m_Tbl[ 98 ] = "TS";
						cb.Items.Add( "CS" );	// 001100011
						m_Tbl[ 99 ] = "CS";
						cb.Items.Add( "TC" );	// 001100000
						m_Tbl[ 96 ] = "TC";
						cb.Items.Add( "CC" );	// 001100001
						m_Tbl[ 97 ] = "CC";
						cb.Items.Add( "DM" );	// 000000000
						m_Tbl[  0 ] = "DM";
						cb.Items.Add( "EM" );	// 000010000
						m_Tbl[ 16 ] = "EM";
						cb.Items.Add( "FM" );	// 000010001
						m_Tbl[ 17 ] = "FM";
						if( usModel == ( ushort )( PLC_Model.KV_3000_5000 ) )
						{
							cb.Items.Add( "ZF" );	// 000010010
							m_Tbl[ 18 ] = "ZF";
						}
						cb.Items.Add( "TM" );	// 000000001
						m_Tbl[  1 ] = "TM";
						cb.Items.Add( "CM" );	// 000000010
						m_Tbl[  2 ] = "CM";
						if( usModel == ( ushort )( PLC_Model.KV_3000_5000 ) )
						{
							cb.Items.Add( "W" );	// 000010011
							m_Tbl[ 19 ] = "W";
							cb.Items.Add( "VM" );	// 000010100
							m_Tbl[ 20 ] = "VM";
						}
						cb.Items.Add( "Z" );
						m_Tbl[  3 ] = "Z";
						// Codes 3 and 103 both map to "Z", so an item parsed with either code
						// shows as the single Z entry in the combo.
						m_Tbl[ 103 ] = "Z";
						cb.Items.Add( "TRM" );
						m_Tbl[ 100 ] = "TRM";
						cb.Items.Add( "CTH" );
						m_Tbl[ 101 ] = "CTH";
						cb.Items.Add( "CTC" );
						m_Tbl[ 102 ] = "CTC";
						break;

			}		       
		}

		/// <summary>
		/// Returns 0 when the controls were filled from the parsed address; otherwise it writes a
		/// default address and returns the base exchange's result.
		/// </summary>
		public override uint DoDataExchange( bool bSave )
		{
			// No table entries were registered for this group, so neither control is touched and
			// 0xFFFFFFFF is returned.
			if( m_Tbl.Count == 0 )
				return 0xFFFFFFFF;
			if( bSave == true )
				return base.DoDataExchange( bSave );
			ComboBox cb= ( ComboBox ) ControlGet( "ComboDeviceType" );
			TextBox  tb = ( TextBox ) ControlGet( "EditAddress" );

			String strAddress = ( String ) m_api[ "dev,address" ];
			Boolean bBit = false;
			if( Group == "guibitdevice" )
				bBit = true;
			Byte[] data = new Byte[ 8 ];
			Object obj = m_api[ "dev,model" ];
			UInt16 usModel = Convert.ToUInt16( obj );
			UInt16 usDev;
			String strDevice;
			// A zero result means the string parsed; it is turned back into text so the split
			// below works on the text produced from the item rather than on the raw input.
			if( m_api.StringToDeviceItem( usModel ,strAddress , ref data , bBit ) == 0 )
			{
				m_api.DeviceItemToString( usModel , data , ref strAddress , bBit );
				if( Char.IsLetter( strAddress , 0 ) )
				{
					// Bytes 2 and 3 hold the device code, low byte first; for example data[2]=0x10
					// and data[3]=0x00 give 16, which the bit and word tables map to "EM".
					usDev = (System.UInt16)(data[ 2 ] | ( data[ 3 ] << 8 ));
					strDevice = ( String ) m_Tbl[ ( Int32 ) usDev ]; 
					if( strDevice != null && strDevice != "" )
					{
						cb.Text = strDevice;
						// The device name is cut from the front, so "EM100" with the name "EM"
						// leaves "100" in the text box; this relies on the text starting with the
						// table name.
						tb.Text = strAddress.Substring( strDevice.Length );
						return 0;
					}
				}
				else
				{
					// An address that starts with a non-letter is shown whole in the text box,
					// with "..." as the device.
					cb.Text = "...";
					tb.Text = strAddress;
					return 0;
				}
			}
			// Reached when parsing fails or the code has no table entry; the group picks which
			// default kind, 0, 1 or 2, the API fills in.
			Byte bDefault;
			if( Group == "guidsystemdevice" )
			{
				bDefault = 0 ;
			}
			else if( Group == "guibitdevice" )
			{
				bDefault = 1 ;
			}
			else
			{
				bDefault = 2 ;
			}

			m_api.GetDefaultAddress( usModel , bDefault ,ref data );
			m_api.DeviceItemToString( usModel , data , ref strAddress , bBit );
			// The default is stored before the base exchange runs, so the base sees it instead of
			// the rejected value.
			m_api[ "dev,address" ] = strAddress;
			return( base.DoDataExchange( bSave ) );
		}
	}
}
