using System;

namespace ObsaTia.Interface
{
	/// <summary>
	/// An item CloseService asks before a project is closed and tells after it was closed.
	/// </summary>
	public interface CloseServiceItemInterface
	{
		bool PrePareClose();
		void Closed();
	}
}
