/*
 * Connects this driver to the editor: it hands out configuration controls by group name, builds
 * summary text, reads the driver's display names from the assembly's string resources, and keeps
 * per-model reference counts in the ext file in step as nodes are added or deleted. Models below 4
 * are built in and never touch the ext file; other models are counted up in NodeAdded and down in
 * NodeDeleted, each loading the file, changing the count and saving it in that order.
 */
using System;
using System.Resources;
using System.Windows.Forms;

using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.ROC_ETIP
{
    public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
    {

        // for ext file
        public const int ROC_ETIP_MAX_PLC_MODEL = 35;


        #region Constructor / Destructor

        public DriverProperty()
        {
        }

        #endregion

        #region Methods for DriverProperty




        /// <summary>
        /// Maps a group name to a control; the three device groups share DeviceControl, which
        /// learns its group from the Group property set below. An unknown group returns null before
        /// any API or group is set.
        /// </summary>
        public override IDriverControl NewGUI(uint DriverID, string Group)
        {
            IDriverControl _DriveControl = null;
            if (Group == "guiportlan")
            {

                _DriveControl = new PortLANControl();
            }
            else if (Group == "guimachinelan")
            {
                _DriveControl = new MachineLANControl();
            }
            else if (Group == "guibitdevice")
            {

                _DriveControl = new DeviceControl();

            }
            else if (Group == "guiworddevice")
            {

                _DriveControl = new DeviceControl();

            }

            else if (Group == "guidsystemdevice")
            {
                _DriveControl = new DeviceControl();

            }


            else
                return null;

            ((DriverControl)_DriveControl).DriverAPIs = this.DriverAPIs(DriverID);
            ((DriverControl)_DriveControl).Group = Group;
            return _DriveControl;
        }

        public override uint InQuiry(uint DriverID, string Key)
        {
            return base.InQuiry(DriverID, Key);

        }

        /// <summary>
        /// Only "[node,summary]" and "[lan,summary]" have summaries; a throwaway control is built
        /// just to call GetSummary, and any other key gives null.
        /// </summary>
        public override object GetPropertySummary(uint DriverID, string strKey)
        {
            DriverControl tmpPanel = null;

            switch (strKey)
            {
                case "[node,summary]":
                    tmpPanel = NewGUI(DriverID, "guimachinelan") as DriverControl;
                    break;
                case "[lan,summary]":
                    tmpPanel = NewGUI(DriverID, "guiportlan") as DriverControl;
                    break;
 
            }

            if (tmpPanel==null)
                return null;

            // get summary string

            return tmpPanel.GetSummary();

        }

        /// <summary>
        ///  Get Driver Name from Assembly
        /// </summary>
        /// <param name="DriverID"></param>
        /// <returns></returns>
        public override object GetPropertyName(uint DriverID)
        {
            // The resource base name is the namespace plus ".String", here
            // "BradeVel.Drivers.ROC_ETIP.String", looked up in this assembly.
            string strDriverName= string.Format("{0}.String", this.GetType().Namespace) ;
            ResourceManager RM = new ResourceManager(strDriverName, System.Reflection.Assembly.GetExecutingAssembly());
            return RM.GetString("Name");
 
        }

        /// <summary>
        /// Get Driver MakerName from Assembly
        /// </summary>
        /// <param name="DriverID"></param>
        /// <returns></returns>
        public override object GetPropertyMakerName(uint DriverID)
        {
            string strDriverName = string.Format("{0}.String", this.GetType().Namespace);
            ResourceManager RM = new ResourceManager(strDriverName, System.Reflection.Assembly.GetExecutingAssembly());
            return RM.GetString("MakerName");
        }

        public override ushort DeviceStringSize()
        {
            return 255;
        }



        /// <summary>
        /// Returned cast to uint by NodeAdded; NodeDeleted returns SUCCESS whatever happens.
        /// </summary>
        public enum NODE_MODIFY_RESULT
        {
            SUCCESS = 0,
            OUT_OF_MODEL_RANGE = 1,
            UNKNOWN_DRIVER_ID = 2,
            FAILURE_LOAD_EXT_FILE = 3,
            FAILURE_GET_EXT_FILE_INFO = 4,
            OUT_OF_REF_COUNT_RANGE = 5,
            FAILURE_SET_EXT_FILE_INFO = 6
        };

        /// <summary>
        /// Releases a model reference when a node is removed. A failed load or lookup also returns
        /// SUCCESS, so removing a node is never blocked.
        /// </summary>
        public override uint NodeDeleted(uint DriverID, ushort Model)
        {
            IDriverAPIs driverAPIs = this.DriverAPIs(DriverID);

            if (Model < 4) // Case built-in PLC type
                return (uint)NODE_MODIFY_RESULT.SUCCESS;

            EXTFile extFile = new EXTFile();

            if (!extFile.LoadEXTFile(driverAPIs, ROC_ETIP_MAX_PLC_MODEL))
                return (uint)NODE_MODIFY_RESULT.SUCCESS;
            string fileLocation;
            int iRefCount;
            if (!extFile.GetEXTModelInfo(Model, out fileLocation, out iRefCount))
                return (uint)NODE_MODIFY_RESULT.SUCCESS;

            // iRefCount was read before this release, so a value of 1 means the node being deleted
            // held the last reference.
            extFile.ReleaseModel(Model);

            //  when this driver loaded a read only file, it does not have to delete it anyway.
            if (iRefCount == 1 && IsEditableExtFile(driverAPIs)) 
            {  // Case that below model is deleted
                String PropFileName = String.Format("{0}.String", this.GetType().Namespace);
                ResourceManager RM = new ResourceManager(PropFileName, System.Reflection.Assembly.GetExecutingAssembly());

                string strMsg = RM.GetString("IOI_MSG_DELETE_FILE") + "\r\n\t" + fileLocation;
                string strTitle = RM.GetString("IOI_TITLE_DELETE_FILE");
                if (MessageBox.Show(
                     strMsg, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    extFile.DeleteModel(Model);
                }
            }

            // Saved even when deletion is declined, so the released reference is stored.
            extFile.SaveEXTFile();

            return (uint)NODE_MODIFY_RESULT.SUCCESS;
        }



        public static bool IsEditableExtFile(IDriverAPIs api)
        {
            bool bIsEditableFile = true;

            try
            {
               bIsEditableFile = Convert.ToBoolean(api["@bool@editextfile"].ToString());
            }

            catch 
            {
                bIsEditableFile = true;
            }

            return bIsEditableFile;
        }

        /// <summary>
        /// True when bit 0 of "supportexpansion" is set, e.g. 5 gives true and 4 gives false; a
        /// missing or non-numeric value gives false.
        /// </summary>
        public static bool IsSupportRenameVariable(IDriverAPIs api)
        {
            bool bIsSupportRenameVariable = false;

            try
            {
                uint supportExpansionValue = Convert.ToUInt32(api["supportexpansion"].ToString());

                // rename variable support bit
                if ((supportExpansionValue & 1u) == 1u)
                {
                    bIsSupportRenameVariable = true;
                }
            }
            catch
            {
                bIsSupportRenameVariable = false;
            }

            return bIsSupportRenameVariable;
        }

        /// <summary>
        /// Checks run in a fixed order, each with its own code: built-in model, model above 35 (35
        /// itself passes), unknown driver, ext file load, model lookup, then a count already at
        /// Int32.MaxValue. Only after all pass is AddRefModel called and the file saved.
        /// </summary>
        public override uint NodeAdded(uint DriverID, ushort Model)
        {
            if (Model < 4) // Case built-in PLC type
                return (uint)NODE_MODIFY_RESULT.SUCCESS;

            if (ROC_ETIP_MAX_PLC_MODEL < (int)Model)
                return (uint)NODE_MODIFY_RESULT.OUT_OF_MODEL_RANGE;

            IDriverAPIs driverAPIs = this.DriverAPIs(DriverID);

            if (null == driverAPIs)
                return (uint)NODE_MODIFY_RESULT.UNKNOWN_DRIVER_ID;

            EXTFile extFile = new EXTFile();
            if (!extFile.LoadEXTFile(driverAPIs, ROC_ETIP_MAX_PLC_MODEL))
                return (uint)NODE_MODIFY_RESULT.FAILURE_LOAD_EXT_FILE;

            string fileLocation;
            int iRefCount;
            if (!extFile.GetEXTModelInfo(Model, out fileLocation, out iRefCount))
                return (uint)NODE_MODIFY_RESULT.FAILURE_GET_EXT_FILE_INFO;

            //  In case PLC type is selected through properties window in place of node added dialog
            if (Int32.MaxValue == (int)iRefCount)  // Case that reference count is over range which is added dialog.
                return (uint)NODE_MODIFY_RESULT.OUT_OF_REF_COUNT_RANGE;

            extFile.AddRefModel(Model);
            extFile.SaveEXTFile();

            return (uint)NODE_MODIFY_RESULT.SUCCESS;
        }

        #endregion



    }
}
