/*
 * A Label whose Region is clipped to a seven-point arrow polygon. The arrow points down when
 * VHType is 0 and right when VHType is 1, and its thickness is ArrowRateOfCtrl percent of the
 * control. RePaint rebuilds the Region on resize, on every paint and whenever the rate changes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// 縦と横の矢印コントロール
	/// </summary>
	public class VHArrowLabel : System.Windows.Forms.Label
	{
		#region メンバ変数
		//-----------------------------------
		// 縦横の矢印コントロール
		// 0=Vertical
		// 1=Horizen
		//-----------------------------------
		private int m_VHType;
		#endregion

		/// <summary> 必要なデザイナ変数です。 </summary>
		private System.ComponentModel.Container components = null;

		#region プロパティ
		//-----------------------------------
		// プロパティ
		//-----------------------------------
		public int VHType
		{
			get
			{
				return m_VHType;
			}
			set
			{
				// Values other than 0 or 1 fall back to 0. This setter does not call RePaint, so
				// the new shape appears at the next resize or paint.
				if(0<=value && value<=1)
					m_VHType = value;
				else
					m_VHType = 0;
			}
		}

		//-----------------------------------
		// プロパティ
		//-----------------------------------
		private int m_ArrowRateOfCtrl = 5;
		public int ArrowRateOfCtrl
		{
			get
			{
				return m_ArrowRateOfCtrl;
			}
			set                             
			{
				// The accepted range is 1 to 40. Anything else, such as 0 or 50, resets to the
				// default 5 before the Region is rebuilt.
				if(1<=value && value<=40)
					m_ArrowRateOfCtrl = value;
				else
					m_ArrowRateOfCtrl = 5;
				//------------------------------------
				// Rectを再描画する
				//------------------------------------
				this.RePaint();
			}
		}
		#endregion

		#region Constructor & Dispose
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public VHArrowLabel()
		{
			InitializeComponent();
			// Assigning a BackColor with transparency throws without this style, so the style has
			// to be set before the color below.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			//-----------------------------------
			// 色を透明にする
			//-----------------------------------
			this.BackColor = System.Drawing.Color.FromArgb(0x040000FF);
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing )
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
		#endregion

		#region Designer generated code
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。
		/// このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container ();
		}
		#endregion

		#region メソッド
		//-----------------------------------------
		//	ペイント処理 再設定
		//-----------------------------------------
		private void RePaint()
		{
			System.Drawing.Drawing2D.GraphicsPath MyPath = new System.Drawing.Drawing2D.GraphicsPath(FillMode.Winding);

			// Rateからペイントの座標を計算する
			float a;  // 四角形の幅
			float h;  // 三角形の高さ
			float Width = this.Width;
			float Height = this.Height;
			float Rate = m_ArrowRateOfCtrl;  // コントロールの中での比率
			
			// a is the arrow's full thickness. It is Rate percent of the width for a vertical
			// arrow and of the height for a horizontal one. For example, Rate 5 with Width 200
			// gives a = 10 and h ≈ 3.33.
			if(m_VHType==0)
				a = (Rate/100F)*Width;
			else
				a = (Rate/100F)*Height;
			
			h = a/3F;

			switch(m_VHType)
			{
			case 0:
				// The shaft spans x from a/3 to a/3+h. The head fills x from 0 to a over the last
				// a/2 of the height and tips at (a/2, Height). With a = 10 and Height 100, the tip
				// is at (5, 100).
				PointF[] downPoints = new PointF[]
				{
					new PointF(a/3F,0),
					new PointF(a/3F, Height-a/2),
					new PointF(0,Height-a/2),
					new PointF((a/2),Height),
					new PointF(a,Height-a/2),
					new PointF(a/3F+h, Height-a/2),
					new PointF(a/3F+h,0)
				};
				MyPath.AddPolygon(downPoints);
				break;
			case 1:
				// This is the same shape turned to point right. The shaft spans y from a/3 to
				// a/3+h, and the head tips at (Width, a/2).
				PointF[] rightPoints = new PointF[]
				{
					new PointF(0,a/3F),
					new PointF(0,a/3F+h),
					new PointF(Width-a/2,a/3F+h),
					new PointF(Width-a/2,a),
					new PointF(Width,a/2),
					new PointF(Width-a/2,0),
					new PointF(Width-a/2,a/3F)
				};
				MyPath.AddPolygon(rightPoints);
				break;
			default:
				break;
			}
			this.Region = new System.Drawing.Region(MyPath);
			MyPath.Dispose();
		}
		#endregion

		#region Overrideされたメソッド
		// 親ControlのReSizeをした時
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// 再描画
			this.RePaint();
		}

		//----------------------------------
		//	ペイント処理
		//----------------------------------
		protected override void OnPaint(PaintEventArgs e)
		{
			//Base.OnPaintしないと落ちる
			base.OnPaint(e);

			this.RePaint();
		}
		#endregion
	}
}
