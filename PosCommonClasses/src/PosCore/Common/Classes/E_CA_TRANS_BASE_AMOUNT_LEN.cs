namespace Elmetor.PosCore.Common.Classes
{
    // <summary>
    // This enumeration defines the length of the coreacct_t.base_amount. Do no change
    // these values unless you absolutely must.
    // </summary>
    public enum E_CA_TRANS_BASE_AMOUNT_LEN
    {
        /// <summary>
        /// The base amount field is 12 characters, the same as the tax, tip, total and card balance
        /// fields.
        /// </summary>
        CA_TRANS_BASE_AMOUNT_LEN = 12,
    }
}
