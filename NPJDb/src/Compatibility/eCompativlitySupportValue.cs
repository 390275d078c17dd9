/*
 * Codes that GetNPJ compares against the result of DataSetWriter.GetCompatibilityInfo.
 * DFV_CA_UNEXCEPTED_ERROR shares the value 4 with DFV_CA_SPECIAL_SUPPORT.
 */
namespace NPJDb.Compatibility
{
    public enum eCompativlitySupportValue
    {
        DFV_CA_SUPPORT = 0,
        DFV_CA_OLD_SUPPORT = 1,
        DFV_CA_NEW_SUPPORT = 2,
        DFV_CA_OLD_UNSUPPORT_PART_OF_FUNC = 17,
        DFV_CA_NEW_UNSUPPORT_PART_OF_FUNC = 18,
        DFV_CA_OLD_UNSUPPORT = 129,
        DFV_CA_NEW_UNSUPPORT = 130,
        DFV_CA_SPECIAL_SUPPORT = 4,
        DFV_CA_UNEXCEPTED_ERROR = DFV_CA_SPECIAL_SUPPORT
    }
}
