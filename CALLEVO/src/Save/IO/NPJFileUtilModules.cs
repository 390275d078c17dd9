/*
 * Makes a ".bak" copy of the project file whose path APSTManager.NpjFile gives, as a sibling of
 * that file. If the copy fails, it shows an error through MessageManager and returns false.
 */
using System.IO;

using APSTLw;
using NPJDb.Util;
using NPJDb.Exceptions;
using ObsaTia.Class;
using APSTEnv;

namespace CALLEVO.Save.IO
{
	/// <summary>
	/// NPJFileUtil の概要の説明です。
	/// </summary>
	public class NPJFileUtilModules
	{
		private static Lw lw = new Lw("NPJFileUtilModules");
		//#############################################################################################
		#region バックアップ
		//---------------------------------------------------------------------------------------------
		///<summary>
		///ファイルのバックアップ作成
		///</summary>
		public static bool OperationBackUp()
		{
			string current_npj_path = APSTManager.NpjFile;

			// A missing project file counts as success, so a new, unsaved project returns true
			// without copying.
			if( File.Exists(current_npj_path) )
			{
				// For example, "C:\work\a.npj" gives "C:\work\a.npj.bak".
				string backup_npj_path = current_npj_path + ".bak";
				try
				{
					FileIO.Copy(current_npj_path, backup_npj_path);
				}
				catch(NPJDBException err)
				{
					// Only NPJDBException is caught here, so other exceptions from FileIO.Copy
					// still reach the caller.
					MessageManager.ErrorMessageNPJDB(MMK.PROSTUDIO, MMK.FILE_BACKUP_ERROR, err, backup_npj_path);
					return false;
				}
			}
			return true;
		}
		//---------------------------------------------------------------------------------------------
		#endregion
		//#############################################################################################
	}	
}
