using System;

namespace NPJDb.Util
{
	/// <summary>
	/// Values the runtime server keys a project by.
	/// </summary>
	public class ProServerAPI
	{
		private static readonly Random m_random = new Random();

		/// <summary>
		/// A new project ID, never 0; it stays within a signed 32-bit field, as ProjectCommon stores it.
		/// </summary>
		public static uint NewProjectID()
		{
			lock (m_random)
			{
				return (uint)m_random.Next(1, int.MaxValue);
			}
		}
	}
}
