/*
 * Turns a raw MENU_ITEM_PRODUCTION_ITEM row into a typed record. It links a menu item definition,
 * held by DbKey ID and by object and sequence numbers, to a production item object number with a
 * count.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbMenuItemProductionItem : DbRecordBase
    {
        public DbKey.MenuItemProdItemID MenuItemProdItemID;
        public DbKey.HierStrucID HierStrucID;
        public DbKey.MenuItemDefID MenuItemDefID;
        public int ProductionItemObjNum;
        /// <summary>
        /// The count is a decimal, so a fractional value such as 0.5 survives the copy unrounded.
        /// </summary>
        public decimal ProductionCount;
        public int MenuItemObjNum;
        public int MenuItemDefSeqNum;


        /// <summary>
        /// Matching ignores letter case because args is upper-cased. A null args throws
        /// NullReferenceException.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "MENU_ITEM_PRODUCTION_ITEM") return true;
            return false;
        }


        internal static DbMenuItemProductionItem Create(DataStoreClient ds, long menuItemProdItemID, object source)
        {
            var item = new DbMenuItemProductionItem();
            // A null source, or any other source type, throws PartNotFound.
            if (source is MENU_ITEM_PRODUCTION_ITEM)
            {
                var raw = (MENU_ITEM_PRODUCTION_ITEM)source;
                item.MenuItemProdItemID = new DbKey.MenuItemProdItemID(raw.MenuItemProdItemID);
                item.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                item.MenuItemDefID = new DbKey.MenuItemDefID(raw.MenuItemDefID);
                item.ProductionItemObjNum = raw.ProductionItemObjNum;
                item.ProductionCount = raw.ProductionCount;
                item.MenuItemObjNum = raw.MenuItemObjNum;
                item.MenuItemDefSeqNum = raw.MenuItemDefSeqNum;
            }
            else
            {
                throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "MENU_ITEM_PRODUCTION_ITEM", RawFileType.MENU_ITEM_PRODUCTION_ITEM);
            }
            return item;
        }        
    }
}
