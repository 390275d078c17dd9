/*
 * A borderless dialog form, kept out of the taskbar, that closes with OK on Enter and Cancel on
 * Escape and opens next to a given control. ShowDialog(Control) places it at the control's right
 * edge and keeps it inside that control's screen. It checks the placement again once the form has
 * loaded, then shows it topmost and modal, owned by the control's form.
 */
using System.Drawing;
using System.ComponentModel;

namespace ObsaTia.Controls
{
		/// <summary>
		/// DeviceSelector ダイアログの概要の説明です。
		/// </summary>
		public class SelectorDialog : OutRangeClickPanel
		{
		/// <summary>
		/// Designer container, released by Dispose only when disposing is true.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SelectorDialog()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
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

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの中身を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "DeviceSelector";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SymbolSelector";
		}
		#endregion

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so these keys reach the dialog even while
            // a child control has focus, and setting DialogResult on a modal form closes it. Other
            // keys go to the base handler untouched.
            switch (e.KeyCode)
            {
                // Enterキー
                case System.Windows.Forms.Keys.Return:
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;                    
                    e.Handled = true;
                    break;
                // Escキー
                case System.Windows.Forms.Keys.Escape:
                    this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                    e.Handled = true;
                    break;
            }

            base.OnKeyDown(e);
        }

        /// <summary>
		/// コントロールを指定してダイアログを表示する
		/// </summary>
		/// <param name="control"></param>
		public virtual void ShowDialog(System.Windows.Forms.Control control) 
		{
			// A control that is not on any form opens nothing, and the method returns without
			// showing the dialog.
			if(control.FindForm() != null)
			{				
				//コントロールが所属するスクリーンを取得する
				System.Windows.Forms.Screen currScreen = System.Windows.Forms.Screen.FromControl(control);
				System.Drawing.Rectangle currScreenRect = currScreen.Bounds;				
				
				//実際に表示する位置を設定する
				System.Drawing.Rectangle boundRect = this.RectangleToScreen(control.Bounds); 
				// Starts at the control's top-right corner in screen coordinates. If the dialog
				// would pass the screen's right edge, it is pulled left to end at that edge and
				// dropped by the control's height so it sits below the control. For example, a
				// screen ending at 1920, a corner at x 1800 and a width of 292 give a left of
				// 1628.
				System.Drawing.Point p1 = new Point(control.Width, 0);
				System.Drawing.Point p2 = control.PointToScreen(p1);												
				int newLeft = p2.X;
				int newTop = p2.Y;
				int newWidth = this.Width;
				int newHeight = this.Height;
				if(newLeft + newWidth > currScreenRect.Right)
				{
					newLeft = currScreenRect.Right - newWidth;
					newTop = newTop + boundRect.Height;
				}
				// The bottom is then clamped to the screen's bottom edge; boundRect contributes
				// only its height to the placement.
				if(newTop + newHeight > currScreenRect.Bottom)
				{
					newTop = currScreenRect.Bottom - newHeight;
				}
				this.Location = new System.Drawing.Point(newLeft,newTop);
				// Loading scales the form to its font (Mono's is larger than the one it was drawn
				// for), so its final size is kept inside the screen too.
				this.Load += delegate { this.Location = new System.Drawing.Point(System.Math.Min(this.Left, currScreenRect.Right - this.Width), System.Math.Min(this.Top, currScreenRect.Bottom - this.Height)); };
				
				//以下、フォームを表示する
				this.TopMost = true;
				// Shown modally with the control's form as owner, and the call returns once
				// OnKeyDown or another path sets DialogResult.
				base.ShowDialog(control.FindForm());
				return;
			}
		}		
	}
}
