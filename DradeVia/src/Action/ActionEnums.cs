using System;
using ObsaTia.Class;

namespace DradeVia.Action
{
	/// <summary>
	/// The top nodes of the action tree, in the order the tree creates them.
	/// </summary>
	public enum ActionTopNode
	{
		Action = 0,
		Trigger,
		DataForward,
		DeviceCache,
	}

	/// <summary>
	/// Kind of a symbol-table row in a symbol string: an area, the end of an area, a block, the
	/// end of a block, or a symbol.
	/// </summary>
	public enum TableSymbolType : byte
	{
		SymbolString = 0,
		AreaSymbol,
		NoAreaSymbol,
		BlockSymbol,
		NoBlockSymbol,
	}

	/// <summary>
	/// Source data type of a data-forward constant given as text (the string data type).
	/// </summary>
	public enum IntraDeviceType
	{
		Constant = (int)DataTypeNumber.STRING,
	}

	/// <summary>
	/// Source size types whose data count the duplicate check ignores; values of their own,
	/// beside the Device/Symbol/Group size types 0-2.
	/// </summary>
	public enum eBIT_WORD_SELECT
	{
		STR = 3,
		BIT,
	}

	/// <summary>
	/// The node type whose data forwards are limited to three lines (the GP node type).
	/// </summary>
	public enum eNODE_TYPE
	{
		ALL_TYPE_NODE = (int)NodeTypeNumber.GP,
	}

	/// <summary>
	/// The machine ID of an AGP node's own device (PLCIDNumber.InnerDevice).
	/// </summary>
	public enum MachineSpecialID
	{
		MachineIDAgp = (int)PLCIDNumber.InnerDevice,
	}
}
