using System;

namespace ObsaTia.Interface
{
	/// <summary>
	/// An item EndAppService asks before the application ends.
	/// </summary>
	public interface EndAppServiceItemInterface
	{
		bool PrePareAppEnd();
	}
}
