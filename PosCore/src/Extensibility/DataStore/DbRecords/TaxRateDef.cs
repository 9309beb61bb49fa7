/*
 * Describes one tax rate: its type, ID, percentage, start amount, name and a table of up to 32
 * breakpoints with an optional repeat range.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class TaxRateDef
    {
        public const byte NUM_BREAKPOINT_ENTRIES = 32;
        public ETaxType TaxType = ETaxType.NONE;
        public int TaxID;
        public decimal Percentage;
        public decimal StartAmount;
        /// <summary>
        /// 0 in both repeat indexes means no repeat range; otherwise they hold 1-based breakpoint
        /// numbers set by Taxes.SetTaxBreakpoints.
        /// </summary>
        public int RepeatStartIndex = 0;
        public int RepeatEndIndex = 0;
        public DbStringEntry Name = new DbStringEntry();
        public int[] Breakpoints = new int[TaxRateDef.NUM_BREAKPOINT_ENTRIES];

        public bool IsInclusiveTax { get { return this.TaxType == ETaxType.VAT; } }
        public bool IsSurcharge { get { return this.TaxType == ETaxType.SURCHARGE; } }
        /// <summary>
        /// A rate left at its NONE default counts as disabled.
        /// </summary>
        public bool IsEnabled { get { return this.TaxType != ETaxType.NONE; } }
        public bool IsAddOn { get { return this.TaxType == ETaxType.FLAT || this.TaxType == ETaxType.BPOINT; } }
    }
}
