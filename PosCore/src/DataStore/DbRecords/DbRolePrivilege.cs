/*
 * Maps a raw ROLE_PRIVILEGE row into one privilege entry of a role, holding type, number and
 * access level as shorts. DbRole builds the same entries inline when it loads a role, so the two
 * mappings must stay in step.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbRolePrivilege : DbRecordBase
   {
      static public bool ReferencesFile(string args)
      {
         if (args.ToUpper() == "ROLE_PRIVILEGE") { return true; }
         return false;
      }

      // Attributes
       public DbKey.RolePrivilegeID RolePrivilegeID;		// CsnUI
       public DbKey.RoleID RoleID;		// CFKey
       /// <summary>
       /// The three privilege values are copied as shorts with no range checks.
       /// </summary>
       public short PrivilegeType;		// u_int2
       public short PrivilegeNumber;		// u_int2
       public short PrivilegeAccess;		// u_int2

        /// <summary>
        /// Throws PartNotFound for null or any source other than a RawRecords.ROLE_PRIVILEGE;
        /// otherwise it copies the key, the role link and the three privilege values.
        /// </summary>
        internal static DbRolePrivilege Create(DataStoreClient ds, long rolePrivilegeID, object source)
        {
            DbRolePrivilege result = new DbRolePrivilege();
            if (source is RawRecords.ROLE_PRIVILEGE)
            {
                RawRecords.ROLE_PRIVILEGE raw = (RawRecords.ROLE_PRIVILEGE)source;
                result.RolePrivilegeID = new DbKey.RolePrivilegeID(raw.RolePrivilegeID);
                result.RoleID = new DbKey.RoleID(raw.RoleID);
                result.PrivilegeType = raw.PrivilegeType;
                result.PrivilegeNumber = raw.PrivilegeNumber;
                result.PrivilegeAccess = raw.PrivilegeAccess;
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "ROLE_PRIVILEGE", RawFileType.ROLE_PRIVILEGE); }

            return result;
        }
    }
}
