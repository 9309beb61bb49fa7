/*
 * Fixes the employee number field length at 9; cast to int before use.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public enum E_CA_TRANS_EMP_NUMBER_LEN
    {
        CA_TRANS_EMP_NUMBER_LEN = 9,
    }
}
