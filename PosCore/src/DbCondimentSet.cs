/*
 * Builds a DbCondimentSet from a CONDIMENT_SET record. It then fills the set's Condiments list
 * from every CONDIMENT_SET_CONDIMENT row that the data store returns for the given set ID. The
 * set's name is resolved through DbStringEntry.Initialize, using the data store and the record's
 * name ID. The object number and name are exposed through the DbRecordBase overrides.
 * ReferencesFile accepts both raw files that Create reads, the parent and the child.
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
    public class DbCondimentSet : DbRecordBase
    {
        public  DbKey.CondimentSetID                    CondimentSetID;
        public  Int32                                   ObjectNumber;                   // CONDIMENT_SET
        public  DbKey.HierStrucID                       HierStrucID;
        public  DbStringEntry                           Name                    = new DbStringEntry();
        /// <summary>
        /// Create replaces this list, so the initializer only matters for objects made without
        /// Create.
        /// </summary>
        public  List<DbCondimentSetCondiment>           Condiments              = new List<DbCondimentSetCondiment>();

        /// <summary>
        /// Returns true for either raw file name, compared after upper-casing. A null args throws
        /// on ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CONDIMENT_SET")                  return true;
            if (args.ToUpper() == "CONDIMENT_SET_CONDIMENT")        return true;
            return false;
        }


        public override Int32                                       GetObjectNumber()           { return this.ObjectNumber; }
        public override Boolean                                     SupportsObjectNumber()      { return true; }

        public override DbStringEntry                               GetName()                   { return Name; }
        public override Boolean                                     SupportsName()              { return true; }


        /// <summary>
        /// condimentSetID selects the child rows, while the set's own key comes from the record.
        /// Callers should pass the ID of the same record as source; otherwise the condiments of
        /// another set are attached.
        /// </summary>
        internal static DbCondimentSet Create(DataStoreClient ds, Int64 condimentSetID, Object source)
        {
            DbCondimentSet                          dbObj = new DbCondimentSet();

            // A null or wrongly typed source throws PartNotFound before the child lookup runs.
            if (source is CONDIMENT_SET)
            {
                CONDIMENT_SET                       rec = (CONDIMENT_SET)source;

                dbObj.CondimentSetID                = new DbKey.CondimentSetID(rec.CondimentSetID);
                dbObj.ObjectNumber                  = rec.ObjectNumber;
                dbObj.HierStrucID                   = new DbKey.HierStrucID(rec.HierStrucID);

                // Name
                dbObj.Name.Initialize(ds, rec.NameID);
            }
            else    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CONDIMENT_SET", RawFileType.CONDIMENT_SET);

            // Load all Condiments
            List<CONDIMENT_SET_CONDIMENT>       condimentList = ds.Find_CONDIMENT_SET_CONDIMENT_List_By_CondimentSetID(condimentSetID);

            // A new list is made on each call, so rows from an earlier build never carry over. A
            // lookup with no matching rows leaves the set with zero condiments.
            dbObj.Condiments = new List<DbCondimentSetCondiment>();
            foreach (CONDIMENT_SET_CONDIMENT rec in condimentList)
            {
                //  Create and fill in the child members
                DbCondimentSetCondiment         childObj = new DbCondimentSetCondiment();
                // The child is added before its fields are set. The list holds the same reference,
                // so the values filled in below show through the list.
                dbObj.Condiments.Add(childObj);

                // This uses the same field mapping as DbCondimentSetCondiment.Create, so a change
                // to that mapping has to be repeated here.
                childObj.CondimentSetCondID     = new DbKey.CondimentSetCondID(rec.CondimentSetCondID);
                childObj.OptionBits             = new Bits(rec.OptionBits);
                childObj.DefaultCount           = rec.DefaultCount;
                childObj.PriceLevel             = rec.PriceLevel;
                childObj.SortOrder              = rec.SortOrder;
                childObj.HierStrucID            = new DbKey.HierStrucID(rec.HierStrucID);
                childObj.CondimentSetID         = new DbKey.CondimentSetID(rec.CondimentSetID);
                childObj.DefLevel               = rec.DefLevel;
                childObj.MenuItemMasterObjNum   = rec.MenuItemMasterObjNum;
            }

            return dbObj;
        }
    }
}
