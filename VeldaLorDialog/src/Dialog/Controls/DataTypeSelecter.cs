/*
 * Shows a data type name in a text box the user cannot type into, and lets the user change it only
 * through a picker dialog opened by the button. The displayed name is tied to an index in
 * SymbolManager's data type name list, which DeviceType reads and writes. Picking a type raises
 * OnChangeDeviceType. Any text change that matches a list entry raises DataTypeTextEdited with
 * that entry's index. SetCharColor turns the text red when CheckDataType rejects the chosen type
 * for an address, and GroupDataTypeSet/Remove swap the display for a separate text box.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using VeldaLor.Interface;
using VeldaLor.OCXDefine;
using VeldaLor.UtilStr;

using DradeVia.Symbol;
using DradeVia.Symbol.Controls;

namespace VeldaLor.Dialog.Controls
{
	public class DataTypeSelecter : System.Windows.Forms.UserControl,IVeldaLorDialogInit
	{
		private System.Windows.Forms.TextBox DataTypetextBox;
		private System.Windows.Forms.Button DataTypeSelecterShowbtn;
		/// <summary>
		/// Stays null until the first GroupDataTypeSet call creates it, which is why
		/// GroupDataTypeRemove checks for null.
		/// </summary>
		private System.Windows.Forms.TextBox GroupTextBox;
		private System.ComponentModel.Container components;

		private ChangeDeviceType ModelTypeFunc;

		private SendValueEventHandler DataTypeTextEditedFunc;

		/// <summary>
		/// Set through CanSelect8BitAndDateTime; when true the button opens DataTypeSelectorAll
		/// instead of DataTypeSelector.
		/// </summary>
		private bool m_canSelect8BitAndDateTime;
//------------------------
		public DataTypeSelecter()
		{
			// この呼び出しは、Windows フォーム デザイナで必要です。
			InitializeComponent();

			InitializeString();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DataTypeSelecter));
			this.DataTypetextBox = new System.Windows.Forms.TextBox();
			this.DataTypeSelecterShowbtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// DataTypetextBox
			// 
			this.DataTypetextBox.AccessibleDescription = resources.GetString("DataTypetextBox.AccessibleDescription");
			this.DataTypetextBox.AccessibleName = resources.GetString("DataTypetextBox.AccessibleName");
			this.DataTypetextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DataTypetextBox.Anchor")));
			this.DataTypetextBox.AutoSize = ((bool)(resources.GetObject("DataTypetextBox.AutoSize")));
			this.DataTypetextBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DataTypetextBox.BackgroundImage")));
			this.DataTypetextBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DataTypetextBox.Dock")));
			this.DataTypetextBox.Enabled = ((bool)(resources.GetObject("DataTypetextBox.Enabled")));
			this.DataTypetextBox.Font = ((System.Drawing.Font)(resources.GetObject("DataTypetextBox.Font")));
			this.DataTypetextBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DataTypetextBox.ImeMode")));
			this.DataTypetextBox.Location = ((System.Drawing.Point)(resources.GetObject("DataTypetextBox.Location")));
			this.DataTypetextBox.MaxLength = ((int)(resources.GetObject("DataTypetextBox.MaxLength")));
			this.DataTypetextBox.Multiline = ((bool)(resources.GetObject("DataTypetextBox.Multiline")));
			this.DataTypetextBox.Name = "DataTypetextBox";
			this.DataTypetextBox.PasswordChar = ((char)(resources.GetObject("DataTypetextBox.PasswordChar")));
			this.DataTypetextBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DataTypetextBox.RightToLeft")));
			this.DataTypetextBox.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("DataTypetextBox.ScrollBars")));
			this.DataTypetextBox.Size = ((System.Drawing.Size)(resources.GetObject("DataTypetextBox.Size")));
			this.DataTypetextBox.TabIndex = ((int)(resources.GetObject("DataTypetextBox.TabIndex")));
			this.DataTypetextBox.Text = resources.GetString("DataTypetextBox.Text");
			this.DataTypetextBox.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("DataTypetextBox.TextAlign")));
			this.DataTypetextBox.Visible = ((bool)(resources.GetObject("DataTypetextBox.Visible")));
			this.DataTypetextBox.WordWrap = ((bool)(resources.GetObject("DataTypetextBox.WordWrap")));
			this.DataTypetextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataTypetextBox_KeyDown);
			this.DataTypetextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DataTypetextBox_KeyPress);
			this.DataTypetextBox.TextChanged += new System.EventHandler(this.DataTypetextBox_TextChanged);
			// 
			// DataTypeSelecterShowbtn
			// 
			this.DataTypeSelecterShowbtn.AccessibleDescription = resources.GetString("DataTypeSelecterShowbtn.AccessibleDescription");
			this.DataTypeSelecterShowbtn.AccessibleName = resources.GetString("DataTypeSelecterShowbtn.AccessibleName");
			this.DataTypeSelecterShowbtn.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("DataTypeSelecterShowbtn.Anchor")));
			this.DataTypeSelecterShowbtn.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("DataTypeSelecterShowbtn.BackgroundImage")));
			this.DataTypeSelecterShowbtn.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("DataTypeSelecterShowbtn.Dock")));
			this.DataTypeSelecterShowbtn.Enabled = ((bool)(resources.GetObject("DataTypeSelecterShowbtn.Enabled")));
			this.DataTypeSelecterShowbtn.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("DataTypeSelecterShowbtn.FlatStyle")));
			this.DataTypeSelecterShowbtn.Font = ((System.Drawing.Font)(resources.GetObject("DataTypeSelecterShowbtn.Font")));
			this.DataTypeSelecterShowbtn.Image = ((System.Drawing.Image)(resources.GetObject("DataTypeSelecterShowbtn.Image")));
			this.DataTypeSelecterShowbtn.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DataTypeSelecterShowbtn.ImageAlign")));
			this.DataTypeSelecterShowbtn.ImageIndex = ((int)(resources.GetObject("DataTypeSelecterShowbtn.ImageIndex")));
			this.DataTypeSelecterShowbtn.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("DataTypeSelecterShowbtn.ImeMode")));
			this.DataTypeSelecterShowbtn.Location = ((System.Drawing.Point)(resources.GetObject("DataTypeSelecterShowbtn.Location")));
			this.DataTypeSelecterShowbtn.Name = "DataTypeSelecterShowbtn";
			this.DataTypeSelecterShowbtn.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("DataTypeSelecterShowbtn.RightToLeft")));
			this.DataTypeSelecterShowbtn.Size = ((System.Drawing.Size)(resources.GetObject("DataTypeSelecterShowbtn.Size")));
			this.DataTypeSelecterShowbtn.TabIndex = ((int)(resources.GetObject("DataTypeSelecterShowbtn.TabIndex")));
			this.DataTypeSelecterShowbtn.Text = resources.GetString("DataTypeSelecterShowbtn.Text");
			this.DataTypeSelecterShowbtn.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("DataTypeSelecterShowbtn.TextAlign")));
			this.DataTypeSelecterShowbtn.Visible = ((bool)(resources.GetObject("DataTypeSelecterShowbtn.Visible")));
			this.DataTypeSelecterShowbtn.Click += new System.EventHandler(this.DataTypeSelecterShowbtn_Click);
			// 
			// DataTypeSelecter
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.DataTypeSelecterShowbtn);
			this.Controls.Add(this.DataTypetextBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "DataTypeSelecter";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.ResumeLayout(false);

		}
		#endregion

		public void InitializeString()
		{
			DataTypeSelecterShowbtn.Text=RemoteStringManager.GetString("VeldaLor.Dialog.ShowDataType");
		}

		public void InitializeControls()
		{
		}

		public void InitializeDataBindings()
		{
		}

		private void DataTypeSelecterShowbtn_Click(object sender, System.EventArgs e)
		{
			if(m_canSelect8BitAndDateTime)
			{
				using(DataTypeSelectorAll al=new DataTypeSelectorAll(new ushort[]{20}))
				{
					al.CanNullSet=false;
					al.SetText(SymbolManager.GetDataTypeNameList());
					// Opens the picker in screen coordinates, just beside this control's right
					// edge.
					al.Location=this.PointToScreen(new Point(this.Right,this.Top));
					al.ShowDialog(this);
					if(al.DialogResult!=DialogResult.Cancel)
					{
						// The picker's DataType is used as an item index, so the shown text is the
						// name of the chosen item.
						DataTypetextBox.Text=al[(int)al.DataType].Text;

						if(ModelTypeFunc!=null)
						{
							// By now the text assignment has already raised DataTypeTextEdited
							// through TextChanged, but only if the text actually changed; this
							// event is raised on every confirmed pick.
							ModelTypeFunc(this,(tagDeviceTypeEnum)(int)al.DataType);
						}
					}
				}
			}
			else
			{
				using(DataTypeSelector al=new DataTypeSelector())
				{
					al.CanNullSet=false;
					al.SetText(SymbolManager.GetDataTypeNameList());
					al.Location=this.PointToScreen(new Point(this.Right,this.Top));
					al.ShowDialog(this);
					if(al.DialogResult!=DialogResult.Cancel)
					{
						DataTypetextBox.Text=al[(int)al.DataType].Text;

						if(ModelTypeFunc!=null)
						{
							ModelTypeFunc(this,(tagDeviceTypeEnum)(int)al.DataType);
						}
					}
				}
			}
		}

		private void DataTypetextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			Keys key_value	= e.KeyCode;
			// Tab stays unhandled so focus can still leave the box; every other key is swallowed.
			if( key_value == Keys.Tab )
			{
				e.Handled	= false;
			}
			else
			{
				e.Handled	= true;
			}
		}

		private void DataTypetextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Swallowing every character keeps typed input out of the text box.
			e.Handled=true;
		}

		private void DataTypetextBox_TextChanged(object sender, System.EventArgs e)
		{
			string[] names=SymbolManager.GetDataTypeNameList();
			// Starts at 1, so a text equal to entry 0 never raises the event.
			for(int i=1;i<=names.GetUpperBound(0);i++)
			{
				if(DataTypetextBox.Text==names[i])
				{
					if(DataTypeTextEditedFunc!=null)
					{
						// Also raised when code sets the text, such as through the DeviceType
						// setter.
						DataTypeTextEditedFunc(sender,new SendValueEventArgs(i));
					}
				}
			}
		}

		private void SetGroupTextBox()
		{
			// Overlays the data type box at the same location and size, hidden until
			// GroupDataTypeSet swaps visibility.
			GroupTextBox=new TextBox();
			GroupTextBox.Text="Group";
			GroupTextBox.Location=DataTypetextBox.Location;
			GroupTextBox.Size=DataTypetextBox.Size;
			GroupTextBox.Visible=false;
			this.Controls.Add(GroupTextBox);
		}

		public void GroupDataTypeSet()
		{
			if(GroupTextBox==null)
			{
				SetGroupTextBox();
			}
			if(!GroupTextBox.Visible)
			{
				DataTypetextBox.Visible=false;
				GroupTextBox.Visible=true;
			}
		}

		public void GroupDataTypeRemove()
		{
			if(GroupTextBox!=null)
			{
				if(GroupTextBox.Visible)
				{
					DataTypetextBox.Visible=true;
					GroupTextBox.Visible=false;
				}
			}
		}

		public tagDeviceTypeEnum DeviceType
		{
			get
			{
				string[] names=SymbolManager.GetDataTypeNameList();
				// Example: if the text equals names[3], the getter returns (tagDeviceTypeEnum)3.
				for(int i=1;i<=names.GetUpperBound(0);i++)
				{
					if(DataTypetextBox.Text==names[i])
					{
						return (tagDeviceTypeEnum)i;
					}
				}
				// Returned when the text matches no entry from index 1 upward.
				return tagDeviceTypeEnum.TDT_DWORDV;
			}
			set
			{
				string[] names=SymbolManager.GetDataTypeNameList();
				// The enum value indexes the list directly; a value past its upper bound throws
				// IndexOutOfRangeException.
				DataTypetextBox.Text=names[(int)value];
			}
		}

		public event ChangeDeviceType OnChangeDeviceType
		{
			add
			{
				ModelTypeFunc+=value;
			}
			remove
			{
				ModelTypeFunc-=value;
			}
		}

		public event SendValueEventHandler DataTypeTextEdited
		{
			add
			{
				DataTypeTextEditedFunc+=value;
			}
			remove
			{
				DataTypeTextEditedFunc-=value;
			}
		}

		public void SetCharColor(string address,object objMachineID)
		{
			this.DataTypetextBox.ForeColor=(CheckDataType(address,objMachineID))?SystemColors.WindowText:Color.Red;
		}

		private bool CheckDataType(string address,object objMachineID)
		{
			// A null or empty address always passes. A machine ID is read from the object's string
			// form.
			int machineID=0;
			if(address!=null && address.Length>0)
			{
				if(objMachineID!=null)
				{
					if(int.TryParse(objMachineID.ToString(),out machineID))
					{
						ObsaTia.Class.T_ConnectPLC connectplc=new ObsaTia.Class.T_ConnectPLC();
						connectplc.SetRow(machineID);
						if(connectplc.Row!=null)
						{
							ObsaTia.Class.T_NodeProperty nodeProperty=new ObsaTia.Class.T_NodeProperty();
							nodeProperty.SetRow(connectplc.NodeID);
							ObsaTia.Class.PDrvConPoint PDrv=new ObsaTia.Class.PDrvConPoint(0,(ushort)connectplc.MODEL,nodeProperty.TagDataID);
							// For bit types, any tag info that is found is accepted without
							// comparing data types.
							bool bit=(this.DeviceType==tagDeviceTypeEnum.VAR_BOOL_ARRAY) ||(this.DeviceType==tagDeviceTypeEnum.VAR_BIT);
							ObsaTia.Class.ManageDLLCaller.TagInfo tinfo=ObsaTia.Class.APSTManager.MDC.GetTagInfo(connectplc.DLLName,PDrv,address,bit,nodeProperty.NodeTypeEx);
							if(tinfo!=null)
							{
								return (bit)?true:(((ushort)tinfo.GetDataType())==(ushort)this.DeviceType);
							}
						}
					}
				}
				// Reached when the machine or tag lookup fails: string, date/time and XY types are
				// rejected and all other types pass.
				switch(this.DeviceType)
				{
					case tagDeviceTypeEnum.VAR_STRING:
					case tagDeviceTypeEnum.VAR_DATE:
					case tagDeviceTypeEnum.VAR_TIME:
					case tagDeviceTypeEnum.VAR_DATE_L:
					case tagDeviceTypeEnum.VAR_TIME_L:
					case tagDeviceTypeEnum.VAR_DT:
					case tagDeviceTypeEnum.VAR_FLOAT_XY:
					case tagDeviceTypeEnum.VAR_DWORD_XY:
						return false;
					default:
						return true;
				}
			}
			return true;
		}

		public bool CanSelect8BitAndDateTime
		{
			set { m_canSelect8BitAndDateTime=value; }
			get { return m_canSelect8BitAndDateTime; }
		}
	}
}
