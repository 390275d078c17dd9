namespace VeldaLor.RemoteLw
{
	/// <summary>
	/// The tracer of the proxy side: APSTLw.Lw under the name the VeldaLor code uses.
	/// </summary>
	public class RLw : APSTLw.Lw
	{
		public RLw(string class_name) : base(class_name)
		{
		}
	}
}
