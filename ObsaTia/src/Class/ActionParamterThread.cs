/*
 * Runs the native action-parameter call from LibWrap on a worker thread and returns its outputs
 * through the ref arguments. Go stores the inputs in fields, starts ThreadEntry, pumps window
 * messages until the thread ends, then copies the fields back.
 */
using System;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace ObsaTia.Class
{
	/// <summary>
	/// 別スレッドでActionParameterWork結果取得
	/// </summary>
	public class ActionParamterThread
	{
		private string m_sAttachmentObject;
		private string m_sActionName;
		private string m_sParameter;
		private UInt16 m_wDataType;
		private UInt32 m_ret;

        public UInt32 Go(string AttachmentObject, ref string ActionName, ref string Parameter, ref UInt16 DataType)
		{
			m_sAttachmentObject = AttachmentObject;
			m_sActionName = ActionName;
			m_sParameter = Parameter;
			m_wDataType = DataType;

			Thread thread = new Thread(new ThreadStart(ThreadEntry));
			thread.Start();
			while (thread.IsAlive) {
				Application.DoEvents();
				Thread.Sleep(1);
			}
			ActionName = m_sActionName;
			Parameter = m_sParameter;
			DataType = m_wDataType;
			return m_ret;
		}
		private void ThreadEntry()
		{
			// Capacity is column 2's MaxLength in the ActionList table plus one, the room given
			// for the returned action name.
			var builder = new StringBuilder(TableManager.NPJTables.ActionList.Columns[2].MaxLength + 1);
			var IntPtrParameter = new IntPtr();
			m_ret = LibWrap.ActionParameterSheetW(m_sAttachmentObject, m_sActionName, builder, m_sParameter, out IntPtrParameter, ref m_wDataType);
			m_sActionName = builder.ToString();

            // The native string is copied before FreeActionParameterWorkW releases its memory.
            m_sParameter = Marshal.PtrToStringUni(IntPtrParameter);
			LibWrap.FreeActionParameterWorkW(IntPtrParameter);
		}
	}
}
