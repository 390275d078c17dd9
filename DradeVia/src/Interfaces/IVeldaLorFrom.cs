using System;
using DradeVia.Station;
using DradeVia.Action;

namespace DradeVia.Interfaces
{
	/// <summary>
	/// What the main window that hosts the editor pages offers to them and to the Excel side:
	/// its node and action pages, and a refresh after nodes were imported in the background.
	/// </summary>
	public interface IVeldaLorFrom
	{
		StationMain GetStationMain();

		ActionMain2 GetActionMain();

		/// <summary>
		/// Redraws the node page; called on the window's own thread.
		/// </summary>
		void OnUpdateStation();
	}

	/// <summary>
	/// Saves and reloads the open project for actions whose parameters are set on the saved files.
	/// Each returns true on success.
	/// </summary>
	public interface IAPSTMainFormFrom
	{
		bool ExportedSave();

		bool ExportedReLoad();
	}

	/// <summary>
	/// A host method run through Control.Invoke on the host's thread.
	/// </summary>
	public delegate void ThreadOverAccessDelegate();
}
