/*
 * A small selector dialog with two stacked labels for choosing between a 32-bit and a 16-bit data
 * type. m_iDataType holds the chosen index into al_Label, 0 for the 32-bit label and 1 for the
 * 16-bit one, and the D32Bit setter updates it and repaints both labels. A click picks a label and
 * sets the dialog result to OK, while Up and Down only move the selection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using APSTEnv;

namespace DradeVia.Symbol.Controls
{
	public class D16or32DataTypeSelector : ObsaTia.Controls.SelectorDialog
	{
		#region メンバ
		//選択データ区分
		private short	m_iDataType;
		System.Windows.Forms.Label lb32BIT;
		System.Windows.Forms.Label lb16BIT;

		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;
		//Labels
		private System.Windows.Forms.Label[] al_Label;
		/// <summary>
		/// Background of labels that are not selected; hovering uses SelectColor and the chosen
		/// label uses ActiveColor.
		/// </summary>
		private readonly System.Drawing.Color DefaultColor = System.Drawing.SystemColors.ControlLight;
		private readonly System.Drawing.Color SelectColor  = System.Drawing.SystemColors.ControlLightLight;
		private readonly System.Drawing.Color ActiveColor  = System.Drawing.SystemColors.InactiveCaption;
		#endregion

		#region コンストラクタ
		public D16or32DataTypeSelector( System.ComponentModel.IContainer container )
		{
			container.Add( this );
			InitializeComponent();
			// InitializeControls must run after InitializeComponent, because al_Label captures the
			// label instances created there.
			InitializeControls();
			InitializeStrings();
		}
		public D16or32DataTypeSelector()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			InitializeControls();
			InitializeStrings();
		}
		#endregion
		#region アプリケーションで使用しているクリーンアップ
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ){
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows フォーム デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.lb32BIT = new System.Windows.Forms.Label();
			this.lb16BIT = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lb32BIT
			// 
			this.lb32BIT.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lb32BIT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lb32BIT.Location = new System.Drawing.Point(0, 0);
			this.lb32BIT.Name = "lb32BIT";
			this.lb32BIT.Size = new System.Drawing.Size(106, 16);
			this.lb32BIT.TabIndex = 1;
			this.lb32BIT.Text = "32BIT";
			this.lb32BIT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lb32BIT.Click += new System.EventHandler(this.DataTypeClick);
			this.lb32BIT.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lb32BIT.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// lb16BIT
			// 
			this.lb16BIT.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lb16BIT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lb16BIT.Location = new System.Drawing.Point(0, 16);
			this.lb16BIT.Name = "lb16BIT";
			this.lb16BIT.Size = new System.Drawing.Size(106, 16);
			this.lb16BIT.TabIndex = 2;
			this.lb16BIT.Text = "16BIT";
			this.lb16BIT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lb16BIT.Click += new System.EventHandler(this.DataTypeClick);
			this.lb16BIT.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
			this.lb16BIT.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
			// 
			// D16or32DataTypeSelector
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(106, 32);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lb32BIT,
																		  this.lb16BIT});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "D16or32DataTypeSelector";
			this.ResumeLayout(false);

		}
		#endregion

		#region イベントハンドラ
		/// <summary>
		/// Hover highlighting skips the selected label so its ActiveColor is kept.
		/// </summary>
		private void Label_MouseEnter(object sender, System.EventArgs e)
		{
			// al_Label is built by both constructors, so it is ready before these handlers run.
			if( !this.al_Label[(int)m_iDataType].Equals(sender))
				((Label)sender).BackColor = SelectColor;
		}

		private void Label_MouseLeave(object sender, System.EventArgs e)
		{
			if( !this.al_Label[(int)m_iDataType].Equals(sender))
				((Label)sender).BackColor = DefaultColor;
		}

		private void DataTypeClick(object sender, System.EventArgs e)
		{
			// Label index 0 means 32-bit and any other index means 16-bit.
			for( int i = 0; i < al_Label.Length; i++ )
			{
				if( sender.Equals(al_Label[i]) )
				{
					if( i == 0 )
						this.D32Bit = true;
					else
						this.D32Bit = false;
					break;
				}
			}
			base.DialogResult = DialogResult.OK;
		}
		private void lblCancel_Click(object sender, System.EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
		}
		protected override void OnKeyDown( KeyEventArgs e )
		{
			base.OnKeyDown (e);
			Control constrol = null;
			// Up and Down probe one pixel above or below the selected label. The labels sit at y 0
			// and y 16 with a height of 16, so Down from 32BIT probes (0,17) and finds 16BIT,
			// while Up probes y -1, finds nothing and leaves the selection unchanged.
			switch( e.KeyCode )
			{
				case Keys.Up:
					constrol = base.GetChildAtPoint(
						new Point(		this.al_Label[m_iDataType].Left,
										this.al_Label[m_iDataType].Top - 1 ));
					break;
				case Keys.Down:
					constrol = base.GetChildAtPoint(
						new Point(		this.al_Label[m_iDataType].Left,
										this.al_Label[m_iDataType].Bottom + 1 ));
					break;
			}
			if( constrol != null )
			{
				for( int i = 0; i < al_Label.Length; i++ )
				{
					if( constrol.Equals(al_Label[i]) )
					{
						if( i == 0 )
							this.D32Bit = true;
						else
							this.D32Bit = false;
						break;
					}
				}
			}
		}
		#endregion

		#region プロパティ
		public bool D32Bit
		{
			// Until the setter runs, m_iDataType is 0, so D32Bit reads true even though neither
			// label is painted as active.
			get{ return this.m_iDataType == 0; }
			set{ 
				if( value )
				{
					this.al_Label[0].BackColor = ActiveColor;
					this.al_Label[1].BackColor = DefaultColor;
					this.m_iDataType =0;
				}
				else
				{
					this.al_Label[0].BackColor = DefaultColor;
					this.al_Label[1].BackColor = ActiveColor;;
					this.m_iDataType =1;
				}
			}
		}
		#endregion 

		#region 初期化
		private void InitializeControls()
		{
			this.al_Label = new Label[]
				{
					this.lb32BIT,
					this.lb16BIT,
				};
		}
		private void InitializeStrings()
		{
			// The names are taken in the same order as al_Label, index 0 for 32-bit and 1 for
			// 16-bit.
			this.lb32BIT.Text = ObsaTia.Class.T_Symbol.D32or16BitDataTypeNames[0];//32ビット
			this.lb16BIT.Text = ObsaTia.Class.T_Symbol.D32or16BitDataTypeNames[1];//16ビット
			this.Text = ObsaTia.Class.StringManager.GetString(SMK.DradeVia_Symbol_SymbolSheet_lblDataType_Text);//データ区分選択
		}
		#endregion
	}
}
