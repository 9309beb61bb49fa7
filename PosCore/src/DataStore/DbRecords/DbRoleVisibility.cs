/*
 * Maps a raw ROLE_VISIBILITY row into one visibility entry of a role: the hierarchy level it
 * applies to and whether it extends to child levels. DbRole copies the same four fields inline
 * when it loads a role, so the two mappings must stay in step.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
   public class DbRoleVisibility : DbRecordBase
   {
      static public bool ReferencesFile(string args)
      {
         if (args.ToUpper() == "ROLE_VISIBILITY") { return true; }
         return false;
      }

      // Attributes
       public DbKey.RoleVisibilityID RoleVisibilityID;		// CsnUI
       public DbKey.RoleID RoleID;		// CFKey
       public DbKey.HierStrucID HierStrucID;		// FKey
       public bool VisibleForChildren;		// MBool

        /// <summary>
        /// Null or any source other than a RawRecords.ROLE_VISIBILITY throws PartNotFound;
        /// otherwise each field is copied once.
        /// </summary>
        internal static DbRoleVisibility Create(DataStoreClient ds, long roleVisibilityID, object source)
        {
            DbRoleVisibility result = new DbRoleVisibility();
            if (source is RawRecords.ROLE_VISIBILITY)
            {
                RawRecords.ROLE_VISIBILITY raw = (RawRecords.ROLE_VISIBILITY)source;
                result.RoleVisibilityID = new DbKey.RoleVisibilityID(raw.RoleVisibilityID);
                result.RoleID = new DbKey.RoleID(raw.RoleID);
                result.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                result.VisibleForChildren = raw.VisibleForChildren;
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "ROLE_VISIBILITY", RawFileType.ROLE_VISIBILITY); }

            return result;
        }

    }
}
