namespace Elmetor.PosCore.Common.Classes
{
	// <summary>
	// This enumeration defines the length of the coreacct_t.card_bal. Do no change
	// these values unless you absolutely must.
	// </summary>
    public enum E_CA_TRANS_CARD_BAL_LEN
	{
		/// <summary>
		/// The card balance field is 12 characters, the same width as the other amount fields.
		/// </summary>
		CA_TRANS_CARD_BAL_LEN = 12,
	}
}
