using System;
using APSTEnv;
using ObsaTia.Class;

namespace ObsaTia.Class
{
	/// <summary>
	/// Static entry point for localized text from the ObsaTia.Resources.String resources. Every
	/// overload forwards to one shared StringManagerBase.
	/// </summary>
	public class StringManager
	{
		static private StringManagerBase smb;
		static StringManager()
		{
			// Runs once per AppDomain, before the first GetString call, so every overload sees an
			// initialized instance.
			smb = new StringManagerBase( typeof(StringManager), "ObsaTia.Resources.String" );
		}
		#region GetString（文字列を取得する）の定義
		/// <summary>
		/// 文字列を取得する
		/// </summary>
		/// <param name="keyword">取得したい文字列</param>
		/// <returns>指定した文字列取得キーワードに対応した文字列</returns>
		static public string GetString( APSTEnv.KeyString keyword ) 
		{
			return StringManager.smb.GetString( keyword );
		}
		/// <summary>
		/// 文字列を取得する
		/// </summary>
		/// <param name="keyword">取得したい文字列</param>
		/// <returns>指定した文字列取得キーワードに対応した文字列</returns>
		static public string GetString( string keyword ) 
		{
			return StringManager.smb.GetString( keyword );
		}

		/// <summary>
		/// 文字列を置換して取得する
		/// </summary>
		/// <param name="keyword">取得したい文字列</param>
		/// <param name="args0">置換用の文字列その１</param>
		/// <returns>指定した文字列取得キーワードに対応し、置換した文字列</returns>
		static public string GetString( APSTEnv.KeyString keyword, object args0 ) 
		{
			return StringManager.smb.GetString( keyword, args0 );
		}
		/// <summary>
		/// 文字列を置換して取得する
		/// </summary>
		/// <param name="keyword">取得したい文字列</param>
		/// <param name="args0">置換用の文字列その１</param>
		/// <returns>指定した文字列取得キーワードに対応し、置換した文字列</returns>
		static public string GetString( string keyword, object args0 ) 
		{
			return StringManager.smb.GetString( keyword, args0 );
		}

		/// <summary>
		/// 文字列を置換して取得する
		/// </summary>
		/// <param name="keyword">取得したい文字列</param>
		/// <param name="args0">置換用の文字列その１</param>
		/// <param name="args1">置換用の文字列その２</param>
		/// <returns>指定した文字列取得キーワードに対応し、置換した文字列</returns>
		static public string GetString( APSTEnv.KeyString keyword, object args0, object args1 ) 
		{
			return StringManager.smb.GetString( keyword, args0, args1 );
		}
		/// <summary>
		/// 文字列を置換して取得する
		/// </summary>
		/// <param name="keyword">取得したい文字列</param>
		/// <param name="args0">置換用の文字列その１</param>
		/// <param name="args1">置換用の文字列その２</param>
		/// <returns>指定した文字列取得キーワードに対応し、置換した文字列</returns>
		static public string GetString( string keyword, object args0, object args1 ) 
		{
			return StringManager.smb.GetString( keyword, args0, args1 );
		}

		/// <summary>
		/// 文字列を置換して取得する
		/// </summary>
		/// <param name="keyword">取得したい文字列</param>
		/// <param name="args0">置換用の文字列その１</param>
		/// <param name="args1">置換用の文字列その２</param>
		/// <param name="args2">置換用の文字列その３</param>
		/// <returns>指定した文字列取得キーワードに対応し、置換した文字列</returns>
		static public string GetString( APSTEnv.KeyString keyword, object args0, object args1, object args2 ) 
		{
			return StringManager.smb.GetString( keyword, args0, args1, args2 );
		}
		/// <summary>
		/// 文字列を置換して取得する
		/// </summary>
		/// <param name="keyword">取得したい文字列</param>
		/// <param name="args0">置換用の文字列その１</param>
		/// <param name="args1">置換用の文字列その２</param>
		/// <param name="args2">置換用の文字列その３</param>
		/// <returns>指定した文字列取得キーワードに対応し、置換した文字列</returns>
		static public string GetString( string keyword, object args0, object args1, object args2 ) 
		{
			return StringManager.smb.GetString( keyword, args0, args1, args2 );
		}

		/// <summary>
		/// 文字列を置換して取得する
		/// </summary>
		/// <param name="keyword">取得したい文字列</param>
		/// <param name="args">置換用の文字列の配列</param>
		/// <returns>指定した文字列取得キーワードに対応し、置換した文字列</returns>
		static public string GetString( APSTEnv.KeyString keyword, params object[] args ) 
		{
			// Holds four or more arguments, or an explicit array. Overloads with up to three
			// arguments bind to the fixed-arity forms above.
			return StringManager.smb.GetString( keyword, args );
		}
		
		/// <summary>
		/// 文字列を置換して取得する
		/// </summary>
		/// <param name="keyword">取得したい文字列</param>
		/// <param name="args">置換用の文字列の配列</param>
		/// <returns>指定した文字列取得キーワードに対応し、置換した文字列</returns>
		static public string GetString( string keyword, params object[] args ) 
		{
			// A call with one string and no arguments binds to GetString(string), not to this
			// overload.
			return StringManager.smb.GetString( keyword, args );
		}

		#endregion
	}
}
