/*
 * Reads and replaces run-order DataTables either per StartMethodType or, through the
 * single-argument overload, without one, and returns tables filtered by action operation, area and
 * number.
 */
namespace VeldaLor.Interface
{
	using System.Windows.Forms;

	using System.Data;
	using VeldaLor.RunOrderList;
	

	/// <summary>
	/// IRunOrder の概要の説明です。
	/// </summary>
	public interface IRunOrder
	{
		DataTable GetRunOrderTable(RunOrderList.StartMethodType smType);
		void SetRunOrderTable(DataTable dt, RunOrderList.StartMethodType smType);

		void SetRunOrderTable(DataTable dt);

		DataTable GetFilteredTable(string actionOperation, string actionArea, long actionNumber);
	}
}
