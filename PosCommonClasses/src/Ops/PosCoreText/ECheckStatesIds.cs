namespace Elmetor.Ops.PosCoreText
{
    /// <summary>
    /// IDs of the 'CheckState' Text Section.
    /// </summary>
    public enum ECheckStatesIds
    {
        /// <summary>
        /// Order fixes the numeric values, so state texts must be stored in the same order.
        /// </summary>
        TransferRequested,
        TransferDeleted,
        TransferAccepted,
        TransferRejected,
        Added,
        Reopened,
        Discarded,
        ClosedEdit,
        Closed,
        AddCanceled,
        ClosedCheckEdit,
        Transferred,
    }

}
