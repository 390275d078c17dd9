/*
 * Tracks a one-way process-wide flag: design mode until SetRuntimeMode is called, with no way
 * back.
 */
namespace APSTEnv
{
	public class VisualStudioProperty
	{
		static bool  fRuntimeMode = false;

		public static bool IsRuntimeMode()
		{
			return fRuntimeMode;
		}

		public static bool IsDesignMode()
		{
			return (false == fRuntimeMode);
		}

		public static void SetRuntimeMode()
		{
			fRuntimeMode = true;
		}
	}
}
