/*
 * Splits one CSV line into items, handling empty items and items enclosed in quotes.
 */
using System.Collections;

namespace ObsaTia.Data
{
	/// <summary>
	/// CSV の行を扱います。
	/// </summary>
	public class CsvOperator
	{
		public CsvOperator()
		{
		}

		/// <summary>
		/// CSV の1行を項目ごとに分割します。
		/// </summary>
		/// <param name="sz">CSV の1行</param>
		/// <returns>項目の配列</returns>
		public static string[] LineSplit( string sz )
		{
			int length = sz.Length;
			ArrayList items = new ArrayList();
			int start = 0;
			string item = "";

			if ( sz == "" )
			{
				return (string[])items.ToArray( typeof(string) );
			}

			int pos = 0;
			while ( pos < length )
			{
				if ( sz[pos] == ',' )
				{
					// 空の項目
					items.Add( "" );
					pos++;
					start++;
				}
				else if ( sz[pos] == '"' )
				{
					// "で囲まれた項目
					start++;
					pos++;
					while ( pos < length )
					{
						if ( sz[pos] == '"' )
						{
							if ( pos + 1 >= length || sz[pos + 1] == ',' )
							{
								break;
							}
							pos++;
						}
						else
						{
							pos++;
						}
					}
					item = sz.Substring( start, pos - start );
					items.Add( item );
					// Skips the closing quote and the comma after it.
					pos += 2;
					start = pos;
				}
				else
				{
					// 通常の項目
					while ( pos < length && sz[pos] != ',' )
					{
						pos++;
					}
					item = sz.Substring( start, pos - start );
					items.Add( item );
					// Skips the comma. A line ending in a comma yields no empty last item; for
					// example, the line a, gives a single item.
					pos++;
					start = pos;
				}
			}

			return (string[])items.ToArray( typeof(string) );
		}
	}
}
