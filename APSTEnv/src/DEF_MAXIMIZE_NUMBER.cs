/*
 * Holds the size and count limits shared across the program as constants and static fields. It
 * also has one helper that counts how many pieces of at most ExcelCellMaxStrLen characters a
 * string of a given length needs.
 */
namespace APSTEnv
{
	public class DEF_MAXIMIZE_NUMBER
	{
		public const int MAX_FILE_PATH_LENGTH		=	250;
		public const int SymbolSheetPerNodeLimit	=	140;
		public const int MAX_SYMBOLITEM_CNT		=	1500;
		public const int MAX_ORDERLIST_CNT		=	300;
		public const int MAX_ALLORDERLIST_CNT	=	3000;
		public const int MAX_COMMANDLIST_CNT	=	3000;
		public const int MAX_ACTION_LIST_CNT	=	500;
		public const int MAX_TRIGGER_CNT		=	3000;
		public const int MAX_DEVICECACHE_CNT	=	1000;

		public const int MAX_PROJECT_FILE_PATH_LENGTH	=	255;
		public const int MAX_EXCEL_FULLPATH_BYTE_COUNT	=	218;
		public const int MAX_EXCEL_FILENAME_LENGTH		=	75;

		public const int GPTYPE_DATAFOWARD_LIMITED_NUMBER	=	3;

		public const int ExcelCellMaxStrLen = 31735;
		/// <summary>
		/// Rounds up: a length of 31735 gives 1, 31736 gives 2, and 0 gives 0.
		/// </summary>
		public static int GetExtFileSplitNumber(int length)
		{
			int count = length / ExcelCellMaxStrLen;
			if(length % ExcelCellMaxStrLen != 0)
				count++;
			return count;
		}
		
		/// <summary>
		/// Unlike the constants above, these are mutable static fields, so any code can change
		/// these limits at run time.
		/// </summary>
		public static short MAX_BIT_SYMBOL_COUNT	= 255;
		public static short MAX_BIT_OFFSET_SYMBOL_COUNT = 1;
		public static short MAX_16bit_SYMBOL_CNT	= 1020;
		public static short MAX_32bit_SYMBOL_CNT	= 510;
		public static short MAX_FLOAT_SYMBOL_CNT	= 510;
		public static short MAX_DOUBLE_SYMBOL_CNT	= 255;
		public static short MAX_STRING_SYMBOL_CNT	= 255;
		public static short MAX_8bit_SYMBOL_CNT		= 1020;
		public static short MAX_TIME_SYMBOL_CNT		= 510;
		public static short MAX_DT_SYMBOL_CNT		= 255;
		public static short MAX_BIT_ARRAY_CNT		= 4096;
		public static short MAX_WORD_ARRAY_CNT		= 4096;
		public static short MAX_DEVADR_LENGTH		= 255;
		public static short GP_MAX_DEVADR_LENGTH	= 21;
	}
}
