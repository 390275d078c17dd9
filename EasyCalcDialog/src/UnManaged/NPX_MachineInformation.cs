/*
 * Marshaled layout holding a machine name and its protocol driver DLL name.
 */
using System.Runtime.InteropServices;

namespace EasyCalcDialog.UnManaged {
    public struct NPX_MachineInformation {
        /// <summary>
        /// Each string is inline, sized (32 + 1) * 2 = 66 characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (32 + 1) * 2)]
        public string m_staMachineName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = (32 + 1) * 2)]
        public string m_staProtoclDriverDLLName;
    };
}
