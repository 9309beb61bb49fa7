/*
 * Holds one revenue center group row and the list of its member revenue center links. Create first
 * fills the group from a raw REVENUE_CENTER_GROUP record and throws PartNotFound for any other
 * source. It then asks the data store client for every REVENUE_CENTER_GROUP_RVC row with the given
 * group id and turns each into a DbRevenueCenterGroupRvc in Rvcs. ReferencesFile accepts either
 * file name, since both files feed this one record.
 */
using System;
using System.Collections.Generic;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbRevenueCenterGroup : DbRecordBase
    {
        //──────────────────────────────────────────────────────
        // Primary Key
        //──────────────────────────────────────────────────────
        public DbKey.RvcGroupID RvcGroupID;

        //──────────────────────────────────────────────────────
        // Foreign Keys
        //──────────────────────────────────────────────────────
        public DbKey.HierStrucID HierStrucID;

        //──────────────────────────────────────────────────────
        // Fields
        //──────────────────────────────────────────────────────
        public int ObjectNumber;
        /// <summary>
        /// Name is a DbStringEntry set up from the raw NameID. The overrides below expose it and
        /// ObjectNumber through DbRecordBase.
        /// </summary>
        public DbStringEntry Name;

        //──────────────────────────────────────────────────────
        // Operations
        //──────────────────────────────────────────────────────
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "REVENUE_CENTER_GROUP")
                return true;
            // The second check lets a change to the member file also count as a reference to this
            // record. Both checks are case-insensitive through ToUpper.
            if (args.ToUpper() == "REVENUE_CENTER_GROUP_RVC")
                return true;
            else
                return false;
        }
        /// <summary>
        /// Starts as an empty list so a record built without Create still has a usable Rvcs. Create
        /// replaces it with a freshly filled list.
        /// </summary>
        public List<DbRevenueCenterGroupRvc> Rvcs = new List<DbRevenueCenterGroupRvc>();

        //──────────────────────────────────────────────────────
        // Interface Implementation
        //──────────────────────────────────────────────────────
        public override int GetObjectNumber() { return ObjectNumber; }
        public override bool SupportsObjectNumber() { return true; }
        public override DbStringEntry GetName() { return Name; }
        public override bool SupportsName() { return true; }

        //──────────────────────────────────────────────────────
        // Conversion Operations
        //──────────────────────────────────────────────────────
        internal static DbRevenueCenterGroup Create(DataStoreClient ds, int rvcGroupID, object source)
        {
            DbRevenueCenterGroup record = new DbRevenueCenterGroup();
            // Null or a wrong type fails here. The exception is thrown before the member lookup,
            // so no child rows are read for a rejected source.
            if (source is RawRecords.REVENUE_CENTER_GROUP) {
                RawRecords.REVENUE_CENTER_GROUP rawRecord = (RawRecords.REVENUE_CENTER_GROUP)source;
                record.RvcGroupID = new DbKey.RvcGroupID(rawRecord.RvcGroupID);
                record.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                record.ObjectNumber = rawRecord.ObjectNumber;
                record.Name.Initialize(ds, rawRecord.NameID);
            }
            else
                throw new DataStore.DataStoreFailedException(
                        DataStoreStatus.PartNotFound, "REVENUE_CENTER_GROUP", RawFileType.REVENUE_CENTER_GROUP);
            
            // Members are looked up by the rvcGroupID argument, not by the raw record's
            // RvcGroupID. The caller must pass the id that matches source, or the group gets
            // another group's members.
            List<REVENUE_CENTER_GROUP_RVC> rawRecordList = ds.Find_REVENUE_CENTER_GROUP_RVC_List_By_RvcGroupID(rvcGroupID);
            // A fresh list is assigned, so a lookup that returns no rows leaves Rvcs empty rather
            // than holding stale members.
            record.Rvcs = new List<DbRevenueCenterGroupRvc>();
            foreach (var rawRecord in rawRecordList) {
                DbRevenueCenterGroupRvc adr = new DbRevenueCenterGroupRvc();
                // The member is added before its fields are set. This is harmless because the list
                // holds the same object, which the next lines then fill.
                record.Rvcs.Add(adr);
                adr.RvcGroupRvcID = new DbKey.RvcGroupRvcID(rawRecord.RvcGroupRvcID);
                adr.HierStrucID = new DbKey.HierStrucID(rawRecord.HierStrucID);
                adr.RvcGroupID = new DbKey.RvcGroupID(rawRecord.RvcGroupID);
                adr.RevCtrID = new DbKey.RevCtrID(rawRecord.RevCtrID);
            }
            return record;
        }

    }
}
