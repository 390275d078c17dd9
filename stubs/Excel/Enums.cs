// Stand-in for the Excel 2000 interop library (XL2000): the three Excel enums the program uses,
// with Excel's values, and only the names it uses.
namespace XL2000
{
	public enum XlWindowState
	{
		xlMinimized = -4140,
	}

	public enum XlSheetVisibility
	{
		xlSheetVeryHidden = 2,
	}

	public enum XlReferenceStyle
	{
		xlA1 = 1,
	}
}
