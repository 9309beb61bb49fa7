namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// This class represents a table for an OpsDatabaseTablesChangedEventArgs.
    /// </summary>
    [APIIgnoreClass()]
    public class DatabaseTableData
    {
        /// <summary>
        /// Gets the name of the database table.
        /// </summary>
        public string TableName { get; private set; }

        /// <summary>
        /// Gets the HierStrucID that was affected by the database table change.
        /// </summary>
        public long HierStrucID { get; private set; }

        /// <summary>
        /// Internal, so only this assembly creates entries. Both values are fixed after
        /// construction.
        /// </summary>
        internal DatabaseTableData(string table, long hierStrucID)
        {
            TableName = table;
            HierStrucID = hierStrucID;
        }
    }
}
