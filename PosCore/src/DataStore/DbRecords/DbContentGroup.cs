/*
 * Loads a content group from a raw CONTENT_GROUP row, then loads the CONTENT_GROUP_DATA rows that
 * belong to it and turns each into a DbContentGroupData. Name and Description are plain strings
 * here, not DbStringEntry lookups. ReferencesFile names both tables that Create reads.
 */
using System;
using System.Collections.Generic;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbContentGroup : DbRecordBase
    {
        public DbKey.ContentGroupID ContentGroupID;
        public DbKey.HierStrucID HierStrucID;
        public string Name;
        public int GroupType;
        public string Description;
        public DbKey.ServiceID OwnerServiceID;
        public string Data;
        public int Options;
        /// <summary>
        /// Create replaces this with a fresh list; each entry holds only key fields and leaves its
        /// ContentData as constructed.
        /// </summary>
        public List<DbContentGroupData> ContentGroupData = new List<DbContentGroupData>();

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CONTENT_GROUP")
            {
                return true;
            }
            else if (args.ToUpper() == "CONTENT_GROUP_DATA")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A source that is not a CONTENT_GROUP, including null, raises DataStoreFailedException
        /// with PartNotFound, so the child lookup never runs.
        /// </summary>
        internal static DbContentGroup Create(DataStoreClient ds, int contentGroupID, object source)
        {
            DbContentGroup retVal = new DbContentGroup();

            if (source is CONTENT_GROUP)
            {
                CONTENT_GROUP Raw_ContentGroup = (CONTENT_GROUP)source;

                retVal.ContentGroupID = new DbKey.ContentGroupID(Raw_ContentGroup.ContentGroupID);
                retVal.HierStrucID = new DbKey.HierStrucID(Raw_ContentGroup.HierStrucID);
                retVal.Name = Raw_ContentGroup.Name;
                retVal.GroupType = Raw_ContentGroup.GroupType;
                retVal.Description = Raw_ContentGroup.Description;
                retVal.OwnerServiceID = new DbKey.ServiceID(Raw_ContentGroup.OwnerServiceID);
                retVal.Data = Raw_ContentGroup.Data;
                retVal.Options = Raw_ContentGroup.Options;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CONTENT_GROUP", RawFileType.CONTENT_GROUP);
            }

            // Children are found by the contentGroupID argument, not by the ContentGroupID of
            // source, so the caller must pass the id that matches the raw row; an empty result
            // leaves the list empty.
            List<CONTENT_GROUP_DATA> rawList = ds.Find_CONTENT_GROUP_DATA_List_By_ContentGroupID(contentGroupID);
            retVal.ContentGroupData = new List<DbContentGroupData>();

            foreach (CONTENT_GROUP_DATA raw in rawList)
            {
                // Each child is built inline rather than through DbContentGroupData.Create, so no
                // CONTENT_DATA lookup happens for it. Adding it to the list before its fields are
                // set works because the list holds the reference.
                DbContentGroupData dt = new DbContentGroupData();
                retVal.ContentGroupData.Add(dt);
                dt.ContentGroupDataID = new DbKey.ContentGroupDataID(raw.ContentGroupDataID);
                dt.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                dt.ContentGroupID = new DbKey.ContentGroupID(raw.ContentGroupID);
                dt.ContentDataID = new DbKey.ContentDataID(raw.ContentDataID);
            }

            return retVal;
        }
    }
}
