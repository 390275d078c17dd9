/*
 * Shared frame for wizard pages that host one setting control in a body panel, with node, symbol
 * and action step labels and back and next buttons. Back returns No through its DialogResult. Next
 * asks the subclass's IsCollect about the hosted control and returns Yes only when it passes.
 */
using System.Windows.Forms;
using ObsaTia.Class;
using APSTEnv;

namespace DradeVia.Thema
{
	/// <summary>
	/// 設定用コントロールを本体パネルに載せるウィザードページに共通の部分: 注意書き、本体パネル、
	/// 進行表示 (ノード・シンボル・アクション)、戻る・次へボタン。
	/// </summary>
	public abstract class WizardControlDialogBase : WizardDialogBase
	{
		protected System.Windows.Forms.Label lblCaution;
		private System.Windows.Forms.Panel pnlBody;
		private System.Windows.Forms.Label lblNode;
		private System.Windows.Forms.Label lblSymbol;
		private System.Windows.Forms.Label lblAction;
		private System.Windows.Forms.Button btnBack;
		private System.Windows.Forms.Button btnNext;

		protected WizardControlDialogBase()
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(GetType());
			this.lblCaution = new System.Windows.Forms.Label();
			this.pnlBody = new System.Windows.Forms.Panel();
			this.lblNode = new System.Windows.Forms.Label();
			this.lblSymbol = new System.Windows.Forms.Label();
			this.lblAction = new System.Windows.Forms.Label();
			this.btnBack = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.SuspendLayout();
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
			// WizardControlDialogBase
			// 
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.lblAction);
			this.Controls.Add(this.lblSymbol);
			this.Controls.Add(this.lblNode);
			this.Controls.Add(this.pnlBody);
			this.Controls.Add(this.lblCaution);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// ウィザードのメインコンポーネントをセットする
		/// </summary>
		public void SetControl(Control ctrl)
		{
			// One page control at a time: the next button checks the one set last.
			pnlBody.Controls.Clear();
			// Top docking stretches the control to the panel width while it keeps its own height.
			ctrl.Dock = DockStyle.Top;
			pnlBody.Controls.Add(ctrl);
		}

		/// <summary>
		/// 載せたコントロールの入力がそろっていれば true (そうでなければコントロールが理由を表示済み)
		/// </summary>
		protected abstract bool IsCollect(Control page);

		/// <summary>
		/// 次へボタン: the page must hold every entry it needs; otherwise it has told the user
		/// what is missing and the dialog stays open.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			// Reads the first panel control, so SetControl must already have run; an empty panel
			// makes this index throw.
			if (!IsCollect(pnlBody.Controls[0]))
			{
				return;
			}
			// This button has no DialogResult of its own, so the result is set here and the form
			// is closed explicitly.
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
		}
	}
}
