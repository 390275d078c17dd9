using System;

namespace ObsaTia.Interface
{
	/// <summary>
	/// The edit commands (copy, cut, paste, undo, redo) a page offers to the main window's Edit menu.
	/// </summary>
	public interface IEditOperate
	{
		bool CanCopy();
		bool CanCut();
		bool CanPaste();
		bool CanUndo();
		bool CanRedo();
		void Copy();
		void Cut();
		void Paste();
		void Undo();
		void Redo();
	}
}
