namespace Elmetor.PosCore.Common.Classes
{
    // <summary>
    // This enumeration defines the length of the coreacct_t.card_number. Do no change
    // these values unless you absolutely must.
    // </summary>
    public enum E_CA_TRANS_CARD_NUMBER_LEN
    {
        /// <summary>
        /// The card number field is 20 characters, so a 16-digit card number leaves 4 to spare.
        /// </summary>
        CA_TRANS_CARD_NUMBER_LEN = 20
    }
}
