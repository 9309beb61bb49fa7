/*
 * Builds a DbPageTemplate from a PAGE_TEMPLATE raw record, given as source or fetched by
 * pageTemplateID, with PartNotFound when it is absent. After the keys, object number, default flag
 * and name are set, the template's CONTENT_DATA row is looked up by its ContentDataID and copied
 * into ContentData if found, so the returned template includes its content.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbPageTemplateFactory
    {
        internal static DbPageTemplate Create( DataStoreClient ds, 
                                               int             pageTemplateID,
                                               object          source)
        {
            DbPageTemplate cLocalDbRecord = new DbPageTemplate();
            PAGE_TEMPLATE cRawRecord;

            // A raw template passed as source is used directly, and pageTemplateID is not
            // consulted.
            if ( source is RawRecords.PAGE_TEMPLATE ) 
            { 
                cRawRecord = (RawRecords.PAGE_TEMPLATE) source;
            }
            else if ( (cRawRecord = ds.Find_PAGE_TEMPLATE_By_PageTemplateID(pageTemplateID)) == null )
            {
                string error = $"'Find_PAGE_TEMPLATE_By_PageTemplateID( pageTemplateID )' called with {pageTemplateID}";
                // The failure names the requested id: for template 5 the message ends with 'called
                // with 5'.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, error, RawFileType.PAGE_TEMPLATE);
            }

            cLocalDbRecord.PageTemplateID = new DbKey.PageTemplateID( cRawRecord.PageTemplateID );
            cLocalDbRecord.ObjectNumber   = cRawRecord.ObjectNumber;
            cLocalDbRecord.HierStrucID    = new DbKey.HierStrucID( cRawRecord.HierStrucID );
            cLocalDbRecord.ContentDataID  = new DbKey.ContentDataID( cRawRecord.ContentDataID );
            // The name is set through Initialize with the store and NameID.
            cLocalDbRecord.Name.Initialize(ds, cRawRecord.NameID);
            cLocalDbRecord.IsDefault      = cRawRecord.IsDefault;

            // Reads ContentDataID back from the record, so this step has to come after that key is
            // assigned; the key is cast to long for the lookup.
            CONTENT_DATA cContentData = ds.Find_CONTENT_DATA_By_ContentDataID( (long) cLocalDbRecord.ContentDataID );
            // A template without a content row is still returned, with ContentData as constructed.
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
