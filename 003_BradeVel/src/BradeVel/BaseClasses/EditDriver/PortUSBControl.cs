namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// PortUSBControl : USBポート設定の親クラス
	/// The base form of the USB port page: a driver without settings here shows only the comment that there
	/// is nothing to set.
	/// </summary>
	public class PortUSBControl : DriverControl
	{
		private System.Windows.Forms.Label lbComment;
		private System.ComponentModel.IContainer components = null;

		public PortUSBControl()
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortUSBControl));
			this.lbComment = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lbComment
			// 
			resources.ApplyResources(this.lbComment, "lbComment");
			this.lbComment.Name = "lbComment";
			// 
			// PortUSBControl
			// 
			this.Controls.Add(this.lbComment);
			resources.ApplyResources(this, "$this");
			this.Name = "PortUSBControl";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
