/*
 * Declares the host's calls into loaded drivers: each driver member takes DriverID first, the ID
 * passed to CreateDriver, and most return a uint status code, with their answers passed back
 * through out parameters. Device addresses travel as byte arrays (DeviceItem) that the driver
 * converts to and from text, offsets and map positions for a given Model and AccessSize.
 */
namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// The driver host as the program sees it (DriverManager, loaded from Protocol/EditDriver.dll):
	/// drivers created by ID and name, their properties, address conversions and settings pages.
	/// </summary>
	public interface IDriverManager
	{
		/// <summary>
		/// Reads or writes one named property of a driver by key; values are untyped objects.
		/// </summary>
		object this[uint DriverID, string strKey]
		{
			get;
			set;
		}

		uint Initialize(string CommonDllFolder);

		uint Terminate();

		uint CreateDriver(uint DriverID, string DriverName);

		uint ReleaseDriver(uint DriverID);

		uint EnumPropertyCount(uint DriverID, string Group, out uint EnumCount);

		uint EnumProperty(uint DriverID, string Group, uint Index, out string Key);

		uint GetDefaultProperty(uint DriverID, string Key, out string Val);

		uint GetDefaultAddress(uint DriverID, ushort Model, byte Type, out byte[] DeviceItem);

		uint EnumConnectTypeCount(uint DriverID, out uint EnumCount);

		uint EnumConnectType(uint DriverID, uint Index, out string Key, out uint ConnectMax);

		uint StringToDeviceItem(uint DriverID, ushort Model, string DeviceAddr, out byte[] DeviceItem, bool IsBit);

		/// <summary>
		/// IsSystemDeviceItem and IsSameDeviceType answer with bool, so they report no status code.
		/// </summary>
		bool IsSystemDeviceItem(uint DriverID, ushort Model, byte[] DrviceItem);

		uint DeviceItemToString(uint DriverID, ushort Model, byte[] DeviceItem, out string DeviceAddr, bool IsBit);

		uint GetDeviceItemFromOffset(uint DriverID, ushort Model, byte[] DeviceItemSrc, int lOffset, out byte[] DeviceItemDst, byte AccessSize);

		uint GetFirstAddress(uint DriverID, ushort Model, byte[] DeviceItem1, out byte[] DeviceItem2, byte AccessSize);

		uint GetLastAddress(uint DriverID, ushort Model, byte[] DeviceItem1, out byte[] DeviceItem2, byte AccessSize);

		bool IsSameDeviceType(uint DriverID, ushort Model, byte[] DeviceItem1, byte[] DeviceItem2);

		uint CompareDeviceItem(uint DriverID, ushort Model, byte[] DeviceItem1, byte[] DeviceItem2, out long Offset, byte AccessSize);

		uint GetDeviceItemArray(uint DriverID, ushort Model, byte[] DeviceItem, uint ItemCount, out byte[] DeviceItems, ushort Interval, byte AccessSize);

		/// <summary>
		/// Column titles come back as an array and the row count through Row, as
		/// DriverAPIs.GetDeviceMapHeader produces them.
		/// </summary>
		uint GetDeviceMapHeader(uint DriverID, ushort Model, byte[] DeviceItemType, out string DeviceAddress, out string[] Column, out uint Row, byte AccessSize);

		uint GetDeviceBitMap(uint DriverID, ushort Model, byte[] DeviceItemType, uint StartLen, uint LineLen, out ulong[] LineBitMap, out string[] Row, byte AccessSize);

		uint DeviceMapToDeviceItem(uint DriverID, ushort Model, byte[] DeviceItemType, uint Column, uint Row, out byte[] DeviceItem, byte AccessSize);

		uint DeviceItemToDeviceMap(uint DriverID, ushort Model, byte[] DeviceItem, out uint Column, out uint Row, byte AccessSize);

		/// <summary>
		/// Returns the settings page for a group as an IDriverControl, whose UpdateData exchanges
		/// its values with the driver.
		/// </summary>
		IDriverControl NewGUI(uint DriverID, string Group);

		uint NodeDeleted(uint DriverID, ushort Model);

		uint InQuiry(uint DriverID, string Key);

		uint SetExtFileData(uint DriverID, ushort usModel, out ulong ulSize, byte[] ExtFileData);

		uint GetExtFileData(uint DriverID, ushort usModel, out ulong ulSize, out byte[] ExtFileData);

		uint BrowsExtFileData(uint DriverID, ushort usModel, out ulong ulSize, out byte[] ExtFileData);

		/// <summary>
		/// The two ArchiveExtFile overloads differ only in whether ExtFileData goes in or comes
		/// back through out, so the caller picks one by writing out at the call.
		/// </summary>
		uint ArchiveExtFile(uint DriverID, ushort usComm, out ulong ulSize, byte[] ExtFileData);

		uint ArchiveExtFile(uint DriverID, ushort usComm, out ulong ulSize, out byte[] ExtFileData);
	}
}
