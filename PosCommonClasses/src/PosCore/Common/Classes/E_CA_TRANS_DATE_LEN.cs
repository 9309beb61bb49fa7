namespace Elmetor.PosCore.Common.Classes
{
    // <summary>
    // This enumeration defines the length of the coreacct_t.date. Do no change
    // these values unless you absolutely must.
    // </summary>
    public enum E_CA_TRANS_DATE_LEN
    {
        /// <summary>
        /// The date field is 6 characters, the same as the time field.
        /// </summary>
        CA_TRANS_DATE_LEN = 6
    }
}
