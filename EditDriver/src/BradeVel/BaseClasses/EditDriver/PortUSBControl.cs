namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// PortUSBControl : USBポート設定の親クラス
	/// The base form of the USB port page: a driver without settings here shows only the comment that there
	/// is nothing to set.
	/// </summary>
	public class PortUSBControl : CommentControl
	{
		public PortUSBControl()
		{
			this.Name = "PortUSBControl";
		}
	}
}
