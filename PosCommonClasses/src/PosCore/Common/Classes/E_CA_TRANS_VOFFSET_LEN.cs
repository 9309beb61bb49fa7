namespace Elmetor.PosCore.Common.Classes
{
	// <summary>
	// This enumeration defines the length of the coreacct_t.v_offset. Do no change
	// these values unless you absolutely must.
	// </summary>
    public enum E_CA_TRANS_VOFFSET_LEN
	{
		/// <summary>
		/// The v_offset field is a single character.
		/// </summary>
		CA_TRANS_VOFFSET_LEN = 1,
	}
}
