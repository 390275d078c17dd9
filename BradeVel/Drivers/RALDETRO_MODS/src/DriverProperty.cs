using System.Resources;
using System.Reflection;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.RALDETRO_MODS
{
	/// <summary>
	/// The driver as the host creates it: the standard serial port page, its node page
	/// (controller series, slave address) and its device page for the three device groups.
	/// Other groups have no page here and give null.
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		public DriverProperty()
		{
		}

		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			DriverControl driverControl = null;
			if (Group == "guiportsio")
			{
				driverControl = new PortSIOControl();
			}
			else if (Group == "guimachinesio")
			{
				driverControl = new RALDETRO_MODS_MachineControl();
			}
			else if (Group == "guibitdevice" || Group == "guiworddevice" || Group == "guidsystemdevice")
			{
				driverControl = new RALDETRO_MODS_DeviceControl();
			}
			if (driverControl == null)
			{
				return null;
			}
			driverControl.DriverAPIs = DriverAPIs(DriverID);
			driverControl.Group = Group;
			return driverControl;
		}

		/// <summary>
		/// Builds a throwaway page only to read its summary; other keys give null.
		/// </summary>
		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			DriverControl driverControl = null;
			switch (strKey)
			{
				case "[node,summary]":
					driverControl = NewGUI(DriverID, "guimachinesio") as DriverControl;
					break;
				case "[sio,summary]":
					driverControl = NewGUI(DriverID, "guiportsio") as DriverControl;
					break;
			}
			if (driverControl == null)
			{
				return null;
			}
			return driverControl.GetSummary();
		}

		public override object GetPropertyName(uint DriverID)
		{
			ResourceManager rm = new ResourceManager(string.Format("{0}.RALDETRO_MODS_String", GetType().Namespace), Assembly.GetExecutingAssembly());
			return rm.GetString("Name");
		}

		public override object GetPropertyMakerName(uint DriverID)
		{
			ResourceManager rm = new ResourceManager(string.Format("{0}.RALDETRO_MODS_String", GetType().Namespace), Assembly.GetExecutingAssembly());
			return rm.GetString("MakerName");
		}
	}
}
