namespace DradeVia.Thema
{
	/// <summary>
	/// One symbol line of a scenario file (root/Common/Symbol, root/TriggerN/Symbol): a value that the
	/// wizard copies, edits on the symbol page and writes back.
	/// </summary>
	public struct ThemaSymbol
	{
		/// <summary>Symbol row attribute (symbol, group start/end), as T_Symbol.Attribute.</summary>
		public byte Attribute;
		/// <summary>Name of the symbol.</summary>
		public string SymbolName;
		/// <summary>Name with the names of its enclosing groups, joined by '.'.</summary>
		public string FullName;
		/// <summary>Device address on a PC node.</summary>
		public string PCAddress;
		/// <summary>Device address on an AGP node.</summary>
		public string AGPAddress;
		/// <summary>Device address on a GP node.</summary>
		public string GPAddress;
		/// <summary>Data type (T_Symbol.Property).</summary>
		public short Property;
		/// <summary>Number of devices.</summary>
		public int SymbolCount;
		/// <summary>Comment (the user definition text).</summary>
		public string Comment;
		/// <summary>True for a symbol of the operation node (the scenario's "PC" lines).</summary>
		public bool PlaceIsExecNode;
	}

	/// <summary>
	/// Symbol row attributes the scenario symbols use (the values of ObsaTia.Class.SymbolAttribute).
	/// </summary>
	public enum SymbolAttributeNumber : byte
	{
		/// <summary>A blank row.</summary>
		BlankComment = ObsaTia.Class.SymbolAttribute.BLANK,
		/// <summary>Start of a level-1 group.</summary>
		Level1 = ObsaTia.Class.SymbolAttribute.LEVEL_ONE_START,
		/// <summary>End of a level-1 group.</summary>
		Level1End = ObsaTia.Class.SymbolAttribute.LEVEL_ONE_END,
		/// <summary>Start of a level-2 group.</summary>
		Level2 = ObsaTia.Class.SymbolAttribute.LEVEL_TWO_START,
		/// <summary>End of a level-2 group.</summary>
		Level2End = ObsaTia.Class.SymbolAttribute.LEVEL_TWO_END,
	}

	/// <summary>
	/// Machine IDs of the symbol sheets the wizards write to.
	/// </summary>
	public enum TriggerMachineNumber
	{
		/// <summary>The node's own (internal) sheet, as a PC node's sheet is made.</summary>
		PC = -1,
	}
}
