/*
 * Builds a DbContent from a CONTENT row, which is either passed in or looked up by id. The method
 * then fetches the CONTENT_DATA row that the content points to and copies its columns onto the
 * nested ContentData object. A missing CONTENT row is an error and throws. A missing CONTENT_DATA
 * row is not an error: the nested object simply keeps whatever the new DbContent gave it.
 */
using System.Data.EMEADataSource;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbContentFactory
    {
        // Creates a <see cref="DbContent"/> object.
        internal static DbContent Create( DataStoreClient ds, long contentID, object source )
        {
            DbContent result = new DbContent();

            CONTENT content = null;
            string info;

            // Passing the CONTENT row as source avoids a second lookup; in that case contentID is
            // ignored. Any other source, including null, leads to the lookup by contentID.
            if ( source is CONTENT )
            {
                content = ( CONTENT )source;
            }
            else if ( ( content = ds.Find_CONTENT_By_ContentID( contentID ) ) == null )
            {
                info = "'Find_CONTENT_By_ContentID( contentID )' called with " + contentID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, info, RawFileType.CONTENT );
            }

            result.ContentID = new DbKey.ContentID(content.ContentID);
            result.Name = content.Name;
            result.ContentDataID = new DbKey.ContentDataID(content.ContentDataID);
            // Description is filled through its own Initialize call, which receives the data store
            // and the raw DescriptionID rather than a DbKey wrapper.
            result.Description.Initialize( ds, content.DescriptionID );
            result.HierStrucID = new DbKey.HierStrucID(content.HierStrucID);

            // The lookup uses the wrapped key that was stored just above, so it always follows the
            // content row's ContentDataID column.
            CONTENT_DATA contentData = ds.Find_CONTENT_DATA_By_ContentDataID( result.ContentDataID );
            // No exception is raised here, unlike the primary lookup, so callers can get a
            // DbContent whose ContentData was never filled. This column-by-column copy mirrors
            // DbContentDataFactory.Create, so a column added to CONTENT_DATA has to be copied in
            // both places.
            if ( contentData != null )
            {
                result.ContentData.ContentDataID = new DbKey.ContentDataID(contentData.ContentDataID);
                result.ContentData.DataBlob = contentData.DataBlob;
                result.ContentData.Source = contentData.Source;
                result.ContentData.FileNameOrigin = contentData.FileNameOrigin;
                result.ContentData.ContentTypeID = contentData.ContentTypeID;
                result.ContentData.HierStrucID = new DbKey.HierStrucID(contentData.HierStrucID);
                result.ContentData.WriteToDiskFileName = contentData.WriteToDiskFileName;
                result.ContentData.Configuration = contentData.Configuration;
                result.ContentData.Target = contentData.Target;
                result.ContentData.DataText = contentData.DataText;
                result.ContentData.EncConfiguration = contentData.EncConfiguration;
                result.ContentData.EncryptionKeyID = contentData.EncryptionKeyID;
            }
            return result;
        }
    }   // End of class DbContentFactory

}   // End of namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
