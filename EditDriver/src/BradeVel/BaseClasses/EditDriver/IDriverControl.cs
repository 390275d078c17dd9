namespace BradeVel.BaseClasses.EditDriver
{
	/// <summary>
	/// A driver settings page as the host sees it: the control to place, the exchange of its values
	/// with the driver, and the event raised when the page closes itself (Enter on a device page).
	/// </summary>
	public interface IDriverControl
	{
		uint UpdateData(bool bSave);

		event System.EventHandler Closed;

		System.Windows.Forms.Control Control
		{
			get;
		}
	}
}
