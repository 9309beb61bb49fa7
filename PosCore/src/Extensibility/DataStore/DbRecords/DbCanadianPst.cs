namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Ms.Utilities.Object;
    using Ms.Utilities.Primitives;
    using static DbKey;

    /// <summary>
    /// Canadian PST options, read from the CANADIAN_PST table. Two 5-bit sets hold the same five
    /// flags for the T1 and T2 levels.
    /// </summary>
    public class DbCanadianPst : DbRecordBase
    {
        //SEMANTIC: compliant(2013-11-19)
        public DbKey.PstID PstID = new DbKey.PstID();
        //SEMANTIC: compliant(2013-11-19)
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        //OptionBits1       smallint,
        //OptionBit[1]    t1_enable
        //OptionBit[2]    t1_use_if_other_0
        //OptionBit[3]    t1_include_pst1
        //OptionBit[4]    t1_include_pst2
        //OptionBit[5]    t1_include_gst
        public Bits OptionBits1 = new Bits(5);
        //OptionBits2       smallint,
        //OptionBit[1]    t2_enable
        //OptionBit[2]    t2_use_if_other_0
        //OptionBit[3]    t2_include_pst1
        //OptionBit[4]    t2_include_pst2
        //OptionBit[5]    t2_include_gst
        public Bits OptionBits2 = new Bits(5);
        //RateIndex            smallint,
        public int RateIndex;
        //Threshold1           money default 0 not null,
        public decimal Threshold1;
        //Threshold2           money default 0 not null,
        public decimal Threshold2;
        //TaxIndex TaxIndex,
        public short TaxIndex;


        //Regenerated: 2013-12-04
        //Due to Elmetor.PosCore.Data.Interfaces.EDb.IDbTypeRecords.ReferencesFile(String args)
        public static bool ReferencesFile(string args)
        {
            // Only CANADIAN_PST maps here. Matching ignores case, and a null argument throws.
            switch (args.ToUpper())
            {
                default:
                    return false;
                case "CANADIAN_PST":
                    return true;
            }
        }

        /// <summary>
        /// Enable the Transaction lrvel value.
        /// </summary>
        public bool T1Enable { get { return OptionBits1.CheckBit(1); } }
        /// <summary>
        /// Bits 1 to 5 of OptionBits1 serve T1, in the same order that bits 1 to 5 of OptionBits2
        /// serve T2.
        /// </summary>
        public bool T1UseIfOther0 { get { return OptionBits1.CheckBit(2); } }
        public bool T1IncludePst1 { get { return OptionBits1.CheckBit(3); } }
        public bool T1IncludePst2 { get { return OptionBits1.CheckBit(4); } }
        public bool T1IncludeGst { get { return OptionBits1.CheckBit(5); } }
        /// <summary>
        /// The T2 properties read OptionBits2 only. Changing OptionBits1 does not affect them.
        /// </summary>
        public bool T2Enable { get { return OptionBits2.CheckBit(1); } }
        public bool T2UseIfOther0 { get { return OptionBits2.CheckBit(2); } }
        public bool T2IncludePst1 { get { return OptionBits2.CheckBit(3); } }
        /// <summary>
        /// The member name is spelled as it stands. Renaming it breaks any caller that uses it.
        /// </summary>
        public bool T2IncIudePst2 { get { return OptionBits2.CheckBit(4); } }
        public bool T2IncludeGst { get { return OptionBits2.CheckBit(5); } }
    }
}
