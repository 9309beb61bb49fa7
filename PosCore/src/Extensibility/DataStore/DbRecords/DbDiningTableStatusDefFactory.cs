namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.DINING_TABLE_STATUS_DEF" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbDiningTableStatusDefFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="diningTableStatusDefID">
        /// The primary key for the DiningTableStatusDef.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbDiningTableStatusDef" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbDiningTableStatusDef Create(DataStoreClient ds, int diningTableStatusDefID, object source)
        {
            DbDiningTableStatusDef dbDiningTableStatusDef = new DbDiningTableStatusDef();

            DINING_TABLE_STATUS_DEF diningTableStatusDef = null;

            // A supplied DINING_TABLE_STATUS_DEF row bypasses the lookup; otherwise a missing row
            // raises PartNotFound.
            if (source is DINING_TABLE_STATUS_DEF)
            {
                diningTableStatusDef = (DINING_TABLE_STATUS_DEF)source;
            }
            else if ((diningTableStatusDef = ds.Find_DINING_TABLE_STATUS_DEF_By_DiningTableStatusDefID(diningTableStatusDefID)) == null)
            {
                string errorMessage = "'Find_DINING_TABLE_STATUS_DEF_By_DiningTableStatusDefID( diningTableStatusDefID )' called with " + diningTableStatusDefID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.DINING_TABLE_STATUS_DEF);
            }

            // The same field mapping is repeated in DbDiningTableStatusDefSetFactory for each
            // child definition; a field added here must be added there as well.
            dbDiningTableStatusDef.DiningTableStatusDefID = new DbKey.DiningTableStatusDefID(diningTableStatusDef.DiningTableStatusDefID);
            dbDiningTableStatusDef.DiningTableStatusDefSetID = new DbKey.DiningTableStatusDefSetID(diningTableStatusDef.DiningTableStatusDefSetID);
            // The name is resolved through a separate read by NameID.
            dbDiningTableStatusDef.Name.Initialize(ds, diningTableStatusDef.NameID);
            dbDiningTableStatusDef.StatusDefIndex = diningTableStatusDef.StatusDefIndex;
            dbDiningTableStatusDef.HierStrucID = new DbKey.HierStrucID(diningTableStatusDef.HierStrucID);
            dbDiningTableStatusDef.ObjectKey = diningTableStatusDef.ObjectKey;
            dbDiningTableStatusDef.OverrideImageName = diningTableStatusDef.OverrideImageName;
            dbDiningTableStatusDef.OverrideColor = diningTableStatusDef.OverrideColor;
            dbDiningTableStatusDef.OptionBits = new Bits(diningTableStatusDef.OptionBits);
            dbDiningTableStatusDef.OverrideFgndColor = diningTableStatusDef.OverrideFgndColor;


            return dbDiningTableStatusDef;
        }
    }
}
