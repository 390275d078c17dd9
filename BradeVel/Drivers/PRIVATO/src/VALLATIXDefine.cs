namespace BradeVel.Drivers.PRIVATO
{
    //================================================================================
    // STRUCTURE :  Storing import data when the GSD file is imported.
    //================================================================================
    public struct ImportData {
        /// <summary>
        /// Each imported row keeps every field as text, so any conversion to a type or address
        /// happens later where the row is read.
        /// </summary>
        public string workSheet;
        public string variableName;
        public string dataType;
        public string address;
        public string comment;
    };

    /// <summary>
    /// Matches the shape of a column callback that gets the row source, the row number and the row
    /// object, and returns the text to show.
    /// </summary>
    public delegate string DataGridEventColumnEvent(System.Windows.Forms.CurrencyManager rowSource, int rowNum, object rowData);

    //================================================================================
    // ENUM : Specifies the search target.
    //================================================================================
    public enum FIND_ITEM {
        /// <summary>
        /// Numbered explicitly from zero, so these values can be stored or compared as integers.
        /// </summary>
        FI_SYMBOL = 0,  //Symbol
        FI_CPU_VAR = 1  //CPU Variable name
    };

    //================================================================================
    // ENUM : Definition of BIT/WORD DEVICE
    //================================================================================
    public enum BIT_WORD
    {
        /// <summary>
        /// UNKNOWN_DEV is the last value, so a device kind that is neither bit nor word can be
        /// marked.
        /// </summary>
        BIT_DEV = 0,
        WORD_DEV = 1,
        UNKNOWN_DEV = 2
    };

}
