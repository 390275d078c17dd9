namespace BradeVel.Drivers.ROC_ETIP
{
	/// <summary>
	/// Result of adding, checking or deleting a data type in DriverStorage.
	/// </summary>
	public enum DATATYPE_ERR
	{
		VALID,
		/// <summary>A member type is unknown or malformed, or the type is a member of another type.</summary>
		ERR_SUB_DT,
		/// <summary>Tags use the type.</summary>
		ERR_IN_USE,
		/// <summary>The member list is not made of name/type pairs, or a member name is invalid.</summary>
		ERR_NUM_SUB_ITEM,
		/// <summary>No such type, or a base type.</summary>
		ERR_NOT_VALID,
		/// <summary>Two members share a name.</summary>
		ERR_SUB_NAME,
		/// <summary>A member type contains the type itself.</summary>
		ERR_RECURSION,
		ERR_NAME,
		/// <summary>A BOOL array member whose size is not a multiple of 32.</summary>
		ERR_ARRAY_DIM
	}

	/// <summary>
	/// Result of DriverStorage.AddModuleDefine. Its callers test success as NONE (no error), which
	/// is the value AddModuleDefine returns as VALID.
	/// </summary>
	public enum MODULE_ERR
	{
		NONE,
		VALID = NONE,
		/// <summary>The module is unknown, a type of it could not be added, or no connection matches.</summary>
		FAIL,
		/// <summary>The module is listed in ModuleDefine.dat's IGNORE section.</summary>
		IGNORE
	}

	/// <summary>
	/// How a stored predefined type relates to the definitions for the old and the new PLC version.
	/// </summary>
	public enum PREDEFINED_VERSION_STATUS
	{
		NOT_PREDEFINE,
		UNCHANGED,
		CHANGED,
		REMOVED
	}

	/// <summary>
	/// Result of IOIEntryList.Initialize: failed, open the dialog, or the import was saved and no
	/// dialog is needed.
	/// </summary>
	public enum INIT_RET_VALUE
	{
		FAILED,
		VALID,
		VALID_NO_DLG
	}

	/// <summary>
	/// What the tag dialogs did to a tag database: nothing, changed it (a download is needed), or
	/// only renamed tags.
	/// </summary>
	public enum IOI_CHANGED_VALUE
	{
		NONE,
		CHANGED,
		RENAMED
	}

	/// <summary>
	/// How many entries are selected in the tag list.
	/// </summary>
	public enum SELECTION_MODE
	{
		NONE,
		SINGLE,
		MULTI
	}

	/// <summary>
	/// The part of an .L5K file the import is reading, in file order.
	/// </summary>
	public enum FILE_SECTION
	{
		GENERALINFO,
		DATATYPES,
		AOI_DATATYPE,
		MODULES,
		TAGS,
		PROGRAM,
		PROGRAMTAGS
	}

	/// <summary>
	/// Which data types DriverStorage.PopulateControlWithDataTypes lists. Any other value (the
	/// filter combo passes -1) lists them all.
	/// </summary>
	public enum WANT_DT_TYPE
	{
		USED,
		NOT_USED,
		PREDEFINED
	}

	/// <summary>
	/// Callback of a DataGridEventColumn: the text shown for a row.
	/// </summary>
	public delegate string DataGridEventColumnEvent(System.Windows.Forms.CurrencyManager rowSource, int rowNum, object rowData);
}
