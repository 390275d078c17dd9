/*
 * Returns one field of a separator-delimited string. Indices 0 and up count from the front, and -1
 * and below count from the back. Each recursive call strips one field until the index reaches 0 or
 * -1, and an out-of-range index yields an empty string.
 */
using System;

namespace VeldaLor.Util
{
    public class MySubStringUtils
    {
        /// <summary>
        /// セパレータで区切られた文字列配列の指定されたインデックスの部分文字列を抜き出す
        /// </summary>
        /// <param name="strSource">抜き出すもとになる文字列</param>
        /// <param name="strSeparator">区切り文字列</param>
        /// <param name="intIndex">位置</param>
        /// <returns>指定の位置の文字列</returns>
        public static string MySubString(string strSource, string strSeparator, int intIndex)
        {
            string subSource = "";
            int srcIndex = 0;

            if (intIndex >= 0)
            {
                srcIndex = strSource.IndexOf(strSeparator);
            }
            else if (intIndex <= -1)
            {
                srcIndex = strSource.LastIndexOf(strSeparator);
            }

            // With no separator the string is a single field, so only 0 or -1 return it: "abc"
            // with index 2 gives "".
            if (srcIndex == -1)
            {
                if (intIndex == 0 || intIndex == -1)
                {
                    // 区切りが無かったら文字列が件数の１つに満たないので指定は０もしくは－１以外はあり得ない
                    subSource = strSource;
                }
                else
                {
                    subSource = "";
                }
            }
            else
            {
                if (intIndex == 0)
                {
                    subSource = strSource.Substring(0, srcIndex);
                }
                else if (intIndex == -1)
                {
                    subSource = strSource.Substring(srcIndex + strSeparator.Length, strSource.Length - (srcIndex + strSeparator.Length));
                }
                else if (intIndex > 0)
                {
                    // Drops the first field and its separator: ("a,b,c", ",", 1) recurses on "b,c"
                    // with 0 and returns "b".
                    subSource = MySubString(strSource.Substring(srcIndex + strSeparator.Length), strSeparator, intIndex - 1);
                }
                else
                {
                    // Drops the last field: ("a,b,c", ",", -2) recurses on "a,b" with -1 and
                    // returns "b".
                    subSource = MySubString(strSource.Substring(0, srcIndex), strSeparator, intIndex + 1);
                }
            }
            return subSource;
        }
    }
}
