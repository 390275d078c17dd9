namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// MachineSIOControl : シリアル接続機器設定の親クラス
	/// The base form of the machine (node) page of a serial driver: a driver without settings here shows only the comment that there
	/// is nothing to set.
	/// </summary>
	public class MachineSIOControl : CommentControl
	{
		public MachineSIOControl()
		{
			this.Name = "MachineSIOControl";
		}
	}
}
