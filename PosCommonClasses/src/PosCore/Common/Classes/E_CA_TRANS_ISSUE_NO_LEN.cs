namespace Elmetor.PosCore.Common.Classes
{
    // <summary>
    // This enumeration defines the length of the coreacct_t.issue_no. Do no change
    // these values unless you absolutely must.
    // </summary>
    public enum E_CA_TRANS_ISSUE_NO_LEN
    {
        /// <summary>
        /// The issue number field is 2 characters, so at most two digits fit.
        /// </summary>
        CA_TRANS_ISSUE_NO_LEN = 2
    }
}
