/*
 * Builds a role record from a raw ROLE row together with its privilege and visibility rows, which
 * Create fetches from the DataStoreClient by role ID. The child records are built inline with the
 * same field mapping as DbRolePrivilege.Create and DbRoleVisibility.Create. A field added to one
 * of those mappings has to be added here as well. ReferencesFile answers true for the main file
 * and for both child files, the same three files Create reads.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbRole : DbRecordBase
   {
      /// <summary>
      /// Matches without regard to case, so "role_visibility" upper-cases to a match.
      /// ROLE_PRIVILEGE and ROLE_VISIBILITY also match DbRolePrivilege and DbRoleVisibility, so a
      /// single file name can point at more than one record type.
      /// </summary>
      static public bool ReferencesFile(string args)
      {
         if (args.ToUpper() == "ROLE") { return true; }
         if (args.ToUpper() == "ROLE_PRIVILEGE") { return true; }
         if (args.ToUpper() == "ROLE_VISIBILITY") { return true; }
         return false;
      }

      // Attributes
       public DbKey.RoleID RoleID;		// PKeyUI
       public DbKey.HierStrucID HierStrucID;		// FKey
       public int ObjectNumber;		// Counter
       public DbStringEntry Name;		// StringID
       public int RoleType;		// Int2
       public int RoleLevel;		// Int2

      // children
       public List<DbRolePrivilege> Privileges = new List<DbRolePrivilege>();
       public List<DbRoleVisibility> Visibility = new List<DbRoleVisibility>();

      public override int GetObjectNumber() { return this.ObjectNumber; }
      public override bool SupportsObjectNumber() { return true; }

      public override DbStringEntry GetName() { return this.Name; } 
      public override bool SupportsName() { return true; }

      // Read as a normal object (fetches children)  
        internal static DbRole Create(DataStoreClient ds, long roleID, object source)
        {
            // The type check runs before any child lookup, so a wrong or null source throws
            // PartNotFound without reading the privilege or visibility files.
            DbRole result = new DbRole();
            // main
            if (source is RawRecords.ROLE)
            {
                RawRecords.ROLE raw = (RawRecords.ROLE)source;
                result.RoleID = new DbKey.RoleID(raw.RoleID);
                result.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                result.ObjectNumber = raw.ObjectNumber;
                result.Name.Initialize(ds, raw.NameID);
                result.RoleType = raw.RoleType;
                result.RoleLevel = raw.RoleLevel;
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "ROLE", RawFileType.ROLE); }

            // Looked up by the roleID argument, not by raw.RoleID; the two must match for the
            // children to belong to this role. If there are no rows, the list stays empty.
            List<RawRecords.ROLE_PRIVILEGE> cPrivileges = ds.Find_ROLE_PRIVILEGE_List_By_RoleID(roleID);
            result.Privileges = new List<DbRolePrivilege>();
            foreach (RawRecords.ROLE_PRIVILEGE rawchild in cPrivileges)
            {
                // DbRolePrivilege is a class, so filling it after Add still updates the entry held
                // in the list.
                DbRolePrivilege dbChild = new DbRolePrivilege();
                result.Privileges.Add(dbChild);
                dbChild.RolePrivilegeID = new DbKey.RolePrivilegeID(rawchild.RolePrivilegeID);
                dbChild.RoleID = new DbKey.RoleID(rawchild.RoleID);
                dbChild.PrivilegeType = rawchild.PrivilegeType;
                dbChild.PrivilegeNumber = rawchild.PrivilegeNumber;
                dbChild.PrivilegeAccess = rawchild.PrivilegeAccess;
            }
            // Each visibility row carries its own HierStrucID and VisibleForChildren flag, and
            // both are copied per row.
            List<RawRecords.ROLE_VISIBILITY> cVisibility = ds.Find_ROLE_VISIBILITY_List_By_RoleID(roleID);
            result.Visibility = new List<DbRoleVisibility>();
            foreach (RawRecords.ROLE_VISIBILITY rawchild in cVisibility)
            {
                DbRoleVisibility dbChild = new DbRoleVisibility();
                result.Visibility.Add(dbChild);
                dbChild.RoleVisibilityID = new DbKey.RoleVisibilityID(rawchild.RoleVisibilityID);
                dbChild.RoleID = new DbKey.RoleID(rawchild.RoleID);
                dbChild.HierStrucID = new DbKey.HierStrucID(rawchild.HierStrucID);
                dbChild.VisibleForChildren = rawchild.VisibleForChildren;
            }
            return result;
        }
   }
}
