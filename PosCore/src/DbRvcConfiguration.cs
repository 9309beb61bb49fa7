/*
 * Builds a DbRvcConfiguration in two steps. First, the REVENUE_CENTER record supplies the key,
 * object number, active flags and group mask. Then, when that key is valid, the matching
 * HIERARCHY_UNIT found by the revenue center ID supplies the name. ReferencesFile accepts both raw
 * file names, because Create reads from both.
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
    //  Database data object for RvcConfiguration
    public class DbRvcConfiguration : DbRecordBase
    {
        public  DbKey.RevCtrID                  RevCtrID;
        public  Int32                           ObjectNumber;
        public  Boolean                         IsActive;
        public  Boolean                         IsLdsActive;
        public  String                          RvcGroupMask;
        /// <summary>
        /// Starts as a new DbStringEntry and is only initialised if a matching hierarchy unit is
        /// found.
        /// </summary>
        public  DbStringEntry                   Name = new DbStringEntry();            // Coordinated from Hierarchy_Unit

        /// <summary>
        /// True for either file read by Create, after upper-casing args. A null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "REVENUE_CENTER")     return true;
            if (args.ToUpper() == "HIERARCHY_UNIT")     return true;
            return false;
        }


        public override Int32                               GetObjectNumber()           { return this.ObjectNumber; }
        public override Boolean                             SupportsObjectNumber()      { return true; }

        /// <summary>
        /// The name lookup uses the key taken from the record, so the same record always resolves
        /// the same hierarchy unit. A null or wrongly typed source throws PartNotFound before that
        /// lookup.
        /// </summary>
        internal static DbRvcConfiguration Create(DataStoreClient ds, Int32 revCtrID, Object source)
        {
            DbRvcConfiguration                  dbObj = new DbRvcConfiguration();

            if (source is REVENUE_CENTER)
            {
                REVENUE_CENTER                  rec = (REVENUE_CENTER)source;

                dbObj.RevCtrID                  = new DbKey.RevCtrID(rec.RevCtrID);
                dbObj.ObjectNumber              = rec.ObjectNumber;
                dbObj.IsActive                  = rec.IsActive;
                dbObj.IsLdsActive               = rec.IsLdsActive;
                dbObj.RvcGroupMask              = rec.RvcGroupMask;
            }
            else    throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "REVENUE_CENTER", RawFileType.REVENUE_CENTER);

            //  Name
            if (dbObj.RevCtrID.Valid == true) 
            {
                // Runs only when the key built from the record reports Valid. The cast turns the
                // key back into the Int32 that the lookup takes.
                HIERARCHY_UNIT              parentRec = ds.Find_HIERARCHY_UNIT_By_RevCtrID((Int32)dbObj.RevCtrID);
                // With no matching HIERARCHY_UNIT, Name keeps its uninitialised DbStringEntry
                // instead of failing the build.
                if(parentRec != null)       dbObj.Name.Initialize(ds,parentRec.NameID);
            }

            return dbObj;
        }
    }
}
