namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// SendValueEventArgs Summary
	/// </summary>
	public class SendValueEventArgs
	{
		/// <summary>
		/// Holds one integer value passed to event handlers.
		/// </summary>
		private int m_intValue;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="intValue">value to include</param>
		public SendValueEventArgs(int intValue)
		{
			m_intValue = intValue;
		}

		public int intValue
		{
			get{ return m_intValue; }
		}
	}
}
