using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbMenuItemDefaultCondiment.
    /// </summary>
    internal class DbMenuItemDefaultCondimentFactory
    {
        /// <summary>
        /// Create an instance of DbMenuItemDefaultCondiment from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="menuItemDefaultCondID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbMenuItemDefaultCondiment built from the referenced data.</returns>
        internal static DbMenuItemDefaultCondiment Create( DataStoreClient ds, long menuItemDefaultCondID, object source )
        {
            // The key is a long; a new instance is returned on each call.
            DbMenuItemDefaultCondiment change = new DbMenuItemDefaultCondiment();
            MENU_ITEM_DEFAULT_CONDIMENT record = null;
            // A MENU_ITEM_DEFAULT_CONDIMENT source skips the lookup; otherwise PartNotFound is
            // thrown when the key has no row.
            if (source is MENU_ITEM_DEFAULT_CONDIMENT)
                record = (MENU_ITEM_DEFAULT_CONDIMENT)source;
            else if ((record = ds.Find_MENU_ITEM_DEFAULT_CONDIMENT_By_MenuItemDefaultCondID(menuItemDefaultCondID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_MENU_ITEM_DEFAULT_CONDIMENT_By_MenuItemDefaultCondID( menuItemDefaultCondID )' called with " + menuItemDefaultCondID, RawFileType.MENU_ITEM_DEFAULT_CONDIMENT);

            change.MenuItemDefaultCondID = new DbKey.MenuItemDefaultCondID( record.MenuItemDefaultCondID );
            // The override fields are copied raw; nothing here resolves them against the condiment
            // set.
            change.DefLevelOverride = record.DefLevelOverride;
            change.SortGroup = record.SortGroup;
            change.PriceLevelOverride = record.PriceLevelOverride;
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            // Parent definition key; the definition factory fills these rows inline too, so field
            // changes must go to both.
            change.MenuItemDefID = new DbKey.MenuItemDefID( record.MenuItemDefID );
            change.OptionBits = new Bits( record.OptionBits );
            change.CondimentSetObjNum = record.CondimentSetObjNum;
            return change;
        }
    }
}
