namespace EasyCalcDialog.Data {
    /// <summary>
    /// The underlying type is short, so every value, including 512, must fit in 16 bits. COUNT
    /// works out to 12 + 2 = 14.
    /// </summary>
    public enum DataTypeNumber : short {
        NONE = 0,               // 未定義
        BIT = 1,                // ビット
        WORD_SIGNED = 2,        // 絶対値型word 符号実数型word
        WORD_UNSIGNED = 3,      // 絶対値型word 符号整数型word
        WORD_HEX = 4,           // 絶対値型word 16進数型word
        WORD_BCD = 5,           // 絶対値型word BCD word
        DWORD_SIGNED = 6,       // 絶対値型dword 符号実数型dword
        DWORD_UNSIGNED = 7,     // 絶対値型dword 符号整数型dword
        DWORD_HEX = 8,          // 絶対値型dword 16進数型dword
        DWORD_BCD = 9,          // 絶対値型dword BCD dword
        FLOAT = 10,             // 浮動小数点型float
        DOUBLE = 11,            // 浮動小数点型double
        STRING = 12,            // 文字列型
        UNKNOWN = 512,          // 未定義なデバイスID
        /// <summary>
        /// Derived from STRING, so it must be updated if members are added after STRING.
        /// </summary>
        COUNT = (STRING + 2)    // 要素数カウント
    }
}
