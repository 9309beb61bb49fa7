/*
 * Declares 57 identifiers with implicit values, from Title = 0 through SelectDepositStatus = 56.
 * The group comments and blank lines inside the body neither restart nor skip the numbering, which
 * continues across groups, so a member added to any early group shifts every later group.
 */
namespace Elmetor.Ops.OpsText;

public enum EEditDepositsIds
{
    Title,
    DepositDetails,
    RefundDepositDetails,
    RefundDeposit,

    // Deposit Details fields
    FirstName,
    /// <summary>
    /// FirstName above is 4, so this is 5, and the Deposit Details group ends at DepositID = 14.
    /// </summary>
    LastName,
    CheckNumber,
    DepositDate,
    PhoneNumber,
    AltPhoneNumber,
    PhoneNo,
    Description,
    Notes,
    Address,
    DepositID,

    // Refund Deposit fields
    RefundNotes,
    RefundAmount,
    DepositStatus,
    ForfeitReason,

    // Common buttons / status
    FindLabel,
    DepositAmount,
    SelectLabel,
    PreviousButton,
    NextButton,
    SaveButton,
    ApplyButton,
    CancelButton,
    SaveChanges,

    // Toolbar
    ClearFilterBtn,
    SearchBtn,
    RecordsNotFound,

    // Status labels
    Applied,
    Forfeited,
    FullRefund,
    PartialRefund,

    // Misc labels
    RefundPercentage,
    Amount,

    // Printing
    Print,
    PrintDeposit,
    PrintAllDeposits,
    PaymentIdentifier,

    // Sort column labels
    SelectDeposit,
    /// <summary>
    /// SelectDeposit above is 41, so this is 42, and the sort group ends at SelectDepositStatus =
    /// 56.
    /// </summary>
    SelectFirstName,
    SelectLastName,
    SelectCheckNumber,
    SelectDepositDate,
    SelectPhoneNumber,
    SelectDescription,
    SelectNotes,
    SelectAddress,
    SelectDepositID,
    SelectRefundNotes,
    SelectRefundAmount,
    SelectRefundPercentage,
    SelectForfeitReason,
    SelectDepositAmount,
    SelectDepositStatus,
}
