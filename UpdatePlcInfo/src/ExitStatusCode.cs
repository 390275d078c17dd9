/*
 * Names outcome codes with fixed integer values, where zero means normal end and failures are
 * negative or positive.
 */
namespace UpdatePlcInfo
{
    public enum ExitStatusCode
    {
        NORMAL_END = 0,
        OPTION_ERROR = -1,
        CERTIFIED_ERROR = 1,
        SYSTEM_ERROR = -9,
    }
}
