/*
 * Names the entries of the wait-list commands text section, numbered implicitly from zero in
 * declaration order; the blank lines between groups leave the numbering continuous.
 */
namespace Elmetor.Ops.OpsText
{
    /// <summary>
    /// IDs of the WaitListCommands Ops section.
    /// </summary>
    public enum EWaitListCommandsIds
    {
        /// <summary>
        /// NULL takes value 0, so it is also what default(EWaitListCommandsIds) yields.
        /// </summary>
        NULL,
        Alert,
        Abandon,
        Cancel,
        NoShow,
        Greet,
        GuestHeader,
        MaxCoverCountHeader,
        CoverCount,
        SelectColumn,
        PhoneNumber,
        WaitQuote,
        PagerNumber,
        VIP,
        GreetedDate,
        GreetedTime,
        SummaryGreetedDate,
        SummaryCreationDate,
        AbandonTime,
        ReservationTime,
        CancelDate,
        RequestMethod,
        CreationDate,
        ConfirmationNumber,


        /// <summary>
        /// Numbering carries on over the blank lines: ConfirmationNumber above is 23, so
        /// RemoveCoverCntColumn is 24.
        /// </summary>
        RemoveCoverCntColumn,
        RemovePhoneColumn,
        RemoveVIPColumn,
        RemoveWaitQuoteColumn,
        RemovePagerNumColumn,
        RemoveGreetedColumn,
        RemoveAbandonColumn,
        RemoveCancelColumn,
        RemoveRequestMetColumn,
        RemoveCreationColumn,
        RemoveConfirmationColumn,
        ChangeColumnWidth,
        ShowSummaryArea,
        HideSummaryArea,
        ModifySummaryArea,
        EditWaitList,

        Notes,
        ReferralNotes,
        EstimatedWaitTime,
        EditReservation,


        ReservationDate,
        AddUnapprovedReservation,
        Approve,
        TableNumber,
        SystemSuggestedTable,
        CoverCountDialog,
        RequestedTable,


        /// <summary>
        /// Availability is 51 and Email at the end is 60; reordering or inserting members changes
        /// these numbers.
        /// </summary>
        Availability,
        Referral,
        Test,
        CreateNewEntry,
        EditEntry,
        EditEntryError,
        TablePreferences,
        FirstName,
        LastName,
        Email
    }
}
