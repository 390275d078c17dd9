/*
 * A Label whose window region is cut to an arrow: a shaft half the height, centred vertically,
 * plus a triangular head ArrowWidth wide. The arrow points right or, when Reverse is set, left.
 * The region is rebuilt on every paint and resize and whenever ArrowWidth or Reverse changes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace ObsaTia.Controls
{
	/// <summary>
	/// ArrowLabel の概要の説明です。
	/// </summary>
	public class ArrowLabel : System.Windows.Forms.Label
	{
		private bool m_bReverse;
		private int m_iArrowWidth = 10;
		private System.ComponentModel.Container components = null;
		

		public ArrowLabel()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();

			base.BorderStyle = BorderStyle.None;
		}


		/// <summary> 
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			components = new System.ComponentModel.Container();
		}
		#endregion

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			RePaint();
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize (e);
			RePaint();
		}
		#region プロパティ定義
		/// <summary>
		/// Read-only, so the border cannot be set from outside; the constructor fixes it to None.
		/// </summary>
		public new BorderStyle BorderStyle
		{
			// BorderStyleが設定される時にNoneにCastされる。
			// 発見は、クリプトフォームデザイナを手動で変更した時。
			get
			{
				return base.BorderStyle;
			}
		}
		public int ArrowWidth
		{
			get
			{
				return this.m_iArrowWidth;
			}
			set
			{
				// Zero or negative widths are ignored and the old width is kept.
				if(value>0)
				{
					this.m_iArrowWidth = value;
					this.RePaint();
				}
			}
		}
		public bool Reverse
		{
			get
			{
				return this.m_bReverse;
			}
			set
			{
				this.m_bReverse = value;
				this.RePaint();
			}
		}
		#endregion

		private void RePaint()
		{
			GraphicsPath gp = new GraphicsPath();
			if(m_bReverse)
			{
				gp.AddRectangle( new Rectangle(new Point(m_iArrowWidth,Height/2/2),new Size(Width-m_iArrowWidth,Height/2/2*2)));
				gp.AddPolygon(new Point[]{
											 new Point(m_iArrowWidth,0),
											 new Point(m_iArrowWidth,Height/2*2),
											 new Point(0,Height/2),
										 });
			}
			else
			{
				// Integer division keeps the shaft even and centred. With Width 100, Height 40 and
				// ArrowWidth 10, the shaft starts at (0,10) and is 90x20, and the head is (90,0),
				// (90,40), (100,20). A Height of 41 gives the same shape.
				gp.AddRectangle( new Rectangle(new Point(0,Height/2/2),new Size(Width-m_iArrowWidth,Height/2/2*2)));
				gp.AddPolygon(new Point[]{
											 new Point(Width-m_iArrowWidth,0),
											 new Point(Width-m_iArrowWidth,Height/2*2),
											 new Point(Width,Height/2),
										 });
			}
			// Setting Region clips both drawing and mouse hits to the arrow shape.
			this.Region = new Region(gp);
			gp.Dispose();
		}
	}
}
