/*
 * Names the count-sheet printing text entries, numbered implicitly from RefenceHeader at 0 through
 * VARIANCE at 35.
 */
namespace Elmetor.Ops.PosCoreText
{
    public enum EECMCountSheetPrintingIds
    {
        RefenceHeader,
        AmountHeader,
        GroupTotalLabel,
        ClassTotalsHeader,
        ClassNameHeader,
        TotalHeader,
        OverShortHeader,
        CountedLabel,
        ExpectedAmountLabel,
        VarianceLabel,
        UnitsHeader,
        QuantityHeader,
        SubmittedBy,
        Total,
        Printed,
        Class,
        Reason,
        Surcharge,
        /// <summary>
        /// The upper-case names from here on are separate members: COUNT_SHEET_PRINTED is 18, and
        /// AMOUNT is 20 while AmountHeader stays 1.
        /// </summary>
        COUNT_SHEET_PRINTED,
        ECM_COUNT_SHEET,
        AMOUNT,
        AMOUNT_COLUMN,
        CLASS,
        CLASS_COLUMN,
        CLASS_TOTALS,
        COUNTED_COLUMN,
        DENOMINATION_NAME,
        GROUP_TOTAL,
        NON_DENOMINATED_NAME,
        OVER_SHORT,
        PRINTED,
        QUANTITY,
        REASON,
        SUBMITTED_BY,
        VAR,
        VARIANCE,
    }
}
