namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// MachineGMUControl : GMU接続機器設定の親クラス
	/// The base form of the machine (node) page of a GMU driver: a driver without settings here shows only the comment that there
	/// is nothing to set.
	/// </summary>
	public class MachineGMUControl : DriverControl
	{
		private System.Windows.Forms.Label lbComment;
		private System.ComponentModel.IContainer components = null;

		public MachineGMUControl()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MachineGMUControl));
			this.lbComment = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbComment
			// 
			resources.ApplyResources(this.lbComment, "lbComment");
			this.lbComment.Name = "lbComment";
			// 
			// MachineGMUControl
			// 
			this.Controls.Add(this.lbComment);
			resources.ApplyResources(this, "$this");
			this.Name = "MachineGMUControl";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
