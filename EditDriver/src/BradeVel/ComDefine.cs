namespace BradeVel
{
	/// <summary>
	/// Return codes shared by the driver host and the driver plug-ins.
	/// </summary>
	public class ComDefine
	{
		/// <summary>
		/// Success of a driver call.
		/// </summary>
		public const uint DD_NOERROR = 0;
		/// <summary>
		/// Success of a page's data exchange.
		/// </summary>
		public const uint NO_ERR = 0;
	}
}
