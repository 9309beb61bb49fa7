/*
 * Converts one raw ROLE_PRIVILEGE record into a DbRolePrivilege. It uses source directly when it
 * is that record type and otherwise looks the record up by rolePrivilegeID, which throws
 * PartNotFound on a miss.
 */
namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    internal class DbRolePrivilegeFactory {
        internal static DbRolePrivilege Create(DataStoreClient ds, long rolePrivilegeID, object source)
        {
            var retval = new DbRolePrivilege();

            RawRecords.ROLE_PRIVILEGE r = null;
            if (source is RawRecords.ROLE_PRIVILEGE)
            {
                r = ((RawRecords.ROLE_PRIVILEGE)source);
            }
            else if ((r = ds.Find_ROLE_PRIVILEGE_By_RolePrivilegeID(rolePrivilegeID)) == null)
            {
                // received request to create with key we can't find...
                string message = "'Find_ROLE_PRIVILEGE_By_RolePrivilegeID( rolePrivilegeID )' called with " + rolePrivilegeID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.ROLE_PRIVILEGE);
            }

            // Translate raw record into DB object.
            retval.RolePrivilegeID = new DbKey.RolePrivilegeID(r.RolePrivilegeID);
            // Unlike most factories here, this one copies no HierStrucID; only the two keys and
            // the three privilege values are mapped, and the privilege values are not interpreted.
            retval.RoleID = new DbKey.RoleID(r.RoleID);
            retval.PrivilegeType = r.PrivilegeType;
            retval.PrivilegeNumber = r.PrivilegeNumber;
            retval.PrivilegeAccess = r.PrivilegeAccess;

            return retval;
        }
    }
}
