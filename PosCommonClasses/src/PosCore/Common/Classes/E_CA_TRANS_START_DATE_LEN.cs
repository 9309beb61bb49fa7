/*
 * Fixes the start date field length at 4; cast to int before use.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public enum E_CA_TRANS_START_DATE_LEN
    {
        CA_TRANS_START_DATE_LEN = 4
    }
}
