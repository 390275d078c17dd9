/*
 * Fixes the library's table names once, at type initialization, to the Ver560 result: the 19-name
 * list ending in Compatibility.
 */
using System.Windows.Forms;

using NPJDb;
using NPJDb.Table;
using NPJDb.UnManaged;

namespace NPJDb
{
    /// <summary>
    /// DataSetのTables上で、識別に使用するテーブル名を格納したクラスです。
    /// </summary>
    public class NPJ_Tables
    {
        public NPJ_Tables()
        {
        }

        /// <summary>
        /// このライブラリが扱うテーブル名配列
        /// </summary>
        public static string[] table_names = NPJTablesFactory.GetNPJTablesName(APSTEnv.NPXVersion.Number.Ver560);

    }
}
