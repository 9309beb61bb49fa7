/*
 * Builds a DbContentGroupData from a raw CONTENT_GROUP_DATA row by copying its four keys, then
 * loads the CONTENT_DATA row named by ContentDataID into ContentData. ReferencesFile lists both
 * tables for that reason. Unlike the entries that DbContentGroup builds itself, records made here
 * carry their content.
 */
using System;

using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbContentGroupData : DbRecordBase
    {
        public DbKey.ContentGroupDataID ContentGroupDataID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.ContentGroupID ContentGroupID;
        public DbKey.ContentDataID ContentDataID;
        /// <summary>
        /// Create fills this only when a matching content row exists; otherwise it stays this empty
        /// instance.
        /// </summary>
        public DbContentData ContentData = new DbContentData();

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CONTENT_GROUP_DATA")
            {
                return true;
            }
            else if (args.ToUpper() == "CONTENT_DATA")
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A source that is not a CONTENT_GROUP_DATA, including null, raises
        /// DataStoreFailedException with PartNotFound before any content lookup.
        /// </summary>
        internal static DbContentGroupData Create(DataStoreClient ds, int contentGroupDataID, object source)
        {
            DbContentGroupData retVal = new DbContentGroupData();

            if (source is CONTENT_GROUP_DATA)
            {
                CONTENT_GROUP_DATA raw = (CONTENT_GROUP_DATA)source;

                retVal.ContentGroupDataID = new DbKey.ContentGroupDataID(raw.ContentGroupDataID);
                retVal.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                retVal.ContentGroupID = new DbKey.ContentGroupID(raw.ContentGroupID);
                retVal.ContentDataID = new DbKey.ContentDataID(raw.ContentDataID);
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "CONTENT_GROUP_DATA", RawFileType.CONTENT_GROUP_DATA);
            }

            // Depends on the ContentDataID set above, converted to long; a miss leaves ContentData
            // untouched rather than throwing.
            CONTENT_DATA data = ds.Find_CONTENT_DATA_By_ContentDataID((long)retVal.ContentDataID);

            if (data != null)
            {
                retVal.ContentData.ContentDataID = new DbKey.ContentDataID(data.ContentDataID);
                retVal.ContentData.DataBlob = data.DataBlob;
                retVal.ContentData.Source = data.Source;
                retVal.ContentData.FileNameOrigin = data.FileNameOrigin;
                retVal.ContentData.ContentTypeID = data.ContentTypeID;
                retVal.ContentData.HierStrucID = new DbKey.HierStrucID(data.HierStrucID);
                retVal.ContentData.WriteToDiskFileName = data.WriteToDiskFileName;
                retVal.ContentData.Configuration = data.Configuration;
                retVal.ContentData.Target = data.Target;
                retVal.ContentData.DataText = data.DataText;
                retVal.ContentData.EncConfiguration = data.EncConfiguration;
            }

            return retVal;
        }
    }
}
