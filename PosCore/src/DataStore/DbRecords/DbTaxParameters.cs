/*
 * Builds a tax-parameter record for one hierarchy node and exposes its option flags. Create looks
 * up the node's TAX_PARAMETER row and copies its keys and its three option bit sets. It then hands
 * that row and the node's TAX rows to the Taxes member, and rebuilds the Canadian GST and PST
 * lists from their own tables. Each boolean property reads one fixed position in OptionBits,
 * ForeignOptionBits or VatPrintOptionBits, and a few combine or invert those positions. Until
 * Create has filled a record, the bit sets are the ones the field initializers build, sized 8, 17
 * and 1.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;


namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbTaxParameters : DbRecordBase
    {
        /// <summary>
        /// True only when both ForeignOptionBits position 9 (JapaneseRounding) and position 5
        /// (EnableJapaneseTax) are set; the rounding flag alone does not turn this on.
        /// </summary>
        public bool JapanTruncateFlag
        {
            get
            {
                return JapaneseRounding && EnableJapaneseTax;
            }
        }

        /// <summary>
        /// Plain inverse of TaxOpAddOn (ForeignOptionBits position 1), so for any record exactly
        /// one of TaxOpAddOn and TaxOpVat is true.
        /// </summary>
        public bool TaxOpVat
        {
            get
            {
                return !TaxOpAddOn;
            }
        }

        /// <summary>
        /// Maps a zero-based tax index onto the one-based bit positions of VatPrintOptionBits:
        /// index 0 reads position 1, which is the same bit TBD reads, and index 3 reads position 4.
        /// </summary>
        public bool VatPrintEnabled(int taxIndex0Based)
        {
            return VatPrintOptionBits.CheckBit(1 + taxIndex0Based);
        }
        /// <summary>
        /// Matches case-insensitively, so "tax_parameter" and "Canadian_Gst" both return true; any
        /// other table name returns false, and a null argument throws at ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            switch (args.ToUpper())
            {
                case "TAX_PARAMETER":
                    return true;

                case "CANADIAN_GST":
                    return true;

                case "CANADIAN_PST":
                    return true;

                default:
                    return false;
            }
        }
        /// <summary>
        /// One shared instance returned by every record that has no GST rows, so a change made to
        /// it through one record shows up in all of them.
        /// </summary>
        static DbCanadianGst EmptyObject = new DbCanadianGst();
        public DbCanadianGst CanadianGst
        {
            get
            {
                // Only the first GST row is exposed here; any further rows loaded by Create stay
                // in m_CanadianGst but cannot be reached through this property.
                if (m_CanadianGst.Count > 0)
                    return m_CanadianGst[0];
                return EmptyObject;
            }
        }
        /// <summary>
        /// Filled by Create with one entry per CANADIAN_GST row, in lookup order.
        /// </summary>
        internal List<DbCanadianGst> m_CanadianGst = new List<DbCanadianGst>();
        // Fields (7) 
        public DbKey.TaxParamID TaxParamID;
        public DbKey.HierStrucID HierStrucID;

        public Taxes Taxes = new Taxes();
        /// <summary>
        /// Sized for eight flags; Create replaces it with Bits built from the stored value.
        /// </summary>
        public Bits OptionBits = new Bits(8);
        public Bits ForeignOptionBits = new Bits(17);
        public Bits VatPrintOptionBits = new Bits(1);

        public List<DbCanadianPst> CanadianPst = new List<DbCanadianPst>();

        // Constructors (1) 
        public DbTaxParameters()
        {
        }
        // Internal Methods (1) 
        internal

        static DbTaxParameters Create(DataStoreClient ds, long id, Object source)
        {
            DbTaxParameters retval = new DbTaxParameters();

            // read TAX_PARAMETER
            TAX_PARAMETER r;
            // When the node has no TAX_PARAMETER row, the keys and bit sets keep their defaults,
            // but the TAX list and both Canadian lists below are still read.
            if ((r = ds.Find_TAX_PARAMETER_By_HierStrucID(id)) != null)
            {
                retval.TaxParamID = new DbKey.TaxParamID(r.TaxParamID);
                retval.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);
                retval.OptionBits = new Bits(r.OptionBits);
                retval.ForeignOptionBits = new Bits(r.ForeignOptionBits);
                retval.VatPrintOptionBits = new Bits(r.VatPrintOptionBits);
                retval.Taxes.SetTaxParm(ds, retval, r);
            }

            // read TAX list
            retval.Taxes.SetTaxes(ds, retval, ds.Find_TAX_List_By_HierStrucID(id));


            // read CANADIAN_GST list
            System.Collections.Generic.List<CANADIAN_GST> gstList = ds.Find_CANADIAN_GST_List_By_HierStrucID(id);
            // The list is replaced, not appended to, so it holds exactly the rows found for this
            // id. An empty lookup leaves it empty, and CanadianGst then returns the shared empty
            // object.
            retval.m_CanadianGst = new List<DbCanadianGst>();
            foreach (CANADIAN_GST r3 in gstList)
            {
                DbCanadianGst newGst = new DbCanadianGst();
                retval.m_CanadianGst.Add(newGst);
                newGst.GstID = new DbKey.GstID(r3.GstID);
                newGst.HierStrucID = new DbKey.HierStrucID(r3.HierStrucID);
                newGst.OptionBits = new Bits(r3.OptionBits);
                newGst.Threshold1 = r3.Threshold1;
                newGst.Threshold2 = r3.Threshold2;
                newGst.PstName.Initialize(ds, r3.PstNameID);
                newGst.TaxIndex = r3.TaxIndex;
            }


            // read CANADIAN_PST list
            System.Collections.Generic.List<CANADIAN_PST> pstList = ds.Find_CANADIAN_PST_List_By_HierStrucID(id);
            // Like the GST list, this is rebuilt from scratch with one DbCanadianPst per
            // CANADIAN_PST row, in lookup order.
            retval.CanadianPst = new List<DbCanadianPst>();
            foreach (CANADIAN_PST r2 in pstList)
            {
                DbCanadianPst newPst = new DbCanadianPst();
                retval.CanadianPst.Add(newPst);
                newPst.PstID = new DbKey.PstID(r2.PstID);
                newPst.HierStrucID = new DbKey.HierStrucID(r2.HierStrucID);
                newPst.RateIndex = r2.RateIndex;
                newPst.OptionBits1 = new Bits(r2.OptionBits1);
                newPst.Threshold1 = r2.Threshold1;
                newPst.OptionBits2 = new Bits(r2.OptionBits2);
                newPst.Threshold2 = r2.Threshold2;
                newPst.TaxIndex = r2.TaxIndex;
            }
            return retval;
        }

        /// <summary>
        /// The OptionBits flags from here to PostTaxableSalesWhenTaxRateZero use positions 1 to 8
        /// in declaration order, matching the eight bits the field initializer reserves.
        /// </summary>
        public bool ExtractTipRcptsTax
        {
            get
            {
                return OptionBits.CheckBit(1);
            }
        }

        public bool TxExmptRefReqd
        {
            get
            {
                return OptionBits.CheckBit(2);
            }
        }

        public bool PrintInclusiveTaxTotalsBeforeSummary
        {
            get
            {
                return OptionBits.CheckBit(3);
            }
        }

        public bool PrintZeroInclusiveTaxTotals
        {
            get
            {
                return OptionBits.CheckBit(4);
            }
        }

        public bool GcPrntConsolVat
        {
            get
            {
                return OptionBits.CheckBit(5);
            }
        }

        public bool GcPrntNetVat
        {
            get
            {
                return OptionBits.CheckBit(6);
            }
        }

        public bool PrintTxexVoucher
        {
            get
            {
                return OptionBits.CheckBit(7);
            }
        }

        public bool PostTaxableSalesWhenTaxRateZero
        {
            get
            {
                return OptionBits.CheckBit(8);
            }
        }

        /// <summary>
        /// The ForeignOptionBits flags from here to EnableBelgianTax use positions 1 to 17 in
        /// declaration order, matching that field's initial size of 17.
        /// </summary>
        public bool TaxOpAddOn
        {
            get
            {
                return ForeignOptionBits.CheckBit(1);
            }
        }

        public bool EnableSingaporeTax
        {
            get
            {
                return ForeignOptionBits.CheckBit(2);
            }
        }

        public bool PrintTaxItemizers
        {
            get
            {
                return ForeignOptionBits.CheckBit(3);
            }
        }

        public bool EnableCanadaGst
        {
            get
            {
                return ForeignOptionBits.CheckBit(4);
            }
        }

        public bool EnableJapaneseTax
        {
            get
            {
                return ForeignOptionBits.CheckBit(5);
            }
        }

        public bool EnableThaiPrinting
        {
            get
            {
                return ForeignOptionBits.CheckBit(6);
            }
        }

        public bool EnableTaiwanGuiHandling
        {
            get
            {
                return ForeignOptionBits.CheckBit(7);
            }
        }

        public bool OnTaiwanTaxRvcOffProp
        {
            get
            {
                return ForeignOptionBits.CheckBit(8);
            }
        }

        public bool JapaneseRounding
        {
            get
            {
                return ForeignOptionBits.CheckBit(9);
            }
        }

        public bool PrintJapanAmtDue
        {
            get
            {
                return ForeignOptionBits.CheckBit(10);
            }
        }

        public bool DscAffectJapanTax
        {
            get
            {
                return ForeignOptionBits.CheckBit(11);
            }
        }

        public bool ThaiUseUwsNum
        {
            get
            {
                return ForeignOptionBits.CheckBit(12);
            }
        }

        public bool TruncateInclusiveTaxes
        {
            get
            {
                return ForeignOptionBits.CheckBit(13);
            }
        }

        public bool PrintItemInclusiveTaxTotal
        {
            get
            {
                return ForeignOptionBits.CheckBit(14);
            }
        }

        public bool PrintCheckInclusiveTaxTotal
        {
            get
            {
                return ForeignOptionBits.CheckBit(15);
            }
        }

        public bool EnableTaxRatePrinting
        {
            get
            {
                return ForeignOptionBits.CheckBit(16);
            }
        }

        public bool EnableBelgianTax
        {
            get
            {
                return ForeignOptionBits.CheckBit(17);
            }
        }

        /// <summary>
        /// Reads the same bit as VatPrintEnabled(0).
        /// </summary>
        public bool TBD
        {
            get
            {
                return VatPrintOptionBits.CheckBit(1);
            }
        }
    }
}
