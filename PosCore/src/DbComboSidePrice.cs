/*
 * Maps one raw COMBO_GROUP_PRICE record onto a DbComboSidePrice. The price, side and hierarchy IDs
 * are wrapped in DbKey types, and the sequence, menu level, price and prep cost values are copied
 * unchanged. ReferencesFile matches the single raw file that Create reads.
 */
using System;
using Elmetor.PosCore;
using
    Elmetor.PosCore.DataStore;
using 
    Elmetor.PosCore.DataStore.RawRecords;

namespace 
    Elmetor.PosCore.DataStore.DbRecords
{
    public class DbComboSidePrice : DbRecordBase
    {
        public  DbKey.ComboGroupPriceID             ComboGroupPriceID;
        public  DbKey.HierStrucID                   HierStrucID;
        public  DbKey.ComboSideID                   ComboSideID;
        public  Int32                               SequenceNum;
        public  Int32                               MenuLvlIndex;
        public  Decimal                             Price;
        public  Decimal                             PrepCost;

        /// <summary>
        /// The comparison upper-cases args first, so any casing of "COMBO_GROUP_PRICE" matches. A
        /// null args throws on ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "COMBO_GROUP_PRICE")        return true;
            else                                              return false;
        }

        internal static DbComboSidePrice Create(DataStoreClient ds, Int32 comboGroupPriceID, Object source)
        {
            DbComboSidePrice                        dbObj = new DbComboSidePrice();

            // A null source or a record of another type throws DataStoreFailedException with
            // PartNotFound before any field is set.
            if (source is COMBO_GROUP_PRICE)
            {
                COMBO_GROUP_PRICE                   rec = (COMBO_GROUP_PRICE)source;

                // The record's ComboSideID column lands in the ComboSideID key, alongside the
                // group price and hierarchy keys.
                dbObj.ComboGroupPriceID             = new DbKey.ComboGroupPriceID(rec.ComboGroupPriceID);
                dbObj.HierStrucID                   = new DbKey.HierStrucID(rec.HierStrucID);
                dbObj.ComboSideID                   = new DbKey.ComboSideID(rec.ComboSideID);
                dbObj.SequenceNum                   = rec.SequenceNum;
                dbObj.MenuLvlIndex                  = rec.MenuLvlIndex;
                dbObj.Price                         = rec.Price;
                dbObj.PrepCost                      = rec.PrepCost;
            }
            else    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "COMBO_GROUP_PRICE", RawFileType.COMBO_GROUP_PRICE);

            return dbObj;
        }
    }
}
