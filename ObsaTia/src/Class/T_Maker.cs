/*
 * Wraps one DataRow of a maker table and exposes its Name column. Reads and writes check first
 * that a row is attached and neither detached nor deleted.
 */
using System;
using System.Data;
using ObsaTia.Interface;

namespace ObsaTia.Class {
	/// <summary>
	/// T_MekerのIRowAccess実装クラス。
	/// </summary>
	public class T_Maker: IRowAccess {

		private DataRow m_dr;

		public T_Maker() {}

		public DataRow Row {
			get { return m_dr; }
			set { m_dr = value; }
		}

		public string Name {
			get {
				// Without a live row the getter returns an empty string instead of touching the
				// row.
				if ( m_dr != null &&
					!m_dr.RowState.Equals(DataRowState.Detached) &&
					!m_dr.RowState.Equals(DataRowState.Deleted) )
					return TableManager.GetStringValue(m_dr[(int)MakerColumn.Name]);
				return "";
			}
			set {
				if ( m_dr != null &&
					!m_dr.RowState.Equals(DataRowState.Detached) &&
					!m_dr.RowState.Equals(DataRowState.Deleted) ) {
					// An empty name is stored as DBNull, and a write with no live row is silently
					// dropped.
					if ( value == "" )
						m_dr[(int)MakerColumn.Name] = System.Convert.DBNull;
					else
						m_dr[(int)MakerColumn.Name] = value;
				}
			}
		}

	}
}
