/*
 * Creates this driver's editing controls by group name and builds node and port summaries from
 * temporary controls. It also reads the driver and maker names from the assembly's String
 * resources.
 */
using System;
using BradeVel.BaseClasses.EditDriver;
using System.Resources;
using System.Reflection;

namespace BradeVel.Drivers.GEF_SNPX
{
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		public DriverProperty() : base()
		{
		}

		/// <summary>
		/// The three device groups share DeviceControl, which branches on Group itself. Unknown
		/// groups return null before the API and group are assigned.
		/// </summary>
		public override IDriverControl NewGUI(UInt32 DriverID, string Group)
		{
			IDriverControl pIDrvCtrl = null;

			if (Group == "guiportsio")
			{
				pIDrvCtrl = new PortSIOControl();
			}
			else if (Group == "guimachinesio")
			{
				pIDrvCtrl = new MachineSIOControl();
			}
			else if (Group == "guibitdevice")
			{
				pIDrvCtrl = new DeviceControl();
			}
			else if (Group == "guiworddevice")
			{
				pIDrvCtrl = new DeviceControl();
			}
			else if (Group == "guidsystemdevice")
			{
				pIDrvCtrl = new DeviceControl();
			}
			else
			{
				return null;
			}

			((DriverControl)pIDrvCtrl).DriverAPIs = DriverAPIs(DriverID);
			((DriverControl)pIDrvCtrl).Group = Group;

			return pIDrvCtrl;
		}

		public override UInt32 InQuiry(UInt32 DriverID, string Key)
		{
			return base.InQuiry(DriverID, Key);
		}

		/// <summary>
		/// Only the node and sio summary keys create a control, used just for GetSummary, and any
		/// other key returns null.
		/// </summary>
		public override Object GetPropertySummary(UInt32 DriverID, string strKey)
		{
			DriverControl plib = null;
			switch (strKey)
			{
			case "[node,summary]":
				plib = NewGUI(DriverID, "guimachinesio") as DriverControl;
				break;
			case "[sio,summary]":
				plib = NewGUI(DriverID, "guiportsio") as DriverControl;
				break;
			}

			if (plib == null)
			{
				return null;
			}
			return plib.GetSummary();
		}

		public override object GetPropertyName(UInt32 DriverID)
		{
			// The resource base name is the namespace plus ".String", looked up in the executing
			// assembly.
			System.Resources.ResourceManager rm = 
				new System.Resources.ResourceManager(this.GetType().Namespace + ".String", System.Reflection.Assembly.GetExecutingAssembly());
			return rm.GetString("Name");
		}

		public override object GetPropertyMakerName(UInt32 DriverID)
		{
			System.Resources.ResourceManager rm =
				new System.Resources.ResourceManager(this.GetType().Namespace + ".String", System.Reflection.Assembly.GetExecutingAssembly());
			return rm.GetString("MakerName");
		}
	}
}
