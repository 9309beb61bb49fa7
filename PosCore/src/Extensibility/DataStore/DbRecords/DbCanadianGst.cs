namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    /// <summary>
    /// Canadian GST options, read from the CANADIAN_GST table. OptionBits has 8 positions, and
    /// position 4 has no property.
    /// </summary>
    public class DbCanadianGst : DbRecordBase
    {
        //SEMANTIC: compliant(2013-11-19)
        public DbKey.GstID GstID = new DbKey.GstID();
        //SEMANTIC: compliant(2013-11-19)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //OptionBits        smallint,
        //OptionBit[1]    print_trailer
        //OptionBit[2]    compound_w_pst1
        //OptionBit[3]    compound_w_pst2
        //OptionBit[5]    print_sep_lines
        //OptionBit[6]    print_txbl_amt
        //OptionBit[7]    print_consolidated_pst1_and_pst2
        //OptionBit[8]    quebec_resort_tax 
        public Bits OptionBits = new Bits(8);
        //Threshold1        money default 0 not null,
        public decimal Threshold1;
        //Threshold2        money default 0 not null,
        public decimal Threshold2;
        //PstName           char(20),
        public DbStringEntry PstName = new DbStringEntry();
        //TaxIndex smallint,
        public short TaxIndex;


        //Regenerated: 2013-12-04
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            // Only CANADIAN_GST maps here. Matching ignores case, and a null argument throws.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "CANADIAN_GST":
                    return true;
            }
        }

        /// <summary>
        /// Enabled printing of GST trailer.
        /// </summary>
        public bool PrintTrailer { get { return OptionBits.CheckBit(1); } }
        /// <summary>
        /// Bit 2 of OptionBits. For example, OptionBits with bits 2 and 5 set gives
        /// CompoundWithPst1 and PrintSepLines true.
        /// </summary>
        public bool CompoundWithPst1 { get { return OptionBits.CheckBit(2); } }
        /// <summary>
        /// Bit 3 of OptionBits, the second PST compounding flag.
        /// </summary>
        public bool CompoundWithPst2 { get { return OptionBits.CheckBit(3); } }
        /// <summary>
        /// print each tax trailer amount on one line.
        /// </summary>
        public bool PrintSepLines { get { return OptionBits.CheckBit(5); } }
        /// <summary>
        /// print the taxable amount as part of the tax trailer on a separate line
        /// </summary>
        public bool PrintTxblAmt { get { return OptionBits.CheckBit(6); } }
        /// <summary>
        /// total PST amount in the tax trailer.
        /// </summary>
        public bool PrintConsolidatedPst1AndPst2 { get { return OptionBits.CheckBit(7); } }
        /// <summary>
        /// Bit 8 of OptionBits is the highest position of the 8 the field is sized for.
        /// </summary>
        public bool QuebecResortTax { get { return OptionBits.CheckBit(8); } }

    }
}
