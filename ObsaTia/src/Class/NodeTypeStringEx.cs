/*
 * Holds the eight node type display names, read from StringManager when the object is constructed.
 */
using APSTEnv;

namespace ObsaTia.Class
{
	public class NodeTypeStringEx
	{
		public string[] m_szNodeType;

		public NodeTypeStringEx()
		{
			// NodeTypeExUtl reads these slots by fixed index, so their order must not change.
			m_szNodeType = new string[8];
			m_szNodeType[0] = StringManager.GetString(SMK.NodeType_PC);
			m_szNodeType[1] = StringManager.GetString(SMK.NodeType_AGP);
			m_szNodeType[2] = StringManager.GetString(SMK.NodeType_GP);
			m_szNodeType[3] = StringManager.GetString(SMK.NodeType_HMI);
			m_szNodeType[4] = StringManager.GetString(SMK.NodeType_LT);
			m_szNodeType[5] = StringManager.GetString(SMK.NodeType_GP4000);
			m_szNodeType[6] = StringManager.GetString(SMK.NodeType_SP5000);
			m_szNodeType[7] = StringManager.GetString(SMK.NodeType_ST6000);
		}
	}
}
