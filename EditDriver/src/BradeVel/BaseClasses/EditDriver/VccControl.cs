using System.Drawing;

namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// VccControl : VCC設定パネルの親クラス
	/// The panel a serial port page shows below itself when its driver has one (NewVccControl): a
	/// group box with a comment.
	/// </summary>
	public class VccControl : DriverControl
	{
		private System.Windows.Forms.GroupBox gpVccSet;
		private System.Windows.Forms.Label lbVccComment;

		public VccControl()
		{
			// この呼び出しは、Windows.Forms のデザイナで必要
			InitializeComponent();
		}

		#region コンポーネント デザイナで生成されたコード
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VccControl));
			this.gpVccSet = new System.Windows.Forms.GroupBox();
			this.lbVccComment = new System.Windows.Forms.Label();
			this.gpVccSet.SuspendLayout();
			this.SuspendLayout();
			// 
			// gpVccSet
			// 
			this.gpVccSet.Controls.Add(this.lbVccComment);
			resources.ApplyResources(this.gpVccSet, "gpVccSet");
			this.gpVccSet.Name = "gpVccSet";
			// 
			// lbVccComment
			// 
			resources.ApplyResources(this.lbVccComment, "lbVccComment");
			this.lbVccComment.Name = "lbVccComment";
			// 
			// VccControl
			// 
			this.Controls.Add(this.gpVccSet);
			resources.ApplyResources(this, "$this");
			this.Name = "VccControl";
			this.gpVccSet.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The group box (at the panel's top left) and the panel take the given size.
		/// </summary>
		public void ChangeSize(Size size)
		{
			gpVccSet.Size = size;
			Size = new Size(gpVccSet.Location.X + size.Width, gpVccSet.Location.Y + size.Height);
		}
	}
}
