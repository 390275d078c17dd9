namespace VeldaLor.Util
{
	/// <summary>
	/// Messages of the proxy side (this assembly), from its own string table
	/// RemoteBaseStringManager.resx; the dialogs in the program use RemoteStringManager.
	/// </summary>
	public class RemoteBaseStringManager
	{
		static StringManagerBase smb;

		static RemoteBaseStringManager()
		{
			smb = new StringManagerBase(typeof(RemoteBaseStringManager), "VeldaLor.Util.RemoteBaseStringManager");
		}

		public static string GetString(string keyword)
		{
			return smb.GetString(keyword);
		}

		public static string GetString(string keyword, params object[] args)
		{
			return string.Format(smb.GetString(keyword), args);
		}
	}
}
