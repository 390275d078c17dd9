/*
 * A TextBox whose background switches between the window color and the gray-text color as it is
 * disabled and enabled, while leaving any other custom background color alone.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using APSTEnv;
using ObsaTia.Class;

namespace ObsaTia.Controls.Base
{
	/// <summary>
	/// TextBoxBase에 대한 요약 설명입니다.
	/// </summary>
	public class BaseTextBox : TextBox
	{
		private System.ComponentModel.Container components = null;

		public static readonly Color Text_Default_Color = SystemColors.Window;
		public static readonly Color Text_Selected_Color = Color.FromArgb(216, 228, 248);
		public static readonly Color Text_Disable_Color = SystemColors.GrayText; 


		public BaseTextBox(IContainer container)
		{
			//
			// Windows 폼 디자이너 지원에 필요합니다.
			//
			container.Add(this);
			InitializeComponent();
		}

		public BaseTextBox() : base()
		{
			//
			// Windows 폼 디자이너 지원에 필요합니다.
			//
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Initialize
		private void InitializeComponent()
		{
			BackColor = SystemColors.Window;
		}		
		#endregion
		#region Property & Event
		/// <summary>
		/// Only the stock pair of colors is swapped, so a background set to any other color
		/// survives an Enabled toggle; e.g. disabling with a Window background turns it GrayText,
		/// and enabling again restores Window.
		/// </summary>
		protected override void OnEnabledChanged (EventArgs e)
		{
			if (! Enabled)
			{
				if (BackColor == BaseTextBox.Text_Default_Color)
				base.BackColor = BaseTextBox.Text_Disable_Color;
			}
			else
			{
				if (BackColor == BaseTextBox.Text_Disable_Color)
					base.BackColor = BaseTextBox.Text_Default_Color;
			}
			base.OnEnabledChanged (e);
		}
		public override Color BackColor
		{
			get { return base.BackColor; }
			set 
			{
				// While disabled and still showing the default color, the assigned value is
				// dropped and the disabled color is kept instead.
				if (! Enabled && BackColor == BaseTextBox.Text_Default_Color)
				{
					base.BackColor = BaseTextBox.Text_Disable_Color;
					return;
				}
				base.BackColor = value;
			}
		}
		#endregion
	}
}
