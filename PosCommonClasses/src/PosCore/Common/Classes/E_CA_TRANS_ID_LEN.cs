namespace Elmetor.PosCore.Common.Classes
{
    // <summary>
    // This enumeration defines the length of the coreacct_t.ID. Do no change
    // these values unless you absolutely must.
    // </summary>
    public enum E_CA_TRANS_ID_LEN
    {
        /// <summary>
        /// The ID field is 6 characters.
        /// </summary>
        CA_TRANS_ID_LEN = 6
    }
}
