namespace BradeVel.Drivers.RALDETRO_MODS
{
    /// <summary>
    /// RALDETRO_MOD功能码信息
    /// </summary>
    public struct RALDETRO_MODS_FuncItem
    {
        /// <summary>
        /// 设备地址
        /// </summary>
        public uint uiDevCode;

        /// <summary>
        /// Modbus地址
        /// </summary>
        public uint uiAddress;

        /// <summary>
        /// 范围
        /// </summary>
        public uint uiRange;

        /// <summary>
        /// 读取功能码
        /// </summary>
        public uint uiReadFunc;

        /// <summary>
        /// 读取字节边界
        /// </summary>
        public uint uiReadBoundary;

        /// <summary>
        /// 写入功能码
        /// </summary>
        public uint uiWriteFunc;

        /// <summary>
        /// 写入字节边界
        /// </summary>
        public uint uiWriteBoundary;
    }   
}
