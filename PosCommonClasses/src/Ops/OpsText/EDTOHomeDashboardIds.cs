/*
 * Seven identifiers, implicitly numbered from ActiveChecks = 0 to AllPendingChecks = 6.
 */
namespace Elmetor.Ops.OpsText;

public enum EDTOHomeDashboardIds
{
    ActiveChecks,
    LateChecks,
    QuoteTime,
    QuoteTimeDelivery,
    QuoteTimeInvalid,
    PendingTodayChecks,
    AllPendingChecks,
}
