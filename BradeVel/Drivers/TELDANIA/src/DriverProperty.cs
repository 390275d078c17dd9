/*
 * Supplies the driver-editing framework with this driver's property controls, summaries and
 * display strings. NewGUI maps a group key to a new control and wires it to the driver's APIs and
 * its group. GetPropertySummary reuses NewGUI for two summary keys, and the name lookups read a
 * resource set named after the namespace.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;


namespace BradeVel.Drivers.TELDANIA
{
	/// <summary>
	/// Summary description for DriverProperty.
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		public DriverProperty()
		{
		}

		/// <summary>
		/// Three device group keys share one control class; an unknown key returns null before the
		/// casts, which assume every created control derives from DriverControl.
		/// </summary>
		public override BaseClasses.EditDriver.IDriverControl NewGUI(UInt32 DriverID, string Group)
		{
			BaseClasses.EditDriver.IDriverControl ret = null;
			switch(Group){
				case "guiportsio":
					ret = new PortSIOControl(); 
					break;
				case "guimachinesio":
					ret = new MachineSIOControl();
					break;
				case "guibitdevice":
					ret = new DeviceControl();
					break;
				case "guiworddevice":
					ret = new DeviceControl();
					break;
				case "guidsystemdevice":
					ret = new DeviceControl();
					break;
			}

			if (ret == null){
				return null;
			}
			

			((BaseClasses.EditDriver.DriverControl)ret).DriverAPIs = this.DriverAPIs(DriverID);
			((BaseClasses.EditDriver.DriverControl)ret).Group = Group;
			return ret;
		}

		public override UInt32 InQuiry(UInt32 DriverID, string Key)
		{
			return base.InQuiry(DriverID, Key);
		}

		public override object GetPropertySummary(UInt32 DriverID, string strKey)
		{
			BaseClasses.EditDriver.DriverControl gui = null;

			// Any other key, such as "[bit,summary]", leaves gui null, so the method returns null.
			switch(strKey){
				case "[node,summary]":
				gui = NewGUI(DriverID, "guimachinesio") as BaseClasses.EditDriver.DriverControl;
				break;
				case "[sio,summary]":
				gui = NewGUI(DriverID, "guiportsio") as BaseClasses.EditDriver.DriverControl;
				break;
			}
			if (gui == null)
				return null;
			return gui.GetSummary();
		}

		public override object GetPropertyName(UInt32 DriverID)
		{
			// Here the base name becomes "BradeVel.Drivers.TELDANIA.String", looked up in the
			// executing assembly.
			string str = string.Format("{0}.String", this.GetType().Namespace);
			ResourceManager		resxString	= new ResourceManager(str, Assembly.GetExecutingAssembly());
			return resxString.GetString("Name");
		}

		public override object GetPropertyMakerName(UInt32 DriverID)
		{
			// Uses the same resource set as GetPropertyName.
			string str = string.Format("{0}.String", this.GetType().Namespace);
			ResourceManager		resxString	= new ResourceManager(str, Assembly.GetExecutingAssembly());
			return resxString.GetString("MakerName");
		}

	}
}
