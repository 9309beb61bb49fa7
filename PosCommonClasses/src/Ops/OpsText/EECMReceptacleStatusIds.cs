/*
 * Ten identifiers with implicit values, from Title = 0 through Next = 9, fixed by their order.
 */
namespace Elmetor.Ops.OpsText;

public enum EECMReceptacleStatusIds
{
    Title,
    ReceptacleTypeColumnHeader,
    OpenSessionsColumnHeader,
    BalanceColumnHeader,
    CashOnHandLabel,
    Ok,
    Refresh,
    Print,
    Previous,
    Next,
}
