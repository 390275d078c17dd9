/*
 * Clamps a symbol's DeviceCountEnd text into the range the symbol allows and writes the corrected
 * value back as text. The text is left unchanged when it matches a global definition name or
 * cannot be parsed as an int.
 */
using System;
using System.Data ;

using APSTLw;
using APSTEnv;

namespace ObsaTia.Class.Symbol
{
    public class SymbolMaxCountCoordinate
    {
        public SymbolMaxCountCoordinate()
        {
        }

        public static void CoordinateT_Symbol( T_Symbol target  )
        {
            // システム定義名だと何もしない
            DataRow dr = T_GlobalDefinition.GetRowFromDefinition(target.DeviceCountEnd);
            // A value that matches a global definition name is a named constant, so no numeric
            // clamping is applied.
            if (dr != null)
            {
                return;
            }

            int end = 0;
            try
            {
                end = int.Parse(target.DeviceCountEnd);
                
                //グループエッジがある場合
                if (target.IsGroupEdge == true )
                {
                    // With a group edge, only values below 0 or above MAX_BIT_ARRAY_CNT are
                    // replaced, and both cases take the symbol's maximum. For example, -1 becomes
                    // GetSymbolMaxNum().
                    if (end < 0 || end > DEF_MAXIMIZE_NUMBER.MAX_BIT_ARRAY_CNT)
                    {
                        target.DeviceCountEnd = target.GetSymbolMaxNum().ToString();
                    }
                }
                else
                {
                    //範囲外の場合は最小値または最大値に合わせる
                    if (end < target.GetSymbolMinNum())
                    {
                        // Without a group edge, values below the minimum are raised to it and
                        // values above the maximum are lowered to it. For example, with limits 1
                        // and 16, a value of 20 becomes 16.
                        target.DeviceCountEnd = target.GetSymbolMinNum().ToString();
                    }
                    else if (end > target.GetSymbolMaxNum())
                    {
                        target.DeviceCountEnd = target.GetSymbolMaxNum().ToString();
                    }
                }

            }
            //数値ではないことを検知する
            catch (Exception)
            {
                // A parse failure, including overflow, leaves DeviceCountEnd as it was; only a
                // logger object is created here.
                Lw lw = new Lw("SymbolMaxCountCoordinate");
            }
        }
    }
}
