using ObsaTia.Class;

namespace CALLEVO.Transfer
{
	/// <summary>
	/// The state a transfer or erase leaves in TransferNodeList.m_eTransferStatus: the caller sets
	/// 0 before the call, and a node the runtime finished with is marked finished.
	/// </summary>
	internal enum EtransferStat
	{
		/// <summary>Not handled by the runtime (the value set before the call).</summary>
		TRANSFER_NULL = 0,
		/// <summary>Handled; m_dwResult holds its result.</summary>
		TRANSFER_FINISHED = 1
	}

	/// <summary>
	/// The node kinds the Transfer page tells apart, as T_NodeProperty.NodeType holds them.
	/// </summary>
	internal enum ENodeType
	{
		/// <summary>A panel with its own PLC connection (checked for its PLC structure).</summary>
		AGP = NodeTypeNumber.AGP,
		/// <summary>An older panel: the page shows only that it holds a project.</summary>
		GP2000 = NodeTypeNumber.GP,
		/// <summary>A panel that reports file name, build and update time: the AGP kind.</summary>
		GP3000 = NodeTypeNumber.AGP,
		/// <summary>A node whose kind is not set; the page does not list it.</summary>
		UnConfig = NodeTypeNumber.ERROR
	}
}
