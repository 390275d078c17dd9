/*
 * Two WinForms controls. TiltArrowLabel clips itself to a slanted arrow by rebuilding its Region
 * on every paint, on every resize and whenever ArrowWidth, Reverse or Opposite changes.
 * NumericUpDownWithToolTip raises NumberChanged on each text change and puts a tooltip showing its
 * Minimum and Maximum on its child controls.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;

namespace ObsaTia.Controls
{
	/// <summary>
	/// 斜めの矢印の形に切り抜いたラベル
	/// </summary>
	public class TiltArrowLabel : System.Windows.Forms.Label
	{
		/// <summary>
		/// Also the default shape scale: 12 gives a quarter unit i of 3 in RePaint.
		/// </summary>
		private int				m_iArrowWidth = 12;
		private bool			m_bReverse;
		private bool			m_bOpposite;
		private System.ComponentModel.Container components = null;
		public TiltArrowLabel()
		{
			InitializeComponent();
			// The border is forced off, and the read-only BorderStyle property below hides the
			// setter on this type.
			base.BorderStyle = BorderStyle.None;
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)	components.Dispose();

			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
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
		public new BorderStyle BorderStyle 
		{
			get{return base.BorderStyle;}
		}
		public int ArrowWidth
		{
			get{return m_iArrowWidth;}
			set
			{
				if(value > 0)
				{
					// Rounded down to a multiple of 4, so 14 becomes 12 and 1 to 3 become 0. Zero
					// and negative values are ignored.
					m_iArrowWidth = value / 4 * 4;
					RePaint();
				}
			}
		}
		public bool Reverse
		{
			get{return m_bReverse;}
			set{m_bReverse = value;RePaint();}
		}
		public bool Opposite
		{
			get{return m_bOpposite;}
			set{m_bOpposite = value;RePaint();}
		}
		private void RePaint()
		{
			// Every coordinate is a multiple of i, a quarter of the arrow width. With width 12,
			// the non-reversed, non-opposite shape has a shaft band from (0,0)-(0,6) down to
			// (W-12,H-9)-(W-12,H-3), and a head triangle pointing right from x=W-12 to (W,H-6).
			// Reverse mirrors the shape left to right; Opposite mirrors it top to bottom.
			int	i = m_iArrowWidth / 4;
			System.Drawing.Drawing2D.GraphicsPath  gp = new System.Drawing.Drawing2D.GraphicsPath();
			if(m_bReverse)	//反転
			{
				if(m_bOpposite)	//上後固定
				{
					gp.AddPolygon(new Point[] { new Point(m_iArrowWidth ,i)
												  ,new Point(Width,Height-i*2)
												  ,new Point(Width,Height)
												  ,new Point(m_iArrowWidth,i*3)});
					gp.AddPolygon(new Point[] { new Point(0,i*2)
												  ,new Point(m_iArrowWidth , 0)
												  ,new Point(m_iArrowWidth , m_iArrowWidth)});
				}																																	    
				else			//下前固定																			
				{																																	
					gp.AddPolygon(new Point[] { new Point(m_iArrowWidth,Height- i * 3)
												  ,new Point(Width,0)
												  ,new Point(Width,i*2)
												  ,new Point(m_iArrowWidth,Height-i )});
					gp.AddPolygon(new Point[] { new Point(0,Height-i*2)
												  ,new Point(m_iArrowWidth ,Height-m_iArrowWidth)
												  ,new Point(m_iArrowWidth,Height)});
		
				}
			}																															     
			else			//正転																					     
			{																																     
				if(m_bOpposite)	//上後固定																		     
				{																																     
					gp.AddPolygon(new Point[] { new Point(0,Height-i*2)
												  ,new Point(Width-m_iArrowWidth , i)
												  ,new Point(Width-m_iArrowWidth,i*3)
												  ,new Point(0,Height)});
					gp.AddPolygon(new Point[] { new Point(Width-m_iArrowWidth,0)
												  ,new Point(Width,i*2)
												  ,new Point(Width-m_iArrowWidth,m_iArrowWidth)});
				}
				else			//下前固定
				{
					gp.AddPolygon(new Point[] { new Point(0,0)
												  ,new Point(Width-m_iArrowWidth,Height-i * 3)
												  ,new Point(Width-m_iArrowWidth,Height-i)
												  ,new Point(0,i*2)});
					gp.AddPolygon(new Point[] { new Point(Width-m_iArrowWidth,Height-m_iArrowWidth)
												  ,new Point(Width,Height-i*2)
												  ,new Point(Width-m_iArrowWidth,Height)});
		
				}
			}
            // The new Region replaces the old one, and the path is disposed once the region has
            // been built from it.
            this.Region = new System.Drawing.Region(gp);
			gp.Dispose();
		}
	}
	/// <summary>
	/// ツールチップ付きの数値UPDOWNCONTROLINCLASS
	/// </summary>
	public class NumericUpDownWithToolTip : System.Windows.Forms.NumericUpDown
	{
		public event EventHandler NumberChanged;
		System.Windows.Forms.ToolTip m_tt;
		public void SetToolTip(System.Windows.Forms.ToolTip tt)
		{
			m_tt = tt;
			// The text is formatted from Minimum and Maximum at call time, so ToolTipUpdate must
			// run after the range changes.
			string sz = ObsaTia.Class.StringManager.GetString(
				APSTEnv.SMK.NumericUpDownEx_ToolTip,
				this.Minimum,this.Maximum);
			Control.ControlCollection cc = this.Controls;

			// Set on each child control, so the hint shows over the parts of the control the mouse
			// actually sits on.
			foreach(Control c in cc)
			{
				tt.SetToolTip(c,sz);
			}
		}
		protected override void OnTextChanged(EventArgs e)
		{
			// NumberChanged is raised before base.OnTextChanged, so its handlers run before
			// TextChanged subscribers.
			if(this.NumberChanged!=null)
			{
				this.NumberChanged(this,e);
			}
			base.OnTextChanged (e);
		}
		public void ToolTipUpdate()
		{
			// Does nothing until SetToolTip has supplied a ToolTip.
			if(m_tt!=null)
			{
				this.SetToolTip(m_tt);
			}

		}

	}
}
