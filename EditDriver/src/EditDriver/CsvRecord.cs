/*
 * Splits one comma-separated line into columns keyed by position 0, 1, 2 and so on, keeping commas
 * inside double quotes, single quotes or square brackets as part of a column. AddRecord appends
 * after the columns already held, SetRecord clears them first, and the indexer and Cols read them
 * back.
 */
using System;
using System.Collections;

namespace EditDriver
{

	public class CsvRecord
	{
		protected Hashtable m_ht;

		// Constructor
		public CsvRecord()
		{
			m_ht = new Hashtable();
			m_ht.Clear();
		}
		public CsvRecord(string strRecord)
		{
			m_ht = new Hashtable();
			SetRecord(strRecord);
		}

		//    add one line to Hashtable
		//    return value
		//    NumOfCols
		public int SetRecord(string strRecord)
		{
			m_ht.Clear();
			return AddRecord(strRecord);
		}

		public int AddRecord(string strRecord)
		{
			int i;
			bool isDoubleQuote = false;	// "～" ・・・文字列
			bool isSingleQuote = false;	// '～' ・・・セリフ（文字）
			int crackets = 0;			// "["～"]" ・・・動的表優先のための空間
			int len = strRecord.Length;
   			int start = 0;			// Column の開始ポジション
			int col = m_ht.Count;	// 追加していくコラム番号

			// A quote toggles only while the other kind is closed, so an apostrophe inside double
			// quotes opens no span. Brackets nest by count, and a stray ']' is ignored.
			for(i=0;i<len;i++){
				if(strRecord[i]=='"'){
					if(!isSingleQuote){
						isDoubleQuote = (isDoubleQuote==true ? false : true);
					}
				}else if(strRecord[i]=='\''){
					if(!isDoubleQuote){
						isSingleQuote = (isSingleQuote==true ? false : true);
					}
				}else if(strRecord[i]=='['){
					crackets++;
				}else if(strRecord[i]==']'){
					if(crackets>0) crackets--;
				}else if (
					strRecord[i] == ','
					&& !isDoubleQuote
					&& !isSingleQuote
					&& crackets==0
					)
				{
					m_ht[col] = strRecord.Substring(start, i - start);
					m_ht[col] = ((string)m_ht[col]).Trim();
					//	全割り文字も削除しようかと思ったが、エラ
					//　ーの幅を広げるというのを防ぐためにやめた
					start = i + 1;
					col++;
				}
			}

			// The last column is stored without Trim: for example, "a, b" gives column 0 "a" and
			// column 1 " b". An empty line still yields one empty column.
			m_ht[col] = strRecord.Substring(start);

			return m_ht.Count;
		}

		public int GetCols()
		{
			return m_ht.Count;
		}

		//    get the Col value
		//    @param 	index
		//    @return 	Col's string
		public virtual string this[int iCol]
		{
			get
			{
				return (string)m_ht[iCol];
			}
		}

		public virtual string[] Cols
		{
			get
			{
				// Reads keys 0 to Count-1; these are contiguous because AddRecord numbers new
				// columns from the current count.
				string[] strs = new string[m_ht.Count];
				for(int i=0;i<m_ht.Count;i++){
					strs[i] = (string)m_ht[i];
				}
				return strs;
			}
		}

	};
}
