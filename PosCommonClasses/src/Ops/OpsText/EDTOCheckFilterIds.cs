/*
 * Enumerates 18 identifiers whose values follow declaration order, from Title = 0 to All = 17, so
 * reordering changes every later value.
 */
namespace Elmetor.Ops.OpsText;

public enum EDTOCheckFilterIds
{
    Title,
    Check,
    CheckNumber,
    Guest,
    FirstName,
    LastName,
    Telephone,
    Vehicle,
    VehicleDescription,
    VehiclePlate,
    Delivery,
    PostalCode,
    CourierName,
    ApplyFilter,
    ClearFilter,
    OrderStatus,
    SelectOrderStatus,
    All,
}
