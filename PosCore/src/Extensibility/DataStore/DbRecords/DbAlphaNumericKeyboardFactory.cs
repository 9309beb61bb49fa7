/*
 * Builds a DbAlphaNumericKeyboard from an ALPHANUMERIC_KEYBOARD raw record. The raw record comes
 * from the caller when one is passed in; otherwise it is fetched from the DataStoreClient by id.
 * Key columns are wrapped in DbKey types, option bits in a Bits value, and the name and popup name
 * are initialized through the same client. The linked CONTENT_DATA record is then fetched by the
 * keyboard's content id and its fields are copied into ContentData, so the returned object carries
 * both the keyboard row and its content.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbAlphaNumericKeyboardFactory
    {
        internal static DbAlphaNumericKeyboard Create( DataStoreClient ds, 
                                                       int             alphanumericKeyboardID,
                                                       object          source )
        {
            DbAlphaNumericKeyboard cLocalDbRecord = new DbAlphaNumericKeyboard();
            ALPHANUMERIC_KEYBOARD cRawRecord;

            // A caller that already holds the raw row passes it as source, and then
            // alphanumericKeyboardID is not read; a null source, or one of any other type, falls
            // through to a lookup by id.
            if ( source is RawRecords.ALPHANUMERIC_KEYBOARD ) 
            {
                cRawRecord = (RawRecords.ALPHANUMERIC_KEYBOARD) source;
            }
            else if ( (cRawRecord = ds.Find_ALPHANUMERIC_KEYBOARD_By_AlphanumericKeyboardID(alphanumericKeyboardID)) == null )
            {
                // When the lookup finds nothing, the call fails with PartNotFound; for id 42 the
                // message ends with 'called with 42'.
                string error = $"'Find_ALPHANUMERIC_KEYBOARD_By_AlphanumericKeyboardID( alphanumericKeyboardID )' called with {alphanumericKeyboardID}";
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, error, RawFileType.ALPHANUMERIC_KEYBOARD);
            }

            cLocalDbRecord.AlphanumericKeyboardID = new DbKey.AlphanumericKeyboardID( cRawRecord.AlphanumericKeyboardID );
            cLocalDbRecord.HierStrucID            = new DbKey.HierStrucID( cRawRecord.HierStrucID );
            cLocalDbRecord.ObjectNumber           = cRawRecord.ObjectNumber;
            // Name and PopupName are set through Initialize with the data store and the raw string
            // ids rather than by assignment.
            cLocalDbRecord.Name.Initialize(ds, cRawRecord.NameID);
            cLocalDbRecord.PopupName.Initialize(ds, cRawRecord.PopupNameID);
            cLocalDbRecord.ContentDataID          = new DbKey.ContentDataID( cRawRecord.ContentDataID );
            cLocalDbRecord.OptionBits             = new Bits(cRawRecord.OptionBits);
            cLocalDbRecord.LangID                 = new DbKey.LangID( cRawRecord.LangID );
            cLocalDbRecord.InternalTemplate       = cRawRecord.InternalTemplate;

            // Runs after ContentDataID has been set, because the lookup key is read back from the
            // new record and cast to long.
            CONTENT_DATA cContentData = ds.Find_CONTENT_DATA_By_ContentDataID( (long) cLocalDbRecord.ContentDataID );
            // A missing content row is not an error: ContentData is then left as the constructor
            // made it.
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
