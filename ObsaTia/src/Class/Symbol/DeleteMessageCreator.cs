/*
 * Builds a newline-separated list of symbol names for a delete message, with at most
 * DeleteMessageMaxLine names followed by one "etc." line.
 */
using ObsaTia.Class;
using APSTEnv;

namespace ObsaTia.Class.Symbol
{
	/// <summary>
	/// 削除メッセージを作成する
	/// </summary>
	internal class DeleteMessageCreator
	{
		private int show_line_count = 0;
		private string msg = "";
		
		protected internal DeleteMessageCreator(){}
		public void Add(DisplaySymbol ds)
		{
			if(show_line_count <= SymbolDeletingManager.DeleteMessageMaxLine)
			{
				if(ds.IsBlank) return;

				// With the limit at 15, the 16th non-blank symbol appends "etc." and raises the
				// count to 16. Every later call then fails the outer check and adds nothing. Blank
				// symbols never count.
				if(show_line_count == SymbolDeletingManager.DeleteMessageMaxLine)
				{
					msg += StringManager.GetString(SMK.COMMON_POST_ETC) + "\n";
					show_line_count ++;
					return;
				}
				if(ds.SymbolName == "")
				{
					msg += StringManager.GetString(SMK.NO_NAME_SYMBOL) + "\n";
				}
				else
				{
					msg += ds.SymbolName + "\n";
				}
				show_line_count ++;
			}
		}
		public string GetMsg()
		{
			return msg;
		}
	}
}
