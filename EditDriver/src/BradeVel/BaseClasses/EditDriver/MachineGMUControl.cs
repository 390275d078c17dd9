namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// MachineGMUControl : GMU接続機器設定の親クラス
	/// The base form of the machine (node) page of a GMU driver: a driver without settings here shows only the comment that there
	/// is nothing to set.
	/// </summary>
	public class MachineGMUControl : CommentControl
	{
		public MachineGMUControl()
		{
			this.Name = "MachineGMUControl";
		}
	}
}
