/*
 * Turns one raw CANADIAN_PST row into a DbCanadianPst record. ReferencesFile claims the
 * CANADIAN_PST file name. Create copies the keys, the rate index and two threshold blocks, each
 * made of an option bit set and a decimal threshold. The T1 flags are read on demand from
 * OptionBits1 and the T2 flags from OptionBits2, using the same bit positions in both sets.
 */
#region

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    #region Raw Data Mapping

    public class DbCanadianPst : DbRecordBase
    {
        #region Enumerated Types

        #endregion

        #region Raw Data Mapping

        /// <summary>
        /// Case-insensitive match through ToUpper. A null name throws NullReferenceException.
        /// </summary>
        public static bool
        ReferencesFile(
            string args
            )
        {
            if(args.ToUpper() == "CANADIAN_PST")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

#region Canadian Pst Properties

        public DbKey.PstID      PstID;
        public DbKey.HierStrucID HierStrucID;
        public int              RateIndex;
        /// <summary>
        /// Each threshold has its own 5-bit set, and the bit layout is the same in both. For
        /// example, bit 3 gives T1IncludePst1 when read from OptionBits1 and T2IncludePst2's
        /// neighbour T2IncludePst1 when read from OptionBits2.
        /// </summary>
        public Bits             OptionBits1     = new Bits(5);
        public decimal          Threshold1;
        /// <summary>
        /// Paired with Threshold2 just as OptionBits1 is paired with Threshold1.
        /// </summary>
        public Bits             OptionBits2     = new Bits(5);
        public decimal          Threshold2;
        public short            TaxIndex;

        // Computed
        public bool T1Enable        { get { return this.OptionBits1.CheckBit(1); } }
        public bool T1UseIfOther0    { get { return this.OptionBits1.CheckBit(2); } }
        public bool T1IncludePst1       { get { return this.OptionBits1.CheckBit(3); } }
        public bool T1IncludePst2       { get { return this.OptionBits1.CheckBit(4); } }
        public bool T1IncludeGst        { get { return this.OptionBits1.CheckBit(5); } }

        /// <summary>
        /// Same positions as the T1 group above: 1 enable, 2 use-if-other-0, 3 to 5 include flags.
        /// Only the source set differs.
        /// </summary>
        public bool T2Enable        { get { return this.OptionBits2.CheckBit(1); } }
        public bool T2UseIfOther0     { get { return this.OptionBits2.CheckBit(2); } }
        public bool T2IncludePst1       { get { return this.OptionBits2.CheckBit(3); } }
        public bool T2IncIudePst2       { get { return this.OptionBits2.CheckBit(4); } }
        public bool T2IncludeGst        { get { return this.OptionBits2.CheckBit(5); } }

#endregion

#endregion

        #region Constructors
#endregion

        #region Object Construction Helpers

        internal static DbCanadianPst
        Create(
            DataStoreClient ds,
            int pstID,
            object source
            )
        {
            // The record is built only from source. Any value that is not a CANADIAN_PST, null
            // included, leads to the throw below.
            DbCanadianPst entity = new DbCanadianPst();

            if(source is CANADIAN_PST)
            {
                CANADIAN_PST rawRecord = (CANADIAN_PST)source;
                entity.PstID        = new DbKey.PstID(rawRecord.PstID);
                entity.HierStrucID  = new DbKey.HierStrucID(rawRecord.HierStrucID);
                entity.RateIndex    = rawRecord.RateIndex;
                entity.OptionBits1  = new Bits(rawRecord.OptionBits1);
                entity.Threshold1   = rawRecord.Threshold1;
                entity.OptionBits2  = new Bits(rawRecord.OptionBits2);
                entity.Threshold2   = rawRecord.Threshold2;
                entity.TaxIndex     = rawRecord.TaxIndex;
            }
            else
            {
                // A wrong or missing source is reported as PartNotFound against the CANADIAN_PST
                // raw file.
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "CANADIAN_PST",
                    RawFileType.CANADIAN_PST
                    );
            }

            return entity;
        }

        #endregion
    }

    #endregion
}
