namespace BradeVel.Drivers.MIT_QMC
{
	/// <summary>
	/// Node page of this driver: the standard serial node page, the one the other MIT serial
	/// drivers (MITFXCPU) show; this driver keeps no node settings of its own.
	/// </summary>
	public class MachineControl : BradeVel.BaseClasses.EditDriver.MachineSIOControl
	{
	}
}
