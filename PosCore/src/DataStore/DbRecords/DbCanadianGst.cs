/*
 * Turns one raw CANADIAN_GST row into a DbCanadianGst record. The data store calls ReferencesFile
 * to ask whether a raw file name belongs to this type. Create then copies the row into typed keys,
 * an option bit set, two thresholds, a PST name string and a tax index. The boolean properties are
 * not stored values: each call reads a bit of OptionBits, so they reflect whatever bits Create
 * loaded.
 */
#region

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    #region Raw Data Mapping

    public class DbCanadianGst : DbRecordBase
    {
        #region Enumerated Types

        #endregion

        #region Raw Data Mapping

        /// <summary>
        /// Upper-cases the name before comparing it, so "canadian_gst" also matches. args must not
        /// be null, because calling ToUpper on null throws NullReferenceException.
        /// </summary>
        public static bool
        ReferencesFile(
            string args
            )
        {
            if(args.ToUpper() == "CANADIAN_GST")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

#region Canadian Gst Properties

        public DbKey.GstID      GstID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Starts as an 8-bit set so the flag properties can be read even on an instance that never
        /// went through Create. Create replaces it with the raw row's bits.
        /// </summary>
        public Bits             OptionBits      = new Bits(8);
        public decimal          Threshold1;
        public decimal          Threshold2;
        /// <summary>
        /// Must exist before Create runs, because Create calls Initialize on this entry instead of
        /// assigning it. Initialize fills it from the raw PstNameID through the data store client.
        /// </summary>
        public DbStringEntry    PstName         = new DbStringEntry();
        public short            TaxIndex;

        // Computed
        public bool PrintTrailer                      { get { return this.OptionBits.CheckBit(1); } }
        public bool CompoundWithPst1                  { get { return this.OptionBits.CheckBit(2); } }
        public bool CompoundWithPst2                  { get { return this.OptionBits.CheckBit(3); } }
        public bool PrintSepLines                     { get { return this.OptionBits.CheckBit(5); } }
        public bool PrintTxblAmt                      { get { return this.OptionBits.CheckBit(6); } }
        public bool PrintConsolidatedPst1AndPst2      { get { return this.OptionBits.CheckBit(7); } }
        public bool QuebecResortTax                   { get { return this.OptionBits.CheckBit(8); } }

#endregion

#endregion

        #region Constructors
#endregion

        #region Object Construction Helpers

        internal static DbCanadianGst
        Create(
            DataStoreClient ds,
            int gstID,
            object source
            )
        {
            // Every value comes from source. A null source, or a source of any other type, fails
            // the type test and goes to the else branch.
            DbCanadianGst entity = new DbCanadianGst();

            if(source is CANADIAN_GST)
            {
                CANADIAN_GST rawRecord = (CANADIAN_GST)source;
                entity.GstID       = new DbKey.GstID(rawRecord.GstID);
                entity.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                entity.OptionBits  = new Bits(rawRecord.OptionBits);
                entity.Threshold1  = rawRecord.Threshold1;
                entity.Threshold2  = rawRecord.Threshold2;
                entity.PstName.Initialize(ds, rawRecord.PstNameID);
                entity.TaxIndex    = rawRecord.TaxIndex;
            }
            else
            {
                // A missing or wrong source is reported as PartNotFound for the CANADIAN_GST raw
                // file, not as an invalid cast.
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "CANADIAN_GST",
                    RawFileType.CANADIAN_GST
                    );
            }

            return entity;
        }

        #endregion
    }

    #endregion
}
