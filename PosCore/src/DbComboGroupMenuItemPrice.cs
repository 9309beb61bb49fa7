/*
 * Turns one raw COMBO_GROUP_DETAIL_PRICE record into a DbComboGroupMenuItemPrice. The three ID
 * columns are wrapped in DbKey types, and the sequence, menu level, price, change set and prep
 * cost values are copied as they are. ReferencesFile reports whether a raw file name is the one
 * record type that Create reads.
 */
using
    System;
using 
    Elmetor.PosCore;
using
    Elmetor.PosCore.DataStore;
using 
    Elmetor.PosCore.DataStore.RawRecords;

namespace 
    Elmetor.PosCore.DataStore.DbRecords
{
    public class DbComboGroupMenuItemPrice : DbRecordBase
    {
        public  DbKey.ComboGroupDetailPriceID       ComboGroupDetailPriceID;
        public  DbKey.HierStrucID                   HierStrucID;
        public  DbKey.ComboGroupDetailID            ComboGroupDetailID;
        public  Int32                               SequenceNum;
        public  Int32                               MenuLvlIndex;
        public  Decimal                             Price;
        public  Int32                               ChangeSetObjNum;
        public  Decimal                             PrepCost;

        /// <summary>
        /// The name is upper-cased before comparing, so "combo_group_detail_price" also returns
        /// true. args must not be null, because ToUpper is called on it.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "COMBO_GROUP_DETAIL_PRICE")        return true;
            else                                                     return false;
        }

        internal static DbComboGroupMenuItemPrice Create(DataStoreClient ds, Int32 comboGroupDetailPriceID, Object source)
        {
            DbComboGroupMenuItemPrice               dbObj = new DbComboGroupMenuItemPrice();

            // A source of any other type fails this test, and so does null, because is returns
            // false for null. Either case throws DataStoreFailedException with PartNotFound, so a
            // returned object has every field set from a record.
            if (source is COMBO_GROUP_DETAIL_PRICE)
            {
                COMBO_GROUP_DETAIL_PRICE            rec = (COMBO_GROUP_DETAIL_PRICE)source;

                // Only the ID columns become DbKey values. SequenceNum, MenuLvlIndex, Price,
                // ChangeSetObjNum and PrepCost keep the record's plain numeric types.
                dbObj.ComboGroupDetailPriceID       = new DbKey.ComboGroupDetailPriceID(rec.ComboGroupDetailPriceID);
                dbObj.HierStrucID                   = new DbKey.HierStrucID(rec.HierStrucID);
                dbObj.ComboGroupDetailID            = new DbKey.ComboGroupDetailID(rec.ComboGroupDetailID);
                dbObj.SequenceNum                   = rec.SequenceNum;
                dbObj.MenuLvlIndex                  = rec.MenuLvlIndex;
                dbObj.Price                         = rec.Price;
                dbObj.ChangeSetObjNum               = rec.ChangeSetObjNum;
                dbObj.PrepCost                      = rec.PrepCost;
            }
            else    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "COMBO_GROUP_DETAIL_PRICE", RawFileType.COMBO_GROUP_DETAIL_PRICE);

            return dbObj;
        }
    }
}
