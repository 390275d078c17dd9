/*
 * Dialog that lets the user pick one of eleven data types, or Cancel, from a 3-by-4 grid of
 * labels. Each label's Tag holds the data-type number, which also indexes T_Symbol.DataTypeName.
 * Clicks, arrow keys and mouse hover all find the label by scanning al_Label. The DataType setter
 * is the one place that stores the selection and recolors the labels. Clicking a type sets
 * DataType and returns OK, while Cancel returns without changing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using APSTEnv;
using ObsaTia.Class;

namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// データタイプ選択ダイアログ
	/// </summary>
	public class DataTypeExceptBit_NoneSelector : ObsaTia.Controls.SelectorDialog
	{
		#region データタイプ定数宣言 =====================================

		/// <summary>選択中のデータタイプ</summary>
		private short m_iDataType = 0;

		/// <summary>ラベル配列</summary>
		private Label[] al_Label;
		/// <summary>キャンセル終了ラベル</summary>
		private Label lblCancel;
		/// <summary>16Bit(符号付二進数)ラベル</summary>
		private Label lbl16BitSigned;
		/// <summary>16Bit(符号無二進数)ラベル</summary>
		private Label lbl16BitUnSigned;
		/// <summary>16Bit(16進数)ラベル</summary>
		private Label lbl16BitHex;
		/// <summary>16Bit(BCD)ラベル</summary>
		private Label lbl16BitBCD;
		/// <summary>32Bit(BCD)ラベル</summary>
		private Label lbl32BitBCD;
		/// <summary>32Bit(16進数)ラベル</summary>
		private Label lbl32BitHex;
		/// <summary>32Bit(符号無二進数)ラベル</summary>
		private Label lbl32BitUnSigned;
		/// <summary>32Bit(符号付二進数)ラベル</summary>
		private Label lbl32BitSigned;
		/// <summary>FLOATラベル</summary>
		private Label lblFloat;
		/// <summary>DOUBLEラベル</summary>
		private Label lblDouble;
		/// <summary>文字列ラベル</summary>
		private Label lblString;

		#endregion

		private System.ComponentModel.Container components;
		/// <summary>
		/// Matches the designer's starting BackColor, so restoring it makes a label look unselected
		/// again.
		/// </summary>
		private readonly Color DefaultColor = SystemColors.ControlLight;
		private readonly Color SelectColor = SystemColors.ControlLightLight;
		private readonly Color ActiveColor = SystemColors.InactiveCaption;

		#region 基本メソッド
		/// <summary>
		/// データ選択ダイアログコンストラクタ
		/// </summary>
		public DataTypeExceptBit_NoneSelector()
		{
			InitializeComponent();

			// Must run after InitializeComponent. The designer leaves string Tags on two labels,
			// and every (short)tmp.Tag cast would throw until they are replaced with shorts here.
			InitializeControls();
		}

		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.lblCancel = new System.Windows.Forms.Label();
			this.lbl16BitSigned = new System.Windows.Forms.Label();
			this.lbl16BitUnSigned = new System.Windows.Forms.Label();
			this.lbl16BitHex = new System.Windows.Forms.Label();
			this.lbl16BitBCD = new System.Windows.Forms.Label();
			this.lbl32BitBCD = new System.Windows.Forms.Label();
			this.lbl32BitHex = new System.Windows.Forms.Label();
			this.lbl32BitUnSigned = new System.Windows.Forms.Label();
			this.lbl32BitSigned = new System.Windows.Forms.Label();
			this.lblFloat = new System.Windows.Forms.Label();
			this.lblDouble = new System.Windows.Forms.Label();
			this.lblString = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblCancel
			// 
			this.lblCancel.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblCancel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblCancel.Location = new System.Drawing.Point(192, 0);
			this.lblCancel.Name = "lblCancel";
			this.lblCancel.Size = new System.Drawing.Size(96, 16);
			this.lblCancel.TabIndex = 1;
			this.lblCancel.Text = "Cancel";
			this.lblCancel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblCancel.Click += new System.EventHandler(this.lblCancel_Click);
			this.lblCancel.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lblCancel.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lbl16BitSigned
			// 
			this.lbl16BitSigned.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lbl16BitSigned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl16BitSigned.Location = new System.Drawing.Point(0, 0);
			this.lbl16BitSigned.Name = "lbl16BitSigned";
			this.lbl16BitSigned.Size = new System.Drawing.Size(96, 16);
			this.lbl16BitSigned.TabIndex = 2;
			this.lbl16BitSigned.Tag = "";
			this.lbl16BitSigned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl16BitSigned.Click += new System.EventHandler(this.DataTypeClick);
			this.lbl16BitSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lbl16BitSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lbl16BitUnSigned
			// 
			this.lbl16BitUnSigned.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lbl16BitUnSigned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl16BitUnSigned.Location = new System.Drawing.Point(0, 16);
			this.lbl16BitUnSigned.Name = "lbl16BitUnSigned";
			this.lbl16BitUnSigned.Size = new System.Drawing.Size(96, 16);
			this.lbl16BitUnSigned.TabIndex = 3;
			this.lbl16BitUnSigned.Tag = "3";
			this.lbl16BitUnSigned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl16BitUnSigned.Click += new System.EventHandler(this.DataTypeClick);
			this.lbl16BitUnSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lbl16BitUnSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lbl16BitHex
			// 
			this.lbl16BitHex.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lbl16BitHex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl16BitHex.Location = new System.Drawing.Point(0, 32);
			this.lbl16BitHex.Name = "lbl16BitHex";
			this.lbl16BitHex.Size = new System.Drawing.Size(96, 16);
			this.lbl16BitHex.TabIndex = 4;
			this.lbl16BitHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl16BitHex.Click += new System.EventHandler(this.DataTypeClick);
			this.lbl16BitHex.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lbl16BitHex.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lbl16BitBCD
			// 
			this.lbl16BitBCD.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lbl16BitBCD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl16BitBCD.Location = new System.Drawing.Point(0, 48);
			this.lbl16BitBCD.Name = "lbl16BitBCD";
			this.lbl16BitBCD.Size = new System.Drawing.Size(96, 16);
			this.lbl16BitBCD.TabIndex = 5;
			this.lbl16BitBCD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl16BitBCD.Click += new System.EventHandler(this.DataTypeClick);
			this.lbl16BitBCD.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lbl16BitBCD.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lbl32BitBCD
			// 
			this.lbl32BitBCD.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lbl32BitBCD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl32BitBCD.Location = new System.Drawing.Point(96, 48);
			this.lbl32BitBCD.Name = "lbl32BitBCD";
			this.lbl32BitBCD.Size = new System.Drawing.Size(96, 16);
			this.lbl32BitBCD.TabIndex = 9;
			this.lbl32BitBCD.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl32BitBCD.Click += new System.EventHandler(this.DataTypeClick);
			this.lbl32BitBCD.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lbl32BitBCD.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lbl32BitHex
			// 
			this.lbl32BitHex.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lbl32BitHex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl32BitHex.Location = new System.Drawing.Point(96, 32);
			this.lbl32BitHex.Name = "lbl32BitHex";
			this.lbl32BitHex.Size = new System.Drawing.Size(96, 16);
			this.lbl32BitHex.TabIndex = 8;
			this.lbl32BitHex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl32BitHex.Click += new System.EventHandler(this.DataTypeClick);
			this.lbl32BitHex.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lbl32BitHex.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lbl32BitUnSigned
			// 
			this.lbl32BitUnSigned.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lbl32BitUnSigned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl32BitUnSigned.Location = new System.Drawing.Point(96, 16);
			this.lbl32BitUnSigned.Name = "lbl32BitUnSigned";
			this.lbl32BitUnSigned.Size = new System.Drawing.Size(96, 16);
			this.lbl32BitUnSigned.TabIndex = 7;
			this.lbl32BitUnSigned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl32BitUnSigned.Click += new System.EventHandler(this.DataTypeClick);
			this.lbl32BitUnSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lbl32BitUnSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lbl32BitSigned
			// 
			this.lbl32BitSigned.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lbl32BitSigned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl32BitSigned.Location = new System.Drawing.Point(96, 0);
			this.lbl32BitSigned.Name = "lbl32BitSigned";
			this.lbl32BitSigned.Size = new System.Drawing.Size(96, 16);
			this.lbl32BitSigned.TabIndex = 6;
			this.lbl32BitSigned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl32BitSigned.Click += new System.EventHandler(this.DataTypeClick);
			this.lbl32BitSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lbl32BitSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lblFloat
			// 
			this.lblFloat.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblFloat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFloat.Location = new System.Drawing.Point(192, 16);
			this.lblFloat.Name = "lblFloat";
			this.lblFloat.Size = new System.Drawing.Size(96, 16);
			this.lblFloat.TabIndex = 11;
			this.lblFloat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblFloat.Click += new System.EventHandler(this.DataTypeClick);
			this.lblFloat.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lblFloat.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lblDouble
			// 
			this.lblDouble.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblDouble.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblDouble.Location = new System.Drawing.Point(192, 32);
			this.lblDouble.Name = "lblDouble";
			this.lblDouble.Size = new System.Drawing.Size(96, 16);
			this.lblDouble.TabIndex = 12;
			this.lblDouble.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDouble.Click += new System.EventHandler(this.DataTypeClick);
			this.lblDouble.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lblDouble.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lblString
			// 
			this.lblString.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblString.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblString.Location = new System.Drawing.Point(192, 48);
			this.lblString.Name = "lblString";
			this.lblString.Size = new System.Drawing.Size(96, 16);
			this.lblString.TabIndex = 13;
			this.lblString.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblString.Click += new System.EventHandler(this.DataTypeClick);
			this.lblString.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lblString.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// DataTypeExceptBit_NoneSelector
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(288, 64);
			this.Controls.Add(this.lblString);
			this.Controls.Add(this.lblDouble);
			this.Controls.Add(this.lblFloat);
			this.Controls.Add(this.lbl32BitBCD);
			this.Controls.Add(this.lbl32BitHex);
			this.Controls.Add(this.lbl32BitUnSigned);
			this.Controls.Add(this.lbl32BitSigned);
			this.Controls.Add(this.lbl16BitBCD);
			this.Controls.Add(this.lbl16BitHex);
			this.Controls.Add(this.lbl16BitUnSigned);
			this.Controls.Add(this.lbl16BitSigned);
			this.Controls.Add(this.lblCancel);
			this.Name = "DataTypeExceptBit_NoneSelector";
			this.Text = "DataTypeSelector";
			this.ResumeLayout(false);

		}


		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);

			Label lbl = null;

			#region 現状、選択されているラベルを取得
			// The selected label is the one whose Tag equals m_iDataType. After construction that
			// value is 0, no label matches, and arrow keys do nothing until a type is set.
			foreach(Label tmp in al_Label)
			{
				if((short)tmp.Tag == m_iDataType)
				{
					lbl = tmp;
					break;
				}
			}
			#endregion
			
			if(lbl == null)
				return;

			#region キーが押されれば、隣の座標を確認、ラベル配置内ならデータタイプ切替え
			// Probes one pixel past the selected label's edge to find its neighbour. With 96x16
			// labels, Right from lbl16BitSigned at (0,0) probes (97,0) and finds lbl32BitSigned.
			// Up from the top row probes y=-1, which gives null, so the selection stays put.
			Control target = null;
			switch(e.KeyCode)
			{
				case Keys.Down:
					target = this.GetChildAtPoint(new Point(lbl.Left, lbl.Bottom + 1));
					break;
				case Keys.Up:
					target = this.GetChildAtPoint(new Point(lbl.Left, lbl.Top - 1));
					break;
				case Keys.Left:
					target = this.GetChildAtPoint(new Point(lbl.Left - 1, lbl.Top));
					break;		
				case Keys.Right:
					target = this.GetChildAtPoint(new Point(lbl.Right + 1, lbl.Top));
					break;		
			}
			
			// Moving onto Cancel is refused, so arrow keys only ever select data types.
			if(target != null && !target.Equals(lblCancel))
			{
				for(int i = 0;i < al_Label.Length;i ++)
				{
					if(target.Equals(al_Label[i]))
					{
						this.DataType = (short)al_Label[i].Tag;
						return;
					}
				}
			}
			#endregion
		}
		#endregion
		
		#region クローズイベントハンドラー

		/// <summary>
		/// キャンセルラベルクリックイベント
		/// </summary>
		///
		/// <remarks>なにも設定せずにダイアログを終了させる</remarks>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lblCancel_Click(object sender, EventArgs e)
		{
			// DataType is left unchanged.
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// データタイプクリックイベント
		/// </summary>
		///
		/// <remarks>DataTypeに選択されたデータタイプを設定、ダイアログを終了させる</remarks>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DataTypeClick(object sender, EventArgs e)
		{
			foreach(Label tmp in al_Label)
			{
				if(tmp.Equals(sender))
				{
					this.DataType = (short)tmp.Tag;
					break;
				}
			}
			// OK is set even if no label matched, in which case DataType keeps its previous value.
			this.DialogResult = DialogResult.OK;
		}

		#endregion

		#region MouseEnter/MouseLeaveイベント

		/// <summary>
		/// MouseEnterイベント
		/// </summary>
		///
		/// <remarks>選択中でなければ、色を変更</remarks>
		private void Label_MouseEnter(object sender, EventArgs e)
		{
			foreach(Label tmp in al_Label)
			{
				if(tmp.Equals(sender))
				{
					// The selected label keeps ActiveColor, so hover never overwrites the
					// selection highlight.
					if((short)tmp.Tag != m_iDataType)
					{
						tmp.BackColor = SelectColor;
						break;
					}
				}
			}
		}

		/// <summary>
		/// MouseLeaveイベント
		/// </summary>
		///
		/// <remarks>選択中でなければ、色を変更</remarks>
		private void Label_MouseLeave(object sender, EventArgs e)
		{
			foreach(Label tmp in al_Label)
			{
				if(tmp.Equals(sender))
				{
					if((short)tmp.Tag != m_iDataType)
					{
						tmp.BackColor = DefaultColor;
						break;
					}
				}
			}
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// Ignores index and returns the label whose Tag equals the current DataType, or null when
		/// none does, as with 0.
		/// </summary>
		public Label this[int index]
		{
			get
			{
				foreach(Label tmp in al_Label)
				{
					if((short)tmp.Tag == m_iDataType)
					{
						return tmp;
					}
				}
				return null;
			}
		}

		/// <summary>
		/// データタイププロパティ
		/// </summary>
		public short DataType
		{
			// The old label is reset before the value changes, and the new one is highlighted
			// afterwards. For value 1 the stored type is kept, so the same label is simply
			// re-highlighted. Values with no matching label, such as 0, are stored but highlight
			// nothing.
			set
			{
				// 以前の選択ラベルを初期色カラーへ
				foreach(Label tmp in al_Label)
				{
					if((short)tmp.Tag == m_iDataType)
					{
						tmp.BackColor = DefaultColor;
					}
				}
				
				// ビット(1)は設定しない
				if(value != 1)
				{
					// データタイプを保持
					m_iDataType = value;
				}

				foreach(Label tmp in al_Label)
				{
					if((short)tmp.Tag == m_iDataType)
					{
						tmp.BackColor = ActiveColor;
					}
				}
			}
			get
			{
				return m_iDataType;
			}
		}
		
		#endregion

		#region 初期化
		/// <summary>
		/// Tags 2 to 12 match the DataTypeName indices used for each label's text, so a label shows
		/// the name of the value it stores. Setting DataType to 0 at the end leaves every label
		/// unhighlighted.
		/// </summary>
		private void InitializeControls()
		{
			// コントロールの配列に変換
			al_Label = new Label[]
			{
				this.lbl16BitSigned, this.lbl16BitUnSigned, this.lbl16BitHex, this.lbl16BitBCD,
				this.lbl32BitSigned, this.lbl32BitUnSigned, this.lbl32BitHex, this.lbl32BitBCD,
				this.lblFloat, this.lblDouble, this.lblString
			};

			// ラベルのテキスト設定
			this.lbl16BitSigned.Text		= T_Symbol.DataTypeName[2];
			this.lbl16BitUnSigned.Text		= T_Symbol.DataTypeName[3];
			this.lbl16BitHex.Text			= T_Symbol.DataTypeName[4];
			this.lbl16BitBCD.Text			= T_Symbol.DataTypeName[5];
			
			this.lbl32BitUnSigned.Text		= T_Symbol.DataTypeName[6];
			this.lbl32BitSigned.Text		= T_Symbol.DataTypeName[7];
			this.lbl32BitBCD.Text			= T_Symbol.DataTypeName[8];
			this.lbl32BitHex.Text			= T_Symbol.DataTypeName[9];

			this.lblFloat.Text				= T_Symbol.DataTypeName[10];
			this.lblDouble.Text				= T_Symbol.DataTypeName[11];
			this.lblString.Text				= T_Symbol.DataTypeName[12];

			// ラベルのタグに対応するデータタイプを設定
			// 判別用に使用
			this.lbl16BitSigned.Tag			= (short)2;
			this.lbl16BitUnSigned.Tag		= (short)3;
			this.lbl16BitHex.Tag			= (short)4;
			this.lbl16BitBCD.Tag			= (short)5;
			
			this.lbl32BitUnSigned.Tag		= (short)6;
			this.lbl32BitSigned.Tag			= (short)7;
			this.lbl32BitBCD.Tag			= (short)8;
			this.lbl32BitHex.Tag			= (short)9;

			this.lblFloat.Tag				= (short)10;
			this.lblDouble.Tag				= (short)11;
			this.lblString.Tag				= (short)12;

			// ダイアログ起動時は"非選択"の位置を指定
			this.DataType = 0;
		}
		#endregion
	}

}
