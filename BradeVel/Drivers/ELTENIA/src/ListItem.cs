namespace BradeVel.Drivers.ELTENIA
{
	/// <summary>
	/// One host computer of the host list (one grid row, one CSV line): ID 0-255, IP address
	/// "xxx.xxx.xxx.xxx" and port number 1024-65535.
	/// </summary>
	public struct ListItem
	{
		public uint uiID;
		public string sIPAddress;
		public uint uiPortNo;
	}
}
