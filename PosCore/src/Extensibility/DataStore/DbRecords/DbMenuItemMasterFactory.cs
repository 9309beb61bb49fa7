using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbMenuItemMaster.
    /// </summary>
    internal class DbMenuItemMasterFactory
    {
        /// <summary>
        /// Create an instance of DbMenuItemMaster from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="menuItemMasterID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbMenuItemMaster built from the referenced data.</returns>
        internal static DbMenuItemMaster Create( DataStoreClient ds, int menuItemMasterID, object source )
        {
            // The key is an int here while the definition factory uses long keys.
            DbMenuItemMaster change = new DbMenuItemMaster();
            MENU_ITEM_MASTER record = null;
            // A MENU_ITEM_MASTER source wins over the key; a null or mistyped source falls back to
            // the lookup, which throws PartNotFound on a miss.
            if (source is MENU_ITEM_MASTER)
                record = (MENU_ITEM_MASTER)source;
            else if ((record = ds.Find_MENU_ITEM_MASTER_By_MenuItemMasterID(menuItemMasterID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_MENU_ITEM_MASTER_By_MenuItemMasterID( menuItemMasterID )' called with " + menuItemMasterID, RawFileType.MENU_ITEM_MASTER);

            change.MenuItemMasterID = new DbKey.MenuItemMasterID( record.MenuItemMasterID );
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            change.ObjectNumber = record.ObjectNumber;
            // Name is looked up through ds from NameID, so a valid store is required even with a
            // source row.
            change.Name.Initialize( ds, record.NameID );
            change.ReportGroup = record.ReportGroup;
            // Status is wrapped as Bits, treating it as a set of flags.
            change.Status = new Bits( record.Status );
            change.RecipeLinkID = new DbKey.RecipeLinkID( record.RecipeLinkID );
            change.FamGrpObjNum = record.FamGrpObjNum;
            change.MajGrpObjNum = record.MajGrpObjNum;
            change.MasterGrpObjNum = record.MasterGrpObjNum;
            return change;
        }
    }
}
