/*
 * Holds tax parameter settings and exposes their packed option flags as named boolean properties.
 * Three bit sets back the flags: OptionBits with 8 positions, ForeignOptionBits with 17 and
 * VatPrintOptionBits with 1, and each flag property reads one fixed position. A few properties
 * combine positions, such as TaxOpVat as the inverse of position 1 and JapanTruncateFlag needing
 * two Japanese flags. Taxes carries the per-rate definitions, and ReferencesFile matches the table
 * names tied to these settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbTaxParameters : DbRecordBase
    {

        /// <summary>
        /// Canadian GST entries stay internal while the PST list is public; both start empty.
        /// </summary>
        internal List<DbCanadianGst>    m_CanadianGst = new List<DbCanadianGst>();
        public List<DbCanadianPst>      CanadianPst = new List<DbCanadianPst>();

        /// <summary>
        /// Starts with all 64 rate slots already created by the Taxes constructor.
        /// </summary>
        public Taxes                    Taxes = new Taxes();
        public DbKey.TaxParamID         TaxParamID = new DbKey.TaxParamID();
        public DbKey.HierStrucID        HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// Positions 1 through 8 are read by the properties in the OptionBits region, in
        /// declaration order.
        /// </summary>
        public Bits                     OptionBits = new Bits(8);
        /// <summary>
        /// Positions 1 through 17 map to the properties in the ForeignOptionBits region, each
        /// listed there with its position.
        /// </summary>
        public Bits                     ForeignOptionBits = new Bits(17);
        /// <summary>
        /// Only one position is declared; VatPrintEnabled with index 0 and TBD both read position
        /// 1.
        /// </summary>
        public Bits                     VatPrintOptionBits = new Bits(1);

        /// <summary>
        /// True only when both foreign position 9 (JapaneseRounding) and position 5
        /// (EnableJapaneseTax) are set; rounding alone is not enough.
        /// </summary>
        public bool JapanTruncateFlag
        {
            get
            {
                return this.JapaneseRounding && this.EnableJapaneseTax;
            }
        }

        /// <summary>
        /// Derived rather than stored: a clear foreign position 1 means the tax runs as VAT, a set
        /// one means add-on.
        /// </summary>
        public bool TaxOpVat
        {
            get
            {
                return !this.TaxOpAddOn;
            }
        }

        public bool VatPrintEnabled(int taxIndex0Based)
        {
            // taxIndex0Based is 0-based bit number.  CheckBit() is 1-based, hence the +1.
            return this.VatPrintOptionBits.CheckBit(1+taxIndex0Based);
        }

        #region OptionBits
        public bool ExtractTipRcptsTax
        {
            get { return this.OptionBits.CheckBit(1); }
        }

        public bool TxExmptRefReqd
        {
            get { return this.OptionBits.CheckBit(2); }
        }

        public bool PrntVatBeforeSum
        {
            get { return this.OptionBits.CheckBit(3); }
        }

        public bool GcPrntZeroVat
        {
            get { return this.OptionBits.CheckBit(4); }
        }

        public bool GcPrntConsolVat
        {
            get { return this.OptionBits.CheckBit(5); }
        }

        public bool GcPrntNetVat
        {
            get { return this.OptionBits.CheckBit(6); }
        }

        public bool PrintTxexVoucher
        {
            get { return this.OptionBits.CheckBit(7); }
        }

        public bool PostTaxableSalesWhenTaxRateZero
        {
            get { return this.OptionBits.CheckBit(8); }
        }
        #endregion

        #region ForeignOptionBits
        //--------
        //bit 1: add-on/VAT
        public bool TaxOpAddOn
        {
            get { return this.ForeignOptionBits.CheckBit(1); }
        }

        //     2: Singapore tax
        public bool EnableSingaporeTax
        {
            get { return this.ForeignOptionBits.CheckBit(2); }
        }

        //     3: print tax itemizers
        public bool PrintTaxItemizers
        {
            get { return this.ForeignOptionBits.CheckBit(3); }
        }

        //     4: Canada GST
        public bool EnableCanadaGst
        {
            get { return this.ForeignOptionBits.CheckBit(4); }
        }

        //     5: enable Japanese tax
        public bool EnableJapaneseTax
        {
            get { return this.ForeignOptionBits.CheckBit(5); }
        }

        //     6: enable Thai tax printing
        public bool EnableThaiPrinting
        {
            get { return this.ForeignOptionBits.CheckBit(6); }
        }

        //     7: enable Taiwan GUI tax handling
        public bool EnableTaiwanGuiHandling
        {
            get { return this.ForeignOptionBits.CheckBit(7); }
        }

        //     8: tax operates at property level [taiwan GUI tax]
        public bool OnTaiwanTaxRvcOffProp
        {
            get { return this.ForeignOptionBits.CheckBit(8); }
        }

        //     9: Japanese rounding enabled
        public bool JapaneseRounding
        {
            get { return this.ForeignOptionBits.CheckBit(9); }
        }

        //     10: Print Japanese Amount Due on Check/Receipt
        public bool PrintJapanAmtDue
        {
            get { return this.ForeignOptionBits.CheckBit(10); }
        }

        //     11: Discounts affect Japanese tax calculations
        public bool DscAffectJapanTax
        {
            get { return this.ForeignOptionBits.CheckBit(11); }
        }

        //     12: Thai UWS number
        public bool ThaiUseUwsNum
        {
            get { return this.ForeignOptionBits.CheckBit(12); }
        }

        //     13: Print Receipts with inclusive taxes truncated instead of rounded
        public bool TruncateInclusiveTaxes
        {
            get { return this.ForeignOptionBits.CheckBit(13); }
        }

        //     14: Print Receipts with inclusive tax totals from item taxes
        public bool PrintItemInclusiveTaxTotal
        {
            get { return this.ForeignOptionBits.CheckBit(14); }
        }

        //     15: Print Receipts with inclusive tax totals from check taxes
        public bool PrintCheckInclusiveTaxTotal
        {
            get { return this.ForeignOptionBits.CheckBit(15); }
        }

        //     16: Enable spelling out of percentages of tax rates on receipt
        public bool EnableTaxRatePrinting
        {
            get { return this.ForeignOptionBits.CheckBit(16); }
        }

        //     17: Enable Belgian Tax
        public bool EnableBelgianTax
        {
            get { return this.ForeignOptionBits.CheckBit(17); }
        }
        #endregion

        #region VatOptionBits

        public bool TBD
        {
            get { return this.VatPrintOptionBits.CheckBit(1); }
        }
        #endregion

        /// <summary>
        /// Compares the upper-cased argument with three table names, so matching ignores letter
        /// case, e.g. "tax_parameter" gives true; any other text gives false. args must not be
        /// null, since ToUpper is called on it first.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "TAX_PARAMETER")
            {
                return true;
            }

            if (args.ToUpper() == "CANADIAN_GST")
            {
                return true;
            }

            if (args.ToUpper() == "CANADIAN_PST")
            {
                return true;
            }

            return false;
        }
    }
}
