/*
 * Event data carrying a selected control index, defaulting to zero.
 */
using System;

namespace DradeVia.Symbol
{
	public class SymbolItemEventArgs : EventArgs
	{
		public int SelectedControlIndex = 0;
	}
}
