/*
 * Two int-backed enums, numbered implicitly from zero, name XML configuration check items and
 * function-code kinds.
 */
using System;
using System.Windows.Forms;

namespace BradeVel.Drivers.MOD_GRS
{
    internal enum XMLCheckElement : int
    {
        XmlDeclaration_Encode,
        ModbusConfiguration,
        ClearBits,
        AddressMode,
        DWORD,
        FunctionCode,
        Mode,
        FrameLength,
        Setting,
        Address,
        Range,
        Read,
        Read_FunCode,
        Read_Boundary,
        Write,
        Write_FunCode,
        Write_Boundary,
        /// <summary>
        /// Its value, 17, equals the number of members above it, so new items belong before it.
        /// </summary>
        Max_Check_Item,
    }

    internal enum XMLFunCodeInfor : int
    {
        FunctionCode,
        ReadFunCode,
        WriteFunCode,
    }
}
