/*
 * Names three statuses, OK, SKIP and NG, with implicit values zero to two.
 */
namespace UpdatePlcInfo
{
	public enum StatusCode
	{
		OK,
		SKIP,
		NG,
	}
}
