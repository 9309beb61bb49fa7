namespace Elmetor.PosCore.Common.Classes
{
    // <summary>
    // This enumeration defines the length of the coreacct_t.tip_amount. Do no change
    // these values unless you absolutely must.
    // </summary>
    public enum E_CA_TRANS_TIP_AMOUNT_LEN
    {
        /// <summary>
        /// The tip amount field is 12 characters, matching the other amount fields.
        /// </summary>
        CA_TRANS_TIP_AMOUNT_LEN = 12,
    }
}
