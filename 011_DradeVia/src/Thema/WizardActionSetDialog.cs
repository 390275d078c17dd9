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
	/// ウィザードのアクション設定ページ (報告・レシピ・ロギング・メールのアクション設定を載せる)。
	/// </summary>
	public class WizardActionSetDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblCaution;
		private System.Windows.Forms.Panel pnlBody;
		private System.Windows.Forms.Label lblNode;
		private System.Windows.Forms.Label lblSymbol;
		private System.Windows.Forms.Label lblAction;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public WizardActionSetDialog()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(WizardActionSetDialog));
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblCaution = new System.Windows.Forms.Label();
			this.pnlBody = new System.Windows.Forms.Panel();
			this.lblNode = new System.Windows.Forms.Label();
			this.lblSymbol = new System.Windows.Forms.Label();
			this.lblAction = new System.Windows.Forms.Label();
			this.btnBack = new System.Windows.Forms.Button();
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
			// lblCaution
			// 
			this.lblCaution.Location = ((System.Drawing.Point)(resources.GetObject("lblCaution.Location")));
			this.lblCaution.Name = "lblCaution";
			this.lblCaution.Size = ((System.Drawing.Size)(resources.GetObject("lblCaution.Size")));
			this.lblCaution.TabIndex = ((int)(resources.GetObject("lblCaution.TabIndex")));
			this.lblCaution.Text = resources.GetString("lblCaution.Text");
			// 
			// pnlBody
			// 
			this.pnlBody.BackColor = System.Drawing.SystemColors.Window;
			this.pnlBody.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBody.Location = ((System.Drawing.Point)(resources.GetObject("pnlBody.Location")));
			this.pnlBody.Name = "pnlBody";
			this.pnlBody.Size = ((System.Drawing.Size)(resources.GetObject("pnlBody.Size")));
			this.pnlBody.TabIndex = ((int)(resources.GetObject("pnlBody.TabIndex")));
			// 
			// lblNode
			// 
			this.lblNode.Location = ((System.Drawing.Point)(resources.GetObject("lblNode.Location")));
			this.lblNode.Name = "lblNode";
			this.lblNode.Size = ((System.Drawing.Size)(resources.GetObject("lblNode.Size")));
			this.lblNode.TabIndex = ((int)(resources.GetObject("lblNode.TabIndex")));
			this.lblNode.Text = resources.GetString("lblNode.Text");
			// 
			// lblSymbol
			// 
			this.lblSymbol.Location = ((System.Drawing.Point)(resources.GetObject("lblSymbol.Location")));
			this.lblSymbol.Name = "lblSymbol";
			this.lblSymbol.Size = ((System.Drawing.Size)(resources.GetObject("lblSymbol.Size")));
			this.lblSymbol.TabIndex = ((int)(resources.GetObject("lblSymbol.TabIndex")));
			this.lblSymbol.Text = resources.GetString("lblSymbol.Text");
			// 
			// lblAction
			// 
			this.lblAction.BackColor = System.Drawing.SystemColors.Window;
			this.lblAction.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblAction.Location = ((System.Drawing.Point)(resources.GetObject("lblAction.Location")));
			this.lblAction.Name = "lblAction";
			this.lblAction.Size = ((System.Drawing.Size)(resources.GetObject("lblAction.Size")));
			this.lblAction.TabIndex = ((int)(resources.GetObject("lblAction.TabIndex")));
			this.lblAction.Text = resources.GetString("lblAction.Text");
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
			// btnNext
			// 
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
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
			// WizardActionSetDialog
			// 
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.lblAction);
			this.Controls.Add(this.lblSymbol);
			this.Controls.Add(this.lblNode);
			this.Controls.Add(this.pnlBody);
			this.Controls.Add(this.lblCaution);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "WizardActionSetDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// ウィザードのタイトル文字をセットする
		/// </summary>
		public void SetTitle(string title)
		{
			lblTitle.Text = title;
		}

		/// <summary>
		/// ウィザードのメインコンポーネントをセットする
		/// </summary>
		public void SetControl(Control ctrl)
		{
			// One page control at a time: the next button checks the one set last.
			pnlBody.Controls.Clear();
			ctrl.Dock = DockStyle.Top;
			pnlBody.Controls.Add(ctrl);
		}

		/// <summary>
		/// テーマ (Report, Recipe, Logging, Mail) ごとの注意書きをセットする
		/// </summary>
		public void SetCautionString(string Thema)
		{
			lblCaution.Text = GetLocalString(Thema + ".lblCaution.Text");
		}

		/// <summary>
		/// 次へボタン: the page must hold every entry it needs; otherwise it has told the user
		/// what is missing and the dialog stays open.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			if (!((IWizardAction)pnlBody.Controls[0]).IsCollect)
			{
				return;
			}
			DialogResult = DialogResult.Yes;
			Close();
		}

		/// <summary>
		/// 文字列を初期化
		/// </summary>
		private void InitializeString()
		{
			lblNode.Text = StringManager.GetString(SMK.AdvanceMenu_NODE);
			lblSymbol.Text = StringManager.GetString(SMK.AdvanceMenu_SYMBOL);
			lblAction.Text = StringManager.GetString(SMK.AdvanceMenu_ACTION);
			btnBack.Text = StringManager.GetString(SMK.btnBack_Text);
			btnNext.Text = StringManager.GetString(SMK.btnNext_Text);
			btnCancel.Text = StringManager.GetString(SMK.btnCancel_Text);
		}

		/// <summary>
		/// 指定した文字列をリソースから取得
		/// </summary>
		private string GetLocalString(string keyword)
		{
			return StringManager.GetString("DradeVia.Thema.WizardActionSetDialog." + keyword);
		}
	}
}
