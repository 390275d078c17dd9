/*
 * Wraps a single shared string lookup over the base resource name, which is created once by the
 * static constructor before any first use. Each overload fetches the text for a key, and all but
 * the first pass it through string.Format with the given arguments.
 */
using System.Windows.Forms;
using System.Data;
using VeldaLor.Util;

namespace VeldaLor.UtilStr
{
	/// <summary>
	/// RemoteStringManager の概要の説明です。
	/// </summary>
	public class RemoteStringManager
	{
		static StringManagerBase smb;

        static RemoteStringManager()
        {
            smb = new StringManagerBase(typeof(RemoteStringManager), "VeldaLor.DefaultResource.DefaultResource");
        }

        public static string GetString(string keyword)
        {
            return smb.GetString(keyword);
        }

        public static string GetString(string keyword, object args0)
        {
            // The resource text must use placeholders such as {0}; a placeholder numbered beyond
            // the supplied arguments makes string.Format throw FormatException.
            return string.Format(smb.GetString(keyword), args0);
        }

        public static string GetString(string keyword, object args0, object args1)
        {
            return string.Format(smb.GetString(keyword), args0, args1);
        }

        public static string GetString(string keyword, object args0, object args1, object args2)
        {
            return string.Format(smb.GetString(keyword), args0, args1, args2);
        }

        /// <summary>
        /// Calls with one to three arguments bind to the fixed overloads above, so this one is
        /// chosen only for four or more, or for an explicit array.
        /// </summary>
        public static string GetString(string keyword, params object[] args)
        {
            return string.Format(smb.GetString(keyword), args);
        }
	}
}
