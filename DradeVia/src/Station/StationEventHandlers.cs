using System;

namespace DradeVia.Station
{
	/// <summary>
	/// Raised when a node is registered, changed or deleted.
	/// </summary>
	public delegate void StationEventHandler(object sender, StationEventArgs e);

	/// <summary>
	/// Raised by the node property page.
	/// </summary>
	public delegate void StationPropertyEventHandler(object sender, StationPropertyEventArgs e);
}
