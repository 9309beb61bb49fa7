namespace Elmetor.PosCore.Common.Classes
{
	// <summary>
	// This enumeration defines the length of the coreacct_t.batch_number. Do no change
	// these values unless you absolutely must.
	// </summary>
    public enum E_CA_TRANS_BATCH_NUMBER_LEN
	{
		/// <summary>
		/// The batch number field holds 6 characters.
		/// </summary>
		CA_TRANS_BATCH_NUMBER_LEN = 6,
	}
}
