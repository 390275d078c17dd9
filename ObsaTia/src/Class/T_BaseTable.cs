using System.Data;
using System.Windows.Forms;

using APSTLw;

namespace ObsaTia.Class
{
	/// <summary>
	/// Table에 대한 공통인터페이스
	/// </summary>
	public class T_BaseTable
	{
        #region Member Variable

		/// <summary>
		/// This is the wrapped row; derived classes assign it.
		/// </summary>
		protected DataRow m_dr;
		
        #endregion

		// Lw
		static Lw lw = new Lw("T_BaseTable");

		public T_BaseTable()
		{

		}

		#region Function
        /// <summary>
        /// 생성자에서 초기화한 DataRow를 기준으로 반환
        /// </summary>
        public bool IsRowBelongsToTableCheck()
        {
            // A row counts only if it is non-null and neither Detached nor Deleted, since a
            // deleted row's current values cannot be read.
            if (m_dr != null &&
                m_dr.RowState != DataRowState.Detached &&
                m_dr.RowState != DataRowState.Deleted)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

		/// <summary>
		/// DataRow가 DataTable에 속한 DataRow인지 반환
		/// </summary>
		protected bool IsRowBelongsToTable()
		{
			if( m_dr != null && 
				m_dr.RowState != DataRowState.Detached && 
				m_dr.RowState != DataRowState.Deleted )
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 넘어온 DataRow가 DataTable에 속한 DataRow인지 반환
		/// </summary>
		protected bool IsRowBelongsToTable(DataRow target)
		{
			// Same test as the parameterless overload, applied to the given row.
			if( target != null && 
				target.RowState != DataRowState.Detached && 
				target.RowState != DataRowState.Deleted )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		#endregion 

	}
}
