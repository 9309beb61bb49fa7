/*
 * Builds a DbContentData from a raw CONTENT_DATA row. The row is either handed in by the caller or
 * fetched from the DataStoreClient by id. If no row can be found, the method throws instead of
 * returning a partly filled object. Every column of the row is then copied onto the new object,
 * and key columns are wrapped in their DbKey types.
 */
using System.Data.EMEADataSource;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbContentDataFactory
    {
        // Creates a <see cref="DbContentData"/> object.
        internal static DbContentData Create( DataStoreClient ds, long contentDataID, object source )
        {
            DbContentData result = new DbContentData();

            CONTENT_DATA contentData = null;

            // A caller that already holds the CONTENT_DATA row skips the lookup, and contentDataID
            // is then never read. A null source, or a source of any other type, falls through to
            // the lookup by id.
            if ( source is CONTENT_DATA )
            {
                contentData = ( CONTENT_DATA )source;
            }
            else if ( ( contentData = ds.Find_CONTENT_DATA_By_ContentDataID( contentDataID ) ) == null )
            {
                string info = "'Find_CONTENT_DATA_By_ContentDataID( contentDataID )' called with " + contentDataID;
                // A missing row ends the call with PartNotFound. The exception message includes
                // the requested id, and the exception names the CONTENT_DATA file type.
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, info, RawFileType.CONTENT_DATA );
            }

            // Only the two id columns get DbKey wrappers; the other ten columns are assigned
            // exactly as read from the row.
            result.ContentDataID = new DbKey.ContentDataID(contentData.ContentDataID);
            result.DataBlob = contentData.DataBlob;
            result.Source = contentData.Source;
            result.FileNameOrigin = contentData.FileNameOrigin;
            result.ContentTypeID = contentData.ContentTypeID;
            result.HierStrucID = new DbKey.HierStrucID(contentData.HierStrucID);
            result.WriteToDiskFileName = contentData.WriteToDiskFileName;
            result.Configuration = contentData.Configuration;
            result.Target = contentData.Target;
            result.DataText = contentData.DataText;
            result.EncConfiguration = contentData.EncConfiguration;
            result.EncryptionKeyID = contentData.EncryptionKeyID;
            return result;
        }
    }   // End of class DbContentDataFactory

}   // End of namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
