/*
 * Event data carrying a changed string, int or short value, defaulting to empty or zero.
 */
using System;

namespace DradeVia.Symbol
{
	public class SymbolEventArgs : EventArgs
	{
		public string ChangeString = "";
		public int ChangeInt = 0;
		public short ChangeShort = 0;

	}
}
