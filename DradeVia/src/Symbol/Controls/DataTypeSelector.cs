/*
 * Shows a popup grid of thirteen data-type labels and reports the choice as an index into
 * al_Label. InitializeControls fixes that order, so the index does not follow the on-screen layout
 * or the TabIndex values. A click stores the index in DataType and sets DialogResult to OK. A
 * label with empty text is refused with Cancel unless CanNullSet is true. Arrow keys move the
 * highlight by probing the pixel just past the current label's edge. Hovering lightens every label
 * except the selected one. SetText has to be called to give the labels their captions.
 */
namespace DradeVia.Symbol.Controls
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using APSTEnv;
	using ObsaTia.Class;
	using ObsaTia.Controls;

	/// <summary>
	/// DataTypeSelector の概要の説明です。
	/// </summary>
	public class DataTypeSelector : SelectorDialogWithCaptionBar
	{
		#region メンバ変数

		/// <summary>
		/// Index into al_Label, where 0 is lblNone; values outside the array are tolerated and
		/// simply highlight nothing.
		/// </summary>
		private short m_iDataType;
		/// <summary>
		/// Filled by InitializeControls. Its order, not the layout, defines what each DataType
		/// number means.
		/// </summary>
		private Label[] al_Label;
		private Label lblNone;
		private Label lbl16BitSigned;
		private Label lbl16BitUnSigned;
		private Label lbl16BitHex;
		private Label lbl16BitBCD;
		private Label lbl32BitBCD;
		private Label lbl32BitHex;
		private Label lbl32BitUnSigned;
		private Label lbl32BitSigned;
		private Label lblBit;
		private Label lblFloat;
		private Label lblDouble;
		private Label lblString;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// While false, a click on a label whose text is empty is answered with Cancel instead of a
		/// selection.
		/// </summary>
		private bool bCanNullSet;
		/// <summary>
		/// Colours for the idle, hovered and selected states of a label.
		/// </summary>
		private readonly Color DefaultColor = SystemColors.ControlLight;
		private readonly Color SelectColor = SystemColors.ControlLightLight;
		private readonly Color ActiveColor = SystemColors.InactiveCaption;

		#endregion

		#region 構築
		public DataTypeSelector()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Must run after InitializeComponent, because the array takes the label instances it
			// creates.
			InitializeControls();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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

		#endregion

		#region プロパティ
		/// <summary>
		/// どの項目を選択してもOKとしない場合に使用する
		/// </summary>
		public bool CanNullSet
		{
			// null のラベルは、Select出来ないプロパティ
			get
			{
				return bCanNullSet;
			}
			set
			{
				bCanNullSet = value;
			}
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lblNone = new System.Windows.Forms.Label();
			this.lbl16BitSigned = new System.Windows.Forms.Label();
			this.lbl16BitUnSigned = new System.Windows.Forms.Label();
			this.lbl16BitHex = new System.Windows.Forms.Label();
			this.lbl16BitBCD = new System.Windows.Forms.Label();
			this.lbl32BitBCD = new System.Windows.Forms.Label();
			this.lbl32BitHex = new System.Windows.Forms.Label();
			this.lbl32BitUnSigned = new System.Windows.Forms.Label();
			this.lbl32BitSigned = new System.Windows.Forms.Label();
			this.lblBit = new System.Windows.Forms.Label();
			this.lblFloat = new System.Windows.Forms.Label();
			this.lblDouble = new System.Windows.Forms.Label();
			this.lblString = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblNone
			// 
			this.lblNone.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblNone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblNone.Location = new System.Drawing.Point(0, 0);
			this.lblNone.Name = "lblNone";
			this.lblNone.Size = new System.Drawing.Size(318, 16);
			this.lblNone.TabIndex = 0;
			this.lblNone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblNone.Click += new System.EventHandler(this.DataTypeClick);
			this.lblNone.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lblNone.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lbl16BitSigned
			// 
			this.lbl16BitSigned.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lbl16BitSigned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl16BitSigned.Location = new System.Drawing.Point(0, 16);
			this.lbl16BitSigned.Name = "lbl16BitSigned";
			this.lbl16BitSigned.Size = new System.Drawing.Size(106, 16);
			this.lbl16BitSigned.TabIndex = 2;
			this.lbl16BitSigned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl16BitSigned.Click += new System.EventHandler(this.DataTypeClick);
			this.lbl16BitSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lbl16BitSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lbl16BitUnSigned
			// 
			this.lbl16BitUnSigned.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lbl16BitUnSigned.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl16BitUnSigned.Location = new System.Drawing.Point(0, 32);
			this.lbl16BitUnSigned.Name = "lbl16BitUnSigned";
			this.lbl16BitUnSigned.Size = new System.Drawing.Size(106, 16);
			this.lbl16BitUnSigned.TabIndex = 3;
			this.lbl16BitUnSigned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl16BitUnSigned.Click += new System.EventHandler(this.DataTypeClick);
			this.lbl16BitUnSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lbl16BitUnSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lbl16BitHex
			// 
			this.lbl16BitHex.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lbl16BitHex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lbl16BitHex.Location = new System.Drawing.Point(0, 48);
			this.lbl16BitHex.Name = "lbl16BitHex";
			this.lbl16BitHex.Size = new System.Drawing.Size(106, 16);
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
			this.lbl16BitBCD.Location = new System.Drawing.Point(0, 64);
			this.lbl16BitBCD.Name = "lbl16BitBCD";
			this.lbl16BitBCD.Size = new System.Drawing.Size(106, 16);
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
			this.lbl32BitBCD.Location = new System.Drawing.Point(106, 64);
			this.lbl32BitBCD.Name = "lbl32BitBCD";
			this.lbl32BitBCD.Size = new System.Drawing.Size(106, 16);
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
			this.lbl32BitHex.Location = new System.Drawing.Point(106, 48);
			this.lbl32BitHex.Name = "lbl32BitHex";
			this.lbl32BitHex.Size = new System.Drawing.Size(106, 16);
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
			this.lbl32BitUnSigned.Location = new System.Drawing.Point(106, 32);
			this.lbl32BitUnSigned.Name = "lbl32BitUnSigned";
			this.lbl32BitUnSigned.Size = new System.Drawing.Size(106, 16);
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
			this.lbl32BitSigned.Location = new System.Drawing.Point(106, 16);
			this.lbl32BitSigned.Name = "lbl32BitSigned";
			this.lbl32BitSigned.Size = new System.Drawing.Size(106, 16);
			this.lbl32BitSigned.TabIndex = 6;
			this.lbl32BitSigned.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl32BitSigned.Click += new System.EventHandler(this.DataTypeClick);
			this.lbl32BitSigned.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lbl32BitSigned.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lblBit
			// 
			this.lblBit.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblBit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBit.Location = new System.Drawing.Point(212, 16);
			this.lblBit.Name = "lblBit";
			this.lblBit.Size = new System.Drawing.Size(106, 16);
			this.lblBit.TabIndex = 10;
			this.lblBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblBit.Click += new System.EventHandler(this.DataTypeClick);
			this.lblBit.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lblBit.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lblFloat
			// 
			this.lblFloat.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblFloat.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblFloat.Location = new System.Drawing.Point(212, 32);
			this.lblFloat.Name = "lblFloat";
			this.lblFloat.Size = new System.Drawing.Size(106, 16);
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
			this.lblDouble.Location = new System.Drawing.Point(212, 48);
			this.lblDouble.Name = "lblDouble";
			this.lblDouble.Size = new System.Drawing.Size(106, 16);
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
			this.lblString.Location = new System.Drawing.Point(212, 64);
			this.lblString.Name = "lblString";
			this.lblString.Size = new System.Drawing.Size(106, 16);
			this.lblString.TabIndex = 13;
			this.lblString.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblString.Click += new System.EventHandler(this.DataTypeClick);
			this.lblString.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lblString.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// DataTypeSelector
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(318, 80);
			this.Controls.Add(this.lblString);
			this.Controls.Add(this.lblDouble);
			this.Controls.Add(this.lblFloat);
			this.Controls.Add(this.lblBit);
			this.Controls.Add(this.lbl32BitBCD);
			this.Controls.Add(this.lbl32BitHex);
			this.Controls.Add(this.lbl32BitUnSigned);
			this.Controls.Add(this.lbl32BitSigned);
			this.Controls.Add(this.lbl16BitBCD);
			this.Controls.Add(this.lbl16BitHex);
			this.Controls.Add(this.lbl16BitUnSigned);
			this.Controls.Add(this.lbl16BitSigned);
			this.Controls.Add(this.lblNone);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DataTypeSelector";
			this.Text = "DataTypeSelector";
			this.ResumeLayout(false);

		}
		#endregion

		#region キー入力の制御

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown (e);
			// With no valid current label there is no edge to probe from, so the key does nothing.
			if(m_iDataType < 0 || m_iDataType >= al_Label.Length)
			{
				return;
			}
			Control ctrl = null;
			switch(e.KeyCode)
			{
				case Keys.Up:
					// One pixel above lbl16BitSigned (top 16) is (0, 15), which falls on the
					// full-width lblNone; above lblNone, y is -1 and nothing is found.
					ctrl = GetChildAtPoint(new Point(al_Label[m_iDataType].Left, al_Label[m_iDataType].Top - 1));
					break;
				case Keys.Down:
					ctrl = GetChildAtPoint(new Point(al_Label[m_iDataType].Left, al_Label[m_iDataType].Bottom + 1));
					break;
				case Keys.Left:
					ctrl = GetChildAtPoint(new Point(al_Label[m_iDataType].Left - 1, al_Label[m_iDataType].Top));
					break;
				case Keys.Right:
					// Right of lbl16BitSigned probes x = 107, which lies inside lbl32BitSigned at
					// 106 to 211.
					ctrl = GetChildAtPoint(new Point(al_Label[m_iDataType].Right + 1, al_Label[m_iDataType].Top));
					break;
			}
			if(ctrl != null)
			{
				for(int i = 0; i < al_Label.Length; i++)
				{
					if(ctrl.Equals(al_Label[i]))
					{
						// The DataType setter only paints the new label, so every label is reset
						// first; otherwise the old one would stay highlighted.
						foreach(Label lbl in al_Label)
						{
							lbl.BackColor = DefaultColor;
						}
						DataType = (short)i;
						return;
					}
				}
			}
		}
		#endregion


		private void lblCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		private void DataTypeClick(object sender, System.EventArgs e)
		{
			// Starting from Cancel means a sender that is not in al_Label leaves the result as
			// Cancel.
			DialogResult = DialogResult.Cancel;
			for(int i = 0; i < al_Label.Length; i++)
			{
				if(sender.Equals(al_Label[i]))
				{
					if(!bCanNullSet && al_Label[i].Text == "")
					{
						DialogResult = DialogResult.Cancel;
						return;
					}
					DataType = (short)i;
					DialogResult = DialogResult.OK;
					return;
				}
			}
		}


		private void Label_MouseEnter(object sender, System.EventArgs e)
		{
			// The selected label is skipped so that hovering does not overwrite its active colour.
			if(m_iDataType < 0 || m_iDataType >= al_Label.Length || !al_Label[m_iDataType].Equals(sender))
			{
				((Label)sender).BackColor = SelectColor;
			}
		}

		private void Label_MouseLeave(object sender, System.EventArgs e)
		{
			if(m_iDataType < 0 || m_iDataType >= al_Label.Length || !al_Label[m_iDataType].Equals(sender))
			{
				((Label)sender).BackColor = DefaultColor;
			}
		}

		#region プロパティ
		public System.Windows.Forms.Label this[int index]
		{
			get
			{
				if(index >= 0 && index < al_Label.Length)
				{
					return al_Label[index];
				}
				else
				{
					return null;
				}
			}
		}
		
		public short DataType
		{
			get
			{
				return m_iDataType;
			}

			set
			{
				// A value above DataTypeName.Length falls back to 0. Negative values and values
				// past the label array are kept, but they paint nothing.
				if(value > T_Symbol.DataTypeName.Length)
				{
					m_iDataType = 0;
				}
				else
				{
					m_iDataType = value;
				}
				if(m_iDataType < 0 || m_iDataType >= al_Label.Length)
				{
					return;
				}
				al_Label[m_iDataType].BackColor = ActiveColor;
			}
		}
		#endregion

		public void SetText(string[] text)
		{
			// Copies only as many captions as both arrays hold. lblNone's caption is then replaced
			// no matter what text[0] was.
			for(int i = 0; i < text.Length && i < al_Label.Length; i++)
			{
				al_Label[i].Text = text[i];
			}
			lblNone.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.ObsaTia_Class_T_Symbol_None);
			this.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.DradeVia_Symbol_SymbolSheet_lblDataType_Text);
		}

		private void InitializeControls()
		{
			// This order gives 0 None, 1 Bit, 2 to 5 16-bit signed/unsigned/hex/BCD, 6 to 9 the
			// same for 32-bit, then 10 Float, 11 Double and 12 String.
			this.al_Label = new Label[]{	lblNone,
											lblBit,

											lbl16BitSigned,
											lbl16BitUnSigned,
											lbl16BitHex,
											lbl16BitBCD,
											lbl32BitSigned,
											lbl32BitUnSigned,
											lbl32BitHex,
											lbl32BitBCD,
											lblFloat,
											lblDouble,
											lblString};
		}
	}
}
