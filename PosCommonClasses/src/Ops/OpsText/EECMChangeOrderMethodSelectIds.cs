/*
 * Two identifiers: WithBankDeposit = 0 and DirectWithBank = 1.
 */
namespace Elmetor.Ops.OpsText;

public enum EECMChangeOrderMethodSelectIds
{
    WithBankDeposit,
    DirectWithBank,
}
