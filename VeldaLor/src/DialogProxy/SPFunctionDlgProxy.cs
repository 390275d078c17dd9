/*
 * Chooses the dialog class for this proxy by setting dialog_class_name in its constructor, with
 * the rest taken from ProxyWithSelectRegionDialog.
 */
using VeldaLor.Util;

namespace VeldaLor.DialogProxy
{
    /// <summary>
    /// SPFunctionFormのOCX接続クラス
    /// </summary>
    public class SPFunctionDlgProxy:ProxyWithSelectRegionDialog
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SPFunctionDlgProxy()
        {
            this.dialog_class_name = "VeldaLor.Dialog.PSPFunc";
        }
    }
}
