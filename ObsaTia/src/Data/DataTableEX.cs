/*
 * DataTable subclass whose string comparisons are case-sensitive from either constructor.
 */
using System.Data;

namespace ObsaTia.Data
{
	public class DataTableEX : DataTable
	{
		public DataTableEX() : base()
		{
			CaseSensitive = true;
		}
		public DataTableEX(string table_name) : base(table_name)
		{
			CaseSensitive = true;
		}

		~DataTableEX()
		{
		}
	}
}
