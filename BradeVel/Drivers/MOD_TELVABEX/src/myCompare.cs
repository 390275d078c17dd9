/*
 * Orders function items by device code and then by address, with special ordering for the adjacent
 * code pairs 128/129 and 0/1.
 */
using System.Collections;

namespace BradeVel.Drivers.MOD_TELVABEX
{
	public class myCompare : IComparer
	{
		public int Compare(object x, object y) 
		{
			// When the codes match, the address difference decides: addresses 5 and 3 give 2.
			if(((MOD_TELVABEX_FuncItem)x).uiDevCode == ((MOD_TELVABEX_FuncItem)y).uiDevCode)
			{
				return (int)(((MOD_TELVABEX_FuncItem)x).uiAddress - ((MOD_TELVABEX_FuncItem)y).uiAddress);
			}
			else if( ((MOD_TELVABEX_FuncItem)x).uiDevCode == 128 || ((MOD_TELVABEX_FuncItem)x).uiDevCode == 129)
			{
				// Unsigned subtraction wraps, so 0xffffffff means y is one above x; returning x−y
				// puts 128 before 129.
				if(((MOD_TELVABEX_FuncItem)x).uiDevCode - ((MOD_TELVABEX_FuncItem)y).uiDevCode == 1 ||
					((MOD_TELVABEX_FuncItem)x).uiDevCode - ((MOD_TELVABEX_FuncItem)y).uiDevCode == 0xffffffff )
					return (int)(((MOD_TELVABEX_FuncItem)x).uiDevCode - ((MOD_TELVABEX_FuncItem)y).uiDevCode);
			}
			else if( ((MOD_TELVABEX_FuncItem)x).uiDevCode == 0 || ((MOD_TELVABEX_FuncItem)x).uiDevCode == 1)
			{
				// This branch returns y−x, so 1 sorts before 0: with x=1 and y=0, 0−1 wraps and
				// casts to -1.
				if(((MOD_TELVABEX_FuncItem)x).uiDevCode - ((MOD_TELVABEX_FuncItem)y).uiDevCode == 1 ||
					((MOD_TELVABEX_FuncItem)x).uiDevCode - ((MOD_TELVABEX_FuncItem)y).uiDevCode == 0xffffffff )
					return (int)(((MOD_TELVABEX_FuncItem)y).uiDevCode - ((MOD_TELVABEX_FuncItem)x).uiDevCode);
			}

			// Otherwise, higher device codes sort first.
			return (int)(((MOD_TELVABEX_FuncItem)y).uiDevCode - ((MOD_TELVABEX_FuncItem)x).uiDevCode);
		}



	}
}
