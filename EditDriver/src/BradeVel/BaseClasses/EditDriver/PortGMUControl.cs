namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// PortGMUControl : GMUポート設定の親クラス
	/// The base form of the GMU port page: a driver without settings here shows only the comment that there
	/// is nothing to set.
	/// </summary>
	public class PortGMUControl : CommentControl
	{
		public PortGMUControl()
		{
			this.Name = "PortGMUControl";
		}
	}
}
