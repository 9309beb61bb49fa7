/*
 * Eight ids numbered 0 to 7 by position, from DialogHeader = 0 to EditTipAmt = 7.
 */
namespace Elmetor.Ops.OpsText
{
     public enum ETipEditDialogIds
     {
        DialogHeader,
        AdjustTip,
        TipFrom,
        NewTipAmount,
        TipAmt,
        XferTipToEmpl,
        EditEmployee,
        EditTipAmt
        }
}
