/*
 * Declares the contract for one driver's editing services. It covers keyed values through two
 * indexers, creation around a ModuleBuilder and release, and enumeration of property keys and
 * connection types. Device addresses are converted, offset, compared and mapped as byte arrays,
 * many of these calls taking a ushort model. Most operations return a uint and hand their real
 * output back through out parameters, so callers read results from those.
 */
namespace BradeVel.BaseClasses.EditDriver
{
    public interface IDriverAPIs
    {
        /// <summary>
        /// Read-only overload taking a uint length alongside the key; the key-only indexer below
        /// also allows set.
        /// </summary>
        object this[string strKey, uint ulLen]
        {
            get;
        }

        object this[string strKey]
        {
            get;
            set;
        }

        uint CreateDriver(System.Reflection.Emit.ModuleBuilder mode);

        uint ReleaseDriver();

        /// <summary>
        /// Pairs with EnumProperty, which takes the same Group plus an Index and returns a Key.
        /// </summary>
        uint EnumPropertyCount(string Group, out uint EnumCount);

        uint EnumProperty(string Group, uint Index, out string Key);

        uint GetDefaultProperty(string Key, out string Val);

        uint GetDefaultAddress(ushort Model, byte Type, out byte[] DeviceItem);

        uint EnumConnectTypeCount(out uint EnumCount);

        uint EnumConnectType(uint Index, out string Key, out uint ConnectMax);

        uint StringToDeviceItem(ushort Model, string DeviceAddr, out byte[] DeviceItem, bool IsBit);

        /// <summary>
        /// Overload without a model; the next one adds a ushort Model, as IsSameDeviceType does
        /// too.
        /// </summary>
        bool IsSystemDeviceItem(byte[] DrviceItem);

        bool IsSystemDeviceItem(ushort Model, byte[] DrviceItem);

        uint DeviceItemToString(ushort Model, byte[] DeviceItem, out string DeviceAddr, bool IsBit);

        /// <summary>
        /// lOffset is a signed int, so an offset may also be negative.
        /// </summary>
        uint GetDeviceItemFromOffset(ushort Model, byte[] DeviceItemSrc, int lOffset, out byte[] DeviceItemDst, byte AccessSize);

        uint GetFirstAddress(ushort Model, byte[] DeviceItem1, out byte[] DeviceItem2, byte AccessSize);

        uint GetLastAddress(ushort Model, byte[] DeviceItem1, out byte[] DeviceItem2, byte AccessSize);

        bool IsSameDeviceType(byte[] DeviceItem1, byte[] DeviceItem2);

        bool IsSameDeviceType(ushort Model, byte[] DeviceItem1, byte[] DeviceItem2);

        /// <summary>
        /// Offset comes back as a signed long, so the difference between the two items can carry a
        /// sign.
        /// </summary>
        uint CompareDeviceItem(ushort Model, byte[] DeviceItem1, byte[] DeviceItem2, out long Offset, byte AccessSize);

        uint GetDeviceItemArray(ushort Model, byte[] DeviceItem, uint ItemCount, out byte[] DeviceItems, ushort Interval, byte AccessSize);

        uint GetDeviceMapHeader(ushort Model, byte[] DeviceItemType, out string DeviceAddress, out string[] Column, out uint Row, byte AccessSize);

        uint GetDeviceBitMap(ushort Model, byte[] DeviceItemType, uint StartLen, uint LineLen, out ulong[] LineBitMap, out string[] Row, byte AccessSize);

        uint DeviceMapToDeviceItem(ushort Model, byte[] DeviceItemType, uint Column, uint Row, out byte[] DeviceItem, byte AccessSize);

        uint DeviceItemToDeviceMap(ushort Model, byte[] DeviceItem, out uint Column, out uint Row, byte AccessSize);

        uint InQuiry(string Key);

        void SetDeviceStringSize(ushort usSize);

        uint SetExtFileData(ushort usModel, out ulong ulSize, byte[] ExtFileData);

        uint GetExtFileData(ushort usModel, out ulong ulSize, out byte[] ExtFileData);

        uint BrowsExtFileData(ushort usModel, out ulong ulSize, out byte[] ExtFileData);

        /// <summary>
        /// C# allows these two overloads because one passes ExtFileData in and the other returns it
        /// through out.
        /// </summary>
        uint ArchiveExtFile(ushort usComm, out ulong ulSize, byte[] ExtFileData);

        uint ArchiveExtFile(ushort usComm, out ulong ulSize, out byte[] ExtFileData);
    }
}
