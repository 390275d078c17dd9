/*
 * A text box that carries a small image button, created hidden and docked to one edge. The button
 * appears while the box has focus and hides when focus leaves the control altogether. Clicks on it
 * are forwarded to subscribers of ButtonClick through a private delegate, and its docking edge
 * flips with the text alignment.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObsaTia.Controls
{
	/// <summary>
	/// TextBoxWithTriangularButton の概要の説明です。
	/// </summary>
	public class TextBoxWithTriangularButton : ObsaTia.Controls.Base.BaseTextBox
	{
		/// <summary>
		/// ボタンコントロールのフィールド
		/// </summary>
		private System.Windows.Forms.Button m_btn;	// ボタン
		private System.EventHandler m_buttonClick = null;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// ボタン押下時に単発的に一度だけ発生するイベント
		/// </summary>
		public event System.EventHandler ButtonClick
		{
			add
			{
				m_buttonClick += value;	// ボタン押下時イベント
			}
			remove
			{
				m_buttonClick -= value;	// ボタン押下時イベント
			}
		}

		/// <summary>
		/// 略してマジックボタン
		/// </summary>
		public  TextBoxWithTriangularButton()
		{
			// InitializeComponent must run first, because InitalizeControls adds the button it
			// creates to the child controls.
			InitializeComponent();
			InitalizeControls();	// Some Control initialize
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && this.components != null )
				this.components.Dispose();
			base.Dispose( disposing );
		}

		#region コンポーネント デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(TextBoxWithTriangularButton));
			this.m_btn = new System.Windows.Forms.Button();
			//
			// m_btn
			//
			this.m_btn.BackColor = System.Drawing.SystemColors.Control;
			this.m_btn.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_btn.Image = ((System.Drawing.Image)(resources.GetObject("m_btn.Image")));
			this.m_btn.Location = new System.Drawing.Point(17, 17);
			this.m_btn.Name = "m_btn";
			this.m_btn.Size = new System.Drawing.Size(16, 16);
			this.m_btn.TabIndex = 0;
			this.m_btn.TabStop = false;
			this.m_btn.Visible = false;
			this.m_btn.Click += new System.EventHandler(this.InnerButtonClick);
		}
		#endregion

		// Focusされた
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);

			if( this.m_btn.Visible == false )
				this.m_btn.Visible = true;
		}

		// Focusがはずれた
		protected override void OnLostFocus(EventArgs e)
		{
			// ContainsFocus stays true while focus is on the child button, so clicking the button
			// keeps it visible. OnLeave hides it once focus leaves both the box and the button.
			if( this.ContainsFocus == false )
				this.m_btn.Visible = false;

			base.OnLostFocus(e);
		}
		protected override void OnLeave(EventArgs e)
		{
			if( this.m_btn.Visible == true )
				this.m_btn.Visible = false;

			base.OnLeave(e);
		}

		protected override void OnTextAlignChanged(EventArgs e)
		{
			base.OnTextAlignChanged (e);

			// Right-aligned text docks the button on the left; any other alignment docks it on the
			// right.
			this.m_btn.Dock = base.TextAlign == HorizontalAlignment.Right ? DockStyle.Left : DockStyle.Right;
		}

		private void InnerButtonClick(object sender, System.EventArgs e)
		{
			// The sender passed on is the inner button, not this text box.
			if (m_buttonClick != null) {
				m_buttonClick(sender, e);
			}
		}

		/// <summary>
		/// Button
		/// </summary>
		public Button InnerButton
		{
			get { return this.m_btn; }
		}


		public int ButtonWidth
		{
			get { return this.m_btn.Width; }
			set { this.m_btn.Width = value; }
		}

		/// <summary>
		/// Member Control の初期化
		/// </summary>
		private void InitalizeControls()
		{
			this.Controls.Add( this.m_btn );
		}
	}
}
