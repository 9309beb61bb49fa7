/*
 * Builds a typed cash-management item from a CM_ITEM raw record and answers formatting questions
 * by following its currency object number to a currency record for a given revenue center. Each
 * currency helper repeats the same lookup and returns a fixed fallback when the number is not
 * positive or no currency is found, so callers get a usable value without checks. Status display
 * can come from the item's own option bit or from a per-revenue-center behavior record scanned by
 * DisplayItemOnStatus.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords {
    public class DbCmItem : DbRecordBase {
        public DbKey.CmItemID CmItemID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Create replaces this two-option default, so it only survives on items built with new.
        /// </summary>
        public Bits OptionBits = new Bits(2);
        public int CurrencyObjNum;

        /// <summary>
        /// Returns the currency's ScaleFactor, or -1 when CurrencyObjNum is zero or negative (no
        /// lookup is made) or the currency is not found; e.g. CurrencyObjNum 0 gives -1.
        /// </summary>
        public int DecimalPlaces(DataStoreClient ds, int rvcID) {
            int retVal = -1;
            if ( CurrencyObjNum > 0 ) {
                DbCurrency currency = ds.ReadCurrencyByNum(rvcID, this.CurrencyObjNum);
                if ( currency != null ) {
                    retVal = currency.ScaleFactor;
                }
            }
            return retVal;
        }
        public DbStringEntry CurrencySymbol(DataStoreClient ds, int rvcID) {
            // The fallback is an empty entry rather than null, so callers can use the result
            // directly.
            DbStringEntry retVal = new DbStringEntry();
            if ( CurrencyObjNum > 0 ) {
                DbCurrency currency = ds.ReadCurrencyByNum(rvcID, this.CurrencyObjNum);
                if ( currency != null ) {
                    retVal = currency.Symbol;
                }
            }
            return retVal;
        }
        public bool CurrencySymbolAfter(DataStoreClient ds, int rvcID) {
            bool retVal = false;
            if ( CurrencyObjNum > 0 ) {
                DbCurrency currency = ds.ReadCurrencyByNum(rvcID, this.CurrencyObjNum);
                if ( currency != null ) {
                    retVal = currency.TrailingSymbol;
                }
            }
            return retVal;
        }
        public bool ThousandsSeperator(DataStoreClient ds, int rvcID) {
            bool retVal = false;
            if ( CurrencyObjNum > 0 ) {
                DbCurrency currency = ds.ReadCurrencyByNum(rvcID, this.CurrencyObjNum);
                if ( currency != null ) {
                    retVal = currency.UseThousandChar;
                }
            }
            return retVal;
        }

        public bool CanBeAddedToDeposit {
            get {
                return OptionBits.CheckBit(1);
            }
        }
        public bool DisplayOnStatus {
            get {
                return OptionBits.CheckBit(2);
            }
        }
        public bool DisplayItemOnStatus(DataStoreClient ds, int rvcID) {
            bool retVal = false;
            // Returns the DisplayOnStatus of the first behavior whose CmItemID compares equal to
            // this item's, so a later duplicate is never seen; no match yields false. Unlike the
            // DisplayOnStatus property, this reads the revenue center's behavior list on every
            // call.
            foreach ( DbCmItemBehavior beh in ds.ReadAllCmItemBehaviors(rvcID) ) {
                if ( beh.CmItemID == this.CmItemID ) {
                    return beh.DisplayOnStatus;
                }
            }
            return retVal;
        }

        public static bool ReferencesFile(string args) {
            // Upper-casing makes the match case-insensitive; a null args throws.
            if ( args.ToUpper()=="CM_ITEM" )
                return true;
            return false;
        }

        public override int GetObjectNumber() {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber() {
            return true;
        }

        public override DbStringEntry GetName() {
            return Name;
        }

        public override bool SupportsName() {
            return true;
        }

        internal static DbCmItem Create(DataStoreClient ds, long cmItemID, object source) {
            DbCmItem retVal = new DbCmItem();
            // Any source other than a CM_ITEM, including null, throws before a record is returned.
            if ( source is CM_ITEM ) {
                CM_ITEM raw = (CM_ITEM)source;
                retVal.CmItemID = new DbKey.CmItemID(raw.CmItemID);
                retVal.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                retVal.ObjectNumber = raw.ObjectNumber;
                retVal.Name.Initialize(ds, raw.NameID);
                retVal.OptionBits = new Bits(raw.OptionBits);
                retVal.CurrencyObjNum = raw.CurrencyObjNum;
            } else {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CM_ITEM", RawFileType.CM_ITEM);
            }
            return retVal;
        }

    }
}
