using System;

namespace DradeVia.Symbol
{
	/// <summary>
	/// Raised by the symbol rows and the data-type pickers when a value is to change.
	/// </summary>
	public delegate void SymbolEventHandler(object sender, SymbolEventArgs e);

	/// <summary>
	/// Raised by a symbol row for cursor keys that leave the row.
	/// </summary>
	public delegate void SymbolItemEventHandler(object sender, SymbolItemEventArgs e);

	/// <summary>
	/// Raised by the symbol dialog to insert continuous symbols.
	/// </summary>
	public delegate void SpecialContinuasSymbolEventHandler(object sender, SpecialContinuasSymbolEventArgs e);
}
