/*
 * Its constructor sets the inherited dialog_class_name to the monitor dialog class, and every
 * other behaviour comes from ProxyWithSelectRegionDialog.
 */
using VeldaLor.Util;

namespace VeldaLor.DialogProxy
{
    /// <summary>
    /// DeviceMonitorFormのOCX接続クラス
    /// </summary>
    public class DeviceMonitorDlgProxy:ProxyWithSelectRegionDialog
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DeviceMonitorDlgProxy()
        {
            this.dialog_class_name = "VeldaLor.Dialog.PDeviceMonitor";
        }
    }
}
