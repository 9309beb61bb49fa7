/*
 * Converts one CONDIMENT_SET_CONDIMENT record into a DbCondimentSetCondiment. The ID columns are
 * wrapped in DbKey types, the option flags are rebuilt as a Bits value, and the count, levels,
 * sort order and menu item master number are copied. PersistOnPlain reads bit 1 of OptionBits on
 * each access, so it follows whatever OptionBits currently holds. ReferencesFile reports whether a
 * raw file name is the one Create reads.
 */
using
    System;
using 
    System.Collections.Generic;
using 
    Elmetor.PosCore;
using
    Elmetor.PosCore.DataStore;
using 
    Elmetor.PosCore.DataStore.RawRecords;

namespace 
    Elmetor.PosCore.DataStore.DbRecords
{
    public class DbCondimentSetCondiment : DbRecordBase
    {
        public  DbKey.CondimentSetCondID            CondimentSetCondID;
        /// <summary>
        /// Create replaces this initial value with a Bits built from the record's OptionBits, so
        /// flag reads on a created object reflect the record.
        /// </summary>
        public  Bits                                OptionBits          = new Bits(1);
        public  Int32                               DefaultCount;
        public  Int16                               PriceLevel;
        public  Int16                               SortOrder;
        public  DbKey.HierStrucID                   HierStrucID;
        public  DbKey.CondimentSetID                CondimentSetID;    
        public  Int16                               DefLevel;
        public  Int32                               MenuItemMasterObjNum;

        //  OptionBits
        //  PersistOnPlain
        //  DisplayWhenInDefaultState
        //  ChargeForEntireSalesCount
        public  Boolean                             PersistOnPlain                  { get { return this.OptionBits.CheckBit(1); } }
        public  Boolean                             DisplayWhenInDefaultState;
        public  Boolean                             ChargeForEntireSalesCount;

        /// <summary>
        /// Matches regardless of case because args is upper-cased first. A null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CONDIMENT_SET_CONDIMENT")        return true;
            else                                                    return false;
        }

        /// <summary>
        /// Only source supplies field values. A null or wrongly typed source throws
        /// DataStoreFailedException with PartNotFound.
        /// </summary>
        internal static DbCondimentSetCondiment Create(DataStoreClient ds, Int64 condimentSetCondID, Object source)
        {
            DbCondimentSetCondiment                     dbObj = new DbCondimentSetCondiment();

            if (source is CONDIMENT_SET_CONDIMENT)
            {
                CONDIMENT_SET_CONDIMENT                 rec = (CONDIMENT_SET_CONDIMENT)source;

                dbObj.CondimentSetCondID                = new DbKey.CondimentSetCondID(rec.CondimentSetCondID);
                // PersistOnPlain depends on this assignment, because bit 1 of these raw flags
                // becomes its result.
                dbObj.OptionBits                        = new Bits(rec.OptionBits);
                dbObj.DefaultCount                      = rec.DefaultCount;
                dbObj.PriceLevel                        = rec.PriceLevel;
                dbObj.SortOrder                         = rec.SortOrder;
                dbObj.HierStrucID                       = new DbKey.HierStrucID(rec.HierStrucID);
                dbObj.CondimentSetID                    = new DbKey.CondimentSetID(rec.CondimentSetID);
                dbObj.DefLevel                          = rec.DefLevel;
                dbObj.MenuItemMasterObjNum              = rec.MenuItemMasterObjNum;
            }
            else    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CONDIMENT_SET_CONDIMENT", RawFileType.CONDIMENT_SET_CONDIMENT);

            return dbObj;
        }    
    }
}
