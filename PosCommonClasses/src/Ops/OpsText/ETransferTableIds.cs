/*
 * Gives names to the numbered entries of the transfer-table text section; no member sets a value,
 * so each takes its position counting from zero.
 */
namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// IDs of the 'Transfer Table' Ops Text section.
    /// </summary>
    public enum ETransferTableIds
    {
        TransferCheckToSelf,
        UnconfirmedExit,
        TransferNonTrainingToTrainingEmployee,
        PullTitle,
        PushTitle,
        SelectAnEmployee,
        SelectEmployee,
        SelectSourceEmployee,
        SelectEmployeeForTransfer,
        SelectEmployeePending,
        TransferRequestedChecks,
        AcceptBtn,
        RejectBtn,
        SelectAllBtn,
        UnSelectAllBtn,
        PreviewSelected,
        PullAnotherCheck,
        CloseBtn,
        ActiveChecks,
        PendingTransfers,
        OwnedChecks,
        TransferredChecks,
        TransferBtn,
        ConfirmBtn,
        /// <summary>
        /// Last of 25 members, so its value is 24; adding a member anywhere above it shifts every
        /// later value by one.
        /// </summary>
        ChecksRequested
    }
}
