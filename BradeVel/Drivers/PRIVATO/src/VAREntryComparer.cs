/*
 * Orders VAREntryForSort items by m_strVarName for non-generic sorting such as ArrayList.Sort.
 */
using System.Collections;
using System;

namespace BradeVel.Drivers.PRIVATO
{
    
    public class VAREntryComparer:IComparer
    {
        #region Public Functions
        
        
        public int Compare(object x, object y)
        {
            VAREntryForSort Var_1 = (VAREntryForSort)x;
            VAREntryForSort Var_2 = (VAREntryForSort)y;
            // Culture-sensitive, case-sensitive comparison; a null name sorts before any non-null
            // name.
            return (String.Compare(Var_1.m_strVarName, Var_2.m_strVarName));
        }
        #endregion
    }
}
