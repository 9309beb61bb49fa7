/*
 * Two identifiers: AssignedOrders is 0 and AllDispatchOrders is 1.
 */
namespace Elmetor.Ops.OpsText;

public enum EDTOViewCourierDialogIds
{
    AssignedOrders,
    AllDispatchOrders,
}
