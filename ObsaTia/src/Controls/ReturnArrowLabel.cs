/*
 * A Label whose visible area is clipped to a U-turn arrow: a straight bar, a half-ring bend and a
 * second bar ending in a triangular arrowhead. Each resize, each paint and each change to
 * ArrowWidth, Reverse or Opposite calls RePaint. RePaint rebuilds a GraphicsPath from the current
 * Width and Height and assigns it to Region, so the label shows only inside that shape. Reverse
 * mirrors the layout left to right, and Opposite moves the arrowhead from the lower bar to the
 * upper one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ObsaTia.Controls
{
    /// <summary>
    /// ReturnArrowLabel の概要の説明です。
    /// </summary>
    public class ReturnArrowLabel : System.Windows.Forms.Label
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components;
        /// <summary>
        /// Horizontal length in pixels of the arrowhead triangle; the bar that carries the
        /// arrowhead is shortened by this amount so the two meet.
        /// </summary>
        private int m_iArrowWidth =10;
        /// <summary>
        /// When true the bend is at the left edge and the arrowhead at the right; when false the
        /// bend is at the right and the arrowhead at the left.
        /// </summary>
        private bool m_bReverse = false;
        /// <summary>
        /// When true the arrowhead sits on the upper bar and the whole shape starts one pitch
        /// lower; when false it sits on the lower bar.
        /// </summary>
        private bool m_bOpposite = false;

        //-------------------------------------------------------------
		//コンストラクタ・デストラクタ
		//-------------------------------------------------------------
        public ReturnArrowLabel()
        {
            // この呼び出しは、Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();

            // The border is turned off here, and the hiding BorderStyle property has no setter, so
            // it cannot be set back through this type.
            base.BorderStyle = System.Windows.Forms.BorderStyle.None;
        }//ReturnArrowLabel

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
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
        }//Dispose

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }//InitializeComponent

        /// <summary>
        /// Rebuilding the region on paint as well as on resize keeps the clip shape in step with
        /// the control's current size.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint (e);
            RePaint();
        }//OnPaint

        protected override void OnResize(EventArgs e)
        {
            base.OnResize (e);
            RePaint();
        }//OnResize

        #endregion

        //-------------------------------------------------------------
		//プロパティ
		//-------------------------------------------------------------
        /// <summary>
        /// 枠
        /// </summary>
        public new BorderStyle BorderStyle
        {
            get
            {
                return base.BorderStyle;
            }
        }//BorderStyle
        /// <summary>
        /// 矢印横幅
        /// </summary>
        public int ArrowWidth
        {
            get
            {
                return m_iArrowWidth;
            }
            set
            {
                // Zero or negative widths are ignored: the old value stays and no repaint happens.
                if(value>0)
                {
                    m_iArrowWidth = value;
                    RePaint();
                }
            }
        }//ArrowWidth

        /// <summary>
        /// 矢印向き
        /// false : →    true : ←
        /// </summary>
        public bool Reverse
        {
            get
            {
                return m_bReverse;
            }
            set
            {
                m_bReverse = value;
                RePaint();
            }
        }//Reverse
	
        /// <summary>
        /// 行き戻り
        /// false : 行き    true : 戻り
        /// </summary>
        public bool Opposite
        {
            get
            {
                return m_bOpposite;
            }
            set
            {
                m_bOpposite = value;
                RePaint();
            }
        }//Opposite

        //-------------------------------------------------------------
		//メソッド
		//-------------------------------------------------------------
        private void RePaint()
        {
            // Every coordinate is a multiple of one seventh of the height, and integer division
            // drops the remainder. For a Height of 70 the pitch is 10, while any Height under 7
            // gives a pitch of 0 and a degenerate shape.
            int li_Pitch = this.Height/7;
            // The path keeps its default alternate fill mode, so the small inner pie, which is
            // concentric with the large one, is cut out of it and leaves a half-ring two pitches
            // thick.
            GraphicsPath objPath = new GraphicsPath();

            if(m_bReverse)
            {
                if(m_bOpposite)
                {
                    objPath.AddRectangle(new Rectangle(new Point(li_Pitch*3,li_Pitch), new Size(this.Width - li_Pitch*3-m_iArrowWidth,li_Pitch*2)));
                    // A start angle of 90 with a sweep of 180 covers the left half of the ellipse,
                    // so in the reversed layout the bend sits at the left edge.
                    objPath.AddPie(0,li_Pitch,li_Pitch*6,li_Pitch*6,90,180);
                    objPath.AddPie(li_Pitch*2,li_Pitch*3,li_Pitch*2,li_Pitch*2,90,180);
                    objPath.AddRectangle(new Rectangle(new Point(li_Pitch*3,li_Pitch*5), new Size(this.Width - li_Pitch*3,li_Pitch*2)));
                    objPath.AddPolygon(new Point[]{
                                                        new Point(this.Width - m_iArrowWidth,0),
                                                        new Point(this.Width - m_iArrowWidth,li_Pitch*4),
                                                        new Point(this.Width,li_Pitch*2),
                                                    });
                }
                else
                {
                    objPath.AddRectangle(new Rectangle(new Point(li_Pitch*3,0), new Size(this.Width - li_Pitch*3,li_Pitch*2)));
                    objPath.AddPie(0,0,li_Pitch*6,li_Pitch*6,90,180);
                    objPath.AddPie(li_Pitch*2,li_Pitch*2,li_Pitch*2,li_Pitch*2,90,180);
                    objPath.AddRectangle(new Rectangle(new Point(li_Pitch*3,li_Pitch*4), new Size(this.Width - li_Pitch*3-m_iArrowWidth,li_Pitch*2)));
                    objPath.AddPolygon(new Point[]{
                                                        new Point(this.Width - m_iArrowWidth,li_Pitch*3),
                                                        new Point(this.Width - m_iArrowWidth,li_Pitch*7),
                                                        new Point(this.Width,li_Pitch*5),
                                                    });
                }
            }
            else
            {
                if(m_bOpposite)
                {
                    objPath.AddRectangle(new Rectangle(new Point(m_iArrowWidth, li_Pitch), new Size(this.Width - li_Pitch*3-m_iArrowWidth,li_Pitch*2)));
                    objPath.AddPie(this.Width - li_Pitch*6,li_Pitch,li_Pitch*6,li_Pitch*6,180+90,180);
                    objPath.AddPie(this.Width - li_Pitch*4,li_Pitch*3,li_Pitch*2,li_Pitch*2,180+90,180);
                    objPath.AddRectangle(new Rectangle(new Point(0,li_Pitch*5), new Size(this.Width - li_Pitch*3,li_Pitch*2)));
                    objPath.AddPolygon(new Point[]{
                        new Point(0,li_Pitch*2),
                        new Point(m_iArrowWidth,0),
                        new Point(m_iArrowWidth,li_Pitch*4),
                        });
                }
                else
                {
                    // Worked case with a Height of 70 and neither flag set: the upper bar spans x
                    // 0 to Width-30 and y 0 to 20. The bend is centred at (Width-30, 30), with a
                    // radius of 30 outside and 10 inside. The lower bar spans ArrowWidth to
                    // Width-30 and y 40 to 60. The triangle (0,50),(ArrowWidth,30),(ArrowWidth,70)
                    // overhangs the bar by one pitch on each side.
                    objPath.AddRectangle(new Rectangle(new Point(0,0), new Size(this.Width - li_Pitch*3,li_Pitch*2)));
                    // A start angle of 270 with a sweep of 180 covers the right half of the
                    // ellipse, so the bend opens toward the bars on its left.
                    objPath.AddPie(this.Width - li_Pitch*6,0,li_Pitch*6,li_Pitch*6,180+90,180);
                    objPath.AddPie(this.Width - li_Pitch*4,li_Pitch*2,li_Pitch*2,li_Pitch*2,180+90,180);
                    objPath.AddRectangle(new Rectangle(new Point(m_iArrowWidth,li_Pitch*4), new Size(this.Width - li_Pitch*3-m_iArrowWidth,li_Pitch*2)));
                    objPath.AddPolygon(new Point[]{
                        new Point(0,li_Pitch*5),
                        new Point(m_iArrowWidth,li_Pitch*3),
                        new Point(m_iArrowWidth,li_Pitch*7),
                        });
                }
            }
            // Assigning Region limits the control's window area to the path, so pixels outside the
            // arrow are not part of the control.
            this.Region = new Region(objPath);
            // The path is needed only to build the region, so it is released as soon as the region
            // exists.
            objPath.Dispose();
        }//RePaint
    }
}
