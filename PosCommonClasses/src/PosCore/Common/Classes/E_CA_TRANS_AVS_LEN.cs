namespace Elmetor.PosCore.Common.Classes
{
    // <summary>
    // This enumeration defines the length of the coreacct_t.avs_LEN. Do no change
    // these values unless you absolutely must.
    // </summary>
    public enum E_CA_TRANS_AVS_LEN
    {
        /// <summary>
        /// The AVS field is 29 characters long.
        /// </summary>
        CA_TRANS_AVS_LEN = 29
    }
}
