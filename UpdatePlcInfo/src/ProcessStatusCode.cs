/*
 * Names outcome codes with fixed values zero to four, which separate normal and update ends from
 * error kinds.
 */
namespace UpdatePlcInfo
{
    public enum ProcessStatusCode
    {
        NORMAL_END   = 0,
        UPDATE_END   = 1,
        XML_ERROR    = 2,
        PLC_DRIVER_ERROR    = 3,
        PROCESS_ERROR   = 4,
    }
}
