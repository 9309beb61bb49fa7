/*
 * Maps one MENU_ITEM_DEFAULT_CONDIMENT record onto a DbMenuItemDefaultCondiment. IDs become DbKey
 * values, and the override, sort and condiment set numbers are copied. The raw option flags are
 * rebuilt as a Bits value. Two read-only properties test bits 1 and 2 of that value each time they
 * are read, so they always match the current OptionBits.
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
        public class DbMenuItemDefaultCondiment : DbRecordBase
        {
            public  DbKey.MenuItemDefaultCondID             MenuItemDefaultCondID;
            public  Int16                                   DefLevelOverride;
            public  Int16                                   SortGroup;
            /// <summary>
            /// Create replaces this initial value with the record's flags, so both flag properties
            /// reflect the record after a build.
            /// </summary>
            public  Bits                                    OptionBits      = new Bits(2);
            public  Int16                                   PriceLevelOverride;
            public  DbKey.HierStrucID                       HierStrucID;
            public  DbKey.MenuItemDefID                     MenuItemDefID;
            public  Int32                                   CondimentSetObjNum;

            //  OptionBits
            //  Name                    Bit Num
            //  DisplayWhenInDefaultState           1
            //  ChargeForEntireSalesCount           2
            public  Boolean                                 DisplayWhenInDefaultState       { get { return this.OptionBits.CheckBit(1); } }
            /// <summary>
            /// Reads bit 2, following the table above. Like bit 1, it is evaluated on every access
            /// rather than stored.
            /// </summary>
            public  Boolean                                 ChargeForEntireSalesCount       { get { return this.OptionBits.CheckBit(2); } }

            /// <summary>
            /// The name is compared after upper-casing, so case is ignored. args must be non-null.
            /// </summary>
            public static bool ReferencesFile(string args)
            {
                if (args.ToUpper() == "MENU_ITEM_DEFAULT_CONDIMENT")    return true;
                else                                                    return false;
            }

            /// <summary>
            /// A null source or one of another record type throws PartNotFound, so no partly filled
            /// object is returned.
            /// </summary>
            internal static DbMenuItemDefaultCondiment Create(DataStoreClient ds, Int64 menuItemDefaultCondID, Object source)
            {
                DbMenuItemDefaultCondiment                  dbObj = new DbMenuItemDefaultCondiment();

                if (source is MENU_ITEM_DEFAULT_CONDIMENT)
                {
                    MENU_ITEM_DEFAULT_CONDIMENT             rec = (MENU_ITEM_DEFAULT_CONDIMENT)source;

                    dbObj.MenuItemDefaultCondID             = new DbKey.MenuItemDefaultCondID(rec.MenuItemDefaultCondID);
                    dbObj.DefLevelOverride                  = rec.DefLevelOverride;
                    dbObj.SortGroup                         = rec.SortGroup;
                    dbObj.PriceLevelOverride                = rec.PriceLevelOverride;
                    dbObj.HierStrucID                       = new DbKey.HierStrucID(rec.HierStrucID);
                    dbObj.MenuItemDefID                     = new DbKey.MenuItemDefID(rec.MenuItemDefID);
                    // OptionBits is set after the other columns, and nothing in between reads it.
                    // The order of these assignments does not affect the result.
                    dbObj.OptionBits                        = new Bits(rec.OptionBits);
                    dbObj.CondimentSetObjNum                = rec.CondimentSetObjNum;
                }
                else    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MENU_ITEM_DEFAULT_CONDIMENT", RawFileType.MENU_ITEM_DEFAULT_CONDIMENT);

                return dbObj;
            }
        }
}
