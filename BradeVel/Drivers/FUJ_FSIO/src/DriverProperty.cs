/*
 * Describes the FUJ_FSIO driver to the host. It reads the driver and maker names from the String
 * resources of its namespace and builds the editing panel for a group. NewGUI picks PortControl,
 * MachineControl or DeviceControl by group string and attaches the driver APIs and group.
 * GetPropertySummary reuses NewGUI to make a temporary panel and returns that panel's GetSummary
 * result.
 */
namespace BradeVel.Drivers.FUJ_FSIO
{
	using System;
	using System.Windows.Forms;
	using System.Resources;
	using System.Reflection;
	using BradeVel.BaseClasses.EditDriver;

	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		public DriverProperty()
		{
		}

		//
		// Driver Name
		//
		public override object GetPropertyName(uint DriverID)
		{
			// The base name is the namespace plus ".String", here
			// "BradeVel.Drivers.FUJ_FSIO.String", looked up in the executing assembly. A new
			// ResourceManager is built on every call, and GetString yields null for a missing key.
			string strAssemblyName 	= string.Format("{0}.String", this.GetType().Namespace);
			ResourceManager rm 		= new ResourceManager(strAssemblyName, Assembly.GetExecutingAssembly());
			return rm.GetString("Name") ;
		}

		//
		// Hardware Vender's Name
		//
		public override object GetPropertyMakerName(uint DriverID)
		{
			string strAssemblyName 	= string.Format("{0}.String", this.GetType().Namespace);
			ResourceManager rm 		= new ResourceManager(strAssemblyName, Assembly.GetExecutingAssembly());
			return rm.GetString("MakerName") ;
		}

		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			IDriverControl objctl = null;

			switch (Group)
			{
				case "guiportsio":
					objctl = (IDriverControl)new PortControl();
					break;
				case "guimachinesio":
					objctl = (DriverControl)new MachineControl();
					break;
				case "guibitdevice":
				case "guiworddevice":
				case "guidsystemdevice":
					objctl = (DriverControl)new DeviceControl();
					break;
			}

			// An unknown group returns null before DriverAPIs or Group is set.
			if (objctl == null)
				return null;

			((DriverControl)objctl).DriverAPIs =	DriverAPIs(DriverID);
			((DriverControl)objctl).Group =			Group;

			return objctl;
		}

		public override uint InQuiry(uint DriverID, string Key)
		{
			return base.InQuiry(DriverID, Key);
		}

		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			DriverControl control = null;

			switch (strKey)
			{
				case "[node,summary]":
					control = NewGUI(DriverID, "guimachinesio") as DriverControl;
					break;

				case "[sio,summary]":
					control = NewGUI(DriverID, "guiportsio") as DriverControl;
					break;
			}

			// Any other key, or a panel that is not a DriverControl, gives null.
			if (control == null)
				return null;

			return control.GetSummary();
		}
	}
}
