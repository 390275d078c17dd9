/*
 * Holds ActionInfo entries last-in first-out for undo and drops groups that would be empty.
 */
using System.Collections;
using System.Diagnostics;

namespace NPJDb.RedoUndo
{
	public class UndoStack
	{
		/// <summary>
		/// NPJ内で行われる処理はすべてここにスタックされる
		/// </summary>
		private Stack m_action_info = new Stack(100);

		public UndoStack(){}

		/// <summary>
		/// A PackEnd whose top entry is an unnamed PackStart removes that PackStart and returns
		/// false, leaving no empty group; otherwise both entries stay. Pushing a PackEnd onto an
		/// empty stack throws from Stack.Pop.
		/// </summary>
		public bool Push(ActionInfo ai)
		{
			if(ai.GetOperation() == ActionInfoOperation.PackEnd)
			{	// 空ならなにもしない
				ActionInfo ait = (ActionInfo)m_action_info.Pop();			
				if(ait.GetOperation() == ActionInfoOperation.PackStart &&
					ait.Name == "")
				{
					return false;
				}
				else
				{
					m_action_info.Push(ait);
					m_action_info.Push(ai);
				}
			}
			else
			{
				m_action_info.Push(ai);
			}
			return true;
		}

		public int GetActionNum()
		{
			return m_action_info.Count;
		}

		public bool CanUndo()
		{
			if(m_action_info.Count == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Throws when the stack is empty, so check CanUndo first.
		/// </summary>
		public ActionInfo Pop()
		{
			return (ActionInfo)m_action_info.Pop();
		}

		public void Clear()
		{
			m_action_info.Clear();
		}

		[Conditional("DEBUG")]
		public void LogWrite()
		{
			APSTLw.Lw lw=new APSTLw.Lw("UndoStack");	
			lw.wr("===start===\n");

			int i = 0;
			foreach(ActionInfo ai in m_action_info)
			{
				i++;
			}
			lw.wr("===end===\n");
		}
	}

}
