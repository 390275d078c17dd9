using BradeVel.BaseClasses.EditDriver;

namespace BradeVel
{
	/// <summary>
	/// The driver pages call these IDriverAPIs members with <c>ref</c> where the interface declares
	/// <c>out</c>; these forms take the <c>ref</c> call and hand it on (the callee never reads the
	/// value passed in).
	/// </summary>
	public static class DriverAPIsRefCalls
	{
		public static uint GetDefaultProperty(this IDriverAPIs api, string Key, ref string Val)
		{
			return api.GetDefaultProperty(Key, out Val);
		}

		public static uint GetDefaultAddress(this IDriverAPIs api, ushort Model, byte Type, ref byte[] DeviceItem)
		{
			return api.GetDefaultAddress(Model, Type, out DeviceItem);
		}

		public static uint StringToDeviceItem(this IDriverAPIs api, ushort Model, string DeviceAddr, ref byte[] DeviceItem, bool IsBit)
		{
			return api.StringToDeviceItem(Model, DeviceAddr, out DeviceItem, IsBit);
		}

		public static uint DeviceItemToString(this IDriverAPIs api, ushort Model, byte[] DeviceItem, ref string DeviceAddr, bool IsBit)
		{
			return api.DeviceItemToString(Model, DeviceItem, out DeviceAddr, IsBit);
		}

		public static uint SetExtFileData(this IDriverAPIs api, ushort usModel, ref ulong ulSize, byte[] ExtFileData)
		{
			return api.SetExtFileData(usModel, out ulSize, ExtFileData);
		}

		public static uint GetExtFileData(this IDriverAPIs api, ushort usModel, ref ulong ulSize, ref byte[] ExtFileData)
		{
			return api.GetExtFileData(usModel, out ulSize, out ExtFileData);
		}
	}
}
