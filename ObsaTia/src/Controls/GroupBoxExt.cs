/*
 * Extends a GroupBox to create a set number of radio buttons, lay them out in rows of at most
 * ColMax, and handle their checking itself. AutoCheck is turned off on each button, so a click
 * goes through RadioButtonClick, where BeforeChange can cancel the change before any button is
 * checked. When a button becomes checked, SelectedIndexChanged is raised. Changing any layout
 * property, or resizing the box, runs SetLocation again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace ObsaTia.Controls
{
	/// <summary>
	/// グループボックスの拡張クラス
	/// </summary>
	public class GroupBoxExt : GroupBox
	{
		#region イベント定義
		public event EventHandler SelectedIndexChanged;

		public event CancelEventHandler BeforeChange;
		#endregion
		
		/// <summary>
		/// "コンテーナ内"のRadioButtonを格納する配列
		/// </summary>
		RadioButton[] rb;

		/// <summary>
		/// Layout values in pixels that SetLocation reads. Each property setter for them runs the
		/// layout again at once.
		/// </summary>
		private int iTopMargin = 16;
		private int iMargin = 16;
		private int iDraft = 8;
		private int iColMax = 5;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GroupBoxExt()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		/// <summary>
		/// リサイズイベント
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			// The buttons are placed before the base call raises Resize, so Resize handlers
			// already see the new layout.
			SetLocation();
			base.OnResize(e);
		}

		/// <summary>
		/// いずれかのラジオボタンのチェックが切り替わったイベント
		/// </summary>
		private void RadioButtonCheckedChanged(object sender, System.EventArgs e)
		{
			//オリジナルイベント発生
            if (((RadioButton)sender).Checked && SelectedIndexChanged != null) SelectedIndexChanged(this, e);
            // Only the checked button takes a tab stop, so Tab enters the group at the current
            // selection.
            for (int i = 0; i < rb.Length; i++) rb[i].TabStop = rb[i].Checked;
		}

		/// <summary>
		/// ラジオボタンがクリックされたイベント
		/// </summary>
		private void RadioButtonClick(object sender, System.EventArgs e)
		{
			//オリジナルイベント発生
			if (!((RadioButton)sender).Checked)
			{
				CancelEventArgs myArgs = new CancelEventArgs(false);
				if (BeforeChange != null) BeforeChange(sender, myArgs);
				if (myArgs.Cancel)
				{
					// When the change is cancelled, focus returns to the checked button. If no
					// button is checked the index is -1, and focus stays on the clicked button.
					int wIndex = this.SelectedIndex;
					if (wIndex >= 0) rb[wIndex].Focus();
					return;
				}
				// Checks only the clicked button and unchecks the rest. Each change raises
				// CheckedChanged.
				for (int i = 0; i < rb.Length; i++) rb[i].Checked = rb[i].Equals(sender);
			}
		}

		/// <summary>
		/// インデックスで直接内容を参照
		/// </summary>
		public RadioButton this[int index]
		{
			get
			{
				if (rb == null) return null;
				if (index >= 0 && index < rb.Length) return rb[index];
				return null;
			}
		}

		/// <summary>
		/// ラジオボタン数
		/// </summary>
		public int ContainRadioButton
		{
			get
			{
				if (rb != null) return rb.Length;
				else return 0;
			}
			set
			{
				// The old buttons leave Controls before any new array is built. New buttons are
				// created only when the value is above 0.
				if (rb != null) Controls.Clear();
				
				if (value > 0)
				{
					rb = new RadioButton[value];
					for (int i = 0; i < rb.Length; i++)
					{
						rb[i] = new RadioButton();
                        rb[i].AutoCheck=false;
						rb[i].CheckedChanged += new EventHandler(RadioButtonCheckedChanged);
						//ラジオボタンクリックイベントの追加
						rb[i].Click += new System.EventHandler(this.RadioButtonClick);
						Controls.Add(rb[i]);
					}
					SetLocation();
				}
			}
		}

		/// <summary>
		/// 選択されているインデックスを返す
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				if (rb != null)
				{
					for (int i = 0; i < rb.Length; i++) if (rb[i].Checked) return i;
				}
				return -1;
			}
			set
			{
				if (rb != null)
				{
					// Checks the button at value and unchecks the others. A value out of range
					// unchecks them all. BeforeChange is not raised on this path, but
					// SelectedIndexChanged still is when a button becomes checked.
					for (int i = 0; i < rb.Length; i++) rb[i].Checked = (i == value);
				}
			}
		}

		/// <summary>
		/// ラジオボタングループの上端から先頭要素の位置までの距離
		/// </summary>
		public int TopMargin
		{
			get {return this.iTopMargin;}
			set
			{
				this.iTopMargin = value;
				SetLocation();
			}
		}

		/// <summary>
		/// ラジオボタングループの左端（右端）から先頭（最後尾）要素の位置までの距離
		/// </summary>
		public int LeftRightMargin
		{
			get{return this.iMargin;}
			set
			{
				this.iMargin = value;
				SetLocation();
			}
		}

		/// <summary>
		/// ラジオボタン間の間隔
		/// </summary>
		public int Draft
		{
			get{return this.iDraft;}
			set
			{
				this.iDraft = value;
				SetLocation();
			}
		}

		/// <summary>
		/// 配列最大..個ラジオボタンを折り返してはめこみ
		/// </summary>
		public int ColMax
		{
			get{return this.iColMax;}
			set
			{
				this.iColMax = value;
				SetLocation();
			}
		}
		/// <summary>
		/// 画面表示されているラジオボタンインデックスを返す
		/// </summary>
		/// <param name="target"></param>
		/// <returns></returns>
		public int GetRadioButtonShowIndex(RadioButton target)
		{

			// A button that is not in the group also gives 0, the same result as the first button.
			for (int i = 0; i < rb.Length; i++)
			{
				if (target.Equals(rb[i])) return i;
			}

			return 0;
		}

		/// <summary>
		/// 管理している内容を位置を設定します
		/// </summary>
		private void SetLocation()
		{
			if (rb != null)
			{
				int wColCount = (rb.Length > iColMax) ? iColMax : rb.Length;										//横並びの数
				int wRowCount = (rb.Length > iColMax) ? (int)Math.Ceiling((double)rb.Length / iColMax) : 1;		//縦並びの数
				// For example, a width of 400 with the default margins and three buttons gives
				// (400 - 32 - (24 - 1)) / 3 = 115. The buttons then start at 16, 139 and 262.
				int wWidth = (this.Width - iMargin * 2 - (iDraft * wColCount - 1)) / wColCount;					//順次ボタンのサイズを適正化するための横幅を計算
				for (int i = 0; i < wRowCount; i++)
				{
					for (int j = 0; j < wColCount; j++)
					{
						// With 7 buttons and ColMax 5 there are ceil(7 / 5) = 2 rows. The second
						// row holds indexes 5 and 6, then breaks when the index reaches 7.
						int wNum = i * iColMax + j;
						if (wNum >= rb.Length)
						{
							break;
						}
						rb[wNum].Height = 28;
						// Every row is a fixed 28 pixels high, placed below TopMargin.
						rb[wNum].Top = iTopMargin + rb[wNum].Height * i;
						rb[wNum].Width = wWidth;
						rb[wNum].Left = iMargin + j * wWidth + j * iDraft;
					}
				}
			}
		}

	}
}
