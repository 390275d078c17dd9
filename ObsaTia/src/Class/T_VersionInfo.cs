/*
 * Wraps one DataRow and exposes its first four columns by position as a version title and three
 * byte parts: major, minor and provisional. Each of the four properties first checks that a row is
 * attached and neither detached nor deleted. Without such a row, getters return fixed defaults and
 * setters do nothing. Values read from the row pass through TableManager helpers.
 */
using System;
using System.Data;
using ObsaTia.Interface;

namespace ObsaTia.Class
{
    public class T_VersionInfo : IRowAccess
    {
        public T_VersionInfo()
        {
        }

        #region <<< MEMBERS >>>
        /// <summary>
        /// The row whose columns 0 to 3 hold title, major, minor and provisional, in that order; it
        /// may be null.
        /// </summary>
        DataRow m_dr;
        #endregion

        #region <<< INTERFACE PROPERTIES >>>
        public DataRow Row
        {
            get{ return m_dr;}
            set{ m_dr = value;}
        }
        #endregion

        #region <<< PROPERTIES >>>
        public string Title
        {
            get
            {
                // A deleted row throws when its values are read, so deleted and detached rows are
                // both treated here as having no value.
                if(m_dr!=null &&
                    m_dr.RowState != DataRowState.Detached &&
                    m_dr.RowState != DataRowState.Deleted)
                {
                    return TableManager.GetStringValue(m_dr[0]);
                }
                return "";
            }
            set
            {
                if(m_dr!=null &&
                    m_dr.RowState != DataRowState.Detached &&
                    m_dr.RowState != DataRowState.Deleted)
                {
                    // An empty string leaves a null cell null, and the cell is written only when
                    // the text differs, so setting the same title again does not touch the row.
                    if( value == "" && m_dr[0]== System.DBNull.Value)
                        return;
                    if( m_dr[0]== System.DBNull.Value || (string)m_dr[0]!=value)
                        m_dr[0] = value;
                }
            }
        }

        public byte Major
        {
            get
            {
                if(m_dr!=null &&
                    m_dr.RowState != DataRowState.Detached &&
                    m_dr.RowState != DataRowState.Deleted)
                {
                    // Major defaults to 5, both when there is no usable row and as the value
                    // handed to GetByteValue, while Minor and Provisional default to 0.
                    return TableManager.GetByteValue(m_dr[1],5);
                }
                return 5;
            }
            set
            {
                if(m_dr!=null &&
                    m_dr.RowState != DataRowState.Detached &&
                    m_dr.RowState != DataRowState.Deleted)
                {
                    // Unlike Title, the byte is written without comparing it to the stored value.
                    m_dr[1] = value;
                }
            }
        }

        public byte Minor
        {
            get
            {
                if(m_dr!=null &&
                    m_dr.RowState != DataRowState.Detached &&
                    m_dr.RowState != DataRowState.Deleted)
                {
                    return TableManager.GetByteValue(m_dr[2]);
                }
                return 0;
            }
            set
            {
                if(m_dr!=null &&
                    m_dr.RowState != DataRowState.Detached &&
                    m_dr.RowState != DataRowState.Deleted)
                {
                    m_dr[2] = value;
                }
            }
        }

        public byte Provisional
        {
            get
            {
                if(m_dr!=null &&
                    m_dr.RowState != DataRowState.Detached &&
                    m_dr.RowState != DataRowState.Deleted)
                {
                    return TableManager.GetByteValue(m_dr[3]);
                }
                return 0;
            }
            set
            {
                if(m_dr!=null &&
                    m_dr.RowState != DataRowState.Detached &&
                    m_dr.RowState != DataRowState.Deleted)
                {
                    m_dr[3] = value;
                }
            }
        }
        #endregion
    }
}
