/*
 * Numeric ids, counting up from zero, for text printed on a chit.
 */
namespace Elmetor.Ops.OpsText
{
    public enum EGMSChitPrintingIds
    {
        VIPLabel = 0,
        GuestCountLabel = 1,
        TableLabel = 2,
        ServerLabel = 3,
        NotesLabel = 4,
        EstimatedWaitLabel = 5,
        TablePreferences = 6,
    }
}
