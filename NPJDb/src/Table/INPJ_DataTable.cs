using System.Data;

namespace NPJDb.Table
{
    /// <summary>
    /// Row access for one project table. Inserts and removals go through this interface so that
    /// dependent data is handled with them.
    /// </summary>
    public interface INPJ_DataTable
    {
        /// <summary>
        /// 特殊な行の挿入と処理はここに書くこと
        /// </summary>
        event SpecialAddingEventHandler SpecialAdding;

        /// <summary>
        /// 重要な情報のみ挿入
        /// </summary>
        /// <param name="row"></param>
        /// <param name="pos"></param>
        void InsertAt(System.Data.DataRow row, int pos);

        /// <summary>
        /// 新規行を生成する
        /// </summary>
        System.Data.DataRow NewRow();

        /// <summary>
        /// テーブル名を返す
        /// </summary>
        string TableName { get; }

        /// <summary>
        /// 1行削除（テーブル表示と業務依存データの削除）
        /// </summary>
        /// <param name="index"></param>
        void RemoveAt(int index);

        /// <summary>
        /// テーブルのインデクサ
        /// </summary>
        DataRow this[int index] { get; }

    }

}
