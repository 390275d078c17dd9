/*
 * Static application state around saving a project and checking the installed license. The save
 * dialog's CancelEventHandler checks the chosen path: it must be at most 250 characters and must
 * not be a project that another process has open, unless it is the current project's own path.
 * Only when that check passes does it set Flag. The properties pass straight through to NPJFactory
 * and TableManager. The license properties call LibWrap's registration checks only on the first
 * read and cache the result as 1 or -1. GetStudioGUID returns the built-in default until IsProduct
 * has been read and registration info was found.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using NPJDb;
using ObsaTia.Class;
using APSTLw;
using APSTEnv;


namespace ObsaTia.Class
{
	/// <summary>
	/// プロジェクトの保存のステータスを管理する
	/// </summary>
	public class APSTManager
	{
		#region 変数群

		/// <summary>
		/// ダイアログの操作
		/// </summary>
		public static bool Flag = false;
		public static bool ToolTip = false;
		
		/// <summary>
		/// PRWのインポートを行う為だけのインスタンス
		/// </summary>
		private static PrwImportManager m_prw = new PrwImportManager();	
		/// <summary>
		/// Shared instance handed out through MDC; it is created once when the class is first used.
		/// </summary>
		private static ManageDLLCaller m_mdc = new ManageDLLCaller();
		#endregion

		#region 定数

		private static uint PROSTUDIO_VERSION = 5000;
		private static string VERSION_FILE_NAME = "PSEXVer.dig";

		/// <summary>
		/// ProStudioの試用版か判定する
		/// 0:チェックしていない・1:製品版
		/// -1:試用版(正式なものではでない)
		/// </summary>
		private static short m_shExperience = 0;
		/// <summary>
		/// PRO/SOFTNETの試用版か判定する
		/// 0:チェックしていない・1:製品版
		/// -1:試用版(正式なものではでない)
		/// </summary>
		private static short m_shExperienceRT = 0;
		/// <summary>
		/// 試用期限が切れてしまったか
		/// </summary>
		/// <remarks>
		/// 試用版の期限が切れていたら(カウントが0以下になっていたら)、ロック状態(編集不可能)での起動とする
		/// </remarks>
		private static bool m_isTrialTimeup = false;
		/// <summary>
		/// Replaced by IsProductVersion with the GUID read from the "STUDIO" registration, even
		/// when the later serial or key check fails.
		/// </summary>
		private static string m_stGUID_Studio = "{4CB9483B-5533-4FC3-9CF8-070887FBFDFF}";
		private static string m_stGUID_Rt = "{2BAC3D16-34D4-42E2-8DD9-AF63C60941E1}";
		
		#endregion
		/// <summary>
		/// FileDialog.CancelEventHandler内オーバーヘッド削除用 for QMSP-22144対応
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public static void OKClick(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Accepts unconditionally: Cancel is never touched here.
			Flag = true;
		}

		/// <summary>
		/// 保存先のパスが長すぎないか、既に開かれているプロジェクトでないかを確認するイベントハンドラー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public static void SaveFileDialogOK_Click(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				#region パスが長すぎないか


				// A sender that is not a SaveFileDialog throws InvalidCastException. The general
				// catch swallows it, so Cancel stays false and Flag is still set.
				string filename = ((SaveFileDialog)sender).FileName;
				// Comparison is case-insensitive through ToLower. Saving back to the currently
				// open project path skips both the length check and the already-open check.
				if(NpjFile.ToLower()!=filename.ToLower())
				{
					// For example, a 251-character path is rejected and the dialog stays open,
					// while exactly 250 characters passes on to the already-open check.
					if(filename.Length > 250)
					{
						MessageManager.WarningMessage(MMK.PROSTUDIO,
							SMK.FILE_OPEN_FAILED_BECAUSE_PATH_TOO_LONG_EX_LIMIT, 
							StringManager.GetString(
							SMK.SaveFileDialog_LimitCharLength,
							250));
						e.Cancel = true;
					}
					else
					{
						// A result of 0 from EasyFindStudioForOpenedNPX is treated as "this file
						// is open elsewhere".
						if(LibWrap.EasyFindStudioForOpenedNPX(filename,0)==0)
						{
							MessageManager.WarningMessage(MMK.PROSTUDIO,MMK.ALREADY_OPEN_NPX,filename);
							e.Cancel = true;
						}
					}
				}
				#endregion

			}
			catch(PathTooLongException)
			{	//QMSP-21760:フォルダパスが長い場合に落ちる
				// Same warning and cancel as the 250-character check, so both kinds of over-long
				// path look the same to the user.
				MessageManager.WarningMessage(MMK.PROSTUDIO,
					SMK.FILE_OPEN_FAILED_BECAUSE_PATH_TOO_LONG_EX_LIMIT, 
					StringManager.GetString(
					SMK.SaveFileDialog_LimitCharLength,
					250));
				e.Cancel = true;
			}
			catch(Exception ex)
			{
				// Any other failure is only handed to Lw.Dummy. Cancel keeps whatever value it
				// had, so the save can still go ahead.
				Lw.Dummy(ex);
			}
			// Flag is raised only for an accepted path, so callers can tell an accepted OK from a
			// cancelled one.
			if(!e.Cancel)
			{
				Flag = true;
			}
		}

		

		#region プロパティ
		/// <summary>
		/// 現在開いているプロジェクトのライブラリのパス
		/// </summary>
		public static string NpjFile
		{
			get
			{
				// Not cached: each read and write goes to NPJFactory, so the value always reflects
				// the factory's current file.
				return NPJFactory.OpenFilePath();
			}
			set
			{
				NPJFactory.ChangeFilePath(value);
			}
		}

		/// <summary>
		/// PRW操作用のPrwImportManager
		/// </summary>
		public static PrwImportManager PRW
		{
			get
			{
				return m_prw;
			}
		}
		public static ManageDLLCaller MDC
		{
			get
			{
				return m_mdc;
			}
		}

		public static bool IsChanged
		{
			get
			{
				// Derived on every read from the edit state of the NPJ tables.
				return TableManager.NPJTables.IsEdit();
			}
			// Assignments are discarded; the changed state cannot be set through this property.
			set{}
		}
		/// <summary>
		///Studioのプロジェクト管理用GUIDを返すを返すプロパティ
		/// </summary>
		public static string GetStudioGUID
		{
			get
			{
				return m_stGUID_Studio;
			}
		}
		/// <summary>
		/// 製品版であるか、試用版であるかを示すフラグ
		/// </summary>
		public static bool IsProduct
		{
			get
			{
				bool isproduct = false;
				// Tri-state cache: 0 means not checked yet, 1 means product, -1 means trial.
				switch (m_shExperience)
				{
					case -1:	//試用版だった
						isproduct = false;
						break;
					case 1:		//製品版だった
						isproduct = true;
						break;
					// First read only: runs the native registration check and stores 1 or -1. No
					// later read reaches this branch again.
					default:
						if (APSTManager.IsProductVersion())	//製品版のGUID
						{
							m_shExperience = 1;
							isproduct = true;
						}
						else								//試用版のGUID
						{
							m_shExperience = -1;
							isproduct = false;
						}
						break;
				}
				return isproduct;
			}
		}
		/// <summary>
		///&lt;PRO/SOFTNET&gt;の試用版/製品版を判定するプロパティ
		/// </summary>
		public static bool IsProductRT
		{
			// Same caching scheme as IsProduct, but using m_shExperienceRT and the "SERVER"
			// registration.
			get
			{
				bool isproduct = false;
				switch (m_shExperienceRT)
				{
					case -1:	//試用版だった
						isproduct = false;
						break;
					case 1:		//製品版だった
						isproduct = true;
						break;
					default:
						if (APSTManager.IsProductVersionRT())	//製品版のGUID
						{
							m_shExperienceRT = 1;
							isproduct = true;
						}
						else								//試用版のGUID
						{
							m_shExperienceRT = -1;
							isproduct = false;
						}
						break;
				}
				return isproduct;
			}
		}
		/// <summary>
		/// 試用期限が切れたか
		/// </summary>
		/// <remarks>
		/// 試用期限が切れていたらtrue
		/// </remarks>
		public static bool IsTimeup
		{
			// Plain flag with no checks of its own; whatever code detects the trial expiry sets
			// it.
			get{return m_isTrialTimeup;}
			set{m_isTrialTimeup = value;}
		}
		#endregion
		
		#region プライベートメソッド

		/// <summary>
		/// 製品版として登録されているかを判定する
		/// </summary>
		private static bool IsProductVersion()
		{
			bool bln = false;
			try
			{
				// 256-character output buffers that GetRegInfoW fills in.
				System.Text.StringBuilder guid = new System.Text.StringBuilder(256);
				System.Text.StringBuilder serial = new System.Text.StringBuilder(256);
				System.Text.StringBuilder key = new System.Text.StringBuilder(256);
				// A return value of 1 means registration info was found; any other value leaves
				// the result false.
				int ret = LibWrap.GetRegInfoW("STUDIO",guid,serial,key);
				if(ret == 1)//ワーニングへの対応
				{
					m_stGUID_Studio = guid.ToString();
					string s = serial.ToString();
					string k = key.ToString();
					// Both the serial check and the key-code check must return 1 to count as a
					// product install.
					if(LibWrap.CheckSerialW(s) == 1 &&
						LibWrap.CheckKeyCodeW("STUDIO",k)==1)
					{
						bln = true;
					}
				}
			}
			catch(Exception ex)
			{
				// Any exception from the native calls yields false, so the caller caches the
				// result as trial.
				Lw.Dummy(ex);
			}

			return bln;
		}
		///<summary>
		///<see cref="IsProductRT"/>の実体メソッド
		/// </summary>
		private static bool IsProductVersionRT()
		{
			bool bln = false;
			try
			{
				System.Text.StringBuilder guid = new System.Text.StringBuilder(256);
				System.Text.StringBuilder serial = new System.Text.StringBuilder(256);
				System.Text.StringBuilder key = new System.Text.StringBuilder(256);
				// Mirrors IsProductVersion for the "SERVER" registration and updates m_stGUID_Rt
				// instead.
				int ret = LibWrap.GetRegInfoW("SERVER",guid,serial,key);
				if(ret == 1)
				{
					m_stGUID_Rt = guid.ToString();
					string s = serial.ToString();
					string k = key.ToString();
					if(LibWrap.CheckSerialW(s) == 1 &&
						LibWrap.CheckKeyCodeW("SERVER",k)==1)
					{
						bln = true;
					}
				}
			}
			catch(Exception ex)
			{
				Lw.Dummy(ex);
			}

			return bln;
		}
		#endregion
	}
}
