using System;
using System.Windows.Forms;
using ObsaTia.Class;
using EasyCalcDialog.Control;
using EasyCalcDialog.Data;

namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// The device keypad (EasyCalcDialog's CalcForGPonProServer) for a device of this project:
	/// the driver, its connection point and the data type come from a symbol sheet, or from a
	/// node and machine, instead of a node loaded on the ProServer. SetDeviceList must come first;
	/// it fills the device types of that driver.
	/// </summary>
	public class CalcForGP : CalcForGPonProServer
	{
		public CalcForGP()
		{
		}

		/// <summary>
		/// Points the keypad at the driver, connection point and data type it works for.
		/// </summary>
		private void SetNodeMachine(string dll_name, ObsaTia.Class.PDrvConPoint con_point, short data_type, string machine_name)
		{
			NodeMachineInfo info = new NodeMachineInfo();
			info.DllName = dll_name;
			info.DllHandle = EasyCalcDialog.UnManaged.ProEasyLib.GetHandle(dll_name);
			info.DriverConnectPoint = new EasyCalcDialog.UnManaged.PDrvConPoint(con_point.m_iExtFileID, con_point.m_wModel);
			info.DataType = (ushort)data_type;
			info.MachineName = machine_name;
			this.NodeMachine = info;
		}

		/// <summary>
		/// Device types of the driver of a symbol sheet.
		/// </summary>
		public void SetDeviceList(int symbol_sheet_id, short data_type)
		{
			T_SymbolSheet sheet = new T_SymbolSheet();
			sheet.SetRow(symbol_sheet_id);
			SetNodeMachine(sheet.DLLName, sheet.DriverConnectPoint, data_type, "");
			base.SetDeviceList();
		}

		/// <summary>
		/// Device types of a driver (">PS", ">AGP" or a driver DLL) for a node and machine.
		/// </summary>
		public void SetDeviceList(string dll_name, T_NodeProperty np, int machine_id, short data_type)
		{
			T_ConnectPLC plc = new T_ConnectPLC();
			plc.SetRow(machine_id);
			string machine_name = (plc.Row != null) ? plc.MachineName : "";
			SetNodeMachine(dll_name, T_ConnectPLC.GetDrvConnectPoint(np.NodeID, machine_id), data_type, machine_name);
			base.SetDeviceList();
		}

		public void SetDevice(int symbol_sheet_id, short data_type, string device)
		{
			base.SetDevice(device);
		}

		public void SetDevice(string dll_name, byte node_type, int machine_id, short data_type, string device)
		{
			base.SetDevice(device);
		}

		/// <summary>
		/// The device the keypad holds, "" when none is complete.
		/// </summary>
		public string GetDevice(int symbol_sheet_id, short data_type)
		{
			return base.GetDevice();
		}

		public string GetDevice(string dll_name, byte node_type, int machine_id, short data_type)
		{
			return base.GetDevice();
		}
	}
}
