namespace Elmetor.PosCore.Common.Classes
{
	// <summary>
	// This enumeration defines the length of the coreacct_t.msg_prompt. Do no change
	// these values unless you absolutely must.
	// </summary>
    public enum E_CA_TRANS_MSG_PROMPT_LEN
	{
		/// <summary>
		/// The prompt message field is 32 characters.
		/// </summary>
		CA_TRANS_MSG_PROMPT_LEN = 32,
	}
}
