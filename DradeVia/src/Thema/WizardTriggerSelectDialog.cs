/*
 * Wizard dialog for trigger settings; its completeness check defers to the hosted page's
 * IWizardTrigger.IsCollect.
 */
using System.Windows.Forms;
using DradeVia.Thema.Interface;

namespace DradeVia.Thema
{
	/// <summary>
	/// ウィザードのトリガー設定ページ (TriggerSelector を載せる)。
	/// </summary>
	public class WizardTriggerSelectDialog : WizardControlDialogBase
	{
		public WizardTriggerSelectDialog()
		{
			// 文字列リソース初期化
			lblCaution.Text = GetLocalString("lblCaution.Text");
		}

		/// <summary>
		/// トリガー設定の入力がそろっているか
		/// </summary>
		protected override bool IsCollect(Control page)
		{
			// A page that does not implement IWizardTrigger throws InvalidCastException here.
			return ((IWizardTrigger)page).IsCollect;
		}
	}
}
