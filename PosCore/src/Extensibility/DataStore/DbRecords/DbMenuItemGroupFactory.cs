/*
 * Builds a DbMenuItemGroup together with its detail rows. The group row comes from source or from
 * a lookup by ID, and its columns are copied. Then every MENU_ITEM_GROUP_DETAIL row for the group
 * ID is turned into a DbMenuItemGroupDetail in the Detail list. The detail mapping matches
 * DbMenuItemGroupDetailFactory.Create but is done inline over the fetched list.
 */
using System.Collections.Generic;

using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbMenuItemGroupFactory
   {
      //-------------------------------------------------------------------------
      internal static DbMenuItemGroup Create( DataStoreClient ds, int menuItemGroupID, object source )
      {
         DbMenuItemGroup  recNew = new DbMenuItemGroup();
         RawRecords.MENU_ITEM_GROUP  rec = null;
         if( source is RawRecords.MENU_ITEM_GROUP )
         {
            rec = (RawRecords.MENU_ITEM_GROUP)source;
         }
         else
         {
            if( (rec = ds.Find_MENU_ITEM_GROUP_By_MenuItemGroupID( menuItemGroupID )) == null )
            {
               string  str = "'Find_MENU_ITEM_GROUP_By_MenuItemGroupID( menuItemGroupID )' called with " + menuItemGroupID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, str, RawFileType.MENU_ITEM_GROUP );
            }
         }
         recNew.MenuItemGroupID = new MenuItemGroupID( rec.MenuItemGroupID );
         recNew.HierStrucID = new HierStrucID( rec.HierStrucID );
         recNew.ObjectNumber = rec.ObjectNumber;
         // The name is resolved through the store from NameID rather than copied, so ds is needed
         // even when source supplied the row.
         recNew.Name.Initialize( ds, rec.NameID );
         recNew.Threshold = rec.Threshold;
         recNew.TaxClassObjNum = rec.TaxClassObjNum;
         recNew.GroupType = rec.GroupType;

         {
            // Details are fetched by the menuItemGroupID argument, not by rec.MenuItemGroupID, so
            // when source is passed that argument must match the row.
            List<RawRecords.MENU_ITEM_GROUP_DETAIL>  objList = ds.Find_MENU_ITEM_GROUP_DETAIL_List_By_MenuItemGroupID( menuItemGroupID );
            // A new list is assigned every time, so a group with no detail rows gets an empty
            // Detail list.
            recNew.Detail = new List<DbMenuItemGroupDetail>();
            foreach( RawRecords.MENU_ITEM_GROUP_DETAIL  obj in objList )
            {
               DbMenuItemGroupDetail  x = new DbMenuItemGroupDetail();
               recNew.Detail.Add( x );
               x.MenuItemGroupDetailID = new MenuItemGroupDetailID( obj.MenuItemGroupDetailID );
               x.HierStrucID = new HierStrucID( obj.HierStrucID );
               x.MenuItemGroupID = new MenuItemGroupID( obj.MenuItemGroupID );
               x.GroupType = obj.GroupType;
               x.Exclude = obj.Exclude;
               x.StartObjectNumber = obj.StartObjectNumber;
               x.EndObjectNumber = obj.EndObjectNumber;
               x.PromotionPrice = obj.PromotionPrice;
            }
         }

         return recNew;
      }
   }
}
