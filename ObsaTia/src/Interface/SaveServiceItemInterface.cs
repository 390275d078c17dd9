using System;

namespace ObsaTia.Interface
{
	/// <summary>
	/// An item SaveService asks before a project is saved and tells after it was saved.
	/// </summary>
	public interface SaveServiceItemInterface
	{
		bool PrePareSave();
		void Saved();
	}
}
