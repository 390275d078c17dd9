using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ObsaTia.Class;
using APSTEnv;
using DradeVia.Symbol.Controls;

namespace DradeVia.Symbol
{
	/// <summary>
	/// The device keypad (DeviceSelector's CalcForGP) with a data-type picker above it, for the
	/// device boxes that also set the data type (SymbolEditTextBoxWithDataTypeSet). A new data
	/// type reloads the keypad's device types; closing the keypad ends the dialog with OK, and
	/// Address and DataType then hold what was entered.
	/// </summary>
	public class WithDeviceSelectorCalcDialog : ObsaTia.Controls.SelectorDialogWithCaptionBar
	{
		private DradeVia.Symbol.Controls.DataTypeSelectorPanel ucDataTypeSelector;
		private DradeVia.Symbol.Controls.CalcForGP ucCalcForGP;
		private System.ComponentModel.Container components = null;

		private T_NodeProperty m_node;
		private int m_iMachineID;
		private string m_sDllName = "";
		private string m_RESULT_ADDRESS_STRING = "";

		public WithDeviceSelectorCalcDialog()
		{
			InitializeComponent();
			InitializeString();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.ucDataTypeSelector = new DradeVia.Symbol.Controls.DataTypeSelectorPanel();
			this.ucCalcForGP = new DradeVia.Symbol.Controls.CalcForGP();
			this.SuspendLayout();
			// 
			// ucDataTypeSelector
			// 
			this.ucDataTypeSelector.Location = new System.Drawing.Point(8, 4);
			this.ucDataTypeSelector.Name = "ucDataTypeSelector";
			this.ucDataTypeSelector.TabIndex = 0;
			this.ucDataTypeSelector.ShortChangeRequest += new SymbolEventHandler(this.ucDataTypeSelector_ShortChangeRequest);
			// 
			// ucCalcForGP
			// 
			this.ucCalcForGP.Name = "ucCalcForGP";
			this.ucCalcForGP.Size = new System.Drawing.Size(176, 144);
			this.ucCalcForGP.TabIndex = 1;
			this.ucCalcForGP.Closed += new EventHandler(this.ucCalcForGP_Closed);
			// 
			// WithDeviceSelectorCalcDialog
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.Controls.Add(this.ucCalcForGP);
			this.Controls.Add(this.ucDataTypeSelector);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "WithDeviceSelectorCalcDialog";
			this.ResumeLayout(false);
			this.ucCalcForGP.Location = new System.Drawing.Point(8, this.ucDataTypeSelector.Bottom + 8);
			this.ClientSize = new System.Drawing.Size(
				Math.Max(this.ucDataTypeSelector.Right, this.ucCalcForGP.Right) + 8, this.ucCalcForGP.Bottom + 8);
		}

		private void InitializeString()
		{
			this.Text = StringManager.GetString(SMK.ADDRESS_IMPUT);
		}

		/// <summary>
		/// The node and machine the device belongs to, its driver (">PS", ">AGP" or a driver DLL),
		/// the data type and device to start from.
		/// </summary>
		public void SetParameter(T_NodeProperty t_node, PLCIDNumber plc_id, DataTypeNumber data_type, string address, string dll_name)
		{
			m_node = t_node;
			m_iMachineID = (int)plc_id;
			m_sDllName = dll_name;
			this.ucDataTypeSelector.DataType = (short)data_type;
			this.ucCalcForGP.SetDeviceList(m_sDllName, m_node, m_iMachineID, (short)data_type);
			this.ucCalcForGP.SetDevice(m_sDllName, m_node.NodeType, m_iMachineID, (short)data_type, address);
		}

		/// <summary>
		/// The device entered; "" unless the dialog ended with OK.
		/// </summary>
		public string Address
		{
			get { return m_RESULT_ADDRESS_STRING; }
		}

		public DataTypeNumber DataType
		{
			get { return (DataTypeNumber)this.ucDataTypeSelector.DataType; }
		}

		private void ucDataTypeSelector_ShortChangeRequest(object sender, SymbolEventArgs e)
		{
			string device = this.ucCalcForGP.GetDevice(m_sDllName, m_node.NodeType, m_iMachineID, e.ChangeShort);
			this.ucCalcForGP.SetDeviceList(m_sDllName, m_node, m_iMachineID, e.ChangeShort);
			this.ucCalcForGP.SetDevice(m_sDllName, m_node.NodeType, m_iMachineID, e.ChangeShort, device);
		}

		private void ucCalcForGP_Closed(object sender, EventArgs e)
		{
			m_RESULT_ADDRESS_STRING = this.ucCalcForGP.GetDevice(m_sDllName, m_node.NodeType, m_iMachineID, this.ucDataTypeSelector.DataType);
			this.DialogResult = DialogResult.OK;
		}
	}
}
