/*
 * Static helpers for extended node-type numbers. RegularNodeTypeNumberEx masks most values down to
 * their low four bits, and IsAGP normalizes first, then tests the result against three members.
 */
namespace EasyCalcDialog.Data
{
	/// <summary> NodeType番号ユーティリティ </summary>
	public class NodeTypeExUtl
	{
		#region	GPの拡大番号を除いた番号を得る
		/// <summary> GPの拡大番号を除いた番号を得る </summary>
		/// <param name="bNodeTypeNumberEx"> NodeType番号拡大</param>
		/// <returns> NodeType番号拡大定義 </returns>
		public static NodeTypeNumberEx RegularNodeTypeNumberEx( NodeTypeNumberEx bNodeTypeNumberEx ){
			// The four listed members are returned as they are; every other value is masked.
			switch( bNodeTypeNumberEx ){
				case NodeTypeNumberEx.EX_ProServerEX:
				case NodeTypeNumberEx.EX_GP3000:
				case NodeTypeNumberEx.EX_PC_HMI:
				case NodeTypeNumberEx.EX_LT:
					return bNodeTypeNumberEx;
			}
			// Keeps only the low four bits of the byte value, e.g. 0x23 becomes 0x03; the byte
			// cast has already dropped any higher bits.
			return (NodeTypeNumberEx)(((byte)bNodeTypeNumberEx)&0x0F);
		}
		#endregion

		#region	指定したNodeTypeが、AGPかどうかを判断する。
		/// <summary>	指定したNodeTypeが、AGPかどうかを判断する。 </summary>
		/// <param name="bNodeTypeNumberEx">	NodeType番号拡大定義 </param>
		/// <returns>	true:AGP,LPだったら　false:OFP,PCだったら。</returns>
		public static bool IsAGP( NodeTypeNumberEx bNodeTypeNumberEx ){
			// Normalizing first means values outside the four passthrough members are judged by
			// their masked number.
			NodeTypeNumberEx bNodeType = NodeTypeExUtl.RegularNodeTypeNumberEx(bNodeTypeNumberEx);
			switch( bNodeType ){
				case NodeTypeNumberEx.EX_GP3000:
				case NodeTypeNumberEx.EX_PC_HMI:
				case NodeTypeNumberEx.EX_LT:
					return true;
			}
			// Every other value, including EX_ProServerEX, gives false.
			return false;
		}
		#endregion

	}
}
