/*
 * Holds two static Hashtables shared across the assembly; both start null until assigned.
 */
using System.Collections;

internal class SharedTables
{
	internal static Hashtable FirstTable;
	internal static Hashtable SecondTable;
}
