/*
 * Shows an IPv4-style address as four numeric text boxes with dot labels between them, inside a
 * bordered Label. The key handlers accept only digits and move the caret between boxes, using each
 * box's Tag (0 to 3) as its position. The TextChanged handler trims each box to a value of at most
 * 255 and then raises AddressTextChanged. LocationSet spreads the boxes across the current width
 * on every layout pass. Address packs the four values into one int with the first box in the top
 * byte, and SetAddress and GetAddress move the four values as separate bytes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ObsaTia.Controls
{
	/// <summary>
	/// AddressTextBox の概要の説明です。
	/// </summary>
	public class AddressTextBox : Label
	{
		#region イベント定義
		/// <summary>
		/// Raised with this control as sender after the text of any of the four boxes changes,
		/// including changes made by Address, SetAddress and Reset.
		/// </summary>
		public event EventHandler AddressTextChanged;
		#endregion

		#region デザイナ部品宣言
		/// <summary>
		/// 4つの入力枠
		/// </summary>
		private System.Windows.Forms.TextBox txtAddress1,txtAddress2,txtAddress3,txtAddress4;

		/// <summary>
		/// 3つの区切り記号（.）
		/// </summary>
		private System.Windows.Forms.Label lblDot1,lblDot2,lblDot3;
		#endregion

		#region  デザイナ変数宣言
		/// <summary>
		/// 必須のデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public AddressTextBox()
		{
			InitializeComponent();
			InitializeControls();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) components.Dispose();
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
			this.txtAddress1 = new System.Windows.Forms.TextBox();
			this.lblDot1 = new System.Windows.Forms.Label();
			this.txtAddress2 = new System.Windows.Forms.TextBox();
			this.lblDot2 = new System.Windows.Forms.Label();
			this.txtAddress3 = new System.Windows.Forms.TextBox();
			this.lblDot3 = new System.Windows.Forms.Label();
			this.txtAddress4 = new System.Windows.Forms.TextBox();
			// 
			// txtAddress1
			// 
			this.txtAddress1.AutoSize = false;
			this.txtAddress1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtAddress1.Location = new System.Drawing.Point(17, 17);
			this.txtAddress1.Name = "txtAddress1";
			this.txtAddress1.Size = new System.Drawing.Size(100, 19);
			this.txtAddress1.TabIndex = 0;
			this.txtAddress1.Text = "";
			this.txtAddress1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtAddress1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddressKeyDown);
			this.txtAddress1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressKeyPress);
			this.txtAddress1.TextChanged += new System.EventHandler(this.AddressTextChange);
			// 
			// lblDot1
			// 
			this.lblDot1.BackColor = System.Drawing.SystemColors.Window;
			this.lblDot1.Location = new System.Drawing.Point(131, 17);
			this.lblDot1.Name = "lblDot1";
			this.lblDot1.TabIndex = 0;
			this.lblDot1.Text = ".";
			this.lblDot1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtAddress2
			// 
			this.txtAddress2.AutoSize = false;
			this.txtAddress2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtAddress2.Location = new System.Drawing.Point(219, 17);
			this.txtAddress2.Name = "txtAddress2";
			this.txtAddress2.Size = new System.Drawing.Size(100, 19);
			this.txtAddress2.TabIndex = 0;
            this.txtAddress2.TabStop = false;
			this.txtAddress2.Text = "";
			this.txtAddress2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtAddress2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddressKeyDown);
			this.txtAddress2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressKeyPress);
			this.txtAddress2.TextChanged += new System.EventHandler(this.AddressTextChange);
			// 
			// lblDot2
			// 
			this.lblDot2.BackColor = System.Drawing.SystemColors.Window;
			this.lblDot2.Location = new System.Drawing.Point(333, 17);
			this.lblDot2.Name = "lblDot2";
			this.lblDot2.TabIndex = 0;
			this.lblDot2.Text = ".";
			this.lblDot2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtAddress3
			// 
			this.txtAddress3.AutoSize = false;
			this.txtAddress3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtAddress3.Location = new System.Drawing.Point(421, 17);
			this.txtAddress3.Name = "txtAddress3";
			this.txtAddress3.Size = new System.Drawing.Size(100, 19);
			this.txtAddress3.TabIndex = 0;
            this.txtAddress3.TabStop = false;
			this.txtAddress3.Text = "";
			this.txtAddress3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtAddress3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddressKeyDown);
			this.txtAddress3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressKeyPress);
			this.txtAddress3.TextChanged += new System.EventHandler(this.AddressTextChange);
			// 
			// lblDot3
			// 
			this.lblDot3.BackColor = System.Drawing.SystemColors.Window;
			this.lblDot3.Location = new System.Drawing.Point(602, 28);
			this.lblDot3.Name = "lblDot3";
			this.lblDot3.TabIndex = 0;
			this.lblDot3.Text = ".";
			this.lblDot3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtAddress4
			// 
			this.txtAddress4.AutoSize = false;
			this.txtAddress4.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtAddress4.Location = new System.Drawing.Point(690, 28);
			this.txtAddress4.Name = "txtAddress4";
			this.txtAddress4.Size = new System.Drawing.Size(100, 19);
			this.txtAddress4.TabIndex = 0;
            this.txtAddress4.TabStop = false;
			this.txtAddress4.Text = "";
			this.txtAddress4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtAddress4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddressKeyDown);
			this.txtAddress4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AddressKeyPress);
			this.txtAddress4.TextChanged += new System.EventHandler(this.AddressTextChange);
			// 
			// AddressTextBox
			// 
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Size = new System.Drawing.Size(352, 150);
		}
		#endregion

		/// <summary>
		/// レイアウトイベント
		/// Layout follows every resize and also the scaling of the fields, so the fields fit
		/// the box after a dialog is scaled to its font (a placement on Resize was scaled again).
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);

			LocationSet();
		}

		/// <summary>
		/// テキストボックスキー押下イベントの処理プロシージャ
		/// </summary>
		private void AddressKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			TextBox txtAddress = (TextBox)sender;

			// Only a Right arrow at the end of the text or a Left arrow at its start leaves the
			// box. Any other caret position keeps the normal arrow behaviour.
			switch (e.KeyData)
			{
				case Keys.Right:
					//右矢印でカーソルが最終位置にある場合
					if (txtAddress.SelectionStart == txtAddress.TextLength)
					{
						MoveNextNote(txtAddress);
						e.Handled = true;
					}
					break;
				case Keys.Left:
					//左矢印でカーソルが最左位置にある場合
					if (txtAddress.SelectionStart == 0)
					{
						MovePrevNote(txtAddress);
						e.Handled = true;
					}
					break;
			}

		}

		/// <summary>
		/// テキストボックスキー押下イベントの処理プロシージャ
		/// </summary>
		private void AddressKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			TextBox txtAddress = (TextBox)sender;

			//制御コードの場合
			if (e.KeyChar < (char)' ' || e.KeyChar == 127) return;

			//. が入力された場合
			if (e.KeyChar == (char)'.')
			{
				//床の値だけを残す
				if (txtAddress.SelectionStart != 0) MoveNextNote(txtAddress);
				e.Handled = true;	//ここまで
				return;
			}

			//数値以外の場合
			if (!Char.IsNumber(e.KeyChar))
			{
				e.Handled = true;	//ここまで
				return;
			}

			//入力文字数最大値以上の場合
			if (txtAddress.SelectionLength == 0 && txtAddress.TextLength >= 3)
			{
				e.Handled = true;
				return;
			}
		}

		/// <summary>
		/// 次項目に移動させます（端子）
		/// </summary>
		private void MoveNextNote(TextBox tb)
		{
			// SelectNextControl is called with tabStopOnly false, so it can reach boxes 2 to 4
			// even though their TabStop is off. Tab therefore enters the control only at the first
			// box. From the last box (Tag 3) nothing happens.
			int index = (int)tb.Tag;
			if (index < 3) SelectNextControl(tb, true, false, false, false);
		}

		/// <summary>
		/// 前項目に移動させます（端子）
		/// </summary>
		private void MovePrevNote(TextBox tb)
		{
			int index = (int)tb.Tag;
			if (0 < index)
			{
				SelectNextControl(tb, false, false, false, false);
				// After focus moves back, the caret goes to the end of the previous box. For
				// example, Left at the start of the box with Tag 2 lands at the end of the box
				// with Tag 1.
				TextBox TextBoxToMove = this[index -1];
				TextBoxToMove.SelectionStart = TextBoxToMove.TextLength;
			}
		}

		/// <summary>
		/// テキスト変更イベント
		/// </summary>
		private void AddressTextChange(object sender, System.EventArgs e)
		{
			TextBox txtAddress = (TextBox)sender;
			
			//バイトの範囲値以外の場合
			if (txtAddress.Text != ByteOnly(txtAddress.Text))
			{
				txtAddress.Text = ByteOnly(txtAddress.Text);
				txtAddress.SelectionStart = txtAddress.TextLength;
			}
			//三ケタ目ならば次のセル編集へ回す
			else if (txtAddress.Text.Length >= 3 && txtAddress.SelectionStart == 3 && txtAddress.Focused) MoveNextNote(txtAddress);
			
			if (AddressTextChanged != null) AddressTextChanged(this, new EventArgs());
		}

		/// <summary>
		/// インデックスでテキストボックスへのアクセス
		/// </summary>
		public TextBox this[int index]
		{
			// Any index outside 0 to 3 gives null.
			get
			{
				switch (index)
				{
					case 0:
						return txtAddress1;
					case 1:
						return txtAddress2;
					case 2:
						return txtAddress3;
					case 3:
						return txtAddress4;
					default:
						return null;
				}
			}
		}

		/// <summary>
		/// ＩＰアドレス情報取得
		/// </summary>
		/// <value>４つの０以上２５５未満の数値を内蔵したＩＰアドレス値を返します。</value>
		public int Address
		{
			get
			{
				uint R = 0;
				if (txtAddress1.Text != "") R += Convert.ToUInt32(txtAddress1.Text);
				R <<= 8;
				if (txtAddress2.Text != "") R += Convert.ToUInt32(txtAddress2.Text);
				R <<= 8;
				if (txtAddress3.Text != "") R += Convert.ToUInt32(txtAddress3.Text);
				R <<= 8;
				if (txtAddress4.Text != "") R += Convert.ToUInt32(txtAddress4.Text);

				return (int)R;
			}
			set
			{
				if (value == 0)
				{
					//ブランクの場合
					txtAddress1.Text = "";
					txtAddress2.Text = "";
					txtAddress3.Text = "";
					txtAddress4.Text = "";
				}
				else
				{
					//Byte値の場合
					txtAddress1.Text = Convert.ToString((uint)value >> 24);
					txtAddress2.Text = Convert.ToString((value & 0x00ff0000) >> 16);
					txtAddress3.Text = Convert.ToString((value & 0x0000ff00) >> 8);
					txtAddress4.Text = Convert.ToString(value & 0x000000ff);
				}
			}
		}

		/// <summary>
		/// 再設定する
		/// </summary>
		public void Reset()
		{
			// Writing the value back through Address normalizes the text. For example, "007"
			// becomes "7", and an all-zero address becomes four blank boxes.
			int wAddress = Address;
			this.Address = wAddress;
		}

		/// <summary>
		/// ３ケタ文字列にしてセットする
		/// </summary>
		public void SetAddress(byte adr1, byte adr2, byte adr3, byte adr4)
		{
			// Each byte is written in plain decimal, so 5 becomes "5". Every one of these
			// assignments raises AddressTextChanged.
			this.txtAddress1.Text = Convert.ToString(adr1);
			this.txtAddress2.Text = Convert.ToString(adr2);
			this.txtAddress3.Text = Convert.ToString(adr3);
			this.txtAddress4.Text = Convert.ToString(adr4);
		}
		/// <summary>
		/// 画面入力情報をコードへ変換し出力
		/// </summary>
		public void GetAddress(out byte adr1, out byte adr2, out byte adr3, out byte adr4)
		{
			// The TextChanged filter keeps the text of each box to a value of at most 255, so
			// these conversions stay within byte range. An empty box gives 0.
			adr1 = (this.txtAddress1.Text == "") ? (byte)0 : Convert.ToByte(this.txtAddress1.Text);
			adr2 = (this.txtAddress2.Text == "") ? (byte)0 : Convert.ToByte(this.txtAddress2.Text);
			adr3 = (this.txtAddress3.Text == "") ? (byte)0 : Convert.ToByte(this.txtAddress3.Text);
			adr4 = (this.txtAddress4.Text == "") ? (byte)0 : Convert.ToByte(this.txtAddress4.Text);
		}

		#region プライベート

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitializeControls()
		{
			// These Tag values are the positions that MoveNextNote, MovePrevNote and the indexer
			// depend on.
			this.txtAddress1.Tag = 0;
			this.txtAddress2.Tag = 1;
			this.txtAddress3.Tag = 2;
			this.txtAddress4.Tag = 3;

            // The empty menus take the place of the text boxes' default edit menu.
            this.txtAddress1.ContextMenu = new ContextMenu();
            this.txtAddress2.ContextMenu = new ContextMenu();
            this.txtAddress3.ContextMenu = new ContextMenu();
            this.txtAddress4.ContextMenu = new ContextMenu();

            // The boxes and dots are added in display order, which is also the order
            // SelectNextControl walks, since every TabIndex is 0.
            Controls.Add(txtAddress1);
			Controls.Add(lblDot1);
			Controls.Add(txtAddress2);
			Controls.Add(lblDot2);
			Controls.Add(txtAddress3);
			Controls.Add(lblDot3);
			Controls.Add(txtAddress4);

			//デザイナ調整余白を測る意味の過去の位置。3回目2003.05.21 
			txtAddress1.Top = 0;
			lblDot1.Top = 0;
			lblDot1.Width = 2;
			txtAddress2.Top = 0;
			lblDot2.Top = 0;
			lblDot2.Width = 2;
			txtAddress3.Top = 0;
			lblDot3.Top = 0;
			lblDot3.Width = 2;
			txtAddress4.Top = 0;

			LocationSet();
		}

		/// <summary>
		/// 内容物を見やすいように位置を調製します
		/// </summary>
		private void LocationSet()
		{
			// For example, at the designer width of 352 with dots 2 wide, x = (352 - 6) / 4 = 86.
			// The boxes start at 0, 88 and 176, and the fourth starts at 264 with width 88, which
			// absorbs the remainder from the integer division.
			int x = this.Width;
			x = x - lblDot1.Width - lblDot2.Width - lblDot3.Width; //「．」のデザイナ調整余白を減する
			x = x / 4;	//「．」のデザイナ調整 2003.05.21

			int iX = 0;
			txtAddress1.Left = iX;
			txtAddress1.Width = x;
			txtAddress1.Height = this.Height;
			iX += txtAddress1.Width;

			lblDot1.Left = iX;
			lblDot1.Height = this.Height;	//2003.05.21 
			iX += lblDot1.Width;

			txtAddress2.Left = iX;
			txtAddress2.Width = x;
			txtAddress2.Height = this.Height;
			iX += txtAddress2.Width;

			lblDot2.Left = iX;
			lblDot2.Height = this.Height;	//2003.05.21 
			iX += lblDot2.Width;

			txtAddress3.Left = iX;
			txtAddress3.Width = x;
			txtAddress3.Height = this.Height;
			iX += txtAddress3.Width;

			lblDot3.Left = iX;
			lblDot3.Height = this.Height;	//2003.05.21 
			iX += lblDot3.Width;

			txtAddress4.Left = iX;
			txtAddress4.Width = this.Width - iX;
			txtAddress4.Height = this.Height;
		}

		/// <summary>
		/// バイト値範囲値以上かをテスト
		/// </summary>
		private string ByteOnly(string sz)
		{
			// Keeps only characters below code 255 that Char.IsDigit accepts, and stops before
			// the first digit that would exceed 255. For example, "25a9" becomes "25".
			string szR = "";
			char[] szCharacter = sz.ToCharArray();
			for (int i = 0; i < szCharacter.Length; i++)
			{
				//数値で0以下かつ255以上ではない場合
				if (Char.IsDigit(szCharacter[i]) && szCharacter[i] < (char)255)
				{
					//バイト範囲を満たす半角数値ならば
					if (Convert.ToInt32(szR + szCharacter[i]) > 255) return szR;
					// Another example: "300" keeps "30", because adding the last 0 would make 300.
					szR +=  szCharacter[i];
				}
			}
			return szR;
		}
		#endregion

	}
}
