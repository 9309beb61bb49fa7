/*
 * Maps a raw ROLE_EMPLOYEE row into a record that ties a role to an employee at a hierarchy level,
 * with each link wrapped in its DbKey type. Create rejects any other source type with
 * PartNotFound, then copies the four keys.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbRoleEmployee : DbRecordBase
   {
      static public bool ReferencesFile(string args)
      {
         if (args.ToUpper() == "ROLE_EMPLOYEE") { return true; }
         return false;
      }

      // Attributes
       public DbKey.RoleEmployeeID RoleEmployeeID;		// CsnUI
       public DbKey.RoleID RoleID;		// CFKey
       public DbKey.EmployeeID EmployeeID;		// CFKey
       public DbKey.HierStrucID HierStrucID;		// CFKey

        /// <summary>
        /// Null or a different raw type throws. The role and employee rows it points at are not
        /// looked up, so an ID with no matching row passes through unchanged.
        /// </summary>
        internal static DbRoleEmployee Create(DataStoreClient ds, long roleEmployeeID, object source)
        {
            DbRoleEmployee result = new DbRoleEmployee();
            if (source is RawRecords.ROLE_EMPLOYEE)
            {
                RawRecords.ROLE_EMPLOYEE raw = (RawRecords.ROLE_EMPLOYEE)source;
                result.RoleEmployeeID = new DbKey.RoleEmployeeID(raw.RoleEmployeeID);
                result.RoleID = new DbKey.RoleID(raw.RoleID);
                result.EmployeeID = new DbKey.EmployeeID(raw.EmployeeID);
                result.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
            }
            else { throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "ROLE_EMPLOYEE", RawFileType.ROLE_EMPLOYEE); }

            return result;
        }
    }
}
