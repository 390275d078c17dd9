namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// MachineSIOControl : シリアル接続機器設定の親クラス
	/// The base form of the machine (node) page of a serial driver: a driver without settings here shows only the comment that there
	/// is nothing to set.
	/// </summary>
	public class MachineSIOControl : DriverControl
	{
		private System.Windows.Forms.Label lbComment;
		private System.ComponentModel.IContainer components = null;

		public MachineSIOControl()
		{
			// この呼び出しは、Windows.Forms のデザイナで必要
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MachineSIOControl));
			this.lbComment = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbComment
			// 
			resources.ApplyResources(this.lbComment, "lbComment");
			this.lbComment.Name = "lbComment";
			// 
			// MachineSIOControl
			// 
			this.Controls.Add(this.lbComment);
			resources.ApplyResources(this, "$this");
			this.Name = "MachineSIOControl";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
