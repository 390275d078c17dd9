using System;
using System.Resources;
using System.Reflection;
using APSTEnv;

namespace ObsaTia.Class
{
	/// <summary>
	/// 文字列リソースの読み込みを行うリソースマネージャの基底クラスです。
	/// </summary>
	public class StringManagerBase
	{
		private ResourceManager	rm;

		/// <summary>
		/// リソースマネージャの初期化を行います。
		/// </summary>
		/// <param name="myType">リソースマネージャのデリゲートを取得した型</param>
		/// <param name="Scope">共通リソースファイル</param>
		public StringManagerBase(Type myType, string Scope)
		{
			// Resources are looked up in the assembly that defines myType, so the type must live
			// beside the resource file.
			Assembly	myAssem = Assembly.GetAssembly(myType);
			rm	= new ResourceManager(Scope, myAssem);
		}

		/// <summary>
		/// 指定したキーワードに対応する文字列を返します。
		/// 取得した文字列はキーワードに保持し、次回以降はそれを返します。
		/// --ret--  文字列取得成功時：文字列、失敗時：null
		/// </summary>
		/// <param name="keyword">キーワード</param>
		/// <returns></returns>
		public string GetString(APSTEnv.KeyString keyword)
		{
			// The looked-up text is cached on the KeyString itself; a missing key leaves it null,
			// so the lookup is retried on every call.
			if(keyword.resouce==null)
			{
				keyword.resouce=rm.GetString(keyword.key);
			}

			return keyword.resouce;
		}

		/// <summary>
		/// 指定したキーワードに対応する文字列を返します。
		/// --ret--  文字列取得成功時：文字列、失敗時：null
		/// </summary>
		/// <param name="keyword">キーワード</param>
		/// <returns></returns>
		public string GetString(string keyword)
		{
			// This overload never caches; each call goes back to the ResourceManager.
			return rm.GetString(keyword);
		}

		/// <summary>
		/// 指定したキーワードに対応する書式化された文字列を返します。
		/// --ret--  文字列取得成功時：文字列、失敗時：null
		/// </summary>
		/// <param name="keyword">キーワード</param>
		/// <param name="args0"></param>
		/// <returns></returns>
		public string GetString(KeyString keyword, object args0)
		{
			// A missing resource yields null instead of formatting, so callers must check before
			// using the result.
			string	result = GetString(keyword);
			if(result == null)
				return null;
			// string.Format throws FormatException if the resource has more placeholders than
			// arguments given, e.g. "{1}" with only args0.
			return string.Format(result, args0);
		}
		public string GetString(string keyword, object args0)
		{
			string	result = GetString(keyword);
			if(result == null)
				return null;
			return string.Format(result, args0);
		}

		/// <summary>
		/// 指定したキーワードに対応する書式化された文字列を返します。
		/// --ret--  文字列取得成功時：文字列、失敗時：null
		/// </summary>
		/// <param name="keyword">キーワード</param>
		/// <param name="args0"></param>
		/// <param name="args1"></param>
		/// <returns></returns>
		public string GetString(KeyString keyword, object args0, object args1)
		{
			string	result = GetString(keyword);
			if(result == null)
				return null;
			return string.Format(result, args0, args1);
		}
		public string GetString(string keyword, object args0, object args1)
		{
			string	result = GetString(keyword);
			if(result == null)
				return null;
			return string.Format(result, args0, args1);
		}

		/// <summary>
		/// 指定したキーワードに対応する書式化された文字列を返します。
		/// --ret--  文字列取得成功時：文字列、失敗時：null
		/// </summary>
		/// <param name="keyword">キーワード</param>
		/// <param name="args0"></param>
		/// <param name="args1"></param>
		/// <param name="args2"></param>
		/// <returns></returns>
		public string GetString(KeyString keyword, object args0, object args1, object args2)
		{
			string	result = GetString(keyword);
			if(result == null)
				return null;
			return string.Format(result, args0, args1, args2);
		}
		public string GetString(string keyword, object args0, object args1, object args2)
		{
			string	result = GetString(keyword);
			if(result == null)
				return null;
			return string.Format(result, args0, args1, args2);
		}

		/// <summary>
		/// 指定したキーワードに対応する書式化された文字列を返します。
		/// --ret--  文字列取得成功時：文字列、失敗時：null
		/// </summary>
		/// <param name="keyword">キーワード</param>
		/// <param name="args"></param>
		/// <returns></returns>
		public string GetString(KeyString keyword, params object[] args)
		{
			string	result = GetString(keyword);
			if(result == null)
				return null;
			// A null args array is passed straight to string.Format, which throws
			// ArgumentNullException.
			return string.Format(result, args);
		}
		public string GetString(string keyword, params object[] args)
		{
			string	result = GetString(keyword);
			if(result == null)
				return null;
			return string.Format(result, args);
		}
	}
}
