/*
 * Builds a DbMenuItemDefinition from one MENU_ITEM_DEFINITION raw record, taken from the caller or
 * looked up by key, then attaches its linked menu level entries and default condiments. Scalar
 * fields are copied directly, keys are wrapped in typed DbKey values, bit fields become Bits, and
 * name fields are resolved through the DataStoreClient. Both child lists are queried by the
 * record's own MenuItemDefID and filled inline with the same field mapping that the single-entry
 * factories use.
 */
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbMenuItemDefinition.
    /// </summary>
    internal class DbMenuItemDefinitionFactory
    {
        /// <summary>
        /// Create an instance of DbMenuItemDefinition from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="menuItemDefID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbMenuItemDefinition built from the referenced data.</returns>
        internal static DbMenuItemDefinition Create( DataStoreClient ds, long menuItemDefID, object source )
        {
            DbMenuItemDefinition change = new DbMenuItemDefinition();
            MENU_ITEM_DEFINITION record = null;
            // A MENU_ITEM_DEFINITION passed as source wins, and the key is then ignored. A null
            // source or a source of any other type falls back to a lookup by menuItemDefID, and a
            // missing row throws DataStoreFailedException with PartNotFound.
            if (source is MENU_ITEM_DEFINITION)
                record = (MENU_ITEM_DEFINITION)source;
            else if ((record = ds.Find_MENU_ITEM_DEFINITION_By_MenuItemDefID(menuItemDefID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_MENU_ITEM_DEFINITION_By_MenuItemDefID( menuItemDefID )' called with " + menuItemDefID, RawFileType.MENU_ITEM_DEFINITION);

            change.MenuItemDefID = new DbKey.MenuItemDefID( record.MenuItemDefID );
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            change.MenuItemMasterID = new DbKey.MenuItemMasterID( record.MenuItemMasterID );
            change.SequenceNum = record.SequenceNum;
            // Each name is initialized from ds using the record's ID, so ds is needed even when
            // source is supplied.
            change.Name1.Initialize( ds, record.Name1ID );
            change.Name2.Initialize( ds, record.Name2ID );
            change.SluSort = record.SluSort;
            change.NluNumber = record.NluNumber;
            change.Tare = record.Tare;
            change.Surcharge = record.Surcharge;
            change.IconNumber = record.IconNumber;
            change.OptionBits = new Bits( record.OptionBits );
            change.SpecialCount = record.SpecialCount;
            change.PrepTime = record.PrepTime;
            change.Name3.Initialize( ds, record.Name3ID );
            change.LongDescriptor.Initialize( ds, record.LongDescriptorID );
            change.MenuItemClassObjNum = record.MenuItemClassObjNum;
            change.NluGroupIndex = record.NluGroupIndex;
            change.SluIndex = record.SluIndex;
            change.HhtSluIndex = record.HhtSluIndex;
            // The raw MainLvl and SubLvl values are exposed as Bits under the property names
            // MainLevels and SubLevels.
            change.MainLevels = new Bits( record.MainLvl );
            change.SubLevels = new Bits( record.SubLvl );
            change.PosRef = record.PosRef;
            change.PrintClassObjNum = record.PrintClassObjNum;
            change.PrefixLevelOverride = record.PrefixLevelOverride;
            change.GuestCount = record.GuestCount;

            // The child query uses record.MenuItemDefID rather than the parameter, so the children
            // match the supplied source record even when menuItemDefID was passed as 0.
            List<MENU_ITEM_MENU_LEVEL_ENTRY> linkedMenuLevelEntries = ds.Find_MENU_ITEM_MENU_LEVEL_ENTRY_List_By_MenuItemDefID( record.MenuItemDefID );
            change.MenuLevelEntries = new List<DbMenuItemMenuLevelEntry>();
            foreach (MENU_ITEM_MENU_LEVEL_ENTRY entry in linkedMenuLevelEntries)
            {
                // The item is added before its fields are set; the list holds the same reference,
                // so the fields assigned next are visible through the list.
                DbMenuItemMenuLevelEntry item = new DbMenuItemMenuLevelEntry();
                change.MenuLevelEntries.Add( item );
                // This field mapping duplicates DbMenuItemMenuLevelEntryFactory.Create, so both
                // must change together to keep the two paths consistent.
                item.MenuItemMenuLevelEntryID = new DbKey.MenuItemMenuLevelEntryID( entry.MenuItemMenuLevelEntryID );
                item.HierStrucID = new DbKey.HierStrucID( entry.HierStrucID );
                item.MenuItemDefID = new DbKey.MenuItemDefID( entry.MenuItemDefID );
                item.MenuLvlEntryIndex = entry.MenuLvlEntryIndex;
                item.MenuLevelObjNum = entry.MenuLevelObjNum;
            }

            List<MENU_ITEM_DEFAULT_CONDIMENT> linkedCondimentSetItems = ds.Find_MENU_ITEM_DEFAULT_CONDIMENT_List_By_MenuItemDefID( record.MenuItemDefID );
            change.DefaultCondiments = new List<DbMenuItemDefaultCondiment>();
            foreach (MENU_ITEM_DEFAULT_CONDIMENT detail in linkedCondimentSetItems)
            {
                DbMenuItemDefaultCondiment item = new DbMenuItemDefaultCondiment();
                change.DefaultCondiments.Add( item );
                // This field mapping duplicates DbMenuItemDefaultCondimentFactory.Create; keep the
                // two in step when fields are added or renamed.
                item.MenuItemDefaultCondID = new DbKey.MenuItemDefaultCondID( detail.MenuItemDefaultCondID );
                item.DefLevelOverride = detail.DefLevelOverride;
                item.SortGroup = detail.SortGroup;
                item.PriceLevelOverride = detail.PriceLevelOverride;
                item.HierStrucID = new DbKey.HierStrucID( detail.HierStrucID );
                item.MenuItemDefID = new DbKey.MenuItemDefID( detail.MenuItemDefID );
                item.OptionBits = new Bits( detail.OptionBits );
                item.CondimentSetObjNum = detail.CondimentSetObjNum;
            }
            return change;
        }
    }
}
