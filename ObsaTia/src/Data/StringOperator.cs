/*
 * Static string helpers: character sets that names and comments must avoid, conversion between
 * dotted four-part IP text and a packed int, numeric and byte-range checks, trailing-digit
 * stripping, and byte lengths of text. IsByte builds on IsNumeric, and both IP parsers build on
 * IsByte.
 */
using System;
using System.Windows.Forms;
using APSTEnv;

namespace ObsaTia.Data
{
	/// <summary>
	/// StringOperator の概要の説明です。
	/// </summary>
	public class StringOperator
	{
		/// <summary>
		/// This array differs from ProhibitionChar only by also listing '#'. ProhibitionCharLight
		/// holds the same members as ProhibitionChar.
		/// </summary>
		static public readonly char[] ProhibitionCharStrict
			= {'+','-','*','/','%','&','^','|','<','>','\\',':','@','.',',',
			  '\"','\'','[',']','#','?','=',
			  '\x007f','\x00ff',
			  '\xfffe','\xffff'};
		static public readonly char[] ProhibitionChar
			= {'+','-','*','/','%','&','^','|','<','>','\\',':','@','.',',',
			  '\"','\'','[',']','?','=',
			  '\x007f','\x00ff',
			  '\xfffe','\xffff'};
		/// <summary>
		/// This copy puts a space after each symbol so it reads as a spaced list, and it omits '#'
		/// and the four trailing code points of the other arrays.
		/// </summary>
		static public readonly char[] ProhibitionCharDisp
			= {'+',' ','-',' ','*',' ','/',' ','%',' ','&',' ','^',' ','|',' ','<',' ','>',' ','\\',' ',':',' ','@',' ','.',' ',',',' ',
			  '\"',' ','\'',' ','[',' ',']',' ','?',' ','='};
		static public readonly char[] ProhibitionCharLight
			= {'+','-','*','/','%','&','^','|','<','>','\\',':','@','.',',',
			  '\"','\'','[',']','?','=',
			  '\x007f','\x00ff',
			  '\xfffe','\xffff'};
		/// <summary>
		/// This set is narrower: angle brackets, both quotes, the ampersand, and the same four
		/// trailing code points.
		/// </summary>
		static public readonly char[] ProhibitionComment
			= {'<','>','\'','\"','&','\x007f','\x00ff','\xfffe','\xffff'};

		public	const	string	CopyHeader	= "<npj>\r\n";
		public	const	string	CopyFooter	= "</npj>\r\n";

		public	StringOperator()
		{
		}

		//==========================================================
		//
		//		機能：指定文字列がIPアドレスの形式かどうか
		//
		//==========================================================
		static	public	bool	IsAddress(string sz)
		{
			if(sz != "")
			{
				// A non-empty string must split into exactly four parts, each passing IsByte.
				string[] aszTargets = sz.Split('.');	//	指定文字列を . で分解。

				// .区切りで文字列が分解できる数は、ipアドレスでは必ず4.
				if(aszTargets.Length != 4)
				{
					return false;
				}

				// 分解した文字列すべてに対して以下のチェックを実施（必ず４つなので、ループさせるならば４回ループ）
				for(int i=0;i<aszTargets.Length;i++)
				{
					// ０〜２５５の任意の１つの整数
					if(IsByte(aszTargets[i]) == false)
					{
						return false;
					}
				}
			}

			return true;
		}

		//==========================================================
		//
		//		機能：IPアドレスの文字列が有効なものかチェックする
		//
		//		注意：0 を返した時は無効なIPアドレスである
		//			  0以外が返った時は有効なIPアドレスである
		//
		//==========================================================
		static	public	int	AddressConvert(string value)	// IPアドレスチェック
		{
			//---------------------------
			//チェックする文字列を . で分解する
			//---------------------------
			string[]	szPing		= value.Split('.');	//ping文字列(xxx.xxx.xxx.xxx)
			uint	nAddress	= 0;		//引数

			//---------------------------
			//ipアドレス四つ分が分解できていなかったらそこで終わる
			//---------------------------
			if(szPing.Length == 4)
			{
				for(int j = 0; j < szPing.Length; j++)
				{
					if(j > 0)
					{
						// Each earlier octet shifts left by 8 before the next one is added, so
						// octets 1, 2, 3 and 4 become 0x01020304. A first octet of 128 or more
						// gives a negative int after the cast.
						nAddress <<= 8;
					}

					if (!IsByte(szPing[j]))
						return 0;

					nAddress += Convert.ToUInt32(szPing[j]);
				}
				return (int)nAddress;
			}

			// A part count other than four returns 0, which the header treats as invalid.
			return 0;
		}

		//==========================================================
		//
		//		機能：IPアドレスの文字列が有効なものかチェックする
		//
		//		注意：不正ならば、Exceptionがスローされる
		//==========================================================
		static	public	int	AddressConvertThrowExp(string value)	// IPアドレスチェック
		{
			//---------------------------
			//チェックする文字列を . で分解する
			//---------------------------
			string[]	szPing		= value.Split('.');	//ping文字列(xxx.xxx.xxx.xxx)
			uint	nAddress	= 0;		//引数

			//---------------------------
			//ipアドレス四つ分が分解できていなかったらそこで終わる
			//---------------------------
			if(szPing.Length == 4)
			{
				for(int j = 0; j < szPing.Length; j++)
				{
					if(j > 0)
					{
						nAddress <<= 8;
					}

					// This variant throws a bare Exception for a bad octet, but still returns 0
					// without throwing when the part count is not four.
					if (!IsByte(szPing[j]))
						throw new Exception();

					nAddress += Convert.ToUInt32(szPing[j]);
				}
				return (int)nAddress;
			}

			return 0;
		}

		//==========================================================
		//
		//		機能：intからIPアドレスの文字列を生成
		//
		//==========================================================
		static	public	string	AddressConvert(int value)
		{
			// The top octet is shifted as a uint so a negative value does not carry its sign bit
			// down. The other three octets are masked first, so 0x01020304 gives octets 1, 2, 3
			// and 4.
			string	szForm	= Convert.ToString((uint)value >> 24) + ".";

			szForm += Convert.ToString((value & 0x00ff0000) >> 16) + ".";
			szForm += Convert.ToString((value & 0x0000ff00) >> 8) + ".";
			szForm += Convert.ToString(value & 0x000000ff);

			return szForm;
		}

		static	public	string	StringToHexString(string sz)
		{
			// Numeric text is rendered as uppercase hex, so "255" gives "FF"; any other text comes
			// back unchanged.
			if(IsNumeric(sz))
				return	(Convert.ToInt64(sz).ToString("X"));
			return sz;
		}
		//==========================================================
		//
		//		機能：指定された文字列が数値かどうかチェック
		//
		//==========================================================
		static	public	bool	IsNumeric(string sz)
		{
			//	文字列を一文字ずつ分解
			char[]	achTargets	= sz.ToCharArray();

			// The loop skips a leading minus sign, so "-" alone counts as numeric here; IsByte
			// rejects that case itself.
			if(sz == "")
			{
				return	false;
			}

			// 字数分clChs.Lengthチェック
			for(int i=0;i<achTargets.Length;i++)
			{
				// マイナスの符号チェック（最初の文字以外の中でマイナスは無いはず）
				if(i==0 && achTargets[i]=='-')
				{
					// マイナス符号はチェックせずスルー。
				}
				else
				{
					//	数値の文字かどうかチェック
					if(char.IsNumber(achTargets[i])==false)
					{
						return	false;
					}

					// ０〜２５５チェック
					if(achTargets[i] > '\x00ff')
					{
						// The U+00FF ceiling rejects digits that char.IsNumber accepts outside
						// Latin-1, such as full-width digits.
						return	false;
					}
				}
			}

			return true;
		}

		//==========================================================
		//
		//		機能：指定された文字列がバイト整数かどうかチェック
		//
		//==========================================================
		static	public	bool	IsByte(string sz)
		{
			//------------------------
			//	充分な情報がないので終わる
			//------------------------
			if(sz.Length > 3)
			{
				// More than three characters fails before any parsing, so "0255" is rejected even
				// though its value is in range. "-1" fails the sign test below, and "256" fails
				// the upper bound.
				return	false;
			}

			//------------------------
			//	数値じゃなければ終わる
			//------------------------
			if(!IsNumeric(sz) || sz == "-")
			{
				return	false;
			}

			//------------------------
			//	０未満だったら終わる
			//------------------------
			if(Convert.ToInt32(sz) < 0)
			{
				return	false;
			}

			//------------------------
			//	２５５より大きな値の場合は終わる
			//------------------------
			if(Convert.ToInt32(sz) > 0x000000ff)
			{
				return	false;
			}

			//------------------------
			//	終わり
			//------------------------
			return	true;
		}

		public	static	string	GetOriginalName(string srcstring)
		{
			// Scanning from the end keeps everything up to the last non-digit, so "Copy12" gives
			// "Copy". A string of only digits, or an empty one, gives "".
			for(int	i = srcstring.Length - 1; i>=0; i--)
			{
				if(!Char.IsNumber(srcstring, i))
				{
					return	srcstring.Substring(0, i + 1);
				}
			}

			return	"";
		}

		/// <summary>
		/// マルチバイト文字数取得
		/// 注意：配列の数値でマルチバイト文字数で取得されないことがありますので、
		/// この結果を配列比較に利用される場合は（コメント機能、グラフなど）十分に注意ください
		/// </summary>
		/// <param name="in_text"></param>
		/// <returns></returns>
		static	public	int	GetMultiByteLength(string in_text)
		{
			// 空文字の場合は0を返却する
			if (in_text == "")
				return 0;

			// ------------------------------------------------------
			// 文字コードの変換（バイト数の取得はUnicodeでは取れない可能性もある）
			// ------------------------------------------------------
			System.Text.Encoding ec = EncodeManager.GetEncoding();

            System.Text.Encoding unicode = System.Text.Encoding.Unicode;

			// ------------------------------------------------------
			// 変換を実施する
			// ------------------------------------------------------
            byte[] unicodeBytes = unicode.GetBytes(in_text);
            // The result is the byte count after conversion to the encoding EncodeManager
            // supplies, so it reflects that encoding's multibyte widths rather than the number of
            // characters.
            byte[] shiftJisBytes = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, ec, unicodeBytes);

			// ------------------------------------------------------
			// シフトJISの配列数を渡す（マルチバイト文字数を取得するため）
			// ------------------------------------------------------
			return shiftJisBytes.Length;
		}

		/// <summary>
		/// email用に文字コード変換
		/// </summary>
		/// <param name="in_text"></param>
		/// <returns></returns>
		static	public	int	ConstStringLength(string in_text)
		{
			short sLength = 0;

			// DLLのストリングを使用して文字コードを取る
			Class.LibWrap.EasyCheckStrToBinDataW(in_text, 12, APSTEnv.DEF_MAXIMIZE_NUMBER.MAX_BIT_SYMBOL_COUNT, out sLength);

			// The length reported through the native wrapper's out parameter is widened from short
			// to int.
			return sLength;
		}
	}
}
