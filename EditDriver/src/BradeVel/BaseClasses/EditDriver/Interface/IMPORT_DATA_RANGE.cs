namespace BradeVel.BaseClasses.EditDriver.Interface
{
	/// <summary>
	/// Which entries a driver's data import takes: all of them, only those not yet held, or only
	/// those already held.
	/// </summary>
	public enum IMPORT_DATA_RANGE
	{
		ALL,
		NEW,
		EXISTING
	}
}
