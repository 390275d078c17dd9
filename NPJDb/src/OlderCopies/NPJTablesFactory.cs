/*
 * Maps a project version to the ordered list of table names that the loaders read. Version 5.0
 * gets an 18-name list, and every other version gets the 19-name 5.1 list, which adds
 * Compatibility at the end.
 */
namespace NPJDb
{
    internal class NPJTablesFactory
    {

        internal NPJTablesFactory()
        {
        }

        /// <summary>
        /// Example: (5, 0) gives table_names_0500, while (5, 1), (6, 0) or any other pair gives
        /// table_names_0501.
        /// </summary>
        internal static string[] GetNPJTablesName(byte major, byte minor)
        {
            if (major == 5 && minor == 0)
            {
                return NPJ_Tables.table_names_0500;
            }
            else if (major == 5 && minor == 1)
            {
                return NPJ_Tables.table_names_0501;
            }

            return NPJ_Tables.table_names_0501;
        }

        #region テーブル名格納クラス
        //NPJ保存・読み込み用クラスが
        //各テーブル名を取得するためだけに使うクラス
        public class NPJ_Tables
        {

            #region 各テーブル名定義

            /// <summary>
            /// Order matters: loaders pair the name at position i with the target table at the same
            /// position. This list ends with Compatibility, the one table the 5.0 list lacks.
            /// </summary>
            public static string[] table_names_0501 =
            {
                "NodeProperty",
                "ConnectDriver",
                "ConnectPLC",
                "Symbol",
                "SymbolSheet",
                "GlobalDefinition",
                "DeviceCashe",
                "DeviceCasheRecord",
                "OrderList",
                "Trigger",
                "CommandList",
                "ActionList",
                "ProjectCommon",
                "ProjectCommonComunication",
                "NpjLog",
                "RelationDocument",
                "VersionInfo",
                "UsedIDTable",
                "Compatibility"
            };

            public static string[] table_names_0500 =
            {
                "NodeProperty",
                "ConnectDriver",
                "ConnectPLC",
                "Symbol",
                "SymbolSheet",
                "GlobalDefinition",
                "DeviceCashe",
                "DeviceCasheRecord",
                "OrderList",
                "Trigger",
                "CommandList",
                "ActionList",
                "ProjectCommon",
                "ProjectCommonComunication",
                "NpjLog",
                "RelationDocument",
                "VersionInfo",
                "UsedIDTable"
            };

            #endregion     

        }
        #endregion

    }
}
