using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbMenuItemMasterGroup.
    /// </summary>
    internal class DbMenuItemMasterGroupFactory
    {
        /// <summary>
        /// Create an instance of DbMenuItemMasterGroup from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="menuItemMasterGroupID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbMenuItemMasterGroup built from the referenced data.</returns>
        internal static DbMenuItemMasterGroup Create( DataStoreClient ds, long menuItemMasterGroupID, object source )
        {
            // A new instance on every call.
            DbMenuItemMasterGroup change = new DbMenuItemMasterGroup();
            MENU_ITEM_MASTER_GROUP record = null;
            // A MENU_ITEM_MASTER_GROUP source is used as given; otherwise the lookup runs and a
            // miss throws PartNotFound.
            if (source is MENU_ITEM_MASTER_GROUP)
                record = (MENU_ITEM_MASTER_GROUP)source;
            else if ((record = ds.Find_MENU_ITEM_MASTER_GROUP_By_MenuItemMasterGroupID(menuItemMasterGroupID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_MENU_ITEM_MASTER_GROUP_By_MenuItemMasterGroupID( menuItemMasterGroupID )' called with " + menuItemMasterGroupID, RawFileType.MENU_ITEM_MASTER_GROUP);

            change.MenuItemMasterGroupID = new DbKey.MenuItemMasterGroupID( record.MenuItemMasterGroupID );
            // Name is resolved from the store by NameID, so ds is needed even when a source row is
            // passed.
            change.Name.Initialize( ds, record.NameID );
            change.ObjectNumber = record.ObjectNumber;
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            return change;
        }
    }
}
