namespace Elmetor.PosCore.Common.Classes
{
    // <summary>
    // This enumeration defines the length of the coreacct_t.auth_code. Do no change
    // these values unless you absolutely must.
    // </summary>
    public enum E_CA_TRANS_AUTH_CODE_LEN
    {
        /// <summary>
        /// The auth code field holds 6 characters, e.g. a six-character approval code fills it
        /// exactly.
        /// </summary>
        CA_TRANS_AUTH_CODE_LEN = 6
    }
}
