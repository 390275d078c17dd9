/*
 * Wraps one DataRow of a port list table, with ID in column 0 and Name in column 1. Each read or
 * write first checks that the row exists and is neither detached nor deleted.
 */
using System;
using System.Data;
using ObsaTia.Interface;

namespace ObsaTia.Class {
	/// <summary>
	/// T_PortListのIRowAccess実装クラス。
	/// </summary>
	public class T_PortList: IRowAccess {
		
		private DataRow m_dr;

		public T_PortList() {}

		public DataRow Row {
			get { return m_dr; }
			set { m_dr = value; }
		}

		public short ID {
			get {
				// A missing, detached or deleted row reads as ID 0 rather than throwing.
				if ( m_dr != null &&
					!m_dr.RowState.Equals(DataRowState.Detached) &&
					!m_dr.RowState.Equals(DataRowState.Deleted) )
					return TableManager.GetShortValue(m_dr[0]);
				return 0;
			}
			set {
				// Writes under the same conditions are silently skipped.
				if ( m_dr != null &&
					!m_dr.RowState.Equals(DataRowState.Detached) &&
					!m_dr.RowState.Equals(DataRowState.Deleted) )
					m_dr[0] = value;
			}
		}

		public string Name {
			get {
				// A missing, detached or deleted row reads as an empty name.
				if ( m_dr != null &&
					!m_dr.RowState.Equals(DataRowState.Detached) &&
					!m_dr.RowState.Equals(DataRowState.Deleted) )
					return TableManager.GetStringValue(m_dr[1]);
				return "";
			}
			set {
				if ( m_dr != null &&
					!m_dr.RowState.Equals(DataRowState.Detached) &&
					!m_dr.RowState.Equals(DataRowState.Deleted) ) {
					// An empty name is written as DBNull rather than as an empty string.
					if ( value == "" )
						m_dr[1] = System.Convert.DBNull;
					else 
						m_dr[1] = value;
				}
			}
		}
	}
}
