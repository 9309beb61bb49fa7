/*
 * Holds two enums, both marked APIIgnoreFields. The first names the kind of voiding action. The
 * second says how extensibility data is treated on a void. In both, None is the zero default.
 */
using Elmetor.PosCore.Common.Classes;
namespace Elmetor.PosCore.Extensibility.Ops
{
    [APIIgnoreFields]
    public enum OpsVoidReason
    {
        None,
        ItemVoid,
        DirectVoid,
        VoidCheck,
        VoidClosedCheck,
        CancelOrder,
        CancelTransaction,
        RemoveAutomaticDiscounts,
        SystemCancelOrder,
        VoidAllTenders,
        RemoveFulfillmentMethodFee
    }

    [APIIgnoreFields]
    public enum VoidExtensibilityAction
    {
        None,
        AppendExtensibility,
        ReplaceExtensibility,
        DeleteExtensibility,
    }
}
