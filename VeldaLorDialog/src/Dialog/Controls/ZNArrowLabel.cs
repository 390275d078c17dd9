/*
 * Shapes a WinForms control into an arrow outline: three polygons go into one GraphicsPath, and
 * that path becomes the control's Region, so only the arrow area is drawn. ZNType picks one of two
 * shapes, and ArrowRateOfCtrl sets the arrow size as a percentage of the width or height. RePaint
 * rebuilds the region from the current size on each paint and resize, and whenever the rate
 * changes. Both setters reset an out-of-range value to its default instead of clamping it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;


namespace VeldaLor.Dialog.Controls
{
    /// <summary>
    /// 矢印を表示するコントロール
    /// </summary>
    public class ZNArrowLabel : Control
    {
        /// <summary>
        /// ZN= 0:->   1:上
        /// </summary>
        private int m_ZNType;
        /// <summary>
        /// Any value outside 0–1 becomes 0, so 5 gives 0, not 1. Setting this does not rebuild the
        /// region; the new shape appears on the next paint, resize or rate change.
        /// </summary>
        public int ZNType
        {
            set
            {
                if (0 <= value && value <= 1)
                {
                    this.m_ZNType = value;
                }
                else
                {
                    this.m_ZNType = 0;
                }

            }
            get
            {
                return this.m_ZNType;
            }
        }

        /// <summary>
        /// Arrow size as a percentage of the control's width (type 0) or height (type 1).
        /// </summary>
        private int m_ArrowRateOfCtrl = 5;
        /// <summary>
        /// Accepts 1–40. Anything else resets to 5, not to the nearest bound: 50 gives 5. The
        /// region is then rebuilt at once.
        /// </summary>
        public int ArrowRateOfCtrl
        {
            set
            {
                if (1 <= value && value <= 40)
                {
                    this.m_ArrowRateOfCtrl = value;
                }
                else
                {
                    this.m_ArrowRateOfCtrl = 5;
                }

                this.RePaint();
            }
            get
            {
                return
                    this.m_ArrowRateOfCtrl;
            }
        }

		private void RePaint()
		{
			// Winding fill mode makes the overlapping polygons combine as a union; alternate
			// filling would cut holes where they overlap.
			System.Drawing.Drawing2D.GraphicsPath gp
				= new System.Drawing.Drawing2D.GraphicsPath(System.Drawing.Drawing2D.FillMode.Winding);

			float fControl_AW_Length,f_width;
			float Contol_Width = this.Width;
			float Contol_Height = this.Height;
			float fControl_Arrow_Rate = this.m_ArrowRateOfCtrl;

			// Type 0 scales the arrow by the width and type 1 by the height. For example, rate 5
			// with width 200 gives an arrow length of 10 and a stroke thickness of 3.33.
			if (ZNType == 0)
			{
				fControl_AW_Length = fControl_Arrow_Rate / 100.0f * Contol_Width;
			}
			else
			{
				fControl_AW_Length = fControl_Arrow_Rate / 100.0f * Contol_Height;
			}
			// The stroke thickness is a third of the arrow length, and each stroke is inset from
			// the edges by the same third.
			f_width = fControl_AW_Length / 3;

			System.Drawing.PointF[] shp_array_one,shp_array_two,
				shp_array_three,shp_array_four,
				shp_array_five1,shp_array_five2;

            switch (ZNType)
			{
                case 0:		// ->
					{
						// Vertical bar along the left side, inset by a third of the arrow length
						// and spanning the full height.
						shp_array_one = new  System.Drawing.PointF[] 
						{   new System.Drawing.PointF(fControl_AW_Length / 3, 0) 
							,new System.Drawing.PointF(fControl_AW_Length / 3, Contol_Height) 
							,new System.Drawing.PointF(fControl_AW_Length / 3 + f_width, Contol_Height) 
							,new System.Drawing.PointF(fControl_AW_Length / 3 + f_width, 0) 
						};
						gp.AddPolygon(shp_array_one);
						
						// Diagonal band from the bottom of the left bar up to the top near the
						// right edge, with the same horizontal thickness as the bar.
						shp_array_two = new System.Drawing.PointF[] 
						{   new System.Drawing.PointF(fControl_AW_Length / 3, Contol_Height) 
							,new System.Drawing.PointF(f_width + fControl_AW_Length / 3, Contol_Height) 
							,new System.Drawing.PointF(Contol_Width - fControl_AW_Length / 3, 0) 
							,new System.Drawing.PointF(Contol_Width - (fControl_AW_Length / 3 + f_width), 0) 
						};
						gp.AddPolygon(shp_array_two);
						
						// Right-hand shaft from the top down to Height − L/2, where L is the arrow
						// length, then a downward arrowhead L wide. Its tip touches the bottom
						// edge at Width − L/2, the shaft's centre line.
						shp_array_three = new System.Drawing.PointF[] 
						{	new System.Drawing.PointF(Contol_Width - fControl_AW_Length / 3, 0) 
							,new System.Drawing.PointF(Contol_Width - (fControl_AW_Length / 3 + f_width), 0) 
							,new System.Drawing.PointF(Contol_Width - (fControl_AW_Length / 3 + f_width), Contol_Height - fControl_AW_Length / 2) 
							,new System.Drawing.PointF(Contol_Width - fControl_AW_Length, Contol_Height - fControl_AW_Length / 2) 
							,new System.Drawing.PointF(Contol_Width - fControl_AW_Length / 2, Contol_Height) 
							,new System.Drawing.PointF(Contol_Width, Contol_Height - fControl_AW_Length / 2) 
							,new System.Drawing.PointF(Contol_Width - fControl_AW_Length / 3, Contol_Height - fControl_AW_Length / 2) 
						};
						gp.AddPolygon(shp_array_three);

						// The Region is built before the path is disposed, so the control keeps
						// the shape after the path is gone.
						Region = new System.Drawing.Region(gp);
						gp.Dispose();
					}
					break;
                case 1:		// 上
					{
						// Horizontal bar along the top, inset by a third of the arrow length and
						// spanning the full width.
						shp_array_four = new System.Drawing.PointF[] 
						{   new System.Drawing.PointF(0 ,fControl_AW_Length / 3) 
							,new System.Drawing.PointF(0, fControl_AW_Length / 3 + f_width) 
							,new System.Drawing.PointF(Contol_Width ,fControl_AW_Length / 3 + f_width) 
							,new System.Drawing.PointF(Contol_Width, fControl_AW_Length / 3) 
						};
						gp.AddPolygon(shp_array_four);

						// Diagonal band from the right end of the top bar down to the left edge,
						// near the bottom.
						shp_array_five1 = new System.Drawing.PointF[] 
						{   new System.Drawing.PointF(Contol_Width,fControl_AW_Length / 3 + f_width) 
							,new System.Drawing.PointF(Contol_Width, fControl_AW_Length / 3) 
							,new System.Drawing.PointF(0, Contol_Height - (f_width + fControl_AW_Length / 3)) 
							,new System.Drawing.PointF(0, Contol_Height - fControl_AW_Length / 3) 
						};
						gp.AddPolygon(shp_array_five1);

						// Bottom shaft from the left edge to Width − L/2, where L is the arrow
						// length, then a right-pointing head whose tip touches the right edge at
						// Height − L/2.
						shp_array_five2 = new System.Drawing.PointF[] 
						{  new System.Drawing.PointF(0, Contol_Height - (f_width + fControl_AW_Length / 3 )) 
							,new System.Drawing.PointF(0, Contol_Height - fControl_AW_Length / 3) 
							,new System.Drawing.PointF(Contol_Width - fControl_AW_Length / 2, Contol_Height - fControl_AW_Length/ 3) 
							,new System.Drawing.PointF(Contol_Width - fControl_AW_Length / 2, Contol_Height) 
							,new System.Drawing.PointF(Contol_Width, Contol_Height - fControl_AW_Length / 2) 
							,new System.Drawing.PointF(Contol_Width - fControl_AW_Length / 2, Contol_Height - fControl_AW_Length) 
							,new System.Drawing.PointF(Contol_Width - fControl_AW_Length / 2, Contol_Height - (f_width + fControl_AW_Length / 3)) 
						};
						gp.AddPolygon(shp_array_five2);

						Region = new System.Drawing.Region(gp);
						gp.Dispose();
				}
					break;
			}


		}


		/// <summary>
		/// The region is regenerated on every paint, so it always matches the current size and
		/// settings.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);
			this.RePaint();
		}

		/// <summary>
		/// Rebuilding on resize keeps the arrow proportional to the new dimensions.
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			this.RePaint();
		}

		// コンストラクタ
		public ZNArrowLabel()
		{
			InitializeComponent();
            // 透過色を許可
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			// Assigned only after the SupportsTransparentBackColor style is enabled, because a
			// control without that style rejects a BackColor that is not opaque.
			this.BackColor = Color.FromArgb(0x040000FF);
		}

        #region Component Designer generated code

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Disposes the designer container when disposing is true, then defers to the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {

        }
        #endregion


	}
}
