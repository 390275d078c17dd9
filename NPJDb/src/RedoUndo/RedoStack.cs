using System.Collections;
using System.Diagnostics;

namespace NPJDb.RedoUndo
{
	/// <summary>
	/// Redo records, last in, first out: what UndoPlayer took back, as the actions that do it again.
	/// Pop on an empty stack throws.
	/// </summary>
	public class RedoStack
	{
		private Stack m_action_info = new Stack(100);

		public RedoStack(){}

		public bool Push(ActionInfo ai)
		{
			m_action_info.Push(ai);
			return true;
		}

		public bool CanRedo()
		{
			if(m_action_info.Count == 0)
				return false;
			return true;
		}

		public ActionInfo Pop()
		{
			return (ActionInfo)m_action_info.Pop();
		}

		public void Clear()
		{
			m_action_info.Clear();
		}

		[Conditional("DEBUG")]
		public void StackLogWrite()
		{
			APSTLw.Lw lw=new APSTLw.Lw("RedoStack");
			lw.wr("===start===\n");
			foreach(ActionInfo ai in m_action_info)
			{
				lw.wr(ai.toString() + "\n");
			}
			lw.wr("===end===\n");
		}
	}
}
