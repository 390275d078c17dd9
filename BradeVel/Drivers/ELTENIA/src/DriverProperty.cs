using System.Resources;
using System.Reflection;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.ELTENIA
{
	/// <summary>
	/// The driver as the host creates it: the standard LAN port page and its node page
	/// with the host computer list (MachineLANControlHGP).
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
			if (Group == "guiportlan")
			{
				driverControl = new PortLANControl();
			}
			else if (Group == "guimachinelan")
			{
				driverControl = new MachineLANControlHGP();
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
					driverControl = NewGUI(DriverID, "guimachinelan") as DriverControl;
					break;
				case "[lan,summary]":
					driverControl = NewGUI(DriverID, "guiportlan") as DriverControl;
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
			ResourceManager rm = new ResourceManager(string.Format("{0}.String", GetType().Namespace), Assembly.GetExecutingAssembly());
			return rm.GetString("Name");
		}

		public override object GetPropertyMakerName(uint DriverID)
		{
			ResourceManager rm = new ResourceManager(string.Format("{0}.String", GetType().Namespace), Assembly.GetExecutingAssembly());
			return rm.GetString("MakerName");
		}
	}
}
