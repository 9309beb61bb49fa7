/*
 * Builds a DbMenuItemComponent from a MENU_ITEM_COMPONENT row, given as source or found by
 * menuItemComponentID, with no name and no sub-objects.
 */
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
   internal class DbMenuItemComponentFactory
   {
      /// <summary>
      /// A source of any other type, or null, sends the method to the ID lookup.
      /// </summary>
      internal static DbMenuItemComponent Create( DataStoreClient ds, long menuItemComponentID, object source )
      {
         DbMenuItemComponent pDb = new DbMenuItemComponent();
         MENU_ITEM_COMPONENT pRaw = null;

         //-------------------------------------------
         // Fetch the raw
         if( source is MENU_ITEM_COMPONENT )
         {
            // got here from a found parent
            pRaw = (MENU_ITEM_COMPONENT) source;
         }
         else
         {
            // find the raw
            pRaw = ds.Find_MENU_ITEM_COMPONENT_By_MenuItemComponentID( menuItemComponentID );
            // If no row matches, DataStoreFailedException is thrown with PartNotFound and
            // RawFileType.MENU_ITEM_COMPONENT, and nothing is returned.
            if( pRaw == null )
            {
               string sInfo = "'Find_MENU_ITEM_COMPONENT_By_MenuItemComponentID( menuItemComponentID )' called with " + menuItemComponentID;
               throw new DataStoreFailedException( DataStoreStatus.PartNotFound, sInfo, RawFileType.MENU_ITEM_COMPONENT );
            }
         }

         //-------------------------------------------
         // Copy all the key fields.
         pDb.MenuItemComponentID = new DbKey.MenuItemComponentID( pRaw.MenuItemComponentID );
         pDb.HierStrucID = new DbKey.HierStrucID( pRaw.HierStrucID );


         //-------------------------------------------
         // Copy all the non-key fields.
         pDb.MenuItemDefID = new DbKey.MenuItemDefID( pRaw.MenuItemDefID );
         // This record has an ObjectNumber of its own alongside MenuItemObjNum; both are plain
         // copies, while MenuItemDefID above is wrapped as a typed key.
         pDb.ObjectNumber = pRaw.ObjectNumber;
         pDb.MenuItemObjNum = pRaw.MenuItemObjNum;
         // MenuItemObjNum and MenuItemDefSeqNum are copied the same way
         // DbComponentCondimentFactory copies its fields of the same names.
         pDb.MenuItemDefSeqNum = pRaw.MenuItemDefSeqNum;

         //-------------------------------------------
         // Done! return it.
         return pDb;
      }
   }
}
