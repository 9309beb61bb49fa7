namespace Elmetor.PosCore.Common.Classes
{
	// <summary>
	// This enumeration defines the length of the coreacct_t.tax_amount. Do no change
	// these values unless you absolutely must.
	// </summary>
    public enum E_CA_TRANS_TAX_AMOUNT_LEN
	{
		/// <summary>
		/// The tax amount field is 12 characters, matching the base amount.
		/// </summary>
		CA_TRANS_TAX_AMOUNT_LEN = 12,
	}
}
