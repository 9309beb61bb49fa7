/*
 * Converts one raw ROLE_VISIBILITY record into a DbRoleVisibility. It uses source directly when it
 * is that record type and otherwise looks the record up by roleVisibilityID, which throws
 * PartNotFound on a miss.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbRoleVisibilityFactory {
        internal static DbRoleVisibility Create(DataStoreClient ds, long roleVisibilityID, object source)
        {
            var retval = new DbRoleVisibility();

            RawRecords.ROLE_VISIBILITY r = null;
            // A null source is not of this type, so it falls through to the lookup by key.
            if (source is RawRecords.ROLE_VISIBILITY)
            {
                r = ((RawRecords.ROLE_VISIBILITY)source);
            }
            else if ((r = ds.Find_ROLE_VISIBILITY_By_RoleVisibilityID(roleVisibilityID)) == null)
            {
                // received request to create with key we can't find...
                string message = "'Find_ROLE_VISIBILITY_By_RoleVisibilityID( roleVisibilityID )' called with " + roleVisibilityID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.ROLE_VISIBILITY);
            }

            // Translate raw record into DB object.
            retval.RoleVisibilityID = new DbKey.RoleVisibilityID(r.RoleVisibilityID);
            retval.RoleID = new DbKey.RoleID(r.RoleID);
            retval.HierStrucID = new DbKey.HierStrucID(r.HierStrucID);
            // VisibleForChildren is copied as stored; nothing here evaluates whether it applies
            // below HierStrucID.
            retval.VisibleForChildren = r.VisibleForChildren;

            return retval;
        }
    }
}
