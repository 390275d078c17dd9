/*
 * Holds shared constants: name and size limits, a version range, numeric type codes and marker
 * strings.
 */
namespace BradeVel.Drivers.ROC_ETIP
{
    public class Define
    {
        /// <summary>
        /// Every member is const, so callers read them through the class name and never need an
        /// instance.
        /// </summary>
        public Define()
        {
        }

        public const int MaxNameLength = 40;
        public const int MaxNameLimit = 256;
        public const int MaxDSNameLength = 32;

        public const int SizeOfHeader = 152;
        public const int EXTFileHeaderSize = 8;
        public const int MaxProgramNumber = 8191;

        public const ushort DefPLCVerMin = 13;
        public const ushort DefPLCVerMax = 17;

        /// <summary>
        /// The type codes run from 0 to 6 in sequence, so STANDARD_COUNT (7) equals their number
        /// and can size an array indexed by these codes.
        /// </summary>
        public const int INT = 0;
        public const int REAL = 1;
        public const int DINT = 2;
        public const int SINT = 3;
        public const int BOOL = 4;
        public const int STRING = 5;
        public const int LINT = 6;
        public const int STANDARD_COUNT = 7;
        public const string EXT_FILE_MODEL = "extfile@model";
        
        public const string DUMMY_NODE = "DummyNode";

        public const float PFCSV_CURVER = 2.0f; // PolyFlow commision csv curent version
        public const float PFCSV_NOTVER = 3.0f; // PolyFlow commision csv not existing ver
        public const string PFCSV_CUSSTR = "!CustomString";  // assign a string to replace not exsiting ver string


        public const int MaxCharacter = 400;

    }
}
