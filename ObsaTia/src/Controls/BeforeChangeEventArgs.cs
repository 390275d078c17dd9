/*
 * Carries the current and the proposed tag of a change to event handlers. It derives from
 * CancelEventArgs, so a handler can set Cancel to stop the change, with fCancel as the starting
 * value.
 */
using System.ComponentModel;

namespace ObsaTia.Controls
{
	/// <summary>
	/// 変更前イベントの引数です。
	/// </summary>
	public class BeforeChangeEventArgs : CancelEventArgs
	{
		private object m_objNowTag;
		private object m_objNewTag;

		public BeforeChangeEventArgs( bool fCancel, object objNowTag, object objNewTag ) : base( fCancel )
		{
			m_objNowTag = objNowTag;
			m_objNewTag = objNewTag;
		}

		/// <summary>
		/// 現在のタグ
		/// </summary>
		public object NowTag
		{
			get
			{
				return m_objNowTag;
			}
		}

		/// <summary>
		/// 変更後のタグ
		/// </summary>
		public object NewTag
		{
			get
			{
				return m_objNewTag;
			}
		}
	}
}
