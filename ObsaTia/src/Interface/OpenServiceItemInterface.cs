using System;

namespace ObsaTia.Interface
{
	/// <summary>
	/// An item OpenService asks before a project is opened and tells after it was opened.
	/// </summary>
	public interface OpenServiceItemInterface
	{
		bool PrePareOpen();
		void Opened();
	}
}
