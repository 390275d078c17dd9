/*
 * Caches process-wide application facts in static fields: the startup and executable paths from
 * the Windows Forms Application class, a run-time error-check flag kept as an integer value under
 * HKEY_LOCAL_MACHINE, and the current ApplicationState. Each path getter fills its cache on the
 * first call and returns the cached value afterwards. The error-check getter does the same, using
 * iInitState (-1) as its "not yet read" marker. A registry value changed elsewhere after the first
 * read is therefore not seen. SetRTSymbolErrorChek updates the cache only when its registry write
 * succeeds.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;


namespace APSTEnv
{
	public class APSTApplicationInfo
	{
		//*********************************************************
		//	RTSymbol𩑶ÝÚF§äÌÜÛ ONݸ~Ü^®üÍOFF(ÕÙ²÷½»ÌÞÙÔÀt¤)
		public const string sRegKeyTargetDir = @"SOFTWARE\Peltetro\Pro-Server EX\Environment";
		public const string sRegNameTargetDir = "Dir";

		public const string sRegKeyRTErrorChk	= @"SOFTWARE\Peltetro\Pro-Server EX\Environment";
		public const string sRegNameRTErrorChk	= "RTSymbolErrorChek";

		public const int iInitState = -1;

		//***********************
		//	NetsÞCÉ¯CXg[½æês[CÚ²ù 
		//***********************
		public static string GetStartUpPath()
		{
			// An empty string marks "not cached yet", so Application.StartupPath is read only
			// once.
			if(app_start_up_path == "")
			{
				app_start_up_path = Application.StartupPath;
			}
			return app_start_up_path;
		}

		//*****************
		//	execute path
		//****************
		public static string GetExecutePath()
		{
			if(app_execute_path == "")
			{
				app_execute_path = Application.ExecutablePath;
			}
			return app_execute_path;
		}

		//********************************
		//	RTSymbol𩑶ÝÚF§ OP/RTýö¯Ý©p
		//********************************
		public static bool SetRTSymbolErrorChek(int iValue)
		{
			bool fResult = true;
			int iChgValue = iValue;
			// Any nonzero input is stored as 1 (for example, 5 or -1 both become 1), so the
			// written flag is always 0 or 1.
			if( iValue != 0)
				iChgValue = 1;
			
			try
			{
				RegistryKey keyDLL = Registry.LocalMachine.OpenSubKey(sRegKeyTargetDir,true);
				keyDLL.SetValue(sRegNameRTErrorChk,iChgValue);
				keyDLL.Close();
				m_iRTSynbolErrorChk = iChgValue;
			}
			catch
			{
				// Reached when the first write throws, such as when the key does not exist and
				// OpenSubKey returns null. CreateSubKey creates or opens the key and the write is
				// retried.
				try
				{
					RegistryKey keyDLL = Registry.LocalMachine.CreateSubKey(sRegKeyTargetDir);
					keyDLL.SetValue(sRegNameRTErrorChk,iChgValue);
					keyDLL.Close();
					m_iRTSynbolErrorChk = iChgValue;
				}
				catch
				{
					fResult = false;
				}
			}
			return fResult;
		}

		public static int GetRTSymbolErrorChek()
		{
			if(m_iRTSynbolErrorChk == iInitState)
			{
				try
				{
					RegistryKey keyDLL = Registry.LocalMachine.OpenSubKey(sRegKeyTargetDir);
					m_iRTSynbolErrorChk = (int)keyDLL.GetValue(sRegNameRTErrorChk);
					keyDLL.Close();
				}
				catch
				{
					// A missing key or value, or a value that is not an int, ends up here and
					// caches 0, so later calls do not retry the registry.
					m_iRTSynbolErrorChk = 0;
				}
			}
			return m_iRTSynbolErrorChk;
		}
		
		//************************************
		// getting appication condition
		//************************************
		public static ApplicationState GetApplicationState()
		{
			return m_app_state;
		}

		//**********************	
		// state setting	
		//**********************
		public static void SetApplicationState(ApplicationState new_state)
		{
			m_app_state = new_state;
		}

		public static bool IsAppOperation()
		{
			if(ApplicationState.Operation == GetApplicationState())
				return true;
			return false;
		}

		static private string app_start_up_path = "";
		static private string app_execute_path = "";
		static private int m_iRTSynbolErrorChk = iInitState;
		static private ApplicationState m_app_state = ApplicationState.Starting;
	}
}
