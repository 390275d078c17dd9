using System;
using System.Collections;
using System.IO;
using APSTLw;

namespace ObsaTia.Class.PrwImport {
    /// <summary>
    /// 監視対象ファイルの情報を管理するクラス
    /// </summary>
    internal class PrwFileInfo {
        /// <summary>Prwファイルパス</summary>
        internal string m_szFile = "";

        /// <summary>処理実行中であるか</summary>
        internal bool m_bExec;

        /// <summary>取込処理実行日時</summary>
        internal DateTime m_dtDate = new DateTime();

        /// <summary>ファイル更新の有無</summary>
        internal bool m_bUpdate;

        /// <summary>新規登録対象ファイルであるか</summary>
        internal bool m_bNewRegist;

        /// <summary>ファイルの更新を監視対象とするFileSystemWatherクラス</summary>
        internal FileSystemWatcher m_fsw = new FileSystemWatcher();

        /// <summary>取込対象となるノードを管理するArrayList</summary>
        internal ArrayList m_aNodeList = new ArrayList();
    }
}
