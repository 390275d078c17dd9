namespace ObsaTia.Class
{
	/// <summary>
	/// ノード ID の特別な値。NONODEID はノード一覧の先頭に加える「ノードなし」の行の ID
	/// （dummyDataTableManager.NODEID_NULL）、NODEIDERROR は特定できないノード（NODEID_NOTSPECIFIC）。
	/// </summary>
	public enum E_ID
	{
		NODEIDERROR = -1,
		NONODEID = 0,
	}
}
