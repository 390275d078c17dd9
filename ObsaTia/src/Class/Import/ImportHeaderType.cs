/*
 * Names the import header kinds as integers counting up from zero, with two negative values held
 * apart for non-header cases.
 */
namespace ObsaTia.Class.Import
{
    public enum ImportHeaderType
    {
        NONE = -2,
        NOT_HEADER = -1,
        NODEPROPERTY = 0,
        CONNECCTDRIVER = 1,
        CONNECTPLC = 2,
        SYMBOLSHEET = 3,
        SYMBOL = 4,
        DEVICECASHE = 5,
        DEVICECASHERECORD = 6,
        ACTIONLIST = 7,
    }
}
