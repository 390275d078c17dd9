/*
 * Declares a contract that creates and releases drivers by uint ID and hands out each driver's
 * IDriverAPIs or a group's IDriverControl. It also exposes per-device keyed values through a
 * two-argument indexer.
 */
namespace BradeVel.BaseClasses.EditDriver
{
    public interface IDriverProperty
    {
        object this[uint uiDeviceID, string strKey]
        {
            get;
            set;
        }

        uint CreateDriver(uint DriverID, string DriverName);

        uint ReleaseDriver(uint DriverID);

        IDriverAPIs DriverAPIs(uint DriverID);

        bool IsDriverAPIs(uint DriverID);

        IDriverControl NewGUI(uint DriverID, string Group);

        uint NodeDeleted(uint DriverID, ushort Model);

        uint InQuiry(uint DriverID, string Key);

        ushort DeviceStringSize();
    }
}
