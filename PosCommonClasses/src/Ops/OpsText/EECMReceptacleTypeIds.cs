/*
 * Six identifiers numbered by order, from Till = 0 up to ChangeOrder = 5.
 */
namespace Elmetor.Ops.OpsText;

public enum EECMReceptacleTypeIds
{
    Till,
    Safe,
    Deposit,
    ServerBank,
    PettyCash,
    ChangeOrder,
}
