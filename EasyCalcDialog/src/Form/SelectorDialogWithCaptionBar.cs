/*
 * Base dialog meant to act as a selector. Enter and Escape set the dialog result to OK or Cancel.
 * ShowDialog places the window beside a given control, kept inside that control's screen, and then
 * opens it modally over the control's form.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EasyCalcDialog.Form {
	/// <summary>
	/// カスタムダイアログの基底クラス
	/// このダイアログをセレクターとして使う
	/// (ファンクションボタンに割り付ける、フレーム内に表示する)
	/// </summary>
	public class SelectorDialogWithCaptionBar : OutRangeClickPanel
	{
		private System.ComponentModel.Container components = null;

		public SelectorDialogWithCaptionBar()
		{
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

		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectorDialogWithCaptionBar";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
		}

		protected override void OnKeyDown( KeyEventArgs e )
		{
			switch( e.KeyCode )
			{
				case Keys.Enter:
					// Setting DialogResult on a modal form closes it, and KeyPreview lets the form
					// see these keys before the focused control does.
					base.DialogResult = DialogResult.OK;
					e.Handled = true;
					break;
				case Keys.Escape:
					base.DialogResult = DialogResult.Cancel;
					e.Handled = true;
					break;
			}

			base.OnKeyDown( e );
		}

		/// <summary>
		/// モーダルにダイアログを表示
		/// </summary>
		/// <param name="control">ダイアログの表示位置を決めるための指準となるコントロール</param>
		public virtual void ShowDialog( System.Windows.Forms.Control control )
		{
			// -1 for both coordinates means the position comes from the control itself.
			ShowDialog( control, -1, -1 );
		}

		/// <summary>
		/// モーダルにダイアログを表示
		/// </summary>
		/// <param name="control">ダイアログの表示位置を決めるための指準となるコントロール</param>
		/// <param name="start_pos_X">ダイアログの表示位置(X,Y)を指定する場合に使用(-1ならば無視)</param>
		public virtual void ShowDialog(System.Windows.Forms.Control control, int start_pos_X,int start_pos_Y)
		{
			// controlがフォーム内に含まれている場合のみ表示する

			if(control.FindForm() != null)
			{
				// コントロールのあるスクリーンを取得
				Screen screen = Screen.FromControl(control);
				Rectangle screen_rect = screen.Bounds;

				Rectangle dlg_rect = RectangleToScreen(control.Bounds);
				// Point (control.Width, 0) is the control's top-right corner, so by default the
				// dialog opens just to its right.
				Point point = new Point(control.Width, 0);
				Point control_pos = control.PointToScreen(point);

				// 表示位置を計算
				int x = control_pos.X;
				if (-1 != start_pos_X)
				{
					x = start_pos_X;
				}

				int y = control_pos.Y;
				if (-1 != start_pos_Y)
				{
					y = start_pos_Y;
				}
				int xlimit = Width;
				int ylimit = Height;

				// Example: with the screen's right edge at 1920, a width of 292 and x at 1800, x
				// becomes 1628 and y drops by the control's height so the dialog sits below it.
				if( x + xlimit > screen_rect.Right )
				{
					x = screen_rect.Right - xlimit;

					//表示位置を下にずらす
					y += dlg_rect.Height;
				}

				// The bottom is clamped last, so a dialog moved down above is still pulled back on
				// screen.
				if( y + ylimit > screen_rect.Bottom )
				{
					y = screen_rect.Bottom - ylimit;
				}

				Location = new Point(x,y);
				TopMost = true;
				//外部フォームに対してモーダルで開く
				base.ShowDialog(control.FindForm());
			}
		}
	}
}
