/*
 * Turns one raw CURRENCY row into a DbCurrency, including three text entries: name, symbol and
 * abbreviation. ReferencesFile claims the CURRENCY file name. Create copies the keys and numeric
 * settings and resolves each text entry from its string id through the data store client. The
 * class overrides the base hooks so callers can ask a currency for its object number and its name.
 * DbCurrencyParameters fills DbCurrency objects with the same field mapping, so a change to one
 * mapping should be made in both places.
 */
#region

using System.Resources;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.RawRecords;

#endregion

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbCurrency : DbRecordBase
    {
        #region Enumerated Types

        #endregion

        #region Raw Data Mapping

        /// <summary>
        /// Matches "CURRENCY" regardless of case. args must not be null.
        /// </summary>
        public static bool
        ReferencesFile(
            string args
            )
        {
            if (args.ToUpper() == "CURRENCY")
            {
                return true;
            }

            return false;
        }

        #endregion

        #region API Members

        #region Currency Properties

        public DbKey.CurrencyID      CurrencyID;
        public DbKey.HierStrucID     HierStrucID;
        /// <summary>
        /// Name, Symbol and Abbreviation are filled in Create by calling Initialize with ds and the
        /// raw NameID, SymbolID and AbbreviationID.
        /// </summary>
        public DbStringEntry         Name;
        public DbStringEntry         Symbol;
        public short                 ScaleFactor;
        /// <summary>
        /// A 5-bit set, of which only bit 1 (TrailingSymbol) and bit 5 (UseThousandChar) are
        /// exposed below.
        /// </summary>
        public Bits                  OptionBits            = new Bits(5);
        public int                   ObjectNumber;
        public short                 InsignificantDigits;
        public short                 SmallestAvailableBill;
        public DbStringEntry         Abbreviation;

        // computed
        public bool                TrailingSymbol      { get { return this.OptionBits.CheckBit(1); } }
        public bool                UseThousandChar     { get { return this.OptionBits.CheckBit(5); } }

        /// <summary>
        /// Both Supports methods return true, telling callers that GetObjectNumber and GetName give
        /// meaningful values for a currency.
        /// </summary>
        public override int GetObjectNumber     () { return this.ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }

        public override DbStringEntry  GetName    () { return this.Name; }
        public override bool SupportsName() { return true; }

        #endregion

        #endregion

        #region Constructors

        #endregion

        #region Object Construction Helpers

        internal static DbCurrency
        Create(
            DataStoreClient ds,
            int currencyID,
            object source
            )
        {
            // The whole record comes from source. Anything other than a CURRENCY instance, null
            // included, is rejected below.
            DbCurrency entity = new DbCurrency();

            if(source is CURRENCY)
            {
                CURRENCY rawRecord = (CURRENCY)source;
                entity.CurrencyID             = new DbKey.CurrencyID(rawRecord.CurrencyID);
                entity.HierStrucID            = new DbKey.HierStrucID(rawRecord.HierStrucID);
                entity.Name.Initialize(ds, rawRecord.NameID);
                entity.Symbol.Initialize(ds, rawRecord.SymbolID);
                entity.ScaleFactor            = rawRecord.ScaleFactor;
                entity.OptionBits             = new Bits(rawRecord.OptionBits);
                entity.ObjectNumber           = rawRecord.ObjectNumber;
                entity.InsignificantDigits    = rawRecord.InsignificantDigits;
                entity.SmallestAvailableBill  = rawRecord.SmallestAvailableBill;
                entity.Abbreviation.Initialize(ds, rawRecord.AbbreviationID);
            }
            else
            {
                // Reported as PartNotFound on the CURRENCY raw file instead of letting a cast
                // fail.
                throw new DataStoreFailedException(
                    DataStoreStatus.PartNotFound,
                    "CURRENCY",
                    RawFileType.CURRENCY
                    );
            }

            return entity;
        }

        #endregion
    }
}
