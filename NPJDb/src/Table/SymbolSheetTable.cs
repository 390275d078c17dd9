/*
 * Typed SymbolSheet table. On deletion it hands DeleteRelationInner the Symbol_SymbolSheetID
 * relation, which RelationSetup builds from SymbolSheetID to Symbol rows, together with the undo
 * stack.
 */
using System.Data;
using APSTLw;
using NPJDb.UnManaged;
using NPJDb.Util;
using NPJDb.RedoUndo;
using NPJDb.Exceptions;

namespace NPJDb.Table
{
    /// <summary>
    /// SymbolSheetTable の概要の説明です。
    /// </summary>
    /// シンボルシート割付表
    public class SymbolSheetTable : NPJ_DataTable
    {
        public SymbolSheetTable()
            : base("SymbolSheet")
        {
        }

        public override void DeleteRelation(DataRow dr, UndoStack us, INPJ npj)
        {
            DeleteRelationInner("Symbol_SymbolSheetID", dr, us, npj);
        }

    }
}
