/*
 * Builds the editor controls for this driver by group name and answers summary and name queries.
 * NewGUI creates the control for a group, gives it the driver's extension APIs and the group
 * string, and returns it. GetPropertySummary reuses NewGUI to build a machine or port control and
 * returns that control's GetSummary result. The name and maker-name queries read strings from the
 * assembly's "String" resources.
 */
using System;
using System.Reflection;
using System.Resources;
using BradeVel.BaseClasses.EditDriver;
using System.Windows.Forms;

namespace BradeVel.Drivers.MIT_ACPU
{
	public class DriverProperty: BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		public DriverProperty()
		{
		}

		/// <summary>
		/// Any group not listed here returns null. The three device groups all get a DeviceControl,
		/// whose ControlInitialize later picks the device list from the group string.
		/// </summary>
		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			IDriverControl oDriverControl = null;

            switch (Group)
            {
                case "guiportsio":
                    {
                        oDriverControl = new PortControl();
                        break;
                    }
                case "guimachinesio":
                    {
                        oDriverControl = new MachineControl();
                        break;
                    }
                case "guibitdevice":
                    {
                        oDriverControl = new DeviceControl();
                        break;
                    }
                case "guiworddevice":
                    {
                        oDriverControl = new DeviceControl();
                        break;
                    }
                case "guidsystemdevice":
                    {
                        oDriverControl = new DeviceControl();
                        break;
                    }
            }

			// Returning here for unknown groups keeps the casts below from running on a null
			// control.
			if (oDriverControl == null)
                return null;

            //GUIからドライバーへのドライバー拡張機能APIの提供
            ((DriverControl)oDriverControl).DriverAPIs = DriverAPIs(DriverID);
            //GUIへのグループ情報の割り当て
            ((DriverControl)oDriverControl).Group = Group;

            return oDriverControl;

		}

		public override uint InQuiry(uint DriverID, string Key)
		{
			return base.InQuiry (DriverID, Key);
		}

        /// <summary>
        /// Only "[node,summary]" and "[sio,summary]" yield a summary, and any other key returns
        /// null. Going through NewGUI means the control has its APIs and group set before
        /// GetSummary runs.
        /// </summary>
        public override object GetPropertySummary(uint DriverID, string strKey)
		{
			BradeVel.BaseClasses.EditDriver.DriverControl oDrvCtrl = null;

            switch (strKey)
            {
                case "[node,summary]":
                    {
                        oDrvCtrl = NewGUI(DriverID, "guimachinesio") as BradeVel.BaseClasses.EditDriver.DriverControl;
                        break;
                    }
                case "[sio,summary]":
                    {
                        oDrvCtrl = NewGUI(DriverID, "guiportsio") as BradeVel.BaseClasses.EditDriver.DriverControl;
                        break;
                    }
            }

			if (oDrvCtrl != null)
				return oDrvCtrl.GetSummary ();
			else
				return null;

		}

		public override object GetPropertyName(uint DriverID)
		{
			// With this namespace the resource base name is "BradeVel.Drivers.MIT_ACPU.String". A
			// missing key makes GetString return null.
			string nameSpace = String.Format("{0}.String", this.GetType().Namespace);
			Assembly myself = System.Reflection.Assembly.GetExecutingAssembly();
			ResourceManager rm = new ResourceManager(nameSpace, myself);
			return (object)rm.GetString("Name");
		}

		public override object GetPropertyMakerName(uint DriverID)
		{
			// Uses the same resource base name as GetPropertyName but reads the "MakerName" key
			// instead.
			string nameSpace = String.Format("{0}.String", this.GetType().Namespace);
			Assembly myself = System.Reflection.Assembly.GetExecutingAssembly();
			ResourceManager rm = new ResourceManager(nameSpace, myself);
			return (object)rm.GetString("MakerName");
		}
	}
}
