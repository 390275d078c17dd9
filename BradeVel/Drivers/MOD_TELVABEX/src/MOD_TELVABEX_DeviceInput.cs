using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MOD_TELVABEX
{
	/// <summary>
	/// Address picker of the function-code row dialog: this driver's device page (type list in the
	/// model's notation, keypad) on a dialog of its own. The page exchanges the driver's
	/// "dev,model" and "dev,address", so these hold the row's model and address while the dialog
	/// is open and get their old values back when it closes. Enter on the page writes the address
	/// into the row dialog's address box and ends the dialog with OK.
	/// </summary>
	public class MOD_TELVABEX_DeviceInput : Form
	{
		private MOD_TELVABEX_FuncCodeForm m_FuncCodeForm;
		private MOD_TELVABEX_DeviceControl m_ctlDevice;
		private IDriverAPIs m_api;
		private object m_objOldModel;
		private object m_objOldAddress;

		public MOD_TELVABEX_DeviceInput(MOD_TELVABEX_FuncCodeForm FuncCodeForm, uint uimodel, string strAddress)
		{
			m_FuncCodeForm = FuncCodeForm;
			m_api = DriverProperty.DrvProperty.DriverAPIs(DriverProperty.DriverID_Native);
			m_objOldModel = m_api["dev,model"];
			m_objOldAddress = m_api["dev,address"];
			m_api["dev,model"] = uimodel.ToString();
			m_api["dev,address"] = strAddress;

			m_ctlDevice = new MOD_TELVABEX_DeviceControl();
			m_ctlDevice.ControlInitialize((ushort)uimodel);
			m_ctlDevice.DriverAPIs = m_api;
			m_ctlDevice.Closed += new EventHandler(ctlDevice_Closed);

			ResourceManager rm = new ResourceManager(GetType().Namespace + ".MOD_TELVABEX_String", Assembly.GetExecutingAssembly());
			Text = rm.GetString("DEVICE_INPUT");
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = m_ctlDevice.Size;
			Controls.Add(m_ctlDevice);
		}

		private void ctlDevice_Closed(object sender, EventArgs e)
		{
			m_FuncCodeForm.textAddress.Text = (string)m_api["dev,address"];
			DialogResult = DialogResult.OK;
		}

		protected override void OnClosed(EventArgs e)
		{
			m_api["dev,model"] = m_objOldModel;
			m_api["dev,address"] = m_objOldAddress;
			base.OnClosed(e);
		}
	}
}
