/*
 * Names the UTC date-time fields for requested and actual pickup and delivery events.
 */
namespace Elmetor.PosCore.Common.Classes 
{
    public enum DateEventColumnName
    {
        ActualDeliveryDateTimeUtc,
        ActualPickupDateTimeUtc,
        PickupPersonArrivalDateTimeUtc,
        RequestedDeliveryDateTimeUtc,
        RequestedPickupDateTimeUtc
    }
}
