namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Creates no DB Records from <see cref="RawRecords.ROLE_PRIVILEGE_SET" />s, because they don't exist! 
    /// </summary>
    /// <remarks>
    /// This is a rare exception to the general rule that every raw table is read into a DB record.
    /// </remarks>
    internal class DbRolePrivilegeSetFactory
    {
        /// <summary>
        /// 'Give me an DB record for the following RawRecords.ROLE_PRIVILEGE_SET.'
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="id">
        /// The primary key for the corresponding Privilege object.  
        /// </param>
        /// <param name="source">
        /// Nominally the raw data record, but is set to null if no record exists for the primary key. 
        /// </param>
        /// <returns>
        /// DbRolePrivilegeSet.
        /// </returns>
        /// <remarks>
        /// This factory class is atypical, and returns a new default DbRolePrivilegeSet unconditionally.
        /// </remarks>
        internal static DbRolePrivilegeSet Create(DataStoreClient ds, long id, object source)
        {
            // No lookup is made and no failure is raised, whatever id or source is passed; ds, id
            // and source are ignored.
            return new DbRolePrivilegeSet();
        }
    }
}
