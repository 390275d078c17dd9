using ObsaTia.Data;

namespace ObsaTia.Class
{
    /// <summary>
    /// シンボル自動操作手順を管理するクラスです。
    /// </summary>
    public class T_SymbolAutoOperation : T_SymbolBase
    {
        /// <summary>
        /// T_SymbolAutoOperation コンストラクタです。
        /// </summary>
        public T_SymbolAutoOperation()
        {
            // Adds nothing to the base; all behaviour is inherited from T_SymbolBase.
            ;
        }
    }
}
