/*
 * Builds the editor controls and property answers for this driver. NewGUI maps a group name to a
 * new control, then gives it this driver's API handle and the group name. GetPropertySummary
 * reuses NewGUI for the node and port groups and asks the new control for its summary. The name
 * and maker strings come from a "String" resource in this type's namespace.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using BradeVel.BaseClasses.EditDriver;
using BradeVel.BaseClasses.EditDriver.Interface;

namespace BradeVel.Drivers.GALBETO
{
	/// <summary>
	/// DriverProperty の概要の説明です。
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		#region constructed
		//
		public	DriverProperty()
		{
		}
		#endregion
		#region public method
		//
		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			DriverControl	drvctrl = null;
			if(Group == "guiportsio"){
				// 接続機器名+ポート種別
				drvctrl = new PortSIOControl();
			}else if(Group == "guimachinesio"){
				// 接続機器名(large device name)
                IDriverControl base_ctrl = null;
				base_ctrl = base.NewGUI(DriverID, Group); 
				drvctrl = new MachineSIOControl();
			}else if(Group == "guibitdevice"){
				// The bit, word and system device groups all get a DeviceControl. The Group
				// assigned below is the only thing that tells them apart.
				drvctrl = new DeviceControl();
			}else if(Group == "guiworddevice"){
				drvctrl = new DeviceControl();
			}else if(Group == "guidsystemdevice"){
				drvctrl = new DeviceControl();
			}
		
			// Any group name not listed above yields null, so callers must handle a missing
			// control.
			if(drvctrl == null)	return null;
			drvctrl.DriverAPIs = this.DriverAPIs(DriverID);
			drvctrl.Group = Group;
					
			return drvctrl;
		}

		public override uint InQuiry(uint DriverID, string Key)
		{
			return base.InQuiry(DriverID, Key);
		}

		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			DriverControl	drvctrl = null;
			switch(strKey)
			{
                // The cast gives null if NewGUI returned nothing or not a DriverControl. That null
                // then falls through to the null return below.
                case "[node,summary]": drvctrl = NewGUI(DriverID, "guimachinesio") as DriverControl; break;
                case "[sio,summary]": drvctrl = NewGUI(DriverID, "guiportsio") as DriverControl; break;
			}
			// Keys other than the two summary keys return null.
			if(drvctrl == null)	return null;
			return drvctrl.GetSummary();
		}

		public override object GetPropertyName(uint DriverID)
		{
			ResourceManager name 
				= new ResourceManager(string.Format("{0}.String",this.GetType().Namespace), Assembly.GetExecutingAssembly());
			// A new ResourceManager is built on every call. GetString returns null if the resource
			// has no "Name" entry.
			return (object)name.GetString("Name");
		}
		public override object GetPropertyMakerName(uint DriverID)
		{
			ResourceManager name 
				= new ResourceManager(string.Format("{0}.String",this.GetType().Namespace), Assembly.GetExecutingAssembly());
			return (object)name.GetString("MakerName");
		}
		#endregion
	}
}
