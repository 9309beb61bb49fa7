/*
 * Fixes the tender media field length at 9; cast to int before use.
 */
namespace Elmetor.PosCore.Common.Classes
{
    public enum E_CA_TRANS_TENDER_MEDIA_LEN
    {
        CA_TRANS_TENDER_MEDIA_LEN = 9,
    }
}
