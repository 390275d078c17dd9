/*
 * Its constructor sets dialog_class_name to the recipe dialog class and inherits every other
 * behaviour from ProxyWithSelectRegionDialog unchanged.
 */
using VeldaLor.Util;

namespace VeldaLor.DialogProxy
{
    /// <summary>
    /// RecipeFormのOCX接続クラス
    /// </summary>
    public class RecipeDlgProxy:ProxyWithSelectRegionDialog
    {
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public RecipeDlgProxy()
        {
            this.dialog_class_name = "VeldaLor.Dialog.PRecipe";
        }
    }
}
