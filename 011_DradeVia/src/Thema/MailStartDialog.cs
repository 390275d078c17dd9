using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ObsaTia.Class;
using APSTEnv;
using DradeVia.Thema.Interface;

namespace DradeVia.Thema
{
	/// <summary>
	/// メールウィザードの最初のページ: ウィザードの説明。
	/// </summary>
	public class MailStartDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.RichTextBox rtxtTitle;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public MailStartDialog()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();

			// 文字列リソース初期化
			InitializeString();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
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

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MailStartDialog));
			this.lblTitle = new System.Windows.Forms.Label();
			this.rtxtTitle = new System.Windows.Forms.RichTextBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Location = ((System.Drawing.Point)(resources.GetObject("lblTitle.Location")));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = ((System.Drawing.Size)(resources.GetObject("lblTitle.Size")));
			this.lblTitle.TabIndex = ((int)(resources.GetObject("lblTitle.TabIndex")));
			this.lblTitle.Text = resources.GetString("lblTitle.Text");
			// 
			// rtxtTitle
			// 
			this.rtxtTitle.BackColor = System.Drawing.SystemColors.Control;
			this.rtxtTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rtxtTitle.ReadOnly = true;
			this.rtxtTitle.TabStop = false;
			this.rtxtTitle.Location = ((System.Drawing.Point)(resources.GetObject("rtxtTitle.Location")));
			this.rtxtTitle.Name = "rtxtTitle";
			this.rtxtTitle.Size = ((System.Drawing.Size)(resources.GetObject("rtxtTitle.Size")));
			this.rtxtTitle.TabIndex = ((int)(resources.GetObject("rtxtTitle.TabIndex")));
			this.rtxtTitle.Text = resources.GetString("rtxtTitle.Text");
			// 
			// lblInfo
			// 
			this.lblInfo.Location = ((System.Drawing.Point)(resources.GetObject("lblInfo.Location")));
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = ((System.Drawing.Size)(resources.GetObject("lblInfo.Size")));
			this.lblInfo.TabIndex = ((int)(resources.GetObject("lblInfo.TabIndex")));
			this.lblInfo.Text = resources.GetString("lblInfo.Text");
			// 
			// btnNext
			// 
			this.btnNext.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnNext.Location = ((System.Drawing.Point)(resources.GetObject("btnNext.Location")));
			this.btnNext.Name = "btnNext";
			this.btnNext.Size = ((System.Drawing.Size)(resources.GetObject("btnNext.Size")));
			this.btnNext.TabIndex = ((int)(resources.GetObject("btnNext.TabIndex")));
			this.btnNext.Text = resources.GetString("btnNext.Text");
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = ((System.Drawing.Point)(resources.GetObject("btnCancel.Location")));
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = ((System.Drawing.Size)(resources.GetObject("btnCancel.Size")));
			this.btnCancel.TabIndex = ((int)(resources.GetObject("btnCancel.TabIndex")));
			this.btnCancel.Text = resources.GetString("btnCancel.Text");
			// 
			// MailStartDialog
			// 
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.rtxtTitle);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "MailStartDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 文字列リソース初期化
		/// </summary>
		private void InitializeString()
		{
			this.Text					= GetLocalString( "Text" );
			this.lblTitle.Text			= GetLocalString( "lblTitle.Text" );
			this.rtxtTitle.Rtf			= ObsaTia.Data.RTFOperator.LoadDhelpRTFStr( SMK.DradeVia_Thema_MailStartDialog_rtxtTitle_Rtf );
			this.lblInfo.Text			= GetLocalString( "lblInfo.Text" );
			this.btnNext.Text			= StringManager.GetString( SMK.btnNext_Text );
			this.btnCancel.Text			= StringManager.GetString( SMK.btnCancel_Text );
		}

		/// <summary>
		/// 名称取得メソッド
		/// </summary>
		private string GetLocalString( string keyword )
		{
			return StringManager.GetString("DradeVia.Thema.MailStartDialog." + keyword );
		}
	}
}
