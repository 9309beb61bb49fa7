/*
 * Converts one MENU_ITEM_MENU_LEVEL_ENTRY record into a DbMenuItemMenuLevelEntry. The entry,
 * hierarchy and menu item definition IDs are wrapped in DbKey types. The entry index and menu
 * level object number are copied unchanged.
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
        public class DbMenuItemMenuLevelEntry : DbRecordBase
        {
            public  DbKey.MenuItemMenuLevelEntryID          MenuItemMenuLevelEntryID;
            public  DbKey.HierStrucID                       HierStrucID;
            public  DbKey.MenuItemDefID                     MenuItemDefID;
            public  Int32                                   MenuLvlEntryIndex;
            public  Int32                                   MenuLevelObjNum;

            /// <summary>
            /// Any casing of the file name matches, because args is upper-cased. A null args
            /// throws.
            /// </summary>
            public static bool ReferencesFile(string args)
            {
                if (args.ToUpper() == "MENU_ITEM_MENU_LEVEL_ENTRY")    return true;
                else                                                   return false;
            }

            /// <summary>
            /// Only source supplies the fields. A null or wrongly typed source throws
            /// DataStoreFailedException with PartNotFound.
            /// </summary>
            internal static DbMenuItemMenuLevelEntry Create(DataStoreClient ds, Int64 menuItemMenuLevelEntryID, Object source)
            {
                DbMenuItemMenuLevelEntry                dbObj = new DbMenuItemMenuLevelEntry();

                if (source is MENU_ITEM_MENU_LEVEL_ENTRY)
                {
                    MENU_ITEM_MENU_LEVEL_ENTRY          rec = (MENU_ITEM_MENU_LEVEL_ENTRY)source;

                    // Three DbKey values are built from the ID columns, while the two numeric
                    // fields below keep the record's Int32 values.
                    dbObj.MenuItemMenuLevelEntryID      = new DbKey.MenuItemMenuLevelEntryID(rec.MenuItemMenuLevelEntryID);
                    dbObj.HierStrucID                   = new DbKey.HierStrucID(rec.HierStrucID);
                    dbObj.MenuItemDefID                 = new DbKey.MenuItemDefID(rec.MenuItemDefID);
                    dbObj.MenuLvlEntryIndex             = rec.MenuLvlEntryIndex;
                    dbObj.MenuLevelObjNum               = rec.MenuLevelObjNum;
                }
                else    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MENU_ITEM_MENU_LEVEL_ENTRY", RawFileType.MENU_ITEM_MENU_LEVEL_ENTRY);

                return dbObj;
            }
        }
}
