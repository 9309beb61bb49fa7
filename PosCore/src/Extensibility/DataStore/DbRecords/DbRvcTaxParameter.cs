/*
 * Holds a revenue center's tax settings as three separate bit sets: eight general options,
 * seventeen foreign tax options and one VAT print option. Each flag is a read-only property that
 * reads one position, counted from 1, from its own set. Two flags with the same position number in
 * different sets are therefore unrelated. ReferencesFile matches only TAX_PARAMETER.
 */
#region

using CommonUtilities;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRvcTaxParameter : DbRecordBase
    {
        public DbKey.TaxParamID TaxParamID = new DbKey.TaxParamID(); // Link
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID(); // Link

        /// <summary>
        /// All positions from 1 to 8 are named, so this set has no unnamed positions.
        /// </summary>
        public Bits /* 8 */ OptionBits = new Bits(8);

        public bool ExtractTipRcptsTax
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool TxExmptRefReqd
        {
            get { return OptionBits.CheckBit(2); }
        }

        public bool PrntVatBeforeSum
        {
            get { return OptionBits.CheckBit(3); }
        }

        public bool GcPrntZeroVat
        {
            get { return OptionBits.CheckBit(4); }
        }

        public bool GcPrntConsolVat
        {
            get { return OptionBits.CheckBit(5); }
        }

        public bool GcPrntNetVat
        {
            get { return OptionBits.CheckBit(6); }
        }

        public bool PrintTxexVoucher
        {
            get { return OptionBits.CheckBit(7); }
        }

        public bool PostTaxableSalesWhenTaxRateZero
        {
            get { return OptionBits.CheckBit(8); }
        }

        /// <summary>
        /// This is a separate set of 17. Position 1 here is TaxOpAddOn, not ExtractTipRcptsTax, so
        /// always read a flag through its own set.
        /// </summary>
        public Bits /* 17 */ ForeignOptionBits = new Bits(17);

        public bool TaxOpAddOn
        {
            get { return ForeignOptionBits.CheckBit(1); }
        }

        /// <summary>
        /// Each country switch has its own position, and nothing here stops several from being on
        /// at once.
        /// </summary>
        public bool EnableSingaporeTax
        {
            get { return ForeignOptionBits.CheckBit(2); }
        }

        public bool PrintTaxItemizers
        {
            get { return ForeignOptionBits.CheckBit(3); }
        }

        public bool EnableCanadaGst
        {
            get { return ForeignOptionBits.CheckBit(4); }
        }

        public bool EnableJapaneseTax
        {
            get { return ForeignOptionBits.CheckBit(5); }
        }

        public bool EnableThaiPrinting
        {
            get { return ForeignOptionBits.CheckBit(6); }
        }

        /// <summary>
        /// Taiwan GUI handling is a flag here, while the Taiwan GUI prefix and threshold live in
        /// DbRvcTaiwanGui.
        /// </summary>
        public bool EnableTaiwanGuiHandling
        {
            get { return ForeignOptionBits.CheckBit(7); }
        }

        public bool OnTaiwanTaxRvcOffProp
        {
            get { return ForeignOptionBits.CheckBit(8); }
        }

        /// <summary>
        /// JapaneseRounding, PrintJapanAmtDue and DscAffectJapanTax sit at positions 9 to 11, apart
        /// from EnableJapaneseTax at 5.
        /// </summary>
        public bool JapaneseRounding
        {
            get { return ForeignOptionBits.CheckBit(9); }
        }

        public bool PrintJapanAmtDue
        {
            get { return ForeignOptionBits.CheckBit(10); }
        }

        public bool DscAffectJapanTax
        {
            get { return ForeignOptionBits.CheckBit(11); }
        }

        public bool ThaiUseUwsNum
        {
            get { return ForeignOptionBits.CheckBit(12); }
        }

        /// <summary>
        /// Positions 13 to 15 hold the inclusive tax options, and 16 and 17 are the last two of the
        /// set's 17.
        /// </summary>
        public bool TruncateInclusiveTaxes
        {
            get { return ForeignOptionBits.CheckBit(13); }
        }

        public bool PrintItemInclusiveTaxTotal
        {
            get { return ForeignOptionBits.CheckBit(14); }
        }

        public bool PrintCheckInclusiveTaxTotal
        {
            get { return ForeignOptionBits.CheckBit(15); }
        }

        public bool EnableTaxRatePrinting
        {
            get { return ForeignOptionBits.CheckBit(16); }
        }

        public bool EnableBelgianTax
        {
            get { return ForeignOptionBits.CheckBit(17); }
        }

        /// <summary>
        /// A one-position set with a single flag at position 1.
        /// </summary>
        public Bits /* 1 */ VatPrintOptionBits = new Bits(1);

        public bool TBD
        {
            get { return VatPrintOptionBits.CheckBit(1); }
        }

        // ReSharper disable once RedundantAssignment
        public static bool ReferencesFile(string args)
        {
            // Database files referenced by this record...
            if (args.ToUpper() == "TAX_PARAMETER")
            {
                return true;
            }

            return false;
        }
    }
}
