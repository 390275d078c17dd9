/*
 * Hands out temporary IDs, starting at 0x7f000000, for records added before real IDs are known,
 * and later moves them onto real IDs. ResetTmpIDs creates a one-table working copy, binds the
 * inherited properties to its first row and sets every counter to the base. SynchroniseNPJTables
 * fills a backup table, moves each counter by its distance from the base onto the backed-up value,
 * and passes the working table to UpdateFromTmpTable. The Sync methods apply the same shift to ID
 * columns in rows and node properties. They read m_dbBackup, so SynchroniseNPJTables must run
 * first.
 */
namespace DradeVia.Station
{
	using System.Data;
	using ObsaTia.Class;

	/// <summary>
	/// Nodeの追加の際に使用する一時IDはここから始める。
	/// </summary>
	
	public class TmpIDManager : T_UsedIDTable
	{
		/// <summary>
		/// Any ID at or above this value is treated as temporary by the Sync helpers; smaller IDs
		/// pass through unchanged.
		/// </summary>
		private const int TmpIDStart = 0x7f000000;
		private DataTable m_tblTmp;
		private DataTable m_tblBackup;
		private T_UsedIDTable m_dbBackup = new T_UsedIDTable();

		public DataTable table {get{return m_tblTmp;}}

		public TmpIDManager()
		{
		}

		public void ResetTmpIDs()
		{
			if(m_tblTmp == null)
			{
				m_tblTmp = new DataTable("UsedIDTable");
				T_UsedIDTable.CreateTmpTable(m_tblTmp);
				// Binding Row here makes the property assignments below and in
				// SynchroniseNPJTables write into m_tblTmp.
				Row = m_tblTmp.Rows[0];

				m_tblBackup = new DataTable("UsedIDTable");
			}

			// The tables are created only on the first call; later calls just move every counter
			// back to the base.
			ID			  = TmpIDStart;
			NodeID        = TmpIDStart;
			MachineID     = TmpIDStart;
			SymbolSheetID = TmpIDStart;
			SymbolID      = TmpIDStart;
			TriggerID     = TmpIDStart;
			OrderID       = TmpIDStart;
			CommnadTblID  = TmpIDStart;
			ActionID      = TmpIDStart;
			CasheID		  = TmpIDStart;
		}

		public void SynchroniseNPJTables()
		{
			// m_dbBackup is bound to the first row of this table, so the Sync helpers read their
			// offsets from it.
			T_UsedIDTable.CreateTmpTable(m_tblBackup);
			m_dbBackup.Row = m_tblBackup.Rows[0];

			// ID is copied across as it is, not shifted like the other counters.
			ID 			  =                           m_dbBackup.ID;
			// If the counter reads 0x7f000003 and the backed-up NodeID is 120, the result is 120 +
			// 3 = 123.
			NodeID        = NodeID        - TmpIDStart + m_dbBackup.NodeID;
			MachineID     = MachineID     - TmpIDStart + m_dbBackup.MachineID;
			SymbolSheetID = SymbolSheetID - TmpIDStart + m_dbBackup.SymbolSheetID;
			SymbolID      = SymbolID      - TmpIDStart + m_dbBackup.SymbolID;
			TriggerID     = TriggerID     - TmpIDStart + m_dbBackup.TriggerID;
			OrderID       = OrderID       - TmpIDStart + m_dbBackup.OrderID;
			CommnadTblID  = CommnadTblID  - TmpIDStart + m_dbBackup.CommnadTblID;
			ActionID      = ActionID      - TmpIDStart + m_dbBackup.ActionID;
			CasheID		  = CasheID		  - TmpIDStart + m_dbBackup.CasheID;

			T_UsedIDTable.UpdateFromTmpTable(m_tblTmp);
		}

		public void SyncNodeProperty(T_NodeProperty np)
		{
			np.NodeID			  = SyncNodeID(np.NodeID);
			np.SystemAreaMachineID = SyncMachineID(np.SystemAreaMachineID);
		}

		public void SyncConnectDriverTable(DataTable dt)
		{
			T_ConnectDriver cd = new T_ConnectDriver();
			// One wrapper is rebound to each row in turn, so the rows are edited in place.
			foreach(DataRow row in dt.Rows)
			{
				cd.Row = row;
				cd.NodeID = SyncNodeID(cd.NodeID);
			}
		}

		public void SyncConnectPLCTable(DataTable dt)
		{
			T_ConnectPLC cp = new T_ConnectPLC();
			foreach(DataRow row in dt.Rows)
			{
				cp.Row = row;
				cp.MachineID = SyncMachineID(cp.MachineID);
				cp.NodeID    = SyncNodeID(cp.NodeID);
			}
		}

		public void SyncSymbolSheetTable(DataTable dt)
		{
			T_SymbolSheet ss = new T_SymbolSheet();
			foreach(DataRow row in dt.Rows)
			{
				ss.Row = row;
				ss.SymbolSheetID = SyncSymbolSheetID(ss.SymbolSheetID);
				ss.NodeID        = SyncNodeID(ss.NodeID);
				ss.MachineID     = SyncMachineID(ss.MachineID);
			}
		}

		public void SyncSymbolTable(DataTable dt)
		{
			T_Symbol sb = new T_Symbol();
			foreach(DataRow row in dt.Rows)
			{
				sb.Row = row;
				sb.SymbolID      = SyncSymbolID(sb.SymbolID);
				// The sheet reference is remapped with the same rule used for the sheet rows
				// themselves, so the two stay linked.
				sb.SymbolSheetID = SyncSymbolSheetID(sb.SymbolSheetID);
			}
		}

		/// <summary>
		/// With a backed-up NodeID of 120, 0x7f000002 becomes 122 while 57 stays 57.
		/// </summary>
		private int SyncNodeID(int iNodeID)
		{
			if(iNodeID >= TmpIDStart)
			{
				return m_dbBackup.NodeID + iNodeID - TmpIDStart;
			}
			else
			{
				return iNodeID;
			}
		}

		private int SyncMachineID(int iMachineID)
		{
			if(iMachineID >= TmpIDStart)
			{
				return m_dbBackup.MachineID + iMachineID - TmpIDStart;
			}
			else
			{
				return iMachineID;
			}
		}

		private int SyncSymbolSheetID(int iSymbolSheetID)
		{
			if(iSymbolSheetID >= TmpIDStart)
			{
				return m_dbBackup.SymbolSheetID + iSymbolSheetID - TmpIDStart;
			}
			else
			{
				return iSymbolSheetID;
			}
		}

		private int SyncSymbolID(int iSymbolID)
		{
			if(iSymbolID >= TmpIDStart)
			{
				return m_dbBackup.SymbolID + iSymbolID - TmpIDStart;
			}
			else
			{
				return iSymbolID;
			}
		}
	}
}
