namespace Elmetor.PosCore.Common.Classes
{
	// <summary>
	// This enumeration defines the length of the coreacct_t.total_amount. Do no change
	// these values unless you absolutely must.
	// </summary>
    public enum E_CA_TRANS_TOTAL_AMOUNT_LEN
	{
		/// <summary>
		/// The total amount field is 12 characters, like the base amount.
		/// </summary>
		CA_TRANS_TOTAL_AMOUNT_LEN = 12,
	}
}
