/*
 * Produces a DbPageContentArea from a PAGE_CONTENT_AREA raw record, taken from source or looked up
 * by pageContentAreaID, with PartNotFound raised on a miss. The area's keys to its page, content
 * data and hierarchy node are wrapped as DbKey values, and its description is initialized through
 * the data store. The CONTENT_DATA row for the area is then loaded into ContentData when it
 * exists, so the area carries its content alongside its page link.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbPageContentAreaFactory
    {
        internal static DbPageContentArea Create( DataStoreClient ds, 
                                                  int             pageContentAreaID,
                                                  object          source )
        {
            DbPageContentArea cLocalDbRecord = new DbPageContentArea();
            PAGE_CONTENT_AREA cRawRecord;

            // Passing the raw area as source avoids a store lookup, and pageContentAreaID is then
            // not read.
            if ( source is RawRecords.PAGE_CONTENT_AREA ) 
            { 
                cRawRecord = (RawRecords.PAGE_CONTENT_AREA) source;
            }
            else if ( (cRawRecord = ds.Find_PAGE_CONTENT_AREA_By_PageContentAreaID(pageContentAreaID)) == null )
            {
                // For id 12 the message ends with 'called with 12'.
                string error = $"'Find_PAGE_CONTENT_AREA_By_PageContentAreaID( pageContentAreaID )' called with {pageContentAreaID}";
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, error, RawFileType.PAGE_CONTENT_AREA);
            }

            cLocalDbRecord.PageContentAreaID = new DbKey.PageContentAreaID( cRawRecord.PageContentAreaID );
            cLocalDbRecord.DynamicAreaKey    = cRawRecord.DynamicAreaKey;
            cLocalDbRecord.ContentDataID     = new DbKey.ContentDataID( cRawRecord.ContentDataID );
            cLocalDbRecord.HierStrucID       = new DbKey.HierStrucID( cRawRecord.HierStrucID );
            cLocalDbRecord.PageID            = new DbKey.PageID( cRawRecord.PageID );
            // Description comes from DescriptionID through Initialize with the store.
            cLocalDbRecord.Description.Initialize(ds, cRawRecord.DescriptionID);
            cLocalDbRecord.ChangeSetObjNum   = cRawRecord.ChangeSetObjNum;

            // Must follow the ContentDataID assignment, whose value is cast to long as the lookup
            // key.
            CONTENT_DATA cContentData = ds.Find_CONTENT_DATA_By_ContentDataID( (long) cLocalDbRecord.ContentDataID );
            // When no content row exists, ContentData keeps its constructed state and no error is
            // raised.
            if ( cContentData != null )
            {
                cLocalDbRecord.ContentData.ContentDataID       = new DbKey.ContentDataID( cContentData.ContentDataID );
                cLocalDbRecord.ContentData.DataBlob            = cContentData.DataBlob;
                cLocalDbRecord.ContentData.Source              = cContentData.Source;
                cLocalDbRecord.ContentData.FileNameOrigin      = cContentData.FileNameOrigin;
                cLocalDbRecord.ContentData.ContentTypeID       = cContentData.ContentTypeID;
                cLocalDbRecord.ContentData.HierStrucID         = new DbKey.HierStrucID( cContentData.HierStrucID );
                cLocalDbRecord.ContentData.WriteToDiskFileName = cContentData.WriteToDiskFileName;
                cLocalDbRecord.ContentData.Configuration       = cContentData.Configuration;
                cLocalDbRecord.ContentData.Target              = cContentData.Target;
                cLocalDbRecord.ContentData.DataText            = cContentData.DataText;
                cLocalDbRecord.ContentData.EncConfiguration    = cContentData.EncConfiguration;
                cLocalDbRecord.ContentData.EncryptionKeyID     = cContentData.EncryptionKeyID;
            }
                        
            return cLocalDbRecord;
        }
    }
}
