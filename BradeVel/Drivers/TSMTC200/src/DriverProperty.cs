/*
 * Creates the editing controls for this driver and answers its property queries. NewGUI maps a
 * group name to a control type, giving the bit, word and system device groups the same
 * DeviceControl, then hands it the driver's API and the group name. GetPropertySummary builds a
 * node or port control through NewGUI only to ask it for its summary. The display name and maker
 * name are read from the assembly's string resources.
 */
using System; 
using System.Resources;
using System.Reflection; //アッセンブリからリソースを取ってくるために必要
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.TSMTC200 {
	/// <summary>
	/// Summary description for DriverProperty.
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{	
		public DriverProperty() {
		}

		public override IDriverControl NewGUI( uint DriverID, string Group ) {
			IDriverControl driverControl = null;
			if( Group == "guiportsio" ) {
				driverControl = new PortSIOControl();
			}
			else if( Group == "guimachinesio" ) {
				driverControl = new MachineSIOControl();
			}
			else if( Group == "guibitdevice" ) {
				driverControl = new DeviceControl();
			}
			else if( Group == "guiworddevice" ) {
				driverControl = new DeviceControl();
			}
			else if( Group == "guidsystemdevice" ) {
				driverControl = new DeviceControl();
			}
			// An unknown group returns null; otherwise the control gets the driver's API and its
			// group, which DeviceControl reads to choose its validation, prompt flag and default
			// address.
			if( driverControl == null ) {
				return null;
			}
			((DriverControl)driverControl).DriverAPIs = DriverAPIs( DriverID );
			((DriverControl)driverControl).Group = Group;
			return driverControl;
		}

		public override uint InQuiry( uint DriverID, string Key ) {
			// No driver-specific keys; every query goes to the base class.
			return base.InQuiry( DriverID, Key );
		}

		public override object GetPropertySummary( uint DriverID, string strKey ) {
			DriverControl dc = null;
			// Any key other than the two summary keys, or a control that is not a DriverControl,
			// yields null.
			switch ( strKey ) {
				case "[node,summary]" : 
					dc = NewGUI( DriverID, "guimachinesio" ) as DriverControl;
					break;
				case "[sio,summary]" :
					dc = NewGUI( DriverID, "guiportsio" ) as DriverControl;
					break;
			}
			if( dc == null ) {
				return null;
			}
			return dc.GetSummary();
		}

		public override object GetPropertyName( uint DriverID ) {
			// Strings come from the resource "<namespace>.String" in this assembly, here
			// BradeVel.Drivers.TSMTC200.String.
			String resourceLocation = String.Format( "{0}.String", GetType().Namespace );
			ResourceManager rm = new ResourceManager( resourceLocation, Assembly.GetExecutingAssembly() );
			return (Object)( rm.GetString( "Name" ) );
		}

		/// <summary>
		/// Uses the same resource as GetPropertyName, with the key "MakerName".
		/// </summary>
		public override object GetPropertyMakerName( uint DriverID ) {
			String resourceLocation = String.Format( "{0}.String", GetType().Namespace );
			ResourceManager rm = new ResourceManager( resourceLocation, Assembly.GetExecutingAssembly() );
			return (Object)( rm.GetString( "MakerName" ) );
		}
	}
}
