using System;
using APSTEnv;

namespace ObsaTia.Class.Symbol
{
	/// <summary>
	/// Turns one symbol line of the clipboard (CopyManager.MakeSymbolCopyString: the Symbol
	/// columns between &lt;Symbol&gt; and &lt;/Symbol&gt;, without the SymbolCount column) back into
	/// the row values T_Symbol.Import takes: the columns at their SymbolColumn positions, typed, and
	/// the display colour as hexadecimal text.
	/// </summary>
	public class SymbolDataReproduction
	{
		private string m_line;
		private bool m_isPrint;

		public SymbolDataReproduction(string copy_line, bool is_print)
		{
			m_line = copy_line;
			m_isPrint = is_print;
		}

		/// <summary>
		/// data gets the row values; device_order counts the symbol rows reproduced so far. A line
		/// that is no symbol line shows the paste error (with its line number) and gives false.
		/// </summary>
		public bool Reproduction(int SymbolSheetID, int line, ref int device_order, ref object[] data)
		{
			try
			{
				string[] items = m_line.Trim().Split('\t');
				int start = Array.IndexOf(items, "<Symbol>");
				int end = Array.IndexOf(items, "</Symbol>");
				int count = (int)SymbolColumn.UserDefinition + 1;
				// The copied line leaves out the SymbolCount column.
				if (start < 0 || end - start - 1 != count - 1)
				{
					throw new FormatException();
				}
				if (data == null || data.Length < count)
				{
					data = new object[count];
				}
				int item = start + 1;
				for (int i = 0; i < count; i++)
				{
					if (i == (int)SymbolColumn.SymbolCount)
					{
						data[i] = (short)0;
						continue;
					}
					string value = items[item++];
					switch (i)
					{
						case (int)SymbolColumn.Attribute:
						case (int)SymbolColumn.CopyType:
							data[i] = Convert.ToByte(value);
							break;
						case (int)SymbolColumn.Straight:
						case (int)SymbolColumn.Property:
							data[i] = Convert.ToInt16(value);
							break;
						case (int)SymbolColumn.DisplayColor:
							data[i] = m_isPrint ? value : ColorText(value);
							break;
						default:
							data[i] = value;
							break;
					}
				}
				data[(int)SymbolColumn.SymbolSheetID] = SymbolSheetID;
				if ((byte)data[(int)SymbolColumn.Attribute] == (byte)Symbol_Attribute.Attribute_SYMBOL)
				{
					device_order++;
				}
				return true;
			}
			catch (Exception ex)
			{
				APSTLw.Lw.Dummy(ex);
				MessageManager.InformationMessage(MMK.SYMBOL_PASTE, MMK.PASTE_ERROR,
					StringManager.GetString(SMK.SYMBOL), line);
				return false;
			}
		}

		/// <summary>
		/// The colour as 8 hexadecimal digits: copied as a decimal ARGB value, or as hexadecimal
		/// text (whose low 32 bits are the colour).
		/// </summary>
		private static string ColorText(string value)
		{
			int argb;
			if (!int.TryParse(value, out argb))
			{
				argb = unchecked((int)long.Parse(value, System.Globalization.NumberStyles.HexNumber));
			}
			return argb.ToString("X8");
		}
	}
}
