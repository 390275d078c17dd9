/*
 * Picks the dialog this proxy requests by setting dialog_class_name in its constructor; everything
 * else is inherited from ProxyWithSelectRegionDialog.
 */
using VeldaLor.Util;

namespace VeldaLor.DialogProxy
{
    /// <summary>
    /// GPLogDataFormのOCX接続クラス
    /// </summary>
    public class GPLogDataDlgProxy:ProxyWithSelectRegionDialog
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GPLogDataDlgProxy()
        {
            this.dialog_class_name = "VeldaLor.Dialog.PGPLogData";
        }
    }
}
