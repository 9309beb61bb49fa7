namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.DINING_TABLE_CLASS" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbDiningTableClassFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="diningTableClassID">
        /// The primary key for the DiningTableClass.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbDiningTableClass" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbDiningTableClass Create(DataStoreClient ds, int diningTableClassID, object source)
        {
            DbDiningTableClass dbDiningTableClass = new DbDiningTableClass();

            DINING_TABLE_CLASS diningTableClass = null;

            // A supplied DINING_TABLE_CLASS row bypasses the lookup; otherwise a missing row
            // raises PartNotFound.
            if (source is DINING_TABLE_CLASS)
            {
                diningTableClass = (DINING_TABLE_CLASS)source;
            }
            else if ((diningTableClass = ds.Find_DINING_TABLE_CLASS_By_DiningTableClassID(diningTableClassID)) == null)
            {
                string errorMessage = "'Find_DINING_TABLE_CLASS_By_DiningTableClassID( diningTableClassID )' called with " + diningTableClassID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.DINING_TABLE_CLASS);
            }

            dbDiningTableClass.DiningTableClassID = new DbKey.DiningTableClassID(diningTableClass.DiningTableClassID);
            // Unlike most records, the name is kept as an unresolved string key, so this factory
            // makes no name read.
            dbDiningTableClass.NameID = new DbKey.StringNumberID(diningTableClass.NameID);
            dbDiningTableClass.ObjectNumber = diningTableClass.ObjectNumber;
            dbDiningTableClass.HierStrucID = new DbKey.HierStrucID(diningTableClass.HierStrucID);
            dbDiningTableClass.MinimumCovers = diningTableClass.MinimumCovers;
            // The cover limits are copied as stored, with no check that the minimum does not
            // exceed the maximum.
            dbDiningTableClass.MaximumCovers = diningTableClass.MaximumCovers;
            dbDiningTableClass.DefaultImageName = diningTableClass.DefaultImageName;
            dbDiningTableClass.DefaultColor = diningTableClass.DefaultColor;
            dbDiningTableClass.DefaultFgndColor = diningTableClass.DefaultFgndColor;
            // The status definition set is referenced by number only; it is loaded by its own
            // factory.
            dbDiningTableClass.DiningTableStatusDefSetNum = diningTableClass.DiningTableStatusDefSetNum;


            return dbDiningTableClass;
        }
    }
}
