/*
 * Implements save-as in two steps around a copy of a template project database, and reads version
 * and compatibility data from an existing project file. PrepareSaveAs copies the template to the
 * target path when nothing exists there, or otherwise to a fresh temp file, and returns the chosen
 * path through temp_file_path. The caller writes into that file and then calls PostSaveAs with the
 * same two paths, which copies the temp file over the target and deletes the temp file.
 * GetVersionInfo and GetCompatibilityInfo each open their own read connection through DBCommonUtil
 * and close it before returning.
 */
using System;
using System.Data;
using Jet.OleDb;
using System.IO;

using NPJDb.Exceptions;
using NPJDb.Util;

namespace NPJDb.DBIO
{
	/// <summary>
	/// NpxDataset(カレント)のファイル入出力を行う。
	/// ファイル入出力に関わるロジックはすべてこちらで受け持つ。
	/// </summary>
    public class DataSetWriter
	{
        private static APSTLw.Lw lw = new APSTLw.Lw("DataSetWriter");

        public DataSetWriter()
        { }

        private static string prompt = "PrepareSaveAs():";

        /// <summary>
        /// Any value the caller passes in temp_file_path is overwritten before the template is
        /// copied.
        /// </summary>
        public static void PrepareSaveAs(string real_save_file_path, ref string temp_file_path)
        {
            try
            {
                // 同じファイルがあるなら、テンポラリファイルを作る

                FileInfo fi = new FileInfo(real_save_file_path);
                // Writing straight into the target only when it does not exist leaves an existing
                // file untouched until PostSaveAs overwrites it after the save.
                if (fi.Exists == false)
                {
                    temp_file_path = real_save_file_path;
                }
                else
                {
                    // GetTempFileName creates an empty file, which the copy below replaces because
                    // overwrite is true.
                    temp_file_path = System.IO.Path.GetTempFileName();
                }

                // テプレートNPJを取得して
                FileInfo file_info = new FileInfo(NPJRegistryInfo.GetInitNPJDBPath());

                // パスへ移し
                FileInfo file_info2 = file_info.CopyTo(temp_file_path, true);

                // 読み取り専用属性はなくす
                if ((file_info2.Attributes & FileAttributes.ReadOnly) != 0)
                {
                    // Clearing the attribute matters because a read-only template passes the
                    // attribute on to the copy, which the later save writes into.
                    file_info2.Attributes &= ~FileAttributes.ReadOnly;
                }
            }
            catch (System.UnauthorizedAccessException x)
            {
                throw new NPJDBAccessDeniedException("", x);
            }
            catch (ArgumentException x)
            {
                throw new NPJDBInvalidFilePathException(prompt, x);
            }
            catch (System.IO.DirectoryNotFoundException x)
            {
                // DirectoryNotFoundException and FileNotFoundException both derive from
                // IOException, so these clauses must stay above the IOException clause or they
                // would never be reached.
                throw new NPJDBInvalidFilePathException(prompt, x);
            }
            catch (FileNotFoundException x)
            {
                throw new NPJDBException(prompt, x);
            }
            catch (IOException x)
            {
                NPJDBException.IOExceptionToNPJDBException(x);
            }
            catch (Exception x)
            {
                throw new NPJDBException("", x);
            }
        }

        // PrepaeSave,AsSave正常終了直後に呼ぶ！
        public static void PostSaveAs(string real_save_file_path, string temp_file_path)
        {
            // When PrepareSaveAs wrote straight to the target, the two paths are equal and there
            // is nothing to copy. Returning here also keeps the finally block below from deleting
            // the saved file.
            if (temp_file_path == real_save_file_path)
            {
                // たまたまたテンポラリファイルの名前と、本当に保存したいファイルの名前が一緒だったら
                // 何もする事は無い
                return;
            }

            FileInfo temp_file_info = null;
            try
            {
                temp_file_info = new FileInfo(temp_file_path);
                temp_file_info.CopyTo(real_save_file_path, true);
            }
            catch (System.UnauthorizedAccessException x)
            {
                throw new NPJDBAccessDeniedException("", x);
            }
            catch (ArgumentException x)
            {
                throw new NPJDBInvalidFilePathException(prompt, x);
            }
            catch (System.IO.DirectoryNotFoundException x)
            {
                throw new NPJDBInvalidFilePathException(prompt, x);
            }
            catch (FileNotFoundException x)
            {
                throw new NPJDBException(prompt, x);
            }
            catch (IOException x)
            {
                NPJDBException.IOExceptionToNPJDBException(x);
            }
            catch (Exception x)
            {
                throw new NPJDBException("", x);
            }
            finally
            {
                // Runs whether or not the copy succeeded, so the temp file is removed after an
                // error too.
                TempSaveFileDel(temp_file_info);
            }
        }

        public static void TempSaveFileDel(FileInfo temp_save_file_info)
        {
            try
            {
                // Any failure here, including a null FileInfo, is ignored, so cleanup never
                // replaces the exception thrown by the copy.
                temp_save_file_info.Delete();
            }
            catch (Exception)
            {
                // 消せなくても大丈夫
            }
        }

        ///<summary>
        ///ファイルアクセスがない、IO入出力しない。
        ///呼び出し元でオープンしたコネクションからデータ構造のバージョンを取得する。
        ///出力は大バージョン番号と小バージョン番号
        ///</summary>
        public static void GetVersionInfo(string file_path, out int Major, out int Minor, out int Provisional)
        {
            // The out values start at 0. If Major is still 0 at the end, the file counts as
            // unrecognised and NPJDBInvalidTableException is raised.
            Major = 0;
            Provisional = 0;
            Minor = 0;

            OleDbConnection con = DBCommonUtil.GetConnectionForRead(file_path);

            DataTable ver_info = new DataTable("VersionInfo");
            OleDbDataAdapter da = null;

            try
            {
                da = new OleDbDataAdapter("select * from VersionInfo", con);
                da.Fill(ver_info);

                if (ver_info.Rows.Count >= 1)
                {
                    // Only the first row is read. The cells are unboxed as byte, so any other
                    // stored type throws InvalidCastException, which the final catch swallows,
                    // leaving Major at 0.
                    Major = (byte)ver_info.Rows[0]["Major"];
                    Minor = (byte)ver_info.Rows[0]["Minor"];
                }
                da.Dispose();

            }
            catch (OleDbException x)
            {
                if (da != null)
                {
                    da.Dispose();
                }
                // This error code is treated as a missing VersionInfo table. A file that has at
                // least one ProjectCommon row is then given Major 4, and Minor stays 0.
                if (x.ErrorCode == -2147217865)
                {
                    // VersionInfoテーブルが無いAX3のファイルかもしれない。
                    DataTable temp = new DataTable("ProjectCommon");
                    OleDbDataAdapter da2 = null;

                    try
                    {
                        da2 = new OleDbDataAdapter("select * from ProjectCommon", con);
                        da2.Fill(temp);
                        // バージョン情報がなくても、プロジェクト共通テーブルがあればAX3のファイルと見なす
                        if (temp.Rows.Count >= 1)
                        {
                            Major = 4;
                        }
                        da2.Dispose();
                    }
                    catch (Exception x2)
                    {
                        if (da2 != null)
                        {
							da2.Dispose();
                        }
                        APSTLw.Lw.Dummy(x2);
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                con.Close();
                con.Dispose();
                con = null;
                GC.Collect();
            }

            // A VersionInfo row that stores Major 0 also lands here, because 0 cannot be told
            // apart from "not found".
            if (Major == 0)
            {
                // バージョン8以前から見るとまだ存在しない未来のファイルだということは変わらない。
                // また、0からバージョンは始まるためMajor=0だと判定できない。
                // 判定できないファイルは、不正なファイルに落とす。
                string prompt = "ファイルは未サポートのバージョンのファイルです。必要なデータテーブルがありません。";
                throw new NPJDBInvalidTableException(prompt);
            }
		}

        /// <summary>
		/// 互換性テーブルから、指定されたプログラムバージョンに対応する動作を取得する。
		/// </summary>
		/// <param name="file_path">NPJファイルのパス</param>
		/// <param name="ProgramMajorVer">プログラムの大バージョン番号</param>
		/// <param name="ProgramMinorVer">プログラムの小バージョン番号</param>
		/// <returns>対応動作</returns>
        public static int GetCompatibilityInfo(string file_path, byte ProgramMajorVer, byte ProgramMinorVer)
        {
            // -1 means no matching row, so a row whose stored action is itself -1 is rejected
            // below as well.
            int CorrespondenceAction = -1;

            // The program version pair is folded into one ID, which is compared with the AppVerID
            // column of each row.
            int myProStudoExAppID = Compatibility.CompatiblityUtil.MakeProStudoExAppID(ProgramMajorVer, ProgramMinorVer);

            OleDbConnection con = DBCommonUtil.GetConnectionForRead(file_path);
            DataTable compat = new DataTable("Compatibility");
            OleDbDataAdapter da = null;
            try
            {
				da = new OleDbDataAdapter("select * from Compatibility", con);
				da.Fill(compat);

                DataRow[] rows = compat.Select();

                for (int ii = 0; ii < rows.Length; ii++)
                {
                    // The first matching row wins, and later rows with the same AppVerID are
                    // ignored.
                    if ((int)rows[ii]["AppVerID"] == myProStudoExAppID)
                    {
                        CorrespondenceAction = (int)rows[ii]["CorrespondenceAction"];
                        break;
                    }
                }

            }
            catch (OleDbException x)
            {
                // This error code is treated as a missing Compatibility table, and any other OLE
                // DB error is reported as invalid data. Non-OLE DB errors, such as a failed int
                // unboxing, fall to the next clause.
                if (x.ErrorCode == -2147217865)
                {
                    string prompt = "Compatibilityテーブルが、ネットワークプロジェクトファイルに存在しません。不正な形式です。";
                    throw new NPJDBInvalidTableException(prompt);
                }
                else
                {
                    string prompt = "OleDbException発生により、ネットワークプロジェクトファイルを読み込む事が出来ませんでした。";
                    throw new NPJDBInvalidDataException(prompt);
                }
            }
            catch (Exception)
            {
                string prompt = "予期せぬエラーが発生しました。ファイルは未サポートのバージョンのファイルです。";
                throw new NPJDBInvalidTableException(prompt);
            }
            finally
            {
                if (da != null)
                {
                    da.Dispose();
                }

                con.Close();
                con.Dispose();
                con = null;
                GC.Collect();
            }

            if (CorrespondenceAction == -1)
            {
                // 該当バージョンなしNG
                string prompt = "対象のバージョン情報が存在しません。";
                throw new NPJDBInvalidTableException(prompt);
            }

            return CorrespondenceAction;
		}
	}
}
