/*
 * Turns one raw CURRENCY_INSTANCE row into a DbCurrencyInstance. The record ties a currency key to
 * an index, a hierarchy level and a set of change and rounding flags. ReferencesFile claims the
 * CURRENCY_INSTANCE file name, and Create copies the row. The flag properties read bits of
 * OptionBits on each call, and the instance index is what the base hook reports as the object
 * number.
 */
#region

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    #region Raw Data Mapping

    public class DbCurrencyInstance : DbRecordBase
    {
        #region Enumerated Types

        #endregion

        #region Raw Data Mapping

        /// <summary>
        /// Case-insensitive match through ToUpper. A null name throws.
        /// </summary>
        public static bool
        ReferencesFile(
            string args
            )
        {
            if (args.ToUpper() == "CURRENCY_INSTANCE")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

        #region Currency Instance Properties

        public DbKey.CurrInstID  CurrInstID;
        /// <summary>
        /// Returned by GetObjectNumber, because this record has no separate object number field.
        /// </summary>
        public int               CurrInstIndex;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// A 6-bit set. Bits 2 to 6 are exposed below, and bit 1 has no property here.
        /// </summary>
        public Bits              OptionBits       = new Bits(6);
        public DbKey.CurrencyID  CurrencyID;

        public bool IssueChangeInOther    { get { return this.OptionBits.CheckBit  (2); } }
        public bool PromptForIssingChange { get { return this.OptionBits.CheckBit  (3); } }
        public bool Round                 { get { return this.OptionBits.CheckBit  (4); } }
        public bool RoundToNearest0       { get { return this.OptionBits.CheckBit  (5); } }
        public bool RoundToSecondLeastSignificant 
                                          { get { return this.OptionBits.CheckBit  (6); } }

        /// <summary>
        /// Uses CurrInstIndex as the object number, so lookups by number go by index.
        /// </summary>
        public override int GetObjectNumber     () { return this.CurrInstIndex; }
        public override bool SupportsObjectNumber() { return true; }

        #endregion

        #endregion

        #region Constructors

        #endregion

        #region Object Construction Helpers

        internal static DbCurrencyInstance
        Create(
            DataStoreClient ds,
            int currInstID,
            object source
            )
        {
            DbCurrencyInstance entity = new DbCurrencyInstance();

            // Only a CURRENCY_INSTANCE source is accepted. Anything else, null included, throws
            // below.
            if(source is CURRENCY_INSTANCE)
            {
                CURRENCY_INSTANCE rawRecord = (CURRENCY_INSTANCE)source;
                entity.CurrInstID       = new DbKey.CurrInstID(rawRecord.CurrInstID);
                entity.CurrInstIndex    = rawRecord.CurrInstIndex;
                entity.HierStrucID      = new DbKey.HierStrucID(rawRecord.HierStrucID);
                entity.OptionBits       = new Bits(rawRecord.OptionBits);
                entity.CurrencyID       = new DbKey.CurrencyID(rawRecord.CurrencyID);
            }
            else
            {
                // Reported as PartNotFound on the CURRENCY_INSTANCE raw file.
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "CURRENCY_INSTANCE",
                    RawFileType.CURRENCY_INSTANCE
                    );
            }

            return entity;
        }

        #endregion
    }
}

#endregion
