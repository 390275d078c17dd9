/*
 * Marshaled description of one node: CPU IP address as a uint, local number, type-extension byte,
 * name and connected-machine count.
 */
using System.Runtime.InteropServices;

namespace EasyCalcDialog.UnManaged {
    /// <summary>
    /// The node name is inline, (32 + 1) * 2 = 66 characters.
    /// </summary>
    public struct NPX_NodeInformation {
        // CPUのIPアドレス
        public uint m_dwIPAdr;
        // ノード内のローカル番号
        public ushort m_wLocalNumber;
        // ノード種別拡張 65536ノード以上作成のために追加
        public byte m_bNodeTypeEx;
        // ノード名
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (32 + 1) * 2)]
        public string m_staNodeName;
        // 接続機種数
        public int m_iMachineCount;
    };
}
