using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbComboGroupMenuItem.
    /// </summary>
    internal class DbComboGroupMenuItemFactory
    {
        /// <summary>
        /// Create an instance of DbComboGroupMenuItem from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="comboGroupDetailID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbComboGroupMenuItem built from the referenced data.</returns>
        internal static DbComboGroupMenuItem Create( DataStoreClient ds, int comboGroupDetailID, object source )
        {
            // Built fresh on every call, so callers may change the result freely.
            DbComboGroupMenuItem change = new DbComboGroupMenuItem();
            COMBO_GROUP_DETAIL record = null;
            // A matching source bypasses the store and comboGroupDetailID is not consulted; a null
            // or mistyped source triggers the lookup, which throws PartNotFound when no row
            // exists.
            if (source is COMBO_GROUP_DETAIL)
                record = (COMBO_GROUP_DETAIL)source;
            else if ((record = ds.Find_COMBO_GROUP_DETAIL_By_ComboGroupDetailID(comboGroupDetailID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_COMBO_GROUP_DETAIL_By_ComboGroupDetailID( comboGroupDetailID )' called with " + comboGroupDetailID, RawFileType.COMBO_GROUP_DETAIL);

            change.ComboGroupDetailID = new DbKey.ComboGroupDetailID( record.ComboGroupDetailID );
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            change.ComboGroupID = new DbKey.ComboGroupID( record.ComboGroupID );
            // The four size slots are copied as independent keys; none is checked against the
            // store here, so a slot may name a row that is absent.
            change.Size1ComboGroupDetailID = new DbKey.ComboGroupDetailID( record.Size1ComboGroupDetailID );
            change.Size2ComboGroupDetailID = new DbKey.ComboGroupDetailID( record.Size2ComboGroupDetailID );
            change.Size3ComboGroupDetailID = new DbKey.ComboGroupDetailID( record.Size3ComboGroupDetailID );
            change.Size4ComboGroupDetailID = new DbKey.ComboGroupDetailID( record.Size4ComboGroupDetailID );
            // OptionBits is rebuilt as a Bits wrapper rather than kept as the raw value.
            change.OptionBits = new Bits( record.OptionBits );
            change.Quantity = record.Quantity;
            // The size level indexes pair by position with the Size1 to Size4 keys above, so
            // reordering one set without the other mismatches them.
            change.Size1MenuLvlIndex = record.Size1MenuLvlIndex;
            change.Size2MenuLvlIndex = record.Size2MenuLvlIndex;
            change.Size3MenuLvlIndex = record.Size3MenuLvlIndex;
            change.Size4MenuLvlIndex = record.Size4MenuLvlIndex;
            change.MenuItemMasterObjNum = record.MenuItemMasterObjNum;
            return change;
        }
    }
}
