namespace VeldaLor.Dialog.Controls
{
	/// <summary>
	/// SendSrtingEventArgs Summary
	/// </summary>
	public class SendStringEventArgs
	{
		/// <summary>
		/// Holds one string value passed to event handlers.
		/// </summary>
		private string m_stringValue;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="stringValue">value to include</param>
		public SendStringEventArgs(string stringValue)
		{
			m_stringValue = stringValue;
		}

		public string stringValue
		{
			get{ return m_stringValue; }
		}
	}
}
