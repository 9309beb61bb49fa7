namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    using System.Collections.Generic;

    using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

    /// <summary>
    /// Creates DB Records from <see cref="RawRecords.DINING_TABLE_STATUS_DEF_SET" />s, reading raw data files as necessary.  
    /// </summary>
    internal class DbDiningTableStatusDefSetFactory
    {
        /// <summary>
        /// Create the DB Record, with all it's children, from a raw record and database reads as necessary.
        /// </summary>
        /// <param name="ds">
        /// The <see cref="DataStoreClient" /> associated with the current transaction.
        /// </param>
        /// <param name="diningTableStatusDefSetID">
        /// The primary key for the DiningTableStatusDefSet.
        /// </param>
        /// <param name="source">
        /// The raw database record if already read from the database, otherwise null.
        /// </param>
        /// <returns>
        /// An initialized <see cref="DbDiningTableStatusDefSet" />, possibly with children.
        /// </returns>
        /// <exception cref="DataStoreFailedException">
        /// The raw recored is missing a required field, or one of the reads failed. 
        /// </exception>
        internal static DbDiningTableStatusDefSet Create(DataStoreClient ds, int diningTableStatusDefSetID, object source)
        {
            DbDiningTableStatusDefSet dbDiningTableStatusDefSet = new DbDiningTableStatusDefSet();

            DINING_TABLE_STATUS_DEF_SET diningTableStatusDefSet = null;

            // A supplied DINING_TABLE_STATUS_DEF_SET row bypasses the lookup;
            // diningTableStatusDefSetID is still used for the child query, so both must name the
            // same set.
            if (source is DINING_TABLE_STATUS_DEF_SET)
            {
                diningTableStatusDefSet = (DINING_TABLE_STATUS_DEF_SET)source;
            }
            else if ((diningTableStatusDefSet = ds.Find_DINING_TABLE_STATUS_DEF_SET_By_DiningTableStatusDefSetID(diningTableStatusDefSetID)) == null)
            {
                string errorMessage = "'Find_DINING_TABLE_STATUS_DEF_SET_By_DiningTableStatusDefSetID( diningTableStatusDefSetID )' called with " + diningTableStatusDefSetID;
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, errorMessage, RawFileType.DINING_TABLE_STATUS_DEF_SET);
            }

            dbDiningTableStatusDefSet.DiningTableStatusDefSetID = new DbKey.DiningTableStatusDefSetID(diningTableStatusDefSet.DiningTableStatusDefSetID);
            // The set's own name stays an unresolved key, while each child definition below has
            // its name resolved.
            dbDiningTableStatusDefSet.NameID = new DbKey.StringNumberID(diningTableStatusDefSet.NameID);
            dbDiningTableStatusDefSet.ObjectNumber = diningTableStatusDefSet.ObjectNumber;
            dbDiningTableStatusDefSet.HierStrucID = new DbKey.HierStrucID(diningTableStatusDefSet.HierStrucID);
            // DefaultIndex and DisabledIndex are copied as stored; nothing here checks that they
            // match a StatusDefIndex among the children.
            dbDiningTableStatusDefSet.DefaultIndex = diningTableStatusDefSet.DefaultIndex;
            dbDiningTableStatusDefSet.DisabledIndex = diningTableStatusDefSet.DisabledIndex;

            // Children are queried by the caller's key, not by the ID read from the row.
            List<DINING_TABLE_STATUS_DEF> DINING_TABLE_STATUS_DEFs = ds.Find_DINING_TABLE_STATUS_DEF_List_By_DiningTableStatusDefSetID(diningTableStatusDefSetID);
            // The list is always created, so a set with no definitions yields an empty list rather
            // than null.
            dbDiningTableStatusDefSet.StatusDefinitions = new List<DbDiningTableStatusDef>();
            foreach (DINING_TABLE_STATUS_DEF diningTableStatusDef in DINING_TABLE_STATUS_DEFs)
            {
                // This duplicates the mapping in DbDiningTableStatusDefFactory instead of calling
                // it, so the two must be kept in step.
                DbDiningTableStatusDef dbDiningTableStatusDef = new DbDiningTableStatusDef();
                dbDiningTableStatusDefSet.StatusDefinitions.Add(dbDiningTableStatusDef);

                dbDiningTableStatusDef.DiningTableStatusDefID = new DbKey.DiningTableStatusDefID(diningTableStatusDef.DiningTableStatusDefID);
                dbDiningTableStatusDef.DiningTableStatusDefSetID = new DbKey.DiningTableStatusDefSetID(diningTableStatusDef.DiningTableStatusDefSetID);
                dbDiningTableStatusDef.Name.Initialize(ds, diningTableStatusDef.NameID);
                dbDiningTableStatusDef.StatusDefIndex = diningTableStatusDef.StatusDefIndex;
                dbDiningTableStatusDef.HierStrucID = new DbKey.HierStrucID(diningTableStatusDef.HierStrucID);
                dbDiningTableStatusDef.ObjectKey = diningTableStatusDef.ObjectKey;
                dbDiningTableStatusDef.OverrideImageName = diningTableStatusDef.OverrideImageName;
                dbDiningTableStatusDef.OverrideColor = diningTableStatusDef.OverrideColor;
                dbDiningTableStatusDef.OptionBits = new Bits(diningTableStatusDef.OptionBits);
                dbDiningTableStatusDef.OverrideFgndColor = diningTableStatusDef.OverrideFgndColor;
            }

            return dbDiningTableStatusDefSet;
        }
    }
}
