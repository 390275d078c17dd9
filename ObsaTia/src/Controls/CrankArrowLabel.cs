/*
 * Clips a label to the shape of a cranked arrow: a horizontal run, a vertical run at CornerOffset,
 * a second horizontal run and a triangular head. RePaint rebuilds that outline as the control's
 * region on painting and resizing, and the shape setters call it again. SetLocationParameter turns
 * two points in the parent's coordinates into the control's bounds. It pads the height by
 * ArrowWidth so the head fits and picks Opposite from whether the line climbs or falls. Reverse
 * moves the head from the end point to the start point.
 */
namespace ObsaTia.Controls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    /// <summary>
    /// Label shaped as a cranked arrow.
    /// </summary>
    public class CrankArrowLabel : System.Windows.Forms.Label
    {
        /// <summary>
        /// Reverse puts the head on the left, at the start point; Opposite draws the left run along
        /// the bottom and the right run along the top.
        /// </summary>
        private bool   m_bReverse;
        private bool   m_bOpposite;

        /// <summary>
        /// Line and arrow widths are kept even by their setters so that halving them in RePaint and
        /// SetLocationParameter centres each run on its row exactly.
        /// </summary>
        private int    m_iLineWidth = 10;
        /// <summary>
        /// X offset in pixels where the vertical run begins; SetLocationParameter sets it to half
        /// the control width.
        /// </summary>
        private int    m_iCornerOffset = 10;
        private int    m_iArrowWidth = 20;


        /// <summary>
        /// Last points given to SetLocationParameter, in the parent's coordinates; RePaint does not
        /// read them.
        /// </summary>
        private Point m_start_point = new Point(0, 0);
        private Point m_end_point = new Point(0 ,0);

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CrankArrowLabel()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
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

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            RePaint();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            RePaint();
        }

        public int LineWidth
        {
            get
            {
                return m_iLineWidth;
            }
            set
            {
                if(value > 0)
                {
                    // Rounds down to even, for example 15 becomes 14, so y2 and y4 in RePaint
                    // split it without remainder; values of zero or less are ignored.
                    m_iLineWidth = (value / 2) * 2;
                    RePaint();
                }
            }
        }

        public int CornerOffset
        {
            get
            {
                return m_iCornerOffset;
            }
            set
            {
                if(value > 0)
                {
                    // Non-positive values are ignored, so a call from SetLocationParameter with a
                    // width below 2 keeps the previous offset.
                    m_iCornerOffset = value;
                    RePaint();
                }
            }
        }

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
        }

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
        }

        public int ArrowWidth
        {
            get
            {
                return m_iArrowWidth;
            }
            set
            {
                if (value > 0)
                {
                    m_iArrowWidth = (value / 2) * 2;
                }
                // Repaints even when the value was rejected.
                RePaint();
            }
        }

        public void SetLocationParameter(Point start_point, Point end_point)
        {
            this.Left = start_point.X;
            // Expects end_point to lie to the right of start_point, since the width is their X
            // difference.
            this.Width = end_point.X - this.Left;
            CornerOffset = this.Width / 2;
            // Height is padded by ArrowWidth, half above the higher point and half below the
            // lower, so each point lands on y1 or y3 in RePaint. For start (10,50), end (110,20)
            // and ArrowWidth 20: Left 10, Width 100, CornerOffset 50, Top 10, Height 50, Opposite
            // true. Start Y 50 then maps to local 40, which is y3.
            if (end_point.Y >= start_point.Y)
            {
                this.Top = start_point.Y - ArrowWidth / 2; ;
                this.Height = end_point.Y - start_point.Y + ArrowWidth;
                Opposite = false;
            }
            else
            {
                this.Top = end_point.Y - ArrowWidth / 2;
                this.Height = start_point.Y - end_point.Y + ArrowWidth;
                Opposite = true;
            }
            // Stored here as well, so a direct call also updates what StartPoint and EndPoint
            // return.
            m_start_point = start_point;
            m_end_point = end_point;
        }


        public Point StartPoint
        {
            get{ return m_start_point;}
            set
            {
                m_start_point = value;
                SetLocationParameter(m_start_point, m_end_point);
            }
        }
        public Point EndPoint
        {
            get{ return m_end_point;}
            set
            {
                m_end_point = value;
                SetLocationParameter(m_start_point, m_end_point);
            }
        }

        private void RePaint()
        {
            // The outline is built from adjacent, non-overlapping pieces; with the path's default
            // alternate fill mode, an overlap would cut a hole instead of adding area.
            GraphicsPath p = new GraphicsPath();
            
            // y1 and y3 are the centre rows of the top and bottom runs, ArrowWidth/2 from each
            // edge, and y2 and y4 are their top edges. For Height 50, ArrowWidth 20 and LineWidth
            // 10 this gives y1 10, y2 5, y3 40, y4 35.
            int y1 = m_iArrowWidth / 2;
            int y2 = y1 - m_iLineWidth / 2;
            int y3 = this.Height - m_iArrowWidth / 2;
            int y4 = y3 - m_iLineWidth / 2;

            // Opposite has the left run on the bottom row and the right run on the top row,
            // matching a line that rises from start to end.
            if(m_bOpposite)
            {
                if(m_bReverse)
                {
                    // Head at the bottom left pointing left, tip at (0, y3); the bottom run then
                    // starts at ArrowWidth so it meets the head's flat side.
                    p.AddPolygon (new Point[] {new Point(m_iArrowWidth, this.Height - m_iArrowWidth), new Point (m_iArrowWidth, this.Height), new Point (0, y3)});

                    p.AddRectangle(new Rectangle(new Point(m_iArrowWidth, y4), new Size(m_iCornerOffset - m_iArrowWidth, m_iLineWidth)));
                    // The vertical run spans from y2 to y3 plus half the line width, so it joins
                    // both horizontal runs.
                    p.AddRectangle (new Rectangle (new Point (m_iCornerOffset, y2), new Size (m_iLineWidth, this.Height - m_iArrowWidth + m_iLineWidth)));
                    p.AddRectangle (new Rectangle (new Point (m_iCornerOffset + m_iLineWidth, y2), new Size (this.Width - m_iCornerOffset - m_iLineWidth, m_iLineWidth)));

                }
                else
                {
                    p.AddRectangle(new Rectangle(new Point (0, y4), new Size(m_iCornerOffset, m_iLineWidth)));
                    p.AddRectangle (new Rectangle (new Point (m_iCornerOffset, y2), new Size (m_iLineWidth, this.Height - m_iArrowWidth + m_iLineWidth)));
                    // The right run stops ArrowWidth short of the edge, where the head begins.
                    p.AddRectangle (new Rectangle (new Point (m_iCornerOffset + m_iLineWidth, y2), new Size (this.Width - m_iCornerOffset - m_iLineWidth - m_iArrowWidth, m_iLineWidth)));

                    // Head at the top right, tip at (Width, y1).
                    p.AddPolygon (new Point[] {new Point(this.Width - m_iArrowWidth, 0), new Point (this.Width - m_iArrowWidth, m_iArrowWidth), new Point (this.Width, y1)});
                }
            }
            else
            {
                // Not opposite: the shape runs from top left to bottom right, as for a line that
                // falls or stays level.
                if(m_bReverse)
                {
                    p.AddPolygon (new Point[] {new Point(m_iArrowWidth, 0), new Point (m_iArrowWidth, m_iArrowWidth), new Point (0, y1)});

                    p.AddRectangle(new Rectangle(new Point(m_iArrowWidth, y2), new Size(m_iCornerOffset - m_iArrowWidth, m_iLineWidth)));
                    p.AddRectangle (new Rectangle (new Point (m_iCornerOffset, y2), new Size (m_iLineWidth, this.Height - m_iArrowWidth + m_iLineWidth)));
                    p.AddRectangle (new Rectangle (new Point (m_iCornerOffset + m_iLineWidth, y4), new Size (this.Width - m_iCornerOffset - m_iLineWidth, m_iLineWidth)));
                }
                else
                {
                    p.AddRectangle(new Rectangle(new Point (0, y2), new Size(m_iCornerOffset, m_iLineWidth)));
                    p.AddRectangle (new Rectangle (new Point (m_iCornerOffset, y2), new Size (m_iLineWidth, this.Height - m_iArrowWidth + m_iLineWidth)));
                    p.AddRectangle (new Rectangle (new Point (m_iCornerOffset + m_iLineWidth, y4), new Size (this.Width - m_iCornerOffset - m_iLineWidth - m_iArrowWidth, m_iLineWidth)));

                    // Head at the bottom right, tip at (Width, y3).
                    p.AddPolygon (new Point[] {new Point(this.Width - m_iArrowWidth, this.Height - m_iArrowWidth), new Point (this.Width - m_iArrowWidth, this.Height), new Point (this.Width, y3)});
                }
            }
            // The control's visible area becomes this outline, and pixels outside it are not
            // shown.
            this.Region = new Region(p);
            p.Dispose();
        }
    }
}
