using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbCondimentSetCondiment.
    /// </summary>
    internal class DbCondimentSetCondimentFactory
    {
        /// <summary>
        /// Create an instance of DbCondimentSetCondiment from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="condimentSetCondID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbCondimentSetCondiment built from the referenced data.</returns>
        internal static DbCondimentSetCondiment Create( DataStoreClient ds, long condimentSetCondID, object source )
        {
            // The key is a long here, unlike the int keys of the combo factories, so callers must
            // pass the wider type.
            DbCondimentSetCondiment change = new DbCondimentSetCondiment();
            CONDIMENT_SET_CONDIMENT record = null;
            // A CONDIMENT_SET_CONDIMENT source skips the lookup and the key is ignored; a missing
            // row raises PartNotFound.
            if (source is CONDIMENT_SET_CONDIMENT)
                record = (CONDIMENT_SET_CONDIMENT)source;
            else if ((record = ds.Find_CONDIMENT_SET_CONDIMENT_By_CondimentSetCondID(condimentSetCondID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_CONDIMENT_SET_CONDIMENT_By_CondimentSetCondID( condimentSetCondID )' called with " + condimentSetCondID, RawFileType.CONDIMENT_SET_CONDIMENT);

            change.CondimentSetCondID = new DbKey.CondimentSetCondID( record.CondimentSetCondID );
            // Bits wraps the raw option value so flags are read through it rather than as a
            // number.
            change.OptionBits = new Bits( record.OptionBits );
            change.DefaultCount = record.DefaultCount;
            change.PriceLevel = record.PriceLevel;
            change.SortOrder = record.SortOrder;
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            // Parent set key; this row is also produced inline by the condiment set factory, so
            // field changes belong in both places.
            change.CondimentSetID = new DbKey.CondimentSetID( record.CondimentSetID );
            change.DefLevel = record.DefLevel;
            change.MenuItemMasterObjNum = record.MenuItemMasterObjNum;
            return change;
        }
    }
}
