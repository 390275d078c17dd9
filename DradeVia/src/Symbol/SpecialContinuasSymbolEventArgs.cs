/*
 * Event data holding a DisplaySymbol as the current selection and a SymbolEditDialog, both as
 * given to the constructor.
 */
using ObsaTia.Class;
namespace DradeVia.Symbol{
	public class SpecialContinuasSymbolEventArgs:System.EventArgs
	{
		/// <summary>
		/// 現在の選択項目
		/// </summary>
		public DisplaySymbol Current;
		public SymbolEditDialog Dialog;
		public SpecialContinuasSymbolEventArgs(DisplaySymbol current, SymbolEditDialog me)
		{
			Current = current;
			Dialog = me;
		}
	}
}
