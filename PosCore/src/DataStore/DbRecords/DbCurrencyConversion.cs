/*
 * Turns one raw CURRENCY_CONVERSION row into a DbCurrencyConversion. The record links two currency
 * rows through CurrencyID and DestCurrencyID and carries a decimal Rate and an object number.
 * ReferencesFile claims the CURRENCY_CONVERSION file name, and Create copies the row field by
 * field.
 */
#region

using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    #region Raw Data Mapping

    public class DbCurrencyConversion : DbRecordBase
    {
        #region Enumerated Types

        #endregion

        #region Raw Data Mapping

        /// <summary>
        /// Upper-cases args before comparing, so any casing matches. A null name throws.
        /// </summary>
        public static bool
        ReferencesFile(
            string args
            )
        {
            if (args.ToUpper() == "CURRENCY_CONVERSION")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

        #region Currency Conversion Properties

        public DbKey.CurrConvID  CurrConvID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Both ends are CurrencyID keys built from separate raw columns. The rate is copied as
        /// stored, with no check that the two currencies differ.
        /// </summary>
        public DbKey.CurrencyID  CurrencyID;
        public DbKey.CurrencyID  DestCurrencyID;
        public decimal           Rate;
        public int               ObjectNumber;

        /// <summary>
        /// The object number is exposed through the base hooks, so callers can look a conversion up
        /// by number.
        /// </summary>
        public override int GetObjectNumber     () { return this.ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }

        #endregion

        #endregion

        #region Constructors

        #endregion

        #region Object Construction Helpers

        internal static DbCurrencyConversion
        Create(
            DataStoreClient ds,
            int currConvID,
            object source
            )
        {
            DbCurrencyConversion entity = new DbCurrencyConversion();

            // Any source that is not a CURRENCY_CONVERSION, null included, goes to the throw.
            if(source is CURRENCY_CONVERSION)
            {
                CURRENCY_CONVERSION rawRecord = (CURRENCY_CONVERSION)source;
                entity.CurrConvID = new DbKey.CurrConvID(rawRecord.CurrConvID);
                entity.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                entity.CurrencyID = new DbKey.CurrencyID(rawRecord.CurrencyID);
                entity.DestCurrencyID = new DbKey.CurrencyID(rawRecord.DestCurrencyID);
                entity.Rate = rawRecord.Rate;
                entity.ObjectNumber = rawRecord.ObjectNumber;
            }
            else
            {
                // Reported as PartNotFound on the CURRENCY_CONVERSION raw file.
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "CURRENCY_CONVERSION",
                    RawFileType.CURRENCY_CONVERSION
                    );
            }

            return entity;
        }

        #endregion
    }
}

#endregion
