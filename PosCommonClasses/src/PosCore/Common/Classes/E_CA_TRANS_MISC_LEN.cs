namespace Elmetor.PosCore.Common.Classes
{
	// <summary>
	// This enumeration defines the length of the coreacct_t.misc. Do no change
	// these values unless you absolutely must.
	// </summary>
    public enum E_CA_TRANS_MISC_LEN
	{
		/// <summary>
		/// The misc field is 64 characters long.
		/// </summary>
		CA_TRANS_MISC_LEN = 64,
	}
}
