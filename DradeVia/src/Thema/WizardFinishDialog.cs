/*
 * Last wizard page, showing an explanation and cautions about saving and forwarding. Finish
 * returns Yes and Back returns No through their DialogResult settings, and there is no click
 * handler, so the caller acts on the result.
 */
using ObsaTia.Class;
using APSTEnv;

namespace DradeVia.Thema
{
	/// <summary>
	/// ウィザードの最終ページ: 完了で登録し、保存と転送の注意を示す。
	/// </summary>
	public class WizardFinishDialog : WizardDialogBase
	{
		private System.Windows.Forms.Label lblExplanation;
		private System.Windows.Forms.Label lblSaveCaution;
		private System.Windows.Forms.Label lblForwardCaution;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnFinish;

		public WizardFinishDialog()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();

			// 文字列リソース初期化
			InitializeString();
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardFinishDialog));
			this.lblExplanation = new System.Windows.Forms.Label();
			this.lblSaveCaution = new System.Windows.Forms.Label();
			this.lblForwardCaution = new System.Windows.Forms.Label();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnFinish = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblExplanation
			// 
			this.lblExplanation.Location = ((System.Drawing.Point)(resources.GetObject("lblExplanation.Location")));
			this.lblExplanation.Name = "lblExplanation";
			this.lblExplanation.Size = ((System.Drawing.Size)(resources.GetObject("lblExplanation.Size")));
			this.lblExplanation.TabIndex = ((int)(resources.GetObject("lblExplanation.TabIndex")));
			this.lblExplanation.Text = resources.GetString("lblExplanation.Text");
			// 
			// lblSaveCaution
			// 
			this.lblSaveCaution.Location = ((System.Drawing.Point)(resources.GetObject("lblSaveCaution.Location")));
			this.lblSaveCaution.Name = "lblSaveCaution";
			this.lblSaveCaution.Size = ((System.Drawing.Size)(resources.GetObject("lblSaveCaution.Size")));
			this.lblSaveCaution.TabIndex = ((int)(resources.GetObject("lblSaveCaution.TabIndex")));
			this.lblSaveCaution.Text = resources.GetString("lblSaveCaution.Text");
			// 
			// lblForwardCaution
			// 
			this.lblForwardCaution.Location = ((System.Drawing.Point)(resources.GetObject("lblForwardCaution.Location")));
			this.lblForwardCaution.Name = "lblForwardCaution";
			this.lblForwardCaution.Size = ((System.Drawing.Size)(resources.GetObject("lblForwardCaution.Size")));
			this.lblForwardCaution.TabIndex = ((int)(resources.GetObject("lblForwardCaution.TabIndex")));
			this.lblForwardCaution.Text = resources.GetString("lblForwardCaution.Text");
			// 
			// btnBack
			// 
			this.btnBack.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnBack.Location = ((System.Drawing.Point)(resources.GetObject("btnBack.Location")));
			this.btnBack.Name = "btnBack";
			this.btnBack.Size = ((System.Drawing.Size)(resources.GetObject("btnBack.Size")));
			this.btnBack.TabIndex = ((int)(resources.GetObject("btnBack.TabIndex")));
			this.btnBack.Text = resources.GetString("btnBack.Text");
			// 
			// btnFinish
			// 
			this.btnFinish.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnFinish.Location = ((System.Drawing.Point)(resources.GetObject("btnFinish.Location")));
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.Size = ((System.Drawing.Size)(resources.GetObject("btnFinish.Size")));
			this.btnFinish.TabIndex = ((int)(resources.GetObject("btnFinish.TabIndex")));
			this.btnFinish.Text = resources.GetString("btnFinish.Text");
			// 
			// WizardFinishDialog
			// 
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.lblForwardCaution);
			this.Controls.Add(this.lblSaveCaution);
			this.Controls.Add(this.lblExplanation);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 文字列を初期化
		/// </summary>
		private void InitializeString()
		{
			// Page texts come from keys under this class's full name, while the button captions
			// use the same shared keys that the other pages use for their buttons.
			lblExplanation.Text = GetLocalString("lblExplanation.Text");
			lblSaveCaution.Text = GetLocalString("lblSaveCaution.Text");
			lblForwardCaution.Text = GetLocalString("lblForwardCaution.Text");
			btnBack.Text = StringManager.GetString(SMK.btnBack_Text);
			btnFinish.Text = StringManager.GetString(SMK.btnFinish_Text);
		}
	}
}
