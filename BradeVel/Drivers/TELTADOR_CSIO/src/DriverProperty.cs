/*
 * Builds the editing control for a group name, hands it the driver's API object and the group, and
 * answers summary and name queries. GetPropertySummary reuses NewGUI to build a fresh port or
 * machine control only to read its summary. Both name lookups read the string resources whose base
 * name comes from the namespace.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.TELTADOR_CSIO
{
	/// <summary>
	/// DriverProperty の概要の説明です。
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		public DriverProperty()
		{
		}

		/// <summary>
		/// All three device groups share DeviceControl, which branches on the group string in
		/// ControlInitialize. An unknown group returns null before the casts and property
		/// assignments below.
		/// </summary>
		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			IDriverControl NewGUI = null;

			if (Group == "guiportsio") {
				NewGUI = new PortControl();
			} else if (Group == "guimachinesio") {
				NewGUI = new MachineControl();
			} else if (Group == "guibitdevice") {
				NewGUI = new DeviceControl();
			} else if (Group == "guiworddevice") {
				NewGUI = new DeviceControl();
			} else if (Group == "guidsystemdevice") {
				NewGUI = new DeviceControl();
			}
			if (NewGUI == null)	return null;	// GUIコンポーネント生成失敗

			((DriverControl)NewGUI).DriverAPIs = this.DriverAPIs(DriverID);
			((DriverControl)NewGUI).Group = Group;

			return (NewGUI);
		}

		public override uint InQuiry(uint DriverID, string Key)
		{
			return base.InQuiry (DriverID, Key);
		}

		/// <summary>
		/// Each call builds a new control. Keys other than the two listed return null.
		/// </summary>
		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			DriverControl driverControl = null;

			switch(strKey) {
			case "[node,summary]":
				driverControl = NewGUI(DriverID, "guimachinesio") as DriverControl;
				break;
			case "[sio,summary]":
				driverControl = NewGUI(DriverID, "guiportsio") as DriverControl;
				break;
			}

			if (driverControl == null)
				return null;
	
			return driverControl.GetSummary();
		}

		public override object GetPropertyName(uint DriverID)
		{
			// The base name comes from the runtime type's namespace, for example
			// "BradeVel.Drivers.TELTADOR_CSIO.String". A subclass in another namespace would look
			// elsewhere. GetString returns null for a missing key.
			string resourceString = string.Format("{0}.String", GetType().Namespace);
			ResourceManager rm = new ResourceManager(resourceString, Assembly.GetExecutingAssembly());
			return rm.GetString("Name");
		}

		/// <summary>
		/// Uses the same resource lookup as GetPropertyName but reads the "MakerName" key.
		/// </summary>
		public override object GetPropertyMakerName(uint DriverID)
		{
			string resourceString = string.Format("{0}.String", GetType().Namespace);
			ResourceManager rm = new ResourceManager(resourceString, Assembly.GetExecutingAssembly());
			return rm.GetString("MakerName");
		}
	}
}
