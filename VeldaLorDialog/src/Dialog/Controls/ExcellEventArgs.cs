/*
 * Declares delegate types for name, value, string and device-type notifications, plus an enum
 * telling which direction between Cell and PLC a record count describes.
 */
namespace VeldaLor.Dialog.Controls
{
	using OCXDefine;

	public delegate void TriggerEditEventHandler(string Name);

	public delegate void SendValueEventHandler (object sender, SendValueEventArgs e);

	public delegate void SendStringEventHandler(object sender, SendStringEventArgs e);

	/// <summary>
	/// The device type argument is a tagDeviceTypeEnum from the imported OCXDefine namespace.
	/// </summary>
	public delegate void ChangeDeviceType(object sender, tagDeviceTypeEnum DeviceType);

	/// <remarks>
	/// CellMapデバイス設定用画面固有イベント定義
	/// </remarks>
	public enum RecNumIndicationType
	{
		FromCellToPLC,	//Cellからのデータ数
		FromPLCToCell	//Cellへのデータ数
	}
}
