namespace ObsaTia.Const
{
	/// <summary>
	/// Which PLC list a lookup by driver DLL name searches (the node-type argument of
	/// T_PLCList.GetPLCTypeName): NAME is the name list of the AGP drivers.
	/// </summary>
	public enum PLCListColumn : byte
	{
		NAME = ObsaTia.Class.PLC_TYPE_EX.PLC_TYPE_EX_A,
	}
}
