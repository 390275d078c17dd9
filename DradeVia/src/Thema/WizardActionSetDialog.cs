using System.Windows.Forms;
using DradeVia.Thema.Interface;

namespace DradeVia.Thema
{
	/// <summary>
	/// ウィザードのアクション設定ページ (報告・レシピ・ロギング・メールのアクション設定を載せる)。
	/// </summary>
	public class WizardActionSetDialog : WizardControlDialogBase
	{
		/// <summary>
		/// テーマ (Report, Recipe, Logging, Mail) ごとの注意書きをセットする
		/// </summary>
		public void SetCautionString(string Thema)
		{
			lblCaution.Text = GetLocalString(Thema + ".lblCaution.Text");
		}

		/// <summary>
		/// アクション設定の入力がそろっているか
		/// </summary>
		protected override bool IsCollect(Control page)
		{
			return ((IWizardAction)page).IsCollect;
		}
	}
}
