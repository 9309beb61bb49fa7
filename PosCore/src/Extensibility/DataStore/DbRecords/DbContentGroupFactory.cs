/*
 * Builds a DbContentGroup from a CONTENT_GROUP row, which is supplied or looked up by id. The
 * method then loads every CONTENT_GROUP_DATA link row for the group into the ContentGroupData
 * list. Each child gets only its four key columns; no child's CONTENT_DATA is fetched here. A
 * missing group row throws; a group with no links ends up with an empty list.
 */
using System.Collections.Generic;
using System.Data.EMEADataSource;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbContentGroupFactory
    {
        // Creates a <see cref="DbContentGroup"/> object.
        internal static DbContentGroup Create( DataStoreClient ds, int contentGroupID, object source )
        {
            DbContentGroup result = new DbContentGroup();

            CONTENT_GROUP contentGroup = null;

            // Supplying the CONTENT_GROUP row as source skips the group lookup. Any other source,
            // including null, falls back to finding the group by contentGroupID.
            if ( source is CONTENT_GROUP )
            {
                contentGroup = ( CONTENT_GROUP )source;
            }
            else if ( ( contentGroup = ds.Find_CONTENT_GROUP_By_ContentGroupID( contentGroupID ) ) == null )
            {
                string info = "'Find_CONTENT_GROUP_By_ContentGroupID( contentGroupID )' called with " + contentGroupID;
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, info, RawFileType.CONTENT_GROUP );
            }

            result.ContentGroupID = new DbKey.ContentGroupID(contentGroup.ContentGroupID);
            result.HierStrucID = new DbKey.HierStrucID(contentGroup.HierStrucID);
            result.Name = contentGroup.Name;
            result.GroupType = contentGroup.GroupType;
            result.Description = contentGroup.Description;
            // OwnerServiceID is wrapped as a ServiceID key; Data and Options are passed through
            // unchanged.
            result.OwnerServiceID = new DbKey.ServiceID(contentGroup.OwnerServiceID);
            result.Data = contentGroup.Data;
            result.Options = contentGroup.Options;

            // The child rows are fetched with the contentGroupID argument exactly as passed in,
            // not with the id read from the group row.
            List<CONTENT_GROUP_DATA> contentGroupData = ds.Find_CONTENT_GROUP_DATA_List_By_ContentGroupID( contentGroupID );
            result.ContentGroupData = new List<DbContentGroupData>( );
            // The list is always replaced with a new one, so a group with zero link rows gets an
            // empty list rather than null. Entries keep the order in which the data store returns
            // them.
            foreach ( CONTENT_GROUP_DATA record in contentGroupData )
            {
                DbContentGroupData dbContentGroupData = new DbContentGroupData();
                result.ContentGroupData.Add( dbContentGroupData );
                dbContentGroupData.ContentGroupDataID = new DbKey.ContentGroupDataID(record.ContentGroupDataID);
                dbContentGroupData.HierStrucID = new DbKey.HierStrucID(record.HierStrucID);
                dbContentGroupData.ContentGroupID = new DbKey.ContentGroupID(record.ContentGroupID);
                dbContentGroupData.ContentDataID = new DbKey.ContentDataID(record.ContentDataID);
            }
            return result;
        }
    }   // End of class DbContentGroupFactory

}   // End of namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
