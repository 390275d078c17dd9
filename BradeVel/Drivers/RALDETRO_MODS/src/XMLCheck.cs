using System;

namespace BradeVel.Drivers.RALDETRO_MODS
{
    /// <summary>
    /// XML检查项目顺序
    /// </summary>
    internal enum XMLCheckElement
    {
        /// <summary>
        /// Values run from 0 upward in declaration order, so inserting or reordering members
        /// changes every later value and the order the items are checked in.
        /// </summary>
        XmlDeclaration_Encode = 0,          //定义给XML编码
        ModbusConfiguration,                //ModbusConfiguration节点
        ClearBits,                          //清比特
        AddressMode,                        //地址模式
        DWORD,                              //DWORD
        FunctionCode,                       //功能码
        Mode,                               //模式
        FrameLength,                        //帧长
        Setting,                            //设置节点
        Address,                            //设备地址
        Range,                              //范围
        Read,                               //Read节点
        Read_FunCode,                       //Read的功能码
        Read_Boundary,                      //Read的字节边界
        Write,                              //Write节点
        Write_FunCode,                      //Write的功能码
        Write_Boundary,                     //Write的字节边界
        /// <summary>
        /// Not a check item; it equals the number of members above it, so it suits array sizes and
        /// loop bounds.
        /// </summary>
        Max_Check_Item
    }

    /// <summary>
    /// XML功能码信息项
    /// </summary>
    internal enum XMLFunCodeInfor
    {
        /// <summary>
        /// Zero-based, so each member can serve as an index.
        /// </summary>
        FunctionCode = 0,
        ReadFunCode,
        WriteFunCode
    }
}
