using System;

namespace ObsaTia.Interface
{
	/// <summary>
	/// A dialog whose controls are bound to rows and can be bound again after the rows changed.
	/// </summary>
	public interface IControlBind
	{
		void ResumeBinding();
	}
}
