/*
 * Chooses which list of DataSet table names applies to a project of a given NPX version. Ver500
 * gets an 18-name list. Every other version gets a 19-name list that has the same names in the
 * same order, plus "Compatibility" at the end.
 */
using APSTEnv;

namespace NPJDb
{
    /// <summary>
    /// NPXバージョンを指定して、プロジェクトの各テーブル名を取得するクラスです。
    /// </summary>
    class NPJTablesFactory
    {
        /// <summary>
        /// Every member is static, so no instance is needed to use this class.
        /// </summary>
        internal NPJTablesFactory()
        {
        }

        /// <summary>
        /// NPXバージョンごとのテーブル名一覧を保持するクラスです。
        /// </summary>
        public class NPJ_Tables
        {
            // NPX5.1以降
            public static string[] table_names_0501 = {  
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

            // NPX5.0
            public static string[] table_names_0500 = {  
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
        }


        /// <summary>
        /// NPXバージョンを指定して、対応するテーブル名一覧を返します。
        /// </summary>
        /// <param name="eNPXVerNo"></param>
        /// <returns></returns>
        internal static string[] GetNPJTablesName(APSTEnv.NPXVersion.Number eNPXVerNo)
        {
            // The two lists share their first 18 entries in order, so a table's index is the same
            // for both versions. Only the Compatibility table, at index 18, depends on the
            // version.
            switch (eNPXVerNo)
            {
                case APSTEnv.NPXVersion.Number.Ver500:
                    return NPJ_Tables.table_names_0500;

                // ここからはすべて、NPX5.1仕様
                default:
                    // Any version not matched above, including ones newer than 5.6, gets the 5.1
                    // list.
                    return NPJ_Tables.table_names_0501;
            }
        }


    }
}
