using System;
using ObsaTia.Class;

namespace DradeVia.Station
{
	/// <summary>
	/// Result of the node page's input checks. Success, CORRECT_INPUT and NORMAL_END all mean
	/// the input passed; every other value names the check that failed.
	/// </summary>
	public enum CollectCheckNumber
	{
		CORRECT_INPUT = 0,
		No_Input,
		Format,
		FormatDevice,
		Duplication,
		InvalidIPAddress,
		InvalidLength,
		NoMachines,
		No_File,
		NotSelect,
		INPUT_CANCEL,
		MAX_OVER_ERROR,
		NOT_ADD_MACHINE,
		NO_PLC_ERROR,
		PARAKEY_ERROR,
		TEXT_ERROR,
		UNABLE_OPEN_DLL,
		Success		= CORRECT_INPUT,
		NORMAL_END	= CORRECT_INPUT,
	}

	/// <summary>
	/// The node tree's group index (T_NodeProperty.NodeTypeExShowIndex, NodeTypeShowIndex) under
	/// the names the tree gives each group.
	/// </summary>
	public enum NodeTypeExShowIndex
	{
		Pc						= (int)NodeTypeShowIndex.EX_ProServerEX,
		St6000MX				= (int)NodeTypeShowIndex.EX_ST6000,
		PcHmiShow				= (int)NodeTypeShowIndex.EX_PC_HMI,
		St6000MXS				= (int)NodeTypeShowIndex.EX_SP5000,
		Gp4000PLC				= (int)NodeTypeShowIndex.EX_GP4000,
		PlcAgpMystationXpShow	= (int)NodeTypeShowIndex.EX_GP3000,
		St6000MXR				= (int)NodeTypeShowIndex.EX_LT,
		Gp						= (int)NodeTypeShowIndex.EX_GP,
	}

	/// <summary>
	/// Port types of a driver connection, as PortTypeNumber stores them.
	/// </summary>
	public enum PORTType
	{
		SIO			= (int)PortTypeNumber.SIO,
		TCP			= (int)PortTypeNumber.TCP,
		UDP			= (int)PortTypeNumber.UDP,
		USB			= (int)PortTypeNumber.USB,
		GMU			= (int)PortTypeNumber.GMU,
		USB_SIO232C	= (int)PortTypeNumber.USB_SIO232C,
		USB_SIO422	= (int)PortTypeNumber.USB_SIO422,
	}

	/// <summary>
	/// Columns of the node search list, in the order InitializeComponent adds them.
	/// </summary>
	public enum eLVStation
	{
		State = 0,
		IPAddress,
		MyName,
		PLCType,
		NodeType,
	}

	/// <summary>
	/// The PLC-list row whose string mode a found GP node's driver takes: the GP node type.
	/// </summary>
	public enum TopStringModeType : byte
	{
		STRING_TEXT = (byte)NodeTypeNumber.GP,
	}

	/// <summary>
	/// ProEasy return codes; 0 is success.
	/// </summary>
	public enum eReturnCode
	{
		SUCCESS = 0,
	}

	/// <summary>
	/// The top PLC one PLC tab of an AGP node registers.
	/// </summary>
	public struct stcRegistPLC
	{
		public bool m_IsMtoM;
		public int m_iMachineID;
		public string m_sTopPLCName;
	}
}
