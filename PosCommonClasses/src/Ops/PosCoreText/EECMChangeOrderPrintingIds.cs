/*
 * Names the change-order printing text entries, numbered implicitly from 0; Total (4) and TOTAL
 * (12) are distinct members with distinct values.
 */
namespace Elmetor.Ops.PosCoreText
{
    public enum EECMChangeOrderPrintingIds
    {
        NameHeader,
        AmountHeader,
        QuantityHeader,
        Reference,
        Total,
        Submitted,
        SubmittedBy,
        AMOUNT,
        COUNTED_CLASS,
        PRINTED,
        QUANTITY,
        SUBMITTED_BY,
        TOTAL,
    }
}
