/*
 * Shows a fixed grid of labels, one per symbol data type, and lets the user pick one by clicking
 * or move the selection with the arrow keys. The constructor builds the labels, then fills the
 * al_Label lookup array and gives each label its type number as a boxed short in Tag. It then
 * overwrites the caption texts. The DataType property is the single shared selection state: every
 * handler reads m_iDataType or writes it through the setter, which also keeps the highlight
 * colours in step. The Bit label is shown disabled and has no click handler.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DradeVia.Symbol.Controls
{
	/// <remarks>ビット以外のシンボルタイプ選択コントロールなので参照チェック不要</remarks>
	public class DataTypeExceptBitSelector : ObsaTia.Controls.SelectorDialogWithCaptionBar
	{
		/// <summary>
		/// Lookup order for every Tag search below. Each element's Tag must hold a boxed short,
		/// because every (short)la.Tag unboxing cast throws on any other type.
		/// </summary>
		private Label[] al_Label;

		/// <summary>
		/// Background of a label that is neither selected nor hovered.
		/// </summary>
		private readonly Color DefaultColor = SystemColors.ControlLight;
		private readonly Color SelectColor = SystemColors.ControlLightLight;
		/// <summary>
		/// Background of the selected label. The mouse handlers leave it alone so it persists while
		/// hovered.
		/// </summary>
		private readonly Color ActiveColor = SystemColors.InactiveCaption;

		private Label lblNone;
		private Label lbl16BitSigned;
		private Label lbl16BitUnSigned;
		private Label lbl16BitHex;
		private Label lbl16BitBCD;
		private Label lbl32BitBCD;
		private Label lbl32BitHex;
		private Label lbl32BitUnSigned;
		private Label lbl32BitSigned;
		private Label lblFloat;
		private Label lblDouble;
		private Label lblString;
		private Label lblBit;

		private System.ComponentModel.Container components = null;

		private short m_iDataType;

		public short DataType
		{
			get
			{ return m_iDataType; }
			set
			{
				// Un-highlights the label of the previous value before it is replaced.
				foreach(Label la in al_Label)
				{
					if((short)la.Tag == m_iDataType)
					{
						la.BackColor = DefaultColor;
					}
				}

				// A value of 1 is not stored, so the previous type stays selected and is
				// highlighted again by the loop below.
				if( value == 1 ){
				}else{
				  m_iDataType = value;
				}

				// A value that matches no Tag leaves every label in DefaultColor.
				foreach(Label la in al_Label)
				{
					if((short)la.Tag == m_iDataType)
					{
						la.BackColor = ActiveColor;
					}
				}
			}
		}

		/// <summary>
		/// Returns the label of the current selection whatever index is given, or null when no Tag
		/// matches.
		/// </summary>
		public Label this[int index]
		{
			get
			{
				foreach(Label la in al_Label)
				{
					if((short)la.Tag == m_iDataType)
					{
						return la;
					}
				}
				return null;
			}
		}

		public DataTypeExceptBitSelector()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			// Must follow InitializeComponent, which sets string Tags on two labels; the short
			// Tags assigned here are what the casts need, so any event before this would throw.
			InitializeControls();

			// Runs after InitializeControls so that its caption for lblNone replaces the one taken
			// from the DataTypeName table.
			InitializeStrings();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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

		#region Windows フォーム デザイナ生成コード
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
			this.lblFloat = new System.Windows.Forms.Label();
			this.lblDouble = new System.Windows.Forms.Label();
			this.lblString = new System.Windows.Forms.Label();
			this.lblBit = new System.Windows.Forms.Label();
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
			this.lbl16BitUnSigned.Location = new System.Drawing.Point(0, 32);
			this.lbl16BitUnSigned.Name = "lbl16BitUnSigned";
			this.lbl16BitUnSigned.Size = new System.Drawing.Size(106, 16);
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
			// lblBit
			// 
			this.lblBit.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblBit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBit.Enabled = false;
			this.lblBit.Location = new System.Drawing.Point(212, 16);
			this.lblBit.Name = "lblBit";
			this.lblBit.Size = new System.Drawing.Size(106, 16);
			this.lblBit.TabIndex = 14;
			this.lblBit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// DataTypeExceptBitSelector
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(318, 80);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblBit,
																		  this.lblString,
																		  this.lblDouble,
																		  this.lblFloat,
																		  this.lbl32BitBCD,
																		  this.lbl32BitHex,
																		  this.lbl32BitUnSigned,
																		  this.lbl32BitSigned,
																		  this.lbl16BitBCD,
																		  this.lbl16BitHex,
																		  this.lbl16BitUnSigned,
																		  this.lbl16BitSigned,
																		  this.lblNone});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DataTypeExceptBitSelector";
			this.Text = "DataTypeSelector";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Arrow keys move the selection to the neighbour found one pixel beyond the current
		/// label's edge. From lbl16BitSigned at (0,16), 106 wide, Right probes (107,16) and hits
		/// lbl32BitSigned at x 106..212. Down probes (0,33) and hits lbl16BitUnSigned. Moving does
		/// not close the dialog.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown (e);
			Label current = null;
			foreach(Label la in al_Label)
			{
				if((short)la.Tag == m_iDataType)
				{
					current = la;
					break;
				}
			}
			// No label carries the current value, so there is no position to move from.
			if(current == null) return;
			Control target = null;
			switch (e.KeyCode)
			{
				case Keys.Up:
					target = this.GetChildAtPoint(
						new Point(current.Left,current.Top - 1));
					break;
				case Keys.Down:
					target = this.GetChildAtPoint(
						new Point(current.Left,current.Bottom + 1));
					break;
				case Keys.Left:
					target = this.GetChildAtPoint(
						new Point(current.Left - 1,current.Top));
					break;
				case Keys.Right:
					target = this.GetChildAtPoint(
						new Point(current.Right + 1,current.Top));
					break;
			}
			// Off the grid edge nothing is found and the selection stays put.
			if(target == null) return;
			for(int i = 0;i < al_Label.Length;i++)
			{
				if(target.Equals(al_Label[i]))
				{
					DataType = (short)al_Label[i].Tag;
					break;
				}
			}
		}

		private void lblCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// Selects the clicked label's type and closes the dialog with OK. The setter's rule for 1
		/// still applies here.
		/// </summary>
		private void DataTypeClick(object sender, System.EventArgs e)
		{
			foreach(Label la in al_Label)
			{
				if(la.Equals(sender))
				{
					DataType = (short)la.Tag;
					break;
				}
			}
			this.DialogResult= DialogResult.OK;
		}

		/// <summary>
		/// Hover highlight, skipped for the selected label so it keeps ActiveColor.
		/// </summary>
		private void Label_MouseEnter(object sender, System.EventArgs e)
		{
			foreach(Label la in al_Label)
			{
				if(la.Equals(sender))
				{
					if((short)la.Tag != m_iDataType)
					{
						la.BackColor = SelectColor;
					}
				}
			}
		}

		private void Label_MouseLeave(object sender, System.EventArgs e)
		{
			foreach(Label la in al_Label)
			{
				if(la.Equals(sender))
				{
					if((short)la.Tag != m_iDataType)
					{
						la.BackColor = DefaultColor;
					}
				}
			}
		}

		private void InitializeControls()
		{
			// Array order is the Tag search order, not the on-screen layout.
			al_Label = new Label[]{lblNone,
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

			// Captions come from the shared DataTypeName table indexed by the same numbers used as
			// Tags, so label text and value stay paired.
			lblNone.Text			= ObsaTia.Class.T_Symbol.DataTypeName[(short)ObsaTia.Class.DataTypeNumber.NONE];
			lblBit.Text				= ObsaTia.Class.T_Symbol.DataTypeName[(short)ObsaTia.Class.DataTypeNumber.Bit];
			lbl16BitSigned.Text		= ObsaTia.Class.T_Symbol.DataTypeName[(short)ObsaTia.Class.DataTypeNumber.Num16BitSigned];
			lbl16BitUnSigned.Text	= ObsaTia.Class.T_Symbol.DataTypeName[(short)ObsaTia.Class.DataTypeNumber.Num16BitUnSigned];
			lbl16BitHex.Text		= ObsaTia.Class.T_Symbol.DataTypeName[(short)ObsaTia.Class.DataTypeNumber.Num16BitHex];
			lbl16BitBCD.Text		= ObsaTia.Class.T_Symbol.DataTypeName[(short)ObsaTia.Class.DataTypeNumber.Num16BitBCD];
			lbl32BitSigned.Text		= ObsaTia.Class.T_Symbol.DataTypeName[(short)ObsaTia.Class.DataTypeNumber.Num32BitSigned];
			lbl32BitUnSigned.Text	= ObsaTia.Class.T_Symbol.DataTypeName[(short)ObsaTia.Class.DataTypeNumber.Num32BitUnSigned];
			lbl32BitHex.Text		= ObsaTia.Class.T_Symbol.DataTypeName[(short)ObsaTia.Class.DataTypeNumber.Num32BitHex];
			lbl32BitBCD.Text		= ObsaTia.Class.T_Symbol.DataTypeName[(short)ObsaTia.Class.DataTypeNumber.Num32BitBCD];
			lblFloat.Text			= ObsaTia.Class.T_Symbol.DataTypeName[(short)ObsaTia.Class.DataTypeNumber.Float];
			lblDouble.Text			= ObsaTia.Class.T_Symbol.DataTypeName[(short)ObsaTia.Class.DataTypeNumber.Double];
			lblString.Text			= ObsaTia.Class.T_Symbol.DataTypeName[(short)ObsaTia.Class.DataTypeNumber.String];

			// The cast to Int16 matters: the getter and handlers unbox Tag as short, and any other
			// boxed type would fail.
			lblNone.Tag		  = (Int16)ObsaTia.Class.DataTypeNumber.NONE;
			lblBit.Tag		  = (Int16)ObsaTia.Class.DataTypeNumber.Bit;
			lbl16BitSigned.Tag   = (Int16)ObsaTia.Class.DataTypeNumber.Num16BitSigned;
			lbl16BitUnSigned.Tag = (Int16)ObsaTia.Class.DataTypeNumber.Num16BitUnSigned;
			lbl16BitHex.Tag	  = (Int16)ObsaTia.Class.DataTypeNumber.Num16BitHex;
			lbl16BitBCD.Tag	  = (Int16)ObsaTia.Class.DataTypeNumber.Num16BitBCD;
			lbl32BitSigned.Tag   = (Int16)ObsaTia.Class.DataTypeNumber.Num32BitSigned;
			lbl32BitUnSigned.Tag = (Int16)ObsaTia.Class.DataTypeNumber.Num32BitUnSigned;
			lbl32BitHex.Tag	  = (Int16)ObsaTia.Class.DataTypeNumber.Num32BitHex;
			lbl32BitBCD.Tag	  = (Int16)ObsaTia.Class.DataTypeNumber.Num32BitBCD;
			lblFloat.Tag		  = (Int16)ObsaTia.Class.DataTypeNumber.Float;
			lblDouble.Tag		  = (Int16)ObsaTia.Class.DataTypeNumber.Double;
			lblString.Tag		  = (Int16)ObsaTia.Class.DataTypeNumber.String;

			// Starts with NONE selected, which also paints lblNone with ActiveColor.
			this.DataType = (Int16)ObsaTia.Class.DataTypeNumber.NONE;
		}

		private void InitializeStrings()
		{
			this.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.DradeVia_Symbol_SymbolSheet_lblDataType_Text);
			this.lblNone.Text = ObsaTia.Class.StringManager.GetString(APSTEnv.SMK.ObsaTia_Class_T_Symbol_None);
		}
	}
}
