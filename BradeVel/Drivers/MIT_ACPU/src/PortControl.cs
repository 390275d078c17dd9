using BradeVel.BaseClasses.EditDriver;

namespace BradeVel.Drivers.MIT_ACPU
{
	/// <summary>
	/// Serial port page of this driver: the standard [sio] page (SIO type, speed, data length,
	/// parity, stop bits, flow control, timeout, retry, send wait) with nothing of its own.
	/// </summary>
	public class PortControl : PortSIOControl
	{
	}
}
