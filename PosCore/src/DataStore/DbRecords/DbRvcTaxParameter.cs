using System;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Ars;
using POSCommonClasses.ErrorHandling;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Mapping class for RVC_STRUC_TAX_PARAMETER
    /// </summary>
    public class DbRvcTaxParameter : DbRecordBase
    {
        public DbKey.TaxParamID TaxParamID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Each count matches the highest option read from its own set: 8 general options, 17
        /// foreign options and 1 VAT print option. Reading position 9 from OptionBits does not
        /// reach the first foreign flag.
        /// </summary>
        public Bits OptionBits = new Bits(8);
        /// <summary>
        /// Foreign options are a separate set, so Foreign Opt 1 is not OptionBits position 9.
        /// </summary>
        public Bits ForeignOptionBits = new Bits(17);
        /// <summary>
        /// Holds a single flag, which the TBD property reads.
        /// </summary>
        public Bits VatPrintOptionBits = new Bits(1);

        /// <summary>
        /// Include Tax on Tip Receipt
        /// </summary>
        public bool ExtractTipRcptsTax
        {
            // Reads the general option set, position 1.
            get
            {
                // Opt 1
                return (OptionBits.CheckBit(1));
            }
        }

        /// <summary>
        /// Prompt for Tax Exempt No, etc on Guest Check As Required - else Not
        /// </summary>
        public bool TxExmptRefReqd
        {
            get
            {
                // Opt 2
                return (OptionBits.CheckBit(2));
            }
        }

        /// <summary>
        /// Print Inclusive Tax Total Before Summary
        /// </summary>
        public bool PrintInclusiveTaxTotalsBeforeSummary
        {
            get
            {
                // Opt 3
                return (OptionBits.CheckBit(3));
            }
        }

        /// <summary>
        /// Print Zero Total Inclusive Tax
        /// </summary>
        public bool PrintZeroInclusiveTaxTotals
        {
            get
            {
                // Opt 4
                return (OptionBits.CheckBit(4));
            }
        }

        /// <summary>
        /// Guest Check Print Gross VAT Sales and VAT Tax
        /// </summary>
        public bool GcPrntConsolVat
        {
            get
            {
                // Opt 5
                return (OptionBits.CheckBit(5));
            }
        }

        /// <summary>
        /// Guest Check Print Net Sales and VAT Tax
        /// </summary>
        public bool GcPrntNetVat
        {
            get
            {
                // Opt 6
                return (OptionBits.CheckBit(6));
            }
        }


        /// <summary>
        /// Print Tax Exempt Validation Voucher
        /// </summary>
        public bool PrintTxexVoucher
        {
            get
            {
                // Opt 7
                return (OptionBits.CheckBit(7));
            }
        }

        /// <summary>
        /// Post Taxable Sales Amount When Tax Rate Is Zero
        /// </summary>
        public bool PostTaxableSalesWhenTaxRateZero
        {
            get
            {
                // Opt 8
                return (OptionBits.CheckBit(8));
            }
        }



        /// <summary>
        /// Use OFF/ON Tax With Opposite Addon
        /// </summary>
        public bool TaxOpAddOn
        {
            // From here on the getters read ForeignOptionBits, starting again at 1.
            get
            {
                // Foreign Opt 1
                return (ForeignOptionBits.CheckBit(1));
            }
        }

        /// <summary>
        /// Enable Singapore Tax
        /// </summary>
        public bool EnableSingaporeTax
        {
            get
            {
                // Foreign Opt 2
                return (ForeignOptionBits.CheckBit(2));
            }
        }

        /// <summary>
        /// Print Tax Itemizers On Checks
        /// </summary>
        public bool PrintTaxItemizers
        {
            get
            {
                // Foreign Opt 3
                return (ForeignOptionBits.CheckBit(3));
            }
        }

        /// <summary>
        /// Enable Canada GST with Red Line on Guest Checks
        /// </summary>
        public bool EnableCanadaGst
        {
            get
            {
                // Foreign Opt 4
                return (ForeignOptionBits.CheckBit(4));
            }
        }

        /// <summary>
        /// Enable Japanese Tax
        /// </summary>
        public bool EnableJapaneseTax
        {
            get
            {
                // Foreign Opt 5
                return (ForeignOptionBits.CheckBit(5));
            }
        }

        /// <summary>
        /// Enable Thai Printing
        /// </summary>
        public bool EnableThaiPrinting
        {
            get
            {
                // Foreign Opt 6
                return (ForeignOptionBits.CheckBit(6));
            }
        }

        /// <summary>
        /// Enable Taiwan GUI Handling
        /// </summary>
        public bool EnableTaiwanGuiHandling
        {
            get
            {
                // Foreign Opt 7
                return (ForeignOptionBits.CheckBit(7));
            }
        }

        /// <summary>
        /// Tax Off Property IF Revenue Center Taxable
        /// </summary>
        public bool OnTaiwanTaxRvcOffProp
        {
            get
            {
                // Foreign Opt 8
                return (ForeignOptionBits.CheckBit(8));
            }
        }

        /// <summary>
        /// Round Japanese Taxes
        /// </summary>
        public bool JapaneseRounding
        {
            get
            {
                // Foreign Opt 9
                return (ForeignOptionBits.CheckBit(9));
            }
        }

        /// <summary>
        /// Print Amt Due by VAT Amnt on Receipt
        /// </summary>
        public bool PrintJapanAmtDue
        {
            get
            {
                // Foreign Opt 10
                return (ForeignOptionBits.CheckBit(10));
            }
        }

        /// <summary>
        /// Discount Affects TAX3 and TAX4
        /// </summary>
        public bool DscAffectJapanTax
        {
            get
            {
                // Foreign Opt 11
                return (ForeignOptionBits.CheckBit(11));
            }
        }

        /// <summary>
        /// Use UWS Number When Print Tax Number for Thai
        /// </summary>
        public bool ThaiUseUwsNum
        {
            get
            {
                // Foreign Opt 12
                return (ForeignOptionBits.CheckBit(12));
            }
        }

        /// <summary>
        /// Truncate Rounded Inclusive Taxes
        /// </summary>
        public bool TruncateInclusiveTaxes
        {
            get
            {
                // Foreign Opt 13
                return (ForeignOptionBits.CheckBit(13));
            }
        }

        /// <summary>
        /// Print Item Inclusive Tax Total on Check
        /// </summary>
        public bool PrintItemInclusiveTaxTotal
        {
            get
            {
                // Foreign Opt 14
                return (ForeignOptionBits.CheckBit(14));
            }
        }

        /// <summary>
        /// Print Check Inclusive Tax Total on Check
        /// </summary>
        public bool PrintCheckInclusiveTaxTotal
        {
            get
            {
                // Foreign Opt 15
                return (ForeignOptionBits.CheckBit(15));
            }
        }

        /// <summary>
        /// Enable Tax Rate Printing on Check and Receipt For Thai
        /// </summary>
        public bool EnableTaxRatePrinting
        {
            get
            {
                // Foreign Opt 16
                return (ForeignOptionBits.CheckBit(16));
            }
        }

        /// <summary>
        /// Check17-EnableBelgianTax
        /// </summary>
        public bool EnableBelgianTax
        {
            get
            {
                // Foreign Opt 17
                return (ForeignOptionBits.CheckBit(17));
            }
        }

        /// <summary>
        /// VAT 33 Printing
        /// </summary>
        public bool TBD
        {
            // Reads the VAT print set, which has only position 1.
            get
            {
                // VAT Print Opt 1
                return (VatPrintOptionBits.CheckBit(1));
            }
        }


        #region static methods

        /// <summary>
        /// This method is used to determine from the args of a command property if the ris command references a record in this
        /// file.
        /// </summary>
        /// <param name="args">
        /// 	  The args field from a command property table entry. 
        /// This should contain the file mnemonic of our file if it references the raw file.
        /// </param>
        /// <returns>
        /// true if the info in the command property table references this record file otherwise false.
        /// </returns>
        /// <seealso cref="S:Elmetor.PosCore.DataStore.Record" />
        public static bool ReferencesFile(string args)
        {
            // Exact match after culture-sensitive upper-casing, with no trimming. A null args
            // throws.
            if (args.ToUpper() == "TAX_PARAMETER")
                return (true);
            else
                return false;
        }

        /// <summary>
        /// Always returns a record. Without a stored row all three option sets keep their default
        /// sizes and every flag reads false.
        /// </summary>
        internal static DbRvcTaxParameter Create(DataStoreClient ds, long id, object source)
        {
            DbRvcTaxParameter rec = new DbRvcTaxParameter();

            // The row is found by HierStrucID, which is the id passed in.
            TAX_PARAMETER raw_rec = ds.Find_TAX_PARAMETER_By_HierStrucID(id);

            if (raw_rec != null)
            {
                rec.TaxParamID = new DbKey.TaxParamID(raw_rec.TaxParamID);
                rec.HierStrucID = new DbKey.HierStrucID(raw_rec.HierStrucID);
                // All three sets are replaced together, so every getter reads stored values once a
                // row is found.
                rec.OptionBits = new Bits(raw_rec.OptionBits);
                rec.ForeignOptionBits = new Bits(raw_rec.ForeignOptionBits);
                rec.VatPrintOptionBits = new Bits(raw_rec.VatPrintOptionBits);
            }
             return rec;
        }
        #endregion static methods

    }
}
