namespace VeldaLor.W32
{
	/// <summary>
	/// The kinds of request DLLRunCallerW32.InvokeRemoteDialog takes; a settings dialog is sent as 2
	/// (ProxyDialogControl.PShowDialog).
	/// </summary>
	public class WIN32SENDTYKIND
	{
		public const uint REMOTE_CALL_RUN_ORDER_LIST = 3;
	}
}
