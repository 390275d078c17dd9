/*
 * Serves as the driver's factory for editor controls and property text. NewGUI maps a group name
 * to a control, then attaches the driver's API object and the group name. GetPropertySummary
 * reuses NewGUI to build a short-lived control and returns its summary. The name and maker name
 * are read from a string resource table named after the namespace.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Data;
using System.Resources;
using BradeVel;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.KEY_KCPU
{
	/// <summary>
	/// DriverProperty の概Źの説明です。
	/// </summary>
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
		public DriverProperty()
		{
		}
		#region implementation of IDriverProperty
		// controls for each group
		public override IDriverControl NewGUI( uint DriverID , string Group )
		{ 
			// The first chain covers the port group. The second chain picks the device control for
			// all three device groups, and for guimachinesio it sets MachineSIOControl, replacing
			// the control the base returned above.
			IDriverControl ctrl = null;
			if( Group == "guiportsio" )
			{
				ctrl = ( IDriverControl ) new PortSIOControl();
			}
			else if( Group == "guimachinesio" )
			{
				ctrl = base.NewGUI( DriverID , Group );
			} 
			if( Group == "guibitdevice" )
			{
				ctrl = ( IDriverControl ) new DeviceControl();
			}
			else if( Group == "guiworddevice" )
			{
				ctrl = ( IDriverControl ) new DeviceControl();
			}
			else if( Group == "guidsystemdevice" )
			{
				ctrl = ( IDriverControl ) new DeviceControl();
			}
			else if( Group == "guimachinesio" )
			{
				ctrl = ( IDriverControl ) new MachineSIOControl();
			} 
			// An unknown group returns null before the casts, which need a DriverControl.
			if( ctrl == null )
				return null;

			( ( DriverControl ) ctrl ).DriverAPIs = DriverAPIs( DriverID );
			( ( DriverControl ) ctrl ).Group = Group;
			return ctrl;
		}
		// extra information
		public override uint InQuiry( uint DriverID , string Key )
		{
			return base.InQuiry( DriverID , Key );
		}
		#endregion

		#region Property
		public override System.Object GetPropertySummary( uint DriverID , string strKey )
		{
			DriverControl ctrl = null;
			// Only the two summary keys build a control; any other key returns null.
			switch( strKey )
			{
				case "[node,summary]":
						ctrl = NewGUI( DriverID , "guimachinesio" ) as DriverControl;
						break;
				case "[sio,summary]":
						ctrl = NewGUI( DriverID , "guiportsio" ) as DriverControl;
						break;
				default:
						break;
			}

			if( ctrl == null )
				return null;
			return ctrl.GetSummary();
		}

		// Property
		public override System.Object GetPropertyName( UInt32 DriverID )
		{
			// Here the base name becomes "BradeVel.Drivers.KEY_KCPU.String", looked up in this
			// assembly; a new ResourceManager is created on every call.
			string fullname = string.Format( "{0}.String" , GetType().Namespace );
			ResourceManager manage = new ResourceManager( fullname , Assembly.GetExecutingAssembly() );
			return manage.GetString( "Name" );
		}
		public override System.Object GetPropertyMakerName( UInt32 DriverID )
		{ 
			string fullname = string.Format( "{0}.String" , GetType().Namespace );
			ResourceManager manage = new ResourceManager( fullname , Assembly.GetExecutingAssembly() );
			return manage.GetString( "MakerName" );
		}
		#endregion
	}
}
