/*
 * A fixed dialog with a caption bar that opens beside a given control and keeps itself on screen.
 * ShowDialog starts from a given point or the control's top-right corner, then shifts the dialog
 * left and down, or up, when it would pass the screen's right or bottom edge. It is then shown
 * modally over the control's form. Enter and Escape close it with OK or Cancel.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ObsaTia.Controls;
using APSTEnv;

namespace ObsaTia.Controls
{
	/// <summary>
	/// SelectorDialogWithCaptionBar の概要の説明です。
	/// </summary>
	public class SelectorDialogWithCaptionBar : OutRangeClickPanel
	{
		private System.ComponentModel.Container components = null;

		public SelectorDialogWithCaptionBar()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// ユーザ コントロールのデザイナ サポートに必要なメソッドです。
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			// BackColor はログインしたユーザーのデフォルト値となってしまうので、
			// ここでは明示的に指定しておく。
			this.BackColor = SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SelectorDialogWithCaptionBar";
			this.ShowInTaskbar = false;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		}

		//**************************************************************************
		//		Protected methods
		//**************************************************************************
		#region Protected methods

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// KeyPreview is set in InitializeComponent, so these keys reach the form before the
			// focused child control. Setting DialogResult on a modal form closes it.
			switch ( e.KeyCode )
			{
				case Keys.Return:
					this.DialogResult = DialogResult.OK;
					e.Handled = true;
					break;

				case Keys.Escape:
					this.DialogResult = DialogResult.Cancel;
					e.Handled = true;
					break;
			}

			base.OnKeyDown(e);
		}

		#endregion

		//**************************************************************************
		//		Public methods
		//**************************************************************************
		#region Public methods

		public virtual void ShowDialog( Control control )
		{
			// A value of -1 for either coordinate means the matching coordinate of the control's
			// top-right corner is used.
			ShowDialog( control, -1, -1 );
		}

		public virtual void ShowDialog( Control control, int start_pos_X, int start_pos_Y )
		{
			// A control that is not on a form has no owner to show over, so nothing is shown.
			if ( control.FindForm() == null )
				return;

			//
			// 表示状態の調整
			//

			// フォームの存在するスクリーンを得る
			Screen srn = Screen.FromControl( control );
			Rectangle rect_screen = srn.Bounds;
			
			// このコントロールをスクリーン座標系に変換した座標を取得
			Rectangle rect_ctrl = this.RectangleToScreen( control.Bounds );

			// このコントロールの右上角をスクリーン座標系に変換した座標を取得
			Point pt = control.PointToScreen( new Point( control.Width, 0 ) );

			//
			// 表示開始座標が指定されている場合は、指定された表示開始座標を使う
			//

			int x = pt.X;
			if( start_pos_X != -1 )
			{
				x = start_pos_X;
			}

			int y = pt.Y;
			if( start_pos_Y != -1 )
			{
				y = start_pos_Y;
			}

			int cx = this.Width;
			int cy = this.Height;

			//
			// 表示位置を調整
			//

			// 右の端に来たか
			if( x + cx > rect_screen.Right )
			{
				x = rect_screen.Right - cx; // フォームが完全に表示されるところまで左へ
				y = y + rect_ctrl.Height; // 少し下げて表示（コンボボックスと重ならないため）
			}

			// 下の端に表示されるか
			if( y + cy > rect_screen.Bottom )
			{
				y = rect_screen.Bottom - cy; //フォームが完全に表示されるところまで上へ
			}

			// 表示位置を更新
			this.Location = new Point( x, y );
			// Loading scales the form to its font (Mono's is larger than the one it was drawn
			// for), so its final size is kept inside the screen too.
			this.Load += delegate { this.Location = new Point( System.Math.Min( this.Left, rect_screen.Right - this.Width ), System.Math.Min( this.Top, rect_screen.Bottom - this.Height ) ); };

			this.TopMost = true;

			// フォームを表示
			base.ShowDialog( control.FindForm() );
		}

		#endregion
	}
}
