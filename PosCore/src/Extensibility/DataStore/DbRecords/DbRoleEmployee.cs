/*
 * Links one role to one employee by their keys, under a hierarchy key, and matches only the
 * ROLE_EMPLOYEE table. Unlike privilege and visibility rows, DbRole keeps no list of these.
 */
using System;
using System;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRoleEmployee : DbRecordBase
    {
        public DbKey.RoleEmployeeID RoleEmployeeID = new DbKey.RoleEmployeeID();
        public DbKey.RoleID RoleID = new DbKey.RoleID();
        public DbKey.EmployeeID EmployeeID = new DbKey.EmployeeID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "ROLE_EMPLOYEE")
                return true;
            return false;
        }
    }
}
