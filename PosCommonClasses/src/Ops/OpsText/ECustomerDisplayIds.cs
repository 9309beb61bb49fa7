/*
 * Defines 13 identifiers numbered implicitly from Closed = 0 to NoDeviceManager = 12.
 */
namespace Elmetor.Ops.OpsText;

public enum ECustomerDisplayIds
{
    Closed,
    Paid,
    TotalDue,
    Change,
    DiscountTotal,
    TaxExempt,
    ShortPaid,
    ShortTotalDue,
    ShortChange,
    ShortDiscount,
    NoTransactionInProgress,
    NoCheckSession,
    NoDeviceManager,
}
