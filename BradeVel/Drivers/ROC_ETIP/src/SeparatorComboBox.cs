using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// A combo box that draws its items itself, with a separator line above the items whose
	/// indices SetSeparator names (in the owner-draw modes).
	/// </summary>
	public class SeparatorComboBox : ComboBox
	{
		private ArrayList m_Separators = new ArrayList();
		private Color m_SeparatorColor = SystemColors.GrayText;
		private int m_SeparatorWidth = 1;
		private DashStyle m_SeparatorStyle = DashStyle.Solid;
		private int m_SeparatorMargin = 1;
		private bool m_AutoAdjustItemHeight = false;

		public Color SeparatorColor
		{
			get { return m_SeparatorColor; }
			set { m_SeparatorColor = value; }
		}

		public int SeparatorWidth
		{
			get { return m_SeparatorWidth; }
			set { m_SeparatorWidth = value; }
		}

		public DashStyle SeparatorStyle
		{
			get { return m_SeparatorStyle; }
			set { m_SeparatorStyle = value; }
		}

		/// <summary>
		/// Space above and below the separator line.
		/// </summary>
		public int SeparatorMargin
		{
			get { return m_SeparatorMargin; }
			set { m_SeparatorMargin = value; }
		}

		/// <summary>
		/// In OwnerDrawVariable mode, makes an item with a separator taller by the line and its
		/// margins.
		/// </summary>
		public bool AutoAdjustItemHeight
		{
			get { return m_AutoAdjustItemHeight; }
			set { m_AutoAdjustItemHeight = value; }
		}

		/// <summary>
		/// Draws a separator above the item at index (it stays when the items are refilled).
		/// </summary>
		public void SetSeparator(int index)
		{
			if (!m_Separators.Contains(index))
				m_Separators.Add(index);
		}

		private int SeparatorHeight
		{
			get { return m_SeparatorWidth + 2 * m_SeparatorMargin; }
		}

		protected override void OnMeasureItem(MeasureItemEventArgs e)
		{
			base.OnMeasureItem(e);
			if (m_AutoAdjustItemHeight && m_Separators.Contains(e.Index))
				e.ItemHeight += SeparatorHeight;
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			base.OnDrawItem(e);
			if (e.Index < 0 || e.Index >= Items.Count)
				return;
			e.DrawBackground();
			Rectangle bounds = e.Bounds;
			// The line is drawn in the list only, not in the edit part of the combo.
			if (m_Separators.Contains(e.Index) && (e.State & DrawItemState.ComboBoxEdit) == 0)
			{
				using (Pen pen = new Pen(m_SeparatorColor, m_SeparatorWidth))
				{
					pen.DashStyle = m_SeparatorStyle;
					int y = bounds.Top + m_SeparatorMargin + m_SeparatorWidth / 2;
					e.Graphics.DrawLine(pen, bounds.Left, y, bounds.Right, y);
				}
				if (m_AutoAdjustItemHeight && DrawMode == DrawMode.OwnerDrawVariable)
				{
					bounds.Y += SeparatorHeight;
					bounds.Height -= SeparatorHeight;
				}
			}
			using (Brush brush = new SolidBrush(e.ForeColor))
			{
				e.Graphics.DrawString(Items[e.Index].ToString(), e.Font, brush, bounds);
			}
			e.DrawFocusRectangle();
		}
	}
}
