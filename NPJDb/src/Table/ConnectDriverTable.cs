namespace NPJDb.Table
{
	/// <summary>
	/// 接続ドライバテーブルクラスです。No table refers to a driver row, so it has no relation to keep.
	/// </summary>
	public class ConnectDriverTable : NPJ_DataTable
	{
		public ConnectDriverTable()
			: base("ConnectDriver")
		{ }
	}
}
