namespace Elmetor.PosCore.Common.Classes
{
	// <summary>
	// This enumeration defines the length of the coreacct_t.cvv_number. Do no change
	// these values unless you absolutely must.
	// </summary>
    public enum E_CA_TRANS_CVV_LEN
	{
		/// <summary>
		/// The CVV field holds 6 characters.
		/// </summary>
		CA_TRANS_CVV_LEN = 6,
	}
}
