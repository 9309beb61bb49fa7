/*
 * Six ids numbered 0 to 5 by position, from IncrementShift to SuccessMsg.
 */
namespace Elmetor.Ops.OpsText
{
    public enum ESelectCashierIds 
    {
        IncrementShift,
        ShiftNumber,
        CashierName,
        TotalCashiersLabel,
        Title,
        SuccessMsg
    }
}
