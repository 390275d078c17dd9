/*
 * Turns a Label into a ring by clipping its Region to the band between two ellipses, and rebuilds
 * that region on every paint and resize.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTia.Controls
{
	/// <summary>
	/// フラグの描画に使用
	/// 円形のLabelを作成するクラス
	/// </summary>
	public class CircleLabel : System.Windows.Forms.Label
	{
		//
		// メンバ変数
		//
		private System.ComponentModel.Container components = null;
		
		public CircleLabel()
		{
			// このコードはフォーム デザイナのために必要です。
			InitializeComponent();
			base.BorderStyle = BorderStyle.None;
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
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

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			RePaint();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);

			RePaint();
		}

		/// <summary>
		/// The new getter-only property hides Label.BorderStyle, so code typed as CircleLabel
		/// cannot undo the None border set in the constructor.
		/// </summary>
		new public BorderStyle BorderStyle
		{
			get {return base.BorderStyle;}
		}

		//++++++++++++++++++++++++++++++
		// 機能　：　円の大きさを変更する
		// 注意　：　メンバ変数の値を変更
		//
		// パラメータ
		//	なし
		// 戻り値
		//	なし
		// 引数
		//	幅
		//++++++++++++++++++++++++++++++
		private	int					m_iWidth		= 10;

		public	int	CircleWidth
		{
			get{return m_iWidth;}
			set
			{
				// A zero or negative thickness is ignored, and an accepted value rebuilds the ring
				// at once.
				if(value > 0)
				{
					m_iWidth = value;
					RePaint();
				}
				return;
			}
		}

		private void RePaint()
		{
			System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
			// The inner ellipse is inset by m_iWidth on each side. Under the path's default
			// alternate fill the overlap drops out, so a 40×40 label with width 10 keeps only a
			// band around a 20×20 hole.
			path.AddEllipse(0, 0, this.Width, this.Height);
			path.AddEllipse(m_iWidth, m_iWidth, this.Width - m_iWidth * 2, this.Height - m_iWidth * 2 );
			this.Region = new Region(path);
			path.Dispose();
		}
	}

}
