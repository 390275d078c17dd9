/*
 * Classifies and names node type codes. Every public method first normalizes its input through
 * RegularNodeTypeNumberEx, then maps the result to a category, a flag or a display string. The
 * display strings come from a shared NodeTypeStringEx whose array indexes must match the ones used
 * here.
 */
using System;

using APSTEnv;

namespace ObsaTia.Class
{
	public class NodeTypeExUtl
	{
		/// <summary>
		/// Static, so the names are read from StringManager once, when this class is first used.
		/// </summary>
		static NodeTypeStringEx m_NodeTypeStringEX = new NodeTypeStringEx();

		/// <summary>
		/// Known codes pass through unchanged; any other code keeps only its low four bits.
		/// </summary>
		public static NodeTypeNumberEx RegularNodeTypeNumberEx(NodeTypeNumberEx bNodeTypeNumberEx)
		{
			switch (bNodeTypeNumberEx) {
				case NodeTypeNumberEx.EX_ProServerEX:
				case NodeTypeNumberEx.EX_GP3000:
				case NodeTypeNumberEx.EX_GP:
				case NodeTypeNumberEx.EX_PC_HMI:
				case NodeTypeNumberEx.EX_GP4000:
				case NodeTypeNumberEx.EX_ST6000:
				case NodeTypeNumberEx.EX_LT:
				case NodeTypeNumberEx.EX_SP5000:
					return bNodeTypeNumberEx;
			}
			// Example: a byte of 0x25 becomes 0x25 & 0x0F = 0x05, and that value is what the
			// callers' switches then test.
			return (NodeTypeNumberEx)(byte)((byte)bNodeTypeNumberEx & 0x0F);
		}

		/// <summary>
		/// True for every normalized code in the list below; ProServerEX, GP and unknown codes give
		/// false.
		/// </summary>
		public static bool IsAGP(NodeTypeNumberEx bNodeTypeNumberEx)
		{
			switch (RegularNodeTypeNumberEx(bNodeTypeNumberEx)) {
				case NodeTypeNumberEx.EX_GP3000:
				case NodeTypeNumberEx.EX_PC_HMI:
				case NodeTypeNumberEx.EX_GP4000:
				case NodeTypeNumberEx.EX_ST6000:
				case NodeTypeNumberEx.EX_LT:
				case NodeTypeNumberEx.EX_SP5000:
					return true;
			}
			return false;
		}
		public static bool IsAGP(byte bNodeTypeNumberEx)
		{
			return IsAGP((NodeTypeNumberEx)bNodeTypeNumberEx);
		}
		/// <summary>
		/// Same as IsAGP except that EX_PC_HMI also gives false.
		/// </summary>
		public static bool IsAGPWithoutPC(NodeTypeNumberEx bNodeTypeNumberEx)
		{
			switch (RegularNodeTypeNumberEx(bNodeTypeNumberEx)) {
				case NodeTypeNumberEx.EX_GP3000:
				case NodeTypeNumberEx.EX_GP4000:
				case NodeTypeNumberEx.EX_ST6000:
				case NodeTypeNumberEx.EX_LT:
				case NodeTypeNumberEx.EX_SP5000:
					return true;
			}
			return false;
		}
		public static bool IsAGPWithoutPC(byte bNodeTypeNumberEx)
		{
			return IsAGPWithoutPC((NodeTypeNumberEx)bNodeTypeNumberEx);
		}
		public static NodeTypeNumber NodeTypeNumberExToNodeType(NodeTypeNumberEx bNodeTypeNumberEx)
		{
			switch (RegularNodeTypeNumberEx(bNodeTypeNumberEx)) {
				case NodeTypeNumberEx.EX_ProServerEX:
					return NodeTypeNumber.PC;
				case NodeTypeNumberEx.EX_GP3000:
				case NodeTypeNumberEx.EX_PC_HMI:
				case NodeTypeNumberEx.EX_GP4000:
				case NodeTypeNumberEx.EX_ST6000:
				case NodeTypeNumberEx.EX_LT:
				case NodeTypeNumberEx.EX_SP5000:
					return NodeTypeNumber.AGP;
				case NodeTypeNumberEx.EX_GP:
					return NodeTypeNumber.GP;
			}
			// Any code not matched above, even after masking, is treated as AGP.
			return NodeTypeNumber.AGP;
		}
		public static NodeTypeNumber NodeTypeNumberExToNodeType(byte bNodeTypeNumberEx)
		{
			return NodeTypeNumberExToNodeType((NodeTypeNumberEx)bNodeTypeNumberEx);
		}

		/// <summary>
		/// Each index must match the slot filled in the NodeTypeStringEx constructor.
		/// </summary>
		public static string RegularNodeTypeStringEx(NodeTypeNumberEx bNodeTypeNumberEx)
		{
			int iNodeType;
			switch (RegularNodeTypeNumberEx(bNodeTypeNumberEx)) {
			case NodeTypeNumberEx.EX_ProServerEX:
				iNodeType = 0; break;
			case NodeTypeNumberEx.EX_GP3000:
				iNodeType = 1; break;
			case NodeTypeNumberEx.EX_GP:
				iNodeType = 2; break;
			case NodeTypeNumberEx.EX_PC_HMI:
				iNodeType = 3; break;
			case NodeTypeNumberEx.EX_LT:
				iNodeType = 4; break;
			case NodeTypeNumberEx.EX_GP4000:
				iNodeType = 5; break;
			case NodeTypeNumberEx.EX_SP5000:
				iNodeType = 6; break;
			case NodeTypeNumberEx.EX_ST6000:
				iNodeType = 7; break;
			default:
				// An unknown code gets the name in slot 1, the same name as EX_GP3000.
				iNodeType = 1;
				break;
			}
			return m_NodeTypeStringEX.m_szNodeType[iNodeType];
		}
		/// <summary>
		/// Uses the Previous* resource names for PC_HMI, GP4000, SP5000 and ST6000. These strings
		/// are also recognized by ConvertNodeTypeEX.
		/// </summary>
		public static string ExportNodeTypeStringEx(NodeTypeNumberEx bNodeTypeNumberEx)
		{
			// Default kept for a normalized code that no case matches.
			string iNodeType = StringManager.GetString(SMK.NodeType_PreviousGP4000Series);
			switch (RegularNodeTypeNumberEx(bNodeTypeNumberEx)) {
			case NodeTypeNumberEx.EX_ProServerEX:
				iNodeType = StringManager.GetString(SMK.NodeType_PC); break;
			case NodeTypeNumberEx.EX_GP3000:
				iNodeType = StringManager.GetString(SMK.NodeType_AGP); break;
			case NodeTypeNumberEx.EX_GP:
				iNodeType = StringManager.GetString(SMK.NodeType_GP); break;
			case NodeTypeNumberEx.EX_PC_HMI:
				iNodeType = StringManager.GetString(SMK.NodeType_PreviousPC_HMI);
				break;
			case NodeTypeNumberEx.EX_LT:
				iNodeType = StringManager.GetString(SMK.NodeType_LT); break;
			case NodeTypeNumberEx.EX_GP4000:
				iNodeType = StringManager.GetString(SMK.NodeType_PreviousGP4000Series); break;
			case NodeTypeNumberEx.EX_SP5000:
				iNodeType = StringManager.GetString(SMK.NodeType_PreviousSP5000Series); break;
			case NodeTypeNumberEx.EX_ST6000:
				iNodeType = StringManager.GetString(SMK.NodeType_PreviousST6000Series); break;
			}
			return iNodeType;
		}

		/// <summary>
		/// Case-insensitive reverse lookup. Current names are tried before the Previous* names, and
		/// the first match wins. A null argument throws at ToUpper.
		/// </summary>
		public static NodeTypeNumberEx ConvertNodeTypeEX(string NodeTypeString)
		{
			// An unmatched string yields EX_GP4000.
			NodeTypeNumberEx iNodeType = NodeTypeNumberEx.EX_GP4000;
			string sNodeTypeString = NodeTypeString.ToUpper();

			if (sNodeTypeString == m_NodeTypeStringEX.m_szNodeType[0].ToUpper()) {
				iNodeType = NodeTypeNumberEx.EX_ProServerEX;
			} else if (sNodeTypeString == m_NodeTypeStringEX.m_szNodeType[1].ToUpper()) {
				iNodeType = NodeTypeNumberEx.EX_GP3000;
			} else if (sNodeTypeString == m_NodeTypeStringEX.m_szNodeType[2].ToUpper()) {
				iNodeType = NodeTypeNumberEx.EX_GP;
			} else if (sNodeTypeString == m_NodeTypeStringEX.m_szNodeType[3].ToUpper()) {
				iNodeType = NodeTypeNumberEx.EX_PC_HMI;
			} else if (sNodeTypeString == m_NodeTypeStringEX.m_szNodeType[4].ToUpper()) {
				iNodeType = NodeTypeNumberEx.EX_LT;
			} else if (sNodeTypeString == m_NodeTypeStringEX.m_szNodeType[5].ToUpper()) {
				iNodeType = NodeTypeNumberEx.EX_GP4000;
			} else if (sNodeTypeString == m_NodeTypeStringEX.m_szNodeType[6].ToUpper()) {
				iNodeType = NodeTypeNumberEx.EX_SP5000;
			} else if (sNodeTypeString == m_NodeTypeStringEX.m_szNodeType[7].ToUpper()) {
				iNodeType = NodeTypeNumberEx.EX_ST6000;
				// Previous
			} else if (sNodeTypeString == StringManager.GetString(SMK.NodeType_PreviousGP4000Series).ToUpper()) {
				iNodeType = NodeTypeNumberEx.EX_GP4000;
			} else if (sNodeTypeString == StringManager.GetString(SMK.NodeType_PreviousSP5000Series).ToUpper()) {
				iNodeType = NodeTypeNumberEx.EX_SP5000;
			} else if (sNodeTypeString == StringManager.GetString(SMK.NodeType_PreviousST6000Series).ToUpper()) {
				iNodeType = NodeTypeNumberEx.EX_ST6000;
			} else if (sNodeTypeString == StringManager.GetString(SMK.NodeType_PreviousPC_HMI).ToUpper()) {
				iNodeType = NodeTypeNumberEx.EX_PC_HMI;
			}
			return iNodeType;
		}

		/// <summary>
		/// Only PC_HMI, GP4000, ST6000 and SP5000, after normalization, can use tags.
		/// </summary>
		public static bool CanUseTag(NodeTypeNumberEx bNodeTypeNumberEx)
		{
			switch (RegularNodeTypeNumberEx(bNodeTypeNumberEx)) {
				case NodeTypeNumberEx.EX_PC_HMI:
				case NodeTypeNumberEx.EX_GP4000:
				case NodeTypeNumberEx.EX_ST6000:
				case NodeTypeNumberEx.EX_SP5000:
					return true;
				default:
					return false;
			}
		}
	}
}
