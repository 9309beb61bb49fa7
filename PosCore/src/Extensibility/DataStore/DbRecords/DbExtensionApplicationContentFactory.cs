/*
 * Builds a DbExtensionApplicationContent from an EXTENSION_APPLICATION_CONTENT raw record, taken
 * from source or looked up by its long id, with PartNotFound thrown when the lookup returns null.
 * After the row's own columns are copied, with the description initialized through the data store,
 * the CONTENT_DATA row named by ContentDataID is fetched and its fields are copied into
 * ContentData. This is the full form of a content entry; DbExtensionApplicationFactory builds
 * child entries without the ContentData step.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbExtensionApplicationContentFactory
    {
        internal static DbExtensionApplicationContent Create( DataStoreClient ds, 
                                                              long            extensionApplicationContentID,
                                                              object          source )
        {
            DbExtensionApplicationContent cLocalDbRecord = new DbExtensionApplicationContent();
            EXTENSION_APPLICATION_CONTENT cRawRecord;

            // The id is a long here, unlike the int ids of the keyboard and page factories; it is
            // ignored when source is the raw record.
            if ( source is RawRecords.EXTENSION_APPLICATION_CONTENT )
            {
                cRawRecord = (RawRecords.EXTENSION_APPLICATION_CONTENT) source;
            }
            else if ( (cRawRecord = ds.Find_EXTENSION_APPLICATION_CONTENT_By_ExtensionApplicationContentID(extensionApplicationContentID)) == null )
            {
                // For id 1001 the message ends with 'called with 1001'.
                string error = $"'Find_EXTENSION_APPLICATION_CONTENT_By_ExtensionApplicationContentID( extensionApplicationContentID )' called with {extensionApplicationContentID}";
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, error, RawFileType.EXTENSION_APPLICATION_CONTENT);
            }

            cLocalDbRecord.ExtensionApplicationContentID = new DbKey.ExtensionApplicationContentID( cRawRecord.ExtensionApplicationContentID );
            // HierStrucID is assigned directly rather than wrapped in a DbKey.
            cLocalDbRecord.HierStrucID                   = cRawRecord.HierStrucID;
            cLocalDbRecord.OptionBits                    = new Bits(cRawRecord.OptionBits);
            cLocalDbRecord.ContentDataID                 = new DbKey.ContentDataID( cRawRecord.ContentDataID );
            cLocalDbRecord.ExtensionApplicationID        = new DbKey.ExtensionApplicationID( cRawRecord.ExtensionApplicationID );
            // Description is filled through Initialize with the store and DescriptionID.
            cLocalDbRecord.Description.Initialize(ds, cRawRecord.DescriptionID);
            cLocalDbRecord.ZoneableKey                   = cRawRecord.ZoneableKey;
            cLocalDbRecord.MinimumCompatibility          = cRawRecord.MinimumCompatibility;
            cLocalDbRecord.MaximumCompatibility          = cRawRecord.MaximumCompatibility;

            // Depends on the ContentDataID set above, which is read back and cast to long for the
            // CONTENT_DATA lookup.
            CONTENT_DATA cContentData = ds.Find_CONTENT_DATA_By_ContentDataID( (long) cLocalDbRecord.ContentDataID );
            // When no content row matches, ContentData stays as constructed and the record is
            // still returned.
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
