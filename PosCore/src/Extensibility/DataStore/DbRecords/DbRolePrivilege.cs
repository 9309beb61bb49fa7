/*
 * Records one privilege for a role as three 16-bit values (type, number and access) and matches
 * only ROLE_PRIVILEGE. DbRole collects these in its Privileges list, and unlike the sibling
 * records this one carries no HierStrucID.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRolePrivilege : DbRecordBase
    {
        public DbKey.RolePrivilegeID RolePrivilegeID = new DbKey.RolePrivilegeID();
        public DbKey.RoleID RoleID = new DbKey.RoleID();
        public Int16 PrivilegeType;
        public Int16 PrivilegeNumber;
        public Int16 PrivilegeAccess;

        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "ROLE_PRIVILEGE")
                return true;
            return false;
        }
    }
}
