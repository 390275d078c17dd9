/*
 * Creates the editor controls for the HIT_SSIO driver and supplies its summary and name
 * properties. NewGUI builds a control for a group name and gives it the driver's API object and
 * that group. GetPropertySummary reuses NewGUI for the node and port summary keys. The name
 * properties are read from the String resources of this assembly.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;

using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.HIT_SSIO
{
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty 
	{
		public DriverProperty() : base()
		{
		}

		/// <summary>
		/// Returns null for any group not listed. The three device groups share DeviceControl and
		/// differ only in the Group value set below. Each created control must derive from
		/// DriverControl, or the casts below throw.
		/// </summary>
		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			IDriverControl IGUI;
			IGUI = null;

			if (Group == "guiportsio")
			{
				IGUI = new PortSIOControl();
			}
			else if (Group == "guimachinesio")
			{
				IDriverControl temppp = base.NewGUI(DriverID, Group);
				IGUI = new MachineSIOControl();
			}
			else if (Group == "guibitdevice")
			{
				IGUI = new DeviceControl();
			}
			else if (Group == "guiworddevice")
			{
				IGUI = new DeviceControl();
			}
			else if (Group == "guidsystemdevice")
			{
				IGUI = new DeviceControl();
			}

			if (IGUI == null)
				return null;

			((DriverControl)IGUI).DriverAPIs = DriverAPIs(DriverID);
			((DriverControl)IGUI).Group = Group;
			return IGUI;
		}

		public override uint InQuiry(uint DriverID, string Key)
		{
			return base.InQuiry(DriverID, Key);
		}
		/// <summary>
		/// Only "[node,summary]" and "[sio,summary]" build a control; any other key returns null.
		/// Each call builds a new control just to read its summary.
		/// </summary>
		public override object GetPropertySummary(uint DriverID,string strKey)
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

			// driverControl 이 없으면, 기본 standard string 을 사용.
			if (driverControl == null)
				return null;

			return driverControl.GetSummary();
		}

		public override object GetPropertyName(uint DriverID)
		{
			// resource 파일에서 정의된 "Name" 을 리턴한다.
			string strResourceNamespace;
			// Resources are looked up under "<namespace>.String", here
			// "BradeVel.Drivers.HIT_SSIO.String". GetString returns null when the key is absent.
			strResourceNamespace = string.Format("{0}.String", GetType().Namespace);
			ResourceManager rManager = new ResourceManager(strResourceNamespace, Assembly.GetExecutingAssembly());
			return rManager.GetString("Name");
		}

		public override object GetPropertyMakerName(uint DriverID)
		{
			// resource 파일에서 정의된 "MakerName" 을 리턴한다.
			string strResourceNamespace;
			strResourceNamespace = string.Format("{0}.String", GetType().Namespace);
			// A new ResourceManager is created on each call, and the same resource set is used as
			// in GetPropertyName.
			ResourceManager rManager = new ResourceManager(strResourceNamespace, Assembly.GetExecutingAssembly());
			return rManager.GetString("MakerName");
		}
	}
}
