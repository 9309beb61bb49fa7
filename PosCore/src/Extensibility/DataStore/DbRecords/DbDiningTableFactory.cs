namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.DINING_TABLE" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbDiningTableFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="diningTableID">
        /// The primary key for the DiningTable.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbDiningTable" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbDiningTable Create(DataStoreClient ds, int diningTableID, object source)
        {
            DbDiningTable dbDiningTable = new DbDiningTable();

            DINING_TABLE diningTable = null;

            // A supplied DINING_TABLE row bypasses the lookup; otherwise a missing row raises
            // PartNotFound.
            if (source is DINING_TABLE)
            {
                diningTable = (DINING_TABLE)source;
            }
            else if ((diningTable = ds.Find_DINING_TABLE_By_DiningTableID(diningTableID)) == null)
            {
                string errorMessage = "'Find_DINING_TABLE_By_DiningTableID( diningTableID )' called with " + diningTableID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.DINING_TABLE);
            }

            dbDiningTable.DiningTableID = new DbKey.DiningTableID(diningTable.DiningTableID);
            dbDiningTable.HierStrucID = new DbKey.HierStrucID(diningTable.HierStrucID);
            dbDiningTable.ObjectNumber = diningTable.ObjectNumber;
            dbDiningTable.Name.Initialize(ds, diningTable.NameID);
            // The class is kept as a number only; the DINING_TABLE_CLASS record is not loaded
            // here.
            dbDiningTable.DiningTableClassNum = diningTable.DiningTableClassNum;

            return dbDiningTable;
        }
    }
}
