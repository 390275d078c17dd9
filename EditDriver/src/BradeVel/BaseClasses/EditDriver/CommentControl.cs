namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// CommentControl : 設定項目のないページの親クラス
	/// The base form of the pages a driver without settings there leaves as they are (MachineSIO,
	/// MachineUSB, MachineGMU, PortUSB, PortGMU): they show only the comment that there is nothing to set.
	/// </summary>
	public class CommentControl : DriverControl
	{
		private System.Windows.Forms.Label lbComment;

		public CommentControl()
		{
			// この呼び出しは、Windows.Forms のデザイナで必要
			InitializeComponent();
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommentControl));
			this.lbComment = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbComment
			// 
			resources.ApplyResources(this.lbComment, "lbComment");
			this.lbComment.Name = "lbComment";
			// 
			// CommentControl
			// 
			this.Controls.Add(this.lbComment);
			resources.ApplyResources(this, "$this");
			this.Name = "CommentControl";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
