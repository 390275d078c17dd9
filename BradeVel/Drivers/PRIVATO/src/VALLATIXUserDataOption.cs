/*
 * Declares two plain structs: one holds column numbers for name, worksheet, data type, address,
 * comment and block type, plus a maximum; the other holds three names for a worksheet.
 */
using System;
using BradeVel.BaseClasses.EditDriver.Interface;

namespace BradeVel.Drivers.PRIVATO
{
    public struct VarDataColumn
    {
        public Int32 VarNameColumnNum;
        public Int32 WorkSheetColumnNum;
        public Int32 DataTypeColumnNum;
        public Int32 AddressColumnNum;
        public Int32 CommentColumnNum;
        public Int32 BlockTypeColumnNum;
        public Int32 MaxColumnNum;
    }

    public struct VarWorksheet
    {
        public string m_strWorkSheetName;
        public string m_strResourceName;
        public string m_strConfigurationName;
    }
}
