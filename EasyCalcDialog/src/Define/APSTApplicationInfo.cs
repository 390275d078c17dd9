using System;
using Microsoft.Win32;

namespace EasyCalcDialog.Define
{
	/// <summary>
	/// 本エディタが提供するアプリケーションに関わる情報。
	/// アプリケーションの起動パスを管理する。
	/// </summary>
	public class APSTApplicationInfo
	{
		/// <summary>
		/// アプリケーション インストール先のディレクトリを格納したレジストリのキー
		/// </summary>
		public const string sRegKeyTargetDir = @"SOFTWARE\Peltetro\Pro-Server EX\Environment";

		/// <summary>
		/// アプリケーション インストール先のディレクトリを格納したレジストリのバリュー
		/// </summary>
		public const string sRegNameTargetDir = "Dir";

		/// <summary>
		/// アプリケーションの起動パス  
		/// </summary>
		private static string app_start_up_path = "";
		
		/// <summary>
		/// アプリケーションの起動パスを取得する
		/// </summary>
		public static string GetStartUpPath()
		{
			// An empty string means "not read yet", so a missing registry value is read again on
			// every call rather than cached.
			if(app_start_up_path == "")
			{
				// アプリケーションの起動パスを持っていないので、
				// ここでレジストリから取得する。
				app_start_up_path =
					GetRegValue( sRegKeyTargetDir, sRegNameTargetDir );
			}

			return app_start_up_path;
		}

		/// <summary>
		/// レジストリから値を取得する。
		/// LocalMachineの下しかみない
		/// </summary>
		/// <param name="key">キー</param>
		/// <param name="name">バリュー</param>
		/// <returns>成功時：バリューの値</returns>
		/// <returns>失敗時：""</returns>
		static string GetRegValue( string key, string name )
		{
			// An empty value name returns "" without opening the key.
			if( name != "" )
			{
				RegistryKey target_Reg =
					Registry.LocalMachine.OpenSubKey(key);

				if( target_Reg != null )
				{
					try
					{
						// A missing value yields "" instead of casting null.
						if( target_Reg.GetValue( name ) == null )
						{
							return "";
						}
						// A value that is not a string makes the cast throw, which the catch turns
						// into "".
						return (string)target_Reg.GetValue( name );
					}
					catch
					{
						return "";
					}
					finally
					{
						// Runs on every path out of the try, so the key is closed even when the
						// cast throws.
						target_Reg.Close();
					}
				}
			}
			return "";
		}

		/// <summary>
		/// APSTアプリケーションの状態
		/// </summary>
		private static ApplicationState m_app_state = ApplicationState.Starting;

		/// <summary>
		/// APSTアプリケーションの現状を応答
		/// </summary>
		/// <returns>APSTアプリケーションの現状</returns>
		public static ApplicationState GetApplicationState()
		{
			// Starts as Starting until SetApplicationState is called; there is no locking around
			// the shared field.
			return m_app_state;
		}

		/// <summary>
		/// APSTアプリケーションのアプリケーション状態を書き換える
		/// </summary>
		/// <param name="new_state">新しい状態</param>
		public static void SetApplicationState(ApplicationState new_state)
		{
			m_app_state = new_state;
		}
		
		/// <summary>
		/// APSTアプリケーションが運転状態かどうかを問い合わせる
		/// </summary>
		/// <returns>true:運転中		false:運転中以外</returns>
		public static bool IsAppOperation()
		{
			// Only Operation counts as running; every other state returns false.
			if (ApplicationState.Operation == GetApplicationState())
			{
				return true;
			}
			return false;
		}
	}
}
