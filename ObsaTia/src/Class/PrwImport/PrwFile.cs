using System;
using System.IO;
using APSTEnv;

namespace ObsaTia.Class
{
	/// <summary>
	/// 取り込むプロジェクトファイル（PRW/PRX）
	/// </summary>
	public class PrwFile
	{
		private PrwFile()
		{
		}

		/// <summary>
		/// The file information of a project file, or null when there is no such file (with a
		/// warning when bMsg is true).
		/// </summary>
		public static FileInfo GetProjectFileInfo(string sFileName, bool bMsg)
		{
			if (sFileName != null && sFileName != "" && File.Exists(sFileName))
			{
				return new FileInfo(sFileName);
			}
			if (bMsg)
			{
				MessageManager.WarningMessage(MMK.PRW_IMPORT, MMK.FILE_NOT_EXIST, sFileName);
			}
			return null;
		}
	}
}
