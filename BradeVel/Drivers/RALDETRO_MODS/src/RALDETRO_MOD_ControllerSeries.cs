/*
 * Enumerates controller series IDs: the first series shares value 0 with the minimum, later series
 * count up from it, and the maximum of 255 bounds the range.
 */
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver.Interface;

namespace BradeVel.Drivers.RALDETRO_MODS
{
    /// <summary>
    /// RALDETRO_MOD控制器系列
    /// </summary>
    public enum RALDETRO_MOD_ControllerSeries
    {
        /// <summary>
        /// 最小的控制器ID
        /// </summary>
        RALDETRO_MOD_MIN_SERIES      = 0,
        /// <summary>
        /// 各版本控制器
        /// </summary>
        RALDETRO_MOD_SERIES_1 = RALDETRO_MOD_MIN_SERIES,
        /// <summary>
        /// Implicitly 1, one above series 1.
        /// </summary>
        RALDETRO_MOD_SERIES_2,
        RALDETRO_MOD_SERIES_3,
        /// <summary>
        /// Implicitly 3, leaving 4 through 254 unnamed below the maximum.
        /// </summary>
        RALDETRO_MOD_SERIES_4,
        /// <summary>
        /// 最大的控制器ID
        /// </summary>
        RALDETRO_MOD_MAX_SERIES      = 255
    }  
}
