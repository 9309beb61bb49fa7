/*
 * Eighteen ids numbered 0 to 17; the blank line does not restart numbering, so TeamHeaderTextLabel
 * is 9, following Print at 8.
 */
namespace Elmetor.Ops.OpsText
{
    public enum ESPECIALDIALOGUETEXTIds
    {
        TeamNameTextLabel,
        Add,
        AddAll,
        Remove,
        RemoveAll,
        Save,
        Cancel,
        Delete,
        Print,

        TeamHeaderTextLabel,
        SelectAll,
        Title,
        Select,
        Quit,
        AllowAll,
        DisAllowAll,
        Unavailable,
        Available
    }
}
