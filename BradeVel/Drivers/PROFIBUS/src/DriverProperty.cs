/*
 * Supplies the PROFIBUS driver's editor metadata: it maps group keys to editor controls wired to
 * this driver's APIs, builds summaries by creating one of those controls, and reads the display
 * name and maker name from a resource table in this assembly.
 */
using System;
using System.Text;
using System.Resources;
using System.Reflection;
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.PROFIBUS
{
    public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
    {
        public DriverProperty() 
            : base()
        { 
        }
        #region "ln DriverProperty"

        /// <summary>
        /// The three device groups share one DeviceControl type. An unmatched group returns null
        /// before the casts, so the DriverAPIs and Group setup below only runs for a recognised
        /// group.
        /// </summary>
        public override BradeVel.BaseClasses.EditDriver.IDriverControl NewGUI(UInt32 DriverID, String Group)
        {                        
            BradeVel.BaseClasses.EditDriver.IDriverControl instance = null;

            // String == compares ordinally, so group keys must match exactly, including case.
            if (Group == "guiportgmu")
                instance = new PortGMUControl();
            else if (Group == "guimachinegmu")
                instance = new MachineGMUControl();
            else if (Group == "guibitdevice")
                instance = new DeviceControl();
            else if (Group == "guiworddevice")
                instance = new DeviceControl();
            else if (Group == "guidsystemdevice")
                instance = new DeviceControl();

            if (instance == null)
                return null;
            
            ((BradeVel.BaseClasses.EditDriver.DriverControl)instance).DriverAPIs = DriverAPIs(DriverID);
            ((BradeVel.BaseClasses.EditDriver.DriverControl)instance).Group = Group;

            return instance;
        }

        public override UInt32 InQuiry(UInt32 DriverID, String Key)
        {
			return base.InQuiry(DriverID, Key);
        }

        #region "get some string"

        /// <summary>
        /// Each summary key creates a fresh control just to read its summary. For example,
        /// "[gmu,summary]" maps to "guiportgmu", which creates a PortGMUControl. Any other key
        /// yields null.
        /// </summary>
        public override object GetPropertySummary(UInt32 DriverID, String strKey)
        {
            BradeVel.BaseClasses.EditDriver.DriverControl instance = null;

            switch (strKey)
            {
                case "[node,summary]":
                    instance = NewGUI(DriverID, "guimachinegmu") as BradeVel.BaseClasses.EditDriver.DriverControl;
                    break;
                case "[gmu,summary]":
                    instance = NewGUI(DriverID, "guiportgmu") as BradeVel.BaseClasses.EditDriver.DriverControl;
                    break;
                default:
                    break;
            }

            if (instance == null)
                return null;

            return instance.GetSummary();
        }

        public override Object GetPropertyName(UInt32 DriverID)
        {
            // The base name comes from the runtime namespace, giving
            // "BradeVel.Drivers.PROFIBUS.String" here. GetString returns null if the "Name" entry
            // is absent.
            string sResourceName = string.Format("{0}.String", GetType().Namespace);
            ResourceManager rm = new ResourceManager(sResourceName, Assembly.GetExecutingAssembly());
            return rm.GetString("Name");
        }

        public override Object GetPropertyMakerName(UInt32 DriverID)
        {
            string sResourceName = string.Format("{0}.String", GetType().Namespace);
            ResourceManager rm = new ResourceManager(sResourceName, Assembly.GetExecutingAssembly());
            return rm.GetString("MakerName");
        }

        #endregion

        #endregion
    }
}
