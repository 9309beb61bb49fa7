using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbMenuItemMenuLevelEntry.
    /// </summary>
    internal class DbMenuItemMenuLevelEntryFactory
    {
        /// <summary>
        /// Create an instance of DbMenuItemMenuLevelEntry from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="menuItemMenuLevelEntryID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbMenuItemMenuLevelEntry built from the referenced data.</returns>
        internal static DbMenuItemMenuLevelEntry Create( DataStoreClient ds, long menuItemMenuLevelEntryID, object source )
        {
            // One fresh instance per call.
            DbMenuItemMenuLevelEntry change = new DbMenuItemMenuLevelEntry();
            MENU_ITEM_MENU_LEVEL_ENTRY record = null;
            // A source of this row type is used directly and the key ignored; otherwise a miss in
            // the lookup throws PartNotFound.
            if (source is MENU_ITEM_MENU_LEVEL_ENTRY)
                record = (MENU_ITEM_MENU_LEVEL_ENTRY)source;
            else if ((record = ds.Find_MENU_ITEM_MENU_LEVEL_ENTRY_By_MenuItemMenuLevelEntryID(menuItemMenuLevelEntryID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_MENU_ITEM_MENU_LEVEL_ENTRY_By_MenuItemMenuLevelEntryID( menuItemMenuLevelEntryID )' called with " + menuItemMenuLevelEntryID, RawFileType.MENU_ITEM_MENU_LEVEL_ENTRY);

            change.MenuItemMenuLevelEntryID = new DbKey.MenuItemMenuLevelEntryID( record.MenuItemMenuLevelEntryID );
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            // Parent definition key; the definition factory builds these same entries inline, so
            // keep the two mappings matched.
            change.MenuItemDefID = new DbKey.MenuItemDefID( record.MenuItemDefID );
            change.MenuLvlEntryIndex = record.MenuLvlEntryIndex;
            change.MenuLevelObjNum = record.MenuLevelObjNum;
            return change;
        }
    }
}
