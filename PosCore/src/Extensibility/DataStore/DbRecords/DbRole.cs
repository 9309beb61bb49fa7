/*
 * Holds one role with a type and a level, and two child lists, Privileges and Visibility, both
 * created empty. ReferencesFile claims the ROLE table and the ROLE_PRIVILEGE and ROLE_VISIBILITY
 * tables of those children. The overrides expose object number and name to DbRecordBase.
 */
using System;
using System.Collections.Generic;
using System;
using System.Collections.Generic;
using Elmetor.Data.BusinessEntities;
using System.Data.SqlClient;
using Elmetor.Platform.Cal;
using Elmetor.PosCore.Extensibility.DataStore;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRole : DbRecordBase
    {
        public DbKey.RoleID RoleID = new DbKey.RoleID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public int ObjectNumber;
        public DbStringEntry Name = new DbStringEntry();
        public int RoleType;
        public int RoleLevel;

        public List<DbRolePrivilege> Privileges = new List<DbRolePrivilege>();
        public List<DbRoleVisibility> Visibility = new List<DbRoleVisibility>();

        /// <summary>
        /// Three names match. ROLE_EMPLOYEE does not, since DbRoleEmployee matches those link rows
        /// and no list of them is held here.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            if (args.ToUpper() == "ROLE")
                return true;
            if (args.ToUpper() == "ROLE_PRIVILEGE")
                return true;
            if (args.ToUpper() == "ROLE_VISIBILITY")
                return true;
            return false;
        }


        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }

        public override bool SupportsName()
        {
            return true;
        }
    }
}
