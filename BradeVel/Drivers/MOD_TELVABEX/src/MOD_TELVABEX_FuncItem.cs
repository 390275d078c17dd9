/*
 * Holds one function item as a value struct of seven unsigned fields: device code, address, range,
 * and read and write function codes with their boundaries.
 */
namespace BradeVel.Drivers.MOD_TELVABEX
{
	/// <summary>
	/// Summary description for MOD_TELVABEX_Data.
	/// </summary>
	public struct MOD_TELVABEX_FuncItem 
	{
		public uint uiDevCode ;
		public uint uiAddress ;
		public uint uiRange;
		public uint uiReadFunc ;
		public uint uiReadBoundary ;
		public uint uiWriteFunc ;
		public uint uiWriteBoundary ;
	};
}
