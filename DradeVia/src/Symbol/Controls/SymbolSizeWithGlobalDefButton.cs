using System;
using ObsaTia.Controls;

namespace DradeVia.Symbol.Controls
{
	/// <summary>
	/// The count box of a symbol or group: a text box with a button beside it, which its owner
	/// uses to pick a global constant (ButtonClick).
	/// </summary>
	public class SymbolSizeWithGlobalDefButton : TextBoxWithButton
	{
		public SymbolSizeWithGlobalDefButton()
		{
		}
	}
}
