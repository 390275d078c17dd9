/*
 * Combines a symbol-or-device entry box and a data-type box into one line and classifies whatever
 * is typed as a group, symbol, device or invalid string. Events from the inner boxes run
 * SetProperty, which recolours the entry text, syncs the data type between the two boxes, enables
 * or disables the data-type box and stores the result that GetProperty returns. SymbolEdited is
 * then raised with this control as sender. NodeID, MachineID and DeviceString live on the inner
 * symbol box, so set them before calling ResumeBinding or the lookup uses stale keys.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObsaTia.Class;

namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// SymbolEditLine の概略の説明です。
	/// </summary>
	public class SymbolEditLine : System.Windows.Forms.UserControl	
	{
		/// <summary>
		/// Last classification made by SetProperty; it holds the enum default until SetProperty
		/// first runs.
		/// </summary>
		private SymbolEditProperty m_property;
		public event System.EventHandler SymbolEdited;
		/// <summary>
		/// When false, TextEdited reclassifies with symbol_select_change true, so a matched
		/// symbol's tag data type overwrites both boxes; when true, the current data types are
		/// kept.
		/// </summary>
		bool m_bInitialize = false;
		public int RefID;

		private SymbolEditTextBoxWithDataTypeSet ucSymbolEditTextBox;
		private DataTypeTextBox ucDataTypeTextBox;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SymbolEditLine()
		{
			// この呼び出しは Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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

		#region コンポーネント デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(SymbolEditLine));
			this.ucSymbolEditTextBox = new SymbolEditTextBoxWithDataTypeSet();
			this.ucDataTypeTextBox = new DataTypeTextBox();
			this.SuspendLayout();
			// 
			// ucSymbolEditTextBox
			// 
			this.ucSymbolEditTextBox.AccessibleDescription = resources.GetString("ucSymbolEditTextBox.AccessibleDescription");
			this.ucSymbolEditTextBox.AccessibleName = resources.GetString("ucSymbolEditTextBox.AccessibleName");
			this.ucSymbolEditTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucSymbolEditTextBox.Anchor")));
			this.ucSymbolEditTextBox.AutoRegularAddress = true;
			this.ucSymbolEditTextBox.AutoScroll = ((bool)(resources.GetObject("ucSymbolEditTextBox.AutoScroll")));
			this.ucSymbolEditTextBox.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditTextBox.AutoScrollMargin")));
			this.ucSymbolEditTextBox.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditTextBox.AutoScrollMinSize")));
			this.ucSymbolEditTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucSymbolEditTextBox.BackgroundImage")));
			this.ucSymbolEditTextBox.DataType = 2;
			this.ucSymbolEditTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucSymbolEditTextBox.Dock")));
			this.ucSymbolEditTextBox.DockPadding.Bottom = 2;
			this.ucSymbolEditTextBox.DockPadding.Top = 2;
			this.ucSymbolEditTextBox.Enabled = ((bool)(resources.GetObject("ucSymbolEditTextBox.Enabled")));
			this.ucSymbolEditTextBox.Font = ((System.Drawing.Font)(resources.GetObject("ucSymbolEditTextBox.Font")));
			this.ucSymbolEditTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucSymbolEditTextBox.ImeMode")));
			this.ucSymbolEditTextBox.InputLimitation = DeviceAndSymbolInputLimitation.None;
			this.ucSymbolEditTextBox.Location = ((System.Drawing.Point)(resources.GetObject("ucSymbolEditTextBox.Location")));
			this.ucSymbolEditTextBox.MachineID = -2;
			this.ucSymbolEditTextBox.Name = "ucSymbolEditTextBox";
			this.ucSymbolEditTextBox.NodeID = -1;
			this.ucSymbolEditTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucSymbolEditTextBox.RightToLeft")));
			this.ucSymbolEditTextBox.Size = ((System.Drawing.Size)(resources.GetObject("ucSymbolEditTextBox.Size")));
			this.ucSymbolEditTextBox.TabIndex = ((int)(resources.GetObject("ucSymbolEditTextBox.TabIndex")));
			this.ucSymbolEditTextBox.ToolTipActive = true;
			this.ucSymbolEditTextBox.Visible = ((bool)(resources.GetObject("ucSymbolEditTextBox.Visible")));
			this.ucSymbolEditTextBox.SymbolTextChanged += new System.EventHandler(this.ucSymbolEditTextBox_SymbolTextChanged);
			this.ucSymbolEditTextBox.SymbolValidated += new System.EventHandler(this.ucSymbolEditTextBox_SymbolValidated);
			this.ucSymbolEditTextBox.TextEdited += new System.EventHandler(this.ucSymbolEditTextBox_TextEdited);
			this.ucSymbolEditTextBox.AddressButtonClicked += new System.EventHandler(this.ucSymbolEditTextBox_AddressButtonClicked);
			// 
			// ucDataTypeTextBox
			// 
			this.ucDataTypeTextBox.AccessibleDescription = resources.GetString("ucDataTypeTextBox.AccessibleDescription");
			this.ucDataTypeTextBox.AccessibleName = resources.GetString("ucDataTypeTextBox.AccessibleName");
			this.ucDataTypeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("ucDataTypeTextBox.Anchor")));
			this.ucDataTypeTextBox.AutoSize = ((bool)(resources.GetObject("ucDataTypeTextBox.AutoSize")));
			this.ucDataTypeTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.ucDataTypeTextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("ucDataTypeTextBox.BackgroundImage")));
			this.ucDataTypeTextBox.CanNullSet = false;
			this.ucDataTypeTextBox.DataType = 0;
			this.ucDataTypeTextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("ucDataTypeTextBox.Dock")));
			this.ucDataTypeTextBox.Enabled = ((bool)(resources.GetObject("ucDataTypeTextBox.Enabled")));
			this.ucDataTypeTextBox.Font = ((System.Drawing.Font)(resources.GetObject("ucDataTypeTextBox.Font")));
			this.ucDataTypeTextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("ucDataTypeTextBox.ImeMode")));
			this.ucDataTypeTextBox.Location = ((System.Drawing.Point)(resources.GetObject("ucDataTypeTextBox.Location")));
			this.ucDataTypeTextBox.MaxLength = ((int)(resources.GetObject("ucDataTypeTextBox.MaxLength")));
			this.ucDataTypeTextBox.Multiline = ((bool)(resources.GetObject("ucDataTypeTextBox.Multiline")));
			this.ucDataTypeTextBox.Name = "ucDataTypeTextBox";
			this.ucDataTypeTextBox.PasswordChar = ((char)(resources.GetObject("ucDataTypeTextBox.PasswordChar")));
			this.ucDataTypeTextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("ucDataTypeTextBox.RightToLeft")));
			this.ucDataTypeTextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("ucDataTypeTextBox.ScrollBars")));
			this.ucDataTypeTextBox.ShowDataTypeSelectorType = DataTypeSelectorType.DataTypeExcept8Bit_And_DateTime;
			this.ucDataTypeTextBox.Size = ((System.Drawing.Size)(resources.GetObject("ucDataTypeTextBox.Size")));
			this.ucDataTypeTextBox.TabIndex = ((int)(resources.GetObject("ucDataTypeTextBox.TabIndex")));
			this.ucDataTypeTextBox.Text = resources.GetString("ucDataTypeTextBox.Text");
			this.ucDataTypeTextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ucDataTypeTextBox.TextAlign")));
			this.ucDataTypeTextBox.Visible = ((bool)(resources.GetObject("ucDataTypeTextBox.Visible")));
			this.ucDataTypeTextBox.WordWrap = ((bool)(resources.GetObject("ucDataTypeTextBox.WordWrap")));
			this.ucDataTypeTextBox.ShortChangeRequest += new SymbolEventHandler(this.ucDataTypeTextBox_ShortChangeRequest);
			// 
			// SymbolEditLine
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.ucDataTypeTextBox);
			this.Controls.Add(this.ucSymbolEditTextBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "SymbolEditLine";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);
		}
		#endregion

		private void ucSymbolEditTextBoxWithDataTypeSet_TextEdited(object sender, System.EventArgs e)
		{
			SetProperty();
			if( SymbolEdited != null )
				SymbolEdited (sender,e );
			
		}

		private void ucSymbolEditTextBoxWithDataTypeSet_SymbolTextChanged(object sender, System.EventArgs e)
		{
			SetProperty();
			if( SymbolEdited != null )
				SymbolEdited (sender,e );
		}

		private void ucSymbolEditTextBoxWithDataTypeSet_SymbolValidated(object sender, System.EventArgs e)
		{
			SetProperty();
			if( SymbolEdited != null )
				SymbolEdited (sender,e );

		
		
		}

		private void ucSymbolEditTextBoxWithDataTypeSet_AddressButtonClicked(object sender, System.EventArgs e)
		{
			if(ucDataTypeTextBox.DataType != ucSymbolEditTextBox.DataType)
			{
				ucDataTypeTextBox.DataType = ucSymbolEditTextBox.DataType;
			}
			SetProperty();
			if( SymbolEdited != null )
				SymbolEdited (sender,e );

		}

		private void ucDataTypeSelector_ShortChangeRequest(object sender, SymbolEventArgs e)
		{
			ucSymbolEditTextBox.DataType = ucDataTypeTextBox.DataType;
			SetProperty();
			
			if( SymbolEdited != null )
				SymbolEdited (sender, (EventArgs)e );
		}

		private void SetProperty()
		{
			SetProperty(false);
		}

		/// <summary>
		/// Each accepted branch returns early, so the device-string check further down runs only
		/// when the text is not a group edge allowed by the limitation, not a symbol allowed by it,
		/// and not a system symbol. For example, a group edge under IsBitOnly falls through and is
		/// checked as an ExBitDevice device.
		/// </summary>
		private void SetProperty(bool symbol_select_change)
		{
			// Cleared first so the flag ends up true only when the group branch below sets it.
			ucDataTypeTextBox.IsSelectedGroup = false;
			T_Symbol symbolRow = new T_Symbol();
			symbolRow.Row = ObsaTia.Class.T_SymbolSheet.GetOriginalSymbolRow( NodeID, MachineID, DeviceString );
			DeviceAndSymbolInputLimitation limitation = ucSymbolEditTextBox.InputLimitation;

			if(symbolRow.Row != null)
			{
				// Group edges are accepted only under limitation None; any other limitation falls
				// through to the device check.
				if(symbolRow.IsGroupEdge)
				{
					if(limitation == DeviceAndSymbolInputLimitation.None)
					{
						ucSymbolEditTextBox.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;
						// A data type of 0 leaves the symbol box's current type unchanged.
						if( symbolRow.DataType != 0 )
							ucSymbolEditTextBox.DataType = (short)symbolRow.DataType;
						ucDataTypeTextBox.IsSelectedGroup = true;
						ucDataTypeTextBox.Enabled = false;		
						ucDataTypeTextBox.SetCharColor( ucSymbolEditTextBox.DirectDeviceString,MachineID );   
						m_property = SymbolEditProperty.Group;
						return;
					}
				}
				else
				{
					
					DeviceTypeNumber symbol_number = T_Symbol.GetDeviceType((short)symbolRow.DataType);

					// For example, a 16-bit symbol under Is32BitOnly fails this test and is then
					// checked as a UIntDevice device string.
					if( limitation == DeviceAndSymbolInputLimitation.None  || 
						limitation == DeviceAndSymbolInputLimitation.DefaultIsBITLimitSelectGroup ||
						limitation == DeviceAndSymbolInputLimitation.DefaultIsDWordLimiSelectGroup ||
						limitation == DeviceAndSymbolInputLimitation.NotSelectGroup ||
						(limitation == DeviceAndSymbolInputLimitation.IsBitOnly && symbolRow.Property == 1 ) ||
						(limitation == DeviceAndSymbolInputLimitation.Is32BitOnly && symbol_number == DeviceTypeNumber.DEVICE_32BIT ) ||
						(limitation == DeviceAndSymbolInputLimitation.Is32Bitor16BitOnly && ( symbol_number == DeviceTypeNumber.DEVICE_16BIT || symbol_number == DeviceTypeNumber.DEVICE_32BIT )))
					{
						ucSymbolEditTextBox.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;
						// Only when symbol_select_change is true does the symbol's tag data type
						// replace the user's choice in both boxes.
						if(symbol_select_change)
						{
							ucDataTypeTextBox.DataType = (short)symbolRow.TagDataType;
							ucSymbolEditTextBox.DataType = (short)symbolRow.TagDataType;
							ucDataTypeTextBox.SetCharColor( ucSymbolEditTextBox.DirectDeviceString,MachineID );   
						}
						// The data-type box stays editable only for a non-bit label that is not a
						// tag device.
						if(symbolRow.IsLabel && !symbolRow.IsBitLabel)
						{
							ucDataTypeTextBox.Enabled = !symbolRow.IsTagDevice;
						}
						else
						{
							ucDataTypeTextBox.Enabled = false;
						}
						m_property = SymbolEditProperty.Symbol;
						return;
						
					}
				}
			}
			else//シンボルじゃない。
			{
				T_NodeProperty node = new T_NodeProperty();
				node.SetRow(NodeID);
				short dataType = 0;
				short result = 0;

				// The && short-circuits, so IsSystemSymbolName is called only for MachineID -1 on
				// an AGP node; the data type it returns is copied into both boxes.
				if(
					MachineID == -1 && 
					NodeTypeExUtl.IsAGP( node.NodeTypeEx ) && 
					UnManageDLLCaller.IsSystemSymbolName(DeviceString,out dataType, out result )
					)
					
				{
					ucDataTypeTextBox.DataType = dataType;
					ucSymbolEditTextBox.DataType = dataType;
					ucDataTypeTextBox.Enabled = false;		
					ucDataTypeTextBox.SetCharColor( ucSymbolEditTextBox.DirectDeviceString,MachineID );   
					m_property = SymbolEditProperty.Symbol;
					return;

				}

			}
			
			
			
			ManageDLLCaller.TagInfo deviceObj = null;
			bool bReSult = false;
			// The type used for the device check follows the limitation: ExBitDevice for bit-only,
			// UIntDevice for 32-bit, IntDevice for 16/32-bit, otherwise the data-type box's
			// current DataType.
			if(limitation == DeviceAndSymbolInputLimitation.IsBitOnly)
			{
				bReSult = T_ConnectPLC.IsDeviceString( NodeID, MachineID, (short)DataTypeNumber.ExBitDevice, DeviceString, out deviceObj );
			}
			else if( limitation == DeviceAndSymbolInputLimitation.Is32BitOnly)
			{
				bReSult = T_ConnectPLC.IsDeviceString( NodeID, MachineID, (short)DataTypeNumber.UIntDevice, DeviceString, out deviceObj );
			}
			else if( limitation == DeviceAndSymbolInputLimitation.Is32Bitor16BitOnly )
			{
				bReSult = T_ConnectPLC.IsDeviceString( NodeID, MachineID, (short)DataTypeNumber.IntDevice, DeviceString, out deviceObj );
			}
			else
			{
				bReSult = T_ConnectPLC.IsDeviceString( NodeID, MachineID, DataType, DeviceString, out deviceObj );
			}
			if(bReSult == false)
			{
				m_property = SymbolEditProperty.InvalidString;
				ucSymbolEditTextBox.EditBox.ForeColor = System.Drawing.Color.Red;
			}
			else
			{
				m_property = SymbolEditProperty.Device;
				ucSymbolEditTextBox.EditBox.ForeColor = System.Drawing.SystemColors.WindowText;
			}
			// Brings the data-type box into line with the symbol box after the check, whatever the
			// result.
			ucDataTypeTextBox.DataType = ucSymbolEditTextBox.DataType;
			
			ucDataTypeTextBox.SetCharColor( ucSymbolEditTextBox.DirectDeviceString,MachineID );   

			// The data type stays selectable when the string is invalid or the check returned no
			// tag info; a recognised device with tag info locks it.
			ucDataTypeTextBox.Enabled = !bReSult || deviceObj == null;
		
		}



		public System.Windows.Forms.TextBox EditBox
		{
			get
			{
				return this.ucSymbolEditTextBox.EditBox;
			}
		}
		public SymbolEditTextBox InnerSymbolEditTextBox
		{
			get
			{
				return ucSymbolEditTextBox;
			}
		}

		
		public string DeviceString
		{
			get
			{
				return this.ucSymbolEditTextBox.Text;
			}
			set
			{
				ucSymbolEditTextBox.Text = value;
			}
		}
		
		public int NodeID
		{
			get
			{
				return ucSymbolEditTextBox.NodeID;
			}
			set
			{
				ucSymbolEditTextBox.NodeID = value;
			}
		}

		public int MachineID
		{
			get
			{
				return ucSymbolEditTextBox.MachineID;
			}
			set
			{
				ucSymbolEditTextBox.MachineID = value;	
			}
		}

		/// <summary>
		/// Reading gives the data-type box's value. Writing 0 picks a default instead, and every
		/// write ends with the symbol box copying the data-type box.
		/// </summary>
		public short DataType
		{
			get
			{
				return ucDataTypeTextBox.DataType;
			}
			set
			{
				if(value == 0)
				{

					T_Symbol symbolRow = new T_Symbol();
					// The symbol box fills symbolRow by ref; a null Row means the text is not a
					// symbol.
					ucSymbolEditTextBox.GetDeviceSymbolState(ref symbolRow);
					if(symbolRow.Row == null)
					{
						// For example, a non-symbol under DefaultIsDWordLimiSelectGroup gets
						// UIntDevice, and a non-symbol with no default limitation gets IntDevice.
						if(ucSymbolEditTextBox.InputLimitation == DeviceAndSymbolInputLimitation.DefaultIsBITLimitSelectGroup)
						{
							ucDataTypeTextBox.DataType = (short)	DataTypeNumber.ExBitDevice;
						}
						else if(ucSymbolEditTextBox.InputLimitation == DeviceAndSymbolInputLimitation.DefaultIsDWordLimiSelectGroup)
						{
							ucDataTypeTextBox.DataType = (short)	DataTypeNumber.UIntDevice;
						}
						else
						{
							ucDataTypeTextBox.DataType = (short)DataTypeNumber.IntDevice;
						}
					}
					else
					{
						ucDataTypeTextBox.DataType = (short)symbolRow.DataType;
					}
				}
				else
				{
					ucDataTypeTextBox.DataType = value;
				}
					ucSymbolEditTextBox.DataType = ucDataTypeTextBox.DataType;
				
			}
		}
		public bool IsCollect
		{
			get
			{
				return this.ucSymbolEditTextBox.IsCollect;
			}
		}
		///// <summary>
		///// 入力制限（自動照合判断で必要）
		///// </summary>
		public DeviceAndSymbolInputLimitation InputLimitation
		{
			get
			{
				return ucSymbolEditTextBox.InputLimitation;
			}
			set
			{
				
                ucSymbolEditTextBox.InputLimitation = value;
				
			}
		}

		public bool ToolTipActive
		{
			get
			{
				return ucSymbolEditTextBox.ToolTipActive;
			}
			set
			{
				
				ucSymbolEditTextBox.ToolTipActive = value;
				
			}
		}

		public bool Initialise
		{
			get
			{
				return m_bInitialize;
			} 
			set
			{
				
				m_bInitialize = value;
			
			}

}

		/// <summary>
		/// Reclassifies without taking data types from a symbol, e.g. after NodeID, MachineID and
		/// text are set in code.
		/// </summary>
		public void ResumeBinding()
		{
			SetProperty();
		}

		/// <summary>
		/// Copies the symbol box's type into the data-type box first, because the fallback device
		/// check reads DataType from the data-type box.
		/// </summary>
		private void ucSymbolEditTextBox_AddressButtonClicked(object sender, System.EventArgs e)
		{
			if(ucDataTypeTextBox.DataType != ucSymbolEditTextBox.DataType)
			{
				ucDataTypeTextBox.DataType = ucSymbolEditTextBox.DataType;
			}
			SetProperty();
			if( SymbolEdited != null )
				SymbolEdited (this,e );
		}

		/// <summary>
		/// Passes true, so a symbol chosen here also brings in its tag data type.
		/// </summary>
		private void ucSymbolEditTextBox_SymbolTextChanged(object sender, System.EventArgs e)
		{
			SetProperty(true);
			if( SymbolEdited != null )
				SymbolEdited (this,e );
		}

		private void ucSymbolEditTextBox_SymbolValidated(object sender, System.EventArgs e)
		{
			SetProperty();
			if( SymbolEdited != null )
				SymbolEdited (this,e );

		}

		private void ucSymbolEditTextBox_TextEdited(object sender, System.EventArgs e)
		{
			if(m_bInitialize == false)
				SetProperty(true);
			else
				SetProperty(false);
			if( SymbolEdited != null )
				SymbolEdited (this,e );
		}

		/// <summary>
		/// Applies the requested type to the symbol box, then copies it back so both boxes hold the
		/// symbol box's value. It reclassifies with false so a symbol's tag type does not undo the
		/// user's pick.
		/// </summary>
		private void ucDataTypeTextBox_ShortChangeRequest(object sender, SymbolEventArgs e)
			//ucDataTypeSelector のデータ型データ後変更
		{
			ucSymbolEditTextBox.DataType = e.ChangeShort;
			ucDataTypeTextBox.DataType = ucSymbolEditTextBox.DataType;	
			SetProperty(false);
			
			if( SymbolEdited != null )
				SymbolEdited (this, e );

		}

		public SymbolEditProperty GetProperty()
		{
			return m_property;
		}

		/// <summary>
		/// When the data-type box holds 512, this optionally shows the message under CaptionKey,
		/// focuses that box and returns false; otherwise it returns true with no side effects.
		/// </summary>
		public bool ErrorCheckAndFocus( string CaptionKey, bool bShowErrorMessage )
		{
			if(this.ucDataTypeTextBox.DataType == 512)
			{
				if(bShowErrorMessage) 
					MessageManager.InformationMessage( CaptionKey, "REQUEST_TO_SELECTE_DATATYPE_BECAUSE_DATATYPE_IS_UNKNOWN");
				ucDataTypeTextBox.Focus();
				return false;
			}
			return true;
		}

	}
		
}
