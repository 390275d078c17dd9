/*
 * Holds the tool's fixed message texts as constants. Program writes some of them to the console
 * and to Logger.Put, filling their numbered placeholders with string.Format or with
 * Console.WriteLine's format overload, so a literal brace in any text would have to be written
 * doubled.
 */
namespace UpdatePlcInfo.Resources
{
	/// <summary>
	/// The tool's messages. Entry messages take {0} maker ID (hex), then the maker name or the driver's
	/// type ID (hex) and DLL name, and last the language.
	/// </summary>
	public static class ConstValue
	{
		/// <summary>
		/// Main prints this after an argument error, but only when some arguments were given, and
		/// passes the namespace name for both {0} and {1}. Its lines end in \n alone, not
		/// Environment.NewLine.
		/// </summary>
		public const string UsageMessage =
			"Usage:\n" +
			"  {0} PROTOCOL_DIR DRIVER [-l LANG] [-c] [-q] [-nl] [-ns]  add or update DRIVER's catalogue entry\n" +
			"  {1} -f FILE PROTOCOL_DIR [-l LANG] [-nl] [-ns]           remove the entries of the drivers FILE lists\n" +
			"  {0} -rebuild PROTOCOL_DIR [DRIVER] [-l LANG] [-nl] [-ns] add or update every driver (or DRIVER)\n" +
			"-l LANG: the catalogue's language (default en); -c: log to the console; -q: quiet (-f and\n" +
			"-rebuild are); -nl: no log file; -ns: no status file.";

		/// <summary>
		/// Among the argument error texts, only IllegalArgument takes a value: the option, in {0}.
		/// </summary>
		public const string IllegalArgument = "Unknown option: {0}";
		public const string Argument_F_Overlap = "-f is given more than once.";
		public const string Argument_C_Overlap = "-c is given more than once.";
		public const string Argument_Q_Overlap = "-q is given more than once.";
		public const string Argument_L_Overlap = "-l, -nl or -ns is given more than once.";
		public const string ExistDriverNameOnFileMode = "A driver name cannot be given with -f.";
		public const string NothingProtocolDirectory = "No protocol directory is given.";
		public const string NothingLangName = "-l needs a language name.";
		public const string NothingDriverName = "No driver name is given.";
		public const string NothingFileName = "-f needs a file name.";

		public const string CreatedXmlFile = "Created a new catalogue [{0}]";
		public const string ErrorTextFileDontRead = "Cannot read {0}";
		public const string ErrorTextFileDontWrite = "Cannot write {0}";
		public const string ErrorTextProtocolDriver = "Cannot start the protocol driver host.";
		/// <summary>
		/// Remove in Program fills {0} with the DLL name and {1} with the nonzero uint that Create
		/// returned, giving for example "Cannot create driver X (error 5)".
		/// </summary>
		public const string ErrorTextCreateDriver = "Cannot create driver {0} (error {1})";

		public const string AddMakerEntry = "Added maker {0} {1} [{2}]";
		public const string UpdateMakerEntry = "Renamed maker {0} to {1} [{2}]";
		public const string RemoveMakerEntry = "Removed maker {0} ({1}) [{2}]";
		public const string AddDriverEntry = "Added driver {0}-{1} {2} [{3}]";
		public const string UpdateDriverEntry = "Updated driver {0}-{1} {2} [{3}]";
		public const string DontUpdateDriverEntry = "Driver {0}-{1} {2} is up to date, not updated [{3}]";
		public const string RemoveDriverEntry = "Removed driver {0}-{1} {2} [{3}]";
	}
}
