namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.PRINT_CLASS" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbPrintClassFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="printClassID">
        /// The primary key for the PrintClass.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbPrintClass" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbPrintClass Create(DataStoreClient ds, long printClassID, object source)
        {
            DbPrintClass dbPrintClass = new DbPrintClass();

            PRINT_CLASS printClass = null;

            // A supplied PRINT_CLASS row bypasses the lookup; otherwise a missing row raises
            // PartNotFound.
            if (source is PRINT_CLASS)
            {
                printClass = (PRINT_CLASS)source;
            }
            else if ((printClass = ds.Find_PRINT_CLASS_By_PrintClassID(printClassID)) == null)
            {
                string errorMessage = "'Find_PRINT_CLASS_By_PrintClassID( printClassID )' called with " + printClassID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.PRINT_CLASS);
            }

            dbPrintClass.PrintClassID = new DbKey.PrintClassID(printClass.PrintClassID);
            dbPrintClass.HierStrucID = new DbKey.HierStrucID(printClass.HierStrucID);
            dbPrintClass.Name.Initialize(ds, printClass.NameID);
            dbPrintClass.ObjectNumber = printClass.ObjectNumber;
            dbPrintClass.OptionBits = new Bits(printClass.OptionBits);
            dbPrintClass.OrderDeviceOutput = printClass.OrderDeviceOutput;
            // The routing group is kept by object number only, not as a loaded record or database
            // key.
            dbPrintClass.RoutingGroupObjNum = printClass.RoutingGroupObjNum;

            return dbPrintClass;
        }
    }
}
