/*
 * Builds a DbContentType from a CONTENT_TYPE row that is either passed in or looked up by id, and
 * throws PartNotFound if no row exists. The row's columns are copied one to one.
 */
using System.Data.EMEADataSource;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbContentTypeFactory
    {
        // Creates a <see cref="DbContentType"/> object.
        internal static DbContentType Create( DataStoreClient ds, int contentTypeID, object source )
        {
            DbContentType result = new DbContentType();

            CONTENT_TYPE contentType = null;

            // When source already is the CONTENT_TYPE row, contentTypeID is not used. Null or any
            // other type causes the lookup.
            if ( source is CONTENT_TYPE )
            {
                contentType = ( CONTENT_TYPE )source;
            }
            else if ( ( contentType = ds.Find_CONTENT_TYPE_By_ContentTypeID( contentTypeID ) ) == null )
            {
                string info = "'Find_CONTENT_TYPE_By_ContentTypeID( contentTypeID )' called with " + contentTypeID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, info, RawFileType.CONTENT_TYPE );
            }

            result.ContentTypeID = new DbKey.ContentTypeID(contentType.ContentTypeID);
            result.Description = contentType.Description;
            result.ConfigurationType = contentType.ConfigurationType;
            result.LoadType = contentType.LoadType;
            result.Comments = contentType.Comments;
            result.Source = contentType.Source;
            // NameID is kept only as a StringNumberID key; the name text itself is not loaded
            // here.
            result.NameID = new DbKey.StringNumberID(contentType.NameID);
            return result;
        }
    }   // End of class DbContentTypeFactory

}   // End of namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
