/*
 * Builds and opens Jet OLE DB connections to a project file, first making sure the process current
 * directory exists. GetConnectionForRead and GetConnectionForWrite both delegate to
 * GetConnectionForAccess and differ only in the suffix appended to the connection string.
 * GetConnectionForAccess calls CheckCurrentDirectory before opening and turns each failure into an
 * NPJDB exception, disposing the half-built connection first. The caller owns the returned open
 * connection and must close it.
 */
using System;

using Jet.OleDb;
using System.IO;

using NPJDb.Exceptions;

namespace NPJDb.DBIO
{
    /// <summary>
    /// DB出力用にOleDb接続文字列を取得する。
    /// </summary>
    public class DBCommonUtil
    {
        private static APSTLw.Lw lw = new APSTLw.Lw("DBCommonUtil");

        /// <summary>
        /// データベース接続に必要なACCESSプロバイダ文字列
        /// </summary>
        public const string CONNECT_OLEDB_PROVIDER = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source="; 


        /// <summary>
        /// データ入出力用のOLEDB接続オブジェクトを取得する。
        /// </summary>
        /// <param name="file_path">NPJファイルのパス</param>
        /// <returns></returns>
        public static OleDbConnection GetConnectionForRead(string file_path)
        {
            return GetConnectionForAccess(file_path, "");
        }

        /// <summary>
        /// データ出力用のOLEDB接続オブジェクトを取得する。
        /// </summary>
        /// <param name="file_path">NPJファイルのパス</param>
        /// <returns></returns>
        public static OleDbConnection GetConnectionForWrite(string file_path)
        {
            // Appending Mode=Share Deny Read|Share Deny Write asks Jet to open the file so that no
            // other connection may read or write it while this one is open.
            return GetConnectionForAccess(file_path, ";Mode=Share Deny Read|Share Deny Write");
        }

        /// <summary>
        /// Changes the process current directory only when the current one does not exist. It first
        /// tries the NpxDatabase subfolder of the start-up path, and falls back to the start-up
        /// path itself if anything in that attempt throws.
        /// </summary>
        private static void CheckCurrentDirectory()
        {
            // カレントディレクトリのチェック
            string startupPath = "";
            try
            {
                startupPath = APSTEnv.APSTApplicationInfo.GetStartUpPath();
                startupPath = System.IO.Path.Combine(startupPath, "NpxDatabase");

                // タスクトレイ起動時はカレントディレクトリは取れないのでフォールバックは作っておく
                string currentPath = System.IO.Directory.GetCurrentDirectory();
                bool isDir = true;

                try
                {
                    // DirectoryInfo can throw for a malformed path, and that case is treated the
                    // same as a missing directory.
                    System.IO.DirectoryInfo dirInfo = new System.IO.DirectoryInfo(currentPath);

                    // 存在チェック
                    if (!dirInfo.Exists)
                    {
                        isDir = false;
                    }
                }
                catch(Exception)
                {
                    isDir = false;
                }

                if (!isDir)
                {
                    System.IO.Directory.SetCurrentDirectory(startupPath);
                }
            }
            catch (Exception x)
            {
                APSTLw.Lw.Dummy(x);
                // Reached when reading the start-up path or switching to the NpxDatabase folder
                // fails, for example because that folder does not exist.
                System.IO.Directory.SetCurrentDirectory(
                    APSTEnv.APSTApplicationInfo.GetStartUpPath());
            }
        }

        /// <summary>
        /// OLEDB接続オブジェクトを取得する。
        /// </summary>
        /// <param name="file_path">NPJファイルのパス</param>
        /// <param name="AddConStr">接続文字列に付加する内容</param>
        /// <returns></returns>
        public static OleDbConnection GetConnectionForAccess(string file_path, string AddConStr)
        {

            OleDbConnection con = null;
            try
            {
                CheckCurrentDirectory();

                // The path is wrapped in double quotes so that spaces in it survive. For a write
                // request on a.npj, the result is the provider prefix, then "a.npj", then
                // ;Mode=Share Deny Read|Share Deny Write.
                String connect_string = CONNECT_OLEDB_PROVIDER + "\"" + file_path + "\"" + AddConStr;
                        
                con = new OleDbConnection(connect_string);

                con.Open();

                return con;
            }
            catch (OleDbException x)
            {
                // http://support.microsoft.com/kb/320625/ja
                // に記載の-2147467259 OLE DB プロバイダー "Microsoft.Jet.OLEDB.4.0" が見つかりませんでした。
                if (con != null) { con.Dispose(); }
                // The same error code comes back for a missing provider and for a missing file, so
                // the file is checked here. An existing file is reported as invalid data and a
                // missing one as not found.
                if (x.ErrorCode == -2147467259)
                {
                    // しかし指定したプロジェクトファイルが無い場合も、-2147467259 になるので分岐する。
                    FileInfo fi = new FileInfo(file_path);
                    if (fi.Exists) { throw new NPJDBInvalidDataException(); }
                    throw new NPJDBFileNotFoundException();
                }
                throw new NPJDBException("", x);
            }
            catch (System.IO.IOException x)
            {
                if (con != null) { con.Dispose(); }
                // Turning the IOException into an NPJDB exception is left to
                // IOExceptionToNPJDBException. The null below is returned only if that call
                // returns without throwing.
                NPJDBException.IOExceptionToNPJDBException(x);
            }
            catch (Exception x)
            {
                if (con != null) { con.Dispose(); }
                throw new NPJDBException("", x);
            }

            return null;
        }
    }
}
