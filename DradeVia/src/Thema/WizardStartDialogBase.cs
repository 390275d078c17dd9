/*
 * Shared opening page layout: a read-only RTF explanation, an info label and a Next button that
 * returns Yes. Each derived page passes the key of its RTF text to the constructor. The window
 * caption, title and info text come from keys under the derived class's full name.
 */
using ObsaTia.Class;
using APSTEnv;

namespace DradeVia.Thema
{
	/// <summary>
	/// ウィザードの最初のページに共通の部分: 説明 (RTF)、案内文、次へボタン。
	/// </summary>
	public abstract class WizardStartDialogBase : WizardDialogBase
	{
		private System.Windows.Forms.RichTextBox rtxtTitle;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnNext;

		protected WizardStartDialogBase(KeyString rtfKey)
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();

			// 文字列リソース初期化
			InitializeString(rtfKey);
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(GetType());
			this.rtxtTitle = new System.Windows.Forms.RichTextBox();
			this.lblInfo = new System.Windows.Forms.Label();
			this.btnNext = new System.Windows.Forms.Button();
			this.SuspendLayout();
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
			// WizardStartDialogBase
			// 
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.rtxtTitle);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 文字列リソース初期化
		/// </summary>
		private void InitializeString(KeyString rtfKey)
		{
			// Also replaces the window caption that the base frame loaded from resources.
			this.Text					= GetLocalString( "Text" );
			this.lblTitle.Text			= GetLocalString( "lblTitle.Text" );
			this.rtxtTitle.Rtf			= ObsaTia.Data.RTFOperator.LoadDhelpRTFStr( rtfKey );
			this.lblInfo.Text			= GetLocalString( "lblInfo.Text" );
			this.btnNext.Text			= StringManager.GetString( SMK.btnNext_Text );
		}
	}
}
