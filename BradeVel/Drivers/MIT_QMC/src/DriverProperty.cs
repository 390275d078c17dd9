using System;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Resources;

namespace BradeVel.Drivers.MIT_QMC
{
	#region ---=== DriverProperty ===---

	/// <summary>
	/// class for driver property
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		/// <summary>
		/// constructor
		/// </summary>
		public DriverProperty()
		{
		}

		/// <summary>
		/// return a instance of user interface
		/// </summary>
		/// <param name="DriverID"></param>
		/// <param name="Group"></param>
		public override BradeVel.BaseClasses.EditDriver.IDriverControl NewGUI(uint DriverID, string Group)
		{
			BradeVel.BaseClasses.EditDriver.IDriverControl _ctrl = null;

			// All three device groups get a DeviceControl. The Group assigned below is what tells
			// those instances apart.
			if (Group == "guiportsio")
			{
				_ctrl = new PortControl();
			}
			else if (Group == "guimachinesio")
			{
				_ctrl = new MachineControl();
			}
			else if (Group == "guibitdevice")
			{
				_ctrl = new DeviceControl();
			}
			else if (Group == "guiworddevice")
			{
				_ctrl = new DeviceControl();
			}
			else if (Group == "guidsystemdevice")
			{
				_ctrl = new DeviceControl();
			}

            // An unknown group returns null here, before the property sets below would dereference
            // it.
            if (_ctrl == null)
            {
                return null;
            }

			((BradeVel.BaseClasses.EditDriver.DriverControl)_ctrl).DriverAPIs = this.DriverAPIs(DriverID);
			((BradeVel.BaseClasses.EditDriver.DriverControl)_ctrl).Group = Group;

			return _ctrl;
		}

		/// <summary>
		/// Inquiry
		/// </summary>
		/// <param name="DriverID"></param>
		/// <param name="Key"></param>
		/// <returns></returns>
		public override uint InQuiry(uint DriverID, string Key)
		{
			return base.InQuiry(DriverID, Key);
		}

		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			BradeVel.BaseClasses.EditDriver.DriverControl _ctrl = null;

			switch (strKey)
			{
				case "[node,summary]":
					// Only these two keys have a summary. Any other key, or a control that is not
					// a DriverControl, gives null.
					_ctrl = this.NewGUI(DriverID, "guimachinesio") as BradeVel.BaseClasses.EditDriver.DriverControl;
					break;
				case "[sio,summary]":
					_ctrl = this.NewGUI(DriverID, "guiportsio") as BradeVel.BaseClasses.EditDriver.DriverControl;
					break;
			}

			if (_ctrl == null)
			{
				return null;
			}

			return _ctrl.GetSummary();
		}

		/// <summary>
		///  get owner module's name
		/// </summary>
		/// <param name="DriverID"></param>
		/// <returns></returns>
		public override object GetPropertyName(uint DriverID)
		{
            // The base name is this runtime type's namespace plus ".String", for example
            // "BradeVel.Drivers.MIT_QMC.String", looked up in the executing assembly. GetString
            // gives null if the "Name" key is absent.
            string _nameSpace = string.Format("{0}.String", this.GetType().Namespace);
            ResourceManager _rm = new ResourceManager(_nameSpace,
				Assembly.GetExecutingAssembly());
			return _rm.GetString("Name");
		}

		/// <summary>
		/// get maker's name
		/// </summary>
		/// <param name="DriverID"></param>
		/// <returns></returns>
		public override object GetPropertyMakerName(uint DriverID)
		{
            // This is the same resource lookup as GetPropertyName, using the key "MakerName".
            string _nameSpace = string.Format("{0}.String", this.GetType().Namespace);
            ResourceManager _rm = new ResourceManager(_nameSpace,
				Assembly.GetExecutingAssembly());
			return _rm.GetString("MakerName");
		}
	}
	#endregion
}
