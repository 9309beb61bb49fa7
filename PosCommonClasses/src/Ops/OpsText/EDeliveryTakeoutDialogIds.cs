/*
 * Seven identifiers with implicit values, from CourierAssigned = 0 through RemoveCourier = 6, set
 * by their order here.
 */
namespace Elmetor.Ops.OpsText;

public enum EDeliveryTakeoutDialogIds
{
    CourierAssigned,
    EmployeeAvailable,
    EmployeeUnavailable,
    EmployeeChangedAvailable,
    EmployeeChangedUnAvailable,
    EmployeeAvailableUnAvailable,
    RemoveCourier,
}
