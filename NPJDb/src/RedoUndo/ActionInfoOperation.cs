/*
 * Byte-backed enum whose six members take the values 0 through 5 in declaration order.
 */
using APSTEnv;

namespace NPJDb.RedoUndo
{
    public enum ActionInfoOperation : byte
    {
        Change = 0,
        Add,  
        Delete,  
        PackStart,  
        PackEnd,
        None        //1.44.0.19058
    }
}
