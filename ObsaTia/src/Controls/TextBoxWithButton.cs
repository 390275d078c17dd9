/*
 * A text box with a small button docked inside it that appears only while the box has focus and
 * forwards its clicks as the ButtonClick event.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using APSTEnv;
using ObsaTia;

namespace ObsaTia.Controls
{
	public class TextBoxWithButton : Base.BaseTextBox
	{
		#region Property
		private Button m_btn;
		private EventHandler _buttonClick;
		private System.ComponentModel.Container components = null;
		#endregion
		#region Event
		/// <summary>
		/// The synchronized accessors lock on the instance while they change the handler list.
		/// </summary>
		public event EventHandler ButtonClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { _buttonClick += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { _buttonClick -= value; }
		}
		#endregion
		#region Construct
		public TextBoxWithButton() : base()
		{
			// The button must exist before InitalizeControls adds it to Controls.
			InitializeComponent();
			InitalizeControls();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null ) components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Method
		#region Initial
		/// <summary>
		/// 컴포넌트 설정
		/// </summary>
		private void InitializeComponent()
		{
			//
			// m_btn
			//
			m_btn = new Button();
			m_btn.BackColor = SystemColors.Control;
			m_btn.Dock = DockStyle.Right;
			m_btn.Location = new Point(17, 17);
			m_btn.Name = "m_btn";
			m_btn.Size = new Size(16, 16);
			m_btn.TabIndex = 0;
			m_btn.TabStop = false;
			m_btn.Visible = false;
			m_btn.Click += new EventHandler(InnerButtonClick);
		}
		#endregion
		#region Event
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus (e);
			if (! m_btn.Visible) m_btn.Visible = true;
		}
		protected override void OnLostFocus(EventArgs e)
		{
			// Keeps the button shown when focus only moved to the button itself, which is a child
			// of this control.
			if (! this.ContainsFocus)		m_btn.Visible = false;
			base.OnLostFocus (e);
		}
		protected override void OnLeave(EventArgs e)
		{
			if (m_btn.Visible)		m_btn.Visible = false;
			base.OnLeave (e);
		}
		protected override void OnTextAlignChanged(EventArgs e)
		{
			base.OnTextAlignChanged (e);
			// Docks the button on the side away from the text; right-aligned text puts the button
			// on the left.
			m_btn.Dock = TextAlign == HorizontalAlignment.Right ? DockStyle.Left : DockStyle.Right;
		}
		private void InnerButtonClick(object sender, EventArgs e)
		{
			// Handlers receive the inner button as sender, not the text box.
			if (_buttonClick != null) _buttonClick(sender, e);
		}
		#endregion
		#region Property
		/// <summary>
		/// 버튼을 반환한다.
		/// </summary>
		public Button InnerButton
		{
			get { return m_btn; }
		}
		/// <summary>
		/// 버튼 폭을 얻거나 셋팅한다
		/// </summary>
		public int ButtonWidth
		{
			get { return m_btn.Width; }
			set { m_btn.Width = value; }
		}
		#endregion
		#region Utility
		private void InitalizeControls()
		{
			Controls.Add(m_btn);
		}
		#endregion
		#endregion
    }
}
