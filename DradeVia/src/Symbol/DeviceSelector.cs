/*
 * A tool-window dialog that hosts a CalcForGP calculator control in a panel and exposes it through
 * Calculator. When the calculator raises Closed, the dialog result is set to OK; the title comes
 * from the string table.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using DradeVia.Symbol.Controls;
using APSTEnv;

namespace DradeVia.Symbol
{
	/// <summary>
	/// DeviceSelector の概要の説明です。
	/// </summary>
	public class DeviceSelector : ObsaTia.Controls.SelectorDialogWithCaptionBar
	{
		private System.Windows.Forms.Panel pnlControl;
		private DradeVia.Symbol.Controls.CalcForGP	ucCalcForGP;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container	components = null;

		#region コンストラクタ
		public DeviceSelector()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			InitializeString();
		}
		#endregion

		#region アクセス子

		/// <summary>
		/// 電卓コントロールを取得します。
		/// </summary>
		public DradeVia.Symbol.Controls.CalcForGP Calculator{
			// Returns the same instance shown in the dialog, so changes made through it appear on
			// screen.
			get{
				return this.ucCalcForGP;
			}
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
			this.pnlControl = new System.Windows.Forms.Panel();
            this.ucCalcForGP = new DradeVia.Symbol.Controls.CalcForGP();
			this.pnlControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlControl
			// 
			this.pnlControl.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.ucCalcForGP});
			this.pnlControl.Location = new System.Drawing.Point(0, 0);
			this.pnlControl.Name = "pnlControl";
			this.pnlControl.Size = new System.Drawing.Size(192, 160);
			this.pnlControl.TabIndex = 1;
			// 
			// ucCalcForGP
			// 
			this.ucCalcForGP.Location = new System.Drawing.Point(8, 8);
			this.ucCalcForGP.Name = "ucCalcForGP";
			this.ucCalcForGP.Size = new System.Drawing.Size(176, 144);
			this.ucCalcForGP.TabIndex = 0;
            this.ucCalcForGP.Closed += new EventHandler(ucCalcForGP_Closed);
			// 
			// DeviceSelector
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(192, 160);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.pnlControl});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "DeviceSelector";
			this.pnlControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// The calculator's Closed event is the only path in this class that sets a dialog result.
        /// </summary>
        private void ucCalcForGP_Closed(object sender, EventArgs e) {
            base.DialogResult = DialogResult.OK;
        }

        //文字列を登録
        private void InitializeString() {
            this.Text = ObsaTia.Class.StringManager.GetString(SMK.ADDRESS_IMPUT);
        }

	}
}
