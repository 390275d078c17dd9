/*
 * Hides the base VCC panel's comment label, puts this driver's own lbComment in its place, and
 * resizes the panel by the difference in label heights. InitializeComponent must run first because
 * it creates lbComment.
 */
using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MITFXCPU
{
	public class MITFXCPU_VccControl : BradeVel.BaseClasses.EditDriver.VccControl
    {
        private System.Windows.Forms.Label lbComment;

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MITFXCPU_VccControl()
		{
			// この呼び出しは、コンポーネント デザイナで必要です。
			InitializeComponent();

            // コメントの位置を調整
            System.Windows.Forms.Label comment = (System.Windows.Forms.Label)this.ControlGet("lbVccComment");
            comment.Visible = false;
            lbComment.Location = comment.Location;
            System.Windows.Forms.GroupBox group = (System.Windows.Forms.GroupBox)this.ControlGet("gpVccSet");
            // If lbComment is 40 px tall and the hidden label 13 px, add is 27, so the panel
            // becomes the group box height plus 27. A shorter lbComment makes add negative and
            // shrinks the panel.
            int add = lbComment.Size.Height - comment.Size.Height;
            this.ChangeSize(new System.Drawing.Size(group.Size.Width,
                                                    group.Size.Height + add));
		}

		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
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
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MITFXCPU_VccControl));
            this.lbComment = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lbComment
            // 
            resources.ApplyResources(this.lbComment, "lbComment");
            this.lbComment.Name = "lbComment";
            // 
            // MITFXCPU_VccControl
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lbComment);
            this.Name = "MITFXCPU_VccControl";
            this.Controls.SetChildIndex(this.lbComment, 0);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
