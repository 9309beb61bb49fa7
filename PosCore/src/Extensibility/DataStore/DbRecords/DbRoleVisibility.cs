/*
 * Places a role, by RoleID, at a hierarchy node given by HierStrucID, with a VisibleForChildren
 * switch. It matches only ROLE_VISIBILITY, and DbRole holds these rows in its Visibility list.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRoleVisibility : DbRecordBase
    {
        public DbKey.RoleVisibilityID RoleVisibilityID = new DbKey.RoleVisibilityID();
        public DbKey.RoleID RoleID = new DbKey.RoleID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public bool VisibleForChildren;

        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "ROLE_VISIBILITY")
                return true;
            return false;
        }
    }
}
