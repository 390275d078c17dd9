/*
 * Pairs a driver DLL name with its connection point. GetSymbolSheetDriverInfo loads the symbol
 * sheet row named by a symbol's SymbolSheetID and returns that sheet's driver info.
 */
using APSTEnv;

namespace ObsaTia.Class
{
	public class SymbolSheetDriverInfo
	{
		public string	dll_name;
		public PDrvConPoint	driver_connect_point;
		
		public SymbolSheetDriverInfo()
		{
		}

		public static SymbolSheetDriverInfo GetSymbolSheetDriverInfo(T_Symbol t_symbol)
		{
            T_SymbolSheet t_symbol_sheet = new T_SymbolSheet();
            t_symbol_sheet.SetRow(t_symbol.SymbolSheetID);
            return t_symbol_sheet.SymbolSheetDriverInfo;
        }
    }
}
