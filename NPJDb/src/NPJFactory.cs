/*
 * Keeps a single open project in static state and handles opening, upgrading, saving and closing
 * it. GetNPJ reads the version stored in the file. Files below N1280 first go through an external
 * converter. Tables are then loaded in one of three ways: directly; through the current schema
 * with version-specific table names followed by in-memory upgrade steps; or, when the file's
 * compatibility entry allows it, through the current schema reading only the columns it knows.
 * Every load path registers driver and tag data with the unmanaged caches before wiring events and
 * relations, and Close calls those caches' remove-all methods. SaveAs writes every table into a
 * temporary file and passes it to PostSaveAs, and ChangeFilePath records the path that Save uses
 * and reports it to native code.
 */
using System;
using System.Data;
using Jet.OleDb;
using System.IO;
using System.Diagnostics;
using NPJDb;
using NPJDb.Table;
using NPJDb.RedoUndo;
using NPJDb.DBIO;
using APSTEnv;

namespace NPJDb
{
    /// <summary>
    /// All members are static, and m_napi and m_sNPXPath are the only state they share, so this
    /// class holds at most one project at a time.
    /// </summary>
    public class NPJFactory
    {

        /// <summary>
        /// These four constants pick the symbol sheets and symbols that ConvertNPX51ToNPX52
        /// renumbers. They are matched against the MachineID, MadeFrom and Attribute columns and
        /// give the first NumberInSheet.
        /// </summary>
        const int INNNER_MACHINE_ID = -1;
        const int MADE_FROM_PRX = 1;
        const int ATTRIBUTE_SYMBOL = 2;
        const int START_NUMBER_IN_SHEET = 2;
        /// <summary>
        /// These NodeTypeEx values are tested by GetNPXOfAppropriateVersion in the order ST6000,
        /// SP5000, GP4000, LT, and the first match decides the additional version.
        /// </summary>
        const int NODE_TYPE_NUMBER_EX_LT = 65;
        const int NODE_TYPE_NUMBER_EX_GP4000 = 33;
        const int NODE_TYPE_NUMBER_EX_SP5000 = 129;
        const int NODE_TYPE_NUMBER_EX_ST6000 = 49;

        static APSTLw.Lw lw = new APSTLw.Lw("NPJFactory");
        /// <summary>
        /// The project handed out by GetNPJ and NowNPJ. Null means nothing is open; GetNPJ checks
        /// this to decide whether to load, and Close sets it back.
        /// </summary>
        static NPJ_API m_napi = null;

        /// <summary>
        /// Path of the open file. Save writes here and OpenFileName derives its result from it. It
        /// stays empty until GetNPJ, SaveAs or ChangeFilePath sets it, and Close does not clear it.
        /// </summary>
        static string m_sNPXPath = "";

        /// <summary>
        /// Native call that receives the current project path. ChangeFilePath calls it on every
        /// path change and ignores the returned value.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("ProEasy.dll",
            CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern UInt32 EasyChangeStudioNPX(string wsNPX);

        /// <summary>
        /// SAVE_OK through CANCEL take the values 0 to 3, SAVE_RTN_OK is a second name for 0, and
        /// SAVE_RTN_OK_BUT_RETRY_MEM_ACCESS is 4. SaveAs as shown either returns SAVE_OK or throws.
        /// </summary>
        public enum SAVE_RTN { SAVE_OK, FILE_ACCESS_ERROR, NECESSARY_FILE_PATH, CANCEL, SAVE_RTN_OK = SAVE_OK, SAVE_RTN_OK_BUT_RETRY_MEM_ACCESS = 4 };

        /// <summary>
        /// ConvertNPJV4 maps the converter's exit code onto these values: 0 gives CONVERT_OK, 201
        /// gives CONBERT_CANCEL and any other code CONVERT_ERROR, while a process that cannot be
        /// started gives CANNOT_FORK_CONVERTOR.
        /// </summary>
        public enum NPJToNPX_RTN
        {
            CONVERT_OK = 0,
            CONVERT_ERROR = 1,
            CONBERT_CANCEL = 2,
            CANNOT_FORK_CONVERTOR = 3
        };

        /// <summary>
        /// The ConditionalAttribute removes calls to this method at compile time unless DEBUG is
        /// defined, and with no project open it does nothing.
        /// </summary>
        [System.Diagnostics.ConditionalAttribute("DEBUG")]
        public static void StackLogWrite()
        {
            if (m_napi == null)
            {
            }
            else
            {
                m_napi.StackLogWrite();
            }
        }

        public static string OpenFilePath()
        {
            return m_sNPXPath;
        }
        /// <summary>
        /// Returns only the part after the last directory separator, so a path ending in proj.npx
        /// gives proj.npx. An empty path, or one that Path.GetFileName rejects, gives an empty
        /// string.
        /// </summary>
        public static string OpenFileName()
        {
            if (m_sNPXPath == "")
                return "";

            try
            {
                return Path.GetFileName(m_sNPXPath);
            }
            catch (System.Exception)
            {
                new APSTLw.Lw("NPJFactory");
                return ""; 
            }
        }
        /// <summary>
        /// Sets the path used by Save and OpenFileName and reports it to native code. GetNPJ and
        /// SaveAs call this after loading or writing a file.
        /// </summary>
        public static void ChangeFilePath(string sNewFilePath)
        {
            m_sNPXPath = sNewFilePath;
            NPJFactory.EasyChangeStudioNPX(m_sNPXPath);
        }

        /// <summary>
        /// Returns the shared project without loading anything. It is null before GetNPJ assigns a
        /// project and again after Close.
        /// </summary>
        public static INPJ NowNPJ()
        {
            return m_napi;
        }
        /// <summary>
        /// Gives false when no project is open instead of failing; otherwise it passes on the
        /// project's own edit flag.
        /// </summary>
        public static bool IsEdit()
        {
            if (m_napi == null)
                return false;
            if (m_napi.IsEdit())
                return true;

            return false;
        }

        /// <summary>
        /// Builds the number from the Major and Minor bytes of the first VersionInfo row. If the
        /// table, row or columns are missing, or the values are not bytes, the exception is
        /// swallowed and N1286 is returned.
        /// </summary>
        public static APSTEnv.NPXVersion.Number GetNPXVersion(NPJ_API npj)
        {
            APSTEnv.NPXVersion.Number eVer = APSTEnv.NPXVersion.Number.N1286;

            try
            {
                byte by_Major = (byte)npj["VersionInfo"][0]["Major"];
                byte by_Minor = (byte)npj["VersionInfo"][0]["Minor"];
                eVer = APSTEnv.NPXVersion.MakeNumber(by_Major, by_Minor);
            }
            catch { };

            return eVer;
        }

        /// <summary>
        /// Picks the version to write, plus an additional version, from the project's content. Any
        /// NodeProperty row carrying tag data forces N1286, with additional left at N1286.
        /// Otherwise the result is N1285 and additional comes from the first NodeTypeEx match
        /// below, so a project with both NODE_TYPE_NUMBER_EX_ST6000 and NODE_TYPE_NUMBER_EX_LT
        /// nodes gets N1284, not N1283. With none of the four types, additional falls back to
        /// N1282.
        /// </summary>
        public static APSTEnv.NPXVersion.Number GetNPXOfAppropriateVersion(
            NPJ_API npj, out APSTEnv.NPXVersion.Number additional)
        {
            // An out parameter must be assigned on every return path, including the early N1286
            // return below.
            additional = APSTEnv.NPXVersion.Number.N1286; // ダミー

            DataRow[] dra;
            // This DataTable.Select filter matches a row whose TagData holds a value or whose
            // TagDataID is anything other than 0.
            dra = npj.Tables["NodeProperty"].Select("NOT(TagData is NULL) OR (TagDataID<>0)");
            if (dra.Length > 0) return APSTEnv.NPXVersion.Number.N1286;

            dra = npj.Tables["NodeProperty"].Select(
                "NodeTypeEx=" + NODE_TYPE_NUMBER_EX_ST6000.ToString());
            if (dra.Length > 0)
            {
                additional = APSTEnv.NPXVersion.Number.N1284;  // ST6000の追加出力の場合        
                return APSTEnv.NPXVersion.Number.N1285;
            }

            dra = npj.Tables["NodeProperty"].Select("NodeTypeEx=" 
                + NODE_TYPE_NUMBER_EX_SP5000.ToString());
            if (dra.Length > 0)
            {
                additional = APSTEnv.NPXVersion.Number.N1284;  // SP5000の追加出力の場合        
                return APSTEnv.NPXVersion.Number.N1285;
            }

            dra = npj.Tables["NodeProperty"].Select("NodeTypeEx=" 
                + NODE_TYPE_NUMBER_EX_GP4000.ToString());
            if (dra.Length > 0)
            {
                additional = APSTEnv.NPXVersion.Number.N1284;  // GP4000の追加出力の場合        
                return APSTEnv.NPXVersion.Number.N1285;
            }

            dra = npj.Tables["NodeProperty"].Select("NodeTypeEx=" 
                + NODE_TYPE_NUMBER_EX_LT.ToString());
            if (dra.Length > 0)
            {
                additional = APSTEnv.NPXVersion.Number.N1283;  // LT2000の追加出力の場合        
                return APSTEnv.NPXVersion.Number.N1285;
            }

            additional = APSTEnv.NPXVersion.Number.N1282;  // PS2000-4000の追加出力の場合
            return APSTEnv.NPXVersion.Number.N1285;
        }

        /// <summary>
        /// Stamps the project with the target version's Major and Minor bytes and rebuilds the
        /// Compatibility table from that version's records.
        /// </summary>
        public static void SetNPXVersionAndCompatibilityTable(
            NPJ_API napi, APSTEnv.NPXVersion.Number eTargetNPXVerNo)
        {
            // バージョン番号
            napi["VersionInfo"][0]["Major"] = (byte)APSTEnv.NPXVersion.SplitMajor(eTargetNPXVerNo);
            napi["VersionInfo"][0]["Minor"] = (byte)APSTEnv.NPXVersion.SplitMinor(eTargetNPXVerNo);

            // 互換性テーブル書き直し
            napi.Tables["Compatibility"].Clear();   // 空にして
            Compatibility.DFV_CompatibilityRecord[] dfv_cr_a =
                Compatibility.CompatiblityUtil.GetDFV_CompatibilityRecords(eTargetNPXVerNo);

            for (int i = 0; i < dfv_cr_a.Length; i++)
            {
                Compatibility.DFV_CompatibilityRecord dfv_cr = dfv_cr_a[i];

                // Each record becomes one row, inserted at its own array index, so the table keeps
                // the order of the records.
                DataRow dr = napi["Compatibility"].NewRow();

                dr["AppVerID"] = dfv_cr.m_iDFV_AppID;
                dr["CorrespondenceAction"] = dfv_cr.m_eDFV_CA;

                napi["Compatibility"].InsertAt(dr, i);
            }

            // AcceptChanges commits every pending change in the whole DataSet, not only these
            // rows. Upgrade steps that run after this call, such as those GetNPJ applies after
            // OpenSchemaAndOpenData, remain as pending changes.
            napi.GetDataSet().AcceptChanges();
        }

        /// <summary>
        /// Returns the already open project if there is one, ignoring file_path. An empty path
        /// loads the initial database and marks it new. Any other path is routed by the version
        /// stored in the file; versions not listed in the switch are judged by the file's
        /// compatibility value for this program's version. An exception leaves m_napi null, except
        /// in the two PART_OF_FUNC cases, where the project is loaded and the path recorded before
        /// the exception reports reduced support.
        /// </summary>
        public static INPJ GetNPJ(string file_path, System.Windows.Forms.Form openingMessageForm)
        {
            // 開いていないかどうかの確認
            if (m_napi != null)
            {
                return m_napi;        // もう開いているので
            }

            if (file_path == "")
            {
                // 初期化用NPJのコピーを取得して返す
                m_napi = DirectOpenNPJ(Util.NPJRegistryInfo.GetInitNPJDBPath());
                // 初期化用NPJは新規作成状態に
                m_napi.NewNPJ();
            }
            else
            {
                // 以下でファイルを開く上の判定を行う
                int v4 = 0;
                int v5 = 0;
                int npxv = 0;
                // Reads the stored version numbers without loading the project, and only v4 and v5
                // form the version number.
                DBIO.DataSetWriter.GetVersionInfo(file_path, out v4, out v5, out npxv);
                APSTEnv.NPXVersion.Number eTargetNPXVerNo = APSTEnv.NPXVersion.MakeNumber(v4, v5);

                // This comparison uses the enum's underlying values, so it depends on every older
                // version having a smaller value than N1280.
                if (eTargetNPXVerNo < APSTEnv.NPXVersion.Number.N1280)
                {
                    // まず最初にv4は、Vr5以降に変換する
                    string sConvertedPath = "";

                    // 一時的にHIDE出来れば
                    if (openingMessageForm != null)
                        openingMessageForm.Hide();
                    // ConvertNPJV4 pumps window messages while it waits, so the main window is
                    // disabled and the message form hidden for that time. Both are restored before
                    // the result is checked, which means a failed conversion restores them too.
                    APSTEnv.theApp.Disable();
                    NPJFactory.NPJToNPX_RTN nn_RTN = ConvertNPJV4(file_path, ref sConvertedPath);
                    APSTEnv.theApp.Enable();
                    if (openingMessageForm != null)
                        openingMessageForm.Show();

                    if (nn_RTN != NPJFactory.NPJToNPX_RTN.CONVERT_OK)
                    {
                        throw new Exceptions.NPJV4ConvertErrorException();
                    }
                    // From here on the converted file is the one opened and recorded as the
                    // project path, not the file that was passed in. Its version is read again so
                    // the switch below sees the converted version.
                    file_path = sConvertedPath;

                    DBIO.DataSetWriter.GetVersionInfo(file_path, out v4, out v5, out npxv);
                    eTargetNPXVerNo = APSTEnv.NPXVersion.MakeNumber(v4, v5);
                }

                // Files of versions N1280 to N1284 are read through the current schema using their
                // own table names, then upgraded in memory step by step. Each step expects the
                // earlier ones to have run, so N1280 data gets all three steps and N1282 to N1284
                // data only the last. N1285 and N1286 are read directly by table name.
                switch (eTargetNPXVerNo)
                {
                    case APSTEnv.NPXVersion.Number.N1280:
                        m_napi = OpenSchemaAndOpenData(file_path, APSTEnv.NPXVersion.Number.N1280);
                        // ConvertNPX51ToNPX52 takes its row counts and selections from m_napi, so
                        // it must run after the assignment above.
                        ConvertNPX50ToNPX51(m_napi);
                        ConvertNPX51ToNPX52(m_napi);
                        ConvertNPX52orlaterToNPX55(m_napi);
                        break;
                    case APSTEnv.NPXVersion.Number.N1281:
                        m_napi = OpenSchemaAndOpenData(file_path, APSTEnv.NPXVersion.Number.N1281);
                        ConvertNPX51ToNPX52(m_napi);
                        ConvertNPX52orlaterToNPX55(m_napi);
                        break;
                    case APSTEnv.NPXVersion.Number.N1282:
                        m_napi = OpenSchemaAndOpenData(file_path, APSTEnv.NPXVersion.Number.N1282);
                        ConvertNPX52orlaterToNPX55(m_napi);
                        break;
                    case APSTEnv.NPXVersion.Number.N1283:
                        m_napi = OpenSchemaAndOpenData(file_path, APSTEnv.NPXVersion.Number.N1283);
                        ConvertNPX52orlaterToNPX55(m_napi);
                        break;
                    case APSTEnv.NPXVersion.Number.N1284:
                        m_napi = OpenSchemaAndOpenData(file_path, APSTEnv.NPXVersion.Number.N1284);
                        ConvertNPX52orlaterToNPX55(m_napi);
                        break;
                    case APSTEnv.NPXVersion.Number.N1285:
                    case APSTEnv.NPXVersion.Number.N1286:
                        m_napi = DirectOpenNPJ(file_path);
                        break;
                    // Any version not listed above is judged by the file's compatibility entry for
                    // this program's version.
                    default:
                        Compatibility.eCompativlitySupportValue compati_sup_val =
                             (Compatibility.eCompativlitySupportValue)DBIO.DataSetWriter.GetCompatibilityInfo(file_path,
                            APSTEnv.APSTDefine.ProStudio_Program_Major_Ver, APSTEnv.APSTDefine.ProStudio_Program_Minor_Ver);
                        // SUPPORT loads directly. OLD and NEW SUPPORT read only the columns the
                        // current schema knows. The two PART_OF_FUNC values load the same way but
                        // still throw after setting the project. The remaining listed values throw
                        // without loading, and any other value is reported as
                        // DFV_CA_UNEXCEPTED_ERROR.
                        switch (compati_sup_val)
                        {
                            case Compatibility.eCompativlitySupportValue.DFV_CA_SUPPORT:
                                // OKなので読み込む
                                m_napi = DirectOpenNPJ(file_path);
                                break;
                            case Compatibility.eCompativlitySupportValue.DFV_CA_OLD_SUPPORT:
                            case Compatibility.eCompativlitySupportValue.DFV_CA_NEW_SUPPORT:
                                // 互換性テーブルに従って読み込み
                                m_napi = OpenByCompatibilityInfo(file_path);
                                break;
                            case Compatibility.eCompativlitySupportValue.DFV_CA_OLD_UNSUPPORT_PART_OF_FUNC:
                                // 互換性テーブルに従って読み込み                        
                                m_napi = OpenByCompatibilityInfo(file_path);
                                // The path is recorded here because the throw below skips the
                                // ChangeFilePath at the end of the method; the loaded project
                                // stays reachable through NowNPJ.
                                ChangeFilePath(file_path);

                                throw new Exceptions.NPJDBImCompatibilityException(
                                    (int)compati_sup_val);
                            case Compatibility.eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC:
                                // 互換性テーブルに従って読み込み                        
                                m_napi = OpenByCompatibilityInfo(file_path);
                                ChangeFilePath(file_path);

                                throw new Exceptions.NPJDBImCompatibilityException(
                                    (int)compati_sup_val);
                            case Compatibility.eCompativlitySupportValue.DFV_CA_OLD_UNSUPPORT:
                                throw new Exceptions.NPJDBImCompatibilityException((int)compati_sup_val);

                            case Compatibility.eCompativlitySupportValue.DFV_CA_NEW_UNSUPPORT:
                                throw new Exceptions.NPJDBImCompatibilityException((int)compati_sup_val);

                            case Compatibility.eCompativlitySupportValue.DFV_CA_SPECIAL_SUPPORT:
                                throw new Exceptions.NPJDBImCompatibilityException((int)compati_sup_val);

                            default:
                                throw new Exceptions.NPJDBImCompatibilityException((int)Compatibility.eCompativlitySupportValue.DFV_CA_UNEXCEPTED_ERROR);
                        }
                        break;
                }
            }

            // Only reached when a project was loaded without an exception. For input below N1280
            // the recorded path is the converted file.
            ChangeFilePath(file_path);
            return m_napi;
        }

        /// <summary>
        /// Runs NPJtoNPX.exe from the application startup folder, passes the quoted original path
        /// as its argument, and blocks until the process exits. Each round of the wait sleeps 100
        /// ms and then pumps window messages. The converter does not report the output path; on
        /// exit code 0 it is taken to be the original path with its extension replaced, so proj.npj
        /// becomes proj.npx in the same folder. conver_path is left unchanged on every other
        /// result.
        /// </summary>
        public static NPJFactory.NPJToNPX_RTN ConvertNPJV4(string original_path, ref string conver_path)
        {
            // 旧NPJ to 新NPX       
            string sExePath = APSTEnv.APSTApplicationInfo.GetStartUpPath() + @"\" + "NPJtoNPX.exe";

            // The quotes make a path that contains spaces reach the converter as one argument.
            string filepath = "\"" + original_path + "\"";
            Process pFork;
            try
            {
                pFork = Process.Start(sExePath, filepath);
            }
            catch
            {
                return NPJFactory.NPJToNPX_RTN.CANNOT_FORK_CONVERTOR;
            }
            // Process.Start can return null without starting a new process, and that case is
            // treated like a failed launch.
            if (pFork == null)
                return NPJFactory.NPJToNPX_RTN.CANNOT_FORK_CONVERTOR;

            while (pFork.HasExited == false)
            {
                System.Threading.Thread.Sleep(100);
                System.Windows.Forms.Application.DoEvents();
            }

            int i = pFork.ExitCode;

            if (i == 0)
            {
                // 正常終了
                try
                {
                    conver_path = Path.ChangeExtension(original_path, "npx");
                }
                catch
                {
                    return NPJFactory.NPJToNPX_RTN.CONVERT_ERROR;
                }
                return NPJFactory.NPJToNPX_RTN.CONVERT_OK;
            }
            else if (i == 201)
            {
                // キャンセルされた
                return NPJFactory.NPJToNPX_RTN.CONBERT_CANCEL;
            }
            else
            {
                // エラー
                new APSTLw.Lw("NPJFactory");
                return NPJFactory.NPJToNPX_RTN.CONVERT_ERROR;
            }
        }

        /// <summary>
        /// Calls the remove-all methods of both caches that RegisterPLCDataToCache fills, then
        /// forgets the project so the next GetNPJ loads again. m_sNPXPath keeps its value.
        /// </summary>
        public static void Close()
        {
            NPJDb.UnManaged.SoftPLCCache.RemoveAllConnectDriverExtFile();
            NPJDb.UnManaged.TagPLCCache.RemoveAllNodePropertyTagFile();

            m_napi = null;
        }

        /// <summary>
        /// Casts npj to NPJ_API, so any other INPJ implementation fails here. All tables are
        /// written into the temporary file returned by PrepareSaveAs. PostSaveAs and SaveOp run
        /// only when every table was written; a failure skips both and surfaces as NPJDBException.
        /// </summary>
        public static NPJFactory.SAVE_RTN SaveAs(string file_path, INPJ npj)
        {
            NPJ_API napi = (NPJ_API)npj;

            NPJ_API target_napi = napi;

            target_napi.PackClear();

            // AcceptChanges removes rows marked Deleted and leaves every other row Unchanged, so
            // reading ItemArray below cannot hit a deleted row.
            target_napi.GetDataSet().AcceptChanges();

            DataSet copy_ds = new DataSet();

            string temp_file_path = "";
            DBIO.DataSetWriter.PrepareSaveAs(file_path, ref temp_file_path);

            OleDbConnection conn = null;

            int row_num = 0;
            // Counting the rows of all tables lets one progress bar cover the whole save instead
            // of restarting for each table.
            int row_num_all = 0;	// プログレスバーの簡易化　すべてのテーブルの行数の集計する用
            foreach (string nj_table_name in NPJ_Tables.table_names)
                row_num_all += npj.Tables[nj_table_name].Rows.Count;

            conn = DBIO.DBCommonUtil.GetConnectionForWrite(temp_file_path);
            OleDbDataAdapter target_da = new OleDbDataAdapter();
            bool bSucceeded = true;
            try
            {
                try
                {
                    APSTEnv.ProgressReporter.OpenProgressBar("Saving");
                    foreach (string nj_table_name in NPJ_Tables.table_names)
                    {
                        // For each table, the temporary file's rows are loaded into copy_ds, all
                        // deleted and the deletions written; then the project's rows are added and
                        // written. The command builder generates the delete, insert and update
                        // statements from the select.
                        OleDbCommandBuilder other_db_comm_builder = new OleDbCommandBuilder(target_da);

                        string db_comm = "select * from " + nj_table_name;
                        target_da.SelectCommand = new OleDbCommand(db_comm, conn);

                        target_da.Fill(copy_ds, nj_table_name);

                        target_da.DeleteCommand = other_db_comm_builder.GetDeleteCommand();
                        target_da.InsertCommand = other_db_comm_builder.GetInsertCommand();
                        target_da.UpdateCommand = other_db_comm_builder.GetUpdateCommand();

                        foreach (DataRow target_row in copy_ds.Tables[nj_table_name].Rows)
                        {
                            target_row.Delete();
                        }

                        target_da.Update(copy_ds, nj_table_name);

                        int loop = target_napi.Tables[nj_table_name].Rows.Count;
                        int nCollect = 0;

                        // The flush interval comes from the total row count and is at least 1.
                        // With 500 rows in all it is 10: a table is first flushed when its
                        // eleventh row has been added and then every ten rows, and progress is
                        // reported on the first row and on each flushed row, about 50 times over
                        // the whole save. With fewer than 50 rows in all it is 1, and every row
                        // after the first flushes.
                        int ntmpDiv = (row_num_all / 50);  // 最大５０回更新
                        if (ntmpDiv == 0) ntmpDiv = 1;

                        for (int i = 0; i < loop; i++)
                        {
                            // Copies the row's values column by column into a new array; Rows.Add
                            // turns that array into an Added row in copy_ds, which the adapter
                            // then inserts.
                            object[] objColum = new object[target_napi.Tables[nj_table_name].Columns.Count];

                            for (int j = 0; j < target_napi.Tables[nj_table_name].Columns.Count; j++)
                                objColum[j] = target_napi.Tables[nj_table_name].Rows[i].ItemArray[j];

                            copy_ds.Tables[nj_table_name].Rows.Add(objColum);

                            if (nCollect == ntmpDiv)
                            {
                                target_da.Update(copy_ds, nj_table_name);
                                nCollect = 0;
                            }

                            row_num++;

                            // Fraction of all rows written so far, for example 120 of 480 gives 25
                            // percent. row_num_all is not zero here because at least one row
                            // exists.
                            double dcnt = (double)row_num / (double)row_num_all;
                            if (nCollect == 0)
                                APSTEnv.ProgressReporter.StateProgress((int)(dcnt * 100));

                            nCollect++;
                        }

                        //					他のテーブルの主キー値と重複する場合があるので、各テーブル書き出し毎に更新する
                        target_da.Update(copy_ds, nj_table_name);

                        // feedの前にブロックスコープを抜ける

                        target_da.SelectCommand.Dispose();
                        other_db_comm_builder.Dispose();

                    }
                    target_da.Dispose();
                }
                catch (System.InvalidOperationException ioe)
                {
                    // bSucceeded tells the finally block to skip PostSaveAs and SaveOp, and the
                    // original exception travels inside the NPJDBException.
                    bSucceeded = false;
                    target_da.Dispose();
                    throw new Exceptions.NPJDBException("", ioe);
                }
                catch (System.Exception e)
                {
                    bSucceeded = false;
                    target_da.Dispose();
                    throw new Exceptions.NPJDBException("", e);
                }
            }
            finally
            {
                try
                {
                    try
                    {
                        // Closing, disposing, forcing a collection and pausing all come before
                        // PostSaveAs, so the temporary file is no longer held by this connection
                        // when PostSaveAs works on it.
                        conn.Close();
                        conn.Dispose();
                        conn = null;

                        GC.Collect();				//!!　害あり　important  テンポラリを抑止するために必要
                        System.Threading.Thread.Sleep(100);

                        if (bSucceeded)
                        {
                            // 改名処理
                            DataSetWriter.PostSaveAs(file_path, temp_file_path);

                            npj.SaveOp();        // アクションログ的クリア
                        }
                    }
                    catch (Exceptions.NPJDBException dbe)
                    {
                        // An NPJDBException from PostSaveAs or SaveOp passes through unchanged,
                        // while any other exception is wrapped.
                        throw dbe;
                    }
                    catch (System.Exception ex)
                    {
                        throw new Exceptions.NPJDBException("", ex);
                    }
                }
                finally
                {
                    // The progress bar closes in every case, including when writing or PostSaveAs
                    // failed.
                    APSTEnv.ProgressReporter.CloseProgressBar();
                }
            }

            // Only reached after PostSaveAs succeeded, so a later Save writes to this new path.
            ChangeFilePath(file_path);
            return NPJFactory.SAVE_RTN.SAVE_OK;
        }

        /// <summary>
        /// Saves to the recorded path; if no path has been recorded yet, the empty string is passed
        /// to SaveAs.
        /// </summary>
        public static NPJFactory.SAVE_RTN Save(INPJ npj)
        {
            string save_path = m_sNPXPath;

            return SaveAs(save_path, npj);
        }

        /// <summary>
        /// The body is empty, and because of the DEBUG condition, calls to it are also compiled
        /// away in other builds.
        /// </summary>
        [System.Diagnostics.ConditionalAttribute("DEBUG")]
        public static void CheckConnectDriverExtFileCache(string when)
        {
        }


        /// <summary>
        /// Returns an empty NPJ_API whose tables take their schema from the initial database.
        /// schema_data_tables_name[i] fills NPJ_Tables.table_names[i], so both arrays must list
        /// tables in the same order and the first must not be longer. NPJDBException is rethrown as
        /// is, OleDb errors become NPJDBInvalidTableException and anything else becomes
        /// NPJDBOperationException.
        /// </summary>
        private static NPJ_API GetNPJSchema(
            string npj_file_path, string[] schema_data_tables_name)
        {
            string comm = "";
            OleDbConnection sample_conn =
                DBCommonUtil.GetConnectionForRead(Util.NPJRegistryInfo.GetInitNPJDBPath());

            NPJ_API target_api = new NPJ_API();

            try
            {
                for (int i = 0; i < schema_data_tables_name.Length; i++)
                {
                    comm = "select * from " + schema_data_tables_name[i];

                    OleDbDataAdapter da = new OleDbDataAdapter(comm, sample_conn);
                    target_api.FillSchema(da, NPJ_Tables.table_names[i]);
                    da.Dispose();
                }
            }
            catch (Exceptions.NPJDBException e)
            {
                throw e;
            }
            catch (Jet.OleDb.OleDbException e)
            {
                string message = "DB接続中にエラーが発生しました\n";
                throw new Exceptions.NPJDBInvalidTableException(message, e);
            }
            catch (System.Exception e)
            {
                throw new Exceptions.NPJDBOperationException(
                    "予期せぬエラー発生\n" + e.Message + "\n", e);
            }
            finally
            {
                // This block runs after an error too, so the connection to the initial database is
                // closed before any exception leaves.
                sample_conn.Close();
                sample_conn.Dispose();
                sample_conn = null;
                System.GC.Collect();
                System.Threading.Thread.Sleep(120);
            }

            return target_api;
        }

        /// <summary>
        /// Fills an already shaped NPJ_API with rows from an older file. Table names come from the
        /// caller's version-specific list and are matched by position, so each old table fills the
        /// current table at the same index. Errors are converted the same way as in GetNPJSchema.
        /// </summary>
        private static void GetNPJData(ref NPJ_API target_npj_api,
            string npj_file_path, string[] schema_data_tables_name)
        {
            OleDbConnection npj_conn = DBCommonUtil.GetConnectionForRead(npj_file_path);
            string comm = "";

            try
            {
                for (int i = 0; i < schema_data_tables_name.Length; i++)
                {
                    comm = "select * from " + schema_data_tables_name[i];

                    OleDbDataAdapter da = new OleDbDataAdapter(comm, npj_conn);
                    target_npj_api.FillData(da, NPJ_Tables.table_names[i]);
                    da.Dispose();
                }
            }
            catch (Exceptions.NPJDBException e)
            {
                throw e;
            }
            catch (Jet.OleDb.OleDbException e)
            {
                string message = "DB接続中にエラーが発生しました\n";
                throw new Exceptions.NPJDBInvalidTableException(message, e);
            }
            catch (System.Exception e)
            {
                throw new Exceptions.NPJDBOperationException(
                    "予期せぬエラー発生\n" + e.Message + "\n", e);
            }
            finally
            {
                npj_conn.Close();
                npj_conn.Dispose();
                npj_conn = null;		//!! それだけでは解放されなかった(win98)
                GC.Collect();
                System.Threading.Thread.Sleep(120);
            }
        }

        /// <summary>
        /// Reads every table of target_npj_api from the file, naming in the SELECT only the columns
        /// the schema already has. For example, a table Tbl with columns A and B gives SELECT A,B
        /// FROM Tbl. Columns the file has beyond the schema are therefore never read. Data set
        /// table i fills NPJ_Tables.table_names[i], so both must be in the same order.
        /// </summary>
        private static void GetNPJDataByTargetField(ref NPJ_API target_npj_api, string npj_file_path)
        {
            OleDbConnection npj_conn = DBCommonUtil.GetConnectionForRead(npj_file_path);
            string comm = "";

            try
            {
                for (int i = 0; i < target_npj_api.GetDataSet().Tables.Count; i++)
                {
                    comm = "SELECT ";

                    for (int j = 0; j < target_npj_api.GetDataSet().Tables[i].Columns.Count; j++)
                    {
                        comm += target_npj_api.GetDataSet().Tables[i].Columns[j].ColumnName;
                        // Adds a comma after every column name except the last.
                        if (j != target_npj_api.GetDataSet().Tables[i].Columns.Count - 1)
                        {
                            comm += ",";
                        }
                    }

                    comm += " FROM " + target_npj_api.GetDataSet().Tables[i].TableName;

                    OleDbDataAdapter da = new OleDbDataAdapter(comm, npj_conn);
                    target_npj_api.FillData(da, NPJ_Tables.table_names[i]);
                    da.Dispose();
                }
            }
            catch (Exceptions.NPJDBException e)
            {
                throw e;
            }
            catch (Jet.OleDb.OleDbException e)
            {
                string message = "DB接続中にエラーが発生しました\n";
                throw new Exceptions.NPJDBInvalidTableException(message, e);
            }
            catch (System.Exception e)
            {
                throw new Exceptions.NPJDBOperationException(
                    "予期せぬエラー発生\n" + e.Message + "\n", e);
            }
            finally
            {
                npj_conn.Close();
                npj_conn.Dispose();
                npj_conn = null;		//!! それだけでは解放されなかった(win98)
                GC.Collect();
                System.Threading.Thread.Sleep(120);
            }
        }

        /// <summary>
        /// Loads a file whose version is not listed in GetNPJ. The current schema comes from the
        /// initial database and only the matching columns from the file. The result is stamped as
        /// N1286 with that version's compatibility records, then goes through cache registration
        /// and event and relation setup.
        /// </summary>
        private static NPJ_API OpenByCompatibilityInfo(string npj_file_path)
        {
            OleDbConnection sample_conn =
                DBCommonUtil.GetConnectionForRead(Util.NPJRegistryInfo.GetInitNPJDBPath());
            NPJ_API tmp_npj = GetNPJSchema(Util.NPJRegistryInfo.GetInitNPJDBPath(), NPJ_Tables.table_names);
            GetNPJDataByTargetField(ref tmp_npj, npj_file_path);
            SetNPXVersionAndCompatibilityTable(tmp_npj, APSTEnv.NPXVersion.Number.N1286);
            RegisterPLCDataToCache(tmp_npj);
            tmp_npj.EventSetup();
            tmp_npj.RelationSetup();
            return tmp_npj;
        }

        /// <summary>
        /// Loads N1280 to N1284 data using the schema from the initial database and the version's
        /// own table names. It stamps the version the data was read as and leaves the upgrade steps
        /// to GetNPJ.
        /// </summary>
        private static NPJ_API OpenSchemaAndOpenData(string npj_file_path, 
            APSTEnv.NPXVersion.Number eTargetNPXVerNo)
        {
            OleDbConnection sample_conn =
                DBCommonUtil.GetConnectionForRead(Util.NPJRegistryInfo.GetInitNPJDBPath());


            NPJ_API tmp_npj = GetNPJSchema(Util.NPJRegistryInfo.GetInitNPJDBPath(), NPJ_Tables.table_names);
            // classes => npj 退避用

            GetNPJData(ref tmp_npj, npj_file_path, 
                NPJTablesFactory.GetNPJTablesName(eTargetNPXVerNo));

            SetNPXVersionAndCompatibilityTable(tmp_npj, eTargetNPXVerNo);

            RegisterPLCDataToCache(tmp_npj);

            tmp_npj.EventSetup();
            tmp_npj.RelationSetup();

            return tmp_npj;
        }

        /// <summary>
        /// Reads every table by its current name, letting Fill take schema and data together. An
        /// error is held until the connection has been released and is then thrown, so cache
        /// registration and event and relation setup run only when every table loaded.
        /// </summary>
        private static NPJ_API DirectOpenNPJ(string npj_file_path)
        {
            string comm = "";
            NPJDb.Exceptions.NPJDBException exception = null;		

            OleDbConnection npj_conn = DBCommonUtil.GetConnectionForRead(npj_file_path);

            NPJ_API target_api = new NPJ_API();

            try
            {
                for (int i = 0; i < NPJ_Tables.table_names.Length; i++)
                {
                    comm = "select * from " + NPJ_Tables.table_names[i];

                    OleDbDataAdapter da = new OleDbDataAdapter(comm, npj_conn);
                    target_api.Fill(da, NPJ_Tables.table_names[i]);

                    da.Dispose();
                }
            }
            catch (NPJDb.Exceptions.NPJDBException e)
            {
                exception = e;
            }
            catch (Jet.OleDb.OleDbException e)
            {
                string message = "DB接続中にエラーが発生しました\n";
                exception = new Exceptions.NPJDBInvalidTableException(message, e);
            }
            catch (System.Exception e)
            {
                exception = new Exceptions.NPJDBOperationException(
                    "予期せぬエラー発生\n" + e.Message + "\n", e);
            }
            finally
            {
                // 修正メモ：しっかり開放しないとファイル消去時に開放されてないと怒られます
                npj_conn.Close();
                npj_conn.Dispose();
                npj_conn = null;		//!! それだけでは解放されなかった(win98)
                GC.Collect();
                System.Threading.Thread.Sleep(120);
            }

            if (exception != null) throw exception;

            RegisterPLCDataToCache(target_api);

            target_api.EventSetup();
            target_api.RelationSetup();

            return target_api;
        }

        /// <summary>
        /// Upgrade step for data read as N1280. Every NodeProperty row gets NodeTypeEx equal to its
        /// NodeType, and the first ProjectCommon row gets fixed values for two port columns.
        /// </summary>
        private static void ConvertNPX50ToNPX51(NPJ_API napi)
        {
            for (int i = 0; i < napi.Tables["NodeProperty"].Rows.Count; i++)
            {
                napi["NodeProperty"][i]["NodeTypeEx"] = napi["NodeProperty"][i]["NodeType"];
            }

            napi["ProjectCommon"][0]["ProNetPort_PSEX"] = 2;
            napi["ProjectCommon"][0]["ProNetPort_PC_HMI_MAIN"] = 1;
        }

        /// <summary>
        /// Upgrade step for N1280 and N1281 data. It clears ExtFile and sets ExtFileID to 0 on
        /// every ConnectDriver row. Cache registration has already run in OpenSchemaAndOpenData
        /// before this step.
        /// </summary>
        private static void ConvertNPX51ToNPX52(NPJ_API napi)
        {
            for (int i = 0; i < m_napi.Tables["ConnectDriver"].Rows.Count; i++)
            {
                napi["ConnectDriver"][i]["ExtFile"] = "";
                napi["ConnectDriver"][i]["ExtFileID"] = 0;
            }

            // Selects the sheets with MadeFrom MADE_FROM_PRX and MachineID INNNER_MACHINE_ID. In
            // each one, the Symbol rows with Attribute ATTRIBUTE_SYMBOL are taken in ascending
            // SymbolID order and numbered from START_NUMBER_IN_SHEET, so IDs 7, 3 and 9 become 3
            // to 2, 7 to 3 and 9 to 4.
            DataRow[] drParent = m_napi.Tables["SymbolSheet"].Select("MadeFrom = " + MADE_FROM_PRX.ToString() + " AND MachineID = " + INNNER_MACHINE_ID.ToString());

            int nNumberInSheet = 0;
            foreach (DataRow drTmp in drParent)
            {
                int nSymbolSheetID = (int)drTmp["SymbolSheetID"];

                DataRow[] drChilds = m_napi.Tables["Symbol"].Select("SymbolSheetID = " + nSymbolSheetID.ToString() + " AND Attribute = " + ATTRIBUTE_SYMBOL.ToString(), "SymbolID");

                // Numbering restarts for every sheet.
                nNumberInSheet = START_NUMBER_IN_SHEET;
                for (int i = 0; i < drChilds.Length; i++)
                {
                    drChilds[i]["NumberInSheet"] = nNumberInSheet;
                    nNumberInSheet += 1;
                }
            }
        }
        /// <summary>
        /// Last upgrade step for N1280 to N1284 data. Every NodeProperty row loses its tag data and
        /// gets TagDataID 0, so GetNPXOfAppropriateVersion later finds no tag data. Every Trigger
        /// row gets TransferTimeout 0.
        /// </summary>
        private static void ConvertNPX52orlaterToNPX55(NPJ_API napi)
        {
            for (int i = 0; i < napi.Tables["NodeProperty"].Rows.Count; i++)
            {
                napi["NodeProperty"][i]["TagData"] = 
                    null;
                napi["NodeProperty"][i]["TagDataID"] = 0;
            }

            for (int i = 0; i < napi.Tables["Trigger"].Rows.Count; i++)
            {
                napi["Trigger"][i]["TransferTimeout"] = 0;
            }
        }

        /// <summary>
        /// Replaces the IDs stored in the file with the IDs the unmanaged caches return. A
        /// ConnectDriver row is registered by its ExtFile name, and a NodeProperty row by its
        /// TagData bytes. Rows with a null or 0 ID are left alone, so 0 means there is no entry.
        /// </summary>
        private static void RegisterPLCDataToCache(NPJ_API napi)
        {
            //
            // ConnectDriver → 外部ファイルの名前 → ドライバ情報データをキャッシュ登録(!/ExtFile参照)
            //
            {
                DataTable cdDT = napi.Tables["ConnectDriver"];

                foreach (DataRow cdDR in cdDT.Rows)
                {
                    // IsNull is checked first because casting DBNull to int would throw.
                    if (!cdDR.IsNull("ExtFileID") && ((int)cdDR["ExtFileID"]) != 0)
                    {
                        string cdFileName = (string)cdDR["ExtFile"];
                        if (cdFileName != null && cdFileName != "")
                        {
                            cdDR["ExtFileID"] = NPJDb.UnManaged.SoftPLCCache.RegistConnectDriverExtFileW(cdFileName);
                        }
                    }
                }
            }

            //
            // NodeProperty → カスタムタグ情報データをキャッシュ登録
            //
            {
                DataTable npDT = napi.Tables["NodeProperty"];

                foreach (DataRow npDR in npDT.Rows)
                {
                    if (!npDR.IsNull("TagDataID") && ((int)npDR["TagDataID"]) != 0)
                    {
                        // The as cast gives null for DBNull or for a value that is not byte[], and
                        // such rows keep their stored ID.
                        byte[] tag = npDR["TagData"] as byte[];
                        if (tag != null)
                        {
                            npDR["TagDataID"] = NPJDb.UnManaged.TagPLCCache.RegistNodePropertyTagData(tag);
                        }
                    }
                }
            }
        }
    }
}
