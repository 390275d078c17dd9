/*
 * Wraps file moves and deletions in methods that return false on failure instead of throwing.
 * GetTempFileName builds on them to produce an empty temporary file with a chosen extension. It
 * gets a fresh temp file from the system and renames it to the new extension with MoveFile. When
 * that rename fails, it discards the file with DeleteFile and retries with another temp file.
 */
using System;
using System.IO;

namespace ObsaTia.Class.FileIO
{
	/// <summary>
	/// APSTFileIO の概要の説明です。
	/// </summary>
	public class APSTFileIO
	{
		private APSTLw.Lw lw = null;
	
		/// <summary>
		/// コンストラクタ
		/// </summary>
		public APSTFileIO()
		{
			this.lw = new APSTLw.Lw( "APSTEnvFileIO" );
		}

		/// <summary>
		/// 指定した拡張子を持つテンポラリファイル名を返す。
		/// </summary>
		/// <param name="sExt">指定する拡張子</param>
		/// <returns>テンポラリファイル名</returns>
		public string GetTempFileName( string sExt )
		{
			string sTempFileName = "";
			string sTempFileNameExt = "";
			// Each pass creates a new temp file; after 10000 failed renames the method gives up
			// and returns an empty string.
			for( int iChageCnt=0; iChageCnt<10000; iChageCnt++ )
			{
				sTempFileName = System.IO.Path.GetTempFileName();
				try
				{
					// If ChangeExtension throws ArgumentException for the path, the method ends at
					// once with an empty string and does not retry.
					sTempFileNameExt = System.IO.Path.ChangeExtension( sTempFileName, sExt );
				}
				catch( System.ArgumentException )
				{
					return "";
				}
				// FileInfo.MoveTo fails when the target name already exists, so a clash with an
				// existing file of the same base name lands here.
				if( !this.MoveFile( sTempFileName, sTempFileNameExt ) )
				{
					// 変更後の拡張子のファイルが存在したので、
					// 元のファイルを削除して再試行する
					this.DeleteFile( sTempFileName );
					continue;
				}
				return sTempFileNameExt;
			}
			return "";
		}
		/// <summary>
		/// ファイルの名前の変更、既存のファイルを新しいパスへの移動を行う
		/// </summary>
		/// <param name="sFileName">変更するファイル名</param>
		/// <param name="sChangeFileName">変更後のファイル名</param>
		/// <returns>true=正常終了 false=異常終了</returns>
		public bool MoveFile( string sFileName, string sChangeFileName )
		{
			bool bRtn = false;
			try
			{
				System.IO.FileInfo oInfo = new System.IO.FileInfo( sFileName );
				// Only the exceptions caught below turn into false; any other exception propagates
				// to the caller.
				oInfo.MoveTo( sChangeFileName );

				bRtn = true;
			}
			catch( System.ArgumentNullException )
			{ }
			catch( System.Security.SecurityException )
			{ }
			catch( System.ArgumentException )
			{ }
			catch( System.UnauthorizedAccessException )
			{ }
			catch( System.IO.PathTooLongException )
			{ }
			catch( System.NotSupportedException )
			{ }
			catch( System.IO.FileNotFoundException )
			{ }
			catch( System.IO.DirectoryNotFoundException )
			{ }
			catch( System.IO.IOException )
			{ }
			return bRtn;
		}

		/// <summary>
		/// 指定されたファイルを削除する
		/// </summary>
		/// <param name="sDelFileName">削除するファイル名</param>
		/// <returns>true=正常終了 false=異常終了</returns>
		public bool DeleteFile( string sDelFileName )
		{
			bool bRtn = false;
			try
			{
				System.IO.FileInfo oInfo = new System.IO.FileInfo( sDelFileName );
				// FileInfo.Delete does not throw for a file that does not exist, so a missing file
				// still yields true.
				oInfo.Delete();
				
				bRtn = true;
			}
			catch( System.ArgumentNullException )
			{ }
			catch( System.Security.SecurityException )
			{ }
			catch( System.ArgumentException )
			{ }
			catch( System.UnauthorizedAccessException )
			{ }
			catch( System.IO.PathTooLongException )
			{ }
			catch( System.NotSupportedException )
			{ }
			catch( System.IO.IOException )
			{ }
			return bRtn;
		}
	}
}
