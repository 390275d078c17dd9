/*
 * Holds two static hashtables, import and export, shared process-wide; both stay null until
 * assigned.
 */
using System.Collections;

internal class MasterTables
{
	internal static Hashtable ImportMasterTable;
	internal static Hashtable ExportMasterTable;
}
