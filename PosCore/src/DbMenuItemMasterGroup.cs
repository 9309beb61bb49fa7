/*
 * Maps one MENU_ITEM_MASTER_GROUP record onto a DbMenuItemMasterGroup. The ID is wrapped in DbKey
 * types, and the name is resolved through DbStringEntry.Initialize with the data store and the
 * record's name ID. The object number and name are then available through the DbRecordBase
 * overrides.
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

    public class DbMenuItemMasterGroup : DbRecordBase
    {
        public  DbKey.MenuItemMasterGroupID             MenuItemMasterGroupID;
        public  DbStringEntry                           Name = new DbStringEntry();
        public  Int32                                   ObjectNumber;
        public  DbKey.HierStrucID                       HierStrucID;

        /// <summary>
        /// The name is compared after upper-casing, so case is ignored. A null args throws on
        /// ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MENU_ITEM_MASTER_GROUP")     return true;
            else                                                return false;
        }


        public override Int32                                   GetObjectNumber()           { return this.ObjectNumber; }
        public override Boolean                                 SupportsObjectNumber()      { return true; }

        public override DbStringEntry                           GetName()                   { return Name; }
        public override Boolean                                 SupportsName()              { return true; }

        /// <summary>
        /// Only source supplies the fields; ds is needed for the name lookup.
        /// </summary>
        internal static DbMenuItemMasterGroup Create(DataStoreClient ds, Int64 menuItemMasterGroupID, Object source)
        {
            DbMenuItemMasterGroup                       dbObj = new DbMenuItemMasterGroup();

            // A null source or a wrongly typed source throws PartNotFound, so callers never get a
            // half-built group.
            if (source is MENU_ITEM_MASTER_GROUP)
            {
                MENU_ITEM_MASTER_GROUP                  rec = (MENU_ITEM_MASTER_GROUP)source;

                dbObj.MenuItemMasterGroupID             = new DbKey.MenuItemMasterGroupID(rec.MenuItemMasterGroupID);
                // Initialize runs on the instance created by the field initializer, so Name is
                // never null here.
                dbObj.Name.Initialize(ds, rec.NameID);          // Name
                dbObj.ObjectNumber                      = rec.ObjectNumber;
                dbObj.HierStrucID                       = new DbKey.HierStrucID(rec.HierStrucID);
            }
            else    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MENU_ITEM_MASTER_GROUP", RawFileType.MENU_ITEM_MASTER_GROUP);

            return dbObj;
        }
    }
}
