/*
 * Byte-sized node type codes, plus a low-nibble mask and an error value.
 */
namespace EasyCalcDialog.Data
{
    public enum NodeTypeNumberEx : byte
    {
        EX_ProServerEX = 0x00,
        EX_GP3000 = 0x01,
        EX_GP = 0x02,
        EX_PC_HMI = 0x03,
        EX_LT = 0x41,
        /// <summary>
        /// Keeps the low four bits, so EX_LT (0x41) masks to 0x01.
        /// </summary>
        TYPE_MASK = 0x0f,
        ERROR = 0xff
    }
}
