/*
 * Builds a DbMenuItemMaster from one MENU_ITEM_MASTER record. IDs are wrapped in DbKey types, the
 * name is resolved from its string ID through the data store, and the status flags become a Bits
 * value. The family, major and master group numbers are copied as plain integers. The object
 * number and name are exposed through the DbRecordBase overrides, and ReferencesFile matches the
 * one raw file read here.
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

    public class DbMenuItemMaster : DbRecordBase
    {
        public  DbKey.MenuItemMasterID                  MenuItemMasterID;
        public  DbKey.HierStrucID                       HierStrucID;
        public  Int32                                   ObjectNumber;
        public  DbStringEntry                           Name = new DbStringEntry();
        public  Int32                                   ReportGroup;
        /// <summary>
        /// Create replaces this initial value with Bits built from the record's Status.
        /// </summary>
        public  Bits                                    Status          = new Bits(1);
        public  DbKey.RecipeLinkID                      RecipeLinkID;
        /// <summary>
        /// Tests bit 1 of Status on each read, so the value follows Status rather than being fixed
        /// at build time.
        /// </summary>
        public  Boolean                                 DisableDisplayOrEditInPmc       { get { return this.Status.CheckBit(1); } }
        public  Int32                                   FamGrpObjNum;
        public  Int32                                   MajGrpObjNum;
        public  Int32                                   MasterGrpObjNum;

        /// <summary>
        /// Upper-cases args before comparing, so any casing matches. A null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MENU_ITEM_MASTER")       return true;
            else                                            return false;
        }

        public override Int32                               GetObjectNumber()           { return this.ObjectNumber; }
        public override Boolean                             SupportsObjectNumber()      { return true; }

        public override DbStringEntry                       GetName()                   { return Name; }
        public override Boolean                             SupportsName()              { return true; }

        /// <summary>
        /// A null source or a record of another type throws DataStoreFailedException with
        /// PartNotFound before any field is set.
        /// </summary>
        internal static DbMenuItemMaster Create(DataStoreClient ds, Int32 menuItemMasterID, Object source)
        {
            DbMenuItemMaster                        dbObj = new DbMenuItemMaster();

            if (source is MENU_ITEM_MASTER)
            {
                MENU_ITEM_MASTER                    rec = (MENU_ITEM_MASTER)source;

                dbObj.MenuItemMasterID              = new DbKey.MenuItemMasterID(rec.MenuItemMasterID);
                dbObj.HierStrucID                   = new DbKey.HierStrucID(rec.HierStrucID);
                dbObj.ObjectNumber                  = rec.ObjectNumber;
                // The name is initialised in place on the DbStringEntry made by the field
                // initializer, using the data store and the record's name ID.
                dbObj.Name.Initialize(ds,rec.NameID);           // Name
                dbObj.ReportGroup                   = rec.ReportGroup;
                // DisableDisplayOrEditInPmc reads bit 1 of this value.
                dbObj.Status                        = new Bits(rec.Status);
                dbObj.RecipeLinkID                  = new DbKey.RecipeLinkID(rec.RecipeLinkID);
                // Group links are kept as object numbers, not DbKey values, unlike the ID columns
                // above.
                dbObj.FamGrpObjNum                  = rec.FamGrpObjNum;
                dbObj.MajGrpObjNum                  = rec.MajGrpObjNum;
                dbObj.MasterGrpObjNum               = rec.MasterGrpObjNum;
            }
            else    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MENU_ITEM_MASTER", RawFileType.MENU_ITEM_MASTER);

            return dbObj;
        }
    }
}
