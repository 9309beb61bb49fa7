/*
 * Declares a flat enum of 68 identifiers with no explicit values, so C# numbers them from 0 in
 * declaration order: TranslatableTitle is 0 and Title, the last, is 67. Inserting, removing or
 * reordering a member shifts the number of every member after it.
 */
namespace Elmetor.Ops.OpsText;

public enum EConsumerPayIds
{
    TranslatableTitle,
    TotalDueDescriptor,
    SignHereDescriptor,
    EmailDescriptor,
    PaymentAmountDescriptor,
    EachPersonPaysDescriptor,
    PayMethodPrompt,
    SharePrompt,
    ShareTotal,
    TotalDue,
    CheckTotal,
    TtlTip,
    CheckDesc,
    Total,
    Tip,
    Cancel,
    ShareTitle,
    SendEmail,
    PrintReceipt,
    Processing,
    SwipeCard,
    ShareEqual,
    Item,
    Price,
    OR,
    Other,
    Signature,
    ViewCheck,
    Retry,
    PercentSign,
    SelectTip,
    PaymentComplete,
    NextPayFormat,
    ReadyForNextPayment,
    PleaseSign,
    EmailHint,
    EmailHintShort,
    EmailScreenHeader,
    Next,
    Previous,
    Logout,
    Check,
    Amount,
    OverTenderTitle,
    OverTenderWarning,
    YouPay,
    /// <summary>
    /// TenderMedia_1 through TenderMedia_5 are consecutive, 46 to 50, and stay so only while
    /// nothing is inserted between them.
    /// </summary>
    TenderMedia_1,
    TenderMedia_2,
    TenderMedia_3,
    TenderMedia_4,
    TenderMedia_5,
    ByPercent,
    ByTipAmount,
    ByTotalAmount,
    BillBeforeTip,
    PayTypeError,
    NoPaymentAvail,
    Close,
    PreviousShort,
    RoomCardDescriptor,
    LastNameHint,
    RoomNumberHint,
    DemoPayButton,
    DemoPayDesc,
    NumPadEnterKey,
    NumPadCancelKey,
    RoomChargeTitle,
    Title,
}
