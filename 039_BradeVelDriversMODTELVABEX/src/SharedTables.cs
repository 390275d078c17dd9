using System.Collections;

internal class SharedTables
{
	/// <summary>
	/// These are static and unset here, so they stay null until assigned and are shared
	/// process-wide.
	/// </summary>
	internal static Hashtable FirstTable;
	internal static Hashtable SecondTable;
}
