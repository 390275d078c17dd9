using EasyCalcDialog.UnManaged;

namespace EasyCalcDialog.Data
{
	/// <summary>
	/// Screenを作成するためにAPSTAGLib.dllから取得したNode、Machineの情報を保存しておくためのクラス
	/// </summary>
	public class NodeMachineInfo
	{
		/// <summary>
		/// MachineName
		/// </summary>
		public string MachineName;

		/// <summary>
		/// NE/PMのAppKindを保存しておきます。
		/// </summary>
		public ushort DataType;

		/// <summary>
		/// Dll名
		/// </summary>
		public string DllName;

		/// <summary>
		/// DllのHandle
		/// </summary>
		public uint DllHandle;

		/// <summary>
		/// DLLで使用する接続ポイント情報
		/// </summary>
		public PDrvConPoint DriverConnectPoint;

        /// <summary>
		/// ノード情報
		/// </summary>
		public NPX_NodeInformation NodeInfoMation = new NPX_NodeInformation();

		/// <summary>
		/// ノード名を返す
		/// </summary>
		/// <returns>ノード名</returns>
		public string NodeName
		{
			// Returns whatever the node information holds; a NodeMachineInfo built with the
			// default constructor exposes the name of a freshly constructed NPX_NodeInformation.
			get
			{
				return NodeInfoMation.m_staNodeName;
			}
		}
	}
}
