namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// MachineUSBControl : USB接続機器設定の親クラス
	/// The base form of the machine (node) page of a USB driver: a driver without settings here shows only the comment that there
	/// is nothing to set.
	/// </summary>
	public class MachineUSBControl : DriverControl
	{
		private System.Windows.Forms.Label lbComment;
		private System.ComponentModel.IContainer components = null;

		public MachineUSBControl()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MachineUSBControl));
			this.lbComment = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbComment
			// 
			resources.ApplyResources(this.lbComment, "lbComment");
			this.lbComment.Name = "lbComment";
			// 
			// MachineUSBControl
			// 
			this.Controls.Add(this.lbComment);
			resources.ApplyResources(this, "$this");
			this.Name = "MachineUSBControl";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
