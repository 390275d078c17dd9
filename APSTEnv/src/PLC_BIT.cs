/*
 * A byte-sized enum whose two values, 1 and 2, each set a different bit.
 */
namespace APSTEnv
{
	/// <summary>
	/// PLCリストの種類：ノードタイプ（NodeType）の値で、AGP（PLCを内蔵する機器）とGP
	/// </summary>
	public enum PLC_BIT : byte
	{
		/// <summary>
		/// No member has the value 0, so default(PLC_BIT) matches neither kind.
		/// </summary>
		PLC_TYPE_BIT_CPU = 1,
		PLC_TYPE_BIT_GP = 2,
	}
}
