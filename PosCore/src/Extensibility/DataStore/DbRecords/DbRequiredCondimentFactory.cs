using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbRequiredCondiment.
    /// </summary>
    internal class DbRequiredCondimentFactory
    {
        /// <summary>
        /// Create an instance of DbRequiredCondiment from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="reqdCndmntID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbRequiredCondiment built from the referenced data.</returns>
        internal static DbRequiredCondiment Create( DataStoreClient ds, int reqdCndmntID, object source )
        {
            // One new instance per call; the key is an int.
            DbRequiredCondiment change = new DbRequiredCondiment();
            REQUIRED_CONDIMENT record = null;
            // A REQUIRED_CONDIMENT source bypasses the store and the key; a missing row raises
            // PartNotFound.
            if (source is REQUIRED_CONDIMENT)
                record = (REQUIRED_CONDIMENT)source;
            else if ((record = ds.Find_REQUIRED_CONDIMENT_By_ReqdCndmntID(reqdCndmntID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_REQUIRED_CONDIMENT_By_ReqdCndmntID( reqdCndmntID )' called with " + reqdCndmntID, RawFileType.REQUIRED_CONDIMENT);

            change.ReqdCndmntID = new DbKey.ReqdCndmntID( record.ReqdCndmntID );
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            // Ties the rule to a menu item class by typed key; the class row is not loaded here.
            change.MenuItemClassID = new DbKey.MenuItemClassID( record.MenuItemClassID );
            change.SluIndex = record.SluIndex;
            // Each threshold is copied with its paired level; keep each pair together when
            // changing fields.
            change.Threshold1 = record.Threshold1;
            change.Threshold1Level = record.Threshold1Level;
            change.Threshold2 = record.Threshold2;
            change.Threshold2Level = record.Threshold2Level;
            change.Passthrough = record.Passthrough;
            // Minimum and maximum are copied as stored; nothing here checks that the minimum does
            // not exceed the maximum.
            change.MinimumValue = record.MinimumValue;
            change.MaximumValue = record.MaximumValue;
            return change;
        }
    }
}
