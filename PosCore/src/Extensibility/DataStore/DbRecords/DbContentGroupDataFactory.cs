/*
 * Builds a DbContentGroupData from a CONTENT_GROUP_DATA row, which is either supplied or looked up
 * by id. The row links a content group to a content data record. After copying the row's four key
 * columns, the method loads the referenced CONTENT_DATA row and copies its columns into the nested
 * ContentData. Only a missing link row throws; a missing CONTENT_DATA row just leaves ContentData
 * unfilled.
 */
using System.Data.EMEADataSource;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbContentGroupDataFactory
    {
        // Creates a <see cref="DbContentGroupData"/> object.
        internal static DbContentGroupData Create( DataStoreClient ds, int contentGroupDataID, object source )
        {
            DbContentGroupData result = new DbContentGroupData();

            CONTENT_GROUP_DATA contentGroupData = null;
            string info;

            // A CONTENT_GROUP_DATA source is used as is and contentGroupDataID goes unread. Any
            // other value of source, null included, triggers the lookup.
            if ( source is CONTENT_GROUP_DATA )
            {
                contentGroupData = ( CONTENT_GROUP_DATA )source;
            }
            else if ( ( contentGroupData = ds.Find_CONTENT_GROUP_DATA_By_ContentGroupDataID( contentGroupDataID ) ) == null )
            {
                info = "'Find_CONTENT_GROUP_DATA_By_ContentGroupDataID( contentGroupDataID )' called with " + contentGroupDataID;
                // The exception reports PartNotFound with the CONTENT_GROUP_DATA file type and the
                // id that was not found.
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, info, RawFileType.CONTENT_GROUP_DATA );
            }

            result.ContentGroupDataID = new DbKey.ContentGroupDataID(contentGroupData.ContentGroupDataID);
            result.HierStrucID = new DbKey.HierStrucID(contentGroupData.HierStrucID);
            result.ContentGroupID = new DbKey.ContentGroupID(contentGroupData.ContentGroupID);
            // ContentDataID must be set before the lookup below, because that lookup reads it back
            // from result.
            result.ContentDataID = new DbKey.ContentDataID(contentGroupData.ContentDataID);

            // Each call to this factory makes a separate CONTENT_DATA lookup. A loop over many
            // link rows therefore makes one such lookup per row.
            CONTENT_DATA contentData = ds.Find_CONTENT_DATA_By_ContentDataID( result.ContentDataID );
            // When the referenced row is absent, the method still returns normally, with the four
            // key fields set and ContentData left as constructed.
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
    }   // End of class DbContentGroupDataFactory

}   // End of namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
