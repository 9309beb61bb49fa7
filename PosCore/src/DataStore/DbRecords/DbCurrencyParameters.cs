/*
 * Builds the currency parameters for one hierarchy level, together with fully filled base and
 * alternate DbCurrency objects. Create ignores source. It finds the CURRENCY_PARAMETER row by
 * hierarchy id, then uses that row's CurrencyID and AlternateCurrencyID to find two CURRENCY rows,
 * copying each into its own DbCurrency. ReferencesFile answers for both the parameter file and the
 * currency file, since rows from both end up in the result.
 */
#region

using Elmetor.PosCore.DataStore;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbCurrencyParameters : DbRecordBase
    {
        #region Raw Data Mapping

        /// <summary>
        /// Returns true for "CURRENCY_PARAMETER" or "CURRENCY" in any casing, and false for
        /// anything else. args must not be null.
        /// </summary>
        public static bool
        ReferencesFile(
            string args
            )
        {
            if (args.ToUpper() == "CURRENCY_PARAMETER")
            {
                return true;
            }
            else
            if (args.ToUpper() == "CURRENCY")
            {
                return true;
            }
            else
            if (args.ToUpper() == "CURRENCY")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

        /// <summary>
        /// Rounding flags at positions 4 to 6, the same positions DbCurrencyInstance uses for its
        /// rounding properties.
        /// </summary>
        public Bits                OptionBits          = new Bits(6);
        public DbKey.CurrParamID   CurrParamID;
        public DbKey.HierStrucID   HierStrucID;
        public DbKey.CurrencyID    CurrencyID;
        public DbKey.CurrencyID    AlternateCurrencyID;
        /// <summary>
        /// Created up front so Create can write into them field by field. If a currency row is not
        /// found, the matching object stays as constructed here.
        /// </summary>
        public DbCurrency          BaseCurrency        = new DbCurrency();
        public DbCurrency          AlternateCurrency   = new DbCurrency();

        public bool Round  { get { return this.OptionBits.CheckBit  (4); } }
        public bool RoundToNearest0 { get { return this.OptionBits.CheckBit  (5); } }
        public bool RoundToSecondLeastSignificant { get { return this.OptionBits.CheckBit  (6); } }
        #endregion

        #region Constructors

        #endregion

        #region Object Construction Helpers

        /// <summary>
        /// id is a hierarchy id, not a record id. It is the only input used to locate the data.
        /// </summary>
        internal static DbCurrencyParameters
        Create(
            DataStoreClient ds,
            long id,
            object source)
        {
            DbCurrencyParameters entity = new DbCurrencyParameters();
            RawRecords.CURRENCY_PARAMETER rawRecord;

            // If no parameter row exists for this hierarchy, the key fields keep their default
            // values, and the two currency lookups below still run using those defaults.
            if ((rawRecord = ds.Find_CURRENCY_PARAMETER_By_HierStrucID(id)) != null)
            {   
                entity.CurrParamID = new DbKey.CurrParamID(rawRecord.CurrParamID);
                entity.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                entity.OptionBits = new Bits(rawRecord.OptionBits);
                entity.CurrencyID = new DbKey.CurrencyID(rawRecord.CurrencyID);
                entity.AlternateCurrencyID = new DbKey.CurrencyID(rawRecord.AlternateCurrencyID);
            }
            // Depends on CurrencyID having been set by the block above, so it must come after the
            // parameter lookup.
            RawRecords.CURRENCY rawRecordBase = 
                ds.Find_CURRENCY_By_CurrencyID((int)entity.CurrencyID);
            if(rawRecordBase != null)
            {
                // Copies the same fields, in the same order, as DbCurrency.Create. A change to
                // that mapping needs the same change here and in the alternate block.
                entity.BaseCurrency.CurrencyID            = new DbKey.CurrencyID(rawRecordBase.CurrencyID);
                entity.BaseCurrency.HierStrucID           = new DbKey.HierStrucID(rawRecordBase.HierStrucID);
                entity.BaseCurrency.Name.Initialize(ds, rawRecordBase.NameID);
                entity.BaseCurrency.Symbol  .Initialize(ds, rawRecordBase.SymbolID);
                entity.BaseCurrency.ScaleFactor           = rawRecordBase.ScaleFactor;
                entity.BaseCurrency.OptionBits            = new Bits(rawRecordBase.OptionBits);
                entity.BaseCurrency.ObjectNumber          = rawRecordBase.ObjectNumber;
                entity.BaseCurrency.InsignificantDigits   = rawRecordBase.InsignificantDigits;
                entity.BaseCurrency.SmallestAvailableBill = rawRecordBase.SmallestAvailableBill;
                entity.BaseCurrency.Abbreviation.Initialize(ds, rawRecordBase.AbbreviationID);
            }
            // Same lookup and copy as for the base currency, but driven by AlternateCurrencyID.
            RawRecords.CURRENCY rawRecordAlternate =
                ds.Find_CURRENCY_By_CurrencyID((int)entity.AlternateCurrencyID);
            if (rawRecordAlternate != null)
            {
                entity.AlternateCurrency.CurrencyID            = new DbKey.CurrencyID(rawRecordAlternate.CurrencyID);
                entity.AlternateCurrency.HierStrucID           = new DbKey.HierStrucID(rawRecordAlternate.HierStrucID);
                entity.AlternateCurrency.Name.Initialize(ds, rawRecordAlternate.NameID);
                entity.AlternateCurrency.Symbol  .Initialize(ds, rawRecordAlternate.SymbolID);
                entity.AlternateCurrency.ScaleFactor           = rawRecordAlternate.ScaleFactor;
                entity.AlternateCurrency.OptionBits            = new Bits(rawRecordAlternate.OptionBits);
                entity.AlternateCurrency.ObjectNumber          = rawRecordAlternate.ObjectNumber;
                entity.AlternateCurrency.InsignificantDigits   = rawRecordAlternate.InsignificantDigits;
                entity.AlternateCurrency.SmallestAvailableBill = rawRecordAlternate.SmallestAvailableBill;
                entity.AlternateCurrency.Abbreviation.Initialize(ds, rawRecordAlternate.AbbreviationID);
            }

            // Unlike the other factories, this one raises no PartNotFound. Missing rows simply
            // leave default values in the result.
            return entity;
        }

        #endregion
    }
}
