/*
 * Eighteen ids numbered by declaration order, from Title = 0 to TypeSourceCAPSBackup = 17, so
 * adding a member anywhere but the end shifts every later value.
 */
namespace Elmetor.Ops.OpsText
{
    public enum EReplayChecksIds
    {
        Title,
        ViewTransactionsStateButton,
        CloseButton,
        ReplayChecksButton,
        ReplayChecksFrom,
        ChooseService,
        ReplayStartEnd,
        ReplayFailed,
        NoResponse,
        InvalidInput,
        ReplayStarted,
        TransactionsToReplay,
        ReplayProgress,
        ReplayNotRunning,
        ReplayResults,
        TypeSourceWorkstation,
        TypeSourceCAPS,
        TypeSourceCAPSBackup
    }
}
