/*
 * Creates this driver's editing controls by mapping a group name to a control type and giving each
 * new control the driver's API object for that DriverID and its group name. Summaries are built by
 * creating a temporary control through NewGUI and asking it for its summary. The display name and
 * maker name come from a string resource table in the executing assembly.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.TALSARIX_HETH
{
	/// <summary>
	/// Summary description for DriverProperty.
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{

		/// <summary>
		/// 隨著File → New時會呼叫此GUI建立物件
		/// </summary>
		/// <param name="DriverID">driver代號</param>
		/// <param name="Group">GUI群組名稱</param>
		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			DriverControl Obj = null;

			// Group names are compared exactly and are case-sensitive. An unknown group leaves Obj
			// null, so the method returns null.
			if ( Group == "guiportlan" )
			{
				Obj = new PortLANControl();
			}
			else if ( Group == "guimachinelan" )
			{
				Obj = new MachineLANControl();
			}
			else if ( Group == "guibitdevice" )
			{
				// The bit, word and system device groups all use DeviceControl. Only the Group
				// value set below tells them apart.
				Obj = new DeviceControl();
			}
			else if ( Group == "guiworddevice" )
			{
				Obj = new DeviceControl();
			}
			else if ( Group == "guidsystemdevice" )
			{
				Obj = new DeviceControl();
			}

			if ( Obj == null )
				return null;

			Obj.DriverAPIs = DriverAPIs(DriverID);
			Obj.Group = Group;

			return Obj;

		}



		public override uint InQuiry(uint DriverID, string Key)
		{
			return base.InQuiry(DriverID, Key);
		}



		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			DriverControl oGUI = null;

			switch (strKey)
			{
				case "[node,summary]":
					// Only these two keys build a control. Any other key returns null.
					oGUI = NewGUI(DriverID, "guimachinelan") as DriverControl;
					break;

				case "[lan,summary]":
					oGUI = NewGUI(DriverID, "guiportlan") as DriverControl;
					break;

			}

			if (oGUI == null)
				return null;

			return oGUI.GetSummary();
		}


		public override object GetPropertyName(uint DriverID)
		{
			// The resource base name comes from this type's namespace, giving
			// "BradeVel.Drivers.TALSARIX_HETH.String".
			string ResourcesName = string.Format("{0}.String",this.GetType().Namespace);
			ResourceManager rm = new ResourceManager(ResourcesName,Assembly.GetExecutingAssembly());	
			return rm.GetString("Name");
		}

		
		public override object GetPropertyMakerName(uint DriverID)
		{
			// This uses the same resource base name as GetPropertyName and reads the "MakerName"
			// entry.
			string ResourcesName = string.Format("{0}.String",this.GetType().Namespace);
			ResourceManager rm = new ResourceManager(ResourcesName,Assembly.GetExecutingAssembly());	
			return rm.GetString("MakerName");
		}
	}
}
