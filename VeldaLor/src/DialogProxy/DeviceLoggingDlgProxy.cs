/*
 * Sets the dialog class name that this proxy asks for in its constructor and leaves all other
 * behaviour to ProxyWithSelectRegionDialog.
 */
using VeldaLor.Util;

namespace VeldaLor.DialogProxy
{
    /// <summary>
    /// DeviceLoggingFormのOCX接続クラス
    /// </summary>
    public class DeviceLoggingDlgProxy:ProxyWithSelectRegionDialog
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public DeviceLoggingDlgProxy()
        {
            this.dialog_class_name = "VeldaLor.Dialog.PDeviceLogging";
        }
    }
}
