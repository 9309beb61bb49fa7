namespace Elmetor.PosCore.Common.Classes
{
    // <summary>
    // This enumeration defines the length of the coreacct_t.time. Do no change
    // these values unless you absolutely must.
    // </summary>
    public enum E_CA_TRANS_TIME_LEN
    {
        /// <summary>
        /// The time field is 6 characters, the same as the date field.
        /// </summary>
        CA_TRANS_TIME_LEN = 6
    }
}
