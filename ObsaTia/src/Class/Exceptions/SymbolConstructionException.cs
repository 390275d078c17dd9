/*
 * An Exception subtype whose second constructor keeps the given T_Symbol in a private field.
 */
using System;

namespace ObsaTia.Class.Exceptions
{
	/// <summary>
	/// シンボル構築時の例外
	/// </summary>
	public class SymbolConstructionException : Exception
	{
		private T_Symbol t_symbol;

		public SymbolConstructionException()
		{
		}

		public SymbolConstructionException(T_Symbol trigger_t_symbol)
		{
			this.t_symbol = trigger_t_symbol;
		}
	}
}
