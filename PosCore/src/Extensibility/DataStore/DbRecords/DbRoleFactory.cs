namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System.Collections.Generic;

    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.ROLE" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbRoleFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="roleID">
        /// The primary key for the Role.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbRole" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbRole Create(DataStoreClient ds, long roleID, object source)
        {
            DbRole dbRole = new DbRole();

            RawRecords.ROLE role = null;

            // When source is supplied, roleID is still used for the child lookups below, so the
            // two must refer to the same role.
            if (source is RawRecords.ROLE)
            {
                role = (RawRecords.ROLE)source;
            }
            else if ((role = ds.Find_ROLE_By_RoleID(roleID)) == null)
            {
                string message = "'Find_ROLE_By_RoleID( roleID )' called with " + roleID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.ROLE);
            }

            dbRole.RoleID = new DbKey.RoleID(role.RoleID);
            dbRole.HierStrucID = new DbKey.HierStrucID(role.HierStrucID);
            dbRole.ObjectNumber = role.ObjectNumber;
            // Name is resolved through a separate read by NameID, so the data store is consulted
            // even when the raw row was supplied.
            dbRole.Name.Initialize(ds, role.NameID);
            dbRole.RoleType = role.RoleType;
            dbRole.RoleLevel = role.RoleLevel;

            // Child lists are queried by the caller's roleID, not by role.RoleID read from the
            // row.
            List<ROLE_PRIVILEGE> ROLE_PRIVILEGEs = ds.Find_ROLE_PRIVILEGE_List_By_RoleID(roleID);
            // The list is always created, so a role with no privilege rows gets an empty list
            // rather than null.
            dbRole.Privileges = new List<DbRolePrivilege>();
            foreach (ROLE_PRIVILEGE rolePrivilege in ROLE_PRIVILEGEs)
            {
                DbRolePrivilege dbRolePrivilege = new DbRolePrivilege();
                // The child is added before its fields are set; an exception partway through
                // leaves a partly filled entry in the list, though the whole record is then
                // abandoned.
                dbRole.Privileges.Add(dbRolePrivilege);

                dbRolePrivilege.RolePrivilegeID = new DbKey.RolePrivilegeID(rolePrivilege.RolePrivilegeID);
                dbRolePrivilege.RoleID = new DbKey.RoleID(rolePrivilege.RoleID);
                dbRolePrivilege.PrivilegeType = rolePrivilege.PrivilegeType;
                dbRolePrivilege.PrivilegeNumber = rolePrivilege.PrivilegeNumber;
                dbRolePrivilege.PrivilegeAccess = rolePrivilege.PrivilegeAccess;
            }

            List<ROLE_VISIBILITY> ROLE_VISIBILITYs = ds.Find_ROLE_VISIBILITY_List_By_RoleID(roleID);
            // As with privileges, an empty visibility result still yields an empty, non-null list.
            dbRole.Visibility = new List<DbRoleVisibility>();
            foreach (ROLE_VISIBILITY roleVisibility in ROLE_VISIBILITYs)
            {
                DbRoleVisibility dbRoleVisibility = new DbRoleVisibility();
                dbRole.Visibility.Add(dbRoleVisibility);

                dbRoleVisibility.RoleVisibilityID = new DbKey.RoleVisibilityID(roleVisibility.RoleVisibilityID);
                dbRoleVisibility.RoleID = new DbKey.RoleID(roleVisibility.RoleID);
                dbRoleVisibility.HierStrucID = new DbKey.HierStrucID(roleVisibility.HierStrucID);
                dbRoleVisibility.VisibleForChildren = roleVisibility.VisibleForChildren;
            }

            return dbRole;
        }
    }
}
