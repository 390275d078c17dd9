/*
 * Wraps one DataRow of the NpjLog table as a typed record whose properties read and write its
 * columns, addressed by the NpjLogColumn enum. Values are converted through TableManager on read.
 * Every property checks that the row is set and usable before it reads or writes. The static
 * helpers work on TableManager.NPJTables.NpjLog as a whole: each sorts it by ReconizeID descending
 * and reads one column of the first row.
 */
using System;
using System.Data;
using ObsaTia.Interface;

namespace ObsaTia.Class
{
	/// <summary>
	/// Holds no data of its own; a row must be attached through Row before any property returns
	/// real values.
	/// </summary>
	public class T_NpjLog : IRowAccess
	{
		/// <summary>
		/// May be null; the properties treat null the same as a detached or deleted row.
		/// </summary>
		private DataRow m_dr;
		public T_NpjLog()
		{}

		#region 속성 데이터 처리
		/// <summary>
		/// Replaces the wrapped row with no checks, so one instance can be pointed at each row of a
		/// table in turn.
		/// </summary>
		public DataRow Row
		{
			get
			{
				return m_dr;
			}
			set
			{
				m_dr = value;
			}
		}

		public int  ID
		{		
			get
			{
				// Reading a Deleted row's current values throws in ADO.NET, so the guard returns 0
				// instead. A row from NewRow that is not yet in a table is Detached and is treated
				// the same way.
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
					return TableManager.GetIntValue(m_dr[(int)NpjLogColumn.ID]);
				return 0;
			}
			set
			{
				// Writes to a missing, detached or deleted row are dropped without an error, so a
				// new row must be added to its table before these setters take effect.
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
					m_dr[(int)NpjLogColumn.ID] = value;
			}
		}

		public int  ReconizeID
		{		
			get
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
					return TableManager.GetIntValue(m_dr[(int)NpjLogColumn.ReconizeID]);
				return 0;
			}
			set
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
					m_dr[(int)NpjLogColumn.ReconizeID] = value;
			}
		}
		
		public string VerNPJ
		{		
			get
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
					return TableManager.GetStringValue(m_dr[(int)NpjLogColumn.VerNPJ]);
				return "";
			}
			set
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
				{
					// An empty string is written as DBNull, so the column never holds an empty
					// string through this setter.
					if (value == "")
						m_dr[(int)NpjLogColumn.VerNPJ] = System.DBNull.Value;
					else
						m_dr[(int)NpjLogColumn.VerNPJ] = value;
				}
			}
		}

		public int  NPJBuildNumber
		{		
			get
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
					return TableManager.GetIntValue(m_dr[(int)NpjLogColumn.NPJBuildNumber]);
				return 0;
			}
			set
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
					m_dr[(int)NpjLogColumn.NPJBuildNumber] = value;
			}
		}
		
		public string Commnet
		{		
			get
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
					return TableManager.GetStringValue(m_dr[(int)NpjLogColumn.Commnet]);
				return "";
			}
			set
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
				{
					if (value == "")
						m_dr[(int)NpjLogColumn.Commnet] = System.DBNull.Value;
					else
						m_dr[(int)NpjLogColumn.Commnet] = value;
				}
			}
		}

		public string Company
		{		
			get
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
					return TableManager.GetStringValue(m_dr[(int)NpjLogColumn.Company]);
				return "";
			}
			set
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
				{
					if (value == "")
						m_dr[(int)NpjLogColumn.Company] = System.DBNull.Value;
					else
						m_dr[(int)NpjLogColumn.Company] = value;
				}
			}
		}

		public string Charged
		{		
			get
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
					return TableManager.GetStringValue(m_dr[(int)NpjLogColumn.Charged]);
				return "";
			}
			set
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
				{
					if (value == "")
						m_dr[(int)NpjLogColumn.Charged] = System.DBNull.Value;
					else
						m_dr[(int)NpjLogColumn.Charged] = value;
				}
			}
		}

		/// <summary>
		/// Kept as a string and written exactly as given; no date parsing or formatting happens
		/// here.
		/// </summary>
		public string LogDate
		{		
			get
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
					return TableManager.GetStringValue(m_dr[(int)NpjLogColumn.LogDate]);
				return "";
			}
			set
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
				{
					if (value == "")
						m_dr[(int)NpjLogColumn.LogDate] = System.DBNull.Value;
					else
						m_dr[(int)NpjLogColumn.LogDate] = value;
				}
			}
		}
		
		public string FileName
		{		
			get
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
					return TableManager.GetStringValue(m_dr[(int)NpjLogColumn.FileName]);
				return "";
			}
			set
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
				{
					if (value == "")
						m_dr[(int)NpjLogColumn.FileName] = System.DBNull.Value;
					else
						m_dr[(int)NpjLogColumn.FileName] = value;
				}
			}
		}
		
		public string FileFolder
		{		
			get
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
					return TableManager.GetStringValue(m_dr[(int)NpjLogColumn.FileFolder]);
				return "";
			}
			set
			{
				if ( m_dr != null && m_dr.RowState!=DataRowState.Detached && m_dr.RowState!=DataRowState.Deleted )
				{
					if (value == "")
						m_dr[(int)NpjLogColumn.FileFolder] = System.DBNull.Value;
					else
						m_dr[(int)NpjLogColumn.FileFolder] = value;
				}
			}
		}
        #endregion


        #region Table Help 함수
        /// <summary>
        /// Sorts the rows by ReconizeID descending and reads the first one. With ReconizeID values
        /// 3, 7 and 5 the sorted order is 7, 5, 3, so 7 is returned.
        /// </summary>
        static public int GetMaxReconizeID()
        {
            // Sorts the whole table again on every call; the three helpers each do this.
            DataRow[] drs = TableManager.NPJTables.NpjLog.Select("", NpjLogColumn.ReconizeID.ToString() + " DESC");
            if (drs.Length > 0)
            {
                return TableManager.GetIntValue(drs[0][(int)NpjLogColumn.ReconizeID]);
            }
            // Reached only when the table has no rows.
            return 0;
        }

        /// <summary>
        /// Picks the row by the highest ReconizeID, not by the highest build number. With rows
        /// (ReconizeID 4, build 10) and (ReconizeID 5, build 8) it returns 8.
        /// </summary>
        static public int GetLastNpjBuildNumber()
        {
            DataRow[] drs = TableManager.NPJTables.NpjLog.Select("", NpjLogColumn.ReconizeID.ToString() + " DESC");
            if (drs.Length > 0)
            {
                return TableManager.GetIntValue(drs[0][(int)NpjLogColumn.NPJBuildNumber]);
            }
            return 0;
        }

        /// <summary>
        /// Uses the same row choice as GetLastNpjBuildNumber, so both describe the row with the
        /// highest ReconizeID; an empty table gives "".
        /// </summary>
        static public string GetLastVerNPJ()
        {
            DataRow[] drs = TableManager.NPJTables.NpjLog.Select("", NpjLogColumn.ReconizeID.ToString() + " DESC");
            if (drs.Length > 0)
            {
                return TableManager.GetStringValue(drs[0][(int)NpjLogColumn.VerNPJ]);
            }
            return "";
        }
        #endregion
    }
}
