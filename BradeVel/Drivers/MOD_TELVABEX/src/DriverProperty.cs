/*
 * Supplies this driver's property-page controls and descriptive text to the editing framework.
 * NewGUI maps a group string to a control type, records the driver ID in a shared static, and
 * binds the control to this driver's APIs and group. GetPropertySummary reuses NewGUI to build a
 * temporary control that produces the summary. The name and maker name come from the assembly's
 * embedded string table.
 */
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MOD_TELVABEX
{
	public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
	{
	
		/// <summary>
		/// Every NewGUI call overwrites this, even one with an unknown group, so it holds the most
		/// recently requested driver ID.
		/// </summary>
		public static uint DriverID_Native = 0;
		/// <summary>
		/// The constructor sets this, so it refers to the last instance constructed.
		/// </summary>
		public static DriverProperty DrvProperty = null;

		public DriverProperty()
			: base()
		{
			DrvProperty = this;
		}

		public override IDriverControl NewGUI(uint DriverID, string Group)
		{
			DriverID_Native = DriverID;

			IDriverControl m_GUI = null;
			
			// The bit, word and system device groups share one device control, and any other group
			// yields null.
			if (Group == "guiportlan")
				m_GUI = new MOD_TELVABEX_PortLANControl();
			else if (Group == "guimachinelan")
				m_GUI = new MOD_TELVABEX_MachineControl();
			else if (Group == "guibitdevice")
				m_GUI = new MOD_TELVABEX_DeviceControl();
			else if (Group == "guiworddevice")
				m_GUI = new MOD_TELVABEX_DeviceControl();
			else if (Group == "guidsystemdevice")
				m_GUI = new MOD_TELVABEX_DeviceControl();
			
			if (m_GUI == null)
				return null;

			((DriverControl)m_GUI).DriverAPIs = DriverAPIs(DriverID);
			((DriverControl)m_GUI).Group = Group;
			
			return m_GUI;

		}

		public override uint InQuiry(uint DriverID, string Key)
		{
			return base.InQuiry (DriverID, Key);
		}
		public override object GetPropertySummary(uint DriverID, string strKey)
		{
			// 캐스팅할 콘트롤
			DriverControl m_TELVABEX_Control = null;

			// "[node,summary]" uses the machine control and "[lan,summary]" uses the port control;
			// any other key falls through to the null return.
			switch(strKey)
			{
				case "[node,summary]" :		
					m_TELVABEX_Control = NewGUI(DriverID, "guimachinelan") as DriverControl;			
					break;
				case "[lan,summary]" :		
					m_TELVABEX_Control = NewGUI(DriverID, "guiportlan") as DriverControl;			
					break;
				default :
					break;
			}
			
			// 콘트롤을 캐스팅 못하면 널(null)을 리턴한다.
			if(m_TELVABEX_Control == null)
				return null;

			// Each call builds a fresh control only to produce its summary.
			return m_TELVABEX_Control.GetSummary();
		}
		public override object GetPropertyName(uint DriverID)
		{
			
			// Base name is namespace plus MOD_TELVABEX_String, the same table the maker name is read
			// from.
			string TypeInNamespace = string.Format("{0}.{1}", GetType().Namespace, "MOD_TELVABEX_String");
			ResourceManager m_ResMan = new ResourceManager(TypeInNamespace, Assembly.GetExecutingAssembly()); 	
		
			return m_ResMan.GetString("Name");
		}

		public override object GetPropertyMakerName(uint DriverID)
		{
			// This reads the same table as GetPropertyName with a different key.
			string TypeInNamespace = string.Format("{0}.{1}", GetType().Namespace, "MOD_TELVABEX_String");
			ResourceManager m_ResMan = new ResourceManager(TypeInNamespace, Assembly.GetExecutingAssembly()); 	

			return m_ResMan.GetString("MakerName");
		}

	}
}
