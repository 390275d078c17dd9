/*
 * Opening page of the report wizard. The base constructor builds the shared start layout and loads
 * the RTF explanation first, and then this class adds the report kind list and a caution label.
 * SelectedItem passes the list's choice through unchanged.
 */
using APSTEnv;

namespace DradeVia.Thema
{
	/// <summary>
	/// 報告ウィザードの最初のページ: 報告の種類 (シナリオ) を選ぶ。
	/// </summary>
	public class ReportTypeSelectDialog : WizardStartDialogBase
	{
		private DradeVia.Thema.Controls.ReoprtItems rptItems;
		private System.Windows.Forms.Label lblCaution;

		public ReportTypeSelectDialog() : base(SMK.DradeVia_Thema_ReportTypeSelectDialog_rtxtTitle_Rtf)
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ReportTypeSelectDialog));
			this.rptItems = new DradeVia.Thema.Controls.ReoprtItems();
			this.lblCaution = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// rptItems
			// 
			this.rptItems.AutoScroll = true;
			this.rptItems.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.rptItems.Location = ((System.Drawing.Point)(resources.GetObject("rptItems.Location")));
			this.rptItems.Name = "rptItems";
			this.rptItems.Size = ((System.Drawing.Size)(resources.GetObject("rptItems.Size")));
			this.rptItems.TabIndex = ((int)(resources.GetObject("rptItems.TabIndex")));
			// 
			// lblCaution
			// 
			this.lblCaution.Location = ((System.Drawing.Point)(resources.GetObject("lblCaution.Location")));
			this.lblCaution.Name = "lblCaution";
			this.lblCaution.Size = ((System.Drawing.Size)(resources.GetObject("lblCaution.Size")));
			this.lblCaution.TabIndex = ((int)(resources.GetObject("lblCaution.TabIndex")));
			this.lblCaution.Text = resources.GetString("lblCaution.Text");
			// 
			// ReportTypeSelectDialog
			// 
			this.Controls.Add(this.lblCaution);
			this.Controls.Add(this.rptItems);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// 選ばれた報告 (選ばれていなければ null)
		/// </summary>
		public DradeVia.Thema.Controls.ReportItem SelectedItem
		{
			get
			{
				return rptItems.SelectedItem;
			}
		}

		/// <summary>
		/// 文字列リソース初期化
		/// </summary>
		private void InitializeString()
		{
			// Overwrites the designer's resource caution text with the localized one.
			this.lblCaution.Text		= GetLocalString( "lblCaution.Text" );
		}
	}
}
