using System;
using System.Collections;
using ObsaTia.Controls.Base;

namespace ObsaTia.Controls
{
	/// <summary>
	/// A text box that knows the characters its text must not hold (names, comments).
	/// </summary>
	public class ProhibitionTextBox : BaseTextBox
	{
		private ArrayList m_prohibited = new ArrayList();

		/// <summary>
		/// Adds characters the text must not hold.
		/// </summary>
		public void AddRange(char[] prohibited)
		{
			m_prohibited.AddRange(prohibited);
		}

		/// <summary>
		/// True when the text holds none of the added characters.
		/// </summary>
		public bool IsCorrect()
		{
			return this.Text.IndexOfAny((char[])m_prohibited.ToArray(typeof(char))) < 0;
		}
	}
}
