using System.Linq;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// Factory that creates a DbMenuItemPrice.
    /// </summary>
    internal class DbMenuItemPriceFactory
    {
        /// <summary>
        /// Create an instance of DbMenuItemPrice from the referenced data.
        /// </summary>
        /// <param name="ds">A reference to a DataStoreClient instance.</param>
        /// <param name="menuItemPriceID">An integer key, use 0 if not specified.</param>
        /// <param name="source">An instance of a RAW file record, use null if not specified.</param>
        /// <returns>An instance of DbMenuItemPrice built from the referenced data.</returns>
        internal static DbMenuItemPrice Create( DataStoreClient ds, long menuItemPriceID, object source )
        {
            // The key is a long; a new instance is returned on each call.
            DbMenuItemPrice change = new DbMenuItemPrice();
            MENU_ITEM_PRICE record = null;
            // A MENU_ITEM_PRICE source is used as given; otherwise the lookup must find the key or
            // PartNotFound is thrown.
            if (source is MENU_ITEM_PRICE)
                record = (MENU_ITEM_PRICE)source;
            else if ((record = ds.Find_MENU_ITEM_PRICE_By_MenuItemPriceID(menuItemPriceID)) == null)
               throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "'Find_MENU_ITEM_PRICE_By_MenuItemPriceID( menuItemPriceID )' called with " + menuItemPriceID, RawFileType.MENU_ITEM_PRICE);

            change.MenuItemPriceID = new DbKey.MenuItemPriceID( record.MenuItemPriceID );
            change.HierStrucID = new DbKey.HierStrucID( record.HierStrucID );
            // Parent definition key, kept typed so a price cannot be attached by a different key
            // type.
            change.MenuItemDefID = new DbKey.MenuItemDefID( record.MenuItemDefID );
            change.SequenceNum = record.SequenceNum;
            change.MenuLvlIndex = record.MenuLvlIndex;
            change.OptionBits = new Bits( record.OptionBits );
            // Price and PrepCost are copied unchanged, with no rounding or range check.
            change.Price = record.Price;
            change.PrepCost = record.PrepCost;
            change.RecipeNameID = new DbKey.RecipeNameID( record.RecipeNameID );
            change.PriceGroupID = new DbKey.PriceGroupID( record.PriceGroupID );
            change.TaxClassObjNum = record.TaxClassObjNum;
            change.ChangeSetObjNum = record.ChangeSetObjNum;
            change.PosRef = record.PosRef;
            change.ServiceChargeGroupObjNum = record.ServiceChargeGroupObjNum;
            return change;
        }
    }
}
