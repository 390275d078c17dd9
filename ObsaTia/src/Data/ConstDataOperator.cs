/*
 * Holds only the nested SeparatorFormat enum. It is a byte-sized list of CSV, space-separated and
 * tab-separated layouts, plus UNKNOWWN for an unrecognized layout.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using ObsaTia.Class;

namespace ObsaTia.Data
{
	/// <summary>
	/// DCONSTファイルにアクセスするクラス
	/// </summary>
	public class ConstDataOperator
	{
		#region enum SeparatorFormat

		public enum SeparatorFormat : byte
		{
			/// <summary>CSV形式</summary>
			CSV,
			/// <summary>Space区切り形式</summary>
			SPACE,
			/// <summary>Tab区切り形式</summary>
			TAB,
			/// <summary>不明</summary>
			UNKNOWWN
		}

        #endregion
    }
}
