/*
 * Holds one instance's working set: a temporary ID manager, a node-property accessor and five
 * named tables.
 */
using ObsaTia.Class;
using ObsaTia;
using ObsaTia.Data;

namespace DradeVia.Station
{
	//=¹=¹==================================
	public class StationPropertyWork 
	{
		public TmpIDManager m_TmpMan = new TmpIDManager();

		public T_NodeProperty m_db = new T_NodeProperty();
		/// <summary>
		/// Each table is named at construction.
		/// </summary>
		public DataTableEX  m_tNodeProperty = new DataTableEX("NodeProperty");
		public DataTableEX	m_tConnectDriver = new DataTableEX("ConnectDriver");
		public DataTableEX	m_tConnectPLC = new DataTableEX("ConnectPLC");
		public DataTableEX	m_tSymbolSheet = new DataTableEX("SymbolSheet");
		public DataTableEX	m_tSymbol = new DataTableEX("Symbol");
	}
}
