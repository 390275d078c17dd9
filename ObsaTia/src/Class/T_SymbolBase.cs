/*
 * Provides checks shared by symbol tables and builds the header row for symbol export or print.
 * IsSymbolNumCount accepts numeric text, or an alias that GetGlobalDefValue resolves through
 * T_GlobalDefinition to a positive constant. The header layout depends on whether the output is
 * printed and on how many user-defined items are requested.
 */
using System;
using System.Text;
using System.Data;
using ObsaTia;
using ObsaTia.Data;
using ObsaTia.Interface;

namespace ObsaTia.Class
{
    /// <summary>
    /// シンボルベースを管理するクラスです。
    /// </summary>
    public class T_SymbolBase : T_BaseTable
    {
        /// <summary>
        /// protected コンストラクタです。
        /// </summary>
        protected T_SymbolBase() { }

        /// <summary>
        /// 指定 T_SymbolSheet ID 列挙が Pro PB で作成されたものか判定します。
        /// </summary>
        /// <param name="SymbolSheetID">T_SymbolSheet ID</param>
        /// <returns>Pro PB で作成されたものならば true がそれ以外は false。</returns>
        protected bool IsMadeFromProPB(int SymbolSheetID)
        {
            T_SymbolSheet st = new T_SymbolSheet();

            st.SetRow(SymbolSheetID);
            // True only when the sheet exists and its MadeFrom equals 1. A missing sheet leaves
            // Row null and gives false.
            if (st.Row != null && st.MadeFrom == 1)
                return true;

            return false;
        }

        /// <summary>
        /// def_valueに対応する数値をT_GlobalDefinitionから取得します。
        /// </summary>
        /// <param name="def_value">エイリアス</param>
        /// <returns>ConstValue</returns>
        protected int GetGlobalDefValue(string def_value)
        {
            DataRow row = T_GlobalDefinition.GetRowFromDefinition(def_value);

            if (row == null)
            {
                // -1 marks an unknown alias. IsSymbolNumCount rejects it along with any constant
                // of 0 or less.
                return -1;      // error
            }
            T_GlobalDefinition global_definition = new T_GlobalDefinition();
            global_definition.Row = row;
            return global_definition.ConstValue;
        }

        /// <summary>
        /// 指定された数値が規定されているか判定します。
        /// </summary>
        /// <param name="device">数値または T_GlobalDefinition のエイリアス</param>
        /// <returns>そうならば true</returns>
        public bool IsSymbolNumCount(string device)
        {
            // Empty text, or a row that is not usable, gives false before any lookup.
            if (IsRowBelongsToTable() && device != "")
            {
                if (StringOperator.IsNumeric(device))
                {
                    return true;
                }
                // Alias path: an alias whose ConstValue is 16 passes, while one whose ConstValue
                // is 0 fails.
                if (GetGlobalDefValue(device) > 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// エクスポート項目の見出しを取得します。
        /// </summary>
        /// <param name="iUDefCount">ユーザ定義項目の数</param>
        /// <param name="szUDefName">ユーザ定義項目の名称</param>
        /// <param name="szUDefType">ユーザ定義項目の内容</param>
        /// <param name="IsPrint">印刷の場合true、エクスポートの場合false</param>
        /// <returns>エクスポート項目</returns>
        public string[] GetExportTitle(int iUDefCount, string szUDefName, string szUDefType, bool IsPrint)
        {
            // Eight fixed headings, plus one per user-defined item, plus DisplayColor when
            // exporting. For example, three user items give 12 columns for export and 11 for
            // print.
            int i = 8 + iUDefCount;
            if (IsPrint == false)
            {
                i++;
            }

            string[] sExport = new String[i];
            sExport[0] = "<" + TableManager.NPJTables.Symbol.TableName + ">";
            sExport[1] = StringManager.GetString(APSTEnv.SMK.Exp_Symbol_Attribute);
            sExport[2] = StringManager.GetString(APSTEnv.SMK.Exp_Symbol_Symbol);
            sExport[3] = StringManager.GetString(APSTEnv.SMK.Exp_Symbol_Property);
            sExport[4] = StringManager.GetString(APSTEnv.SMK.Exp_Symbol_Straight);
            sExport[5] = StringManager.GetString(APSTEnv.SMK.Exp_Symbol_Device);
            sExport[6] = StringManager.GetString(APSTEnv.SMK.Exp_Symbol_DeviceCountEnd);
            sExport[7] = StringManager.GetString(APSTEnv.SMK.Exp_Symbol_LinkID);
            int ct;
            if (IsPrint == true)
            {
                ct = 8;
            }
            else
            {
                sExport[8] = StringManager.GetString(APSTEnv.SMK.Exp_Symbol_DisplayColor);
                ct = 9;
            }
            // Names and types are parallel comma lists. A position missing from either list yields
            // an empty heading; for example, names A,B with type int and a count of 2 give A[int]
            // and an empty string.
            string[] szName = szUDefName.Split(',');
            string[] szType = szUDefType.Split(',');
            for (int i1 = 0; i1 < iUDefCount && ct < sExport.Length; ++i1, ++ct)
            {
                if (i1 < szName.Length && i1 < szType.Length)
                {
                    sExport[ct] = szName[i1] + "[" + szType[i1] + "]";
                }
                else
                {
                    sExport[ct] = "";
                }
            }
            return sExport;
        }
    }
}
