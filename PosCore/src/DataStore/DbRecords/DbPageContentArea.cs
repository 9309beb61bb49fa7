/*
 * Builds a DbPageContentArea from a raw PAGE_CONTENT_AREA row and attaches the CONTENT_DATA row it
 * references. The area is tied to its page by PageID and identified by DynamicAreaKey. Description
 * is resolved through the data store as a DbStringEntry. ReferencesFile lists both tables that
 * Create reads.
 */
using System;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbPageContentArea : DbRecordBase
    {
        public DbKey.PageContentAreaID PageContentAreaID;
        public string DynamicAreaKey;
        public DbKey.ContentDataID ContentDataID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.PageID PageID;
        public DbStringEntry Description = new DbStringEntry();
        public int ChangeSetObjNum;
        /// <summary>
        /// Stays this default instance unless Create finds a content row for ContentDataID.
        /// </summary>
        public DbContentData ContentData = new DbContentData();

        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "PAGE_CONTENT_AREA")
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
        /// A source that is not a PAGE_CONTENT_AREA, including null, raises
        /// DataStoreFailedException with PartNotFound before the content lookup, so no partly
        /// filled record is returned.
        /// </summary>
        internal static DbPageContentArea Create(DataStoreClient ds, int pageContentAreaID, object source)
        {
            DbPageContentArea retVal = new DbPageContentArea();

            if (source is PAGE_CONTENT_AREA)
            {
                PAGE_CONTENT_AREA Raw_PageContentArea = (PAGE_CONTENT_AREA)source;

                retVal.PageContentAreaID      = new DbKey.PageContentAreaID(Raw_PageContentArea.PageContentAreaID);
                retVal.DynamicAreaKey         = Raw_PageContentArea.DynamicAreaKey;
                retVal.ContentDataID          = new DbKey.ContentDataID(Raw_PageContentArea.ContentDataID);
                retVal.HierStrucID            = new DbKey.HierStrucID(Raw_PageContentArea.HierStrucID);
                retVal.PageID                 = new DbKey.PageID(Raw_PageContentArea.PageID);
                // Filled through DbStringEntry.Initialize from the raw DescriptionID using ds, the
                // same way the other records fill their names.
                retVal.Description.Initialize(ds, Raw_PageContentArea.DescriptionID);
                retVal.ChangeSetObjNum        = Raw_PageContentArea.ChangeSetObjNum;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "PAGE_CONTENT_AREA", RawFileType.PAGE_CONTENT_AREA);
            }

            // Must run after ContentDataID is set, because it keys on that value converted to
            // long; a miss is not an error and leaves ContentData as constructed.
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
