/*
 * Fills a device-type combo box and a code-to-prefix table (m_Tbl) based on the device group and
 * on whether bit value 2 of the model is set, then moves an address between those controls and the
 * "dev,address" setting. ControlInitialize must run before DoDataExchange, because it builds the
 * table and sets bDeviceInput. The ushort-only overload sets bDeviceInput to true, which is the
 * only route into the custom exchange; the override leaves it false, so the exchange falls through
 * to the base class. Saving joins prefix and number, parses the result, formats it back and stores
 * it. Loading parses the stored string, looks up its code in m_Tbl and splits it back into prefix
 * and number.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace BradeVel.Drivers.MOD_TELVABEX
{
	/// <summary>
	/// MOD TELVABEX DeviceControl
	/// </summary>
	public class MOD_TELVABEX_DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
	{
		private System.ComponentModel.IContainer components = null;

		// ** declare class members **//
		private bool bDeviceInput = false;
		/// <summary>MOD_TELVABEX_DeviceControl</summary>
		public MOD_TELVABEX_DeviceControl()
		{

			InitializeComponent();

			// m_Tbl maps an int device code to a combo prefix; DoDataExchange reads it with the
			// code taken from bytes 2 and 3 of a parsed device item.
			m_Tbl = new Hashtable();
		}

		/// <summary>Dispose</summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)       
				{
				    components.Dispose();
				}
			}

         base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(MOD_TELVABEX_DeviceControl));

            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((Point)(resources.GetObject("$this.Location")));
            this.Name = "MOD_TELVABEX_DeviceControl";
            this.RightToLeft = ((RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((Size)(resources.GetObject("$this.Size")));
        }
		#endregion

		/// <summary>OnControlInitialize</summary>
		public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
		{
			ComboBox	cbType = (ComboBox) ControlGet("ComboDeviceType");
			// Models with bit value 2 set use %M-style prefixes; all other models use numeric
			// prefixes.
			bool		bAdvance = ((usModel & 2) != 0);

			// Keeps DoDataExchange on the base-class path when this overload is used.
			bDeviceInput = false;

			switch( strGroup )
			{
			case	"guidsystemdevice":
				if ( bAdvance )
				{
					cbType.Items.Add( "%MW" );
					m_Tbl[ 0 ] = "%MW";
				}
				else
				{
					cbType.Items.Add( "4" );
					m_Tbl[ 0 ] = "4";
				}
				break;

			case	"guibitdevice":
				if ( bAdvance )
				{
					// setting separator
					SetSeparator(":X");

					cbType.Items.Add( "%M"   );
					// Codes 128 and 144 both map to %M, so either code shows as %M when loaded.
					m_Tbl[ 128 ] = "%M";
					m_Tbl[ 144 ] = "%M";

					cbType.Items.Add( "%MW"  );
					m_Tbl[  0 ] = "%MW";

					cbType.Items.Add( "%MD"  );
					m_Tbl[  3 ] = "%MD";
				}
				else
				{
					// setting separator
					SetSeparator(",");

					cbType.Items.Add( "0"   );
					m_Tbl[ 128 ] = "0";
					m_Tbl[ 144 ] = "0";

					cbType.Items.Add( "1"   );
					m_Tbl[ 129 ] = "1";
					m_Tbl[ 145 ] = "1";

					cbType.Items.Add( "3"   );
					m_Tbl[   1 ] = "3";

					cbType.Items.Add( "4"   );
					m_Tbl[   0 ] = "4";

					cbType.Items.Add( "D3"  );
					m_Tbl[   2 ] = "D3";

					cbType.Items.Add( "D4"  );
					m_Tbl[   3 ] = "D4";
				}
				break;

			case	"guiworddevice":
				if ( bAdvance )
				{
					cbType.Items.Add( "%M"   );
					m_Tbl[ 128 ] = "%M";

					cbType.Items.Add( "%MW"  );
					m_Tbl[  0 ] = "%MW";

					cbType.Items.Add( "%MD"  );
					m_Tbl[  3 ] = "%MD";
				}
				else
				{
					cbType.Items.Add( "0"   );
					m_Tbl[ 128 ] = "0";

					cbType.Items.Add( "1"   );
					m_Tbl[ 129 ] = "1";

					cbType.Items.Add( "3"   );
					m_Tbl[   1 ] = "3";

					cbType.Items.Add( "4"   );
					m_Tbl[   0 ] = "4";

					cbType.Items.Add( "D3"  );
					m_Tbl[   2 ] = "D3";

					cbType.Items.Add( "D4"  );
					m_Tbl[   3 ] = "D4";
				}
				break;
			}
		}

		/// <summary>
		/// Hides buttons BtnA to BtnF and fills the list without looking at the group; unlike the
		/// override, it sets no separator.
		/// </summary>
		public void ControlInitialize( ushort usModel )
		{
			ControlShow("BtnA",false);
			ControlShow("BtnB",false);
			ControlShow("BtnC",false);
			ControlShow("BtnD",false);
			ControlShow("BtnE",false);
			ControlShow("BtnF",false);

			ComboBox	cbType = (ComboBox) ControlGet("ComboDeviceType");
			bool		bAdvance = ((usModel & 2) != 0);

			// Routes DoDataExchange through the custom save and load below.
			bDeviceInput = true;

            if (bAdvance)
            {
                cbType.Items.Add("%M");
                m_Tbl[128] = "%M";
                m_Tbl[144] = "%M";

                cbType.Items.Add("%MW");
                m_Tbl[0] = "%MW";
            }
            else
            {
                cbType.Items.Add("0");
                m_Tbl[128] = "0";
                m_Tbl[144] = "0";

                cbType.Items.Add("1");
                m_Tbl[129] = "1";
                m_Tbl[145] = "1";

                cbType.Items.Add("3");
                m_Tbl[1] = "3";

                cbType.Items.Add("4");
                m_Tbl[0] = "4";
            }
        }

		/// <summary>Get or Set resource</summary>
		public override uint DoDataExchange(bool bSave)
		{
			// ** declare force class, member variables ** //
			if( bDeviceInput )
			{
				// With no prefixes registered, neither direction can map an address, so the call
				// fails at once.
				if ( m_Tbl.Count == 0 )
					return uint.MaxValue;		// ** failure retrun code not be defined 1999-09-24
				
				try
				{
					object		objModel	= m_api[ "dev,model" ];
					ushort		usModel		= Convert.ToUInt16( objModel );

					string		strAddress;
					ComboBox	cbType		= (ComboBox) ControlGet("ComboDeviceType");
					TextBox		edAdress	= (TextBox) ControlGet("EditAddress");
                    
					if( bSave )
					{
						// index check
						if ( cbType.SelectedIndex == -1 || edAdress.Text.Length <= 0 )
							return uint.MaxValue;
						strAddress = cbType.Text + edAdress.Text;

						// check device format
						byte[]	bDeviceItem = null;
                        
						bool	bType		= false;

						// The bit-type flag passed to parse and format is set only for prefixes 0,
						// 1 and %M; %MW, %MD and the others are parsed as word type.
						if ( ( cbType.Text == "0" ) || ( cbType.Text == "1" ) || ( cbType.Text == "%M" ) )
							bType = true;

						// The address is accepted only if the joined text has at most 32
						// characters, parses, and formats back. Formatting rewrites strAddress
						// into the form that gets stored. For example, prefix "4" and text "100"
						// give "4100".
						if ( (strAddress.Length <= 32) &&
							(m_api.StringToDeviceItem( usModel, strAddress, ref bDeviceItem, bType ) == 0) &&
							(m_api.DeviceItemToString(usModel,bDeviceItem,ref strAddress, bType ) == 0) )
						{
							// The system-device group also requires IsSystemDeviceItem to pass;
							// other groups skip this check.
							if( (Group != "guidsystemdevice") || (m_api.IsSystemDeviceItem(bDeviceItem)) )
							{
								m_api[ "dev,address" ] = strAddress;
								// ** ok end ** //
								return 0;
							}
						}

						// ** bad address inputed **//
						edAdress.SelectAll();  // ** select all **//
						// The rejected text is kept and selected so the user can retype it.
						edAdress.Focus();
                     // ** bad **/
						return uint.MaxValue;
					}
					else	// UI
					{
						strAddress = (string) m_api["dev,address"];

                        bool bType = false;

						byte[]	bDeviceItem = null;

						// Sets how many leading characters are used to guess the bit type: 1 for
						// numeric prefixes, 2 for %M-style prefixes.
						int nOffset = 1;

						if ( ( usModel & 2 ) != 0 ) {nOffset = 2;}

						string	strHead = ( strAddress != null && strAddress.Length >= nOffset ) ? strAddress.Substring(0, nOffset) : "";
						if ( nOffset == 1 )
						{
							if ( strHead == "0" || strHead == "1" )
							{
								bType = true;
							}
						}
						if ( nOffset == 2 )
						{
							// Excludes %MW, whose first two characters match %M.
							if ( strHead == "%M" && !strAddress.StartsWith("%MW", StringComparison.Ordinal) )
							{
								bType = true;
							}
						}

                        

						if( (strAddress != null) &&
							(m_api.StringToDeviceItem( usModel, strAddress, ref bDeviceItem, bType ) == 0) )
						{
							if( (Group != "guidsystemdevice") || (m_api.IsSystemDeviceItem(bDeviceItem)) )
							{
								m_api.DeviceItemToString(usModel,bDeviceItem,ref strAddress, bType );

								// always convert legacy to advance, 1999-09-23
								ushort	usCode = (ushort) (bDeviceItem[2]
												+ (bDeviceItem[3] << 8));
                            
								// The code is read little-endian from bytes 2 and 3. For example,
								// bytes 128 and 0 give 128, which looks up the %M or 0 prefix.
								string	strType	= (string) m_Tbl[ (int) usCode ];

								if ( strType != null && strType != "" )
								{
									cbType.Text	= strType;
									// The number shown is the formatted address with its prefix
									// cut off. For example, "%MW100" with "%MW" leaves "100".
									edAdress.Text = strAddress.Substring(strType.Length);

									// ** ok end ** //
									return 0;
								}
							}
						}

						// ext device (       SYSTEM         )
						byte		bDevice;

						// Reached when the stored address is missing or unparsable, or its code
						// has no prefix. It falls back to the group's default address: 0 for
						// system, 1 for bit, 2 for anything else.
						if ( Group == "guidsystemdevice" )
							bDevice = 0;
						else if ( Group == "guibitdevice" )
							bDevice = 1;
						else
							bDevice = 2;
                    
						if( m_api.GetDefaultAddress( usModel, bDevice, ref bDeviceItem ) == 0 
							&& m_api.DeviceItemToString(usModel,bDeviceItem, ref strAddress, bType ) == 0 )
						{
							// always convert legacy to advance, 1999-09-23
							// write back to registry
							m_api[ "dev,address" ] = strAddress;

							// The default is written back to the settings before control passes to
							// the base exchange.
							return base.DoDataExchange( bSave );
						}
					}
				}                
				
				catch
				{
					// Any exception reports failure, for example a model value that can't convert
					// to ushort or a cast of a control to the wrong type.
					return uint.MaxValue;
				}

				// ** bad **//
				return uint.MaxValue;
			}
			else
				return base.DoDataExchange( bSave );
		}
	}

}
