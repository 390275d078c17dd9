/*
 * Opening page of the mail wizard; it only passes its explanation RTF key to the start page base.
 */
using APSTEnv;

namespace DradeVia.Thema
{
	/// <summary>
	/// メールウィザードの最初のページ: ウィザードの説明。
	/// </summary>
	public class MailStartDialog : WizardStartDialogBase
	{
		public MailStartDialog() : base(SMK.DradeVia_Thema_MailStartDialog_rtxtTitle_Rtf)
		{
		}
	}
}
