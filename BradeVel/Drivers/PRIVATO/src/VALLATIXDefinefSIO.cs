/*
 * Declares plain data structs with no methods: a variable entry, a lighter record for sorting, a
 * data type, and one element of a data type. VARDataType nests its elements as a VARSubItem array.
 * Because these are structs, assigning one copies its fields, but the string and array fields
 * remain shared references.
 */
using System;

namespace BradeVel.Drivers.PRIVATO
{
    #region Structures (For the CPU driver reference button)

    //================================================================================
    // STRUCTURE :  Structure of variable entry
    //================================================================================
    public struct VAREntry
    {
        public ushort m_usDeviceCode;
        public ushort m_usDataType;
        public uint m_ulAddress;
        public uint m_ulVarNameOffset;
        /// <summary>
        /// The name and comment lengths are ushort (0 to 65535), while their offsets are uint.
        /// </summary>
        public ushort m_usVarNameLength;
        public ushort m_usWorkSheet;
        public uint m_ulCommentOffset;
        public ushort m_usCommentLength;
        public byte m_ucDeviceType;
        public byte m_ucBitPosition;
        public string m_strVarName;
        public string m_strComment;
    }

    //================================================================================
    // STRUCTURE :  Structure of sorting variable entry
    //================================================================================
    public struct VAREntryForSort
    {
        public string m_strVarName;
        /// <summary>
        /// The index is a signed Int32, so it can hold negative values, unlike the unsigned fields
        /// elsewhere.
        /// </summary>
        public Int32 m_iIndex;
        public ushort m_usDataType;
    }

    //================================================================================
    // STRUCTURE :  Structure of data type info
    //================================================================================
    public struct VARDataType
    {
        /// <summary>
        /// This is the only signed field in VARDataType.
        /// </summary>
        public short m_sSubItemsInfo;
        public ushort m_usSubItemListIndex;
        public ushort m_usArraySize;
        public ushort m_usArrayType;
        public ushort m_usDataTypeSize;
        public String m_strName;
        /// <summary>
        /// This array is null in a default VARDataType until it is assigned.
        /// </summary>
        public VARSubItem[] m_stSubItems;
    }

    //================================================================================
    // STRUCTURE :  Structure of data type element
    //================================================================================
    public struct VARSubItem
    {
        public ushort m_usDataType;
        /// <summary>
        /// Word and bit offsets are separate ushort fields, each from 0 to 65535.
        /// </summary>
        public ushort m_usWordOffset;
        public ushort m_usBitOffset;
        public String m_strName;
    }
    #endregion
}
