/*
 * Names two processing modes whose implicit values are zero and one.
 */
namespace UpdatePlcInfo
{
	public enum ProcessingMode
	{
		DIRECT_MODE,
		FILE_MODE,
	}
}
