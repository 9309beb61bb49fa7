/*
 * Fixes the select field length at 129; cast to int before use.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public enum E_CA_TRANS_SELECT_LEN
    {
        CA_TRANS_SELECT_LEN = 129
    }
}
