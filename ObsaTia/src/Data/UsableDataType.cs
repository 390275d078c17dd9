namespace ObsaTia.Data
{
	/// <summary>
	/// The data types a transfer command's device may take (DataTypeNumber values): a word.
	/// </summary>
	public enum UsableDataType : short
	{
		Work = ObsaTia.Class.DataTypeNumber.WORD_SIGNED,
	}
}
