/*
 * Builds one DbMenuItemGroupDetail from a raw MENU_ITEM_GROUP_DETAIL row. The row is taken from
 * source when source has that type, or fetched by menuItemGroupDetailID otherwise. Keys become
 * typed ID objects, and the remaining columns, including the start and end object numbers, are
 * copied unchanged. No related rows are read.
 */
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbMenuItemGroupDetailFactory
   {
      //-------------------------------------------------------------------------
      internal static DbMenuItemGroupDetail Create( DataStoreClient ds, int menuItemGroupDetailID, object source )
      {
         DbMenuItemGroupDetail  recNew = new DbMenuItemGroupDetail();
         RawRecords.MENU_ITEM_GROUP_DETAIL  rec = null;
         // Any source of another type, null included, makes the store lookup run. A miss throws a
         // DataStoreFailedException with PartNotFound instead of returning null, and the message
         // includes the ID that was searched for.
         if( source is RawRecords.MENU_ITEM_GROUP_DETAIL )
         {
            rec = (RawRecords.MENU_ITEM_GROUP_DETAIL)source;
         }
         else
         {
            if( (rec = ds.Find_MENU_ITEM_GROUP_DETAIL_By_MenuItemGroupDetailID( menuItemGroupDetailID )) == null )
            {
               string  str = "'Find_MENU_ITEM_GROUP_DETAIL_By_MenuItemGroupDetailID( menuItemGroupDetailID )' called with " + menuItemGroupDetailID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, str, RawFileType.MENU_ITEM_GROUP_DETAIL );
            }
         }
         recNew.MenuItemGroupDetailID = new MenuItemGroupDetailID( rec.MenuItemGroupDetailID );
         recNew.HierStrucID = new HierStrucID( rec.HierStrucID );
         recNew.MenuItemGroupID = new MenuItemGroupID( rec.MenuItemGroupID );
         recNew.GroupType = rec.GroupType;
         recNew.Exclude = rec.Exclude;
         recNew.StartObjectNumber = rec.StartObjectNumber;
         recNew.EndObjectNumber = rec.EndObjectNumber;
         recNew.PromotionPrice = rec.PromotionPrice;

         return recNew;
      }
   }
}
