/*
 * Builds a NodeMachineInfo for one node and machine using two native-library calls. The first call
 * gets the node information and DLL name. The second gets a PLC handle and connection point,
 * looked up by the text "node.machine". A nonzero code from either call makes the method return
 * null and leaves that code in err_code for the caller.
 */
using EasyCalcDialog.UnManaged;

namespace EasyCalcDialog.Data
{
	/// <summary>
	/// NodeMachineInfoクラスのファクトリ
	/// </summary>
	public class NodeMachineInfoFactory
	{
		/// <summary>
		/// NodeMachineInfoクラスを取得
		/// </summary>
		/// <param name="NodeName">ノード名</param>
		/// <param name="MachineName">マシン名</param>
		/// <param name="AppKind">マシン種別</param>
		/// <param name="err_code">エラーコード</param>
		/// <returns>NodeMachineInfoクラスのインスタンス</returns>
		public static NodeMachineInfo GetNodeMachineInfo
			(string NodeName,string MachineName,ushort AppKind,ref uint err_code )
		{
			//ノード/DLL情報を取得する
			NPX_NodeInformation NodeInfo = new NPX_NodeInformation();
			string DLLName = ""; 
			err_code = ProEasyLib.GetNodeInfoAndDllName( NodeName, MachineName, ref NodeInfo, ref DLLName );

			if( err_code != 0 )
			{
				return null;
			}

			uint handle = 0;
			PDrvConPoint cp = new PDrvConPoint();
			//接続ポイントを取得する
            err_code = ProEasyLib.EasyGetPLCHandle(NodeName + "." + MachineName, ref handle, ref cp);
			// err_code now holds the second call's result, replacing the zero left by the first
			// call.
			if( err_code == 0 )
			{
				NodeMachineInfo NmInfo = new NodeMachineInfo();
				NmInfo.NodeInfoMation = NodeInfo;
				NmInfo.MachineName = MachineName;
                NmInfo.DllHandle = handle;
				NmInfo.DriverConnectPoint = cp;
				NmInfo.DllName = DLLName;
				NmInfo.DataType = AppKind;

				return NmInfo;
			}

			return null;
		}
	
	}

}
