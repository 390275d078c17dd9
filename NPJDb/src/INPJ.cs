/*
 * Contract for a loaded project database: tables reached by name or index, undo and redo with
 * named marks and pack grouping, an edit flag, and a build-number change event. NPJFactory hands
 * out and saves instances through it, and calls SaveOp after a successful save.
 */
using System;
using System.Data;

namespace NPJDb
{
    public interface INPJ
    {
        event EventHandler BuildNumberChanged;
        Table.INPJ_DataTable GetDataTable(string table_name);
        Table.INPJ_DataTable this[int index] { get; }
        void UndoUntilMark(string mark_name);
        void Undo();
        void Undo(bool bRedoStack);
        void Redo();
        void PackStartMark(string mark_name);
        void PackStart();
        bool PackEnd();
        void PackClear();
        bool CanUndo();
        bool CanRedo();
        System.Data.DataTableCollection Tables { get; }
        Table.INPJ_DataTable this[string table_name] { get; }
        void SelfOpStart();
        void SelfOpEnd();
        bool IsEdit();
        void SaveOp();
        void NewNPJ();
    }
}
