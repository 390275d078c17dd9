namespace EasyCalcDialog.Data {
    /// <summary>
    /// Values are fixed integers; reordering members would change the stored codes.
    /// </summary>
    public enum DeviceTypeNumber {
        BIT = 0,            //絶対値型BIT
        BIT_16 = 1,         //絶対値型word
        BIT_32 = 2,         //絶対値型dword
        BIT_64 = 3,         //絶対値型64BIT
        SYSTEM = 4,         //システムデバイス
        BIT_8 = 5,          // 絶対値型8ビット
        OTHER = 6,
    }
}
