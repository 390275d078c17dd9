/*
 * Wraps one ResourceManager built from a base name and the assembly that defines the given type.
 * It returns the stored strings, either as they are or filled in through String.Format.
 */
using System;
using System.Reflection;
using System.Resources;

namespace VeldaLor.Util
{
	public class StringManagerBase
	{
		private ResourceManager rm;

		public StringManagerBase(Type myType, string Scope)
		{
			Assembly asm = Assembly.GetAssembly(myType);
			rm = new ResourceManager(Scope, asm);
		}

		public String GetString(String keyword)
		{
			return rm.GetString(keyword);
		}

		/// <summary>
		/// ResourceManager.GetString returns null for a missing key, and String.Format then throws
		/// ArgumentNullException; the one-argument overload simply returns the null.
		/// </summary>
		public String GetString(String keyword, object args0)
		{
			return String.Format(rm.GetString(keyword), args0);
		}

		public String GetString(String keyword, object args0, object args1)
		{
			return String.Format(rm.GetString(keyword), args0, args1);
		}

		public String GetString(String keyword, object args0, object args1, object args2)
		{
			return String.Format(rm.GetString(keyword), args0, args1, args2);
		}

		public String GetString(String keyword, params object[] args)
		{
			return String.Format(rm.GetString(keyword), args);
		}
	}
}
