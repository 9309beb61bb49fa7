namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.ROLE_EMPLOYEE" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbRoleEmployeeFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="roleEmployeeID">
        /// The primary key for the Role Employee.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbRoleEmployee" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbRoleEmployee Create(DataStoreClient ds, long roleEmployeeID, object source)
        {
            // The record is built before the raw row is resolved, but it is only returned after
            // every field is filled; a missing row throws and the empty instance is discarded.
            DbRoleEmployee dbRoleEmployee = new DbRoleEmployee();

            RawRecords.ROLE_EMPLOYEE roleEmployee = null;

            // A caller that already holds the raw row passes it here to skip a second lookup; any
            // other object, including null, falls through to a lookup by key, so a wrong-typed
            // source is silently ignored rather than rejected.
            if (source is RawRecords.ROLE_EMPLOYEE)
            {
                roleEmployee = (RawRecords.ROLE_EMPLOYEE)source;
            }
            else if ((roleEmployee = ds.Find_ROLE_EMPLOYEE_By_RoleEmployeeID(roleEmployeeID)) == null)
            {
                string message = "'Find_ROLE_EMPLOYEE_By_RoleEmployeeID( roleEmployeeID )' called with " + roleEmployeeID;
                // A missing row is a hard failure rather than a null result, so callers never
                // receive a partially initialized record.
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, message, RawFileType.ROLE_EMPLOYEE);
            }

            // Every field is a key wrapper; the record carries no names or children, so no further
            // reads are needed.
            dbRoleEmployee.RoleEmployeeID = new DbKey.RoleEmployeeID(roleEmployee.RoleEmployeeID);
            dbRoleEmployee.RoleID = new DbKey.RoleID(roleEmployee.RoleID);
            dbRoleEmployee.EmployeeID = new DbKey.EmployeeID(roleEmployee.EmployeeID);
            dbRoleEmployee.HierStrucID = new DbKey.HierStrucID(roleEmployee.HierStrucID);

            return dbRoleEmployee;
        }
    }
}
