/*
 * Defines constant application-name strings that identify the customer, order status history and
 * team extensibility details.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class ExtensibilityDetailNames
    {
        public const string CustomerInfoAppName = "Elmetor.Ops.Customer";
        public const string OrderStatusHistoryAppName = "Elmetor.Ops.OrderStatusHistory";
        public const string TeamExtensibilityAppName = "Elmetor.Ops.TeamInformation";
    }
}
