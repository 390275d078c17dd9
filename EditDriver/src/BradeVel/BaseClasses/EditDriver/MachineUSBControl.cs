namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// MachineUSBControl : USB接続機器設定の親クラス
	/// The base form of the machine (node) page of a USB driver: a driver without settings here shows only the comment that there
	/// is nothing to set.
	/// </summary>
	public class MachineUSBControl : CommentControl
	{
		public MachineUSBControl()
		{
			this.Name = "MachineUSBControl";
		}
	}
}
