/*
 * Creates a DbSystemTemplate from a SYSTEM_TEMPLATE raw record, either the one passed as source or
 * one looked up by systemTemplateID, and raises PartNotFound if the lookup returns null. Priority,
 * type and description are copied as they are, and the ids are wrapped as DbKey values. The
 * matching CONTENT_DATA row is then loaded into ContentData when it exists, so the template
 * carries its content.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbSystemTemplateFactory
    {
        internal static DbSystemTemplate Create( DataStoreClient ds, 
                                                 int             systemTemplateID,
                                                 object          source)
        {
            DbSystemTemplate cLocalDbRecord = new DbSystemTemplate();
            SYSTEM_TEMPLATE cRawRecord;

            // Any source that is not a SYSTEM_TEMPLATE, null included, leads to the id lookup.
            if ( source is RawRecords.SYSTEM_TEMPLATE ) 
            { 
                cRawRecord = (RawRecords.SYSTEM_TEMPLATE) source;
            }
            else if ( (cRawRecord = ds.Find_SYSTEM_TEMPLATE_By_SystemTemplateID(systemTemplateID)) == null )
            {
                // For template 3 the message ends with 'called with 3'.
                string error = $"'Find_SYSTEM_TEMPLATE_By_SystemTemplateID( systemTemplateID )' called with {systemTemplateID}";
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, error, RawFileType.SYSTEM_TEMPLATE);
            }

            cLocalDbRecord.SystemTemplateID   = new DbKey.SystemTemplateID( cRawRecord.SystemTemplateID );
            cLocalDbRecord.Priority           = cRawRecord.Priority;
            cLocalDbRecord.SystemTemplateType = cRawRecord.SystemTemplateType;
            // Description is a plain copy here, not initialized through the store as it is in the
            // factories that hold string ids.
            cLocalDbRecord.Description        = cRawRecord.Description;
            cLocalDbRecord.HierStrucID        = new DbKey.HierStrucID( cRawRecord.HierStrucID );
            cLocalDbRecord.ContentDataID      = new DbKey.ContentDataID( cRawRecord.ContentDataID );

            // Uses the ContentDataID assigned just above, cast to long, as the lookup key.
            CONTENT_DATA cContentData = ds.Find_CONTENT_DATA_By_ContentDataID( (long) cLocalDbRecord.ContentDataID );
            // Without a content row, the template is returned with ContentData left as
            // constructed.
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
