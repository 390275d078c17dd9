/*
 * Names two outcomes, REGIST as zero and REMOVE as one, by their implicit values.
 */
namespace UpdatePlcInfo
{
    public enum RegistResult
    {
        REGIST,
        REMOVE,
    };
}
