/*
 * Walks the display symbols in order and checks each against the nearest earlier symbol that is
 * neither a skip line nor a group edge. It returns false at the first pair whose word, bit,
 * straight, plus and offset flags form a disallowed combination, and true if no pair does.
 */
using System.Collections;
using System.Windows.Forms;
namespace ObsaTia.Class.Symbol.Checker
{
	/// <summary>
	/// 隣接するシンボルの関連チェック
	/// </summary>
	public class SymbolRelevantChecker:SymbolSectionInfoAnalyzer
	{
		private APSTLw.Lw lw = new APSTLw.Lw("SymbolRelevantChecker");
		/// <summary>
		/// バイトと名前の一致チェック関連を実装
		/// S1,S2,S3,S4,S5は OK
		/// </summary>
		/// <param name="display_symbols"></param>
		public SymbolRelevantChecker(ArrayList display_symbols):base(display_symbols)
		{
		}

		/// <summary>
		/// チェック関数
		/// </summary>
		/// <returns></returns>
		public bool Check()
		{
			T_Symbol l_SY1 = new T_Symbol();
			T_Symbol l_SY2 = new T_Symbol();
			// Index of the previous usable symbol; -1 means there is none yet, so the first usable
			// symbol is accepted unchecked.
			int l_LeftPlus = -1;
			for(int i = 0;i<m_display_symbols.Count;i++)
			{
				l_SY1 = ((T_Symbol)m_display_symbols[i]);
				if(l_SY1.IsSkipLine || l_SY1.IsGroupEdge)
					continue;
				
				if(l_LeftPlus!=-1)
				{
					l_SY2 = (T_Symbol)m_display_symbols[l_LeftPlus];
					//右が、ワードの場合
					if(l_SY1.IsWordSymbol)
					{
						// A non-straight word is accepted. A straight word must be plus and must
						// not follow a non-straight bit or a plus bit.
						if(!l_SY1.IsStraight)
						{
							l_LeftPlus = i;
							continue;
						}
							
						if(l_SY1.IsPlus)
						{
							
							if(l_SY2.IsBitSymbol && !l_SY2.IsStraight )
							{
								return false;
							}
							else if(l_SY2.IsBitSymbol && l_SY2.IsPlus )
							{
								return false;
							}
							l_LeftPlus = i;
							continue;
						}
						else
							return false;
					}
					else if(l_SY1.IsBitSymbol)
					{
						if(!l_SY1.IsStraight)
						{
							l_LeftPlus = i;
							continue;
						}
						
						// A straight plus bit must follow a non-straight bit or a plus bit;
						// anything else before it, a word included, fails.
						if(l_SY1.IsPlus)
						{
							if(l_SY2.IsWordSymbol)
							{
								return false;
							}
							else if(l_SY2.IsBitSymbol && !l_SY2.IsStraight)
							{
								l_LeftPlus = i;
								continue;
							}
							else if(l_SY2.IsBitSymbol && l_SY2.IsPlus)
							{
								l_LeftPlus = i;
								continue;
							}
							
							else if(l_SY2.IsBitSymbol && l_SY2.IsOffSet)
							{
								return false;
							}
							
							return false;
						}
						else if(l_SY1.IsOffSet)
						{
							// A straight offset bit may follow a word or an offset bit but not a
							// non-straight bit. A straight bit that is neither plus nor offset
							// falls through and is accepted.
							if(l_SY2.IsWordSymbol)
							{
								l_LeftPlus = i;
								continue;
							}
							else if(l_SY2.IsBitSymbol && !l_SY2.IsStraight )
							{
								return false;
							}
							else if(l_SY2.IsBitSymbol && l_SY2.IsOffSet)
							{
								l_LeftPlus = i;
								continue;
							}
							
							return false;
						}
					}
					
				}
				l_LeftPlus = i;
			}
			return true;
			
			
		}
	}
}
