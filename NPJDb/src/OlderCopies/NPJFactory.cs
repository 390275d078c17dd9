/*
 * Keeps one project database open for the whole program and moves it between project files and
 * memory. GetNPJ reads a file's version and runs the external NPJtoNPX.exe converter for files
 * older than 5. It then loads through one of three private loaders, chosen by version and
 * compatibility code; each reads tables over an OleDb connection into an NPJ_API and finishes with
 * EventSetup and RelationSetup. The project stays in a static field until Close clears it, and the
 * current path sits in another static field that Save, SaveAs and OpenFileName share.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

using System.Diagnostics;
using System.Runtime.InteropServices;
using APSTLw;
using APSTEnv;

using NPJDb.DBIO;
using NPJDb.Util;
using NPJDb.Compatibility;
using NPJDb.Exceptions;

namespace NPJDb
{

    public class NPJFactory
    {

        static Lw lw = new Lw("NPJFactory"); //Lwクラス

        #region フィールド
        /// <summary>
        /// The single project instance shared by every static method. It is null until GetNPJ loads
        /// one and again after Close, so NowNPJ returns null in those states.
        /// </summary>
        static NPJ_API m_napi = null;
        /// <summary>
        /// Path of the open project file as last passed to ChangeFilePath. It stays empty for a new
        /// project, and Save writes back to it.
        /// </summary>
        static string m_sNPXPath = "";
        #endregion

        public NPJFactory()
        {
        }

        // ************************************************************************
        // emun
        public enum NPJToNPX_RTN
        {
            /// <summary>
            /// ConvertNPJV4 maps converter exit code 0 to CONVERT_OK, 201 to CONBERT_CANCEL and any
            /// other code to CONVERT_ERROR. A failed or null process start gives
            /// CANNOT_FORK_CONVERTOR.
            /// </summary>
            CONVERT_OK = 0,
            CONVERT_ERROR = 1,
            CONBERT_CANCEL = 2,
            CANNOT_FORK_CONVERTOR = 3,
        };

        /// <summary>
        /// Native entry point that ChangeFilePath calls with each new path, marshalled as a UTF-16
        /// string; its return value is ignored there.
        /// </summary>
        [DllImport("ProEasy.dll", EntryPoint = "EasyChangeStudioNPX", CharSet = CharSet.Unicode)]
        public static extern UInt32 EasyChangeStudioNPX(
            string wsNPX);

        /// <summary>
        /// SaveAs returns only SAVE_OK; a failed save leaves it through an NPJDBException instead
        /// of one of the other values.
        /// </summary>
        public enum SAVE_RTN
        {
            SAVE_OK = 0,                    //正常にセーブ終了
            FILE_ACCESS_ERROR = 1,          //セーブが何らかの原因で失敗
            NECESSARY_FILE_PATH = 2         //ファイル名未入力
        };

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are compiled only into builds
        /// that define DEBUG.
        /// </summary>
        [Conditional("DEBUG")]
        public static void StackLogWrite()
        {
        }

        /// <summary>
        /// npjファイルパスを返す
        /// </summary>
        /// <returns></returns>
        public static string OpenFilePath()
        {
            return m_sNPXPath;
        }

        /// <summary>
        /// npxファイルパスを変更する
        /// </summary>
        /// <param name="sNewFilePath"></param>
        public static void ChangeFilePath(string sNewFilePath)
        {
            // The stored path is updated before the native call, so Save and OpenFileName use it
            // from here on.
            m_sNPXPath = sNewFilePath;
            EasyChangeStudioNPX(m_sNPXPath);
        }

        /// <summary>
        /// 最初はGetNPJ()コールして取得する
        /// このメソッドが呼ばれるところでは非NULLで返る
        /// </summary>
        /// <returns></returns>
        public static INPJ NowNPJ()
        {
            // Returns null before the first GetNPJ and after Close.
            return m_napi;
        }

        /// <summary>
        /// Loads the project once and caches it. The version read from file_path selects conversion
        /// and a loader, and the final path is recorded through ChangeFilePath at the end. Example:
        /// a 4.x file is converted to .npx, its version is read again, and the result is opened by
        /// the 5.0, 5.1 or compatibility branch below.
        /// </summary>
        public static INPJ GetNPJ(string file_path, Form openingMessageForm)
        {
            // Later calls ignore file_path and return the cached project, so Close must run before
            // a different file can be opened.
            if (m_napi != null)
            {
                return m_napi;
            }

            // An empty path opens the template database from the registry and resets it with
            // NewNPJ. m_sNPXPath then stays empty through ChangeFilePath.
            if (file_path == "")
            {
                //新規の場合は初期NPJDBを開く
                m_napi = DirectOpenNPJ(NPJRegistryInfo.GetInitNPJDBPath());
                m_napi.NewNPJ();
            }
            else
            {
                int major;
                int minor;
                int release;

                DataSetWriter.GetVersionInfo(file_path, out major, out minor, out release);

                // Files older than 5 go through the external converter. The message form is hidden
                // and the application disabled while it runs, then both are restored. Any result
                // other than CONVERT_OK, including CONBERT_CANCEL, throws
                // NPJV4ConvertErrorException and leaves m_napi null.
                if (major < 5)
                {
                    //3.0, 4.0 convert npj
                    string converpath = "";
                    if (openingMessageForm != null)
                    {
                        openingMessageForm.Hide();
                    }
                    theApp.Disable();

                    NPJToNPX_RTN ret = ConvertNPJV4(file_path, ref converpath);

                    theApp.Enable();
                    if (openingMessageForm != null)
                    {
                        openingMessageForm.Show();
                    }

                    if (ret != NPJToNPX_RTN.CONVERT_OK)
                    {
                        throw new NPJV4ConvertErrorException();
                    }

                    file_path = converpath;

                    // The version is read again from the converted file, so the branches below
                    // decide on it and not on the original.
                    DataSetWriter.GetVersionInfo(file_path, out major, out minor, out release);

                }

                // Version 5.0 is loaded into the 5.1 schema and then migrated in memory.
                // NodeTypeEx takes each row's NodeType, two ProjectCommon port fields get fixed
                // values, Minor becomes 1, and two Compatibility rows are put at positions 0 and
                // 1.
                if (major == 5 && minor < 1)
                {
                    m_napi = OpenSchemaAndOpenData(file_path);

                    // Version 5.0バージョンの場合
                    for (int i = 0; i < m_napi.Tables["NodeProperty"].Rows.Count; i++)
                    {
                        m_napi["NodeProperty"][i]["NodeTypeEx"] =
                            m_napi["NodeProperty"][i]["NodeType"];
                    }
                    m_napi["ProjectCommon"][0]["ProNetPort_PSEX"] = 2;
                    m_napi["ProjectCommon"][0]["ProNetPort_PC_HMI_MAIN"] = 1;
                    m_napi["VersionInfo"][0]["Minor"] = (byte)1;
                    //500支持から501になったとき、このバージョンが追加されていなかったため追加
                    DataRow row = m_napi["Compatibility"].NewRow();
                    row["AppVerID"] = 0x10510;
                    row["CorrespondenceAction"] = 0;
                    m_napi["Compatibility"].InsertAt(row, 0);
                    //ここまで
                    row = m_napi["Compatibility"].NewRow();
                    row["AppVerID"] = 0x20510;
                    row["CorrespondenceAction"] = 0;
                    m_napi["Compatibility"].InsertAt(row, 1);
                    // AcceptChanges on the whole data set marks the migrated rows as unchanged, so
                    // they count as the loaded state.
                    row.Table.DataSet.AcceptChanges();
                }
                else if (major == 5 && minor == 1)
                {
                    // A 5.1 file is read table by table as it is.
                    m_napi = DirectOpenNPJ(file_path);
                }
                else
                {
                    // Newer files are judged by the compatibility code that DataSetWriter returns
                    // for this program's major and minor version.
                    int compatibility_info = DataSetWriter.GetCompatibilityInfo(file_path,
                        APSTDefine.ProStudio_Program_Major_Ver,
                        APSTDefine.ProStudio_Program_Minor_Ver);

                    if (compatibility_info == (int)eCompativlitySupportValue.DFV_CA_SUPPORT)
                    {
                        m_napi = DirectOpenNPJ(file_path);
                    }
                    else if (compatibility_info == (int)eCompativlitySupportValue.DFV_CA_OLD_SUPPORT
                        || compatibility_info == (int)eCompativlitySupportValue.DFV_CA_NEW_SUPPORT)
                    {
                        // Codes 1 and 2 reload the data into the 5.1 schema by column name instead
                        // of opening the file directly.
                        m_napi = OpenByCompatibilityInfo(file_path);
                    }
                    else
                    {
                        // Codes 17 and 18 load the project and record its path before throwing. A
                        // caller that catches NPJDBImCompatibilityException therefore still finds
                        // the project in NowNPJ and gets it back from the next GetNPJ.
                        if (compatibility_info == (int)eCompativlitySupportValue.DFV_CA_OLD_UNSUPPORT_PART_OF_FUNC)
                        {
                            m_napi = OpenByCompatibilityInfo(file_path);
                            ChangeFilePath(file_path);
                            throw new NPJDBImCompatibilityException(compatibility_info);
                        }
                        else if (compatibility_info == (int)eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC)
                        {
                            m_napi = OpenByCompatibilityInfo(file_path);
                            ChangeFilePath(file_path);
                            throw new NPJDBImCompatibilityException(compatibility_info);
                        }
                        else if (compatibility_info == (int)eCompativlitySupportValue.DFV_CA_OLD_UNSUPPORT)
                        {
                            // Codes 129, 130 and 4 throw without loading anything, so m_napi stays
                            // null.
                            throw new NPJDBImCompatibilityException(compatibility_info);
                        }
                        else if (compatibility_info == (int)eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT)
                        {
                            throw new NPJDBImCompatibilityException(compatibility_info);
                        }
                        else if (compatibility_info == (int)eCompativlitySupportValue.DFV_CA_SPECIAL_SUPPORT)
                        {
                            throw new NPJDBImCompatibilityException(compatibility_info);
                        }
                        else
                        {
                            // Any code not listed above is reported with the value of
                            // DFV_CA_SPECIAL_SUPPORT, which equals DFV_CA_UNEXCEPTED_ERROR.
                            throw new NPJDBImCompatibilityException((int)eCompativlitySupportValue.DFV_CA_SPECIAL_SUPPORT);
                        }
                    }
                }
            }

            // Records the final path: the converted .npx path for older files, or an empty string
            // for a new project.
            ChangeFilePath(file_path);

            return m_napi;
        }

        /// <summary>
        /// Reports false when no project is loaded, instead of calling through a null reference.
        /// </summary>
        public static bool IsEdit()
        {
            if ((m_napi != null) &&
                (m_napi.IsEdit() == true))
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// Only drops the cached project; m_sNPXPath keeps its value until the next ChangeFilePath.
        /// </summary>
        public static void Close()
        {
            m_napi = null;
        }

        // Convert NPJ to NPX
        // オリジナルファイルを上書きします
        public static NPJToNPX_RTN ConvertNPJV4(string original_path, ref string conver_path)
        {
            Process cp;

            //NPJファイルから必要なファイル・テーブル情報を取得する
            string restorConvertor = APSTApplicationInfo.GetStartUpPath() + "\\NPJtoNPX.exe";
            // The path is wrapped in quotes so that a path containing spaces reaches the converter
            // as a single argument.
            string args = "\"" + original_path + "\"";


            // Process.Start throws when the executable cannot be started and returns null when no
            // new process is started; both cases give CANNOT_FORK_CONVERTOR.
            try
            {
                cp = Process.Start(restorConvertor, args);
            }
            catch
            {
                return NPJToNPX_RTN.CANNOT_FORK_CONVERTOR;
            }

            if (cp == null)
            {
                return NPJToNPX_RTN.CANNOT_FORK_CONVERTOR;
            }

            // Waits for the converter by polling every 100 ms while Application.DoEvents keeps
            // window messages flowing.
            while (!cp.HasExited)
            {
                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
            }

            int ret = cp.ExitCode;

            if (ret != 0)
            {

                // Exit code 201 is reported as a cancel, and every other non-zero code as a
                // conversion error.
                if (ret == 201)
                {
                    return NPJToNPX_RTN.CONBERT_CANCEL;
                }
                else
                {
                    Lw errorLw = new Lw("NPJFactory");
                    return NPJToNPX_RTN.CONVERT_ERROR;
                }
            }

            //変換後ファイルパスを返す
            try
            {
                // The converted path is derived, not checked for existence: C:\prj\line.npj
                // becomes C:\prj\line.npx. An exception from ChangeExtension returns
                // CONVERT_ERROR.
                conver_path = System.IO.Path.ChangeExtension(original_path, "npx");
            }
            catch
            {
                return NPJToNPX_RTN.CONVERT_ERROR;
            }

            return NPJToNPX_RTN.CONVERT_OK;
        }

        /// <summary>
        /// Writes every table of npj into the database prepared for file_path, and npj must be an
        /// NPJ_API. For each table, the target's old rows are deleted and written back, then the
        /// source rows are copied in and written in batches. Only when every table is written does
        /// PostSaveAs run with both paths, npj is reset through SaveOp, and the stored path
        /// switches to file_path.
        /// </summary>
        public static SAVE_RTN SaveAs(string file_path, INPJ npj)
        {
            NPJ_API sourceAPI = (npj as NPJ_API);
            // Pending packs are cancelled and changes accepted first. AcceptChanges also drops
            // rows marked deleted, whose values the copy loop could not read through ItemArray.
            sourceAPI.PackCancel();
            sourceAPI.GetDataSet().AcceptChanges();
            DataSet target_ds = new DataSet();

            //保存先のファイル名を取得する
            string target_npjdb_path = "";
            // PrepareSaveAs returns, through the ref argument, the database path that the adapters
            // write to. PostSaveAs later receives it together with file_path.
            DataSetWriter.PrepareSaveAs(file_path, ref target_npjdb_path);

            OleDbConnection con = null;

            //保存の進捗計算用
            int progress = 0;

            int recCount = 0;
            // Total row count over all tables. Progress is counted across tables and divided by
            // this total.
            foreach (string tableName in NPJ_Tables.table_names)
            {
                recCount += npj.Tables[tableName].Rows.Count;
            }

            //TRY FINALLY type
            con = DBCommonUtil.GetConnectionForWrite(target_npjdb_path);
            OleDbDataAdapter ada = new OleDbDataAdapter();
            bool saveCompleted = false;

            try
            {
                ProgressReporter.OpenProgressBar("Saving");

                foreach (string tableName in NPJ_Tables.table_names)
                {
                    // The command builder derives the delete, insert and update commands from the
                    // select command set just below.
                    OleDbCommandBuilder cb = new OleDbCommandBuilder(ada);
                    string sqlCmdStr = "select * from " + tableName;

                    ada.SelectCommand = new OleDbCommand(sqlCmdStr, con);
                    ada.Fill(target_ds, tableName);

                    ada.DeleteCommand = cb.GetDeleteCommand();
                    ada.InsertCommand = cb.GetInsertCommand();
                    ada.UpdateCommand = cb.GetUpdateCommand();

                    //古い保存先の出力済みのコピーを全部消す
                    foreach (DataRow drow in target_ds.Tables[tableName].Rows)
                    {
                        drow.Delete();
                    }

                    ada.Update(target_ds, tableName);

                    int allCount = sourceAPI.Tables[tableName].Rows.Count;
                    int updateDbCount = 0;
                    // Rows between flushes, taken from the total over all tables. Example: 1000
                    // rows give 20, so the target is written every 20 added rows and progress is
                    // shown at those points. Under 50 rows the quotient is 0, which becomes 1.
                    int updateInterval = recCount / 50;
                    if (updateInterval == 0)
                    {
                        updateInterval = 1;
                    }

                    for (int rowIndex = 0; rowIndex < allCount; rowIndex++)
                    {
                        // Values are copied by column position, so the source and target tables
                        // must list their columns in the same order.
                        object[] rec = new object[sourceAPI.Tables[tableName].Columns.Count];
                        for (int columnIndex = 0; columnIndex < sourceAPI.Tables[tableName].Columns.Count; columnIndex++)
                        {
                            rec[columnIndex] = sourceAPI.Tables[tableName].Rows[rowIndex].ItemArray[columnIndex];
                        }
                        target_ds.Tables[tableName].Rows.Add(rec);

                        // A flush happens when the counter reaches the interval; the counter is
                        // then reset to 0, which also triggers the progress report. With an
                        // interval of 20, the first row of each table reports, then rows 21, 41
                        // and so on flush and report.
                        if (updateDbCount == updateInterval)
                        {
                            ada.Update(target_ds, tableName);
                            updateDbCount = 0;
                        }

                        progress++;

                        // Example: with 1000 rows in total and 500 copied so far, the bar shows
                        // 50.
                        double progressRate = (double)progress / (double)recCount;

                        if (updateDbCount == 0)
                        {
                            ProgressReporter.StateProgress((int)(progressRate * 100));
                        }

                        updateDbCount++;
                    }

                    // Writes the rows added since the last flush.
                    ada.Update(target_ds, tableName);

                    ada.SelectCommand.Dispose();
                    cb.Dispose();
                }

                ada.Dispose();
                saveCompleted = true;
            }
            catch (System.InvalidOperationException ex)
            {
                ada.Dispose();
                throw new NPJDBException("", ex);
            }
            catch (Exception ex)
            {
                ada.Dispose();
                throw new NPJDBException("", ex);
            }
            finally
            {
                // The connection is closed, disposed and collected, with a 100 ms pause, before
                // PostSaveAs runs. The progress bar closes on every path, and a failure here is
                // rethrown as NPJDBException.
                try
                {
                    // OleDbConnectionを閉じる
                    con.Close();
                    con.Dispose();
                    con = null;
                    GC.Collect();
                    System.Threading.Thread.Sleep(100);

                    if (saveCompleted)
                    {
                        DataSetWriter.PostSaveAs(file_path, target_npjdb_path);

                        // Saveのリセットをかける
                        npj.SaveOp();  //バックアップは取らない
                    }
                }
                catch (NPJDBException nex)
                {
                    throw nex;
                }
                catch (Exception ex)  //突然のException
                {
                    throw new NPJDBException("", ex);
                }
                finally
                {
                    ProgressReporter.CloseProgressBar();
                }
                // npjファイルパスを変更
            }

            // Reached only when nothing above threw, so a failed save keeps the previous path.
            ChangeFilePath(file_path);

            return SAVE_RTN.SAVE_OK;
        }

        public static SAVE_RTN Save(INPJ npj)
        {
            // Writes back to the stored path, which is whichever file GetNPJ, ChangeFilePath or
            // the last SaveAs recorded.
            return SaveAs(m_sNPXPath, npj);
        }

        /// <summary>
        /// Returns only the file name of the stored path, for example line.npx from
        /// C:\prj\line.npx. It returns an empty string when no path is stored or when GetFileName
        /// throws.
        /// </summary>
        public static string OpenFileName()
        {
            if (m_sNPXPath == "")
            {
                return "";
            }

            try
            {
                return System.IO.Path.GetFileName(m_sNPXPath);
            }
            catch (Exception)
            {
                Lw errorLw = new Lw("NPJFactory");
                return "";
            }
        }

        #region schemaのみとってくる　純粋にスキーマのためのメソッド
        /// <summary>
        /// Builds an NPJ_API that holds only table schemas, read from the template database at
        /// GetInitNPJDBPath. The i-th query uses schema_data_tables_name[i] but fills
        /// NPJ_Tables.table_names[i], so both lists must agree by position.
        /// </summary>
        private static NPJ_API GetNPJSchema(
            string npj_file_path,
            string[] schema_data_tables_name)
        {
            string sqlString = "";
            OleDbConnection con = DBCommonUtil.GetConnectionForRead(NPJRegistryInfo.GetInitNPJDBPath());
            NPJ_API target_npj_api = new NPJ_API();


            try
            {

                //***スキーマ情報を取得***
                //初期NPJからスキーマ情報を取得
                //スキーマ格納処理は行わない
                for (int i = 0; i < schema_data_tables_name.Length; i++)
                {
                    sqlString = "select * from " + schema_data_tables_name[i];
                    OleDbDataAdapter ada = new OleDbDataAdapter(sqlString, con);
                    target_npj_api.FillSchema(ada, NPJ_Tables.table_names[i]);
                    ada.Dispose();
                }

            }
            catch (NPJDBException e)
            {
                throw e;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                string ss = "DB接続中にエラーが発生しました\n";
                throw new NPJDBInvalidTableException(ss, e);
            }
            catch (Exception e)
            {
                throw new NPJDBOperationException("予期せぬエラー発生\n" + e.Message + "\n", e);
            }
            finally
            {
                con.Close();
                con.Dispose();
                con = null;
                System.GC.Collect();
                System.Threading.Thread.Sleep(120);
            }

            return target_npj_api;
        }
        #endregion

        #region 指定したスキーマ、データだけを取ってくる table名は全て正しいものを用意して呼ぶこと
        /// <summary>
        /// Fills data from the file into an existing NPJ_API, pairing schema_data_tables_name[i]
        /// with NPJ_Tables.table_names[i] as GetNPJSchema does. With the 18-name 5.0 list, only
        /// that many target tables receive data.
        /// </summary>
        private static void GetNPJData(
            ref NPJ_API target_npj_api,
            string npj_file_path,
            string[] schema_data_tables_name)
        {
            OleDbConnection con = DBCommonUtil.GetConnectionForRead(npj_file_path);
            string sqlString = "";
            try
            {
                //***データ情報を取得***
                for (int i = 0; i < schema_data_tables_name.Length; i++)
                {
                    sqlString = "select * from " + schema_data_tables_name[i];
                    OleDbDataAdapter ada = new OleDbDataAdapter(sqlString, con);
                    target_npj_api.FillData(ada, NPJ_Tables.table_names[i]);
                    ada.Dispose();
                }
            }
            catch (NPJDBException e)
            {
                throw e;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                string ss = "DB接続中にエラーが発生しました\n";
                throw new NPJDBInvalidTableException(ss, e);
            }
            catch (Exception e)
            {
                throw new NPJDBOperationException("予期せぬエラー発生\n" + e.Message + "\n", e);
            }
            finally
            {
                con.Close();
                con.Dispose();
                con = null;
                System.GC.Collect();
                System.Threading.Thread.Sleep(120);
            }
        }
        #endregion

        #region TableAdapter持ってきて、全てのフィールドを差し込む
        /// <summary>
        /// Reads each table of the target data set with an explicit column list taken from its
        /// schema, so only columns known to that schema are fetched. Example: a table NodeProperty
        /// with columns ID and Name gives SELECT ID,Name FROM NodeProperty. Data-set table i is
        /// filled as NPJ_Tables.table_names[i], so the two orders must match.
        /// </summary>
        private static void GetNPJDataByTargetField(ref NPJ_API target_npj_api, string npj_file_path)
        {

            OleDbConnection con = DBCommonUtil.GetConnectionForRead(npj_file_path);
            string sqlString = "";

            try
            {

                for (int i = 0; i < target_npj_api.GetDataSet().Tables.Count; i++)
                {
                    sqlString = "SELECT ";
                    for (int j = 0; j < target_npj_api.GetDataSet().Tables[i].Columns.Count; j++)
                    {
                        sqlString += target_npj_api.GetDataSet().Tables[i].Columns[j].ColumnName;
                        if (j != target_npj_api.GetDataSet().Tables[i].Columns.Count - 1)
                        {
                            sqlString += ",";
                        }
                    }
                    sqlString += " FROM " + target_npj_api.GetDataSet().Tables[i].TableName;

                    OleDbDataAdapter ada = new OleDbDataAdapter(sqlString, con);
                    target_npj_api.FillData(ada, NPJ_Tables.table_names[i]);

                    ada.Dispose();
                }
            }
            catch (NPJDBException e)
            {
                throw e;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                string s = "DB接続中にエラーが発生しました\n";
                throw new NPJDBInvalidTableException(s, e);
            }
            catch (Exception e)
            {
                throw new NPJDBOperationException("予期せぬエラー発生\n" + e.Message + "\n", e);
            }
            finally
            {
                con.Close();
                con.Dispose();
                con = null;
                System.GC.Collect();
                System.Threading.Thread.Sleep(120);
            }
        }
        #endregion

        #region 古いプロジェクトを開くメソッド
        /// <summary>
        /// Opens a file whose compatibility code allows loading. It reads the 5.1 template schema
        /// and fills it by column list. It then stamps the version as 5.1 and replaces all
        /// Compatibility rows with two fixed rows marked CORRESPONDENCE_NORMAL.
        /// </summary>
        private static NPJ_API OpenByCompatibilityInfo(string npj_file_path)
        {
            OleDbConnection con = DBCommonUtil.GetConnectionForRead(NPJRegistryInfo.GetInitNPJDBPath());

            NPJ_API target_npj_api = GetNPJSchema(
                NPJRegistryInfo.GetInitNPJDBPath(),
                NPJTablesFactory.GetNPJTablesName(5, 1));

            GetNPJDataByTargetField(ref target_npj_api, npj_file_path);

            target_npj_api["VersionInfo"][0]["Major"] = (byte)5;
            target_npj_api["VersionInfo"][0]["Minor"] = (byte)1;
            // Existing Compatibility rows are cleared and accepted first, so only the two inserted
            // rows remain, at positions 0 and 1.
            target_npj_api.GetDataSet().Tables["Compatibility"].Rows.Clear();
            target_npj_api.GetDataSet().Tables["Compatibility"].AcceptChanges();
            DataRow row = target_npj_api["Compatibility"].NewRow();
            row["AppVerID"] = 0x10510;
            row["CorrespondenceAction"] = (int)eCorrespondenceInfoAction.CORRESPONDENCE_NORMAL;
            target_npj_api["Compatibility"].InsertAt(row, 0);
            row = target_npj_api["Compatibility"].NewRow();
            row["AppVerID"] = 0x20510;
            row["CorrespondenceAction"] = (int)eCorrespondenceInfoAction.CORRESPONDENCE_NORMAL;
            target_npj_api["Compatibility"].InsertAt(row, 1);
            // Changes are accepted before EventSetup and RelationSetup run on the finished data.
            target_npj_api.GetDataSet().AcceptChanges();
            target_npj_api.EventSetup();
            target_npj_api.RelationSetup();
            return target_npj_api;
        }
        #endregion

        #region 古いプロジェクトを開くメソッド->スキーマは最新に変換する
        /// <summary>
        /// Opens a 5.0 file by filling the 5.1 template schema with data read under the 5.0 table
        /// names; GetNPJ then migrates the values.
        /// </summary>
        private static NPJ_API OpenSchemaAndOpenData(string npj_file_path)
        {
            OleDbConnection con = DBCommonUtil.GetConnectionForRead(NPJRegistryInfo.GetInitNPJDBPath());

            NPJ_API target_npj_api =
                GetNPJSchema(
                NPJRegistryInfo.GetInitNPJDBPath(),
                NPJTablesFactory.GetNPJTablesName(5, 1));

            GetNPJData(
                ref target_npj_api,
                npj_file_path,
                NPJTablesFactory.GetNPJTablesName(5, 0));

            target_npj_api.EventSetup();
            target_npj_api.RelationSetup();
            return target_npj_api;
        }
        #endregion

        #region 新しいプロジェクトをそのまま開くメソッド
        /// <summary>
        /// Reads every table named in NPJ_Tables.table_names from the file into a new NPJ_API. A
        /// failure is kept and thrown only after the finally block has closed the connection.
        /// EventSetup and RelationSetup run only when all tables were read.
        /// </summary>
        private static NPJ_API DirectOpenNPJ(string npj_file_path)
        {
            string sqlString = "";
            NPJDBException theNex = null;
            OleDbConnection con = DBCommonUtil.GetConnectionForRead(npj_file_path);
            NPJ_API target_npj_api = new NPJ_API();

            try
            {
                for (int i = 0; i < NPJ_Tables.table_names.Length; i++)
                {
                    sqlString = "select * from " + NPJ_Tables.table_names[i];
                    OleDbDataAdapter ada = new OleDbDataAdapter(sqlString, con);
                    target_npj_api.Fill(ada, NPJ_Tables.table_names[i]);
                    ada.Dispose();
                }

            }
            catch (NPJDBException e)
            {
                theNex = e;
            }
            catch (System.Data.OleDb.OleDbException e)
            {
                string s = "DB接続中にエラーが発生しました\n";
                theNex = new NPJDBInvalidTableException(s, e);
            }
            catch (Exception e)
            {
                theNex = new NPJDBOperationException("予期せぬエラー発生\n" + e.Message + "\n", e);
            }
            finally
            {
                con.Close();
                con.Dispose();
                con = null;
                System.GC.Collect();
                System.Threading.Thread.Sleep(120);
            }

            if (theNex != null)
            {
                throw theNex;
            }

            target_npj_api.EventSetup();
            target_npj_api.RelationSetup();

            return target_npj_api;
        }
        #endregion

    } //End Of Class
}
