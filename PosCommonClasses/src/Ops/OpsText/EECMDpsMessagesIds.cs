/*
 * Three identifiers: ServerBankAssigned = 0, Assigned = 1 and CashDrawer = 2.
 */
namespace Elmetor.Ops.OpsText;

public enum EECMDpsMessagesIds
{
    ServerBankAssigned,
    Assigned,
    CashDrawer,
}
