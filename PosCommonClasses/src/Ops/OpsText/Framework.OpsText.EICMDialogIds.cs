/*
 * Numeric ids 0 through 18 for the count sheet dialog's title, input prompts, column headers and
 * totals text. Every value is explicit, so the order of members does not decide their numbers.
 */
namespace Elmetor.Ops.OpsText
{
    public enum EICMDialogIds
    {
        CountSheetTitle = 0,
        /// <summary>
        /// Ids 1 to 3 are input prompts, and the headers begin at 4.
        /// </summary>
        CountSheetAmountPrompt = 1,
        CountSheetReferencePrompt = 2,
        CountSheetCountPrompt = 3,
        CountSheetAmountHeader = 4,
        CountSheetReferenceHeader = 5,
        CountSheetDenomintationHeader = 6,
        CountSheetCountHeader = 7,
        CountSheetMultiplierHeader = 8,
        CountSheetTotalHeader = 9,
        CountSheetTotalText = 10,
        CountSheetExpectedHeader = 11,
        CountSheetVarianceHeader = 12,
        CountSheetCountedHeader = 13,
        CountSheetItemHeader = 14,
        CountSheetOverShortHeader = 15,
        CountSheetClassHeader = 16,
        CountSheetLastUnitHeader = 17,
        CountSheetTotalsClassCount = 18,
    }
}
